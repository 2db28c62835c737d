/*
 * Event data carrying one Filename string, null until a caller assigns it.
 */
using System;

namespace Sellalor.Thinfinity {
    public class DownloadEndArgs : EventArgs {
        public string Filename { get; set; }
    }
}
