/*
 * Edits a time-bound promotion program: a header (code, dates, description), a grid of goods in
 * use with a discount percent and a promotional price, and a grid of customers with a
 * participation flag. The constructors fix the program ID and the edit state. Load fills the
 * dataset tables ChiTietKhuyenMaiTheoThoiGian and DoiTuongKhuyenMai from the catalogs and any
 * stored detail, then calls AcceptChanges so that later edits are the only changed rows. A
 * ColumnChanged handler keeps discount and price in step. CheckFullInfo validates the input, and
 * SetProperties writes the header and the changed rows in one SQL transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Lists;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;

namespace KhuyenMai
{
    public partial class FrmEditKhuyenMaiTheoThoiGian_Simple : FrmEditKhuyenMai
    {
        /// <summary>
        /// Key of the program being edited. It is stamped into every row of both dataset tables and
        /// used for every lookup of stored detail. For a new program it is generated before
        /// anything is saved, so detail rows can carry it before the header row exists in the
        /// database.
        /// </summary>
        private Guid _ChuongTrinhKhuyenMaiID = Guid.Empty;
   
        /// <summary>
        /// Opens a program by ID. A non-empty ID loads the program object and enters Modifying.
        /// Guid.Empty means a new program: a fresh sequential ID is generated and the state is
        /// CreatingNew.
        /// </summary>
        public FrmEditKhuyenMaiTheoThoiGian_Simple(
            Guid chuongTrinhKhuyenMaiID)
        {
            // Runs first so that every control exists before the state fields are set and before
            // Load uses them.
            InitializeComponent();
            if (chuongTrinhKhuyenMaiID != Guid.Empty)
            {
                _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMaiID;
                // The lookup may return null. Load repeats the lookup by ID and shows a warning in
                // that case instead of filling the header.
                _ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);

            
                // Entering Modifying here means SetEditState, called at the end of Load, runs the
                // expiry check from AllowEdit for this program.
                _EditState = EditState.Modifying;
            }
            else
            {
                _ChuongTrinhKhuyenMaiID = GeneralLibs.CustomGuid.NewSequentialId();
              
                _EditState = EditState.CreatingNew;
            }
        }
        /// <summary>
        /// Opens an existing program object in read-only view (Saved state). A null object falls
        /// back to creating a new program with a fresh sequential ID, the same as passing
        /// Guid.Empty to the other constructor.
        /// </summary>
        public FrmEditKhuyenMaiTheoThoiGian_Simple(
             ChuongTrinhKhuyenMai chuongTrinhKhuyenMai)
        {
            InitializeComponent();
            if (chuongTrinhKhuyenMai != null)
            {
                _ChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                
                
                if (chuongTrinhKhuyenMai != null)
                    _ChuongTrinhKhuyenMaiID = chuongTrinhKhuyenMai.ID;
                // Saved state makes the header and both grids read-only until the user presses
                // Edit.
                _EditState = EditState.Saved;
            }
            else
            {
                _ChuongTrinhKhuyenMaiID = GeneralLibs.CustomGuid.NewSequentialId();
                _EditState = EditState.CreatingNew;
            }
        }

        /// <summary>
        /// Builds the whole screen. It configures the two filter dropdowns, fills the header from
        /// the stored program or with defaults, adds one customer row per customer and one goods
        /// row per good in use, then marks everything Unchanged before wiring the recalculation
        /// handler. Errors inside the data step are shown and logged and the form stays open.
        /// </summary>
        private void FrmEditKhuyenMaiTheoThoiGian_Load(object sender, EventArgs e)
        {
            // Skips catalog and database access when the form is hosted by the designer.
            if (DesignMode) return;
            try
            {
                // Both dropdowns display Ten and return the ID as their value, with Ma and Ten as
                // the visible popup columns. Their EditValueChanged handlers rely on that value
                // being a Guid.
                cmbNhọmHang.DataSource = DanhMucNhomVatTuHangHoa.Instance.DataView;
                cmbNhọmHang.DisplayColumn = "Ten";
                cmbNhọmHang.ValueColumn = "ID";
                cmbNhọmHang.AddVisibleColumn("Ma", "Mã");
                cmbNhọmHang.AddVisibleColumn("Ten", "Tên");

                cmbNCC.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                cmbNCC.DisplayColumn = "Ten";
                cmbNCC.ValueColumn = "ID";
                cmbNCC.AddVisibleColumn("Ma", "Mã");
                cmbNCC.AddVisibleColumn("Ten", "Tên");

                // Makes the auto-filter row of the goods grid match by substring. For example,
                // typing "ABC" keeps every row whose cell contains ABC anywhere, not only those
                // starting with it.
                foreach (GridColumn col in gridViewHangHoaKhuyenMai.Columns)
                {
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }

                // The progress window is closed at the line after the inner try/finally, so it is
                // closed even when loading fails and the inner catch has shown the error.
                FrmProgressBar.StartShowProgress();
                SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();

                  

                    
                    // Emptied first so that running the load again does not add a second row for
                    // each good.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();
                    int i = 0;
                    // Total used only in the progress text. With 250 goods in use the status reads
                    // "Đã xử lý 1/250 mặt hàng", then 2/250, and so on.
                    int soHang = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;

                    // A stored program, opened by its object (VIEW) or by its ID (EDIT), shows its
                    // own code and dates; only a new one goes to the else branch.
                    if (
                        _ChuongTrinhKhuyenMaiID != System.Guid.Empty 
                        && _EditState != EditState.CreatingNew)
                    {
                        // Read again from the catalog rather than taken from the constructor, so
                        // both constructors fill the header the same way.
                        ChuongTrinhKhuyenMai chuongTrinhKhuyenMai =
                            DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
                        if (chuongTrinhKhuyenMai != null)
                        {

                            txtMa.EditValue = chuongTrinhKhuyenMai.Ma;
                            ngayTao.DateTime = chuongTrinhKhuyenMai.NgayTao;
                            ngayBatDau.DateTime = chuongTrinhKhuyenMai.NgayBatDau;
                            ngayKetthuc.DateTime = chuongTrinhKhuyenMai.NgayKetThuc;
                            txtDienGiai.EditValue = chuongTrinhKhuyenMai.DienGiai;
                        }
                        else
                        {
                            // Only a warning: loading goes on and the header stays empty, which
                            // CheckFullInfo later rejects when the user saves.
                            FrmWarning.Show("Sự cố", "Có sự cố khi Load chương trình khuyến mại");
                        }
                    }
                    else
                    {
                        // A new program gets a default code from CommonLib built with the "KMTG"
                        // prefix. Creation time is now, and the start and end dates are left empty
                        // so CheckFullInfo forces the user to enter them.
                        txtMa.EditValue = CommonLib.GetSoHieuMacDinhChoChuongTrinhKhuyenMai(0, "Ma", "KMTG", 5, false);
                        ngayTao.DateTime = DateTime.Now;
                        ngayBatDau.EditValue = null;
                        ngayKetthuc.EditValue = null;
                        txtDienGiai.EditValue = "";
                        
                    }
                    // Load danh mục khách hàng
                    foreach (DoiTuongNghiepVu doiTuongNo in DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang())
                    {
                        if (doiTuongNo != null)
                        {
                            // One row per customer. Participation comes from a stored
                            // DoiTuongKhuyenMai for this program and customer, or false when there
                            // is none.
                            DataRow r = dsKhuyenMai.DoiTuongKhuyenMai.NewRow();




                            r["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                            r["DoiTuongNghiepVuID"] = doiTuongNo.ID;
                            r["MaDoiTuong"] = doiTuongNo.Ma;
                            r["TenDoiTuong"] = doiTuongNo.Ten;

                            DoiTuongKhuyenMai doiTuongKhuyenMai =
                                DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, doiTuongNo.ID);

                            // Every customer row gets a bool here, which the (bool) casts in
                            // CheckFullInfo and SetProperties rely on.
                            if (doiTuongKhuyenMai != null)
                            {
                                r["ThamGiaKhuyenMai"] = doiTuongKhuyenMai.ThamGiaKhuyenMai;
                            }
                            else
                            {
                                r["ThamGiaKhuyenMai"] = false;
                            }

                            dsKhuyenMai.DoiTuongKhuyenMai.Rows.Add(r);
                        }
                    }

                    // One row per good in use, carrying code, name and retail price for display.
                    // Discount and promotional price come from a stored detail for this program
                    // and good, if one exists.
                    foreach (VatTuHangHoa hh in
                        DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung()
                        )
                    {
                        try
                        {
                            if (hh != null)
                            {
                                DataRow r = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();

                                r["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                                r["VatTuHangHoaID"] = hh.ID;
                                r["MaHangHoa"] = hh.Ma;
                                r["TenHangHoa"] = hh.Ten;
                                r["GiaBia"] = hh.GiaBia;

                                ChiTietKhuyenMaiTheoThoiGian phuThu =
                                    DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, hh.ID);

                                if (phuThu != null)
                                {
                                    r["ChietKhauKhuyenMai"] = phuThu.ChietKhauKhuyenMai;
                                    r["GiaBanKhuyenMai"] = phuThu.GiaBanKhuyenMai;
                                }
                                else
                                {
                                    // 0 and 0 mark a good with no promotion. SetProperties deletes
                                    // a stored detail whose row ends up as 0 and 0, and inserts a
                                    // new one only when the discount lies strictly between 0 and
                                    // 100.
                                    r["ChietKhauKhuyenMai"] = 0;
                                    r["GiaBanKhuyenMai"] = 0;
                                }

                                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(r);
                                FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, soHang);
                            }
                            
                        }
                        catch (SqlException ex)
                        {
                            // SqlExceptions become CustomException with a readable message,
                            // CustomException passes through, and anything else is rethrown with
                            // only its message. All of them stop the loop and reach the catch
                            // around the data step.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException) throw ex;
                            throw new Exception(ex.Message);
                        }
                    }

                    // Marks all loaded rows Unchanged. SetProperties writes only rows whose
                    // RowState is not Unchanged, so without this every row would be saved even if
                    // nothing was edited.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();
                    dsKhuyenMai.DoiTuongKhuyenMai.AcceptChanges();
                    dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                    // The grids are bound straight to the dataset tables, replacing the designer's
                    // binding to tonKhoBindingSource.
                    gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
                    gridControlKhachHangThamGia.DataSource = dsKhuyenMai.DoiTuongKhuyenMai;
                    // For a Modifying program that has already ended, SetEditState shows a warning
                    // and leaves the controls as they are.
                    SetEditState(_EditState);
                    // Attached after the rows are filled and accepted, so loading stored values
                    // does not start any recalculation.
                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.ColumnChanged += 
                        ChiTietKhuyenMaiTheoThoiGian_ColumnChanged;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    cnn.Close();
                }
                FrmProgressBar.FinishShowProgress();
                gridControlHangHoaKhuyenMai.BeginInit();
                gridControlHangHoaKhuyenMai.EndInit();
                FormatNumberInGridView(gridViewHangHoaKhuyenMai);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Keeps the two promotion columns consistent when one of them is edited. A discount d
        /// gives price = round(GiaBia × (100 − d) / 100, 0); a price p gives d = (GiaBia − p) /
        /// GiaBia × 100. With GiaBia 50,000, a discount of 10 gives 45,000, and a price of 45,000
        /// gives 10. Each write raises this event again for the other column.
        /// </summary>
        private void ChiTietKhuyenMaiTheoThoiGian_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;

                VatTuHangHoa hangHoa = null;
                // The retail price is read from the goods catalog, not from the row's GiaBia
                // column. A row without a Guid in VatTuHangHoaID is ignored.
                if (row["VatTuHangHoaID"] is Guid)
                    hangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid) row["VatTuHangHoaID"]);

                // Goods with a retail price of 0 are never recalculated, which also keeps the
                // divisions below away from zero.
                if (hangHoa != null && hangHoa.GiaBia > 0)
                {
                    switch (e.Column.ColumnName)
                    {
                        case "ChietKhauKhuyenMai":
                            // Only decimal values are handled. A DBNull cell, for example a price
                            // the user has cleared, is left alone.
                            if (row["ChietKhauKhuyenMai"] is decimal
                                    && (decimal) row["ChietKhauKhuyenMai"] != (hangHoa.GiaBia - (decimal) row["ChietKhauKhuyenMai"])/hangHoa.GiaBia)
                            {
                                row["GiaBanKhuyenMai"] = Math.Round(hangHoa.GiaBia*((100 - (decimal) row["ChietKhauKhuyenMai"])/100),0);
                            }
                            break;
                        case "GiaBanKhuyenMai":
                            // Writes the discount only when it differs from the value derived from
                            // the price. When the price was itself just derived from the discount,
                            // this comparison is what normally ends the chain of events.
                            if (row["GiaBanKhuyenMai"] is decimal
                                    && row["ChietKhauKhuyenMai"] is decimal
                                    && (decimal) row["ChietKhauKhuyenMai"] !=
                                            (hangHoa.GiaBia - (decimal) row["GiaBanKhuyenMai"])/hangHoa.GiaBia*100)
                            {
                                row["ChietKhauKhuyenMai"] =
                                    ((hangHoa.GiaBia - (decimal) row["GiaBanKhuyenMai"]) / hangHoa.GiaBia * 100);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Sets or clears participation for every customer row at once. Each row becomes Modified,
        /// so SetProperties inserts or deletes its stored link. Unchecking leaves no participant,
        /// which CheckFullInfo then rejects.
        /// </summary>
        private void chkChooseAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (DataRow r in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    r["ThamGiaKhuyenMai"] = chkChooseAll.Checked;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Validation before saving. Each rule throws a CustomException of type LackOfInputInfo
        /// with its own message, so the user sees the first failed rule only. The method returns
        /// true only after every rule has passed.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                bool thamGiaKM = false;
                bool nhapChietKhauGiaBanKMKhongAm = true;

                // Emptiness is tested on the Text of the controls, so a date editor left blank
                // fails here before its DateTime is compared.
                if (txtMa.Text == "")
                    throw new CustomException("Chưa nhập mã chương trình khuyến mại", ExceptionType.LackOfInputInfo);
                if (ngayBatDau.Text == "")
                    throw new CustomException("Chưa nhập ngày bắt đầu chương trình khuyến mại", ExceptionType.LackOfInputInfo);
                if (ngayKetthuc.Text == "")
                    throw new CustomException("Chưa nhập ngày kết thúc chương trình khuyến mại", ExceptionType.LackOfInputInfo);

                // Start may not be before creation but may equal it, and start may equal end. For
                // example, created 01/06 08:00, start 01/06 08:00 and end 01/06 08:00 all pass.
                if (ngayBatDau.DateTime < ngayTao.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu phải sau ngày tạo chương trình khuyến mại", ExceptionType.LackOfInputInfo);
                if (ngayBatDau.DateTime > ngayKetthuc.DateTime)
                    throw new CustomException("Ngày giờ bắt đầu chương trình khuyến mại phải sau ngày giờ kết thúc", ExceptionType.LackOfInputInfo);

                // The code must be unique among all other programs in the catalog. The current
                // program is skipped by ID, so saving it again under its own code passes. The
                // comparison is exact and case-sensitive.
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    if (ctkm.ID != _ChuongTrinhKhuyenMaiID)
                    {
                        if (ctkm.Ma == txtMa.Text)
                        {
                            
                            throw new CustomException(string.Format("Đã tồn tại mã khuyến mại: {0} trong CSDL.", txtMa.Text),
                                                      ExceptionType.LackOfInputInfo);
                        }
                    }
                }
                foreach (DataRow r in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {

                    
                    // Stops at the first participating customer. At least one is needed.
                    if ((bool)r["ThamGiaKhuyenMai"])
                    {
                        thamGiaKM = true;
                        break;
                    }
                }
                if (!thamGiaKM)
                    throw new CustomException("Chưa nhập khách hàng nào được tham gia chương trình khuyến mại",
                                              ExceptionType.LackOfInputInfo);
                foreach (DataRow r in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                {
                    // A row fails only when both values are decimal and either one is negative.
                    // Rows holding DBNull in either column are not checked.
                    if (r["ChietKhauKhuyenMai"] is decimal && r["GiaBanKhuyenMai"] is decimal
                        && ((decimal) r["ChietKhauKhuyenMai"] < 0 || (decimal) r["GiaBanKhuyenMai"] < 0))
                    {
                        nhapChietKhauGiaBanKMKhongAm = false;
                        break;
                    }
                }
                if (!nhapChietKhauGiaBanKMKhongAm)
                    throw new CustomException("Có Chiết khấu hoặc Giá bán khuyến mại bị âm. Hãy nhập lại",
                                              ExceptionType.LackOfInputInfo);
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
        /// Writes the program in one transaction over a single command: first the header (update or
        /// insert), then the customer links, then the goods details, and finally the commit. Only
        /// rows changed since the last AcceptChanges are touched. Any failure rolls back the
        /// transaction and is rethrown; the connection and the progress window are closed in every
        /// case.
        /// </summary>
        protected override void SetProperties()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            FrmProgressBar.StartShowProgress();
            try
            {
                cnn.Open();
                trans = cnn.BeginTransaction();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = trans;
                // A program found in the catalog is updated, so its NgayTao stays as stored.
                // Otherwise a new one is inserted under the ID chosen in the constructor, with
                // creation time taken from the form.
                ChuongTrinhKhuyenMai ctkm = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
                if (ctkm != null)
                {
                    ctkm.Ma = (string)txtMa.EditValue;
                    ctkm.NgayBatDau = ngayBatDau.DateTime;
                    ctkm.NgayKetThuc = ngayKetthuc.DateTime;
                    ctkm.DienGiai = (string)txtDienGiai.EditValue;
                    // Every save sets KieuKhuyenMai to 0 and clears both NgayBatDauTinhTongTien
                    // and NgayKetThucTinhTongTien.
                    ctkm.KieuKhuyenMai = 0;
                    ctkm.NgayBatDauTinhTongTien = null;
                    ctkm.NgayKetThucTinhTongTien = null;
                    ctkm.UpdateToDB(cmd);
                }
                else
                {
                    ctkm = DanhMucChuongTrinhKhuyenMai.Instance.NewDoiTuong();
                    ctkm.ID = _ChuongTrinhKhuyenMaiID;
                    ctkm.Ma = (string)txtMa.EditValue;
                    ctkm.NgayBatDau = ngayBatDau.DateTime;
                    ctkm.NgayKetThuc = ngayKetthuc.DateTime;
                    ctkm.DienGiai = (string)txtDienGiai.EditValue;
                    ctkm.KieuKhuyenMai = 0;
                    ctkm.NgayTao = ngayTao.DateTime;
                    ctkm.NgayBatDauTinhTongTien = null;
                    ctkm.NgayKetThucTinhTongTien = null;
                    ctkm.InsertToDB(cmd);
                }

                // Catalogs are reloaded after the header write and before the child rows, which
                // look their program up with DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text).
                DanhMucDoiTuong.ReloadAllDanhMuc();
                FrmProgressBar.Status = String.Format("Đang xử lý lưu khách hàng");
                // Lưu khachs
                foreach (DataRow r in dsKhuyenMai.DoiTuongKhuyenMai.Rows)
                {
                    // Only customer rows edited since load or the last save are considered. No
                    // stored link and true inserts a link; a stored link and false deletes it. No
                    // stored link and false, or a stored link and true, writes nothing.
                    if (r["ThamGiaKhuyenMai"] is bool && r.RowState != DataRowState.Unchanged)
                    {
                        string filter =
                            String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                                _ChuongTrinhKhuyenMaiID, r["DoiTuongNghiepVuID"]);

                        DoiTuongKhuyenMai doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid) (r["DoiTuongNghiepVuID"]));
                        if (doiTuongKhuyenMai == null)
                        {
                            if ((bool) r["ThamGiaKhuyenMai"])
                            {
                                DoiTuongKhuyenMai dt = DanhMucDoiTuongKhuyenMai.Instance.NewDoiTuong();
                                dt.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                dt.DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid) r["DoiTuongNghiepVuID"]);
                                dt.ThamGiaKhuyenMai = (bool) r["ThamGiaKhuyenMai"];
                                dt.InsertToDB(cmd);
                            }
                        }
                        else
                        {
                            if (!(bool) r["ThamGiaKhuyenMai"])
                            {
                                DoiTuongKhuyenMai dt = doiTuongKhuyenMai;
                                // DeleteFromDB goes through cmd, like the inserts and updates, so
                                // it is part of the transaction.
                                dt.DeleteFromDB(cmd);
                            }
                        }
                    }
                }

                FrmProgressBar.Status = String.Format("Đang xử lý lưu hàng hóa khuyến mại");

                int i = 0;
                // Only goods rows holding decimals in both columns and changed since the last
                // AcceptChanges are written. A good with no stored detail is inserted only for a
                // discount strictly between 0 and 100, so 0 or 100 is not saved. A stored detail
                // is deleted when both values are 0 and updated otherwise.
                foreach (DataRow r in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                {
                    // Chú ý chỉ những mã hàng có giá bán khuyến mại mới được xữ lý 
                    // và chỉ những dòng có thay đổi trong dataset mới được Update

                    if (r["ChietKhauKhuyenMai"] is decimal 
                        && r["GiaBanKhuyenMai"] is decimal 
                        && r.RowState != DataRowState.Unchanged)
                    {
                        ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMaiTheoThoiGian = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid) r["VatTuHangHoaID"]);
                        if (chiTietKhuyenMaiTheoThoiGian == null)
                        {
                            // Chỉ lưu nếu mã hàng vào đó chưa tồn tại và giá nhập khuyến mại nằm giữa 0 và giá bán lẻ
                            // nếu giá nhập phụ thu bằng giá bán lẻ thì không lưu
                            if (0 < (decimal) r["ChietKhauKhuyenMai"] && (decimal) r["ChietKhauKhuyenMai"] < 100)
                            {
                                ChiTietKhuyenMaiTheoThoiGian tn = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.NewDoiTuong();
                                tn.ChuongTrinhKhuyenMai = DanhMucChuongTrinhKhuyenMai.GetByMa(txtMa.Text);
                                tn.VatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid) r["VatTuHangHoaID"]);
                                tn.ChietKhauKhuyenMai = (decimal) r["ChietKhauKhuyenMai"];
                                tn.GiaBanKhuyenMai = (decimal) r["GiaBanKhuyenMai"];
                                tn.InsertToDB(cmd);
                            }
                        }
                            // Nếu giá nhập vào = 0 và mã hàng có trong CSDL thì thực hiên xóa
                        else
                        {
                            ChiTietKhuyenMaiTheoThoiGian pt =
                                               chiTietKhuyenMaiTheoThoiGian;
                            if ((decimal) r["ChietKhauKhuyenMai"] == 0
                                && (decimal) r["GiaBanKhuyenMai"] == 0)
                            {
                                pt.DeleteFromDB(cmd);
                            }
                            else
                            {
                                pt.ChietKhauKhuyenMai = (decimal) r["ChietKhauKhuyenMai"];
                                pt.GiaBanKhuyenMai = (decimal) r["GiaBanKhuyenMai"];
                                pt.UpdateToDB(cmd);
                            }
                        }
                        // Counts only rows actually written, against the size of the whole table,
                        // for example "Đã xử lý 3/250 mặt hàng".
                        FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Count);
                    }
                }
                // Marks the saved rows Unchanged so that a second save writes nothing again unless
                // more edits are made.
                dsKhuyenMai.DoiTuongKhuyenMai.AcceptChanges();
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();

                trans.Commit();
                // When the form is shown as a modal dialog, setting DialogResult closes it and
                // reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                // The transaction exists only if Open and BeginTransaction succeeded. A failure
                // before that has nothing to roll back.
                if (trans != null) trans.Rollback();
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (trans != null) trans.Rollback();
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Editing is refused only for a stored program whose end is already past. For example, an
        /// end of 10:00 checked at 10:05 returns false. A program not yet in the catalog is always
        /// editable.
        /// </summary>
        protected override bool AllowEdit()
        {
            ChuongTrinhKhuyenMai ctkm = DanhMucChuongTrinhKhuyenMai.Instance.GetByID(_ChuongTrinhKhuyenMaiID);
            try
            {
                if (ctkm != null && ctkm.NgayKetThuc < DateTime.Now)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Applies an edit state to the controls. The check for Modifying comes before anything
        /// else, so an expired program keeps its current state and controls after the warning.
        /// CreatingNew and Modifying unlock the header and both grids; Saved locks them again and
        /// enables printing and export.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {

            try
            {
                
                if (editState == EditState.Modifying && AllowEdit() == false)
                {
                    FrmWarning.Show("Cảnh báo", "Chương trình khuyến mại đã hết hạn.\nBạn không thể sửa chương trình khuyến mại này.");
                    return;

                }

                _EditState = editState;

                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // Save is enabled only for users holding the Edit right on the
                        // "FrmEditKhuyenMaiTheoThoiGian" privilege key.
                        btnSave.Enabled =
                            User.CurUser.CheckPrivilege(
                                                       "FrmEditKhuyenMaiTheoThoiGian",
                                                       CustomSecurity.Right.Edit);
                        btnPrint.Enabled = false;
                        btnEdit.Enabled = false;
                        btnExportToExcel.Enabled = false;
                        btnReadFromExcelFile.Enabled = true;
                        chkChooseAll.Enabled = true;
                        txtMa.Properties.ReadOnly = false;
                        ngayBatDau.Properties.ReadOnly = false;
                        ngayKetthuc.Properties.ReadOnly = false;
                        // The creation time stays read-only in every state. It is set by Load and
                        // saved only when the program is inserted.
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = false;

                        gridViewHangHoaKhuyenMai.OptionsBehavior.Editable = true;
                        gridViewKhachHangThamGia.OptionsBehavior.Editable = true;
                        nmrChietKhauNew.Enabled = true;
                        break;

                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnPrint.Enabled = true;
                        btnEdit.Enabled = true;
                        btnExportToExcel.Enabled = true;
                        btnReadFromExcelFile.Enabled = false;
                        chkChooseAll.Enabled = false;

                        txtMa.Properties.ReadOnly = true;
                        ngayBatDau.Properties.ReadOnly = true;
                        ngayKetthuc.Properties.ReadOnly = true;
                        ngayTao.Properties.ReadOnly = true;
                        txtDienGiai.Properties.ReadOnly = true;

                        gridViewHangHoaKhuyenMai.OptionsBehavior.Editable = false;
                        gridViewKhachHangThamGia.OptionsBehavior.Editable = false;
                        nmrChietKhauNew.Enabled = false;
                        break;
                }
                gridControlHangHoaKhuyenMai.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Opens the print preview of the goods grid, the same view btnXemBaoCao shows.
        /// </summary>
        protected override void Export2Excel()
        {
            gridControlHangHoaKhuyenMai.ShowPrintPreview();
        }
        /// <summary>
        /// Shape of the report of rejected spreadsheet rows: the good's code and the two values
        /// read from the row.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dtTable = new DataTable();

            dtTable.Columns.Add("Mã hàng", typeof(string));
            dtTable.Columns.Add("Chiết khấu khuyến mại", typeof(decimal));
            dtTable.Columns.Add("Giá bán khuyến mại", typeof(decimal));

            return dtTable;
        }

        /// <summary>
        /// Reads a spreadsheet whose first four columns are, in order: row number, goods code,
        /// discount percent and promotional price. Accepted rows set one value on the matching
        /// goods row, and the ColumnChanged handler fills in the other. Rejected rows are collected
        /// and can be exported afterwards. Sheets with fewer than four columns are read but not
        /// applied.
        /// </summary>
        protected override void ImportFromExcel()
        {
            Hashtable htHH = new Hashtable();

            DataTable dtWrongRows = PreparingTable();
            try
            {
                DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                if (dt.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    int j = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            String maHangHoa = "";
                            decimal giaNhapKMPhanTram = 0;
                            decimal giaNhapKM = 0;
                            decimal stt = 0;

                            VatTuHangHoa hangHoa = null;

                            // k is incremented inside the indexer before Parse runs, so a cell
                            // that fails to parse still moves the reader on. Column 3 is always
                            // the price, whatever happens to column 2.
                            int k = 0;
                            try
                            {
                                // A cell that cannot be parsed leaves its default: 0 for numbers,
                                // "" for the code.
                                stt = decimal.Parse(dt.Rows[i][k++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                maHangHoa = dt.Rows[i][k++].ToString().Trim();
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                giaNhapKMPhanTram = decimal.Parse(dt.Rows[i][k++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                giaNhapKM = decimal.Parse(dt.Rows[i][k++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                hangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHangHoa);
                            }
                            catch (Exception ex)
                            {
                            }
                            // Giving both values is rejected. For example, a discount of 10
                            // together with a price of 45,000 produces a message box and a
                            // rejected row.
                            if (giaNhapKMPhanTram > 0 && giaNhapKM > 0)
                            {
                                MessageBoxEx.Show(
                                    String.Format(
                                        "Dòng có STT: {0} không hợp lệ vì nhập cả chiết khấu và giá bán", stt), 5);
                                DataRow r = dtWrongRows.NewRow();

                                r["Mã hàng"] = maHangHoa;
                                r["Chiết khấu khuyến mại"] = giaNhapKMPhanTram;
                                r["Giá bán khuyến mại"] = giaNhapKM;

                                dtWrongRows.Rows.Add(r);
                            }
                            else if (maHangHoa != ""
                                && hangHoa != null
                                && (giaNhapKMPhanTram > 0 || giaNhapKM > 0))
                            {
                                // Finds the goods row already in the grid for this program and
                                // good.
                                DataRow[] rows =
                                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Select(
                                        String.Format("ChuongTrinhKhuyenMaiID = '{0}' AND VatTuHangHoaID = '{1}'", _ChuongTrinhKhuyenMaiID, hangHoa.ID));

                                // A good not in the current list, for example one hidden by the
                                // group filter, gets a new row holding only the two IDs and the
                                // single imported value.
                                if (rows.Length == 0)
                                {
                                    DataRow r =
                                        dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();

                                    r["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;
                                    r["VatTuHangHoaID"] = hangHoa.ID;
                                    if (giaNhapKMPhanTram > 0)
                                        r["ChietKhauKhuyenMai"] = giaNhapKMPhanTram;
                                    else if (giaNhapKM > 0)
                                        r["GiaBanKhuyenMai"] = giaNhapKM;

                                    dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(r);
                                }
                                else if (rows.Length == 1)
                                {
                                    if (giaNhapKMPhanTram > 0)
                                        rows[0]["ChietKhauKhuyenMai"] = giaNhapKMPhanTram;
                                    else if (giaNhapKM > 0)
                                        rows[0]["GiaBanKhuyenMai"] = giaNhapKM;

                                }

                                // Counts accepted rows only, for the progress text.
                                j++;
                                FrmProgressBar.Status = "Đã xử lý được : " + j + " hàng.";
                            }
                            else
                            {
                                DataRow r = dtWrongRows.NewRow();
                                r["Mã hàng"] = maHangHoa;

                                r["Chiết khấu khuyến mại"] = giaNhapKMPhanTram;
                                r["Giá bán khuyến mại"] = giaNhapKM;
                                dtWrongRows.Rows.Add(r);
                            }
                        }
                        catch (Exception ex)
                        {
                            // An error while handling one row aborts the rest of the import and
                            // reaches the outer catch, which shows and logs it.
                            if (ex is CustomException) throw ex;
                            throw new Exception(ex.Message);
                        }
                    }
                    FrmProgressBar.FinishShowProgress();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            // Rejected rows collected before any error are still offered for export.
            if (dtWrongRows.Rows.Count > 0)
            {
                if ((MessageBox.Show("Xuất ra file excel những hàng không nhập thành công?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) == DialogResult.Yes)
                {
                    ExportToExcel.ExportDataToExcel(dtWrongRows, "Những hàng không đọc thành công");
                }
            }
        }

        /// <summary>
        /// Prints the goods grid. If the user answers Yes, only rows with a discount above 0 are
        /// printed.
        /// </summary>
        protected override void Print()
        {
            if (MessageBox.Show(
                "Bạn có muốn lọc chỉ in những hàng có giá khuyến mại không?" + "\n" + 
                "Nếu chọn Yes bạn sẽ phải đóng Form sửa chương trình khuyến mại sau khi in"
                ,"Xác nhận",MessageBoxButtons.YesNo,MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                //Lọc hàng trước khi in
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.DefaultView.RowFilter =
                    "ChietKhauKhuyenMai > 0";
                DataTable dtDataForPrint = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.DefaultView.ToTable();
                // Gán giá trị vào grid
                gridControlHangHoaKhuyenMai.DataSource = dtDataForPrint;

                base.PrintDetail(gridControlHangHoaKhuyenMai, true);
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
            }
            else
            {
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
                base.PrintDetail(gridControlHangHoaKhuyenMai, true);

            }
        }

        /// <summary>
        /// Replaces the goods list with the active goods (TrangThai = 1) of the chosen group and
        /// all its child groups. Stored discount and price are filled in where they exist. Clear
        /// discards the current rows, including edits not yet saved, and AcceptChanges marks the
        /// new rows Unchanged.
        /// </summary>
        private void cmbNhọmHang_EditValueChanged(object sender, EventArgs e)
        {
            if ( !(cmbNhọmHang.EditValue is Guid) ||
                    (Guid) cmbNhọmHang.EditValue == Guid.Empty)
                return;

            DanhMucVatTuHangHoa danhMucVatTuHangHoa = null;

            int i = 0;
            int soHang = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;
            try
            {
                if (cmbNhọmHang.EditValue is Guid &&
                    (Guid) cmbNhọmHang.EditValue != Guid.Empty)
                {
                    // Builds the IN list. For a group G with children C1 and C2 it becomes
                    // "CONVERT('{G}','System.Guid'), CONVERT('{C1}','System.Guid'),
                    // CONVERT('{C2}','System.Guid')", after the trailing ", " is cut off at the
                    // next step.
                    string str = "CONVERT('{" + (((Guid) cmbNhọmHang.EditValue).ToString()) + "}','System.Guid'), ";

                    foreach (NhomVatTuHangHoa nvt in 
                        DanhMucNhomVatTuHangHoa.Instance.GetNhomVatTuHangHoaCon((Guid) cmbNhọmHang.EditValue))

                        str += "CONVERT('{" + nvt.ID.ToString() + "}','System.Guid'), ";

                    // Removes the two characters ", " left after the last item so the list is
                    // valid inside IN ( ).
                    if (str .EndsWith(", ") )
                        str = str.Remove(str.Length - 2);

                    string filter = String.Format("NhomVatTuHangHoaID IN ({0}) AND TrangThai = 1 ", str);

                    danhMucVatTuHangHoa = DanhMucVatTuHangHoa.Filter(filter);
                }
                else
                {
                    danhMucVatTuHangHoa = DanhMucVatTuHangHoa.GetAll();
                }
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();
                foreach (VatTuHangHoa hh in danhMucVatTuHangHoa)
                {
                    try
                    {
                        if (hh != null)
                        {
                            DataRow rNVTHH = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();
                            rNVTHH["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;

                            rNVTHH["VatTuHangHoaID"] = hh.ID;
                            rNVTHH["MaHangHoa"] = hh.Ma;
                            rNVTHH["TenHangHoa"] = hh.Ten;
                            rNVTHH["GiaBia"] = hh.GiaBia;
                            ChiTietKhuyenMaiTheoThoiGian phuThu =
                                DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, hh.ID);
                            if (phuThu != null)
                            {
                                rNVTHH["ChietKhauKhuyenMai"] = phuThu.ChietKhauKhuyenMai;
                                rNVTHH["GiaBanKhuyenMai"] = phuThu.GiaBanKhuyenMai;

                            }
                            else
                            {
                                // A good without stored detail gets discount 0. Its price is not
                                // assigned here.
                                rNVTHH["ChietKhauKhuyenMai"] = 0;
                            }
                            dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(rNVTHH);
                            // The total is the count of all goods in use, not of the filtered
                            // list, so the status may read e.g. "Đã xử lý 12/250".
                            FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, soHang);
                        }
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
                }
        
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();
                dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
      
          
        }

        /// <summary>
        /// Same as the group filter, but lists the goods bought from the chosen supplier, as
        /// returned by GetDanhMucHangMuaTuNhaCungCap_TruHangKhongDung, reading each good from a
        /// DataTable row by column name.
        /// </summary>
        private void cmbNCC_EditValueChanged(object sender, EventArgs e)
        {
            

            if (!(cmbNCC.EditValue is Guid) ||
                    (Guid)cmbNCC.EditValue == Guid.Empty)
                return;

            DataTable danhMucVatTuHangHoa = null;
            
            int i = 0;
            int soHang = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().Count;

            try
            {
                if ( cmbNCC.EditValue is Guid &&
                    (Guid)cmbNCC.EditValue != Guid.Empty)
                {

                    danhMucVatTuHangHoa = DanhMucVatTuHangHoa.GetDanhMucHangMuaTuNhaCungCap_TruHangKhongDung(
                                            (Guid)cmbNCC.EditValue);
                }
                else
                {
                    danhMucVatTuHangHoa = DanhMucVatTuHangHoa.GetAll().DataTable;                                          
                }
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Clear();
                foreach (DataRow hh in danhMucVatTuHangHoa.Rows)
                {
                    try
                    {
                        if (hh != null)
                        {
                            DataRow rNVTHH = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.NewRow();
                            rNVTHH["ChuongTrinhKhuyenMaiID"] = _ChuongTrinhKhuyenMaiID;

                            rNVTHH["VatTuHangHoaID"] = hh["ID"];
                            rNVTHH["MaHangHoa"] = hh["Ma"];
                            rNVTHH["TenHangHoa"] = hh["Ten"];
                            rNVTHH["GiaBia"] = hh["GiaBia"];
                            ChiTietKhuyenMaiTheoThoiGian phuThu =
                                DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByIDs(_ChuongTrinhKhuyenMaiID, (Guid)hh["ID"]);
                            if (phuThu != null)
                            {
                                rNVTHH["ChietKhauKhuyenMai"] = phuThu.ChietKhauKhuyenMai;
                                rNVTHH["GiaBanKhuyenMai"] = phuThu.GiaBanKhuyenMai;

                            }
                            else
                            {
                                rNVTHH["ChietKhauKhuyenMai"] = 0;
                            }
                            dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Add(rNVTHH);
                            FrmProgressBar.Status = String.Format("Đã xử lý {0}/{1} mặt hàng", ++i, soHang);
                        }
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
                }
        
                dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.AcceptChanges();
                dsKhuyenMai.ChuongTrinhKhuyenMai.AcceptChanges();
                gridControlHangHoaKhuyenMai.DataSource = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian;
               
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Applies one discount to every row currently in the goods table, for example after
        /// narrowing it by group or supplier. Each assignment marks the row Modified and lets
        /// ColumnChanged derive the price: 15 on a retail price of 50,000 gives 42,500.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            int i = 1;

            FrmProgressBar.StartShowProgress();

            if (nmrChietKhauNew.Text != "")
            {
                int SoHang = dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows.Count;
                // The text must parse as a whole number.
                int chietKhauSI = Convert.ToInt32(nmrChietKhauNew.Text);

                foreach (DataRow row in dsKhuyenMai.ChiTietKhuyenMaiTheoThoiGian.Rows)
                {
                    try
                    {
                        // A negative discount changes no row, though the progress still counts
                        // every row.
                        if (chietKhauSI >= 0)
                        {
                            row["ChietKhauKhuyenMai"] = chietKhauSI;
                        }
                        FrmProgressBar.Status = string.Format(
                            "Đã cập nhật CK bán lẻ cho : {0}/{1} hàng", i, SoHang);
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    i++;
                }
            }
            else
            {
                MessageBox.Show("Bạn phải nhập chiết khấu mới!");
            }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Previews what the goods grid currently shows, including any auto-filter or the group and
        /// supplier selections.
        /// </summary>
        private void btnXemBaoCao_Click(object sender, EventArgs e)
        {
            gridControlHangHoaKhuyenMai.ShowPrintPreview();
        }

    }
}
