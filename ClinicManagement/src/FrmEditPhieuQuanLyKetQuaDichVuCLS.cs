/*
 * Edits a paraclinical result sheet, its result lines, conclusion and advice. Load fills the
 * registration and department lookups, creates a new sheet object when none was given, sets the
 * edit state and calls LoadDoiTuong, which binds the header fields and loads the lines into
 * _BangKetQua behind the grid. Adding services appends rows to that table. Save validates, copies
 * the editors back into _PhieuCanLamSang, and writes the header and each line in one transaction
 * according to each row's RowState. Afterwards it accepts the changes and returns to the Saved
 * state. SetEditState decides which controls are editable in each state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BasicForms;
using CustomSecurity;
using GeneralLibs;
using Lists;
using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    /// <summary>
    /// Phiếu kết quả dịch vụ cận lâm sàng (Clinic_PhieuCanLamSang): ghi kết quả từng dịch vụ
    /// (Clinic_KhoanMucCanLamSang), kết luận và căn dặn. Phiếu null là tạo phiếu mới.
    /// </summary>
    public partial class FrmEditPhieuQuanLyKetQuaDichVuCLS : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Lines of the sheet bound to the grid; Save uses each row's RowState to choose insert,
        /// update or delete. It stays null until LoadDoiTuong runs.
        /// </summary>
        protected DataTable _BangKetQua = null;

        public FrmEditPhieuQuanLyKetQuaDichVuCLS(PhieuCanLamSang phieuCanLamSang, LoaiPhieu loaiPhieu)
        {
            InitializeComponent();
            // Columns are added in code before any data is bound, so the grid shows only these six
            // fields, not every column returned by SELECT *.
            InitGridColumns();
            // A second Click handler that does the saving while in Modifying; see _BoQuaLanBamNay.
            btnSave.Click += new EventHandler(btnSave_ClickKhiDangSua);

            _LoaiPhieu = loaiPhieu;
            // A null sheet means a new one; it is created in Load, not here.
            _PhieuCanLamSang = phieuCanLamSang;
        }

        #region Khởi tạo

        private void InitGridColumns()
        {
            AddColumn("MaDichVu", "Mã dịch vụ", 90, false);
            AddColumn("TenDichVu", "Tên dịch vụ", 220, false);
            AddColumn("KetQua", "Kết quả", 160, true);
            AddColumn("ChiSoThongThuong", "Chỉ số thông thường", 130, false);
            AddColumn("DonViTinh", "Đơn vị", 70, false);
            AddColumn("GhiChu", "Ghi chú", 180, true);
            gridViewKetQua.OptionsView.ShowGroupPanel = false;
        }

        private void AddColumn(string fieldName, string caption, int width, bool allowEdit)
        {
            GridColumn col = new GridColumn();
            col.FieldName = fieldName;
            col.Caption = caption;
            col.Name = "col" + fieldName;
            col.Width = width;
            col.OptionsColumn.AllowEdit = allowEdit;
            gridViewKetQua.Columns.Add(col);
            col.Visible = true;
            // Each column goes after the ones already added, so the order of calls in
            // InitGridColumns is the display order.
            col.VisibleIndex = gridViewKetQua.Columns.Count - 1;
        }

        protected static DataTable LayDuLieu(string sql, params object[] thamSo)
        {
            DataTable table = new DataTable();
            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                // thamSo is read as name/value pairs; ("@ID", id) gives one parameter. With an odd
                // count the last item is ignored: for 3 items, i=2 fails 3 < 3.
                for (int i = 0; i + 1 < thamSo.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)thamSo[i], thamSo[i + 1]);
                // Fill opens and closes the connection itself.
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    da.Fill(table);
            }
            return table;
        }

        private void FrmEditPhieuQuanLyKetQuaDichVuCLS_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
            try
            {
                // Runs before a new sheet is created; it reads _PhieuCanLamSang with a null check
                // so the linked registration is listed even when older than 30 days.
                LoadDanhMuc();
                if (_PhieuCanLamSang == null)
                {
                    // A new sheet gets the current time and the type's ID. CreatingNew is the only
                    // state in which the registration lookup is editable.
                    _PhieuCanLamSang = DanhMucPhieuCanLamSang.NewDoiTuong();
                    _PhieuCanLamSang.Ngay = DateTime.Now;
                    if (_LoaiPhieu != null) _PhieuCanLamSang.LoaiPhieuID = _LoaiPhieu.ID;
                    SetEditState(EditState.CreatingNew);
                }
                else
                    SetEditState(EditState.Saved);

                LoadDoiTuong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>Đưa phiếu và các dòng kết quả của nó lên form.</summary>
        protected virtual void LoadDoiTuong()
        {
            txtMa.Text = _PhieuCanLamSang.Ma;
            dateNgay.DateTime = _PhieuCanLamSang.Ngay;
            txtKetLuan.Text = _PhieuCanLamSang.KetLuan;
            txtCanDan.Text = _PhieuCanLamSang.CanDan;
            chkDaXuLy.Checked = _PhieuCanLamSang.DaXuLy;
            // Empty IDs leave the lookups unselected.
            if (_PhieuCanLamSang.PhieuDangKiID != Guid.Empty) cmbPhieuDangKy.EditValue = _PhieuCanLamSang.PhieuDangKiID;
            if (_PhieuCanLamSang.PhongBanID != Guid.Empty) cmbPhongBan.EditValue = _PhieuCanLamSang.PhongBanID;
            txtBenhNhan.Text = TenBenhNhan(_PhieuCanLamSang.PhieuDangKiID);

            // Lines come in ThuTuHienThi order, which Save renumbers on every save.
            _BangKetQua = LayDuLieu("SELECT * FROM Clinic_KhoanMucCanLamSang WHERE PhieuCanLamSangID = @PhieuCanLamSangID ORDER BY ThuTuHienThi",
                "@PhieuCanLamSangID", _PhieuCanLamSang.ID);
            _BangKetQua.TableName = DanhMucKhoanMucCanLamSang.Instance.TableName;
            gridKetQua.DataSource = _BangKetQua;
        }

        /// <summary>
        /// Phiếu đăng ký/chỉ định của 30 ngày gần nhất (kèm phiếu đang mở) để gắn phiếu kết quả vào
        /// bệnh nhân, và danh sách phòng ban thực hiện.
        /// </summary>
        private void LoadDanhMuc()
        {
            // The OR keeps the sheet's current registration in the list whatever its date; a new
            // sheet passes Guid.Empty there.
            DataTable phieu = LayDuLieu("SELECT P.ID, P.Ma, P.Ngay, BN.Ma AS MaBenhNhan, BN.Ten AS TenBenhNhan FROM Clinic_Phieu P " +
                "LEFT JOIN Clinic_BenhNhan BN ON BN.ID = P.BenhNhanID WHERE P.Ngay >= @TuNgay OR P.ID = @PhieuDangKiID ORDER BY P.Ngay DESC",
                "@TuNgay", DateTime.Today.AddDays(-30), "@PhieuDangKiID", _PhieuCanLamSang != null ? _PhieuCanLamSang.PhieuDangKiID : Guid.Empty);
            cmbPhieuDangKy.Properties.DataSource = phieu;
            cmbPhieuDangKy.Properties.ValueMember = "ID";
            cmbPhieuDangKy.Properties.DisplayMember = "Ma";

            cmbPhongBan.Properties.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
            cmbPhongBan.Properties.ValueMember = "ID";
            cmbPhongBan.Properties.DisplayMember = "Ten";
        }

        private void cmbPhieuDangKy_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Also fires when LoadDoiTuong sets the value, so the patient text follows both
                // loading and user changes.
                txtBenhNhan.Text = TenBenhNhan(CommonLib.ConvertToGuid(cmbPhieuDangKy.EditValue));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>Bệnh nhân của phiếu đăng ký mà phiếu cận lâm sàng thuộc về ("Mã - Tên").</summary>
        private static string TenBenhNhan(Guid phieuDangKiID)
        {
            // Any missing link, whether no registration, no patient ID or no patient record,
            // yields an empty string instead of an error.
            if (phieuDangKiID == Guid.Empty) return "";
            Phieu phieu = DanhMucPhieu.GetByID(phieuDangKiID);
            if (phieu == null || phieu.BenhNhanID == Guid.Empty) return "";
            BenhNhan benhNhan = DanhMucBenhNhan.GetByID(phieu.BenhNhanID);
            return benhNhan == null ? "" : benhNhan.Ma + " - " + benhNhan.Ten;
        }

        #endregion

        #region Trạng thái, lưu, sửa

        protected override void SetEditState(EditState editState)
        {
            // _EditState is updated before the base call and before the controls below are toggled
            // from editState.
            _EditState = editState;
            base.SetEditState(editState);

            // Editing is allowed while creating or modifying; the Saved state makes everything
            // read-only.
            bool choSua = editState == EditState.CreatingNew || editState == EditState.Modifying;
            // The number is never typed; SetDoiTuongProperties generates it on the first save.
            txtMa.Properties.ReadOnly = true;
            dateNgay.Properties.ReadOnly = !choSua;
            txtKetLuan.Properties.ReadOnly = !choSua;
            txtCanDan.Properties.ReadOnly = !choSua;
            chkDaXuLy.Properties.ReadOnly = !choSua;
            // The registration link can be chosen only while creating; an existing sheet keeps its
            // patient.
            cmbPhieuDangKy.Properties.ReadOnly = editState != EditState.CreatingNew;
            cmbPhongBan.Properties.ReadOnly = !choSua;
            gridViewKetQua.OptionsBehavior.Editable = choSua;
            btnThemDichVu.Enabled = choSua;
            // Invoice or stock documents can be generated only from a saved sheet.
            btnSinhPhieu.Enabled = editState == EditState.Saved;
            if (editState == EditState.Modifying)
                btnSave.Text = "&Lưu";
        }

        protected override bool CheckFullInfo()
        {
            // Commits any cell still being edited into _BangKetQua, so the checks below and Save
            // see the typed value.
            gridViewKetQua.CloseEditor();
            gridViewKetQua.UpdateCurrentRow();
            if (CommonLib.ConvertToGuid(cmbPhieuDangKy.EditValue) == Guid.Empty)
                throw new CustomException("Chưa chọn phiếu đăng ký của bệnh nhân.", ExceptionType.LackOfInputInfo);
            if (dateNgay.EditValue == null)
                throw new CustomException("Chưa nhập ngày phiếu.", ExceptionType.LackOfInputInfo);
            // CurrentRows excludes deleted rows, so a sheet whose lines were all removed is
            // rejected.
            if (_BangKetQua == null || _BangKetQua.Select("", "", DataViewRowState.CurrentRows).Length == 0)
                throw new CustomException("Phiếu chưa có dịch vụ nào.", ExceptionType.LackOfInputInfo);
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            // A number is generated only on the first save, from the type code or "PKQDV" when no
            // type is set. NguoiLamPhieuID is also set only here.
            if (_EditState == EditState.CreatingNew)
            {
                string tienTo = CommonLib.TaoTienToSoPhieuClinicTheoChuan(_LoaiPhieu != null ? _LoaiPhieu.Ma : "PKQDV");
                txtMa.Text = CommonLib.GetSoChungTuMacDinhForClinic(DanhMucPhieuCanLamSang.TableNameFix, "Ma", tienTo);
                _PhieuCanLamSang.NguoiLamPhieuID = User.CurUser.ID;
            }
            _PhieuCanLamSang.Ma = txtMa.Text.Trim();
            _PhieuCanLamSang.PhieuDangKiID = CommonLib.ConvertToGuid(cmbPhieuDangKy.EditValue);
            _PhieuCanLamSang.PhongBanID = CommonLib.ConvertToGuid(cmbPhongBan.EditValue);
            _PhieuCanLamSang.Ngay = dateNgay.DateTime;
            _PhieuCanLamSang.KetLuan = txtKetLuan.Text.Trim();
            _PhieuCanLamSang.CanDan = txtCanDan.Text.Trim();
            _PhieuCanLamSang.DaXuLy = chkDaXuLy.Checked;
            // Unlike NguoiLamPhieuID, this is overwritten with the current user on every save.
            _PhieuCanLamSang.NguoiThucHienID = User.CurUser.ID;
        }

        /// <summary>
        /// Ghi phiếu và các dòng kết quả trong một giao dịch: dòng mới được thêm, dòng sửa được cập
        /// nhật, dòng bỏ đi bị xóa.
        /// </summary>
        protected override void Save()
        {
            CheckFullInfo();
            SetDoiTuongProperties();

            using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
            {
                cnn.Open();
                // The header and all lines share one transaction. On any failure everything is
                // rolled back and the exception rethrown, before AcceptChanges, so row states and
                // edit state stay as they were for a retry.
                SqlTransaction tran = cnn.BeginTransaction();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.Transaction = tran;
                try
                {
                    if (_EditState == EditState.CreatingNew)
                        _PhieuCanLamSang.InsertToDB(cmd);
                    else
                        _PhieuCanLamSang.UpdateToDB(cmd);

                    // Surviving rows are renumbered 1..n in table order. For example, rows A,
                    // deleted B and C get A=1 and C=2.
                    int thuTu = 0;
                    foreach (DataRow row in _BangKetQua.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted)
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandText = "DELETE FROM Clinic_KhoanMucCanLamSang WHERE ID = @ID";
                            // A deleted row has only its Original version; reading the current
                            // "ID" would throw.
                            cmd.Parameters.AddWithValue("@ID", row["ID", DataRowVersion.Original]);
                            cmd.ExecuteNonQuery();
                            continue;
                        }
                        KhoanMucCanLamSang khoanMuc = new KhoanMucCanLamSang(row);
                        khoanMuc.PhieuCanLamSangID = _PhieuCanLamSang.ID;
                        khoanMuc.ThuTuHienThi = ++thuTu;
                        // Added rows are inserted. Modified and Unchanged rows are both updated,
                        // so each one gets its new ThuTuHienThi.
                        if (row.RowState == DataRowState.Added)
                            khoanMuc.InsertToDB(cmd);
                        else
                            khoanMuc.UpdateToDB(cmd);
                    }
                    tran.Commit();
                }
                catch (Exception)
                {
                    tran.Rollback();
                    throw;
                }
            }
            // After the commit, deleted rows disappear and added rows become Unchanged, so the
            // next save updates them instead of inserting them again.
            _BangKetQua.AcceptChanges();
            txtMa.Text = _PhieuCanLamSang.Ma;
            SetEditState(EditState.Saved);

            // The patient's combined result PDF is rebuilt in the background with this sheet.
            try
            {
                // A failure here is only shown and logged; the sheet is already committed and the
                // form still closes with OK.
                new ClinicManagement.Print.PrintClinic().CapNhatLinkTongHopTheoPhieuKetQua(_PhieuCanLamSang.ID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>In phiếu kết quả đã lưu (dịch vụ, trị số bình thường, kết quả, kết luận).</summary>
        protected override void Print()
        {
            // Only a saved sheet is printed; in other states the call does nothing.
            if (_EditState != EditState.Saved || _PhieuCanLamSang == null) return;
            if (!User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.PRINT))
                throw new CustomException("Bạn không có quyền in phiếu kết quả.", ExceptionType.GeneralUserError);
            new ClinicManagement.Print.PrintClinic().PrintKetQuaXQuang(_PhieuCanLamSang.ID);
        }

        /// <summary>
        /// Nút Lưu của lớp cơ sở chỉ lưu phiếu mới và chỉ chuyển phiếu đã lưu sang sửa; khi đang
        /// sửa thì lần bấm sau lưu ở đây. Lần bấm vừa chuyển sang sửa thì bỏ qua.
        /// </summary>
        private bool _BoQuaLanBamNay = false;

        private void btnSave_ClickKhiDangSua(object sender, EventArgs e)
        {
            try
            {
                // Swallows the click that only switched the sheet into Modifying, so it does not
                // also save at once.
                if (_BoQuaLanBamNay)
                {
                    _BoQuaLanBamNay = false;
                    return;
                }
                // In other states this handler does nothing.
                if (_EditState == EditState.Modifying)
                    Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Edit()
        {
            if (!User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
                throw new CustomException("Bạn không có quyền sửa phiếu kết quả.", ExceptionType.GeneralUserError);
            SetEditState(EditState.Modifying);
            // True only when the Save button has focus, so the same click then reaching
            // btnSave_ClickKhiDangSua is skipped.
            _BoQuaLanBamNay = btnSave.Focused;
        }

        /// <summary>Phiếu xuất vật tư / hóa đơn bán hàng sinh từ phiếu kết quả đã lưu này.</summary>
        protected override void SinhPhieu(PhieuCanLamSang phieuCanLamSang_Clinic, string lyDo_Clinic)
        {
            // A null sheet falls back to the one open on the form.
            base.SinhPhieu(phieuCanLamSang_Clinic ?? _PhieuCanLamSang, lyDo_Clinic);
        }

        #endregion

        #region Dịch vụ

        /// <summary>Thêm dịch vụ cận lâm sàng vào phiếu từ danh mục dịch vụ.</summary>
        private void btnThemDichVu_Click(object sender, EventArgs e)
        {
            try
            {
                // The DichVuID of every current, non-deleted line is passed to the picker as
                // already chosen.
                DataTable daChon = new DataTable();
                daChon.Columns.Add("DichVuID", typeof(Guid));
                foreach (DataRow row in _BangKetQua.Select("", "", DataViewRowState.CurrentRows))
                    daChon.Rows.Add(CommonLib.ConvertToGuid(row["DichVuID"]));

                FrmSelectDichVu frm = new FrmSelectDichVu(daChon);
                // Cancelling, or a null selection table, adds nothing.
                if (frm.ShowDialog() != DialogResult.OK || frm._TableDichVuSelecting == null) return;

                foreach (DataRow chon in frm._TableDichVuSelecting.Rows)
                {
                    Guid dichVuID = CommonLib.ConvertToGuid(chon["DichVuID"]);
                    // Each chosen service is read again by ID, and IDs with no row in
                    // Clinic_DichVu are skipped.
                    DataTable dichVu = LayDuLieu("SELECT * FROM Clinic_DichVu WHERE ID = @ID", "@ID", dichVuID);
                    if (dichVu.Rows.Count == 0) continue;
                    DataRow dv = dichVu.Rows[0];
                    DataRow row = _BangKetQua.NewRow();
                    // A new sequential ID makes the row Added, so Save inserts it. KetQua and
                    // GhiChu are left for the user to fill in.
                    row["ID"] = CustomGuid.NewSequentialId();
                    row["PhieuCanLamSangID"] = _PhieuCanLamSang.ID;
                    row["DichVuID"] = dichVuID;
                    row["MaDichVu"] = dv["Ma"];
                    row["TenDichVu"] = dv["Ten"];
                    row["DonViTinh"] = dv["DonViTinh"];
                    row["ChiSoThongThuong"] = dv["ChiSoThongThuong"];
                    _BangKetQua.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
    }
}
