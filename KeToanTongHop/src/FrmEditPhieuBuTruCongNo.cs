/*
 * Edits one ChungTu that names two partners, a currency with its rate, and a grid of KhoanMuc
 * lines, each holding an original amount in Value1 and a converted amount in Value2. Load binds
 * the lookups, fills the fields from a saved document or from defaults, and copies a source
 * document when one was given. A change of currency, rate or Value1 rewrites Value2 as rate ×
 * Value1. Any row change refills the two total boxes through FillTongCong. CheckFullInfo validates
 * the fields, and SetChungTuProperties writes them back into _ChungTu.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Vouchers;
using DevExpress.XtraEditors.Controls;
using DividerPanel;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace KeToanTongHop
{
    public partial class FrmEditPhieuBuTruCongNo : FrmEditChungTu
    {
        /// <summary>
        /// Opens a saved or a new document; Load decides which of the two from its ChungTuID.
        /// </summary>
        public FrmEditPhieuBuTruCongNo(ChungTu chungTu)
        {
            InitializeComponent();
            _ChungTu = chungTu;
        }

        /// <summary>
        /// Copy mode: chungTuNew is the document being edited, and Load fills it from
        /// chungTuGocCopy through CopyChungTu.
        /// </summary>
        public FrmEditPhieuBuTruCongNo(ChungTu chungTuGocCopy, ChungTu chungTuNew)
        {
            InitializeComponent();
            _IsCopy = true;
            _ChungTuGocCopy = chungTuGocCopy;
            _ChungTu = chungTuNew;
        }

        /// <summary>
        /// Switches the buttons for each state. Save-ledger and delete are enabled only when
        /// dateNgay is strictly later than the ThoiDiem from GetThoiDiemKhoaSoCuoiCung, so a date
        /// equal to it disables both.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // Assigned before the base call, so the _EditState tests in the branches below see
                // the new state.
                _EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        {
                            btnSave.Enabled = true;
                            btnEdit.Enabled = false;
                            btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                            btnSaveLedger.Text = "&Ghi sổ";
                            // In this branch the state is CreatingNew or Modifying, so the second
                            // test always holds and only the date decides.
                            btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                            btnPrint.Enabled = false;
                            btnSaveLedger.ImageIndex = 0;
                            // Nothing in this method sets ReadOnly back to false, so a later state
                            // change keeps the date locked.
                            if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                                dateNgay.Properties.ReadOnly = true;
                        }
                        break;

                    case EditState.Saved:
                        {
                            btnSave.Enabled = false;
                            btnEdit.Enabled = true;
                            btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                            btnSaveLedger.Text = "&Ghi sổ";
                            btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                            btnPrint.Enabled = true;
                            btnSaveLedger.ImageIndex = 0;
                        }
                        break;

                    case EditState.SavedInLedger:
                        {
                            btnSave.Enabled = false;
                            btnEdit.Enabled = false;
                            btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
                            // The same button toggles the ledger in both directions: its text and
                            // ImageIndex 1 mark it as the undo action here. Delete stays disabled,
                            // because _EditState equals SavedInLedger.
                            btnSaveLedger.Text = "&Bỏ ghi";
                            btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && _EditState != EditState.SavedInLedger;
                            btnPrint.Enabled = true;
                            btnSaveLedger.ImageIndex = 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the branch, such as a failed lookup of the lock time, skips the
                // remaining button updates and is only reported.
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Binds every lookup first, then fills the fields, and sets the state before any copy. The
        /// handlers for currency, rate and the table are already live while the fields are filled.
        /// </summary>
        private void FrmEditPhieuBuTruCongNo_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            try
            {
                bool stopLoad = false;
                // When another window already holds this document, stopLoad comes back true and
                // the form is left unbound.
                PreventOpenMultiSameChungTuConcurrency(out stopLoad);
                if (stopLoad)
                    return;

                DataView dataView = DanhMucTienTe.GetAll().DataView;
                cmbTienTe.DataSource = dataView;
                cmbTienTe.DisplayColumn = "Ma";
                cmbTienTe.ValueColumn = "ID";
                cmbTienTe.AddVisibleColumn("Ma", "Mã");
                cmbTienTe.AddVisibleColumn("Ten", "Tên");

                cmbDoiTac2.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac().DataView;
                cmbDoiTac2.DisplayColumn = "Ten";
                cmbDoiTac2.ValueColumn = "ID";
                cmbDoiTac2.AddVisibleColumn("Ma", "Mã");
                cmbDoiTac2.AddVisibleColumn("Ten", "Tên");

                cmbDoiTac1.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac().DataView;
                cmbDoiTac1.DisplayColumn = "Ten";
                cmbDoiTac1.ValueColumn = "ID";
                cmbDoiTac1.AddVisibleColumn("Ma", "Mã");
                cmbDoiTac1.AddVisibleColumn("Ten", "Tên");

                // The khoan muc lines must be loaded before the grid is bound to their DataTable
                // and before the handlers below attach to it.
                _ChungTu.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                // Wired before the fields are filled, so the currency and rate assignments below
                // already rewrite Value2 and the totals of the loaded lines.
                _ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;

                #region Tạo grid
                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();
                // Each of the five account columns, TaiKhoan1ID to TaiKhoan5ID, gets its own
                // DataForGrid over a fresh list of TaiKhoanCapThapNhat accounts. The list shows
                // SoHieu and stores ID, and its key in HtDataForGrid is the grid column name.
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
                dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "SoHieu";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                dataForGrid = new DataForGrid();
                // The grid's popup size is set once here.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 500;

                dataForGrid = new DataForGrid();
                // This lookup lists only goods that are in use, with column widths 100, 320 and 80
                // in display order 1 to 3.
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                dataForGrid.DisplayColumn = "Ma";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetAll().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Add("YeuToChiPhi1ID", dataForGrid);

                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = DanhMucVatTuHangHoa.GetAll().DataView;
                dataForGrid.AddVisibleColumn("Ma", "Mã");
                dataForGrid.AddVisibleColumn("Ten", "Tên");
                dataForGrid.DisplayColumn = "Ten";
                // Unlike the other lookups, this one stores VuViecID rather than ID.
                dataForGrid.ValueColumn = "VuViecID";
                customGridKhoanMuc.HtDataForGrid.Add("VuViec1ID", dataForGrid);
                #endregion

                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The currency is set before the rate, because its handler overwrites txtTyGia
                    // with the currency's default rate. The saved TyGiaThucTe below then replaces
                    // that default.
                    cmbTienTe.EditValue = _ChungTu.TienTeID;
                    cmbDoiTac1.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbDoiTac2.EditValue = _ChungTu.DoiTuongNghiepVu2ID;
                    txtSo.Text = _ChungTu.So;
                    dateNgay.DateTime = _ChungTu.Ngay.Date;
                    txtLyDo.EditValue = _ChungTu.DienGiai;
                    txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
                    txtSoTienNT.EditValue = _ChungTu.SoTienNT;
                    txtSoTienQD.EditValue = _ChungTu.SoTienQD;
                    // The state depends on GhiSo, which decides whether the document can still be
                    // edited.
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.SavedInLedger);
                    else
                        SetEditState(EditState.Saved);
                }
                else
                {
                    // A new document gets the currency from GetTienHoachToan, a number generated
                    // for its LoaiChungTuID, and the system date.
                    cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, false);
                    dateNgay.DateTime = CommonLib.GetSystemDateTime();
                    SetEditState(EditState.CreatingNew);
                }

                // The copy runs after the defaults and the state, so its currency, partners, rate
                // and totals win, while the number and date just generated are kept.
                if (_IsCopy) CopyChungTu();

                // Formats are applied last, after every numeric field holds its final value.
                SetNumberDisplayFormat();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Acts only when isChungTuGoc is true. With showQuestion the user must answer Yes first;
        /// otherwise the number is raised by 1 through TangSoChungTuTuDong without asking.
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
        /// Copies the header values and every line from _ChungTuGocCopy into _ChungTu, leaving its
        /// number and date alone. The currency is set before the rate for the same reason as in
        /// Load.
        /// </summary>
        private void CopyChungTu()
        {
            try
            {
                cmbTienTe.EditValue = _ChungTuGocCopy.TienTeID;

                cmbDoiTac1.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu1ID;
                cmbDoiTac2.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu2ID;
                txtLyDo.EditValue = _ChungTuGocCopy.DienGiai;
                txtTyGia.EditValue = _ChungTuGocCopy.TyGiaThucTe;
                txtSoTienNT.EditValue = _ChungTuGocCopy.SoTienNT;
                txtSoTienQD.EditValue = _ChungTuGocCopy.SoTienQD;

                // The source lines are loaded here, since only the target's lines were loaded in
                // Load.
                _ChungTuGocCopy.LoadKhoanMuc();
                foreach (KhoanMucChungTu kmctGoc in _ChungTuGocCopy.DanhSachKhoanMuc)
                {
                    KhoanMucChungTu kmctNew = _ChungTu.DanhSachKhoanMuc.CreateNew();
                    DanhMucDoiTuong.SaoChepThuocTinh(kmctGoc, kmctNew);
                    // After SaoChepThuocTinh copies every property, the key and the parent ID are
                    // replaced, so the new lines point at the new document and share no key with
                    // the source lines.
                    kmctNew.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    kmctNew.ChungTuID = _ChungTu.ChungTuID;

                    _ChungTu.DanhSachKhoanMuc.Add(kmctNew);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Applies the Money format to the rate and both totals, and the shared number format to
        /// the grid view.
        /// </summary>
        protected override void SetNumberDisplayFormat()
        {
            FrmBase.FormatTextEdit(txtTyGia, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtSoTienNT, TextFormatType.Money);
            FrmBase.FormatTextEdit(txtSoTienQD, TextFormatType.Money);

            FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
        }

        /// <summary>
        /// Sets the rate, the visibility and the captions from the chosen currency. The Guid cast
        /// throws when EditValue is null, and that exception is shown and logged.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                // This assignment fires txtTyGia_TextChanged, which already recomputes Value2 and
                // the totals with this rate; the loop below does the same with tienTe.TyGia.
                txtTyGia.EditValue = tienTe.TyGia;

                // When LaTienHoachToan is true, the rate, the converted total and the grid columns
                // Value2 and Value4 are hidden.
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;

                lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
                txtSoTienQD.Visible = !tienTe.LaTienHoachToan;

                customGridKhoanMuc.gridViewKhoanMuc.Columns["Value2"].Visible = !tienTe.LaTienHoachToan;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["Value4"].Visible = !tienTe.LaTienHoachToan;

                foreach (DataRow dataRow in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Every line with an amount gets its converted amount in Value2: the
                    // currency's rate times Value1.
                    if (dataRow["Value1"] is decimal)
                        dataRow["Value2"] = tienTe.TyGia * (decimal)dataRow["Value1"];
                }

                if (tienTe.LaTienHoachToan)
                {
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền";
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Caption = "Tiền VAT";
                }
                else
                {
                    // The captions of the amount columns get the currency's Ma appended, e.g. Ma
                    // "USD" gives "Số tiền USD".
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền " + tienTe.Ma;
                    customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Caption = "Tiền VAT " + tienTe.Ma;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Recomputes Value2 for every line with the typed rate, then refills the totals.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the work while the box is empty or before Load has bound the grid to a
                // DataTable.
                if (txtTyGia.Text != "" && customGridKhoanMuc.DataSource is DataTable)
                {
                    decimal tyGia = Convert.ToDecimal(txtTyGia.EditValue);
                    foreach (DataRow dataRow in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        if (dataRow["Value1"] is decimal)
                            dataRow["Value2"] = tyGia * (decimal)dataRow["Value1"];
                    }
                    FillTongCong();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Any row change, including Value2 writes from the rate handlers, recomputes both totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Only a change to Value1 is handled. The Value2 write below raises this event again, but
        /// that change falls through the switch, so it does not recurse.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                // The switch tests Caption, and a DataColumn's Caption defaults to its ColumnName.
                switch (e.Column.Caption)
                {
                    case "Value1":
                        if (cmbTienTe.EditValue is Guid)
                        {
                            // The direct cast needs a boxed decimal in EditValue; anything else
                            // throws, is shown and logged, and leaves Value2 unchanged.
                            decimal tyGia = (decimal)txtTyGia.EditValue;
                            // Value2 holds the booking-currency amount of the line: rate times the
                            // original amount, e.g. 23,000 × 150 = 3,450,000. A rate change
                            // recomputes it in txtTyGia_TextChanged.
                            row["Value2"] = tyGia * (decimal)row["Value1"];
                        }
                        FillTongCong();
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Sums each line's Value1 into txtSoTienNT and its Value2 into txtSoTienQD.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                decimal totalNT = new decimal(0);
                decimal totalQD = new decimal(0);
                foreach (DataRow dataRow in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // A line counts only when both TaiKhoan1ID and TaiKhoan2ID hold Guids and
                    // Value1 holds a decimal; unfinished lines add nothing.
                    if (dataRow["TaiKhoan1ID"] is Guid && dataRow["TaiKhoan2ID"] is Guid && dataRow["Value1"] is decimal)
                    {
                        // Each amount is rounded before it is added, using decimal banker's
                        // rounding, e.g. 12.5 and 7.5 give 12 + 8 = 20.
                        totalNT += Math.Round((decimal)dataRow["Value1"]);
                        totalQD += Math.Round((decimal)dataRow["Value2"]);
                    }
                }
                txtSoTienNT.EditValue = totalNT;
                txtSoTienQD.EditValue = totalQD;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Checks run in order, and the first failure focuses its field and throws a
        /// CustomException.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // When the number already exists and one of the two system-wide numbering modes is
            // set, the number is raised by 1 without asking, before the empty test below.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số của chứng từ", ExceptionType.GeneralUserError);
            }

            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày của chứng từ", ExceptionType.GeneralUserError);
            }

            // The partner checks only test that a Guid is selected; the currency check below also
            // rejects Guid.Empty.
            if (!(cmbDoiTac2.EditValue is Guid))
            {
                cmbDoiTac2.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }

            if (!(cmbDoiTac1.EditValue is Guid))
            {
                cmbDoiTac1.Focus();
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.GeneralUserError);
            }

            if (!(cmbTienTe.EditValue is Guid) || ((Guid)cmbTienTe.EditValue) == Guid.Empty)
            {
                cmbTienTe.Focus();
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }

            // Tests the displayed text of the totals, which FillTongCong fills, so a document with
            // no counted line fails here.
            if (txtSoTienNT.Text == "0" || txtSoTienQD.Text == "")
            {
                throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            return true;
        }

        /// <summary>
        /// The base values are set first, then this form's fields overwrite the properties of
        /// _ChungTu.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();

            // DinhKhoan is set only when the document is being created or modified.
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                _ChungTu.DinhKhoan = true;

            // SoKhongKemSoMay is the number with its SoMay prefix cut off when it starts with one,
            // or the full text otherwise.
            if (CommonLib.StartWithSoMay(txtSo.Text))
                _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
            else
                _ChungTu.SoKhongKemSoMay = txtSo.Text;

            _ChungTu.So = txtSo.Text;
            _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
            _ChungTu.SoChungTuGoc = txtLyDo.Text;
            _ChungTu.TenNguoiThucHien = "";
            _ChungTu.DienGiai = txtLyDo.Text;
            _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
            // These casts need boxed decimals in the rate and total editors.
            _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
            _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienNT.EditValue;
            _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienQD.EditValue;

            _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTac1.EditValue;
            _ChungTu.DoiTuongNghiepVu2ID = (Guid)cmbDoiTac2.EditValue;

            // Lines are renumbered from 1 in list order, so the order shown in the grid is the
            // stored order.
            int icount = 1;
            foreach (KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
            {
                item.ThuTuKhoanMucTrongChungTu = icount++;
                // Overwritten on every pass, so the document keeps the TaiKhoan1ID of the last
                // line, and an empty list leaves it unchanged.
                _ChungTu.TaiKhoan2ID = item.TaiKhoan1ID;
            }
        }
    }
}
