/*
 * Event data with a drag action, X and Y coordinates, and file names in one string.
 */
using System;

namespace Sellalor.Thinfinity {
    public class DragFileArgs : EventArgs {
        public DragAction Action { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public string Filenames { get; set; }
    }
}
