using System;

namespace MCPArtNavi.Common {
    /// <summary>
    /// レルトを構成するアイテムを表します。
    /// </summary>
    public interface IMCItem {
        /// <summary>
        /// アイテムの色をHTML形式 (例: #F9FFFE) で取得します。
        /// </summary>
        String ItemColor { get; }
    }
}
