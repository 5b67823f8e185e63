using System.Drawing;
using MCPArtNavi.Common;

namespace MCPArtNavi.Importer.ImageImporterInternals {
    internal static class IMCItemExtension {
        /// <summary>
        /// <see cref="IMCItem.ItemColor"/>の<see cref="Color"/>に変換して返します。
        /// </summary>
        /// <param name="item">色を取得するアイテム</param>
        /// <returns><see cref="IMCItem"/>の<see cref="IMCItem.ItemColor"/>に対応するカラーオブジェクト</returns>
        public static Color GetColor(this IMCItem item) {
            // ItemColor must be HTML colour text, such as "#RRGGBB" or a known colour name. A
            // malformed value throws during matching.
            return ColorTranslator.FromHtml(item.ItemColor);
        }
    }
}
