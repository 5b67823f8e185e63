using System;
using System.IO;
using System.Threading.Tasks;
using MCPArtNavi.Common;

namespace MCPArtNavi.Importer {
    /// <summary>
    /// さまざまなファイルフォーマットからレルト画像を読み込むための基底クラスです。
    /// </summary>
    public abstract class ImporterBase {
        /// <summary>
        /// この読み込み器が出力するアートサイズを参照します。
        /// </summary>
        public abstract PixelArtSize TargetSize { get; }

        /// <summary>
        /// この読み込み器が使用するアイテムパレットを取得します。
        /// </summary>
        public abstract ImporterPalette ItemPalette { get; }

        /// <summary>
        /// あるイメージファイルのストリームを読み込み、レルト画像を作成します。
        /// PixelArtの出力は <see cref="ImporterBase.TargetSize"/> が使用されます。
        /// </summary>
        /// <param name="stream">解析したいイメージファイルのストリーム。</param>
        /// <param name="documentTitle">作成したドキュメントのタイトルです。</param>
        /// <returns>作成したレルト画像ドキュメント。</returns>
        public abstract Task<PixelArtDocument> ImportAsync(Stream stream, String documentTitle);
    }
}
