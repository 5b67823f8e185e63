/*
 * xUnit tests that feed ImageImporter a generated four-color PNG and check the resulting
 * document's title, size, row-major pixel order, nearest-wool mapping, use of a custom palette and
 * failure on non-image input, plus the color-distance measure.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MCPArtNavi.Common;
using MCPArtNavi.Common.Items;
using Xunit;

namespace MCPArtNavi.Importer.Tests {
    public class ImageImporterTests {
        private static IMCItem _wool(String color) {
            return MCItemUtils.EnabledItems.Single(i => i.ItemColor == color);
        }

        // 左上から時計回りに赤・白・青・黒の4区画の画像
        private static Stream _quadrants() {
            // The bitmap is 64 by 64, and the stream is left open and rewound to 0 so the importer
            // reads the PNG from its start.
            var stream = new MemoryStream();
            using (var bitmap = new Bitmap(64, 64))
            using (var g = Graphics.FromImage(bitmap)) {
                g.FillRectangle(Brushes.Red, 0, 0, 32, 32);
                g.FillRectangle(Brushes.White, 32, 0, 32, 32);
                g.FillRectangle(Brushes.Blue, 32, 32, 32, 32);
                g.FillRectangle(Brushes.Black, 0, 32, 32, 32);
                bitmap.Save(stream, ImageFormat.Png);
            }
            stream.Position = 0;
            return stream;
        }

        [Fact]
        public async Task ImportsEachAreaAsNearestWoolRowByRow() {
            // No size is set, so the test expects the default Square128, with each 32-pixel
            // quadrant filling 64 by 64 document pixels.
            var document = await new ImageImporter().ImportAsync(_quadrants(), "quad");

            Assert.Equal("quad", document.DocumentTitle);
            Assert.Equal(PixelArtSize.Square128, document.Size);
            Assert.Equal(128 * 128, document.Pixels.Length);
            for (int h = 0; h < 128; ++h) {
                for (int w = 0; w < 128; ++w) {
                    // Pixels are row-major at h * 128 + w; e.g. index 64 * 128 + 64 = 8256 is the
                    // first bottom-right pixel, expected blue.
                    var expected = h < 64 ? (w < 64 ? "#B02E26" : "#F9FFFE") : (w < 64 ? "#1D1D21" : "#3C44AA");
                    Assert.Same(_wool(expected), document.Pixels[h * 128 + w]);
                }
            }
        }

        [Fact]
        public async Task ImportsAtTheSizeSet() {
            var importer = new ImageImporter();
            importer.SetTargetSize(PixelArtSize.Square32);
            var document = await importer.ImportAsync(_quadrants(), "small");

            Assert.Equal(PixelArtSize.Square32, document.Size);
            Assert.Equal(32 * 32, document.Pixels.Length);
            // The last pixel is bottom-right, in the blue quadrant, so it must still map to blue
            // wool after shrinking.
            Assert.Same(_wool("#3C44AA"), document.Pixels.Last());
        }

        [Fact]
        public async Task UsesOnlyThePaletteItems() {
            var importer = new ImageImporter();
            var palette = new[] { _wool("#F9FFFE"), _wool("#1D1D21") };
            // The palette list is edited in place before import, leaving only white and black wool
            // to choose from.
            importer.ItemPalette.Items.Clear();
            importer.ItemPalette.Items.AddRange(palette);
            var document = await importer.ImportAsync(_quadrants(), "bw");

            Assert.All(document.Pixels, p => Assert.Contains(p, palette));
            // The white and black quadrants map to different entries, so both must appear.
            Assert.Equal(2, document.Pixels.Distinct().Count());
        }

        [Fact]
        public async Task ThrowsOnAStreamThatIsNoPicture() {
            var stream = new MemoryStream(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            // Bytes that form no image must surface from ImportAsync as ArgumentException.
            await Assert.ThrowsAsync<ArgumentException>(() => new ImageImporter().ImportAsync(stream, "bad"));
        }

        [Fact]
        public void XyzDiffIsZeroForSameOneForBlackWhiteAndGrowsWithDistance() {
            Assert.Equal(0.0, ForCheck.GetXyzDiff(Color.Teal, Color.Teal));
            // Black to white must equal 1 within 6 decimal places, matching the division by the
            // white point length.
            Assert.Equal(1.0, ForCheck.GetXyzDiff(Color.Black, Color.White), 6);
            Assert.True(ForCheck.GetXyzDiff(Color.Red, Color.FromArgb(240, 10, 10)) < ForCheck.GetXyzDiff(Color.Red, Color.Orange));
        }
    }
}
