/*
 * Edits one warehouse stock-count voucher. The header (warehouse, number, date, description) lives
 * in the form's editors, while the item lines live in the DataTable of _ChungTu.DanhSachKhoanMuc,
 * which the grid edits in place. Column-change handlers on that table derive discount, unit cost
 * and line amounts from one another, and each row change or deletion feeds FillTongCong, which
 * writes the quantity, retail and cost totals into the footer boxes. Lines can also be added by
 * typing or scanning codes into the item combo, by reading an Excel sheet or by reading a
 * counting-device text file, and they can be exported back to Excel in four layouts. The overrides
 * CheckFullInfo and SetChungTuProperties validate the form and then copy the header and the footer
 * totals into _ChungTu, so the totals must be current when they run.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using BasicForms;
using GeneralLibs;
using CustomControls;
using DividerPanel;
using Lists;
using ListForms;
using Vouchers;

namespace KiemKe
{
    public partial class FrmEditPhieuKiemKe : BasicForms.FrmEditChungTu
    {
        #region Constructor/Destructor

        /// <summary>
        /// Keeps the voucher object that every handler here reads and writes.
        /// </summary>
        public FrmEditPhieuKiemKe(ChungTu chungTu)
        {
            InitializeComponent();

            _ChungTu = chungTu;
            // The voucher starts with DinhKhoan off; SetChungTuProperties turns it on only while
            // creating or modifying.
            _ChungTu.DinhKhoan = false;
        }

        #endregion

        /// <summary>
        /// Handles form-wide shortcuts before the focused control sees them. Returning true marks
        /// the key as consumed, so neither Alt+H nor F11 reaches the control or the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Alt+H jumps to the item combo. F11 lowers the quantity of the item typed there
                // by one unit.
                switch (keyData)
                {
                    case (Keys.H | Keys.Alt):
                        cmbMaHang.Focus();
                        return true;
                    case (Keys.F11):
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        // Every other key goes through the base form's normal processing.
                        return base.ProcessCmdKey(ref msg, keyData);
                }

            }
            catch (Exception ex)
            {
                // A failing shortcut is shown and logged. Returning false reports the key as not
                // handled.
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }

        /// <summary>
        /// Applies the button rules for each edit state after the base form has done its part.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // The state is recorded first because the Delete rule in every branch below reads
                // _EditState.
                _EditState = editState;

                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Ledger posting and deletion are allowed only when the voucher date is
                        // later than the last book-closing point. A voucher dated at or before
                        // that point keeps both buttons disabled in every state.
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnSave.Enabled = true;
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnSaveLedger.ImageIndex = 0;
                        // When the configuration does not allow changing voucher dates, the date
                        // editor becomes read-only while creating or modifying.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;

                        break;
                    // After a plain save, printing and switching back to editing are enabled. Save
                    // is left as the base call set it.
                    case EditState.Saved:
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Ghi sổ";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnSaveLedger.ImageIndex = 0;
                        break;
                    // Once the voucher is posted to the ledger, the ledger button becomes an
                    // unpost command with the second image. Delete stays disabled here because the
                    // state part of its expression is false in this branch.
                    case EditState.SavedInLedger:
                        btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                        btnSaveLedger.Text = "&Bỏ ghi";
                        btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                        btnPrint.Enabled = true;
                        btnSaveLedger.ImageIndex = 1;
                        break;
                }

                // Whatever a branch set, the ledger button ends up hidden after each state change.
                btnSaveLedger.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure in this method is reported in a message box about reading the
                // closing time rather than through the shared notifier.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the shared numeric format to the grid columns. All three footer totals,
        /// including the quantity total, use the money format.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

            FrmBase.FormatTextEdit(txtSoTienVon, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtTongTienGiaBia, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
        }

        #region Event Handlers

        private void FrmEditPhieuKiemKe_Load(object sender, EventArgs e)
        {
            // In the designer there is no voucher or database, so loading stops here.
            if (DesignMode)
                return;

            try
            {
                bool shouldExistFormEdit = false;

                // If the same voucher is already open in another edit form, the out flag is set
                // and this form does no further setup.
                PreventOpenMultiSameChungTuConcurrency(out shouldExistFormEdit);

                if (shouldExistFormEdit) return;

                lblThongTinTonKho.Visible = false;

                #region Nạp items cho combobox Mã hàng & Tên hàng
                // The item combo lists only items in use, with code, name and retail price. It
                // displays the code and keeps the item ID as its value.
                cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 500;
                cmbMaHang.PopupHeight = 200;

                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";

                cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                // Searching the combo by digits follows the configuration switch.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                // Warehouses come from the full list, displayed by code and valued by ID.
                cmbKho.DataSource = DanhMucKho.GetAll().DataView;
                cmbKho.PopupWidth = 500;
                cmbKho.PopupHeight = 200;
                cmbKho.DisplayColumn = "Ma";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbKho.AddVisibleColumn("Ten", "Tên", 320, 2);
                #endregion

                #region Preparing Grid
                // Lines are loaded before the grid is bound. The grid columns are then shaped by
                // the layout configured for this voucher type.
                _ChungTu.LoadKhoanMuc();

                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;

                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // These three handlers keep derived line values and footer totals in step. They
                // fire for edits made through the grid, the import buttons and the combo shortcuts
                // alike.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                // Each entry in HtDataForGrid is keyed by the table column it serves and gives
                // that column a lookup editor. Both account columns list warehouse-type accounts,
                // shown by account number and valued by ID.
                DataForGrid dfg = null;

                dfg = new DataForGrid();
                dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.Kho).DataView;
                dfg.AddVisibleColumn("SoHieu", "Số hiệu");
                dfg.AddVisibleColumn("Ten", "Tên");
                dfg.DisplayColumn = "SoHieu";
                dfg.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dfg);

                dfg = new DataForGrid();
                dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.Kho).DataView;
                dfg.AddVisibleColumn("SoHieu", "Số hiệu");
                dfg.AddVisibleColumn("Ten", "Tên");
                dfg.DisplayColumn = "SoHieu";
                dfg.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dfg);

                dfg = new DataForGrid();
                dfg = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 500;

                // The item column's lookup lists in-use items, displayed by code and storing the
                // item ID, the same list the item combo uses.
                dfg = new DataForGrid();
                dfg.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dfg.AddVisibleColumn("Ma", "Mã", 100, 1);
                dfg.AddVisibleColumn("Ten", "Tên", 320, 2);
                dfg.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                dfg.DisplayColumn = "Ma";
                dfg.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dfg);
                #endregion

                #region Hiển thị giao diện
                // A non-empty ID means an existing voucher. Its stored header and totals are
                // shown, and the form opens in Modifying state. The date keeps only its day part,
                // so the time shown is midnight.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    txtSo.Text = _ChungTu.So;
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    txtSoTienVon.EditValue = _ChungTu.Value3;
                    txtTongSoLuong.EditValue = _ChungTu.Value1;
                    txtTongTienGiaBia.EditValue = _ChungTu.Value13;
                    txtGhiChu.EditValue = _ChungTu.DienGiai;

                    SetEditState(EditState.Modifying);
                }
                else
                {
                    // A new voucher takes its warehouse from the local system settings. That value
                    // may be an empty Guid, which CheckFullInfo later rejects.
                    if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    else
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    #region Cách 2: Lấy số chứng từ khi khởi động chương trình
                    // The voucher number is generated from the numbering configuration for this
                    // voucher type.
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
                    #endregion

                    // A new voucher gets the current system date and time, which the editor shows
                    // down to the minute.
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    txtGhiChu.EditValue = "";
                    SetEditState(EditState.CreatingNew);

                }
                #endregion

                #region Format các số
                // Number formats are applied after the header values are filled in.
                SetNumberDisplayFormat();
                #endregion

                #region Builder event
                this.ReceivedSaveCommandFromUser += new OnReceivedSaveCommandFromUser(FrmEditPhieuKiemKe_ReceivedSaveCommandFromUser);
                #endregion

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Replaces a voucher number that already exists. Only an original voucher (isChungTuGoc)
        /// is changed. With showQuestion the user must confirm; otherwise the number is raised by
        /// one step without asking, through CommonLib.TangSoChungTuTuDong.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Any committed row change recomputes the footer totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Xử lý khi có thay đổi giá trị cột, làm phát sinh bởi cơ chế in-line editing của grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // Every column change first needs a chosen warehouse, because the cost lookup
                // depends on it. Without one the user is warned and nothing is derived, even for
                // columns that need no warehouse.
                DataRow row = e.Row;

                Guid kho;
                if (cmbKho.EditValue != null
                    && cmbKho.EditValue is Guid
                    && (Guid)cmbKho.EditValue != Guid.Empty
                    && cmbKho.Text != "")
                    kho = (Guid)cmbKho.EditValue;
                else
                {
                    FrmWarning.Show("Cảnh báo", "Chưa chọn kho");
                    return;
                }

                // The most recent closing point before now starts the period used for the average
                // cost below.
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);

                // The switch uses the column caption, which equals the column name unless a
                // caption was set. Writing other cells inside a case raises this handler again for
                // those columns, so the cases chain. For example, picking an item sets Value12,
                // whose case fills Value13, and sets Value2, whose case fills Value8 and Value3.
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        #region Gán giá bán và giá vốn tự động
                        if (row["VatTuHangHoa1ID"] is Guid)
                        {
                            // A newly picked item defaults to quantity 1 when the row has no
                            // decimal quantity yet.
                            if (row["Value1"] == null || !(row["Value1"] is decimal)) row["Value1"] = 1;

                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            // Cost is the item's average import cost in this warehouse from the
                            // last closing point to now. Value12 takes the item's retail price.
                            decimal gv = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(vthh.ID,
                                kho, tdks.ID, tdks.ThoiDiem, DateTime.Now);
                            row["Value12"] = vthh.GiaBia;

                            // With no positive average cost, the discount is reset to 0 and the
                            // cost falls back to the retail price. Because Value8 is written
                            // first, its own pass already sets Value2 = Value12 × (100 − 0) / 100,
                            // which equals the retail price.
                            if (gv > 0)
                                row["Value2"] = gv;
                            else
                            {
                                row["Value8"] = 0;
                                row["Value2"] = vthh.GiaBia;
                            }
                        }
                        #endregion

                        break;
                    case "Value1":
                        #region Tính Thành tiền trên dòng hàng
                        // Quantity drives both line amounts: Value13 = quantity × retail price and
                        // Value3 = quantity × cost. For example, 3 units at 50,000 retail and
                        // 40,000 cost give 150,000 and 120,000.
                        if (row["Value1"] is decimal)
                        {
                            if (row["Value12"] is decimal)
                                row["Value13"] = ((decimal)row["Value1"]) * ((decimal)row["Value12"]);

                            if (row["Value2"] is decimal)
                                row["Value3"] = ((decimal)row["Value1"]) * ((decimal)row["Value2"]);
                        }
                        #endregion

                        break;
                    case "Value2":
                        #region Tính Phần trăm chiết khấu trên dòng hàng
                        // Discount percent comes from cost against retail price: Value8 = 100 −
                        // Value2 × 100 / Value12. A cost of 80,000 on a retail price of 100,000
                        // gives 100 − 80 = 20. Requiring a positive retail price keeps the
                        // division defined.
                        if (
                            row["Value12"] is decimal 
                            && row["Value2"] is decimal 
                            && (decimal)row["Value12"] > 0
                        )
                        {
                            // Writing only when the value differs stops the loop with the Value8
                            // case, which writes Value2 back from Value8.
                            if (
                                !(row["Value8"] is decimal) 
                                || (decimal)row["Value8"] != ((decimal)100 - (((decimal)row["Value2"] * (decimal)100) / (decimal)row["Value12"]))
                            )
                            {
                                row["Value8"] = (decimal)100 - (((decimal)row["Value2"] * (decimal)100) / (decimal)row["Value12"]);
                            }
                        }
                        #endregion

                        #region Tính thành tiền
                        // The cost amount is recomputed only for a decimal quantity and a positive
                        // cost. It is written only when it changes, which avoids needless passes
                        // through the Value3 case.
                        if (
                            row["Value1"] is decimal 
                            && (decimal)row["Value2"] > 0
                        )
                        {
                            if (
                                !(row["Value3"] is decimal) 
                                || (decimal)row["Value3"] != ((decimal)row["Value1"]) * ((decimal)row["Value2"])
                            )
                                row["Value3"] = ((decimal)row["Value1"]) * ((decimal)row["Value2"]);
                        }
                        #endregion
                        break;
                    case "Value3":
                        #region Tính tổng số
                        // A change to a line's cost amount refreshes the footer totals right away.
                        FillTongCong();
                        #endregion

                        break;
                    case "Value8":
                        #region Tính từ % CK sang Đơn giá
                        // Tính Đơn giá sau CK từ Đơn giá bán lẻ và %CK trên dòng hàng.
                        if (
                            row["Value12"] != System.DBNull.Value
                            && row["Value8"] != System.DBNull.Value
                        )
                        {
                            // This is the inverse of the Value2 case: cost = retail × (100 −
                            // discount) / 100, so 100,000 with 20 gives 80,000. That write
                            // re-enters the Value2 case, which finds Value8 already equal to 20
                            // and leaves it alone.
                            row["Value2"] = ((decimal)row["Value12"]) * (((decimal)100 - (decimal)row["Value8"])) / (decimal)100;
                        }

                        #endregion

                        break;
                    case "Value12":
                        #region Tính thành tiền theo giá bán lẻ
                        // A retail price change recomputes the retail amount. Both cells are cast
                        // directly, so the quantity must already hold a decimal.
                        e.Row["Value13"] = ((decimal)e.Row["Value1"]) * ((decimal)e.Row["Value12"]);
                        #endregion

                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any case are shown and logged, and the edit that raised them stays
                // in the row.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Deleting a line also recomputes the totals.
            FillTongCong();
        }

        /// <summary>
        /// Tính tổng số của mỗi cột trong lưới khoản mục, rồi gán vào các textBox tương ứng.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal soTienQuyDoi = new decimal(0);
                decimal tongSoTienThanhToanQuyDoi = new decimal(0);
                // These fields are reset to zero here. Only the three local sums below are
                // accumulated.
                _TongTienBanLe = new decimal(0);
                _TongTienThanhToan = new decimal(0);
                _TongTienVon = new decimal(0);

                decimal value13 = new decimal(0);
                decimal value1 = new decimal(0);

                foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Deleted rows stay in the table until changes are accepted, and reading their
                    // values throws, so they are skipped.
                    if ((row.RowState != DataRowState.Deleted))
                    {
                        if (row["Value3"] is decimal)
                        {
                            // Each line value is rounded before it is summed, using Math.Round's
                            // default round-half-to-even rule. Cost amounts of 10.5 and 11.5 add
                            // up to 10 + 12 = 22. Quantities are rounded the same way, so a
                            // quantity of 1.5 counts as 2.
                            tongSoTienThanhToanQuyDoi += Math.Round((decimal)row["Value3"]);
                        }
                        if (row["Value13"] is decimal)
                        {
                            value13 += Math.Round((decimal)row["Value13"]);
                        }
                        if (row["Value1"] is decimal)
                        {
                            value1 += Math.Round((decimal)row["Value1"]);
                        }

                    }
                }

                // The totals land in the footer boxes as decimals, which SetChungTuProperties
                // casts back when saving.
                txtTongSoLuong.EditValue = value1;
                txtTongTienGiaBia.EditValue = value13;
                txtSoTienVon.EditValue = tongSoTienThanhToanQuyDoi;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The number conflict is settled first, then each required header field is checked, then
        /// the lines. Each failure throws a CustomException of type InvalidInputInfo carrying a
        /// message for the user. The conflict is resolved without asking, and only when
        /// CachSinhSoChungTu is TangTheoToanBoHeThong_KhongCoSoMay or TangTheoTungSoMay.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                    && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay
                        || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
            )
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số phiếu kiểm kê", ExceptionType.InvalidInputInfo);
            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của phiếu kiểm kê", ExceptionType.InvalidInputInfo);
            }

            // The warehouse must be a non-empty Guid with visible text. A value whose text is
            // blank is rejected as well.
            if (cmbKho.EditValue is Guid
                && (Guid)cmbKho.EditValue != Guid.Empty
                && cmbKho.Text != ""
            ) { }
            else
            {
                throw new CustomException("Hãy chọn kho kiểm kê", ExceptionType.InvalidInputInfo);
            }

            // The grid decides whether at least one line is filled in well enough.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }

            return true;
        }

        /// <summary>
        /// Copies the form into _ChungTu after the base class has set its part.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();

            // Posting is switched on only while creating or modifying. It stays off from the
            // constructor otherwise.
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                _ChungTu.DinhKhoan = true;

            // The header and totals are copied only when the grid shows at least one data row.
            // SoKhongKemSoMay keeps the number with any machine-number prefix cut off, while So
            // keeps the full text.
            if (customGridKhoanMuc.gridViewKhoanMuc.DataRowCount > 0)
            {
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;

                _ChungTu.So = txtSo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                // Both SoTienNT and SoTienQD take the cost total. These casts need the footer
                // values to be decimals, as FillTongCong writes them.
                _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienVon.EditValue;
                _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienVon.EditValue;

                _ChungTu.Value1 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTongTienGiaBia.EditValue;
                _ChungTu.Value3 = (decimal)txtSoTienVon.EditValue;

                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                _ChungTu.DienGiai = (string)txtGhiChu.EditValue;
            }

            //Cập nhật số thứ tự của khoản mục
            for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
            {
                // Each line's ThuTuKhoanMucTrongChungTu becomes the position of its item in the
                // grid view's current row order, so sorting the grid changes the saved order. A
                // value is written only when it differs.
                DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                        kmct.ThuTuKhoanMucTrongChungTu = i;
                }
            }
        }


        private void gridViewKhoanMuc_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Builds the table for Excel rows that could not be imported. Its columns are the fields
        /// the import reads, so rejected rows can be exported back for correction.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Mã", typeof(string));
            table.Columns.Add("Số lượng", typeof(decimal));
            table.Columns.Add("Giá bán lẻ", typeof(decimal));
            table.Columns.Add("Giá vốn", typeof(decimal));
            table.Columns.Add("Chiết khấu", typeof(decimal));
            table.Columns.Add("Ghi chú", typeof(string));

            return table;
        }

        private void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // The rejection table is created outside the try, so rows collected before an error
            // can still be offered for export at the end.
            DataTable table = PreparingTable();
            try
            {
                DataTable table1 = ImportFromExcel.ImportExcelToDataTable();
                // A missing or empty sheet stops the import with a message.
                if (table1 == null || table1.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // A sheet with fewer than four columns is skipped without a message.
                if (table1.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    int soHangDaXuLy = 0;

                    for (int i = 0; i < table1.Rows.Count; i++)
                    {
                        try
                        {
                            try
                            {
                                decimal giaVon = new decimal(0);
                                decimal chietKhau = new decimal(0);
                                String ghiChu = "";

                                string maHang = "";
                                decimal soLuong = new decimal(0);
                                VatTuHangHoa vthh = null;

                                // Column 0 is skipped; from column 1 the order is code, quantity,
                                // cost, discount and note. Each cell is read in its own try, and
                                // the index is advanced before the read, so a missing or
                                // unparsable cell keeps its default (empty text or zero) without
                                // shifting the later cells.
                                int cellIndex = 1;
                                try { maHang = table1.Rows[i][cellIndex++].ToString().Trim(); }
                                catch { }

                                try { soLuong = Convert.ToDecimal(table1.Rows[i][cellIndex++].ToString().Trim()); }
                                catch { }

                                try { giaVon = decimal.Parse(table1.Rows[i][cellIndex++].ToString().Trim()); }
                                catch { }
                                try { chietKhau = decimal.Parse(table1.Rows[i][cellIndex++].ToString().Trim()); }
                                catch { }

                                try { ghiChu = table1.Rows[i][cellIndex++].ToString().Trim(); }
                                catch { }

                                try { vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang); }
                                catch { }

                                // A row is accepted only with a code, an item found by that code
                                // and a positive quantity. A quantity of 0 or an unknown code
                                // sends the row to the rejection table instead.
                                if (maHang != "" && vthh != null && soLuong > 0)
                                {
                                    // The new line takes the retail price from the item, but the
                                    // cost and discount from the sheet, and Value3 = cost ×
                                    // quantity. Adding the row raises RowChanged, so the footer
                                    // totals refresh after each row.
                                    DataRow row = _ChungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = vthh.ID;
                                    row["Value1"] = soLuong;
                                    row["Value12"] = vthh.GiaBia;
                                    row["Value8"] = chietKhau;
                                    row["Value2"] = giaVon;
                                    row["Value3"] = (giaVon * soLuong);
                                    row["Text1"] = ghiChu;
                                    _ChungTu.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                    soHangDaXuLy++;

                                    FrmProgressBar.Status = "Đã xử lý được : " + soHangDaXuLy + " hàng.";
                                }
                                else
                                {
                                    DataRow row = table.NewRow();
                                    row["Mã"] = maHang;
                                    row["Số lượng"] = soLuong;
                                    // The retail price is filled in only when the item was found,
                                    // so an unknown code leaves that cell empty.
                                    if (vthh != null)
                                        row["Giá bán lẻ"] = vthh.GiaBia;
                                    row["Giá vốn"] = giaVon;
                                    row["Chiết khấu"] = chietKhau;
                                    row["Ghi chú"] = ghiChu;
                                    table.Rows.Add(row);
                                }

                            }
                            catch (Exception ex)
                            {
                                // Errors are rethrown, with non-custom ones rebuilt as a plain
                                // Exception carrying the same message. They end the loop, and the
                                // outer catch shows them, leaving lines already added in place.
                                if (ex is CustomException)
                                    throw ex;
                                else
                                    throw new Exception(ex.Message);
                            }

                            FrmProgressBar.FinishShowProgress();
                        }
                        catch (SqlException ex)
                        {
                            // SQL errors become a CustomException with a readable message.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // Whether the loop finished or stopped early, any rows rejected so far can be
            // exported.
            if (table.Rows.Count > 0)
            {
                if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo",
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    GeneralLibs.ExportToExcel.ExportDataToExcel(table, "Những hàng không đọc vào phiếu thành công");
                }
            }
        }

        /// <summary>
        /// Imports "code,quantity" lines from a text file chosen by the user. Unknown codes are
        /// gathered so they can be exported afterwards.
        /// </summary>
        private void btnImportFromTextFile_Click(object sender, EventArgs e)
        {
            Hashtable hashTableForNoProcessingLine = new Hashtable();
            FrmChooseFile fcf = new FrmChooseFile();
            if (fcf.ShowDialog() == DialogResult.OK)
            {
                // The connection is opened for the whole import and closed in finally, even when
                // reading fails.
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    // Only lines containing some text followed by a comma and digits are
                    // processed; all other lines are skipped without notice.
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@".+,\d+");
                    System.IO.StreamReader reader = new System.IO.StreamReader(fcf.FileName);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line != null && reg.IsMatch(line))
                        {
                            string ma = "";
                            decimal soLuongLeTong = new decimal(0);
                            try
                            {
                                // The first field is the code and the second the quantity. If the
                                // quantity does not parse, it stays 0 and the line is still
                                // processed.
                                string[] tmp = line.Split(new char[] { ',' });
                                ma = tmp[0];
                                soLuongLeTong = Convert.ToDecimal(tmp[1]);
                            }
                            catch
                            {
                            }

                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                            // When the current store's name contains a particular marker, a code
                            // not found among item codes is also looked up in the items' GhiChu
                            // field.
                            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX")
                                && vthh == null)
                                vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("GhiChu", ma);

                            // Each matched text line becomes its own new item line with the
                            // counted quantity and the item's retail price, even when the same
                            // code appears again. No cost is set here.
                            if (vthh != null)
                            {
                                KhoanMucChungTu kmct = _ChungTu.DanhSachKhoanMuc.CreateNew();
                                kmct.VatTuHangHoa1ID = vthh.ID;
                                kmct.Value1 = soLuongLeTong;
                                kmct.Value12 = vthh.GiaBia;
                                _ChungTu.DanhSachKhoanMuc.Add(kmct);
                            }
                            else
                            {
                                // Unknown codes are summed per code. Lines "A1,2" and "A1,3" give
                                // one entry, A1 with 5.
                                if (!hashTableForNoProcessingLine.ContainsKey(ma))
                                {
                                    hashTableForNoProcessingLine.Add(ma, soLuongLeTong);
                                }
                                else
                                {
                                    hashTableForNoProcessingLine[ma] = (decimal)hashTableForNoProcessingLine[ma] + soLuongLeTong;
                                }
                            }
                        }
                    }

                    // Hàng sau khi đọc cần kiểm tra
                    if (hashTableForNoProcessingLine.Count > 0)
                    {
                        // The summed unknown codes are turned into a two-column table that the
                        // user may export.
                        DataTable tableHangNoProcessSuccess = new DataTable();
                        tableHangNoProcessSuccess.Columns.Add("Ma", typeof(string));
                        tableHangNoProcessSuccess.Columns.Add("SoLuong", typeof(decimal));

                        foreach (string key in hashTableForNoProcessingLine.Keys)
                        {
                            DataRow row = tableHangNoProcessSuccess.NewRow();
                            row["Ma"] = key;
                            row["SoLuong"] = (decimal)hashTableForNoProcessingLine[key];
                            tableHangNoProcessSuccess.Rows.Add(row);
                        }

                        if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thông báo",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GeneralLibs.ExportToExcel.ExportDataToExcel(tableHangNoProcessSuccess, "Hàng nhập phiếu kiểm kê không thành công");
                        }
                    }

                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    cnn.Close();
                }
            }
        }

        /// <summary>
        /// Exports code, quantity, retail price and discount for each line. Lines whose item is not
        /// found are left out, and the casts need each of these numeric cells to hold a value.
        /// </summary>
        protected override void ExportExcel()
        {
            DataTable tableResult = new DataTable();
            tableResult.Columns.Add("Mã", typeof(string));
            tableResult.Columns.Add("Số lượng", typeof(decimal));
            tableResult.Columns.Add("Giá bán lẻ", typeof(decimal));
            tableResult.Columns.Add("Chiết khấu", typeof(decimal));

            string maSo = "";
            decimal soLuongLeTong = 0;
            decimal giaBanLeTong = 0;
            decimal value8 = 0;

            if (customGridKhoanMuc.DataSource is DataTable)
                foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    if (vthh != null)
                    {
                        maSo = vthh.Ma;
                        soLuongLeTong = (decimal)row["Value1"];
                        giaBanLeTong = (decimal)row["Value12"];
                        value8 = (decimal)row["Value8"];

                        try
                        {
                            tableResult.Rows.Add(maSo, soLuongLeTong, giaBanLeTong, value8);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }


            // The export title joins the voucher number and Config.TenDoanhNghiep.
            string dialogTitle = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);

            // The progress bar is closed in finally, so it goes away even when the export fails.
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tableResult, dialogTitle);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Fills the prepared KhoanMucChungTuCoGiaVon table with code, name, unit, quantity, retail
        /// price, discount, cost, cost amount and note for each line, in that column order, and
        /// then adds a total row.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet dataSetResult = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dataSetResult);

            // The table and its column layout come from PreparingTableForExportExcel, so the
            // values added below must match that column order.
            DataTable tablePGN = dataSetResult.Tables["KhoanMucChungTuCoGiaVon"];

            string maSo = "";
            string ten = "";
            string donVi = "";
            string ghiChu = "";
            decimal soLuongLeTong = 0;
            decimal giaBanLeTong = 0;
            decimal value8 = 0;
            decimal value2 = 0;
            decimal value3 = 0;
            if (customGridKhoanMuc.DataSource is DataTable)
                foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    try
                    {
                        // Any failure for a line, such as an unknown item or an empty numeric
                        // cell, is rethrown and ends the export.
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maSo = vthh.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                        donVi = vthh.DonViTinh;
                        soLuongLeTong = (decimal)row["Value1"];
                        giaBanLeTong = (decimal)row["Value12"];
                        value8 = (decimal)row["Value8"];
                        value2 = (decimal)row["Value2"];
                        value3 = (decimal)row["Value3"];
                        ghiChu = row["Text1"].ToString();
                        tablePGN.Rows.Add(
                            maSo,
                            ten,
                            donVi,
                            soLuongLeTong,
                            giaBanLeTong,
                            value8,
                            value2,
                            value3, ghiChu);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }

            // The total row puts "Tổng:" under the name and the voucher's SoTienNT under the cost
            // amount. SoTienNT holds the value last copied into the voucher, not necessarily the
            // current footer.
            tablePGN.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT, "");

            DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // The header has three lines: the voucher type name in upper case, the number and
            // date, and the warehouse name.
            string[] headerInfo = new string[] {DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                                string.Format("Kho: {0}", DanhMucKho.Instance.GetByID(_ChungTu.Kho1ID).Ten)};

            string dialogTitle = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);

            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload writes the header lines above the table.
                ExportToExcel.ExportDataToExcel(headerInfo, tablePGN, dialogTitle);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same short layout as ExportExcel with the line note added. A line's note is taken only
        /// when Text1 holds a string.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataTable tableResult = new DataTable();
            tableResult.Columns.Add("Mã", typeof(string));
            tableResult.Columns.Add("Số lượng", typeof(decimal));
            tableResult.Columns.Add("Giá bán lẻ", typeof(decimal));
            tableResult.Columns.Add("Chiết khấu", typeof(decimal));
            tableResult.Columns.Add("Ghi chú", typeof(string));

            string maSo = "";
            string ghiChu = "";
            decimal soLuong = 0;
            decimal giaBanLe = 0;
            decimal chietKhau = 0;

            if (customGridKhoanMuc.DataSource is DataTable)
                foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    if (vthh != null)
                    {
                        maSo = vthh.Ma;
                        soLuong = (decimal)row["Value1"];
                        giaBanLe = (decimal)row["Value12"];
                        chietKhau = (decimal)row["Value8"];
                        if (row["Text1"] is string) ghiChu = (string)row["Text1"];

                        try
                        {
                            tableResult.Rows.Add(maSo, soLuong, giaBanLe, chietKhau, ghiChu);
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }


            string dialogTitle = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tableResult, dialogTitle);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same full layout and total row as ExportExcelFullInfo, with the same header lines and
        /// title.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet dataSetResult = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dataSetResult);

            DataTable tablePGN = dataSetResult.Tables["KhoanMucChungTuCoGiaVon"];

            string maSo = "";
            string ten = "";
            string donVi = "";
            string ghiChu = "";
            decimal soLuong = 0;
            decimal giaBanLe = 0;
            decimal chietKhau = 0;
            decimal giaVon = 0;
            decimal thanhTien = 0;
            if (customGridKhoanMuc.DataSource is DataTable)
                foreach (DataRow row in (customGridKhoanMuc.DataSource as DataTable).Rows)
                {
                    try
                    {
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maSo = vthh.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                        donVi = vthh.DonViTinh;
                        soLuong = (decimal)row["Value1"];
                        giaBanLe = (decimal)row["Value12"];
                        chietKhau = (decimal)row["Value8"];
                        giaVon = (decimal)row["Value2"];
                        thanhTien = (decimal)row["Value3"];
                        // The note is converted with ToString, so an empty database value becomes
                        // empty text.
                        ghiChu = row["Text1"].ToString();
                        tablePGN.Rows.Add(
                            maSo,
                            ten,
                            donVi,
                            soLuong,
                            giaBanLe,
                            chietKhau,
                            giaVon,
                            thanhTien, ghiChu);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }

            tablePGN.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT, "");

            DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] headerInfo = new string[] {DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                                string.Format("Kho: {0}", DanhMucKho.Instance.GetByID(_ChungTu.Kho1ID).Ten)};

            string dialogTitle = string.Format("{0}-{1}", txtSo.Text, Config.TenDoanhNghiep);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headerInfo, tablePGN, dialogTitle);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Finds the in-use item whose code is in the combo text and lowers the first matching line
        /// by one unit, never below 1. A quantity of 3 becomes 2, while a quantity of 1 stays 1.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vthh != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vthh.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1 -= 1;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the item combo acts as one scan: an existing line for the item gets one more
        /// unit, otherwise a new line with quantity 1 is added.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                if (vthh != null)
                {
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (kmct.VatTuHangHoa1ID == vthh.ID)
                        {
                            // Only the first line for the item is raised, and nothing else happens
                            // on that keystroke.
                            kmct.Value1 += 1;
                            return;
                        }
                    }

                    // The new line is created first but added only after the warehouse check.
                    // Without a warehouse it is dropped after the warning.
                    KhoanMucChungTu _kmct = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    _kmct.VatTuHangHoa1ID = vthh.ID;
                    _kmct.Value1 = 1;

                    Guid kho = Guid.Empty;
                    if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                        kho = (Guid)cmbKho.EditValue;
                    else
                    {
                        FrmWarning.Show("Cảnh báo", "Chưa chọn kho");
                        return;
                    }

                    ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);

                    // The cost here is the average by remaining value in the warehouse up to now,
                    // unlike the average import cost used by the grid handler and the refill
                    // button. With no positive value, the retail price is used.
                    decimal giaBQGQuyen = DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(vthh.ID,
                        kho, tdks.ID, tdks.ThoiDiem, DateTime.Now);
                    if (giaBQGQuyen > 0)
                        _kmct.Value2 = giaBQGQuyen;
                    else
                        _kmct.Value2 = vthh.GiaBia;

                    _ChungTu.DanhSachKhoanMuc.Add(_kmct);
                }
                else
                {
                    // Text that matches no in-use item is looked up among all items by code. Only
                    // when no item has that code does the item editor open with the typed text; on
                    // OK the combo selects the new item.
                    VatTuHangHoa vthh1 = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                    if (vthh1 == null)
                    {
                        string ma = cmbMaHang.Text;
                        FrmEditHangHoa frmEdit = new FrmEditHangHoa(ma, ma, Guid.Empty);
                        if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            VatTuHangHoa _vthh = (VatTuHangHoa)frmEdit.DoiTuong;
                            cmbMaHang.EditValue = _vthh.ID;
                        }
                    }
                }
            }
        }

        private void XemThongKe_Click(object sender, EventArgs e)
        {
            // The statistics form opens without blocking this form.
            FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem frm = new FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem();
            frm.Show();
        }

        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs when the grid removes a line. The removal is logged with the voucher number and the
        /// voucher type code, then the line is deleted through DeleteSingleKhoanMucFromDB.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                LogXoaKhoanMuc(row, txtSo.Text, "", DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuKiemKe_ReceivedSaveCommandFromUser()
        {
            
        }

        /// <summary>
        /// Runs for text the grid cannot match. In the item column it offers to create the item
        /// from the typed text, and on OK writes the new ID into the focused cell. On cancel a Tab
        /// is sent so focus leaves the cell.
        /// </summary>
        private void customGridKhoanMuc_InvalidValueException(GridView gridView, string inputText)
        {
            if (gridView.FocusedColumn.FieldName == "VatTuHangHoa1ID" && inputText != "")
            {
                FrmEditHangHoa frmEdit = new FrmEditHangHoa(inputText, inputText, Guid.Empty);
                if (frmEdit.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    VatTuHangHoa _vthh = (VatTuHangHoa)frmEdit.DoiTuong;
                    gridView.SetFocusedValue(_vthh.ID);
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
        }

        /// <summary>
        /// Hides the stock label when the combo asks for it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Stock information needs a chosen warehouse; without one the label is left as it was.
        /// Otherwise the text is computed for the voucher date, with the form's size passed along,
        /// and the label is shown.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if ( !(
                cmbKho.EditValue is Guid
                && (Guid)cmbKho.EditValue != Guid.Empty
                )
            )
            { /*Nếu đây kho nhận hàng chưa được chọn thì ko hiển thị thông tin tồn kho*/ }
            else
            {
                try
                {
                    lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTonSimple((Guid)cmbKho.EditValue, vatTuHangHoaID,
                        dateNgay.DateTime, this.Width, this.Height);
                    lblThongTinTonKho.Visible = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same stock display as for the combo, triggered from the grid's item cell.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if ( !(
                cmbKho.EditValue is Guid
                && (Guid)cmbKho.EditValue != Guid.Empty
                )
            )
            { /*Nếu đây kho nhận hàng chưa được chọn thì ko hiển thị thông tin tồn kho*/ }
            else
            {
                try
                {
                    lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTonSimple((Guid)cmbKho.EditValue, vatTuHangHoaID,
                        dateNgay.DateTime, this.Width, this.Height);
                    lblThongTinTonKho.Visible = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Refills the cost of every line with its item's average import cost in the chosen
        /// warehouse, from the latest closing point to now.
        /// </summary>
        private void btnDienLaiGiaVon_Click(object sender, EventArgs e)
        {
            try
            {
                Guid kho = Guid.Empty;
                if (cmbKho.EditValue != null
                    && cmbKho.EditValue is Guid
                    && (Guid)cmbKho.EditValue != Guid.Empty
                    && cmbKho.Text != "")
                    kho = (Guid)cmbKho.EditValue;
                else
                {
                    // Without a warehouse, no cost can be looked up, so nothing is changed.
                    FrmWarning.Show("Cảnh báo", "Chưa chọn kho");
                    return;
                }

                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);

                FrmProgressBar.StartShowProgress();
                int counter = 1;
                int numOfLine = _ChungTu.DanhSachKhoanMuc.Count;
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                {
                    // The progress text counts lines as they are processed, for example "3/10" on
                    // the third of ten lines.
                    FrmProgressBar.Status = string.Format("Đang cập nhật được {0}/{1} hàng", counter++, numOfLine);
                    decimal gv = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoTheoKhoByID(kmct.VatTuHangHoa1ID,
                        kho, tdks.ID, tdks.ThoiDiem, DateTime.Now);
                    // The looked-up value is written even when it is 0, unlike item selection in
                    // the grid, which falls back to the retail price.
                    kmct.Value2 = gv;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The progress bar is closed however the refill ends.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Recomputing costs on a re-save reuses the refill button's handler. The null arguments
        /// are not read there.
        /// </summary>
        protected override void TinhLaiGiaVonKhiReSave()
        {
            btnDienLaiGiaVon_Click(null, null);
        }
    }
}
