/*
 * Builds a three-month report of how many events sit in each status, grouped by customer company,
 * by "Admin" users or by "Kỹ thuật" users. The designer part lays out one criterion band plus
 * three month bands, each with status columns that show footer sums. Pressing load reads the
 * checked radio button and calls one of three builder methods. Each builder clones an empty typed
 * table, adds one row per company or user, then fills the per-month status counts from three count
 * queries. Each builder also rewrites the month band captions and the criterion caption, so the
 * headers follow whichever grouping was loaded last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using CustomSecurity;
using Lists;
using BasicForms;
using GeneralLibs;
using ListForms._04.Report;

namespace ListForms {

    public partial class FrmCaoCaoTongSLSuKienTheoGiaiDoan : FrmSupportPrintableComponents {

        #region Fields
        private SuKien _SuKien = null;
        private bool _KeyPressed = false;
        #endregion

        #region Constructors

        public FrmCaoCaoTongSLSuKienTheoGiaiDoan() {
            InitializeComponent();
        }
        #endregion

        #region các hàm bổ trợ trên màn hình

        /// <summary>
        /// Wraps the base shortcut-key handling so an exception raised by a key handler is reported
        /// through the notifier instead of leaving this override.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            try {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex) {
                // After the error is shown and logged, the key is treated as handled and is not
                // passed on again.
                FrmExceptionNotifier.ShowAndLog(ex); return true;
            }
        }
        #endregion

        #region THeo dõi sự kiện

        /// <summary>
        /// Prepares the grid before any data is loaded: read-only, sorted by the criterion column,
        /// with taller rows and shared number and filter formatting from FrmBase.
        /// </summary>
        private void FrmCaoCaoTongSLSuKienTheoGiaiDoan_Load(object sender, EventArgs e) {
            try {
                // Band captions come from this date, not from the data, so they show the current
                // month and the next two.
                System.DateTime systemdateTime = CommonLib.GetSystemDateTime();
                band1.Caption = "Tháng " + systemdateTime.Month;
                // AddMonths wraps across the year, e.g. month 11 gives captions 11, 12 and 1.
                band2.Caption = "Tháng " + systemdateTime.AddMonths(1).Month;
                band3.Caption = "Tháng " + systemdateTime.AddMonths(2).Month;
                gridView1.OptionsBehavior.Editable = false;
                colTieuChi.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                gridView1.RowHeight = 25;
                // Formatting is applied to the view at load time, before any data source is bound.
                FrmBase.FormatNumberInGridView(gridView1);
                FrmBase.FormatFilterInGridView(gridView1);
            }
            catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Nút bấm

        /// <summary>
        /// Opens a preview of gridView1 with its bands and footer sums.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            this.gridView1.ShowPrintPreview();
        }
        #endregion

        #region Events FrmTinhTrangSuKien

        /// <summary>
        /// Rebuilds the grid data for the grouping chosen by the radio buttons, with a progress
        /// display around the work.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e) {
            FrmProgressBar.StartShowProgress();
            try {
                
                // Clearing first means that if a builder throws, the grid is left empty rather
                // than showing the previous grouping under captions that may already have changed.
                gridControl1.DataSource = null;
                // The checks run in order hang, admin, kỹ thuật; the designer sets rdoTheoHang as
                // checked by default, and if no button were checked the grid would stay empty.
                if (rdoTheoHang.Checked)
                    gridControl1.DataSource = this.SetSourceByHang();
                else if (rdoTheoAdmin.Checked)
                    gridControl1.DataSource = this.SetSourceByAdmin();
                else if (rdoTheoKyThuat.Checked)
                    gridControl1.DataSource = this.SetSourceByKyThuat();
            }
            catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally {
                // Runs on success and on error, so the progress display started above is always
                // closed.
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Returns a table with one row per customer company and the event counts per status for
        /// the current month and the next two. It matches company names as text, so the cost grows
        /// with companies times count rows.
        /// </summary>
        private DataTable SetSourceByHang() {
            try {
                DataSet1 dataSet1 = new DataSet1(); 
                // Clone copies the typed table's columns without rows, so each load starts from an
                // empty table with the status and month columns the bands bind to.
                DataTable dsSauTinhToan = dataSet1.TongSLSuKienTheoGiaiDoan.Clone();
                System.DateTime systemdateTime = CommonLib.GetSystemDateTime();
                band1.Caption = "Tháng " + systemdateTime.Month;
                band2.Caption = "Tháng " + systemdateTime.AddMonths(1).Month;
                band3.Caption = "Tháng " + systemdateTime.AddMonths(2).Month;
                // Unlike the Load handler, each builder also sets this caption, so the header
                // names the grouping that was just loaded.
                colTieuChi.Caption = "Hãng (khách hàng)";
                gridView1.OptionsBehavior.Editable = false;
                colTieuChi.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                // Each company in the customer list becomes one row holding only its name; a
                // company whose row fails to be added is skipped and the loop goes on. Two
                // companies with the same name give two rows, and both will receive the same
                // counts.
                foreach (System.Data.DataRowView rowKhacHang in ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang()).DataView) {
                    try {
                        DataRow newRow = dsSauTinhToan.NewRow();
                        newRow["TieuChi"] = CommonLib.ConvertToString(rowKhacHang["TenCongTy"]);
                        dsSauTinhToan.Rows.Add(newRow);                        
                    }
                    catch (Exception ex) {
                        Exception error = ex;
                    }
                }
                
                //DANH SÁCH CÁC SỰ KIỆN ĐƯỢC TẠO TRONG 3 THÁNG 
                DataTable dt1 = DanhMucSuKien.CountTrangThaiByMonthAndKhachHang(systemdateTime.Month, systemdateTime.Year);
                // Month and year are both taken from the shifted date, so in month 12 the second
                // query asks for month 1 of the next year rather than month 1 of the current year.
                DataTable dt2 = DanhMucSuKien.CountTrangThaiByMonthAndKhachHang(systemdateTime.AddMonths(1).Month, systemdateTime.AddMonths(1).Year);
                DataTable dt3 = DanhMucSuKien.CountTrangThaiByMonthAndKhachHang(systemdateTime.AddMonths(2).Month, systemdateTime.AddMonths(2).Year);
                // For each report row, every count row of each month whose TenCongTy equals the
                // row's TieuChi text is copied into that month's columns; count rows naming no
                // listed company are not shown.
                foreach (DataRow row in dsSauTinhToan.Rows) {
                    foreach (DataRow rowTK in dt1.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            // The status text picks the target column by exact match; if two count
                            // rows give the same company and status, the later one overwrites the
                            // earlier.
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                // Statuses other than the five listed are ignored, so their counts
                                // appear nowhere in the report.
                                default:
                                break;
                            }
                        }
                    }
                    //THÁNG 2
                    foreach (DataRow rowTK in dt2.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh2"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    //THÁNG 3
                    foreach (DataRow rowTK in dt3.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh3"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    // Thanh lý has a single column in the first band, so the three monthly values
                    // are added, e.g. 2, 1 and 3 give 6.
                    row["ThanhLy"] = CommonLib.convertInt(row["ThanhLy1"]) + CommonLib.convertInt(row["ThanhLy2"]) + CommonLib.convertInt(row["ThanhLy3"]);
                }
                // The table is returned unbound; btnLoad assigns it as the grid's data source.
                return dsSauTinhToan;
            }
            catch (Exception ex) {
                // The plain throw rethrows the same exception with its original stack, so
                // btnLoad's handler reports it.
                Exception error = ex;
                throw;
            }
        }

        /// <summary>
        /// Same construction as SetSourceByHang, but rows are users in the "Admin" role and counts
        /// come from the admin count query.
        /// </summary>
        private DataTable SetSourceByAdmin() {
            try {
                DataSet1 dataSet1 = new DataSet1();
                DataTable dsSauTinhToan = dataSet1.TongSLSuKienTheoGiaiDoan.Clone();
                System.DateTime systemdateTime = CommonLib.GetSystemDateTime();
                band1.Caption = "Tháng " + systemdateTime.Month;
                band2.Caption = "Tháng " + systemdateTime.AddMonths(1).Month;
                band3.Caption = "Tháng " + systemdateTime.AddMonths(2).Month;
                colTieuChi.Caption = "Admin";
                gridView1.OptionsBehavior.Editable = false;
                colTieuChi.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                // Each row is keyed by the user's FullName, so two users with the same full name
                // give two rows that receive the same counts.
                foreach (System.Data.DataRowView rowKhacHang in UserList.Instance.GetByRole("Admin").DefaultView) {
                    try {
                        DataRow newRow = dsSauTinhToan.NewRow();
                        newRow["TieuChi"] = CommonLib.ConvertToString(rowKhacHang["FullName"]);
                        dsSauTinhToan.Rows.Add(newRow);
                    }
                    catch (Exception ex) {
                        Exception error = ex;
                    }
                }

                //DANH SÁCH CÁC SỰ KIỆN ĐƯỢC TẠO TRONG 3 THÁNG 
                DataTable dt1 = DanhMucSuKien.CountTrangThaiByMonthAndAdmin(systemdateTime.Month, systemdateTime.Year);
                DataTable dt2 = DanhMucSuKien.CountTrangThaiByMonthAndAdmin(systemdateTime.AddMonths(1).Month, systemdateTime.AddMonths(1).Year);
                DataTable dt3 = DanhMucSuKien.CountTrangThaiByMonthAndAdmin(systemdateTime.AddMonths(2).Month, systemdateTime.AddMonths(2).Year);
                foreach (DataRow row in dsSauTinhToan.Rows) {
                    foreach (DataRow rowTK in dt1.Rows) {
                        // The user's FullName in TieuChi is compared with the TenCongTy column of
                        // the admin count rows, so the query's result must carry the name to match
                        // in that column.
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                default:
                                    break;
                            }
                        }
                    }
                    //THÁNG 2
                    foreach (DataRow rowTK in dt2.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh2"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    //THÁNG 3
                    foreach (DataRow rowTK in dt3.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh3"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    // Same three-month Thanh lý total as in the customer grouping.
                    row["ThanhLy"] = CommonLib.convertInt(row["ThanhLy1"]) + CommonLib.convertInt(row["ThanhLy2"]) + CommonLib.convertInt(row["ThanhLy3"]);
                }
                return dsSauTinhToan;
            }
            catch (Exception ex) {
                Exception error = ex;
                throw;
            }
        }

        /// <summary>
        /// Same construction as SetSourceByHang, but rows are users in the "Kỹ thuật" role and
        /// counts come from the kỹ thuật count query.
        /// </summary>
        private DataTable SetSourceByKyThuat() {
            try {
                DataSet1 dataSet1 = new DataSet1();
                DataTable dsSauTinhToan = dataSet1.TongSLSuKienTheoGiaiDoan.Clone();
                System.DateTime systemdateTime = CommonLib.GetSystemDateTime();
                band1.Caption = "Tháng " + systemdateTime.Month;
                band2.Caption = "Tháng " + systemdateTime.AddMonths(1).Month;
                band3.Caption = "Tháng " + systemdateTime.AddMonths(2).Month;
                colTieuChi.Caption = "Kỹ thuật";
                gridView1.OptionsBehavior.Editable = false;
                colTieuChi.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                // The role name must match the stored role text exactly, including the Vietnamese
                // diacritics, or no rows are created.
                foreach (System.Data.DataRowView rowKhacHang in UserList.Instance.GetByRole("Kỹ thuật").DefaultView) {
                    try {
                        DataRow newRow = dsSauTinhToan.NewRow();
                        newRow["TieuChi"] = CommonLib.ConvertToString(rowKhacHang["FullName"]);
                        dsSauTinhToan.Rows.Add(newRow);
                    }
                    catch (Exception ex) {
                        Exception error = ex;
                    }
                }

                //DANH SÁCH CÁC SỰ KIỆN ĐƯỢC TẠO TRONG 3 THÁNG 
                DataTable dt1 = DanhMucSuKien.CountTrangThaiByMonthAndKyThuat(systemdateTime.Month, systemdateTime.Year);
                DataTable dt2 = DanhMucSuKien.CountTrangThaiByMonthAndKyThuat(systemdateTime.AddMonths(1).Month, systemdateTime.AddMonths(1).Year);
                DataTable dt3 = DanhMucSuKien.CountTrangThaiByMonthAndKyThuat(systemdateTime.AddMonths(2).Month, systemdateTime.AddMonths(2).Year);
                foreach (DataRow row in dsSauTinhToan.Rows) {
                    foreach (DataRow rowTK in dt1.Rows) {
                        // As in the admin grouping, FullName is matched against the TenCongTy
                        // column of the kỹ thuật count rows.
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh1"] = CommonLib.convertInt(rowTK["SL"]); break;
                                default:
                                    break;
                            }
                        }
                    }
                    //THÁNG 2
                    foreach (DataRow rowTK in dt2.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy2"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh2"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    //THÁNG 3
                    foreach (DataRow rowTK in dt3.Rows) {
                        if (CommonLib.ConvertToString(row["TieuChi"]) == CommonLib.ConvertToString(rowTK["TenCongTy"])) {
                            switch (CommonLib.ConvertToString(rowTK["TrangThai"])) {
                                case "Báo giá": row["BaoGia3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Đang thực hiện": row["DangThucHien3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Tạm dừng": row["TamDung3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Thanh lý": row["ThanhLy3"] = CommonLib.convertInt(rowTK["SL"]); break;
                                case "Hoàn thành": row["HoanThanh3"] = CommonLib.convertInt(rowTK["SL"]); break;
                            }
                        }
                    }
                    // Same three-month Thanh lý total; a user with no count rows keeps only the
                    // name and whatever this sum yields for empty values.
                    row["ThanhLy"] = CommonLib.convertInt(row["ThanhLy1"]) + CommonLib.convertInt(row["ThanhLy2"]) + CommonLib.convertInt(row["ThanhLy3"]);
                }
                return dsSauTinhToan;
            }
            catch (Exception ex) {
                Exception error = ex;
                throw;
            }
        }

        private void chkCaSuKienDaDong_CheckedChanged(object sender, EventArgs e) {
        }

        #endregion

    }
}
