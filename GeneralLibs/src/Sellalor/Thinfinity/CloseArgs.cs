/*
 * Empty event data, so handlers get nothing beyond the event itself.
 */
using System;

namespace Sellalor.Thinfinity {
    public class CloseArgs : EventArgs {
    }
}
