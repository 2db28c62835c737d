/*
 * Shows a caller-supplied DataTable in a read-only grid, bound when the form loads, with the
 * warehouse name, stock quantity and unit fields visible and the DBName column hidden; Escape
 * closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BasicForms
{
    public partial class FrmShowTonKhoCacChiNhanh : FrmBase
    {
        private DataTable _dtSouce = null;
        public FrmShowTonKhoCacChiNhanh(DataTable dt)
        {
            // The table is only stored here and is bound to the grid later, in the Load handler.
            _dtSouce = dt;
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {

                switch (keyData)
                {
                    // Returning true marks Escape as handled, so the base form never processes it.
                    case Keys.Escape:
                        this.Close();
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // Any error is shown and logged; returning false reports the key as unhandled.
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        private void FrmShowTonKhoCacChiNhanh_Load(object sender, EventArgs e)
        {
            try
            {
                gridControl.DataSource = _dtSouce;
                // Number formatting is applied after binding, once the grid has its data source.
                FormatNumberInGridView(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
