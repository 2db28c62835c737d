/*
 * Edits one customer price quote, made of a header (creation, start and end dates, description)
 * and a grid of detail rows, each pairing a goods item and a business partner with a price. The
 * Load handler fills the header from the DanhMucBaoGia catalog and the rows from a SQL join into
 * _DsBaoGia.A0_ChiTietBaoGia. It then copies those rows into _DtSourceOriginal and sets up lookup
 * popups for the item and partner columns. Save runs CheckFullInfo, then SetProperties, which
 * writes the header and the changed rows in one SQL transaction, then switches to view state.
 * ImportFromExcel merges spreadsheet rows into the same table, so they are written on the next
 * save.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CustomControls;
using DevExpress.XtraGrid.Views.Base;
using BasicForms;
using GeneralLibs;
using Lists;
using DevExpress.Data;
using DevExpress.Utils;
using System.Data.SqlClient;

namespace ListForms
{
    public partial class FrmEditBaoGiaKhachHang_DangGrid : FrmEditBaoGia
	{
        /// <summary>
        /// ID of the quote being edited. A new quote gets its ID in the constructor, so detail rows
        /// can carry it before the header exists in the database.
        /// </summary>
        private Guid _BaoGiaID = Guid.Empty;
        /// <summary>
        /// Set by QueryCloseUp and consumed by the next EditValueChanged of the end date, so only a
        /// date picked from the popup is pushed to the end of its day.
        /// </summary>
        private bool _ShowPopupDatetime = false;
        /// <summary>
        /// Copy of the detail rows as last loaded or saved. SetProperties looks up a row's old
        /// values here by ID to build the "sửa" log line.
        /// </summary>
        private DataTable _DtSourceOriginal = new DataTable();

        public FrmEditBaoGiaKhachHang_DangGrid(Guid baoGiaID)
        {
            InitializeComponent();
            // Guid.Empty means a new quote. Any other ID is treated as an existing quote opened
            // straight into editing.
            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                // If the catalog has no quote with this ID, the state is still Modifying. The Load
                // handler then shows its load warning, and SetProperties later inserts the header
                // instead of updating it.
                this._BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                _EditState = GeneralLibs.EditState.Modifying;
            }
            else
            {
                // A sequential ID is made now rather than at save. Because the catalog lookup in
                // SetProperties finds nothing for it, the header goes down the insert branch.
                this._BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = GeneralLibs.EditState.CreatingNew;
            }
        }
        /// <summary>
        /// Passing an object opens the form in LOAD (view) state. The Guid constructor opens in
        /// EDIT; both fill the header fields from the stored quote in FrmEditBaoGia_Load.
        /// </summary>
        public FrmEditBaoGiaKhachHang_DangGrid(BaoGia BaoGia)
        {
            InitializeComponent();
            if (BaoGia != null)
            {
                this._BaoGia = BaoGia;
                if (BaoGia != null) _BaoGiaID = BaoGia.ID;
                // Undefined is the view state: SetEditState disables Save and makes the header
                // editors read-only until Edit is used.
                _EditState = GeneralLibs.EditState.Undefined;
            }
            else
            {
                this._BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = GeneralLibs.EditState.CreatingNew;
            }
        }

        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            // Skips all database work when the form is opened in the designer.
            if (DesignMode == true) return;
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();

                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cnn.Open();
                        SqlCommand cmd = cnn.CreateCommand();
                        int i = 0, Count = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
                        
                        // The header controls are filled from the catalog for a stored quote, in
                        // LOAD state or opened for editing. A new quote gets a fresh header dated
                        // now.
                        if (_BaoGiaID != Guid.Empty && (_EditState == GeneralLibs.EditState.Undefined || _EditState == GeneralLibs.EditState.Modifying))
                        {
                            var item = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                            if (item != null)
                            {
                                // Each nullable date is copied only when set. A missing date
                                // leaves the editor at the designer's null value, and
                                // CheckFullInfo then rejects the save.
                                if (item.NgayTao != null) ngayTao.DateTime = (DateTime)item.NgayTao;
                                if (item.NgayBatDau != null) ngayBatDau.DateTime = (DateTime)item.NgayBatDau;
                                if (item.NgayKetThuc != null) ngayKetthuc.DateTime = (DateTime)item.NgayKetThuc;
                                txtDienGiai.EditValue = item.DienGiai;
                            }
                            else
                            {
                                // Loading continues after the warning, so detail rows stored under
                                // this ID still fill the grid.
                                BasicForms.FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá");
                            }
                        }
                        else
                        {
                            // A new quote is stamped with the current time. Start and end are left
                            // blank so the user must enter them before CheckFullInfo lets a save
                            // through.
                            ngayTao.DateTime = DateTime.Now;
                            ngayBatDau.EditValue = null;
                            ngayKetthuc.EditValue = null;
                            txtDienGiai.EditValue = "";
                        }

                        // The join adds the item's code, unit and name (Ma, DonViTinh, Ten) to
                        // each detail row. The name-search filter in btnTimTenHang_Click reads the
                        // Ten column. For a new quote the ID matches no rows, so the table comes
                        // back empty.
                        string strSql = string.Format("SELECT A.*, B.Ma, B.DonViTinh, B.Ten FROM A0_ChiTietBaoGiaKhachHang A INNER JOIN VatTuHangHoa B ON A.VatTuHanghoaID = B.ID WHERE BaoGiaID = '{0}'", _BaoGiaID);
                        DataTable dtHangHoa = GeneralLibs.CommonLib.GetDataBySql(strSql);
                        
                        // Clearing first leaves only this quote's rows in the typed table before
                        // the query result is merged in.
                        _DsBaoGia.A0_ChiTietBaoGia.Clear();
                        if (dtHangHoa != null) _DsBaoGia.A0_ChiTietBaoGia.Merge(dtHangHoa);

                        // The grid is bound to the typed table itself, so grid edits change its
                        // rows and their RowState, which is what SetProperties reads.
                        customGridKhoanMuc.DataSource = _DsBaoGia.A0_ChiTietBaoGia;
                        try
                        {
                            // Clone copies only the schema. The next two lines then empty the copy
                            // and fill it with the current rows; OverwriteChanges sets both
                            // current and original values in the copy.
                            _DtSourceOriginal = _DsBaoGia.A0_ChiTietBaoGia.Clone();
                        }
                        catch (Exception ex)
                        {

                        }
                        _DtSourceOriginal.Clear();
                        _DsBaoGia.A0_ChiTietBaoGia.CopyToDataTable(_DtSourceOriginal, LoadOption.OverwriteChanges);
                        
                        // Column captions, order and visibility come from the layout returned by
                        // GiaoDienChungTuBaoGia.
                        customGridKhoanMuc.FormatColumns(GiaoDienChungTuBaoGia.GetGiaoDienBaoGiaKhachHang());
                        DataForGridClinic theLookup = null;

                        // Each lookup is keyed in HtDataForGrid by the grid column it serves.
                        // Hashtable.Add throws on a key already present, so this setup can run
                        // only once per grid.
                        theLookup = new DataForGridClinic();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;
                        theLookup = new DataForGridClinic();
                        // Item popup: lists goods in use, showing code (100 wide) and name (320
                        // wide). The cell shows the name and stores the item's ID.
                        theLookup.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        theLookup.AddVisibleColumn("Ma", "Mã", 100, 1);
                        theLookup.AddVisibleColumn("Ten", "Tên", 320, 2);
                        theLookup.DisplayColumn = "Ten";
                        theLookup.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHanghoaID", theLookup);


                        theLookup = new DataForGridClinic();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;
                        theLookup = new DataForGridClinic();
                        // The partner popup works the same way but lists customers, storing the
                        // partner's ID in DoiTuongNghiepVuID.
                        theLookup.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                        theLookup.AddVisibleColumn("Ma", "Mã", 100, 1);
                        theLookup.AddVisibleColumn("Ten", "Tên", 320, 2);
                        theLookup.DisplayColumn = "Ten";
                        theLookup.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("DoiTuongNghiepVuID", theLookup);


                        // Marks every loaded row Unchanged. SetProperties writes only rows whose
                        // state is not Unchanged, so only rows edited or added after this point
                        // are saved.
                        _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                        _DsBaoGia.A0_BaoGia.AcceptChanges();

                        // Applies the button and read-only settings for the state chosen in the
                        // constructor.
                        SetEditState(_EditState);

                        FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                        // Attached only after the rows are loaded and accepted, so the merge above
                        // does not run the catalog lookups. From here on, picking an item or
                        // partner in the grid fills its display columns.
                        _DsBaoGia.A0_ChiTietBaoGia.ColumnChanged += new DataColumnChangeEventHandler(A0_ChiTietBaoGia_ColumnChanged);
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
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills display columns from the catalogs when an item or partner ID in a row changes. The
        /// switch is on the column's Caption, which in ADO.NET defaults to the column name. The
        /// columns written here match no case, so the writes do not recurse.
        /// </summary>
        private void A0_ChiTietBaoGia_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHanghoaID":
                        Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dr["VatTuHanghoaID"]));
                        // An ID the catalog does not know leaves the row's code, unit and name as
                        // they were.
                        if (vatTuHangHoa != null)
                        {
                            dr["DonViTinh"] = vatTuHangHoa.DonViTinh;
                            dr["Ma"] = vatTuHangHoa.Ma;
                            dr["Ten"] = vatTuHangHoa.Ten;
                        }
                        break;
                    case "DoiTuongNghiepVuID":
                        DoiTuongNghiepVu doiTuongNghiepVu = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]));
                        // The partner's code goes into TenHangKH, the column the save and the logs
                        // report as "NCC". ImportFromExcel fills it the same way.
                        if (doiTuongNghiepVu != null) dr["TenHangKH"] = doiTuongNghiepVu.Ma;
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rejects a save whose start or end date is blank, or whose start is later than its end;
        /// equal dates pass. Failure is reported only by throwing, and Save's catch shows the
        /// message. CustomException passes through unchanged, and other errors are rethrown as a
        /// plain Exception with the same message.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                //Check Info
                if (ngayBatDau.Text == "") throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.GeneralUserError);
                if (ngayKetthuc.Text == "") throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.GeneralUserError);
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime) throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc", ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Writes the header and every changed detail row on one connection and transaction. Any
        /// exception rolls everything back and is rethrown to Save. On success the rows are
        /// accepted and _DtSourceOriginal is rebuilt from them.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;

            BasicForms.FrmProgressBar.StartShowProgress();
            try
            {
                cnn.Open();
                tran = cnn.BeginTransaction();

                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = tran;

                BaoGia baoGia = Lists.DanhMucBaoGia.Instance.GetByID(this._BaoGiaID);
                // An existing header is updated without touching NgayTao, so editing keeps the
                // original creation date. Only the insert branch below sets it.
                if (baoGia != null)
                {
                    baoGia.ID = _BaoGiaID;
                    baoGia.NgayBatDau = ngayBatDau.DateTime;
                    baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                    baoGia.DienGiai = (string)txtDienGiai.EditValue;
                    baoGia.LoaiBaoGia = 0;
                    baoGia.UpdateToDB(cmd);
                }
                else
                {
                    baoGia = DanhMucBaoGia.Instance.NewDoiTuong();
                    baoGia.ID = _BaoGiaID;
                    baoGia.NgayBatDau = ngayBatDau.DateTime;
                    baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                    baoGia.DienGiai = (string)txtDienGiai.EditValue;
                    baoGia.LoaiBaoGia = 0;
                    baoGia.NgayTao = ngayTao.DateTime;
                    baoGia.InsertToDB(cmd);
                }
                DanhMucDoiTuong.ReloadAllDanhMuc();

                BasicForms.FrmProgressBar.Status = string.Format("Đang xử lý lưu chi tiết báo giá");
                int i = 0;
                // Grid row -> ID of the detail inserted for it, given to the row once every row is written.
                Hashtable idChiTietMoi = new Hashtable();

                // Only rows whose price cell holds a decimal and whose state is not Unchanged are
                // written; a row with an empty price (DBNull) is skipped. Rows removed in the grid
                // are not handled here, because customGridKhoanMuc_XoaKhoanMuc deletes them from
                // the database at once.
                foreach (DataRow dr in _DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    if (dr["Gia"] is decimal && dr.RowState != DataRowState.Unchanged)
                    {
                        // A row whose ID matches no stored detail is treated as new. Rows added in
                        // the grid or by import take the insert branch.
                        ChiTietBaoGiaKhachHang chiTietMuaHangKH = Lists.DanhMucChiTietBaoGiaKhachHang.Instance.GetByID(CommonLib.ConvertToGuid(dr["ID"]));
                        
                        if (chiTietMuaHangKH == null)
                        {
                            // A new row priced 0 or less is not inserted. After the AcceptChanges
                            // below it counts as Unchanged, so it is not tried again unless it is
                            // edited.
                            if (CommonLib.ConvertToDecimal(dr["Gia"]) > 0)
                            {
                                ChiTietBaoGiaKhachHang chiTietBaoGiaMoi = Lists.DanhMucChiTietBaoGiaKhachHang.Instance.NewDoiTuong();
                                chiTietBaoGiaMoi.BaoGiaID = this._BaoGiaID;

                                chiTietBaoGiaMoi.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                chiTietBaoGiaMoi.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]);
                                chiTietBaoGiaMoi.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                chiTietBaoGiaMoi.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);
                                chiTietBaoGiaMoi.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);

                                chiTietBaoGiaMoi.InsertToDB(cmd);
                                idChiTietMoi[dr] = chiTietBaoGiaMoi.ID;

                                //Ghi log
                                try
                                {
                                    // Detail logs are written only when editing an existing quote;
                                    // a new quote gets a single "Tạo" entry from Save. A failed
                                    // log write is caught so it does not abort the save.
                                    if (_EditState == GeneralLibs.EditState.Modifying)
                                    {
                                        string line = string.Format("thêm chi tiết Báo giá khách hàng tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}", CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime),
                                            chiTietBaoGiaMoi.MaHangKH, chiTietBaoGiaMoi.TenHangKH, chiTietBaoGiaMoi.Gia);
                                        string dataAffected = "";
                                        NhatKySuDung.Insert2DB(cmd, line, dataAffected);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        else if (chiTietMuaHangKH != null)
                        {
                            ChiTietBaoGiaKhachHang chiTietBaoGiaCanSua = chiTietMuaHangKH;
                            
                            //Ghi log              
                            string line = "";
                            DataRow drOld = null;
                            try
                            {
                                // Finds the row's values from the last load or save. With no
                                // match, indexing [0] throws, the catch leaves drOld null, and the
                                // log line is just "sửa" with no old values.
                                drOld = this._DtSourceOriginal.Select(String.Format("ID = '{0}'", chiTietBaoGiaCanSua.ID))[0];
                            }
                            catch (Exception ex)
                            {

                            }
                            line = "sửa";
                            if (drOld != null)
                            {
                                line = line + string.Format(" chi tiết Báo giá khách hàng tạo ngày: {0}, hàng: {1}, NCC: {2}, giá: {3}", CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime),
                                    CommonLib.ConvertToString(drOld["MaHangKH"]), CommonLib.ConvertToString(drOld["TenHangKH"]), CommonLib.ConvertToDecimal(drOld["Gia"]));
                            }

                            if (chiTietMuaHangKH != null)
                            {
                                // Setting the price of an existing detail to exactly 0 deletes
                                // that detail instead of updating it. The delete call takes the
                                // row and the command, so it runs inside this transaction.
                                if (CommonLib.ConvertToDecimal(dr["Gia"]) == 0)
                                {
                                    try
                                    {
                                        if (_EditState == GeneralLibs.EditState.Modifying)
                                        {
                                            string dataAffected = string.Format("chi tiết Báo giá khách hàng: hàng: {0}, NCC: {1}, giá: {2}", CommonLib.ConvertToString(dr["MaHangKH"]),
                                                CommonLib.ConvertToString(dr["TenHangKH"]), CommonLib.ConvertToDecimal(dr["Gia"]));
                                            NhatKySuDung.Insert2DB(cmd, "Xóa", dataAffected);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                    Lists.DanhMucChiTietBaoGiaKhachHang.Instance.DeleteChiTietBaoGiaKhachHangFromDB(cmd, dr);

                                }
                                else
                                {

                                    //Ghi log
                                    try
                                    {
                                        // The log pairs the old values in line with the new values
                                        // in dataAffected. Example: a price changed from 10000 to
                                        // 12000 logs "... giá: 10000" then "thành ... giá: 12000".
                                        if (_EditState == GeneralLibs.EditState.Modifying)
                                        {
                                            string dataAffected = string.Format("thành hàng: {0}, NCC: {1}, giá: {2}", CommonLib.ConvertToString(dr["MaHangKH"]),
                                                CommonLib.ConvertToString(dr["TenHangKH"]), CommonLib.ConvertToDecimal(dr["Gia"]));
                                            NhatKySuDung.Insert2DB(cmd, line, dataAffected);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // Every editable field is copied from the grid row before the
                                    // update, not only the changed ones.
                                    chiTietBaoGiaCanSua.BaoGiaID = this._BaoGiaID;

                                    chiTietBaoGiaCanSua.VatTuHanghoaID = CommonLib.ConvertToGuid(dr["VatTuHangHoaID"]);
                                    chiTietBaoGiaCanSua.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(dr["DoiTuongNghiepVuID"]);
                                    chiTietBaoGiaCanSua.MaHangKH = CommonLib.ConvertToString(dr["MaHangKH"]);
                                    chiTietBaoGiaCanSua.TenHangKH = CommonLib.ConvertToString(dr["TenHangKH"]);
                                    chiTietBaoGiaCanSua.Gia = CommonLib.ConvertToDecimal(dr["Gia"]);

                                    chiTietBaoGiaCanSua.UpdateToDB(cmd);
                                }
                            }
                        }
                        // The counter advances only for rows actually processed, while the total
                        // counts all rows. Example: 3 changed rows out of 10 ends at "3/10".
                        BasicForms.FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++i, _DsBaoGia.A0_ChiTietBaoGia.Rows.Count);
                    }
                }
                // A new row takes its detail's ID, so a later save finds and updates that detail.
                foreach (DictionaryEntry moi in idChiTietMoi) ((DataRow)moi.Key)["ID"] = moi.Value;
                // Accepting marks all rows Unchanged, so saving again without further edits writes
                // no details.
                _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                tran.Commit();

                try
                {
                    // Rebuilds the snapshot from the saved rows so the next save's log lines show
                    // these values as the old ones.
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
                // Rollback undoes the header write as well as the details. SQL errors are turned
                // into a message through GetSqlExceptionMessage before rethrowing.
                tran.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                tran.Rollback();
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
                // Runs on success and failure alike, closing the connection and hiding the
                // progress display.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Editing needs the quote-editing right and, for a stored quote, an end date not yet past.
        /// Example: a quote that ended yesterday returns false. A quote not in the catalog, or one
        /// with no end date (the lifted comparison is false), returns true.
        /// </summary>
        protected override bool AllowEdit()
        {
            if (!CustomSecurity.UserList.CheckQuyenChinhBaoGia()) return false;
            BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
            try
            {
                if (baoGia != null && baoGia.NgayKetThuc < DateTime.Now) return false;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                _EditState = editState;
                // The base settings are applied first and then overridden per state below.
                base.SetEditState(editState);
                switch (editState)
                {
                    // Both edit states unlock the header dates and description and enable Excel
                    // import. Save still depends on the user's edit privilege, and the creation
                    // date stays read-only in every state.
                    case GeneralLibs.EditState.CreatingNew:
                    case GeneralLibs.EditState.Modifying:
                        this.btnSave.Enabled = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit);
                        this.btnPrint.Enabled = false;
                        this.btnEdit.Enabled = false;
                        this.btnExportToExcel.Enabled = false;
                        this.btnReadFromExcelFile.Enabled = true;
                        this.ngayBatDau.Properties.ReadOnly = false;
                        this.ngayKetthuc.Properties.ReadOnly = false;
                        this.ngayTao.Properties.ReadOnly = true;
                        this.txtDienGiai.Properties.ReadOnly = false;
                        break;

                    // View state mirrors the edit states: Save and import are off; Print, Edit and
                    // export are on; all header fields are read-only.
                    case GeneralLibs.EditState.Undefined:
                        this.btnSave.Enabled = false;
                        this.btnPrint.Enabled = true;
                        this.btnEdit.Enabled = true;
                        this.btnExportToExcel.Enabled = true;
                        this.btnReadFromExcelFile.Enabled = false;
                        this.ngayBatDau.Properties.ReadOnly = true;
                        this.ngayKetthuc.Properties.ReadOnly = true;
                        this.ngayTao.Properties.ReadOnly = true;
                        this.txtDienGiai.Properties.ReadOnly = true;
                        break;

                }
                // The name search stays usable in every state, including view, since it only
                // filters the grid.
                txtTimTenHang.Enabled = btnTimTenHang.Enabled = true;
                txtTimTenHang.Properties.ReadOnly = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }
        /// <summary>
        /// Builds an empty table with one text column and two decimal columns.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();

            table.Columns.Add("Mã hàng", typeof(string));
            table.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            table.Columns.Add("Giá bán khuyến mại", typeof(decimal));

            return table;
        }

        protected override void ImportFromExcel()
        {
            // Without the quote-editing right the import does nothing and shows nothing.
            if (!CustomSecurity.UserList.CheckQuyenChinhBaoGia()) return;
            Hashtable htNameField = new Hashtable();
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress(status: "Đang đọc dữ liệu từ file excel");
                DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // A sheet with fewer than 6 columns ends the import without a message.
                if (dt.Columns.Count < 6) return;
                BasicForms.FrmProgressBar.StartShowProgress();
                // The reason column is added before Clone, so the table of rejected rows carries
                // it too.
                dt.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                DataTable dtNG = dt.Clone();
                int Count = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    try
                    {
                        Lists.VatTuHangHoa vatTuHangHoa = null;
                        DoiTuongNghiepVu doiTuongNghiepVu = null;

                        // Sheet columns come by position: Column2 is the item code, Column3 the
                        // item name, Column6 the price, and Column7 the partner code or name.
                        string Ma = CommonLib.ConvertToString(dt.Rows[i]["Column2"].ToString().Trim());
                        string Ten = CommonLib.ConvertToString(dt.Rows[i]["Column3"].ToString().Trim());
                        decimal Gia = CommonLib.ConvertToDecimal(dt.Rows[i]["Column6"].ToString().Trim());
                        string Ma_KH = CommonLib.ConvertToString(dt.Rows[i]["Column7"].ToString().Trim());

                        try
                        {
                            // A failed lookup is swallowed, so the row is then reported as not
                            // found rather than stopping the import.
                            vatTuHangHoa = Lists.DanhMucVatTuHangHoa.GetByMaOrTenHangKH(Ma, Ten);
                        }
                        catch (Exception ex) { }
                        try
                        {
                            doiTuongNghiepVu = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByMaORTen(Ma_KH);
                        }
                        catch (Exception ex) { }

                        // A row is taken only when the item and partner are both found, the
                        // partner is a customer, and the price is above 0.
                        if (vatTuHangHoa != null && doiTuongNghiepVu != null && CommonLib.ConvertToBool(doiTuongNghiepVu.LaKhachHang) && Gia > 0)
                        {
                            // Rows are matched on quote, item and partner together. No match adds
                            // a new row (state Added); exactly one match has its price overwritten
                            // (state Modified). More than one match changes nothing but still
                            // counts as processed. The next save writes these rows.
                            var arrRows = _DsBaoGia.A0_ChiTietBaoGia.Select(string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}' AND DoiTuongNghiepVuID = '{2}'",
                                _BaoGiaID, vatTuHangHoa.ID, doiTuongNghiepVu.ID));
                            if (arrRows.Length == 0)
                            {
                                DataRow newRow = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                newRow["BaoGiaID"] = _BaoGiaID;
                                newRow["MaHangKH"] = vatTuHangHoa.Ma;
                                newRow["TenHangKH"] = doiTuongNghiepVu.Ma;
                                newRow["VatTuHangHoaID"] = vatTuHangHoa.ID;
                                newRow["DoiTuongNghiepVuID"] = doiTuongNghiepVu.ID;
                                newRow["Gia"] = Gia;
                                _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(newRow);
                            }
                            else if (arrRows.Length == 1)
                            {
                                arrRows[0]["BaoGiaID"] = _BaoGiaID;
                                arrRows[0]["MaHangKH"] = vatTuHangHoa.Ma;
                                arrRows[0]["TenHangKH"] = doiTuongNghiepVu.Ma;
                                arrRows[0]["VatTuHangHoaID"] = vatTuHangHoa.ID;
                                arrRows[0]["DoiTuongNghiepVuID"] = doiTuongNghiepVu.ID;
                                arrRows[0]["Gia"] = Gia;
                            }

                            Count += 1;
                            BasicForms.FrmProgressBar.Status = "Đã xử lý được : " + Count + " hàng.";
                            continue;// Nếu thỏa mãn thì sang hàng tiếp theo
                        }

                        // A row with code, name and partner all blank is treated as an empty line
                        // and dropped without a reason.
                        if (Ma != "" || Ten != "" || Ma_KH != "")
                        {
                            // Không đủ điều kiện
                            if (vatTuHangHoa == null) dt.Rows[i]["LyDoKhongDocDuoc"] += "Không tìm thấy hàng hóa; ";
                            if (doiTuongNghiepVu == null) dt.Rows[i]["LyDoKhongDocDuoc"] += "Không tìm thấy đối tác; ";
                            if (doiTuongNghiepVu != null && !CommonLib.ConvertToBool(doiTuongNghiepVu.LaKhachHang)) dt.Rows[i]["LyDoKhongDocDuoc"] += "Đối tác này không phải khách hàng; ";
                            if (Gia <= 0) dt.Rows[i]["LyDoKhongDocDuoc"] += "Hàng hóa có giá <= 0; ";
                            dtNG.ImportRow(dt.Rows[i]);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An error on any row ends the whole import. Rows merged before it stay in
                        // the grid table.
                        if (ex is CustomException) throw ex;
                        throw new Exception(ex.Message);
                    }
                }

                // With no rejected rows the import ends without asking about export.
                if (dtNG.Rows.Count <= 0) return;
                if (MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    ExportToExcel.ExportDataToExcel(dtNG, "Những hàng không đọc thành công");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        protected override void Print()
        {
        }

        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            // Print preview is of the grid view as currently shown, including any active name
            // filter.
            customGridKhoanMuc.gridViewKhoanMuc.ShowPrintPreview();
        }

        private void ngayKetthuc_QueryCloseUp(object sender, CancelEventArgs e)
        {
            // Closing the date popup marks the next value change as picked from the calendar.
            _ShowPopupDatetime = true;
        }

        private void ngayKetthuc_EditValueChanged(object sender, EventArgs e)
        {
            // Only a popup-picked end date is moved to the end of its day by DateTimeToEndDay. The
            // flag is cleared after every change, so typed dates are kept as entered.
            if (_ShowPopupDatetime) ngayKetthuc.EditValue = GeneralLibs.CommonLib.DateTimeToEndDay(ngayKetthuc.DateTime);
            _ShowPopupDatetime = false;
        }

        protected override void Edit()
        {
            try
            {
                // The log entry is written after the base switch to editing, naming the quote by
                // its creation time.
                base.Edit();
                //Ghi log
                NhatKySuDung.Insert2DB("Sửa", string.Format("báo giá khách hàng tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Save()
        {
            try
            {
                if (!CustomSecurity.UserList.CheckQuyenChinhBaoGia()) return;
                // Moves focus to Save so the editor being typed in posts its value before the
                // checks read it.
                btnSave.Focus();
                GeneralLibs.EditState trangThaiTruocKhiLuu = _EditState;
                // If CheckFullInfo or SetProperties throws, the catch below shows the error, the
                // state stays as it was, and nothing is committed.
                if ((_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                    && CustomSecurity.User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.Edit))
                {
                    //Check
                    CheckFullInfo();
                    //Write to database
                    SetProperties();
                    // The state becomes LOAD before the log step below runs, so the log reads the
                    // state from before the save.
                    SetEditState(EditState.Undefined);
                }
                // Ghi Log
                if (trangThaiTruocKhiLuu == GeneralLibs.EditState.CreatingNew)
                    NhatKySuDung.Insert2DB("Tạo", string.Format("báo giá khách hàng tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime)));
                else if (trangThaiTruocKhiLuu == GeneralLibs.EditState.Modifying)
                    NhatKySuDung.Insert2DB("Lưu sửa ", string.Format("báo giá khách hàng tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(this.ngayTao.DateTime)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Called by the grid when a row is removed. The detail is deleted from the database at
        /// once, outside any save transaction. Item and partner codes are looked up only for the
        /// log; a failed lookup leaves that part of the log blank.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            string vatTuHanghoaID = "";
            string doiTuongNghiepVuID = "";
            
            try
            {
                //Ghi log
                try
                {
                    Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHanghoaID"]));
                    if (vatTuHangHoa != null) vatTuHanghoaID = vatTuHangHoa.Ma;
                }
                catch (Exception ex)
                {

                }

                try
                {
                    DoiTuongNghiepVu doiTuongNghiepVu = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]));
                    if (doiTuongNghiepVu != null) doiTuongNghiepVuID = doiTuongNghiepVu.Ma;
                }
                catch (Exception ex)
                {

                }

                string dataAffected = string.Format("chi tiết Báo giá khách hàng: hàng: {0}, NCC: {1}, giá: {2}", vatTuHanghoaID, doiTuongNghiepVuID,
                    CommonLib.ConvertToDecimal(row["Gia"]));
                NhatKySuDung.Insert2DB("Xóa", dataAffected);
                // Any error in the log or the delete is swallowed, so a failed delete gives the
                // user no message.
                Lists.DanhMucChiTietBaoGiaKhachHang.Instance.DeleteChiTietBaoGiaKhachHangFromDB(row);
            }
            catch (Exception ex)
            {
                
            }
        }

        protected override void Export2Excel()
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "Excel file (*.xls)|*.xls";
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Numbers are switched to the format without separators only while exporting,
                    // then the grid's normal formatting is restored.
                    FrmBase.FormatNumberKhongCoDau(customGridKhoanMuc.gridViewKhoanMuc);
                    customGridKhoanMuc.gridViewKhoanMuc.ExportToXls(save.FileName, false);
                    FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                    if (System.Windows.Forms.MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        ExportToExcel.OpenFolderAndSelectFile(save.FileName);
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnTimTenHang_Click(object sender, EventArgs e)
        {
            string ten = txtTimTenHang.Text;
            // An empty box clears the filter and shows all rows again.
            if (ten == "") customGridKhoanMuc.gridViewKhoanMuc.ActiveFilter.Clear();
            else
            {
                // Filters on the item name from the load query. Single quotes are doubled so a
                // name containing one still makes a valid filter: O'Neil becomes '%O''Neil%'.
                customGridKhoanMuc.gridViewKhoanMuc.ActiveFilterString = string.Format("[Ten] LIKE '%{0}%'", ten.Replace("'", "''"));
            }
        }

    }
}
