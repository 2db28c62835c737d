/*
 * Event data with screen coordinates plus Filenames, FileSizes and IgnoreFiles, each held as a
 * single string.
 */
using System;

namespace Sellalor.Thinfinity {
    public class DropFileArgs : EventArgs {
        public int ScreenX { get; set; }
        public int ScreenY { get; set; }
        public string Filenames { get; set; }
        public string FileSizes { get; set; }
        public string IgnoreFiles { get; set; }
    }
}
