/*
 * Shows the clinic service catalogue as an editable DevExpress tree, where each service nests
 * under the service named in its DichVuChaID, and adds create, edit, delete, Excel import and
 * Excel export to the base list form. The data comes from the shared DanhMucDichVu singleton:
 * LoadData reloads it and binds its DataView, then InitGridColumnNews sets up the columns, the
 * lookups and the parent link. The constructor subscribes to the singleton's Change event and
 * Dispose unsubscribes, so saves made here or elsewhere reload the tree. Only the display-order
 * cell is saved inline; other changes go through the FrmEditDichVuClinic dialog or the spreadsheet
 * import, which inserts or updates services by code.
 */
using BasicForms;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using GeneralLibs;
using Lists;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ListForms._raldeDor
{
    /// <summary>
    /// List form for clinic services that replaces the base form's grid with a tree of services.
    /// </summary>
    public class FrmDanhMucDichVuClinic : ListForms.FrmBaseListForm
    {
        /// <summary>
        /// Tree bound to DanhMucDichVu.Instance.DataView; its columns are created from that view
        /// and only become available after LoadData binds it.
        /// </summary>
        private TreeList tlvDanhMucNhomVatTuHangHoa;
        /// <summary>
        /// Designer container for components; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmDanhMucDichVuClinic()
        {
            InitializeComponent();
            // The list is a tree, not the base grid, so the Excel button exports it through here.
            this.ExportExcel += new OnExportExcel(ExportToExcel);
            // The singleton keeps a reference to this handler until Dispose removes it, which is
            // why the unsubscribe there is needed.
            DanhMucDichVu.Instance.Change += Instance_Change;
            WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Runs on every DanhMucDichVu change and rebuilds the tree from the database through
        /// LoadData.
        /// </summary>
        void Instance_Change()
        {
            LoadData();
        }
        /// <summary>
        /// Reloads the catalogue and rebinds the tree; errors from binding or from the column setup
        /// are swallowed, so a missing column leaves the rest of the layout unapplied without any
        /// message.
        /// </summary>
        public override void LoadData()
        {
            // Gives every service with a null status the value 1 before loading, so existing rows
            // never show an empty status; errors from this statement are not shown.
            CommonLib.RunSQLNonQueryNoShowError("UPDATE Clinic_DichVu SET TrangThai = 1 WHERE TrangThai IS NULL");
            // LoadFromDB does not raise DanhMucDichVu.Change; saves (UpdateToDB) do, and this form
            // handles them by calling LoadData, so the tree is reloaded after every save,
            // including saves made from other forms.
            DanhMucDichVu.Instance.LoadFromDB();
            try
            {
                // Binding must come first, because InitGridColumnNews looks up columns by field
                // name and they exist only once the tree has a data source.
                tlvDanhMucNhomVatTuHangHoa.DataSource = DanhMucDichVu.Instance.DataView;
                InitGridColumnNews();
            }
            catch { }
        }
        /// <summary>
        /// Lays out the tree's columns in the order they appear here, adds lookup editors for the
        /// ID columns, makes the rows nest by parent service and expands them all. Apart from the
        /// two guarded optional columns and MoTa/CheckRow, each column named here must exist in the
        /// bound view, or the indexer returns null and the next property access throws.
        /// </summary>
        public void InitGridColumnNews()
        {
            // Gives the numeric format string used by every price and commission column below.
            LocalSettings l = new LocalSettings();
            // Running visible index: each column below takes the next value, so Ma is shown first
            // (0), Ten second (1), and so on in the order of the code.
            int stt = 0;
            tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].Caption = "Mã";
            tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].Width = 45;
            tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].Caption = "Tên";
            tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].Width = 110;
            tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["DonViTinh"].Caption = "Đơn vị tính";
            tlvDanhMucNhomVatTuHangHoa.Columns["DonViTinh"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["DonViTinh"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["DonViTinh"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["MaMayXN"].Caption = "Mã máy xét nghiệm";
            tlvDanhMucNhomVatTuHangHoa.Columns["MaMayXN"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["MaMayXN"].Width = 80;
            tlvDanhMucNhomVatTuHangHoa.Columns["MaMayXN"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].Caption = "Giá dịch vụ";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].Width = 30;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaDichVu"].Format.FormatString = l.NumbericFormatString;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].Caption = "Giá BHYT";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].Width = 30;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBHYT"].Format.FormatString = l.NumbericFormatString;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].Caption = "Giá bên thứ 3";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].Width = 30;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaBenThu3"].Format.FormatString = l.NumbericFormatString;

            // Lookup editor for the third-party column: it stores an ID from
            // DanhMucDoiTuongNghiepVu and shows the matching Ten; NullText "" leaves the cell
            // blank when the ID is null.
            LookUpColumnInfo lkBenThu3 = new LookUpColumnInfo();
            lkBenThu3.FieldName = "Ten";
            lkBenThu3.Caption = "Tên";
            lkBenThu3.Width = 20;
            RepositoryItemLookUpEdit rilkBenThu3 = new RepositoryItemLookUpEdit();
            rilkBenThu3.Columns.Add(lkBenThu3);
            rilkBenThu3.ValueMember = "ID";
            rilkBenThu3.DisplayMember = "Ten";
            rilkBenThu3.NullText = "";
            rilkBenThu3.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;

            tlvDanhMucNhomVatTuHangHoa.Columns["DoiTacThu3ID"].Caption = "Bên thứ 3";
            tlvDanhMucNhomVatTuHangHoa.Columns["DoiTacThu3ID"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["DoiTacThu3ID"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["DoiTacThu3ID"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["DoiTacThu3ID"].ColumnEdit = rilkBenThu3;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].Caption = "CK cho BS";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoBacSy"].Format.FormatString = l.NumbericFormatString;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].Caption = "CK cho YTá";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoYTa"].Format.FormatString = l.NumbericFormatString;

            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].Caption = "CK người giới thiệu";
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].Format.FormatType = FormatType.Numeric;
            tlvDanhMucNhomVatTuHangHoa.Columns["GiaCKChoAlmeTia"].Format.FormatString = l.NumbericFormatString;

            tlvDanhMucNhomVatTuHangHoa.Columns["ChiSoThongThuong"].Caption = "Chỉ số bình thường";
            tlvDanhMucNhomVatTuHangHoa.Columns["ChiSoThongThuong"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["ChiSoThongThuong"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["ChiSoThongThuong"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["KetLuanMacDinh"].Caption = "Kết luận mặc định (mẫu kết luận)";
            tlvDanhMucNhomVatTuHangHoa.Columns["KetLuanMacDinh"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["KetLuanMacDinh"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["KetLuanMacDinh"].VisibleIndex = stt++;

            // Lookup editor for the service-group column, fed from DanhMucNhomDichVu, showing the
            // group's Ten instead of its ID.
            LookUpColumnInfo lkDichVuChaID = new LookUpColumnInfo();
            lkDichVuChaID.FieldName = "Ten";
            lkDichVuChaID.Caption = "Tên";
            lkDichVuChaID.Width = 20;
            RepositoryItemLookUpEdit rilkNhom = new RepositoryItemLookUpEdit();
            rilkNhom.Columns.Add(lkDichVuChaID);
            rilkNhom.ValueMember = "ID";
            rilkNhom.DisplayMember = "Ten";
            rilkNhom.NullText = "";
            rilkNhom.DataSource = DanhMucNhomDichVu.Instance.DataView;
            tlvDanhMucNhomVatTuHangHoa.Columns["NhomDichVuID"].Caption = "Nhóm dịch vụ";
            tlvDanhMucNhomVatTuHangHoa.Columns["NhomDichVuID"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["NhomDichVuID"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["NhomDichVuID"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["NhomDichVuID"].ColumnEdit = rilkNhom;

            // Lookup editor for the parent-service column, fed from the same DanhMucDichVu view as
            // the tree, so the cell shows the parent's Ten instead of its ID.
            LookUpColumnInfo lkNhomCha = new LookUpColumnInfo();
            lkNhomCha.FieldName = "Tên";
            lkNhomCha.Caption = "Tên";
            lkNhomCha.Width = 20;
            RepositoryItemLookUpEdit rilkNhomCha = new RepositoryItemLookUpEdit();
            rilkNhomCha.Columns.Add(lkNhomCha);
            rilkNhomCha.ValueMember = "ID";
            rilkNhomCha.DisplayMember = "Ten";
            rilkNhomCha.NullText = "";
            rilkNhomCha.DataSource = DanhMucDichVu.Instance.DataView;
            tlvDanhMucNhomVatTuHangHoa.Columns["DichVuChaID"].Caption = "Dịch vụ cha";
            tlvDanhMucNhomVatTuHangHoa.Columns["DichVuChaID"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["DichVuChaID"].Width = 110;
            tlvDanhMucNhomVatTuHangHoa.Columns["DichVuChaID"].VisibleIndex = stt++;
            tlvDanhMucNhomVatTuHangHoa.Columns["DichVuChaID"].ColumnEdit = rilkNhomCha;

            tlvDanhMucNhomVatTuHangHoa.Columns["ThuTuHienThi"].Caption = "Thứ tự hiển thị";
            tlvDanhMucNhomVatTuHangHoa.Columns["ThuTuHienThi"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["ThuTuHienThi"].OptionsColumn.AllowEdit = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["ThuTuHienThi"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["ThuTuHienThi"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["ApDungGoi"].Caption = "Áp dụng theo gói";
            tlvDanhMucNhomVatTuHangHoa.Columns["ApDungGoi"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["ApDungGoi"].OptionsColumn.AllowEdit = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["ApDungGoi"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["ApDungGoi"].VisibleIndex = stt++;

            tlvDanhMucNhomVatTuHangHoa.Columns["GuiXNNgoai"].Caption = "Gửi XN bên ngoài";
            tlvDanhMucNhomVatTuHangHoa.Columns["GuiXNNgoai"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GuiXNNgoai"].OptionsColumn.AllowEdit = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["GuiXNNgoai"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["GuiXNNgoai"].VisibleIndex = stt++;

            // DuocXuatHoaDon is optional: it is placed only when the bound view has that field,
            // and otherwise takes no visible index.
            if (tlvDanhMucNhomVatTuHangHoa.Columns["DuocXuatHoaDon"] != null)
            {
                tlvDanhMucNhomVatTuHangHoa.Columns["DuocXuatHoaDon"].Caption = "Được xuất hóa đơn";
                tlvDanhMucNhomVatTuHangHoa.Columns["DuocXuatHoaDon"].Visible = true;
                tlvDanhMucNhomVatTuHangHoa.Columns["DuocXuatHoaDon"].Width = 10;
                tlvDanhMucNhomVatTuHangHoa.Columns["DuocXuatHoaDon"].VisibleIndex = stt++;
            }

            // Field name and caption pairs for further optional columns; a pair whose field is not
            // in the view is skipped without taking a visible index.
            foreach (var item in new string[][] { new string[] { "ThueSuat", "% thuế" } })
            {
                if (tlvDanhMucNhomVatTuHangHoa.Columns[item[0]] == null)
                {
                    continue;
                }
                tlvDanhMucNhomVatTuHangHoa.Columns[item[0]].Caption = item[1];
                tlvDanhMucNhomVatTuHangHoa.Columns[item[0]].Visible = true;
                tlvDanhMucNhomVatTuHangHoa.Columns[item[0]].Width = 10;
                tlvDanhMucNhomVatTuHangHoa.Columns[item[0]].VisibleIndex = stt++;
            }


            tlvDanhMucNhomVatTuHangHoa.Columns["TrangThai"].Caption = "Trạng thái sử dụng";
            tlvDanhMucNhomVatTuHangHoa.Columns["TrangThai"].Visible = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["TrangThai"].OptionsColumn.AllowEdit = true;
            tlvDanhMucNhomVatTuHangHoa.Columns["TrangThai"].Width = 10;
            tlvDanhMucNhomVatTuHangHoa.Columns["TrangThai"].VisibleIndex = stt++;
            // MoTa and CheckRow are hidden inside their own try, so a view without them does not
            // stop the rest of the setup.
            try
            {
                tlvDanhMucNhomVatTuHangHoa.Columns["MoTa"].Visible = false;
                tlvDanhMucNhomVatTuHangHoa.Columns["CheckRow"].Visible = false;
            }
            catch (Exception)
            {
            }
            // The tree as a whole is editable, but the loop below decides per column which cells
            // accept edits.
            tlvDanhMucNhomVatTuHangHoa.OptionsBehavior.Editable = true;

            // Runs after all the settings above, so its AllowEdit values override the AllowEdit =
            // true given to ThuTuHienThi, ApDungGoi, GuiXNNgoai and TrangThai; only a column whose
            // Name is colThuTuHienThi is left editable. It also makes the auto-filter row match
            // any part of a cell's text.
            foreach (TreeListColumn c in tlvDanhMucNhomVatTuHangHoa.Columns)
            {
                c.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
                if (c.Name != "colThuTuHienThi")
                    c.OptionsColumn.AllowEdit = false;
                else c.OptionsColumn.AllowEdit = true;
            }
            // Turns the flat view into a tree: each row is placed under the row whose key matches
            // its DichVuChaID; rows without a match stay at the top level.
            tlvDanhMucNhomVatTuHangHoa.ParentFieldName = "DichVuChaID";
            tlvDanhMucNhomVatTuHangHoa.ExpandAll();
            // Resizes the columns to their content, after the widths set above.
            tlvDanhMucNhomVatTuHangHoa.BestFitColumns();
        }
        /// <summary>
        /// Opens the edit dialog with no service, meaning a new one, and reloads the catalogue when
        /// that dialog closes with OK; errors from opening it are swallowed.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                FrmEditDichVuClinic frm = new FrmEditDichVuClinic(null);
                // The dialog is shown non-modally, so the reload has to wait for its FormClosed
                // event instead of running right after ShowToFront.
                frm.FormClosed += (s, e) =>
                    {
                        try
                        {
                            if (frm.DialogResult == DialogResult.OK) DanhMucDichVu.Instance.LoadFromDB();
                        }
                        catch (Exception ex)
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                        }
                    };
                CommonLib.ShowToFront(frm);
            }
            catch { }
        }
        /// <summary>
        /// Opens the edit dialog for the first selected node, after checking the Edit right on
        /// FrmEditDichVuClinic.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                if (User.CurUser.CheckPrivilege("FrmEditDichVuClinic", CustomSecurity.Right.Edit) == false)
                {
                    MessageBox.Show("Bạn không có quyền xem Dịch vụ");
                    return;
                }
                // Takes the ID of the first node in the selection; with nothing selected this
                // throws, and the catch below either hides the error or shows its message.
                Guid id = (Guid)((DevExpress.XtraTreeList.TreeListMultiSelection)tlvDanhMucNhomVatTuHangHoa.Selection)[0]["ID"];
                FrmEditDichVuClinic frm = new FrmEditDichVuClinic(DanhMucDichVu.Instance.GetByID(id));
                CommonLib.ShowToFront(frm);
            }
            catch (Exception ex)
            {
                // Errors carrying the null-reference message are dropped silently; any other error
                // is shown to the user.
                if (ex.Message.Contains("Object reference not set to an instance of an object.") == false)
                    MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Double-clicking a row opens it the same way as the Edit command.
        /// </summary>
        private void tlvDanhMucNhomVatTuHangHoa_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }
        /// <summary>
        /// Deletes the first selected service after a Yes/No prompt and writes the deletion to the
        /// usage log.
        /// </summary>
        protected override void Delete()
        {

            try
            {
                // Same selection rule as Edit: the first selected node's ID, looked up in the
                // catalogue; an ID the catalogue does not know does nothing.
                Guid id = (Guid)((DevExpress.XtraTreeList.TreeListMultiSelection)tlvDanhMucNhomVatTuHangHoa.Selection)[0]["ID"];
                DichVu dv = DanhMucDichVu.Instance.GetByID(id);
                if (dv != null)
                {
                    if (MessageBox.Show("Bạn có thực sự muốn xóa dịch vụ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
                    // The description is built before DeleteFromDB so the log entry still has the
                    // code and name, e.g. "Dịch vụ: XN01 - Glucose".
                    string s = string.Format("Dịch vụ: {0} - {1}", dv.Ma, dv.Ten);
                    dv.DeleteFromDB();
                    NhatKySuDung.Insert2DB("Xóa", s);
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are rethrown as CustomException carrying the message from
                // GetSqlExceptionMessage, for the caller to show.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Null-reference messages are swallowed; a CustomException is passed on as it is,
                // any other error is rethrown as a new Exception with only its message.
                if (ex.Message.Contains("Object reference not set to an instance of an object.") == false)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
        }
        /// <summary>
        /// Reads a spreadsheet chosen by the user and, for each data row, inserts a new service or
        /// updates the existing one with the same code. Row 0 and column 0 are skipped; columns 1
        /// to 12 hold group code, service code, name, unit, price, insurance price, third-party
        /// price, doctor commission, normal range, parent service code, description and display
        /// order.
        /// </summary>
        protected override void ImportFromExcel()
        {
            // One connection serves the whole import; the finally block closes it whether the
            // import finishes, stops or fails.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                conn.Open();
                SqlCommand sqlC = conn.CreateCommand();
                // Both catalogues are reloaded first so the code lookups below see the rows now in
                // the database.
                DanhMucNhomDichVu.Instance.LoadFromDB();
                DanhMucDichVu.Instance.LoadFromDB();
                DataTable dt = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
                // An empty or cancelled import shows a message; the return still passes through
                // the finally block, which closes the connection and reloads both catalogues.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // A sheet with fewer than 10 columns is ignored with no message and no rows
                // written.
                if (dt.Columns.Count >= 10)
                {
                    FrmProgressBar.StartShowProgress();
                    System.Collections.Hashtable maDonVi = new System.Collections.Hashtable();
                    int k = 1;
                    // Counts rows whose group code, service code and name are all blank. Nothing
                    // resets it, so once the total passes 20, every following row, filled or not,
                    // brings up the stop prompt first.
                    int countEmpty = 0; //biến đếm số lần liên tục không có dữ liệu gì
                    // Starts at 1 so the first row of the sheet, taken as the heading, is never
                    // imported.
                    for (int i = 1; i < dt.Rows.Count; i++)
                    {
                        try
                        {
                            string ma_nhom = "";
                            string ma_dv = "";
                            string ten = "";
                            string donvitinh = "";
                            decimal gia = 0;
                            decimal gia_bhyt = 0;
                            decimal giaBenThu3 = 0;
                            decimal giaCKChoBacSy = 0;
                            string chisothongthuong = "";
                            string mota = "";
                            string madichvucha = "";
                            int stt = 0; //Thứ tự hiển thị nếu nhập sai thì lấy mặc định = 0 luôn
                            // Column cursor. col++ runs before the indexer can throw, so a missing
                            // cell still advances to the next column; e.g. with 10 columns
                            // (indexes 0 to 9), reading the parent code at index 10 and the two
                            // after it fails and they keep "" and 0.
                            int col = 1;
                            try
                            {
                                ma_nhom = dt.Rows[i][col++].ToString().Trim();//ma_nhom
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                ma_dv = dt.Rows[i][col++].ToString().Trim();
                            }
                            catch (Exception)
                            {
                            }//ma dv
                            try
                            {
                                ten = dt.Rows[i][col++].ToString().Trim(); //ten
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                donvitinh = dt.Rows[i][col++].ToString().Trim();//donvitinh
                            }
                            catch (Exception)
                            {

                            }
                            try
                            {
                                // ConvertToDecimal reads the text; if it throws, the price stays
                                // 0.
                                gia = CommonLib.ConvertToDecimal(dt.Rows[i][col++].ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }//gia
                            try
                            {
                                gia_bhyt = CommonLib.ConvertToDecimal(dt.Rows[i][col++].ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }//giaBHYT
                            try
                            {
                                giaBenThu3 = CommonLib.ConvertToDecimal(dt.Rows[i][col++].ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }//giaBenThu3

                            try
                            {
                                giaCKChoBacSy = CommonLib.ConvertToDecimal(dt.Rows[i][col++].ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }//giaCKChoBacSy

                            try
                            {
                                chisothongthuong = dt.Rows[i][col++].ToString().Trim();//chisothongthuong
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                madichvucha = dt.Rows[i][col++].ToString().Trim();//madichvucha
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                mota = dt.Rows[i][col++].ToString().Trim();//mota
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                // A display order that cannot be read as an integer stays 0.
                                stt = CommonLib.convertInt(dt.Rows[i][col++].ToString().Trim());//Thứ tự hiển thị
                            }
                            catch (Exception)
                            {
                            }

                            NhomDichVu nhom;
                            DichVu dichvu, dichvucha;
                            nhom = null;
                            dichvucha = null;
                            dichvu = null;
                            // A blank row is skipped quietly while the count is 20 or less; the
                            // 21st blank row falls through to the prompt below.
                            if (ma_nhom == "" && ma_dv == "" && ten == "")
                            {
                                countEmpty++;
                                if (countEmpty <= 20) continue;
                            }
                            if (countEmpty > 20)
                            {
                                // Yes stops reading the sheet. No sends the row through the same
                                // checks as any other row, so a blank row then fails the group
                                // check and is skipped with a message.
                                if (MessageBox.Show("Bạn có muốn dừng đọc file excel do quá 20 dòng không có dữ liệu? ", "Cảnh báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                {
                                    break;
                                }
                                // Đưa vào db
                                nhom = DanhMucNhomDichVu.Instance.GetByProperty("Ma", ma_nhom);
                                dichvu = DanhMucDichVu.Instance.GetByMa(ma_dv);
                                dichvucha = DanhMucDichVu.Instance.GetByMa(madichvucha);

                                // A row needs a group code that matches an existing group;
                                // otherwise it is reported with its index and skipped.
                                if (ma_nhom.Trim() == "" || nhom == null)
                                {
                                    MessageBox.Show("Dòng: " + i + "có Mã nhóm không đúng. Phần mềm không thể nhập vào CSDL.");
                                    continue;
                                }

                                if (ma_dv == "")
                                {
                                    MessageBox.Show("Dòng: " + i + "có Mã dịch vụ không đúng. Phần mềm không thể nhập vào CSDL.");
                                    continue;
                                }
                                // Negative prices are rejected with a message that closes itself
                                // after 5000 ms; a price of 0 is accepted.
                                if (gia < 0)
                                {
                                    MessageBoxEx.Show("Dòng: " + i + " có giá dịch vụ < 0. Cần tối thiểu giá dịch vụ để nhập thông tin vào phần mềm", 5000);
                                    continue;
                                }
                                // No service with this code exists yet, so a new one is created
                                // from the row and inserted through the import's command.
                                if (dichvu == null)
                                {
                                    dichvu = DanhMucDichVu.Instance.NewDoiTuong();
                                    dichvu.NhomDichVuID = nhom.ID;
                                    dichvu.Ma = ma_dv;
                                    dichvu.Ten = ten;
                                    dichvu.Ten = ten;
                                    dichvu.DonViTinh = donvitinh;
                                    dichvu.GiaDichVu = gia;
                                    dichvu.GiaBHYT = gia_bhyt;
                                    dichvu.GiaBenThu3 = giaBenThu3;
                                    dichvu.GiaCKChoBacSy = giaCKChoBacSy;
                                    dichvu.ChiSoThongThuong = chisothongthuong;
                                    // The parent is set only when the parent code matches a
                                    // service already in the catalogue; a blank or unknown code
                                    // leaves DichVuChaID unset.
                                    if (dichvucha != null) dichvu.DichVuChaID = dichvucha.ID;
                                    dichvu.MoTa = mota;
                                    dichvu.ThuTuHienThi = stt;

                                    dichvu.InsertToDB(sqlC);
                                }
                                else
                                {
                                    // An existing service with the same code is overwritten with
                                    // every value from the row, blank name, unit and description
                                    // included.
                                    dichvu.NhomDichVuID = nhom.ID;
                                    dichvu.Ma = ma_dv;
                                    dichvu.Ten = ten;
                                    dichvu.Ten = ten;
                                    dichvu.DonViTinh = donvitinh;
                                    dichvu.GiaDichVu = gia;
                                    dichvu.GiaBHYT = gia_bhyt;
                                    dichvu.GiaBenThu3 = giaBenThu3;
                                    dichvu.GiaCKChoBacSy = giaCKChoBacSy;
                                    dichvu.ChiSoThongThuong = chisothongthuong;
                                    // For an existing service a blank or unknown parent code keeps
                                    // its current parent instead of clearing it.
                                    if (dichvucha != null) dichvu.DichVuChaID = dichvucha.ID;
                                    dichvu.MoTa = mota;
                                    dichvu.ThuTuHienThi = stt;
                                    dichvu.UpdateToDB(sqlC);

                                }
                                if (nhom == null && dichvu == null && ten == "")
                                {
                                    countEmpty++;
                                }


                            }
                            else
                            {
                                //Đưa vào db
                                nhom = DanhMucNhomDichVu.Instance.GetByProperty("Ma", ma_nhom);

                                // The catalogue was loaded before the loop and is not reloaded
                                // between rows.
                                dichvu = DanhMucDichVu.Instance.GetByMa(ma_dv);
                                dichvucha = DanhMucDichVu.Instance.GetByMa(madichvucha);

                                if (ma_nhom.Trim() == "" || nhom == null)
                                {
                                    MessageBox.Show("Dòng: " + i + "có Mã nhóm không đúng. Phần mềm không thể nhập vào CSDL.");
                                    continue;
                                }

                                if (ma_dv == "")
                                {
                                    MessageBox.Show("Dòng: " + i + "có Mã dịch vụ không đúng. Phần mềm không thể nhập vào CSDL.");
                                    continue;
                                }
                                if (gia < 0)
                                {
                                    MessageBoxEx.Show("Dòng: " + i + " có giá dịch vụ < 0. Cần tối thiểu giá dịch vụ để nhập thông tin vào phần mềm", 5000);
                                    continue;
                                }
                                // Insert when the code is new, otherwise update the service found
                                // by code, with the same field mapping as above.
                                if (dichvu == null)
                                {
                                    dichvu = DanhMucDichVu.Instance.NewDoiTuong();
                                    dichvu.NhomDichVuID = nhom.ID;
                                    dichvu.Ma = ma_dv;
                                    dichvu.Ten = ten;
                                    dichvu.Ten = ten;
                                    dichvu.DonViTinh = donvitinh;
                                    dichvu.GiaDichVu = gia;
                                    dichvu.GiaBHYT = gia_bhyt;
                                    dichvu.GiaBenThu3 = giaBenThu3;
                                    dichvu.GiaCKChoBacSy = giaCKChoBacSy;
                                    dichvu.ChiSoThongThuong = chisothongthuong;
                                    if (dichvucha != null) dichvu.DichVuChaID = dichvucha.ID;
                                    dichvu.MoTa = mota;
                                    dichvu.ThuTuHienThi = stt;
                                    dichvu.InsertToDB(sqlC);
                                }
                                else
                                {
                                    dichvu.NhomDichVuID = nhom.ID;
                                    dichvu.Ma = ma_dv;
                                    dichvu.Ten = ten;
                                    dichvu.Ten = ten;
                                    dichvu.DonViTinh = donvitinh;
                                    dichvu.GiaDichVu = gia;
                                    dichvu.GiaBHYT = gia_bhyt;
                                    dichvu.GiaBenThu3 = giaBenThu3;
                                    dichvu.GiaCKChoBacSy = giaCKChoBacSy;
                                    dichvu.ChiSoThongThuong = chisothongthuong;
                                    if (dichvucha != null) dichvu.DichVuChaID = dichvucha.ID;
                                    dichvu.MoTa = mota;
                                    dichvu.ThuTuHienThi = stt;
                                    dichvu.UpdateToDB(sqlC);
                                }
                                if (nhom == null && dichvu == null && ten == "")
                                {
                                    countEmpty++;
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            // Any SQL error on a row leaves the loop: it is rethrown as a
                            // CustomException and reaches the outer catch, so later rows are not
                            // read.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            // Other errors end the import too; a CustomException is passed on as
                            // it is, anything else is rethrown as a new Exception with only its
                            // message.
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
                // Shows and logs the error that stopped the import.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every exit: closes the connection, hides the progress bar and reloads
                // both catalogues.
                conn.Close();
                FrmProgressBar.FinishShowProgress();
                DanhMucNhomDichVu.Instance.LoadFromDB();
                DanhMucDichVu.Instance.LoadFromDB();
            }

        }
        /// <summary>
        /// Exports the tree as shown to an .xls file chosen by the user; it is the ExportExcel
        /// handler wired in the constructor.
        /// </summary>
        protected void ExportToExcel()
        {
            try
            {
                // With nothing bound there is nothing to export, so no dialog is shown.
                if (tlvDanhMucNhomVatTuHangHoa.DataSource != null)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = "Chọn tên file excel để xuất (*.xls)...";
                    dlg.Filter = "Excel file|*.xls";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        FrmProgressBar.StartShowProgress();
                        tlvDanhMucNhomVatTuHangHoa.ExportToXls(dlg.FileName);
                    }
                }
            }
            catch { }
            // Outside the try, so the progress bar is closed after success, cancel or error;
            // closing it when it was never started is left to FrmProgressBar.
            FrmProgressBar.FinishShowProgress();
        }
        /// <summary>
        /// Shows the import button, hides the base form's grid so only the tree is seen, and hooks
        /// inline editing of the display order.
        /// </summary>
        private void FrmDanhMucDichVuClinic_Load(object sender, EventArgs e)
        {
            barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

            // gridDSDoiTuong
            gridDSDoiTuong.Visible = false;
            tlvDanhMucNhomVatTuHangHoa.CellValueChanged += tlvDanhMucNhomVatTuHangHoa_CellValueChanged;
        }
        /// <summary>
        /// Saves the service whose display-order cell changed; changes to other columns are
        /// ignored.
        /// </summary>
        void tlvDanhMucNhomVatTuHangHoa_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.FieldName != "ThuTuHienThi")
                return;
            try
            {
                //Cập nhật thứ tự hiển thị
                object r = tlvDanhMucNhomVatTuHangHoa.GetDataRecordByNode(e.Node);
                // The tree is bound to a DataView, so each node's record is a DataRowView and its
                // ID column identifies the service.
                DataRowView dataRowView = (DataRowView)r;
                Guid id = CommonLib.ConvertToGuid(dataRowView["ID"]);
                DichVu dv = DanhMucDichVu.Instance.GetByID(id);
                if (dv != null)
                {
                    // UpdateToDB raises DanhMucDichVu.Change, which calls LoadData and rebuilds
                    // the tree after the edit; errors here are swallowed.
                    dv.UpdateToDB();
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Removes the Change handler from the singleton first, so a closed form gets no more
        /// reload calls and is no longer referenced by it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DanhMucDichVu.Instance.Change -= Instance_Change;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the tree fills the form with the auto-filter row on; ParentFieldName
        /// starts empty and InitGridColumnNews sets it after binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlvDanhMucNhomVatTuHangHoa = new DevExpress.XtraTreeList.TreeList();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucNhomVatTuHangHoa)).BeginInit();
            this.SuspendLayout();
            // 
            // tlvDanhMucNhomVatTuHangHoa
            // 
            this.tlvDanhMucNhomVatTuHangHoa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvDanhMucNhomVatTuHangHoa.Location = new System.Drawing.Point(0, 31);
            this.tlvDanhMucNhomVatTuHangHoa.Name = "tlvDanhMucNhomVatTuHangHoa";
            this.tlvDanhMucNhomVatTuHangHoa.OptionsBehavior.EnableFiltering = true;
            this.tlvDanhMucNhomVatTuHangHoa.OptionsPrint.UsePrintStyles = true;
            this.tlvDanhMucNhomVatTuHangHoa.OptionsView.ShowAutoFilterRow = true;
            this.tlvDanhMucNhomVatTuHangHoa.ParentFieldName = "";
            this.tlvDanhMucNhomVatTuHangHoa.Size = new System.Drawing.Size(1016, 542);
            this.tlvDanhMucNhomVatTuHangHoa.TabIndex = 24;
            this.tlvDanhMucNhomVatTuHangHoa.DoubleClick += new System.EventHandler(this.tlvDanhMucNhomVatTuHangHoa_DoubleClick);
            // 
            // FrmDanhMucDichVuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.tlvDanhMucNhomVatTuHangHoa);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmDanhMucDichVuClinic";
            this.Text = "Danh mục dịch vụ";
            this.Load += new System.EventHandler(this.FrmDanhMucDichVuClinic_Load);
            this.Controls.SetChildIndex(this.tlvDanhMucNhomVatTuHangHoa, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucNhomVatTuHangHoa)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
