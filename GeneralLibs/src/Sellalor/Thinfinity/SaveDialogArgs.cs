/*
 * Event data holding one Filename string, null until a caller sets it.
 */
using System;

namespace Sellalor.Thinfinity {
    public class SaveDialogArgs : EventArgs {
        public string Filename { get; set; }
    }
}
