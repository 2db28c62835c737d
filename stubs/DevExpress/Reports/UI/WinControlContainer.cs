// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    // Prints a Windows Forms control as a picture of it (taken when the report is laid out).
    public partial class WinControlContainer : XRControl
    {
        System.Windows.Forms.Control _control;
        public System.Windows.Forms.Control WinControl
        {
            get { return _control; }
            set
            {
                _control = value;
                if (value != null && (SizeF.Width <= 0 || SizeF.Height <= 0)) SizeF = new System.Drawing.SizeF(value.Width * 100f / 96f, value.Height * 100f / 96f);
            }
        }
    }
}
