/*
 * Keeps the payment editors of this panel consistent with each other by arithmetic alone. The
 * relations are txtTienChietKhau = txtTienGiaLe × txtPhanTramCK / 100, txtTienThanhToan =
 * txtTienGiaLe − txtTienChietKhau, txtTienTraLai = |txtTienKhachDua − txtTienThanhToan| and
 * txtTienMat = txtTienKhachDua − txtTienChuyenKhoan. Each EditValueChanged handler recomputes the
 * fields that depend on its editor. Its writes fire those editors' handlers in turn, so one edit
 * cascades through the chain. Before writing, the handlers compare against a tolerance, which is
 * what ends the back-and-forth. Every handler catches its own exceptions and passes them to
 * FrmExceptionNotifier.ShowAndLog.
 */
using BasicForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    public partial class UcTongTienThanhToan : UserControl
    {
        public UcTongTienThanhToan()
        {
            // Wires the handlers below, so any assignment to these editors after this call,
            // including one from outside the control, starts the recalculation chain.
            InitializeComponent();
        }
        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
                txtTienMat.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
        }

        private void txtTienThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The `is decimal` checks skip the block when either value is null or boxed as
                // another type, such as the int 0 or a string.
                if (txtTienKhachDua.EditValue is decimal && txtTienThanhToan.EditValue is decimal)
                {
                    // Example: 500000 given against 420000 due puts 80000 in txtTienTraLai under
                    // "Tiền thừa"; 400000 given puts 20000 under "Tiền thiếu ", so the editor
                    // always holds a non-negative amount.
                    if ((decimal)txtTienKhachDua.EditValue >= (decimal)txtTienThanhToan.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtTienTraLai.EditValue = (decimal)txtTienKhachDua.EditValue - (decimal)txtTienThanhToan.EditValue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtTienTraLai.EditValue = (decimal)txtTienThanhToan.EditValue - (decimal)txtTienKhachDua.EditValue;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // Empty or null editors count as 0; Convert.ToDecimal parses the trimmed text, so
                // text that does not parse throws and is reported by the catch.
                decimal phanTramCK = 0;
                decimal tienChietKhau = 0;
                decimal tienGiaLe = 0;
                decimal tienThanhToan = 0;
                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") phanTramCK = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") tienChietKhau = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") tienGiaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") tienThanhToan = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());
                // Comparing rounded values means a difference below half a unit causes no write,
                // which stops this handler and txtTienChietKhau_EditValueChanged from re-setting
                // each other. Example: 1000000 − 900000 = 100000 matches a discount of 100000, so
                // nothing changes.
                if (Math.Round(tienChietKhau) != Math.Round((tienGiaLe - tienThanhToan)))
                {
                    txtTienChietKhau.EditValue = tienGiaLe - tienThanhToan;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only when both values are decimals are the change and the txtTienMat split
                // recomputed; otherwise txtTienMat keeps its old value.
                if (txtTienKhachDua.EditValue is decimal && txtTienThanhToan.EditValue is decimal)
                {
                    if ((decimal)txtTienKhachDua.EditValue >= (decimal)txtTienThanhToan.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtTienTraLai.EditValue = (decimal)txtTienKhachDua.EditValue - (decimal)txtTienThanhToan.EditValue;
                        txtTienTraLai.BackColor = Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtTienTraLai.EditValue = (decimal)txtTienThanhToan.EditValue - (decimal)txtTienKhachDua.EditValue;
                        txtTienTraLai.BackColor = Color.LightSalmon;
                    }
                    decimal tienChuyenKhoan = CommonLib.ConvertToDecimal(txtTienChuyenKhoan.EditValue);
                    decimal tienKhachDua = CommonLib.ConvertToDecimal(txtTienKhachDua.EditValue);
                    // Example: 500000 given with 200000 by transfer leaves 300000 in txtTienMat.
                    txtTienMat.EditValue = tienKhachDua - tienChuyenKhoan;
                }               
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void txtPhanTramCK_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                decimal phanTramCK = 0;
                decimal tienChietKhau = 0;
                decimal tienGiaLe = 0;
                decimal tienThanhToan = 0;
                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") phanTramCK = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") tienChietKhau = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") tienGiaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") tienThanhToan = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());
                // A zero percentage, or one outside −1000..1000, resets to no discount in the else
                // branch.
                if (phanTramCK != 0 && phanTramCK >= -1000 && phanTramCK <= 1000)
                {
                    // The discount is rewritten only when it is null or further than 1 from the
                    // CommonLib.Round value, which tolerates small drift and keeps the discount
                    // handler from firing on every pass.
                    if (txtTienChietKhau.EditValue == null || Math.Abs(tienChietKhau - CommonLib.Round(tienGiaLe * (phanTramCK / 100), -3)) > 1)
                        txtTienChietKhau.EditValue = CommonLib.Round(tienGiaLe * (phanTramCK / 100), -3);
                    // tienChietKhau here is the value read before the write above, and the
                    // discount handler fired by that write may already have set txtTienThanhToan.
                    if (txtTienThanhToan.EditValue == null || tienThanhToan != tienGiaLe - tienChietKhau)
                    {
                        txtTienThanhToan.EditValue = Math.Round((tienGiaLe - tienChietKhau),0);
                    }
                }
                else
                {
                    // Unboxing throws when txtTienGiaLe holds null or a non-decimal value; the
                    // catch then reports it and txtTienChietKhau is left as it was.
                    txtTienThanhToan.EditValue = (decimal)txtTienGiaLe.EditValue;
                    txtTienChietKhau.EditValue = 0;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtTienChietKhau_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal phanTramCK = 0;
                decimal tienChietKhau = 0;
                decimal tienGiaLe = 0;
                decimal tienThanhToan = 0;
                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") phanTramCK = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") tienChietKhau = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") tienGiaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") tienThanhToan = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());
                // A non-zero txtTienGiaLe is required because it is the divisor on the next lines.
                if (tienGiaLe != 0 && tienChietKhau != 0 && phanTramCK >= -1000 && phanTramCK <= 1000)
                {
                    // The percentage is rewritten only when it is null or more than one point away
                    // from the recomputed value, so an entered percentage such as 9.5 survives a
                    // discount that maps to 10.
                    if (txtPhanTramCK.EditValue == null || Math.Abs(phanTramCK - (CommonLib.Round(tienChietKhau, -3) * 100 / tienGiaLe)) > 1)
                        txtPhanTramCK.EditValue = CommonLib.Round(tienChietKhau, -3) * 100 / tienGiaLe;
                    // Because of the `||`, the write happens whenever txtTienThanhToan already
                    // holds a value, not only when it differs.
                    if (txtTienThanhToan.EditValue != null || tienThanhToan != tienGiaLe - tienChietKhau) txtTienThanhToan.EditValue = tienGiaLe - tienChietKhau;
                }
                else
                {
                    // A zero discount or zero txtTienGiaLe falls back to paying txtTienGiaLe in
                    // full with a zero percentage.
                    txtTienThanhToan.EditValue = (decimal)txtTienGiaLe.EditValue;
                    txtPhanTramCK.EditValue = 0;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void txtTienGiaLe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                // Percentage takes precedence over amount: when both are set, the discount amount
                // is recomputed from the percentage, without the CommonLib.Round step used
                // elsewhere.
                if (CommonLib.ConvertToDecimal(txtPhanTramCK.EditValue) != 0)
                {
                    txtTienChietKhau.EditValue = CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) * (CommonLib.ConvertToDecimal(txtPhanTramCK.EditValue) / 100);
                    // txtTienChietKhau is read back after its own handler has run on the new
                    // value. Example: 1500000 at 10 gives 150000 and 1350000.
                    txtTienThanhToan.EditValue = CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) - CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue);
                }
                else if (CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue) != 0)
                {
                    // When txtTienGiaLe is 0 this division throws DivideByZeroException, which the
                    // catch reports, and txtTienThanhToan is not updated.
                    txtPhanTramCK.EditValue = CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue) * 100 / CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue);
                    txtTienThanhToan.EditValue = CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) - CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue);
                }                   
                else
                {
                    // The same object is copied through, so a non-decimal value here makes the `is
                    // decimal` checks in the change calculation skip.
                    txtTienThanhToan.EditValue = txtTienGiaLe.EditValue;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void txtTienChuyenKhoan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tienChuyenKhoan = CommonLib.ConvertToDecimal(txtTienChuyenKhoan.EditValue);
                decimal tienKhachDua = CommonLib.ConvertToDecimal(txtTienKhachDua.EditValue);
                // Unlike the txtTienKhachDua handler, this runs with no type check; null or empty
                // values count as 0 through CommonLib.ConvertToDecimal.
                txtTienMat.EditValue = tienKhachDua - tienChuyenKhoan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        public bool CheckFullinfo()
        {
            return true;
        }

    }
}
