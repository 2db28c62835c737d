// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;

namespace DevExpress.Utils.Menu
{
    public enum DXMenuItemPriority { Normal, Low, High }
}
