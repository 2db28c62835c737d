/*
 * Event data with a drag action, screen coordinates, file names in one string, and an Accept flag
 * starting false.
 */
using System;

namespace Sellalor.Thinfinity {
    public class DragFile2Args : EventArgs {
        public DragAction Action { get; set; }
        public int ScreenX { get; set; }
        public int ScreenY { get; set; }
        public string Filenames { get; set; }
        public bool Accept { get; set; }
    }
}
