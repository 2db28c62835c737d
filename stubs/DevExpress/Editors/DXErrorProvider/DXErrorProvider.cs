// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    // Shows error icons beside controls through a Windows Forms ErrorProvider.
    public partial class DXErrorProvider : Component, ISupportInitialize
    {
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        readonly System.Collections.Generic.Dictionary<Control, ErrorType> types = new System.Collections.Generic.Dictionary<Control, ErrorType>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) { if (container != null) container.Add(this); }

        public ContainerControl ContainerControl { get { return provider.ContainerControl; } set { provider.ContainerControl = value; } }
        public object DataSource { get { return provider.DataSource; } set { provider.DataSource = value; } }
        public string DataMember { get { return provider.DataMember; } set { provider.DataMember = value; } }

        public void SetError(Control control, string errorText) { SetError(control, errorText, ErrorType.Default); }
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            // errorType is kept here only for HasErrors, and the icon is always the standard
            // Windows Forms one; DevExpress shows a different icon for each ErrorType.
            provider.SetError(control, errorText ?? "");
            if (string.IsNullOrEmpty(errorText)) types.Remove(control); else types[control] = errorType;
        }
        public string GetError(Control control) { return provider.GetError(control); }
        public bool HasErrors { get { return types.Count > 0; } }
        public void SetIconAlignment(Control control, ErrorIconAlignment value) { provider.SetIconAlignment(control, value); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) provider.Dispose(); base.Dispose(disposing); }
    }
}
