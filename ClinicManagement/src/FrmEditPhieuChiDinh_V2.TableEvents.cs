/*
 * Keeps the line-item grid of a service order form consistent while the user edits it.
 * Column-change handling recomputes a row's amount and discount and resyncs third-party and
 * commission prices from the service catalogue. Row change and delete events refresh the totals
 * through FillTongCong. Changing the discount percentage in the payment panel writes it into every
 * undeleted row, and each write fires the column handler for that row, so _PreventFillTongCong is
 * raised around that loop and totals are filled once at the end. UI handlers report errors through
 * FrmExceptionNotifier, while the helper methods rethrow to their caller.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BasicForms;
using Lists;
using ListForms._raldeDor;
using DevExpress.XtraEditors.Repository;
using CustomControls;
using GeneralLibs;
using System.Windows.Forms;
using DevExpress.Utils;

namespace ClinicManagement
{
    public partial class FrmEditPhieuChiDinh_V2 : BasicForm.FrmBaseEditClinic
    {
        /// <summary>
        /// Leaving the payment amount box reapplies the discount percentage, running the same
        /// recalculation as typing in the percentage box.
        /// </summary>
        private void txtTienThanhToan_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ChangedPhanTramChietKhau(); 

            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        private void txtPhanTramCK_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                ChangedPhanTramChietKhau();

            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Applies the payment panel's discount percentage to every row that is not deleted, then
        /// refreshes the totals with one call.
        /// </summary>
        private void ChangedPhanTramChietKhau()
        {
            try
            {
                // The flag is raised around the row loop and lowered before the single explicit
                // FillTongCong call below.
                this._PreventFillTongCong = true;
                // MinusOne marks an unreadable value: if the conversion fails, ck stays -1, no row
                // is changed, and the totals are still refilled.
                decimal ck = decimal.MinusOne;
                try
                {
                    ck = Convert.ToDecimal(ucTongTienThanhToan1.txtPhanTramCK.EditValue);
                }
                catch (Exception)
                { }

                if (ck >= 0)
                {
                    if (this._GridDataSouce != null && this._GridDataSouce.Rows.Count > 0)
                    {
                        foreach (DataRow row in this._GridDataSouce.Rows)
                        {
                            // Reading or writing a deleted DataRow's fields throws, so such rows
                            // are skipped.
                            if (row.RowState == DataRowState.Deleted) continue;
                            // For example, entering 10 sets ChietKhau to 10 in each row, and the
                            // ChietKhau case of DataTable_ColumnChanged then recomputes that row's
                            // ThanhTien.
                            row["ChietKhau"] = ck;
                        }
                    }
                }

                this._PreventFillTongCong = false;
                this.FillTongCong();

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Totals are refilled after any row is removed from the table.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                this.FillTongCong();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // A row held in _RowNeedDelete is removed from the order's item table on the next
                // row change, and the field is cleared so the removal happens only once.
                if (this._RowNeedDelete != null)
                {
                    this.ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.Rows.Remove(_RowNeedDelete);
                    this._RowNeedDelete = null;
                }
                this.FillTongCong();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Runs for every column write, including the writes made inside this handler. Each
        /// assignment below can therefore re-enter it for the written column, and the inequality
        /// checks before the writes stop the chain once values agree.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                decimal thanhTien = CommonLib.ConvertToDecimal(row["ThanhTien"]);
                decimal giaBan = CommonLib.ConvertToDecimal(row["GiaBan"]);
                // Quantity and discount are rounded to three decimals before they are used in the
                // amount formulas below.
                decimal soLuong = Math.Round(CommonLib.ConvertToDecimal(row["SoLuong"]), 3);
                decimal chietKhau = Math.Round(CommonLib.ConvertToDecimal(row["ChietKhau"]), 3);

                decimal giaBanBenThu3 = CommonLib.ConvertToDecimal(row["GiaBanBenThu3"]);
                decimal thanhTienBenThu3 = CommonLib.ConvertToDecimal(row["ThanhTienBenThu3"]);
                decimal giaCKBacSy = CommonLib.ConvertToDecimal(row["GiaCKChoBacSy"]);
                decimal giaCKYTa = CommonLib.ConvertToDecimal(row["GiaCKChoYTa"]);
                decimal giaCKYTrong = CommonLib.ConvertToDecimal(row["GiaCKChoAlmeTia"]);
                decimal thanhTienCKBacSy = CommonLib.ConvertToDecimal(row["ThanhTienCKChoBacSy"]);
                decimal thanhTienCKYTa = CommonLib.ConvertToDecimal(row["ThanhTienCKChoYTa"]);
                decimal thanhTienCKYTrong = CommonLib.ConvertToDecimal(row["ThanhTienCKChoAlmeTia"]);
                decimal thanhTienLai = CommonLib.ConvertToDecimal(row["ThanhTienLai"]);

                DichVu dv = null;
                // The service is looked up only when DichVuID holds a Guid; a DBNull or other
                // value leaves dv null and skips the catalogue sync.
                if (row["DichVuID"] is Guid)
                    dv = DanhMucDichVu.Instance.GetByID((Guid)row["DichVuID"]);

                //Tự động cập nhật thành tiền bên thứ 3 khi dịch vu trên lưới bị thay đổi
                if (dv != null)
                {
                    // Third-party price and amount are reset from the catalogue whenever they
                    // differ, on a change to any column, so a manual edit to these cells is
                    // overwritten.
                    if (CommonLib.ConvertToDecimal(row["GiaBanBenThu3"]) != dv.GiaBenThu3)
                    {
                        row["GiaBanBenThu3"] = dv.GiaBenThu3;
                        row["ThanhTienBenThu3"] = dv.GiaBenThu3;
                    }

                    // Doctor and nurse commission prices are synced only for the order type coded
                    // "PCĐBS", and each commission amount is set to the unit price.
                    if (this._LoaiPhieu.Ma == "PCĐBS")
                    {
                        if (CommonLib.ConvertToDecimal(row["GiaCKChoBacSy"]) != dv.GiaCKChoBacSy)
                        {
                            row["GiaCKChoBacSy"] = dv.GiaCKChoBacSy;
                            row["ThanhTienCKChoBacSy"] = dv.GiaCKChoBacSy;
                        }
                        if (CommonLib.ConvertToDecimal(row["GiaCKChoYTa"]) != dv.GiaCKChoYTa)
                        {
                            row["GiaCKChoYTa"] = dv.GiaCKChoYTa;
                            try
                            {
                                row["ThanhTienCKChoYTa"] = dv.GiaCKChoYTa;
                            }
                            catch (Exception) { }
                        }
                    }
                }

                // The switch keys on the column caption, not the column name.
                switch (e.Column.Caption)
                {
                    case "DichVuID":
                        if (!(row["DichVuID"] is Guid)) break;

                        dv = DanhMucDichVu.Instance.GetByID((Guid)row["DichVuID"]);
                        // Choosing a service links the row to the current order, clears its
                        // discount, and sets price, tax and quantity 1; each of these writes
                        // re-enters this handler.
                        row["PhieuID"] = this.ucPhieuInfo1._PhieuClinic.ID;
                        row["ChietKhau"] = 0;
                        bool gridHasCHT = false;
                        /* Kiểm tra xem trên Grid có dòng nào là CHT không.
                         * Khi cộng hưởng từ phải tách riêng thành phiếu riêng.
                         */
                        if (LocalSettings.TenStoreUpper.Contains("NORRIVO")
                            || LocalSettings.TenStoreUpper.Contains("57SOLNOFEN")
                            || LocalSettings.TenStoreUpper.Contains("SYDENEX"))
                        {
                            // For the listed store names only, the grid's other rows are checked
                            // against a fixed service group. A warning appears when the new
                            // service and the rest of the grid mix that group with other services,
                            // but the row is still accepted.
                            Guid CHTGuid = new Guid("62893D81-1AF3-E41A-BA9A-39EEBAAF7D18");
                            foreach (DataRow r in _GridDataSouce.Rows)
                            {
                                try
                                {
                                    // Rows without a valid service, or whose lookup fails, are
                                    // ignored through the empty catch.
                                    DichVu kk = DanhMucDichVu.Instance.GetByID((Guid)r["DichVuID"]);
                                    if (row != r)
                                    {
                                        if (kk.NhomDichVuID == CHTGuid)
                                        {
                                            gridHasCHT = true;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                            if (_GridDataSouce.Rows.Count > 0)
                            {
                                if (gridHasCHT == true)
                                {
                                    if (dv.NhomDichVuID != CHTGuid)
                                    {
                                        MessageBox.Show("Nhóm dịch vụ Chụp cộng hưởng từ cần phải tách thành 1 phiếu riêng. Bạn phải tạo thêm Phiếu chỉ định.");
                                    }
                                }
                                else if (gridHasCHT == false)
                                {
                                    if (dv.NhomDichVuID == CHTGuid)
                                    {
                                        MessageBox.Show("Nhóm dịch vụ Chụp cộng hưởng từ cần phải tách thành 1 phiếu riêng. Bạn phải tạo thêm Phiếu chỉ định.");
                                    }
                                }

                            }
                        }


                        // The insurance price is used when the insurance box is checked; otherwise
                        // the regular service price is used.
                        if (ucPhieuInfo1.chkDungBHYT.Checked)
                            row["GiaBan"] = dv.GiaBHYT;
                        else
                            row["GiaBan"] = dv.GiaDichVu;

                        ThueHoaDon.GanThueMacDinh(row, dv);
                        row["SoLuong"] = 1;

                        // When a service package is set, its price for this service replaces the
                        // list price, taking the first matching package row.
                        if (this._DichVuTheoGoi != null)
                        {
                            string select = string.Format("DichVuID = '{0}'", dv.ID);
                            DataRow[] goc = _DichVuTheoGoi._DanhMucDichVuTheoGoi.DataTable.Select(select);
                            if (goc != null && goc.Length > 0)
                            {
                                row["GiaBan"] = CommonLib.ConvertToDecimal(goc[0]["GiaTien"]);
                            }
                        }

                        break;
                    case "ChietKhau":
                        // Example: GiaBan 200000, SoLuong 2 and ChietKhau 10 give 200000 * 2 * 90
                        // / 100 = 360000, which is rounded to whole units.
                        if (thanhTien != giaBan * soLuong * (100 - chietKhau) / 100)
                            row["ThanhTien"] = Math.Round(giaBan * soLuong * (100 - chietKhau) / 100);
                        break;
                    case "GiaBan":
                        if (thanhTien != giaBan * soLuong * (100 - chietKhau) / 100)
                            row["ThanhTien"] = Math.Round(giaBan * soLuong * (100 - chietKhau) / 100);
                        break;
                    case "SoLuong":
                        if (thanhTien != giaBan * soLuong * (100 - chietKhau) / 100)
                            row["ThanhTien"] = Math.Round(giaBan * soLuong * (100 - chietKhau) / 100);
                        break;
                    case "ThanhTien":
                        // This case works in reverse, deriving the discount from a typed amount.
                        // For example, ThanhTien 360000 with GiaBan 200000 and SoLuong 2 gives 100
                        // - 36000000 / 400000 = 10. A zero amount leaves the discount unchanged.
                        bool capNhatChietKhau = thanhTien > 0
                                                &&
                                                chietKhau != Math.Round((100 - thanhTien * 100 / (giaBan * soLuong)),
                                                    3);

                        if (capNhatChietKhau)
                        {
                            row["ChietKhau"] = 100 - thanhTien * 100 / (giaBan * soLuong);
                        }
                        // The profit amount is the line amount minus the third-party amount, for
                        // example 360000 - 50000 = 310000.
                        if (thanhTienLai != thanhTien - thanhTienBenThu3)
                            row["ThanhTienLai"] = thanhTien - thanhTienBenThu3;
                        // Pre-tax fields are recomputed from the row's new amount before the
                        // totals are refilled.
                        ThueHoaDon.CapNhatTruocThue(row);
                        this.FillTongCong();
                        break;
                    case "ThueSuat":
                        // A tax-rate change updates only the row's pre-tax fields; totals are not
                        // refilled in this case.
                        ThueHoaDon.CapNhatTruocThue(row);
                        break;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// A blank grid row throws CustomException instead of returning false. The three panel
        /// checks all run, since &amp;= does not short-circuit, and the result is false when any of
        /// them fails.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                if (!customGridKhoanMuc.CheckDetailKhoanMuc())
                    throw new CustomException("Không được để dòng trắng trong bảng ", ExceptionType.InvalidInputInfo);
                bool rs = true;

                rs = ucBenhNhanInfo1.CheckFullinfo();
                rs &= ucPhieuInfo1.CheckFullinfo();
                rs &= ucTongTienThanhToan1.CheckFullinfo();

                return rs;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
    }
}
