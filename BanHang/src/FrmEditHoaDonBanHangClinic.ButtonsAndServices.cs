/*
 * Handlers and overrides for the clinic sales-invoice editor that maintain the goods lines of the
 * attached stock-issue voucher, held in _PhieuXuatKho.DanhSachKhoanMuc.DataTable. Lines are added
 * from a chosen stock-receipt voucher or from the consumables of a selected service, and deleted
 * one at a time with logging and a price-memory update. A service change first passes through
 * cmbDichVu_EditValueChanging, which may delete every existing line or cancel the change, and then
 * cmbDichVu_EditValueChanged appends the new service's lines. Saving copies the grid's table into
 * the voucher before the base save, and re-posting runs ReSaveLedger on a hidden copy of this
 * form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using Lists;
using QuanLyKho;
using System.Drawing;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHangClinic : FrmEditChungTu
    {
        /// <summary>
        /// Shows the stock summary for an item only when a warehouse is selected; otherwise it
        /// returns and leaves the label as it was.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // The is-check comes before the cast, so a null or non-Guid EditValue returns instead
            // of throwing.
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                // The text is computed from the warehouse, the item, the document date and the
                // form's size. On an exception the error is shown and logged, and the label keeps
                // its previous text and visibility.
                this.lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTon(
                        (Guid)this.cmbKho.EditValue
                       , vatTuHangHoaID
                       , this.dateNgay.DateTime
                       , this.Width
                       , this.Height);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Counterpart of the show handler above; it only hides the label.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Deletes one line. The deletion is logged with the invoice numbers and the document-type
        /// code before the row is removed from the database.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                this.LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // The item ID is read before the delete, so the value is still available for the
                // price update afterwards.
                object hangHoaID = row["VatTuHangHoa1ID"];
                this._PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                // For document types that remember prices, the remembered price for this partner
                // and item is then updated from the remaining trade history.
                if (DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    // A non-Guid item value, such as DBNull for an empty item cell, skips the
                    // price update.
                    if (hangHoaID is Guid)
                    {
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(this._ChungTu.DoiTuongNghiepVu1ID, (Guid)hangHoaID);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Puts the grid's current table into the voucher's line list so the base save writes what
        /// the grid shows. If DataSource is not a DataTable, the existing list is saved unchanged.
        /// </summary>
        protected override void btnSaveLedger_Click(object sender, EventArgs e)
        {
            if (this.customGridKhoanMuc.DataSource is DataTable)
            {
                this._PhieuXuatKho.DanhSachKhoanMuc.DataTable = (this.customGridKhoanMuc.DataSource as DataTable);
            }
            base.btnSaveLedger_Click(sender, e);
        }

        /// <summary>
        /// Prints each dependent voucher in turn, not this invoice itself. An empty list prints
        /// nothing.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu current in this._ChungTu.DanhSachChungTuPhuThuoc)
            {
                current.PrintChungTu();
            }
        }

        /// <summary>
        /// Appends one new line for each line of a receipt voucher picked in the dialog. Existing
        /// lines are kept. Cancelling the dialog or returning no selection adds nothing.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet.ShowDialog() == DialogResult.OK && frmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet.SelectedChungTu != null)
                {
                    frmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu current in frmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow dataRow = this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        dataRow["VatTuHangHoa1ID"] = current.VatTuHangHoa1ID;
                        dataRow["Value1"] = current.Value1;
                        dataRow["Value2"] = current.Value2;
                        dataRow["Value6"] = current.Value6;
                        dataRow["Value7"] = current.Value7;
                        // Value12 takes the item's list price from the item catalog, not the price
                        // on the receipt line.
                        dataRow["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(current.VatTuHangHoa1ID).GiaBia;
                        // The line total is quantity times list price; for example, 3 × 15000
                        // gives 45000. If a later line throws, the rows already added stay in the
                        // table.
                        dataRow["Value13"] = (decimal)dataRow["Value1"] * (decimal)dataRow["Value12"];

                        this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-posts the voucher by opening a new instance of this form on the same voucher out of
        /// sight, calling ReSaveLedger on it and then closing it. The progress bar wraps the whole
        /// operation.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();
                SqlCommand cmd = sqlConnection.CreateCommand();
                FrmEditHoaDonBanHangClinic frm = new FrmEditHoaDonBanHangClinic(this._ChungTu);
                if (null != frm)
                {
                    // No border, zero size, an off-screen location at (-10000, -10000) and no
                    // taskbar entry keep the helper form from being seen. Show is still called so
                    // the form goes through its normal load before it is hidden.
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new Point(-10000, -10000);

                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // The progress bar is started again only if it is not showing at this
                        // point.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // A failure in ReSaveLedger is shown as a timed message rather than
                        // rethrown, so the helper form is still closed.
                        MessageBoxEx.Show(ex.Message, 4000u);
                    }

                    frm.Close();
                }
                else
                {
                    this._ChungTu.LoadKhoanMuc(cmd);
                    this._ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    this._ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every path, so the connection is closed and the progress bar is finished
                // even after an exception.
                sqlConnection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// When a non-empty service is chosen while creating or modifying, the service's
        /// consumables are loaded and one line is appended for each. A null or empty service clears
        /// _GridDataSouce in any edit state.
        /// </summary>
        private void cmbDichVu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbDichVu.EditValue != null && (Guid)this.cmbDichVu.EditValue != Guid.Empty)
                {

                    if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                    {
                        DichVu currentDichvu = DanhMucDichVu.Instance.GetByID((Guid)this.cmbDichVu.EditValue);
                        currentDichvu.LoaKhoanMucdVatTuTieuHao();

                        foreach (DataRow dataRow1 in currentDichvu._DanhSachVatTuTieuHao.DataTable.Rows)
                        {
                            DataRow dataRow = this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                            dataRow["VatTuHangHoa1ID"] = dataRow1["VatTuHangHoa1ID"];
                            // The quantity falls back to 1 when SoLuong is not a decimal, for
                            // example when it is DBNull.
                            if (dataRow1["SoLuong"] is decimal)
                                dataRow["Value1"] = (decimal)dataRow1["SoLuong"];
                            else dataRow["Value1"] = 1;
                            dataRow["Value8"] = 0;
                            dataRow["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow1["VatTuHangHoa1ID"]).GiaBia;
                            decimal SoLuong  = CommonLib.ConvertToDecimal(dataRow["Value1"]);
                            decimal GiaBia = CommonLib.ConvertToDecimal(dataRow["Value12"]);
                            // The total is quantity times list price; for example, SoLuong 2 and
                            // GiaBia 50000 give Value13 100000.
                            dataRow["Value13"] = SoLuong * GiaBia;
                            this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                        }
                    }
                }
                else
                {
                    if (this._GridDataSouce != null)
                        this._GridDataSouce.Clear();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs before the service value changes and sets cmbDichVu._EditValueChangingCancel to
        /// allow or block the change.
        /// </summary>
        private void cmbDichVu_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // A null NewValue or OldValue makes ToString throw. That exception is swallowed
                // and the string stays "", so a change from null to null counts as no change.
                string str = "";
                string str2 = "";
                try
                {
                     str  = e.NewValue.ToString();
                }
                catch (Exception)
                {
                    
                }
                try
                {
                    str2 = e.OldValue.ToString();
                }
                catch (Exception)
                {

                }
                // Re-selecting the same service is cancelled without touching any line.
                if(str == str2)
                {
                    cmbDichVu._EditValueChangingCancel = true;
                   
                    return;
                }
                // Confirmation is asked only when lines exist and the form is creating or
                // modifying. In every other case the change is allowed and no line is deleted.
                if (this._GridDataSouce != null && this._GridDataSouce.Rows.Count > 0 && (this._EditState == EditState.Modifying || this._EditState == EditState.CreatingNew))
                {
                    if (MessageBox.Show(
                       string.Format("Nếu thay đổi dịch vụ các khoản mục cũ sẽ bị xóa hết.\nBạn có đồng ý xóa hết không?"),
                       "Thông báo",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        cmbDichVu._EditValueChangingCancel = false;
                        // Each pass deletes row 0 and relies on the delete removing that row from
                        // _GridDataSouce; if a delete leaves the row in place, the loop stops and
                        // the service change is cancelled.
                        while (_GridDataSouce.Rows.Count > 0)
                        {
                            DataRow row = this._GridDataSouce.Rows[0];
                            this.customGridKhoanMuc_XoaKhoanMuc(null, row);
                            if (this._GridDataSouce.Rows.Count > 0 && this._GridDataSouce.Rows[0] == row)
                            {
                                cmbDichVu._EditValueChangingCancel = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Answering No cancels the service change and keeps all lines.
                        cmbDichVu._EditValueChangingCancel = true;
                    }
                }
                else
                {
                    cmbDichVu._EditValueChangingCancel = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Choosing a paraclinical result slip looks up that slip, then its registration slip, and
        /// sets the patient from the registration. A failed lookup is shown and logged, and the
        /// patient is left unchanged.
        /// </summary>
        private void cmbSoPhieuKetQuaDichVu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cmbSoPhieuKetQuaDichVu.EditValue != null && (Guid)this.cmbSoPhieuKetQuaDichVu.EditValue != Guid.Empty)
                {
                    Guid dichVuSQTT = (Guid)this.cmbSoPhieuKetQuaDichVu.EditValue;
                    PhieuCanLamSang pcls = DanhMucPhieuCanLamSang.GetByID(dichVuSQTT);
                    Phieu phieu =  DanhMucPhieu.GetByID(pcls.PhieuDangKiID);
                    this.cmbBenhNhan.EditValue = phieu.BenhNhanID;

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base form
        /// dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
