/*
 * Loads, edits and saves a BaoGia record together with two child tables of _DsBaoGia:
 * A0_BaoGiaDoiTuong, with one Checked row per entry from
 * DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap, and A0_ChiTietBaoGia, with one Gia row per item
 * from GetDanhMucHangHoaDangSuDung. A constructor fixes _BaoGiaID and _EditState, and the Load
 * handler then fills both tables from stored data and binds them to the two grids. The user
 * changes Checked flags and prices by hand or through ImportFromExcel. SetProperties then writes
 * the header and every row whose RowState is not Unchanged, all inside one SQL transaction. The
 * form overrides hooks of FrmEditBaoGia (CheckFullInfo, SetProperties, AllowEdit, SetEditState,
 * ImportFromExcel, Edit, Save), and the base class decides when they run.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using CustomSecurity;
using GeneralLibs;
using BasicForms;
using Lists;

namespace ListForms
{
    public partial class FrmEditBaoGiaNhaCungCap : FrmEditBaoGia
    {
        /// <summary>
        /// Key shared by the header and by every child row built in Load, ImportFromExcel and
        /// SetProperties. After a constructor has run it is never Guid.Empty.
        /// </summary>
        private Guid _BaoGiaID = Guid.Empty;
        /// <summary>
        /// Set when the end-date popup closes and cleared by the next EditValueChanged, so only a
        /// value picked from the popup is moved to the end of its day.
        /// </summary>
        private bool _ShowPopupDatetime = false;
     /// <summary>
        /// Chế độ sinh mới
        /// </summary>
        /// <param name="baoGiaID"></param>
        public FrmEditBaoGiaNhaCungCap(Guid baoGiaID)
        {
            // Runs first so that the controls and _DsBaoGia exist before any state is set.
            InitializeComponent();

            // A non-empty id opens an existing record in Modifying state. For an empty id, a fresh
            // sequential id is made and the record is inserted only when SetProperties finds
            // nothing stored under it.
            if (baoGiaID != Guid.Empty)
            {
                _BaoGiaID = baoGiaID;
                // Keeps the loaded record in the inherited _BaoGia field. Load reads the header
                // again by _BaoGiaID and does not use this object.
                _BaoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                _EditState = EditState.Modifying;
            }
            else
            {
                // The new id is already used as BaoGiaID on every child row that Load builds,
                // before anything is saved.
                _BaoGiaID = CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Chế độ xem bằng
        /// </summary>
        /// <param name="BaoGia"></param>
        public FrmEditBaoGiaNhaCungCap(BaoGia BaoGia)
        {
            // Opens a given record read-only in Saved state. A null record falls back to creating
            // a new one, as the Guid constructor does.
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
        /// Fills the header editors and both child tables, then binds the tables to the grids.
        /// Every failure inside is shown and logged rather than thrown, so the form still opens,
        /// possibly with partial data.
        /// </summary>
        private void FrmEditBaoGia_Load(object sender, EventArgs e)
        {
            // Stops here in the designer so that no database or catalogue calls are made at design
            // time.
            if (DesignMode)
                return;
            try
            {
                // Makes the auto-filter row of the item grid match substrings in every column, not
                // just prefixes.
                foreach (DevExpress.XtraGrid.Columns.GridColumn gridColumn in this.gridViewHangHoa.Columns)
                {
                    gridColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }
                FrmProgressBar.StartShowProgress();

                //Tìm tất cả tên nhà cung cấp
                using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        conn.Open();
                        SqlCommand cmd = conn.CreateCommand();

                        int count = 0;
                        int countMax = 0;
                        try
                        {
                            // Used only for the progress text. If the count fails it stays 0 and
                            // the status reads, for example, "12/0".
                            countMax = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
                        }
                        catch (Exception)
                        { }

                        //báo giá
                        if (_BaoGiaID != Guid.Empty && (_EditState == EditState.Saved || _EditState == EditState.Modifying))
                        {
                            BaoGia bg = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                            if (bg != null)
                            {
                                // Each stored date is copied only when present, so a missing date
                                // leaves its editor empty.
                                if (bg.NgayTao != null)
                                    ngayTao.DateTime = (DateTime)bg.NgayTao;
                                if (bg.NgayBatDau != null)
                                    ngayBatDau.DateTime = (DateTime)bg.NgayBatDau;

                                if (bg.NgayKetThuc != null)
                                    ngayKetthuc.DateTime = (DateTime)bg.NgayKetThuc;

                                txtDienGiai.EditValue = bg.DienGiai;
                            }
                            else
                            {
                                FrmWarning.Show("Sự cố", "Có sự cố khi Load báo giá");
                            }
                        }
                        else//mặc định tạo mới
                        {
                            // A new record takes the current time as its creation time and starts
                            // with empty start and end dates, which CheckFullInfo requires before
                            // a save.
                            ngayTao.DateTime = DateTime.Now;
                            ngayBatDau.EditValue = null;
                            ngayKetthuc.EditValue = null;
                            txtDienGiai.EditValue = "";
                        }

                        //nhà cung cấp
                        foreach (DoiTuongNghiepVu dichVu in DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap())
                        {
                            if (dichVu != null)
                            {
                                DataRow thirdRow = _DsBaoGia.A0_BaoGiaDoiTuong.NewRow();
                                thirdRow["BaoGiaID"] = _BaoGiaID;
                                thirdRow["DoiTuongNghiepVuID"] = dichVu.ID;
                                thirdRow["MaDoiTac"] = dichVu.Ma;
                                thirdRow["TenDoiTac"] = dichVu.Ten;

                                BaoGiaDoiTuong bgdt = DanhMucBaoGiaDoiTuong.Instance.GetByIDs(_BaoGiaID, dichVu.ID);
                                if (bgdt != null)
                                {
                                    thirdRow["Checked"] = bgdt.Checked;
                                }
                                else
                                {
                                    thirdRow["Checked"] = false;
                                }

                                _DsBaoGia.A0_BaoGiaDoiTuong.Rows.Add(thirdRow);
                            }
                        }

                        // Adds one row per item in use. Gia comes from the stored
                        // ChiTietBaoGiaNhaCungCap or is 0 when none exists. For example, an item
                        // never priced shows 0 and is hidden by the "Gia > 0" filter.
                        foreach (Lists.VatTuHangHoa hangHoa in DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung())
                        {
                            try
                            {
                                if (hangHoa != null)
                                {
                                    DataRow thirdRow = _DsBaoGia.A0_ChiTietBaoGia.NewRow();
                                    thirdRow["BaoGiaID"] = _BaoGiaID;
                                    thirdRow["VatTuHangHoaID"] = hangHoa.ID;
                                    thirdRow["Ma"] = hangHoa.Ma;
                                    thirdRow["Ten"] = hangHoa.Ten;
                                    thirdRow["MaHangKH"] = hangHoa.MaHangKH;
                                    thirdRow["DonViTinh"] = hangHoa.DonViTinh;
                                    thirdRow["TenHangKH"] = hangHoa.TenHangKH;

                                    ChiTietBaoGiaNhaCungCap ctbg = DanhMucChiTietBaoGiaNhaCungCap.Instance.GetByIDs(_BaoGiaID, hangHoa.ID);
                                    if (ctbg != null)
                                    {
                                        thirdRow["Gia"] = ctbg.Gia;
                                    }
                                    else
                                    {
                                        thirdRow["Gia"] = 0;
                                    }
                                    _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(thirdRow);

                                    FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++count, countMax);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // SQL errors are turned into a CustomException with a readable
                                // message. Other errors are rethrown without their original type
                                // and are caught by the handler below.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;
                                throw new Exception(ex.Message);
                            }
                        }

                        // Marks every item row Unchanged, so that SetProperties later sends only
                        // the rows the user or the import changed afterwards. A0_BaoGiaDoiTuong is
                        // not accepted here, so its rows stay Added and each one passes the
                        // RowState test in SetProperties.
                        _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();
                        _DsBaoGia.A0_BaoGia.AcceptChanges();

                        // Binds the grids straight to the tables, replacing the binding source set
                        // in the designer.
                        this.gridControlHangHoa.DataSource = _DsBaoGia.A0_ChiTietBaoGia;
                        this.gridControlNhaCungCapThamGia.DataSource = _DsBaoGia.A0_BaoGiaDoiTuong;

                        // Applies the read-only or editable layout that matches the state chosen
                        // by the constructor.
                        SetEditState(_EditState);
                        FrmBase.FormatNumberInGridView(gridViewHangHoa);
                        FrmBase.FormatNumberInGridView(gridViewNhaCungCapThamGia);
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
                
                FrmProgressBar.FinishShowProgress();
                // The BeginInit/EndInit pair makes the grid reinitialise after its data source has
                // been replaced.
                this.gridControlHangHoa.BeginInit();
                this.gridControlHangHoa.EndInit();
                FrmBase.FormatNumberInGridView(this.gridViewHangHoa);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns true only when both dates are filled in, the start is not later than the end,
        /// and at least one entry is checked. Otherwise it throws a CustomException marked as a
        /// user error.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool hasContract = false;

                // Tests the editor's text rather than DateTime, because an empty DateEdit still
                // reports a default DateTime.
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu báo giá", ExceptionType.GeneralUserError);

                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc báo giá", ExceptionType.GeneralUserError);

                // Equal start and end pass. For example, start 10:00 and end 09:00 on the same day
                // fail.
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu báo giá phải sau ngày giờ kết thúc", ExceptionType.GeneralUserError);

                // Stops at the first checked row. The cast relies on Load and chkChooseAll storing
                // a bool in every row.
                foreach (DataRow row in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    if ((bool)row["Checked"] == true)
                    {
                        hasContract = true;
                        break;
                    }
                }

                if (hasContract == false)
                    throw new CustomException("Chưa nhập khách hàng nào được tham gia báo giá", ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is rethrown as a
                // plain Exception that keeps only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            return true;
        }

        /// <summary>
        /// Writes the header and the changed child rows through one command bound to one
        /// transaction. On any exception everything is rolled back and the exception is rethrown,
        /// and the connection and progress window are closed in every case.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();

                SqlCommand cmd = conn.CreateCommand();
                // Every write below must use this command so that it joins the transaction. Commit
                // or Rollback covers all of them.
                cmd.Transaction = trans;

                // Whether a stored header exists decides between update and insert. NgayTao is
                // written only on insert, so an update keeps the stored creation time.
                BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);
                if (baoGia != null)
                {
                    {
                        baoGia.ID = _BaoGiaID;

                        baoGia.NgayBatDau = ngayBatDau.DateTime;
                        baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                        baoGia.DienGiai = (string)txtDienGiai.EditValue;
                        // Both paths set LoaiBaoGia to 1.
                        baoGia.LoaiBaoGia = 1;

                        baoGia.UpdateToDB(cmd);
                    }
                }
                else
                {
                    baoGia = DanhMucBaoGia.Instance.NewDoiTuong();

                    baoGia.ID = _BaoGiaID;

                    baoGia.NgayBatDau = ngayBatDau.DateTime;
                    baoGia.NgayKetThuc = ngayKetthuc.DateTime;
                    baoGia.DienGiai = (string)txtDienGiai.EditValue;
                    baoGia.LoaiBaoGia = 1;
                    baoGia.NgayTao = ngayTao.DateTime;

                    baoGia.InsertToDB(cmd);
                }

                DanhMucDoiTuong.ReloadAllDanhMuc();

                //Lưu các báo giá đối tượng
                FrmProgressBar.Status = string.Format("Đang xử lý lưu NCC", new object[] { });
                foreach (DataRow row in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                    // Only rows holding a bool Checked that have changed since the last
                    // AcceptChanges are considered. Together with the lookup below they give four
                    // cases: no link and checked means insert, no link and unchecked means skip,
                    // link and unchecked means delete, link and checked means no write.
                    if (row["Checked"] is bool && row.RowState != DataRowState.Unchanged)
                    {
                        string filter = string.Format("BaoGiaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", _BaoGiaID, row["DoiTuongNghiepVuID"]);
                        // Looks up the stored link for this record and entry. Its presence picks
                        // the branch below.
                        BaoGiaDoiTuong bgdt = DanhMucBaoGiaDoiTuong.Instance.GetByIDs(_BaoGiaID, (Guid)row["DoiTuongNghiepVuID"]);

                        if (bgdt == null)
                        {
                            //check có khuyến mại thì mới thêm vào
                            if ((bool)row["Checked"])
                            {
                                BaoGiaDoiTuong item = DanhMucBaoGiaDoiTuong.Instance.NewDoiTuong();
                                item.BaoGiaID = _BaoGiaID;
                                item.DoiTuongNghiepVuID = CommonLib.ConvertToGuid(row["DoiTuongNghiepVuID"]);
                                item.Checked = (bool)row["Checked"];
                                item.InsertToDB(cmd);

                                try
                                {
                                    // An insert is written to the usage log only while modifying
                                    // an existing record, not while creating one. A failure while
                                    // logging is ignored, so it does not abort the save.
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string xmlInfo = string.Format("sửa Báo giá NCC tạo ngày: {0} start {3} - end {4}, thêm NCC: {1}{2}", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayTao), CommonLib.ConvertToString(row["MaDoiTac"]), "", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayBatDau), CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayKetThuc));
                                        NhatKySuDung.Insert2DB(cmd, xmlInfo, "");
                                    }
                                }
                                catch (Exception ex)
                                { }
                            }
                        }
                        else if (bgdt != null)
                        {
                            // A stored link whose row is now unchecked is logged and then deleted.
                            // The log entry is written first, while the row's values are still at
                            // hand.
                            if ((bool)row["Checked"] == false)
                            {
                                //xóa nếu chuyển checked
                                try
                                {
                                    string xmlInfo = string.Format("xóa Báo giá NCC tạo ngày: {0} start {3} - end {4}, xóa NCC: {1}{2}", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayTao), CommonLib.ConvertToString(row["MaDoiTac"]), "", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayBatDau), CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayKetThuc));
                                    NhatKySuDung.Insert2DB(cmd, xmlInfo, "");
                                }
                                catch (Exception ex)
                                { }

                                // DeleteFromDB runs on cmd, inside the save transaction.
                                bgdt.DeleteFromDB(cmd);
                            }
                        }
                    }
                }

                FrmProgressBar.Status = string.Format("Đang xử lý lưu chi tiết báo giá", new object[] { });
                int count = 0;
                foreach (DataRow row in _DsBaoGia.A0_ChiTietBaoGia.Rows)
                {
                    // Only rows holding a decimal Gia that have changed are written, so untouched
                    // items cost no database call.
                    if (row["Gia"] is decimal && row.RowState != DataRowState.Unchanged)
                    {
                        ChiTietBaoGiaNhaCungCap ctBaoGia = DanhMucChiTietBaoGiaNhaCungCap.Instance.GetByIDs(_BaoGiaID, (Guid)row["VatTuHangHoaID"]);

                        // With no stored price the row is inserted only when Gia > 0. For example,
                        // a new row edited to 0 or to -5 produces no write.
                        if (ctBaoGia == null)
                        {
                            //nếu giá > 0 thì mới thêm vào báo giá
                            if (CommonLib.ConvertToDecimal(row["Gia"]) > 0)
                            {
                                ChiTietBaoGiaNhaCungCap item = DanhMucChiTietBaoGiaNhaCungCap.Instance.NewDoiTuong();
                                item.BaoGiaID = _BaoGiaID;
                                item.VatTuHanghoaID = CommonLib.ConvertToGuid(row["VatTuHangHoaID"]);
                                item.MaHangKH = CommonLib.ConvertToString(row["MaHangKH"]);
                                item.TenHangKH = CommonLib.ConvertToString(row["TenHangKH"]);
                               
                                item.Gia = CommonLib.ConvertToDecimal(row["Gia"]);
                                item.InsertToDB(cmd);

                                try
                                {
                                    if (_EditState == EditState.Modifying)
                                    {
                                        string xmlInfo = string.Format("sửa Báo giá NCC tạo ngày: {0} start {3} - end {4}, thêm hàng: {1} giá: {2}", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayTao), CommonLib.ConvertToString(row["Ma"]), item.Gia, CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayBatDau), CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayKetThuc));  //nếu là thêm mới
                                        NhatKySuDung.Insert2DB(cmd, xmlInfo, "");
                                    }
                                }
                                catch (Exception ex)
                                { }
                            }
                        }
                        else if (ctBaoGia != null)
                        {
                            // With a stored price, 0 deletes the stored detail, and any other
                            // value (negatives included) updates it. Both cases are logged
                            // whatever the edit state.
                            ChiTietBaoGiaNhaCungCap item = ctBaoGia;

                            if (CommonLib.ConvertToDecimal(row["Gia"]) == 0)
                            {
                                try
                                {
                                    string xmlInfo = string.Format("xóa Báo giá NCC tạo ngày: {0} start {3} - end {4}, hàng: {1} giá: {2}", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayTao), CommonLib.ConvertToString(row["Ma"]), item.Gia, CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayBatDau), CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayKetThuc));
                                    NhatKySuDung.Insert2DB(cmd, xmlInfo, "");
                                }
                                catch (Exception ex)
                                { }

                                // DeleteFromDB runs on cmd, inside the save transaction.
                                item.DeleteFromDB(cmd);
                            }
                            else
                            {
                                item.BaoGiaID = _BaoGiaID;
                                item.VatTuHanghoaID = CommonLib.ConvertToGuid(row["VatTuHangHoaID"]);
                                item.MaHangKH = CommonLib.ConvertToString(row["MaHangKH"]);
                                item.TenHangKH = CommonLib.ConvertToString(row["TenHangKH"]);
                               
                                item.Gia = CommonLib.ConvertToDecimal(row["Gia"]);

                                item.UpdateToDB(cmd);

                                try
                                {
                                    string xmlInfo = string.Format("sửa Báo giá NCC tạo ngày: {0} start {3} - end {4}, hàng: {1} thành giá: {2}", CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayTao), CommonLib.ConvertToString(row["Ma"]), item.Gia, CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayBatDau), CommonLib.DateTimeVNGioPhutToString((DateTime)baoGia.NgayKetThuc));
                                    NhatKySuDung.Insert2DB(cmd, xmlInfo, "");
                                }
                                catch (Exception ex)
                                { }
                            }
                        }

                        // Counts only the rows written, against the total row count. For example,
                        // 3 edited rows out of 500 items end on "3/500".
                        FrmProgressBar.Status = string.Format("Đã xử lý {0}/{1} mặt hàng", ++count, _DsBaoGia.A0_ChiTietBaoGia.Rows.Count );
                    }
                }

                // Marks the item rows Unchanged so that a later save does not resend them. This
                // happens before Commit.
                _DsBaoGia.A0_ChiTietBaoGia.AcceptChanges();


                trans.Commit();
            }
            catch (SqlException ex)
            {
                // Every failure rolls back the whole save, header included, so no partial record
                // is left stored.
                if (trans != null)
                    trans.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Editing needs the CheckQuyenChinhBaoGia privilege, and a stored record whose end date
        /// has passed stays locked. For example, an end date of yesterday returns false. When no
        /// record is stored for _BaoGiaID, editing is allowed.
        /// </summary>
        protected override bool AllowEdit()
        {
            if (!UserList.CheckQuyenChinhBaoGia())
                return false;

            BaoGia baogia = DanhMucBaoGia.Instance.GetByID(_BaoGiaID);

            try
            {
                if ((baogia != null && baogia.NgayKetThuc < DateTime.Now) == true)
                    return false;
                return true;
            }
            catch (Exception)
            {
                // Any error during the date test is treated as "not editable".
                return false;
            }
        }

        /// <summary>
        /// Records the new state, lets the base class apply its own layout, and then switches this
        /// form's buttons and editors.
        /// </summary>
        protected override void SetEditState(EditState editState)        
        {
            try
            {
                _EditState = editState;

                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Saving also depends on the ADD right for "FrmEditBaoGia", so a user
                        // without it can edit but cannot save.
                        btnSave.Enabled = User.CurUser.CheckPrivilege("FrmEditBaoGia", CustomSecurity.Right.ADD);
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;

                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        // The creation time stays read-only in every state. It is only ever set by
                        // Load.
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;

                        // Only the item grid's Editable flag is switched here. The entry grid's
                        // Checked column is not changed by this method.
                        gridViewHangHoa.OptionsBehavior.Editable = true;

                        chkChooseAll.Enabled = true;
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
                        
                        gridViewHangHoa.OptionsBehavior.Editable = false;

                        chkChooseAll.Enabled = false;
                        
                        break;
                }

                gridControlHangHoa.Focus();
            }
            catch (Exception ex)
            {
                // Any error here is shown in a message box and not rethrown, so the state switch
                // may stop part way through.
                System.Windows.Forms.MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Builds an empty table with one string column and two decimal columns and returns it.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable result = new DataTable();

            result.Columns.Add("Mã hàng", typeof(string));
            result.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            result.Columns.Add("Giá bán khuyến mại", typeof(decimal));

            return result;
        }

        /// <summary>
        /// Reads a spreadsheet and applies the price in Column6 to the item found by the code in
        /// Column2 or the name in Column3. Rows it cannot use are collected, with a reason, for
        /// optional export. Nothing is saved here: changed rows are written later by SetProperties.
        /// </summary>
        protected override void ImportFromExcel()
        {
            if (!UserList.CheckQuyenChinhBaoGia())
                return;

            Hashtable hashtable = new Hashtable();

            try
            {
                DataTable dtImport;

                try
                {
                    FrmProgressBar.StartShowProgress("Đang đọc dữ liệu từ file excel");
                    dtImport = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                    // An empty or unreadable file ends the import with a message. The finally
                    // block still closes the progress window.
                    if (dtImport == null || dtImport.Rows.Count <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }
                    // A sheet with fewer than six columns ends the import without any message,
                    // because Column6 would not exist.
                    if (dtImport.Columns.Count < 6)
                        return;

                    FrmProgressBar.StartShowProgress();

                    // The reason column is added before Clone so that the table of failed rows has
                    // the same columns plus that reason.
                    dtImport.Columns.Add("LyDoKhongDocDuoc", typeof(string));
                    DataTable dtImportFailed = dtImport.Clone();

                    int countSuccess = 0;
                    for (int i = 0; i < dtImport.Rows.Count; i++)
                    {
                        try
                        {
                            Lists.VatTuHangHoa vatTuHangHoa = null;
                            string ma = CommonLib.ConvertToString(dtImport.Rows[i]["Column2"].ToString().Trim());
                            string tenHangKH = CommonLib.ConvertToString(dtImport.Rows[i]["Column3"].ToString().Trim());
                            decimal gia = CommonLib.ConvertToDecimal(dtImport.Rows[i]["Column6"].ToString().Trim());

                             try
                            {
                               // A failed lookup is ignored and leaves vatTuHangHoa null, so the
                               // line is reported as not found.
                               vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaOrTenHangKH(ma, tenHangKH);
                            }
                            catch (Exception exception)
                            { }

                            // A line is applied only when the item is found and its price is
                            // positive. For example, a found item priced 0 is reported with only
                            // the price reason.
                            if (vatTuHangHoa != null && gia > 0)
                            {
                                // Looks for the grid row of this record and item. Load normally
                                // created one for each item in use, so most matches return exactly
                                // one row.
                                DataRow[] rows = _DsBaoGia.A0_ChiTietBaoGia.Select(string.Format("BaoGiaID = '{0}' AND VatTuHangHoaID = '{1}'", _BaoGiaID, vatTuHangHoa.ID));
                                if (rows.Length == 0)
                                {
                                    // An item outside the in-use list gets a new row holding only
                                    // its keys and Gia. Being Added, it is picked up by
                                    // SetProperties.
                                    DataRow row = _DsBaoGia.A0_ChiTietBaoGia.NewRow();

                                    row["BaoGiaID"] = _BaoGiaID;
                                    row["VatTuHangHoaID"] = vatTuHangHoa.ID;

                                    row["Gia"] = gia;

                                    _DsBaoGia.A0_ChiTietBaoGia.Rows.Add(row);

                                }
                                else if (rows.Length == 1)
                                {
                                    // Assigning Gia marks the row Modified, so SetProperties saves
                                    // it. For example, 12000 over a stored 10000 becomes an
                                    // update. With two or more matches nothing is written, but the
                                    // line is still counted as read.
                                    rows[0]["BaoGiaID"] = _BaoGiaID;
                                    rows[0]["VatTuHangHoaID"] = vatTuHangHoa.ID;

                                    rows[0]["Gia"] = gia;
                                }

                                countSuccess++;
                                FrmProgressBar.Status = "Đã xử lý được : " + countSuccess + " hàng.";
                            }
                            else
                            {
                                // Lines with both code and name blank are skipped without being
                                // reported.
                                if (ma != "" || tenHangKH != "")
                                {
                                    if (vatTuHangHoa == null) dtImport.Rows[i]["LyDoKhongDocDuoc"] += "Không tìm thấy hàng hóa; ";
                                    if (gia <=0) dtImport.Rows[i]["LyDoKhongDocDuoc"] += "Hàng hóa có giá <= 0; ";

                                    dtImportFailed.ImportRow(dtImport.Rows[i]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            throw new Exception(ex.Message);
                        }
                    }

                    // Offers to export the failed lines, each with its reason text.
                    if (dtImportFailed.Rows.Count > 0)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            GeneralLibs.ExportToExcel.ExportDataToExcel(dtImportFailed, "Những hàng không đọc thành công");
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        protected override void Print()
        {
        }

        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            // Previews the item grid as currently shown, with any active filter applied.
            gridControlHangHoa.ShowPrintPreview();
        }

        private void ngayKetthuc_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Fires when the end-date popup closes, before the picked value lands, so the
            // following EditValueChanged knows the value came from the popup.
            _ShowPopupDatetime = true;
        }

        private void ngayKetthuc_EditValueChanged(object sender, System.EventArgs e)
        {
            // Setting EditValue here raises this handler again. The flag is already cleared by
            // then, so the value is adjusted only once. Typed values are never adjusted.
            if (_ShowPopupDatetime)
                ngayKetthuc.EditValue = CommonLib.DateTimeToEndDay(ngayKetthuc.DateTime);
            _ShowPopupDatetime = false;
        }

        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFilter.Checked)
            {
                // Hides items whose price is 0 or negative. Clearing the box removes every filter,
                // including ones set in the auto-filter row.
                this.gridViewHangHoa.ActiveFilterString = "Gia > 0";
            }
            else 
            {
                this.gridViewHangHoa.ActiveFilterString = "";
            }
        }

        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes the box's state into every row. Each row becomes changed, so the next
                // save inserts or deletes links for all entries.
                foreach (DataRow row in _DsBaoGia.A0_BaoGiaDoiTuong.Rows)
                {
                        row["Checked"] = chkChooseAll.Checked;
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Runs the base edit step and then writes a usage-log entry tagged with the creation time.
        /// Any failure is shown and logged rather than thrown.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                base.Edit();
                NhatKySuDung.Insert2DB("Sửa", string.Format("báo giá NCC tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Runs the base save and then writes a usage-log entry whose label depends on _EditState
        /// as read after base.Save returns. Any failure is shown and logged.
        /// </summary>
        protected override void Save()
        {
            try
            {
                base.Save();

                if (_EditState == EditState.CreatingNew)
                    NhatKySuDung.Insert2DB("Tạo", string.Format("báo giá NCC tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
                else if (_EditState == EditState.Modifying)
                    NhatKySuDung.Insert2DB("Cập nhật", string.Format("báo giá NCC tạo ngày: {0}", CommonLib.DateTimeVNGioPhutToString(ngayTao.DateTime)));
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }
    }
}
