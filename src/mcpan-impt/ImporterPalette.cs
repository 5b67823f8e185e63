/*
 * Holds the list of items an importer may choose from when matching colors.
 */
using System.Collections.Generic;
using MCPArtNavi.Common;
using MCPArtNavi.Common.Items;
using MCPArtNavi.Importer.ImageImporterInternals;

namespace MCPArtNavi.Importer {
    public class ImporterPalette {
        public List<IMCItem> Items { get; private set; }

        public ImporterPalette() {
            Items = new List<IMCItem>();
        }
    }
}
