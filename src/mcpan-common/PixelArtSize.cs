/*
 * Square sizes whose enum value is the side length, so width and height both come straight from
 * the integer cast.
 */
namespace MCPArtNavi.Common {
    /// <summary>
    /// レルトの大きさです。値は一辺のピクセル数です。
    /// </summary>
    public enum PixelArtSize {
        Square32 = 32,
        Square64 = 64,
        Square128 = 128
    }

    public static class PixelArtSizeExtension {
        public static int GetWidth(this PixelArtSize size) {
            return (int)size;
        }

        public static int GetHeight(this PixelArtSize size) {
            return (int)size;
        }
    }
}
