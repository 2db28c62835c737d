/*
 * Empty event data, so handlers receive no values beyond the event itself.
 */
using System;

namespace Sellalor.Thinfinity {
    public class RecorderChangedArgs : EventArgs {
    }
}
