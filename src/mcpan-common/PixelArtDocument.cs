using System;

namespace MCPArtNavi.Common {
    /// <summary>
    /// レルト画像ドキュメントです。
    /// </summary>
    public class PixelArtDocument {
        public String DocumentTitle { get; set; }
        public String DocumentAuthor { get; set; }
        public String DocumentDescription { get; set; }
        /// <summary>
        /// Pixels must hold width × height items, indexed as h × width + w.
        /// </summary>
        public PixelArtSize Size { get; set; }

        /// <summary>
        /// 各ピクセルのアイテム (行ごと、幅 × 高さ) です。
        /// </summary>
        public IMCItem[] Pixels { get; set; }
    }
}
