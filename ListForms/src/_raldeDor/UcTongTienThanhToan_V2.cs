/*
 * Keeps a payment panel's amounts in step with each other: retail total, discount percent,
 * discount amount, amount due, amount given, change or shortfall, transfer and cash. Each
 * EditValueChanged handler reads the other editors, recomputes what depends on the field it
 * watches and writes the results back. Those writes raise the other handlers in turn, so a price
 * change flows on to the discount, then to the amount due, then to the change and cash fields.
 * Comparing rounded values, or allowing a gap of up to 1, lets the cascade settle. Every handler
 * catches its own exceptions and reports them through FrmExceptionNotifier.ShowAndLog.
 */
using BasicForms;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    public partial class UcTongTienThanhToan_V2 : UserControl
    {
        public UcTongTienThanhToan_V2()
        {
            // Creates the editors and attaches every handler below, so no handler can run before
            // this call.
            InitializeComponent();
        }

        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer already sets this editor read-only; cash is only ever derived,
                // never typed in.
                txtTienMat.Properties.ReadOnly = true;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void txtTienThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both values must already be boxed decimals. If either is null or another type,
                // the change/shortfall field keeps its previous value.
                if (txtTienKhachDua.EditValue is decimal && txtTienThanhToan.EditValue is decimal)
                    if ((decimal)txtTienKhachDua.EditValue >= (decimal)txtTienThanhToan.EditValue)
                    {
                        // The label switches between change and shortfall, and the field always
                        // holds the positive gap. For example, given 500000 against 450000 due
                        // shows change 50000.
                        lblTienThua.Text = "Tiền thừa";
                        txtTienTraLai.EditValue = (decimal)txtTienKhachDua.EditValue - (decimal)txtTienThanhToan.EditValue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtTienTraLai.EditValue = (decimal)txtTienThanhToan.EditValue - (decimal)txtTienKhachDua.EditValue;
                    }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            // This is a separate try block, so a failure in the change calculation above does not
            // stop the discount from being re-derived from the amount due.
            try
            {
                decimal CkPhanTram = 0;
                decimal CkTien = 0;
                decimal giaLe = 0;
                decimal thanhTien = 0;

                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") CkPhanTram = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") CkTien = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") giaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") thanhTien = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());
                // Rounding to whole units stops the discount handler from echoing back a value
                // that differs only by fractions. For example, retail 100000 with 90000 due and a
                // discount of 0 writes a discount of 10000.
                if (Math.Round(CkTien, 0) != Math.Round(giaLe - thanhTien, 0))
                    txtTienChietKhau.EditValue = (giaLe - thanhTien);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// This handler also colours the result field, SkyBlue for change and LightSalmon for
        /// shortfall. It then splits the amount given into transfer and cash.
        /// </summary>
        private void txtTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTienKhachDua.EditValue is decimal && txtTienThanhToan.EditValue is decimal)
                {
                    if ((decimal)txtTienKhachDua.EditValue >= (decimal)txtTienThanhToan.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtTienTraLai.EditValue = (decimal)txtTienKhachDua.EditValue - (decimal)txtTienThanhToan.EditValue;
                        txtTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtTienTraLai.EditValue = (decimal)txtTienThanhToan.EditValue - (decimal)txtTienKhachDua.EditValue;
                        txtTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
                    }
                    decimal tienChuyenKhoan = GeneralLibs.CommonLib.ConvertToDecimal(txtTienChuyenKhoan.EditValue);
                    decimal tienKhachDua = GeneralLibs.CommonLib.ConvertToDecimal(txtTienKhachDua.EditValue);
                    // Cash is whatever the transfer does not cover. For example, 500000 given with
                    // 200000 by transfer gives 300000 cash, and the result can be negative.
                    txtTienMat.EditValue = tienKhachDua - tienChuyenKhoan;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void txtPhanTramCK_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal CkPhanTram = 0;
                decimal CkTien = 0;
                decimal giaLe = 0;
                decimal thanhTien = 0;

                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") CkPhanTram = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") CkTien = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") giaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") thanhTien = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());

                // Only a non-zero percent in the range -1000 to 1000 drives the amounts; anything
                // else resets the discount.
                if (CkPhanTram != 0 && ((-1000 <= CkPhanTram) && (CkPhanTram <= 1000)))
                {
                    // The result is overwritten only when it differs from the stored amount by
                    // more than 1. This keeps the discount-amount handler, which recomputes the
                    // percent, from bouncing values back and forth.
                    if (txtTienChietKhau.EditValue == null || Math.Abs(CkTien - GeneralLibs.CommonLib.Round(giaLe * (CkPhanTram / 100), -3)) > 1)
                        txtTienChietKhau.EditValue = GeneralLibs.CommonLib.Round(giaLe * (CkPhanTram / 100), -3);
                    if (txtTienThanhToan.EditValue == null || thanhTien != (giaLe - CkTien))
                        txtTienThanhToan.EditValue = Math.Round((giaLe - CkTien), 0);
                }
                else
                {
                    // The cast requires the retail EditValue to be a boxed decimal. Otherwise the
                    // exception goes to the catch below and the amounts stay as they were.
                    txtTienThanhToan.EditValue = (decimal)txtTienGiaLe.EditValue;
                    txtTienChietKhau.EditValue = 0;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void txtTienChietKhau_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal CkPhanTram = 0;
                decimal CkTien = 0;
                decimal giaLe = 0;
                decimal thanhTien = 0;

                if (txtPhanTramCK.EditValue != null && txtPhanTramCK.EditValue.ToString().Trim() != "") CkPhanTram = Convert.ToDecimal(txtPhanTramCK.EditValue.ToString().Trim());
                if (txtTienChietKhau.EditValue != null && txtTienChietKhau.EditValue.ToString().Trim() != "") CkTien = Convert.ToDecimal(txtTienChietKhau.EditValue.ToString().Trim());
                if (txtTienGiaLe.EditValue != null && txtTienGiaLe.EditValue.ToString().Trim() != "") giaLe = Convert.ToDecimal(txtTienGiaLe.EditValue.ToString().Trim());
                if (txtTienThanhToan.EditValue != null && txtTienThanhToan.EditValue.ToString().Trim() != "") thanhTien = Convert.ToDecimal(txtTienThanhToan.EditValue.ToString().Trim());

                // A zero retail total is excluded because the percent divides by it. A zero
                // discount falls through to the reset branch.
                if (giaLe != 0 && CkTien != 0 && ((-1000 <= CkPhanTram) && (CkPhanTram <= 1000)))
                {
                    // Uses the same tolerance of 1 as the percent handler, so the two handlers
                    // stop updating each other once they agree.
                    if (txtPhanTramCK.EditValue == null || Math.Abs(CkPhanTram - GeneralLibs.CommonLib.Round(CkTien, -3) * 100 / giaLe) > 1)
                        txtPhanTramCK.EditValue = GeneralLibs.CommonLib.Round(CkTien, -3) * 100 / giaLe;
                    // Writing the amount due raises its handler. That handler sees that the
                    // discount equals retail minus due and writes nothing further.
                    if (txtTienThanhToan.EditValue != null || thanhTien != (giaLe - CkTien))
                        txtTienThanhToan.EditValue = (giaLe - CkTien);
                }
                else
                {
                    txtTienThanhToan.EditValue = (decimal)txtTienGiaLe.EditValue;
                    txtPhanTramCK.EditValue = 0;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void txtTienGiaLe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-zero percent takes priority over a stored discount amount when the retail
                // total changes. For example, retail 150000 at 10% gives a discount of 15000 and
                // 135000 due.
                if (GeneralLibs.CommonLib.ConvertToDecimal(txtPhanTramCK.EditValue) != 0)
                {
                    txtTienChietKhau.EditValue = GeneralLibs.CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) * (GeneralLibs.CommonLib.ConvertToDecimal(txtPhanTramCK.EditValue) / 100);
                    // Reads the discount back from its editor, after that editor's own handler has
                    // already run.
                    txtTienThanhToan.EditValue = GeneralLibs.CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) - GeneralLibs.CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue);
                }
                else if (GeneralLibs.CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue) != 0)
                {
                    // A retail total of zero here raises DivideByZeroException, which the catch
                    // below handles.
                    txtPhanTramCK.EditValue = GeneralLibs.CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue) * 100 / GeneralLibs.CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue);
                    txtTienThanhToan.EditValue = GeneralLibs.CommonLib.ConvertToDecimal(txtTienGiaLe.EditValue) - GeneralLibs.CommonLib.ConvertToDecimal(txtTienChietKhau.EditValue);
                }
                else
                {
                    // With no discount, the amount due takes the retail value unchanged, whatever
                    // its type.
                    txtTienThanhToan.EditValue = txtTienGiaLe.EditValue;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void txtTienChuyenKhoan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same split as in the amount-given handler, so cash follows a change on either
                // side.
                decimal tienChuyenKhoan = GeneralLibs.CommonLib.ConvertToDecimal(txtTienChuyenKhoan.EditValue);
                decimal tienKhachDua = GeneralLibs.CommonLib.ConvertToDecimal(txtTienKhachDua.EditValue);

                txtTienMat.EditValue = tienKhachDua - tienChuyenKhoan;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Always returns true; none of the editors' values are checked.
        /// </summary>
        public bool CheckFullinfo()
        {
            return true;
        }
    }
}
