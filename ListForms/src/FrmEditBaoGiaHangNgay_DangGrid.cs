/*
 * Edits one daily supplier price quote: a header with start, end, creation time and description,
 * plus a grid of detail rows that each pair a goods item, a supplier and a price. Load reads the
 * header into the editors and the detail rows into the shared _DsBaoGia table, keeps a snapshot
 * copy in _DtSourceOriginal, wires the lookup popups, and only then starts listening for cell
 * changes. Grid edits and Excel import change only that in-memory table; Save runs CheckFullInfo,
 * then SetProperties writes the header and the changed rows in one SQL transaction, then switches
 * the form to the read-only Saved state. Deleting a grid row works differently: it is logged and
 * removed from the database at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using ReportTemplates;
using System.Linq;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using System.Collections;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using CustomSecurity;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;

namespace ListForms
{
    /// <summary>
    /// Daily variant of the quote edit form: every save stores the header with LoaiBaoGia 3, and
    /// validation holds start and end to a single calendar day.
    /// </summary>
    public class FrmEditBaoGiaHangNgay_DangGrid : FrmEditBaoGia
    {
        /// <summary>
        /// ID that the header and every detail row are saved under. A new quote gets a sequential
        /// ID in the constructor, before anything is stored, so the detail query at load and the
        /// inserts at save already share it.
        /// </summary>
        private Guid _BaoGiaID = Guid.Empty;
        /// <summary>
        /// Set by the end-date popup's QueryCloseUp and read once by EditValueChanged, which clears
        /// it, so only a date picked from the popup is moved to the end of its day.
        /// </summary>
        private bool _ShowPopupDatetime = false;
        /// <summary>
        /// Copy of the detail rows as they were last loaded or saved. SetProperties finds a row
        /// here by ID to write its old values into the change log, and the copy is rebuilt after
        /// each commit.
        /// </summary>
        DataTable _DtSourceOriginal = new DataTable();
        /// <summary>
        /// A non-empty ID loads that quote and opens it ready to edit (Modifying). Guid.Empty
        /// starts a new quote under a fresh sequential ID in CreatingNew.
        /// </summary>
        public FrmEditBaoGiaHangNgay_DangGrid(Guid baoGiaID)
        {
            InitializeComponent();
            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                _BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                _EditState = EditState.Modifying;
            }
            else
            {
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }

        }

        /// <summary>
        /// A given quote opens read-only (Saved) under its own ID. Null starts a new quote the same
        /// way as an empty ID in the other constructor.
        /// </summary>
        public FrmEditBaoGiaHangNgay_DangGrid(BaoGia BaoGia)
        {
            InitializeComponent();
            if (BaoGia != null)
            {
                _BaoGia = BaoGia;
                if (BaoGia != null) _BaoGiaID = BaoGia.ID;
                _EditState = EditState.Saved;
            }
            else
            {
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// The order of steps matters. Header editors are filled first, then the detail rows, then
        /// the snapshot, then the lookups, then AcceptChanges, and the ColumnChanged handler is
        /// attached last so that none of the loading writes reach it. Any failure is shown and
        /// logged, and the form stays open.
        /// </summary>
        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                FrmProgressBar.StartShowProgress();

                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        SqlCommand command = conn.CreateCommand();

                        int count = 0;
                        int total = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;

                        // Header fields are filled from the database for a stored quote, opened
                        // to view (Saved) or to edit (Modifying). A new entry takes the branch
                        // below, which clears the start, end and description.
                        if (_BaoGiaID != Guid.Empty && (_EditState == EditState.Saved || _EditState == EditState.Modifying))
                        {
                            // The header is read again through the catalog by _BaoGiaID, even when
                            // the constructor was given a quote object.
                            BaoGia BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);

                            if (BaoGia != null)
                            {
                                if (BaoGia.NgayTao.HasValue)
                                    ngayTao.DateTime = BaoGia.NgayTao.Value;
                                if (BaoGia.NgayBatDau.HasValue)
                                    ngayBatDau.DateTime = BaoGia.NgayBatDau.Value;
                                if (BaoGia.NgayKetThuc.HasValue)
                                    ngayKetthuc.DateTime = BaoGia.NgayKetThuc.Value;
                                txtDienGiai.EditValue = BaoGia.DienGiai;
                            }
                            else
                            {
                                FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá");
                            }
                        }
                        else // Nhap moi
                        {
                            ngayTao.DateTime = DateTime.Now;
                            ngayBatDau.EditValue = null;
                            ngayKetthuc.EditValue = null;
                            txtDienGiai.EditValue = "";
                        }

                        // The join adds the goods code, unit and name to each detail row for
                        // display. For a new quote the fresh ID matches no rows, so the grid
                        // starts empty.
                        string sql =
                                string.Format(
                                    "SELECT A.*, B.Ma, B.DonViTinh, B.Ten FROM A0_ChiTietBaoGiaHangNgay A INNER JOIN VatTuHangHoa B ON A.VatTuHanghoaID = B.ID WHERE BaoGiaID = '{0}'", _BaoGiaID);

                        DataTable sourceTable = CommonLib.GetDataBySql(sql);
                        // The table is emptied before the merge, so it holds only this quote's
                        // rows. A null result leaves it empty, and the grid still binds to it.
                        _DsBaoGia.A0_ChiTietBaoGia.Clear();
                        if (sourceTable != null) _DsBaoGia.A0_ChiTietBaoGia.Merge(sourceTable);
                        customGridKhoanMuc.DataSource = _DsBaoGia.A0_ChiTietBaoGia;

                        // Clone copies only the schema. The next two steps empty the copy and fill
                        // it with the current rows, so the snapshot has the same columns as the
                        // grid table.
                        try
                        {
                            _DtSourceOriginal = _DsBaoGia.A0_ChiTietBaoGia.Clone();
                        }
                        catch (Exception ex)
                        {

                        }
                        _DtSourceOriginal.Clear();
                        // LoadOption.OverwriteChanges loads the rows into the snapshot with their
                        // current and original values both set.
                        _DsBaoGia.A0_ChiTietBaoGia.CopyToDataTable(_DtSourceOriginal, LoadOption.OverwriteChanges);

                        customGridKhoanMuc.FormatColumns(GiaoDienChungTuBaoGia.GetGiaoDienBaoGiaHangNgay());
                        // Lookup for the goods column: the popup lists goods in use with code
                        // (width 100) and name (width 320), shows the name in the cell and stores
                        // the ID. The HtDataForGrid key is the grid column it applies to.
                        CustomControls.DataForGridClinic data = null;
                        data = new CustomControls.DataForGridClinic();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;
                        data = new CustomControls.DataForGridClinic();
                        data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        data.AddVisibleColumn("Ma", "Mã", 100, 1);
                        data.AddVisibleColumn("Ten", "Tên", 320, 2);
                        data.DisplayColumn = "Ten";
                        data.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHanghoaID", data);

                        // Same lookup for the supplier column, fed from the supplier list.
                        data = new CustomControls.DataForGridClinic();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;
                        data = new CustomControls.DataForGridClinic();
                        data.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                        data.AddVisibleColumn("Ma", "Mã", 100, 1);
                        data.AddVisibleColumn("Ten", "Tên", 320, 2);
                        data.DisplayColumn = "Ten";
                        data.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("DoiTuongNghiepVuID", data);

                        // Marks every loaded row Unchanged. SetProperties writes only rows whose
                        // RowState is not Unchanged, so this is the baseline that later edits are
                        // measured against.
                        _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                        _DsBaoGia.A0_BaoGia.AcceptChanges();

                        SetEditState(_EditState);

                        FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                        // Attached after the load, so the merge and AcceptChanges above never run
                        // the lookup fill-in.
                        _DsBaoGia.A0_ChiTietBaoGia.ColumnChanged += this.A0_ChiTietBaoGia_ColumnChanged;
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Keeps the display columns in step with the ID cells. A new goods ID copies that item's
        /// unit, code and name from the catalog, and a new supplier ID writes the supplier's code
        /// into TenHangKH. The switch compares the column Caption, not its name. The writes to
        /// other columns raise this event again, but those columns match no case, so the event does
        /// not repeat.
        /// </summary>
        private void A0_ChiTietBaoGia_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                var datarow = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHanghoaID":
                        var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(datarow["VatTuHanghoaID"]));
                        if (vatTuHangHoa != null)
                        {
                            datarow["DonViTinh"] = vatTuHangHoa.DonViTinh;
                            datarow["Ma"] = vatTuHangHoa.Ma;
                            datarow["Ten"] = vatTuHangHoa.Ten;
                        }
                        break;
                    case "DoiTuongNghiepVuID":
                        var doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(datarow["DoiTuongNghiepVuID"]));
                        if (doituong != null) datarow["TenHangKH"] = doituong.Ma;
                        break;
                }


            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Event

        /// <summary>
        /// Returns true only when both dates are entered, start is not later than end, and both
        /// fall on the same day. Each failed rule throws a user-level CustomException that Save
        /// shows. Other exceptions are rethrown as a plain Exception that keeps only the message.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                DateTime NgayBatDau = ngayBatDau.DateTime;
                DateTime NgayKetThuc = ngayKetthuc.DateTime;

                // The Text check comes before the DateTime comparisons because an empty editor
                // still yields a DateTime value.
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.GeneralUserError);
                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.GeneralUserError);
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc", ExceptionType.GeneralUserError);

                // Compares year, month and day, so the times may differ. For example, 05/03 08:00
                // to 05/03 23:59 passes, while 05/03 08:00 to 06/03 07:00 fails here even though
                // it spans less than 24 hours.
                if (NgayBatDau.Year != NgayKetThuc.Year || NgayBatDau.Month != NgayKetThuc.Month || NgayBatDau.Day != NgayKetThuc.Day)
                    throw new CustomException("Báo giá HÀNG NGÀY thì ngày bắt đầu và ngày kết thúc chỉ được trong 1 ngày", ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            return true;
        }


        /// <summary>
        /// Writes the header and the changed detail rows on one command bound to one transaction,
        /// then commits. Any exception rolls back everything written so far, and the connection and
        /// progress bar are closed in finally. The caller, Save, must already have run
        /// CheckFullInfo.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction sqlTran = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                conn.Open();
                sqlTran = conn.BeginTransaction();
                SqlCommand command = conn.CreateCommand();
                command.Transaction = sqlTran;
                // Whether the catalog knows the ID decides update or insert. Only the insert sets
                // NgayTao, so a stored quote keeps its original creation time.
                BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                if (baoGia != null)
                {
                    baoGia.ID = _BaoGiaID;
                    baoGia.NgayBatDau = ngayBatDau.DateTime;
                    baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                    baoGia.DienGiai = (string)txtDienGiai.EditValue;
                    baoGia.LoaiBaoGia = 3;
                    baoGia.UpdateToDB(command);
                }
                else
                {
                    baoGia = DanhMucBaoGia.Instance.NewDoiTuong();
                    baoGia.ID = _BaoGiaID;
                    baoGia.NgayBatDau = ngayBatDau.DateTime;
                    baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                    baoGia.DienGiai = (string)txtDienGiai.EditValue;
                    baoGia.LoaiBaoGia = 3;
                    baoGia.NgayTao = ngayTao.DateTime;

                    baoGia.InsertToDB(command);
                }

                DanhMucDoiTuong.ReloadAllDanhMuc();

                FrmProgressBar.Status = string.Format("Đang xử lý lưu chi tiết báo giá");

                int count = 0;
                // Grid row -> ID of the detail inserted for it, given to the row once every row is written.
                Hashtable idChiTietMoi = new Hashtable();
                foreach (DataRow dr in _DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    // Skips rows whose price is not a decimal, such as a DBNull price left empty
                    // in the grid, and rows not touched since the last load or save.
                    if (dr["Gia"] is decimal && dr.RowState != DataRowState.Unchanged)
                    {
                        // The grid row's ID decides the path. A row added in the grid or by import
                        // has no matching stored detail and is inserted. A known ID is updated, or
                        // deleted when its price is 0.
                        var chitiet = DanhMucChiTietBaoGiaHangNgay.Instance.GetByID(CommonLib.ConvertToGuid(dr["ID"]));
                        if (chitiet == null)
                        {
                            // A new row is inserted only with a price above zero. A new row priced
                            // 0 or less writes nothing and keeps no ID.
                            if (CommonLib.ConvertToDecimal(dr["Gia"]) > 0)
                            {

                                ChiTietBaoGiaHangNgay cb = DanhMucChiTietBaoGiaHangNgay.Instance.NewDoiTuong();

                                cb.BaoGiaID = _BaoGiaID;
                                cb.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                cb.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]);
                                cb.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                cb.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);
                                cb.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);

                                cb.InsertToDB(command);
                                // The new detail's ID is held until the loop ends rather than set
                                // on the row here, because changing a row inside the Rows
                                // enumeration being walked would disturb it.
                                idChiTietMoi[dr] = cb.ID;
                                try
                                {
                                    // Per-detail log entries are written only when an existing
                                    // quote is edited. A brand-new quote gets the single "Tạo"
                                    // entry from Save instead.
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDung = string.Format("thêm chi tiết Báo giá hàng ngày tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime), cb.MaHangKH, cb.TenHangKH, cb.Gia);
                                        string noiDungSau = "";
                                        NhatKySuDung.Insert2DB(command, noiDung, noiDungSau);
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }

                        }
                        else
                        {
                            var baogiahangnganhsau = chitiet;
                            DataRow baogiahangngaytruoc = null;
                            try
                            {
                                // Indexing [0] throws when the snapshot has no row with this ID.
                                // The catch leaves the old row null, so the log text is just "sửa"
                                // without old values.
                                baogiahangngaytruoc = _DtSourceOriginal.Select(string.Format("ID = '{0}'", baogiahangnganhsau.ID))[0];
                            }
                            catch (Exception ex)
                            {

                            }

                            string noiDung = "sửa";
                            if (baogiahangngaytruoc != null)
                                noiDung += string.Format(" chi tiết Báo giá hàng ngày tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime), CommonLib.ConvertToString(baogiahangngaytruoc["MaHangKH"]), CommonLib.ConvertToString(baogiahangngaytruoc["TenHangKH"]), CommonLib.ConvertToDecimal(baogiahangngaytruoc["Gia"]));

                            // A price set to 0 on a stored detail deletes it, logged as "Xóa" with
                            // the row's values. Any other price updates it, and the log pairs the
                            // old values from the snapshot with the new ones. For example, 50000
                            // to 45000 is an update, and 50000 to 0 is a delete.
                            if (CommonLib.ConvertToDecimal(dr["Gia"]) == 0)
                            {
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDungSau = string.Format("chi tiết Báo giá hàng ngày: hàng: {0}, NCC: {1}, giá: {2}", CommonLib.ConvertToString(dr["MaHangKH"]), CommonLib.ConvertToString(dr["TenHangKH"]), CommonLib.ConvertToDecimal(dr["Gia"]));
                                        NhatKySuDung.Insert2DB(command, "Xóa", noiDungSau);
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                                // This delete runs on the transaction's command.
                                DanhMucChiTietBaoGiaHangNgay.Instance.DeleteChiTietBaoGiaHangNgayFromDB(command, dr);
                            }
                            else
                            {
                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string noiDungSau = string.Format("thành hàng: {0}, NCC: {1}, giá: {2}", CommonLib.ConvertToString(dr["MaHangKH"]), CommonLib.ConvertToString(dr["TenHangKH"]), CommonLib.ConvertToDecimal(dr["Gia"]));
                                        NhatKySuDung.Insert2DB(command, noiDung, noiDungSau);
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                                baogiahangnganhsau.BaoGiaID = _BaoGiaID;
                                baogiahangnganhsau.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                baogiahangnganhsau.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]);
                                baogiahangnganhsau.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                baogiahangnganhsau.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);
                                baogiahangnganhsau.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);
                                baogiahangnganhsau.UpdateToDB(command);
                            }
                        }

                        // Counts only rows that reached this point, against all rows. With 10 rows
                        // of which 3 changed, the status ends at "Đã xử lý 3/10 mặt hàng".
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++count, _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);
                    }
                }
                // A new row takes its detail's ID, so a later save finds and updates that detail.
                foreach (DictionaryEntry moi in idChiTietMoi) ((DataRow)moi.Key)["ID"] = moi.Value;
                // Marks all rows Unchanged, so the next save writes only what is edited after this
                // one.
                _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                sqlTran.Commit();

                try
                {
                    // Rebuilds the snapshot from the saved rows, so the old values logged on the
                    // next save are the ones just stored.
                    _DtSourceOriginal = _DsBaoGia.A0_ChiTietBaoGia.Clone();
                }
                catch (Exception ex)
                {

                }
                _DtSourceOriginal.Clear();
                _DsBaoGia.A0_ChiTietBaoGia.CopyToDataTable(_DtSourceOriginal, LoadOption.OverwriteChanges);
            }
            catch (SqlException ex)
            {
                // SqlException messages are turned into a CustomException through the shared
                // helper. Both catch paths roll back first, so no partial header or detail writes
                // stay.
                if (sqlTran != null) sqlTran.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (sqlTran != null) sqlTran.Rollback();
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Editing needs the quote-change right and a quote whose end time has not passed. For
        /// example, an end of 10/03 23:59 checked on 11/03 returns false. A quote not in the
        /// catalog, or one with no end date, makes the lifted comparison false, so editing is
        /// allowed.
        /// </summary>
        protected override bool AllowEdit()
        {
            if (!UserList.CheckQuyenChinhBaoGia()) return false;
            BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
            try
            {
                if ((baoGia != null ? baoGia.NgayKetThuc : null) < DateTime.Now) return false;

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The base state is applied first, then this form's buttons and editors. Both editing
        /// states enable Save only for users with the ADD right on FrmEditBaoGia, and enable import
        /// instead of print, edit and export. Saved reverses this and locks the header. The
        /// creation date is read-only in every state, and the name search stays usable in every
        /// state.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(editState);

                btnExportToExcel.Visible = true;
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.ADD);
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;

                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;

                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;
                        ngayBatDau.Properties.ReadOnly = true;
                        ngayKetthuc.Properties.ReadOnly = true;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = true;
                        break;
                }
                txtTimTenHang.Enabled = btnTimTenHang.Enabled = true;
                txtTimTenHang.Properties.ReadOnly = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Returns an empty table with three columns: a goods code as string and two decimal
        /// amounts.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dtData = new DataTable();
            dtData.Columns.Add("Mã hàng", typeof(string));
            dtData.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            dtData.Columns.Add("Giá bán khuyến mại", typeof(decimal));
            return dtData;
        }

        //Đọc từ excel

        protected override void ImportFromExcel()
        {
            if (!UserList.CheckQuyenChinhBaoGia()) return;
            Hashtable htProduct = new Hashtable();
            try
            {
                FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                DataTable dtExcel = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                if (dtExcel == null || dtExcel.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // A sheet with fewer than six columns returns here with no change and no message.
                if (dtExcel.Columns.Count < 6)
                {
                    return;
                }
                FrmProgressBar.StartShowProgress();

                // The reason column is added before Clone, so the table of rejected lines has it
                // too and can be exported as is.
                dtExcel.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                DataTable dtkodocduoc = dtExcel.Clone();
                int count = 0;
                for (int i = 0; i < dtExcel.Rows.Count; i++)
                {
                    try
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = null;
                        DoiTuongNghiepVu nhacungcap = null;

                        var mahang = CommonLib.ConvertToString(dtExcel.Rows[i]["Column2"].ToString().Trim());
                        var tenhang = CommonLib.ConvertToString(dtExcel.Rows[i]["Column3"].ToString().Trim());
                        var giatrogiamgia = CommonLib.ConvertToDecimal(dtExcel.Rows[i]["Column6"].ToString().Trim());
                        var mancc = CommonLib.ConvertToString(dtExcel.Rows[i]["Column7"].ToString().Trim());

                        try
                        {
                            // Each lookup failure is caught and leaves its value null, so the line
                            // is reported with a reason instead of stopping the import.
                            vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(mahang, tenhang);
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            nhacungcap = DanhMucDoiTuongNghiepVu.Instance.GetByMaORTen(mancc);
                        }
                        catch (Exception ex)
                        {

                        }

                        // A line is taken only when the goods and the partner are both found, the
                        // partner is flagged as a supplier (LaNhaCungCap), and the price is above
                        // zero.
                        if (vatTuHangHoa != null && nhacungcap != null && CommonLib.ConvertToBool(nhacungcap.LaNhaCungCap) && giatrogiamgia > 0)
                        {
                            // Matches on quote, goods and supplier. No match adds a row, and one
                            // match overwrites that row's values. With two or more matches nothing
                            // is changed, but the line is still counted as processed.
                            DataRow[] existDatarows = _DsBaoGia.A0_ChiTietBaoGia.Select(string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'", _BaoGiaID, vatTuHangHoa.ID, nhacungcap.ID));

                            if (existDatarows.Length == 0)
                            {
                                DataRow newRow = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                newRow["BaoGiaID"] = _BaoGiaID;
                                newRow["MaHangKH"] = vatTuHangHoa.Ma;
                                // TenHangKH holds the supplier's code, the same value the
                                // ColumnChanged handler writes when the supplier ID changes.
                                newRow["TenHangKH"] = nhacungcap.Ma;
                                newRow["VatTuHangHoaID"] = vatTuHangHoa.ID;
                                newRow["DoiTuongNghiepVuID"] = nhacungcap.ID;
                                newRow["Gia"] = giatrogiamgia;
                                _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(newRow);
                            }
                            else if (existDatarows.Length == 1)
                            {
                                existDatarows[0]["BaoGiaID"] = _BaoGiaID;
                                existDatarows[0]["MaHangKH"] = vatTuHangHoa.Ma;
                                existDatarows[0]["TenHangKH"] = nhacungcap.Ma;
                                existDatarows[0]["VatTuHangHoaID"] = vatTuHangHoa.ID;
                                existDatarows[0]["DoiTuongNghiepVuID"] = nhacungcap.ID;
                                existDatarows[0]["Gia"] = giatrogiamgia;
                            }

                            count++;
                            FrmProgressBar.Status = "Đã xử lý được : " + count + " hàng.";
                        }
                        else
                        {
                            // Lines with code, name and supplier all blank are skipped silently,
                            // so empty trailing lines do not show as rejects. The reasons for one
                            // line are joined in order, for example "Không tìm thấy hàng hóa; Hàng
                            // hóa có giá <= 0; ".
                            if (mahang != "" || tenhang != "" || mancc != "")
                            {
                                if (vatTuHangHoa == null)
                                {
                                    var row = dtExcel.Rows[i];
                                    row["LyDoKhongDocDuoc"] = row["LyDoKhongDocDuoc"] + "Không tìm thấy hàng hóa; ";
                                }
                                if (nhacungcap == null)
                                {
                                    var row = dtExcel.Rows[i];
                                    row["LyDoKhongDocDuoc"] = row["LyDoKhongDocDuoc"] + "Không tìm thấy đối tác; ";
                                }
                                if (nhacungcap != null && !CommonLib.ConvertToBool(nhacungcap.LaNhaCungCap))
                                {
                                    var row = dtExcel.Rows[i];
                                    row["LyDoKhongDocDuoc"] = row["LyDoKhongDocDuoc"] + "Đối tác này không phải Nhà cung cấp; ";
                                }
                                if (giatrogiamgia <= 0)
                                {
                                    var row = dtExcel.Rows[i];
                                    row["LyDoKhongDocDuoc"] = row["LyDoKhongDocDuoc"] + "Hàng hóa có giá <= 0; ";
                                }
                                dtkodocduoc.ImportRow(dtExcel.Rows[i]);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // The first line that throws ends the whole loop. Rows already added stay
                        // in the grid, and the outer catch shows the error.
                        if (ex is CustomException) throw ex;
                        else throw new Exception(ex.Message);
                    }
                }
                // Rejected lines are written out only if the user answers Yes.
                if (dtkodocduoc.Rows.Count > 0)
                {
                    if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel(dtkodocduoc, "Những hàng không đọc thành công");
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        protected override void Print()
        {
        }


        /// <summary>
        /// Opens the grid view's print preview.
        /// </summary>
        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            customGridKhoanMuc.gridViewKhoanMuc.ShowPrintPreview();
        }

        private void ngayKetthuc_QueryCloseUp(object sender, CancelEventArgs e)
        {
            _ShowPopupDatetime = true;
        }

        /// <summary>
        /// A date typed in keeps its time, and one picked from the popup moves to the end of its
        /// day through DateTimeToEndDay. The flag is cleared after every change, so a later typed
        /// value is left as entered.
        /// </summary>
        private void ngayKetthuc_EditValueChanged(object sender, EventArgs e)
        {
            if (_ShowPopupDatetime) ngayKetthuc.EditValue = CommonLib.DateTimeToEndDay(ngayKetthuc.DateTime);
            _ShowPopupDatetime = false;
        }

        /// <summary>
        /// After the base switches the form into editing, one "Sửa" entry is logged with the
        /// quote's creation time.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                base.Edit();
                NhatKySuDung.Insert2DB("Sửa", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Requires the quote-change right. Focusing the Save button takes focus off any open grid
        /// cell editor, so its value is posted before the rows are read. The steps run in order:
        /// CheckFullInfo throwing stops the save before any write, and the form stays editable.
        /// </summary>
        protected override void Save()
        {
            try
            {
                if (!UserList.CheckQuyenChinhBaoGia()) return;
                btnSave.Focus();
                EditState trangThaiTruocKhiLuu = _EditState;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.ADD))
                {
                    CheckFullInfo();
                    SetProperties();
                    SetEditState(EditState.Saved);
                }
                // SetEditState(Show) above has set _EditState, so the log reads the state from before the save.
                if (trangThaiTruocKhiLuu == EditState.CreatingNew) NhatKySuDung.Insert2DB("Tạo", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
                else if (trangThaiTruocKhiLuu == EditState.Modifying) { NhatKySuDung.Insert2DB("Lưu sửa ", string.Format("báo giá HÀNG NGÀY tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime))); }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Runs when the grid raises XoaKhoanMuc for a row. The row's goods and supplier codes are
        /// looked up for the log, and a failed lookup leaves that code blank. The detail is then
        /// deleted from the database right away, outside any Save transaction.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                string hanghoa = "";
                string doituongnvu = "";
                try
                {
                    Lists.VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHanghoaID"]));
                    if (vatTuHangHoa != null)
                        hanghoa = vatTuHangHoa.Ma;
                }
                catch (Exception ex)
                {

                }
                try
                {
                    DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]));
                    if (doiTuongNghiepVu != null)
                        doituongnvu = doiTuongNghiepVu.Ma;
                }
                catch (Exception ex)
                {

                }
                string noiDung = string.Format("chi tiết Báo giá hàng ngày: hàng: {0}, NCC: {1}, giá: {2}", hanghoa, doituongnvu, CommonLib.ConvertToDecimal(row["Gia"]));
                NhatKySuDung.Insert2DB("Xóa", noiDung);
                DanhMucChiTietBaoGiaHangNgay.Instance.DeleteChiTietBaoGiaHangNgayFromDB(row);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Switches the grid's numbers to plain formatting for the export, then restores the
        /// on-screen formatting. After a successful export the user may open the folder with the
        /// file selected.
        /// </summary>
        protected override void Export2Excel()
        {
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel file (*.xls)|*.xls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    FrmBase.FormatNumberKhongCoDau(customGridKhoanMuc.gridViewKhoanMuc);
                    customGridKhoanMuc.gridViewKhoanMuc.ExportToXls(dlg.FileName, false);
                    FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.OpenFolderAndSelectFile(dlg.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// An empty box clears the filter. Otherwise the filter matches names that contain the text
        /// anywhere, and single quotes are doubled so they stay inside the string literal. For
        /// example, typing gạo gives [Ten] LIKE '%gạo%'.
        /// </summary>
        private void btnTimTenHang_Click(object sender, EventArgs e)
        {
            var tenhang = txtTimTenHang.Text;
            if (tenhang == "")
                customGridKhoanMuc.gridViewKhoanMuc.ActiveFilter.Clear();
            else
            {
                customGridKhoanMuc.gridViewKhoanMuc.ActiveFilterString = string.Format("[Ten] LIKE '%{0}%'", tenhang.Replace("'", "''"));

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the Load handler, the two end-date handlers, the grid's
        /// XoaKhoanMuc event and the preview and search buttons. The inherited buttons are only
        /// moved and resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaHangNgay_DangGrid));
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource();
            this.ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            this.btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
            this.customGridKhoanMuc = new CustomControls.CustomGridBaoGia();
            this.txtTimTenHang = new DevExpress.XtraEditors.TextEdit();
            this.btnTimTenHang = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimTenHang.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 506);
            this.divBottom.Size = new System.Drawing.Size(797, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(820, 22);
            this.lblTitle.Text = "BÁO GIÁ TỪ NHÀ CUNG CẤP - HÀNG NGÀY";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(676, 527);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(745, 527);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 527);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(234, 527);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(10, 527);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(607, 527);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // ngayBatDau
            // 
            this.ngayBatDau.EditValue = null;
            this.ngayBatDau.EnterMoveNextControl = true;
            this.ngayBatDau.Location = new System.Drawing.Point(329, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(168, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(610, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            this.ngayKetthuc.TabIndex = 152;
            this.ngayKetthuc.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.ngayKetthuc_QueryCloseUp);
            this.ngayKetthuc.EditValueChanged += new System.EventHandler(this.ngayKetthuc_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Ngày bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(515, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Ngày kết thúc";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(77, 14);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(673, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết báo giá";
            this.divider1.Location = new System.Drawing.Point(10, 101);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(798, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 70);
            this.panel1.TabIndex = 2008;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            this.ngayTao.EditValue = null;
            this.ngayTao.EnterMoveNextControl = true;
            this.ngayTao.Location = new System.Drawing.Point(77, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(161, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // btnXemBaoCao
            // 
            this.btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXemBaoCao.Location = new System.Drawing.Point(145, 527);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnXemBaoCao.Size = new System.Drawing.Size(79, 23);
            this.btnXemBaoCao.TabIndex = 2033;
            this.btnXemBaoCao.TabStop = false;
            this.btnXemBaoCao.Text = "Xem và In";
            this.toolTipShortCut.SetToolTip(this.btnXemBaoCao, "Phím tắt:  Ctrl + P");
            this.btnXemBaoCao.Click += new System.EventHandler(this.btnXemBaoCao_Click);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(14, 152);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(794, 348);
            this.customGridKhoanMuc.TabIndex = 2111;
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGridBaoGia.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // txtTimTenHang
            // 
            this.txtTimTenHang.EnterMoveNextControl = true;
            this.txtTimTenHang.Location = new System.Drawing.Point(14, 126);
            this.txtTimTenHang.Name = "txtTimTenHang";
            this.txtTimTenHang.Size = new System.Drawing.Size(238, 20);
            this.txtTimTenHang.TabIndex = 2112;
            // 
            // btnTimTenHang
            // 
            this.btnTimTenHang.Location = new System.Drawing.Point(258, 123);
            this.btnTimTenHang.Name = "btnTimTenHang";
            this.btnTimTenHang.Size = new System.Drawing.Size(79, 23);
            this.btnTimTenHang.TabIndex = 2113;
            this.btnTimTenHang.TabStop = false;
            this.btnTimTenHang.Text = "Tìm tên hàng";
            this.btnTimTenHang.Click += new System.EventHandler(this.btnTimTenHang_Click);
            // 
            // FrmEditBaoGiaHangNgay_DangGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 562);
            this.Controls.Add(this.txtTimTenHang);
            this.Controls.Add(this.btnTimTenHang);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditBaoGiaHangNgay_DangGrid";
            this.Text = "Thông tin báo giá cho nhà cung cấp - HÀNG NGÀY";
            this.Load += new System.EventHandler(this.FrmEditBaoGia_Load);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.btnTimTenHang, 0);
            this.Controls.SetChildIndex(this.txtTimTenHang, 0);
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimTenHang.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
        private DevExpress.XtraEditors.DateEdit ngayKetthuc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
        /// <summary>
        /// The detail grid. Load binds it to the detail table and fills its HtDataForGrid lookups.
        /// </summary>
        public CustomControls.CustomGridBaoGia customGridKhoanMuc;
        private DevExpress.XtraEditors.TextEdit txtTimTenHang;
        protected DevExpress.XtraEditors.SimpleButton btnTimTenHang;
    }
}
