/*
 * Command-line sample that imports an image file with ImageImporter, optionally at the side length
 * given as the second argument, then prints the title, the size and how many pixels use each item,
 * most used first.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using MCPArtNavi.Common;
using MCPArtNavi.Importer;

namespace ImportImage {
    /// <summary>
    /// 使い方: mono ImportImage.exe 画像ファイル [32|64|128]
    /// </summary>
    public static class Program {
        public static async Task Main(String[] args) {
            var importer = new ImageImporter();
            if (args.Length > 1) {
                // The argument is the bare number, so "64" becomes "Square64"; any other number
                // makes Enum.Parse throw.
                importer.SetTargetSize((PixelArtSize)Enum.Parse(typeof(PixelArtSize), "Square" + args[1]));
            }

            using (var stream = File.OpenRead(args[0])) {
                var document = await importer.ImportAsync(stream, Path.GetFileName(args[0]));
                Console.WriteLine(document.DocumentTitle);
                Console.WriteLine("{0} x {1}", document.Size.GetWidth(), document.Size.GetHeight());
                foreach (var group in document.Pixels.GroupBy(p => p).OrderByDescending(g => g.Count())) {
                    Console.WriteLine("{0} {1}", group.Key.ItemColor, group.Count());
                }
            }
        }
    }
}
