/*
 * Event data carrying one Data string, null until a caller assigns it.
 */
using System;

namespace Sellalor.Thinfinity {
    public class ReceiveMessageArgs : EventArgs {
        public string Data { get; set; }
    }
}
