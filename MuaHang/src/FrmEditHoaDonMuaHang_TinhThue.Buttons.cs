/*
 * Handles the item grid, toolbar buttons and re-posting for the tax-calculating purchase invoice
 * form, all working on the shared _ChungTu invoice, its _PhieuNhapKho receipt and the form's
 * controls. The grid handlers show or hide stock information for a line and delete a line from the
 * database, refreshing remembered purchase prices afterwards. The buttons print the dependent
 * vouchers, open the goods editor for the selected line, or assemble and print a payment slip from
 * the invoice's accounts and amounts. Re-posting builds a hidden second copy of this form over the
 * same invoice and calls ReSaveLedger on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using System.Data;
using Lists;
using Vouchers;
using BasicForms;
using DevExpress.LookAndFeel.DesignService;
using ListForms;
using CustomSecurity;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_TinhThue : FrmEditChungTu
    {
        void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Stock information is only calculated when the warehouse combo holds a non-empty
            // Guid; otherwise the handler returns and the label keeps whatever visibility it had.
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                // The label is made visible only after this call returns; if it throws, the error
                // is shown and logged and the visibility is left unchanged.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The deletion is logged first, with the invoice number, slip number and voucher
                // type code, so the log entry is written even if the delete then fails.
                LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // The item ID is read before the delete call, so it is already in hand for the
                // price refresh whatever the delete does to the row.
                object vatTuHangHoa1ID = row["VatTuHangHoa1ID"];
                _PhieuNhapKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                // Remembered purchase prices are refreshed from history after the line is removed
                // from the database, and only for voucher types that remember prices.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    Guid doiTuongID = _ChungTu.DoiTuongNghiepVu1ID;
                    // A line with no item (a value that is not a Guid, such as DBNull) skips the
                    // price refresh.
                    if (vatTuHangHoa1ID is Guid)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(doiTuongID, (Guid)vatTuHangHoa1ID);
                }

            }
            catch (Exception ex)
            {
                // Steps that finished before a failure, such as the log entry or the delete, are
                // not undone.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            // Dependent vouchers print in list order; an exception from any of them is not caught
            // here and stops the remaining prints.
            foreach (ChungTu item in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                item.PrintChungTu();
            }
        }

        private void btnTaoVTHH_Click(object sender, EventArgs e)
        {

        }

        protected override void GhiSoLaiChungTu ()
        {
            // The progress display starts here and the finally block always finishes it, whichever
            // path is taken.
            FrmProgressBar.StartShowProgress();

            System.Data.SqlClient.SqlConnection conn = new
                 System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            

            try
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();



                // The re-post runs on a fresh copy of this form over the same invoice, sized zero,
                // borderless, kept off the taskbar and placed far off-screen, then shown and
                // hidden straight away so it never appears to the user.
                FrmEditHoaDonMuaHang_TinhThue f = new FrmEditHoaDonMuaHang_TinhThue(_ChungTu);
                if (f != null)
                {
                    f.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    f.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    f.ShowInTaskbar = false;
                    f.Width = 0;
                    f.Height = 0;
                    f.Location = new System.Drawing.Point(-10000, -10000);
                    f.Show();
                    f.Visible = false;
                    try
                    {

                        // The progress display is started again if its flag reports it is not
                        // active at this point.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();

                        f.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        BasicForms.MessageBoxEx.Show(ex.Message, 4000u);
                    }
                    // The catch above does not rethrow, so the hidden copy is closed whether or
                    // not ReSaveLedger succeeded.
                    f.Close();


                }
                else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }

        }

        private void CallFormSuaHangHoa()
        {
            // Users holding either of these two roles get no editor at all; the method returns
            // silently.
            if (User.CurUser.RoleList.ContainsKey("Kế toán") == true || User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt") == true)
                    return;
            try
            {

                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    // Editing also requires the form to be creating or modifying and the Write bit
                    // to be set in the user's rights for this form name.
                    if (((int)User.CurUser.GetRight(this.Name.ToString()) & (int)CustomSecurity.AccessRight.Write) > 0)
                    {

                        // Only the first selected row is used; with no selection the index fails
                        // and the empty catch below ends the method quietly.
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(customGridKhoanMuc.gridViewKhoanMuc.GetSelectedRows()[0]);
                        if (row != null)
                        {
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)(row["VatTuHangHoa1ID"]));
                            if (vt != null)
                            {
                                FrmEditHangHoa_Thuoc frm = new FrmEditHangHoa_Thuoc(vt);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa newVT = (VatTuHangHoa)frm.DoiTuong;
                                    // The line is pointed at the ID of the object the dialog
                                    // returns, which need not be the item that was opened.
                                    row["VatTuHangHoa1ID"] = newVT.ID;

                                }
                            }



                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void btnTaoVTHH_Click_1(object sender, EventArgs e)
        {
            CallFormSuaHangHoa();
        }

        private void label22_Click(object sender, EventArgs e)
        {

        }

        private void btnTaoPhieuChi_Click(object sender, EventArgs e)
        {
            try
            {
                // Each account lookup sits in its own try, so a missing account leaves an empty
                // string and the slip is still printed.
                string taikhoanco = "";
                try
                {
                    taikhoanco = DanhMucTaiKhoan.Instance.GetByID(_ChungTu.TaiKhoan1ID).SoHieu;
                }
                catch (Exception)
                { }
                string taikhoanph1 = "";
                try
                {
                    taikhoanph1 = DanhMucTaiKhoan.Instance.GetByID(_ChungTu.TaiKhoan2ID).SoHieu;
                }
                catch (Exception)
                { }


                string taikhoanno = "";
                try
                {
                    taikhoanno = DanhMucTaiKhoan.Instance.GetByID(_PhieuNhapKho.TaiKhoan1ID).SoHieu;
                }
                catch (Exception)
                { }



                decimal tienNo = _ChungTu.Value1;
                decimal tienPhi1 = _ChungTu.Value7;


                // The slip total adds the two amounts after rounding each, e.g. 1000.4 and 200.6
                // give 1000 + 201 = 1201, while the breakdown below keeps the unrounded figures.
                decimal giatrichi = Math.Round(tienNo) + Math.Round(tienPhi1);

                // The breakdown is comma-joined "account:amount" pairs, skipping any pair with no
                // account or a zero amount, e.g. "A:1000.4,B:200.6".
                string phantichchung = "";
                if (taikhoanno != "" && tienNo != 0)
                    phantichchung += taikhoanno + ":" + tienNo.ToString();
                if (taikhoanph1 != "" && tienPhi1 != 0)
                {
                    if (phantichchung != "")
                        phantichchung += ",";
                    phantichchung += taikhoanph1 + ":" + tienPhi1.ToString();
                }


                // The paid-account text joins the debit account and the fee account with ", ",
                // leaving out whichever is empty.
                string taikhoanchi = taikhoanno;
                if (taikhoanph1 != "")
                    taikhoanchi += (taikhoanchi != "" ? ", " : "") + taikhoanph1;

                // Doi tuong
                string doituongma = "";
                string doituongdiachi = "";
                try
                {
                    DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    if (doituong != null)
                    {
                        doituongma = doituong.Ma;
                        doituongdiachi = doituong.DiaChi;
                    }
                }
                catch (Exception)
                { }

                // ten doi tuong

                string tendoituong = txtTenDoiTuong.Text;

                // "VND" is kept only when the currency lookup throws.
                string tienTe = "VND";
                try
                {
                    tienTe = DanhMucTienTe.Instance.GetByID(_ChungTu.TienTeID).Ma;
                }
                catch (Exception)
                { }

                string soPhieu = "";
                    // The slip number is the invoice number prefixed with "PC".
                    soPhieu = "PC" + _ChungTu.So;
                // Print
                _ChungTu.PrintPhieuChiTuHoaDonMua(soPhieu, _ChungTu.Ngay.Date, taikhoanco, phantichchung, taikhoanchi, giatrichi, tienTe, _ChungTu.TyGiaThucTe, doituongma, tendoituong, doituongdiachi, txtLyDo.Text, _ChungTu.So);



            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, before the base form
            // disposes itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
