/*
 * Converts an image stream into a pixel-art document by sampling the image on a grid of the target
 * size and replacing each sampled pixel with the palette item whose color has the smallest XYZ
 * difference. The constructor fills the palette with the enabled items and sets the size to
 * 128x128, and SetTargetSize changes the grid used by later imports. ImportAsync decodes and scans
 * the image on a worker thread, filling a row-major item array that becomes the document's pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MCPArtNavi.Common;
using MCPArtNavi.Common.Items;
using MCPArtNavi.Importer.ImageImporterInternals;

namespace MCPArtNavi.Importer {
    public static class ForCheck {
        /// <summary>
        /// Passes two colors to the same XYZ difference measure the importer uses to pick items.
        /// </summary>
        public static double GetXyzDiff(Color c1, Color c2)
        {
            return XyzDifference.Difference(c1, c2);
        }
    }

    /// <summary>
    /// <see cref="System.Drawing.Image"/>から画像を読み込んでレルトへ変換するレルト読み込み器です。
    /// </summary>
    public class ImageImporter : ImporterBase {
        private PixelArtSize _targetSize;
        private ImporterPalette _itemPalette;

        public override PixelArtSize TargetSize {
            get {
                return _targetSize;
            }
        }
        public override ImporterPalette ItemPalette {
            get {
                return _itemPalette;
            }
        }

        /// <summary>
        /// <see cref="ImageImporter"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ImageImporter() {
            // 初期値は128x128
            _targetSize = PixelArtSize.Square128;

            _itemPalette = new ImporterPalette();
            // Items can still be edited through the palette afterwards, which narrows or widens
            // the choices used in matching.
            _itemPalette.Items.AddRange(MCItemUtils.EnabledItems);
        }

        /// <summary>
        /// XYZ差分が最小であるアイテムを探して返します。
        /// </summary>
        /// <param name="color">探索する色</param>
        /// <returns>指定された色とXYZ差分が最小のアイテム</returns>
        private IMCItem _getNearlyColorItem(Color color) {
            // Scores every palette item against the color, then returns the key with the lowest
            // score; an empty palette makes First throw InvalidOperationException.
            var difs = new Dictionary<IMCItem, double>();
            foreach (var item in ItemPalette.Items) {
                difs[item] = XyzDifference.Difference(color, item.GetColor());
            }

            return difs.OrderBy(kvp => kvp.Value).First().Key;
        }

        public override async Task<PixelArtDocument> ImportAsync(Stream stream, String documentTitle) {
            var width = _targetSize.GetWidth();
            var height = _targetSize.GetHeight();
            var pixels = new IMCItem[width * height];

            try {
                await Task.Run(async () => {
                    using (var sourceImage = Image.FromStream(stream))
                    using (var targetImage = new Bitmap(sourceImage)) {
                        // 読み込んだイメージの各ピクセルについて、
                        // 最も近い色のアイテムを選ぶ。
                        var s2tW = (double)targetImage.Width / width;
                        // Scale factors map a grid cell to a source pixel by truncation: a
                        // 256-pixel-wide source with a 128 target gives 2.0, so cell 3 reads
                        // source column 6.
                        var s2tH = (double)targetImage.Height / height;

                        // wh walks the output array row by row, so cell (w, h) lands at h * width
                        // + w.
                        int wh = 0;
                        for (int h = 0; h < height; ++h) {
                            for (int w = 0; w < width; ++w) {
                                var pixel = targetImage.GetPixel(
                                    Math.Min((int)(w * s2tW), targetImage.Width),
                                    Math.Min((int)(h * s2tH), targetImage.Height));

                                pixels[wh] = _getNearlyColorItem(pixel);
                                wh += 1;
                            }
                        }
                    }
                });
            }
            catch (Exception e) {
                throw e;
            }

            return new PixelArtDocument() {
                DocumentTitle = documentTitle,
                DocumentAuthor = "",
                DocumentDescription = "",
                Size = _targetSize,
                Pixels = pixels
            };
        }

        public void SetTargetSize(PixelArtSize size) {
            _targetSize = size;
        }
    }
}
