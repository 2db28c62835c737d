/*
 * Event data with a Directory string and a Handled flag that starts false.
 */
using System;

namespace Sellalor.Thinfinity {

    public class GetUploadDirEventArgs : EventArgs {
        public string Directory { get; set; }
        public bool Handled { get; set; } = false;
    }
}
