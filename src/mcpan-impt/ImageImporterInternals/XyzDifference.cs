/*
 * Measures how different two colors look as the Euclidean distance between their CIE XYZ values,
 * scaled so that black to white is exactly 1.
 */
using System;
using System.Drawing;

namespace MCPArtNavi.Importer.ImageImporterInternals {
    internal static class XyzDifference {
        // 黒と白の距離 (D65白色点の長さ)
        private static readonly double _blackToWhite = Math.Sqrt(0.9505 * 0.9505 + 1.0 * 1.0 + 1.089 * 1.089);

        /// <summary>
        /// 2色のCIE XYZ空間でのユークリッド距離を、黒と白の距離を1として返します。
        /// </summary>
        public static double Difference(Color c1, Color c2) {
            var r = (c1.R - c2.R) / 255.0;
            var g = (c1.G - c2.G) / 255.0;
            var b = (c1.B - c2.B) / 255.0;

            // sRGB→XYZ (D65) は線形なので差に直接掛ける
            var x = 0.4124 * r + 0.3576 * g + 0.1805 * b;
            var y = 0.2126 * r + 0.7152 * g + 0.0722 * b;
            var z = 0.0193 * r + 0.1192 * g + 0.9505 * b;
            // Example: black versus white gives r=g=b=1, so the XYZ difference equals the white
            // point (0.9505, 1.0, 1.089) and the ratio is 1.
            return Math.Sqrt(x * x + y * y + z * z) / _blackToWhite;
        }
    }
}
