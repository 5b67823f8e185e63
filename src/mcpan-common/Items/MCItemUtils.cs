/*
 * Defines the fixed 16-color wool palette that pixel-art items come from, each entry an MCWoolItem
 * holding only its HTML color string.
 */
using System;
using System.Collections.Generic;

namespace MCPArtNavi.Common.Items {
    /// <summary>
    /// EnabledItems is built once, so every caller sees the same item objects; the tests look them
    /// up by ItemColor and compare them with Assert.Same.
    /// </summary>
    public static class MCItemUtils {
        /// <summary>
        /// レルトに使用できるアイテム (16色の羊毛) です。
        /// </summary>
        public static IReadOnlyList<IMCItem> EnabledItems { get; } = new IMCItem[] {
            new MCWoolItem("#F9FFFE"), // 白
            new MCWoolItem("#F9801D"), // 橙
            new MCWoolItem("#C74EBD"), // 赤紫
            new MCWoolItem("#3AB3DA"), // 空
            new MCWoolItem("#FED83D"), // 黄
            new MCWoolItem("#80C71F"), // 黄緑
            new MCWoolItem("#F38BAA"), // 桃
            new MCWoolItem("#474F52"), // 灰
            new MCWoolItem("#9D9D97"), // 薄灰
            new MCWoolItem("#169C9C"), // 青緑
            new MCWoolItem("#8932B8"), // 紫
            new MCWoolItem("#3C44AA"), // 青
            new MCWoolItem("#835432"), // 茶
            new MCWoolItem("#5E7C16"), // 緑
            new MCWoolItem("#B02E26"), // 赤
            new MCWoolItem("#1D1D21")  // 黒
        };
    }

    /// <summary>
    /// No equality override is shown, so two instances with the same color are distinct objects,
    /// and grouping or comparing items relies on reusing the EnabledItems instances.
    /// </summary>
    internal class MCWoolItem : IMCItem {
        public String ItemColor { get; private set; }

        public MCWoolItem(String itemColor) {
            ItemColor = itemColor;
        }
    }
}
