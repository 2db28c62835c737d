/*
 * Event data with a width, a height and a ResizeMaximized flag, false unless set.
 */
using System;

namespace Sellalor.Thinfinity {
    public class BrowserResizeEventArgs : EventArgs {
        public int Width { get; set; }
        public int Height { get; set; }
        public bool ResizeMaximized { get; set; } = false;
    }
}
