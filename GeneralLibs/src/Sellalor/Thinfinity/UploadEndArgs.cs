/*
 * Event data with one Filename string, left null unless it is assigned.
 */
using System;

namespace Sellalor.Thinfinity {
    public class UploadEndArgs : EventArgs {
        public string Filename { get; set; }
    }
}
