/*
 * Shows one personnel record (Lists.NhanSu) for viewing, creating or editing. The constructor only
 * stores the record; the Load handler either builds a new record with a sequential Guid in
 * CreatingNew state, or copies every property into its editor and enters Saved state. After that,
 * Load rewrites the service-length box from the start date. The single action button moves between
 * states: from Saved it unlocks editing, and from CreatingNew or Modifying it calls CheckFullInfo
 * and Save, then returns to Saved. SetEditState keeps the shared _EditState field, the button
 * caption and six always read-only editors consistent, and the handlers catch their own
 * exceptions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lists;
using GeneralLibs; 
using BasicForms;
using CustomSecurity;

namespace ListForms
{
    public partial class FrmEditNhanSu : FrmBaseEditForm
    {
        #region Giá trị khởi tạo
        #region Sự kiện
        #region Delegate
        /// <summary>
        /// Handlers get the form instance that raised the event, so one handler can serve several
        /// open edit forms.
        /// </summary>
        public delegate void OnClosedForm(FrmEditNhanSu frm);
        #endregion Delegate

        #region Event OnClosedForm
        /// <summary>
        /// Backing multicast delegate for ClosedForm. It is null while no handler is subscribed and
        /// goes back to null when the last handler is removed.
        /// </summary>
        private OnClosedForm _ClosedFormHandlers;

        /// <summary>
        /// Explicit accessors replace the backing field with a new combined delegate on each add or
        /// remove, because delegates are immutable.
        /// </summary>
        public event OnClosedForm ClosedForm
        {
            add
            {
                // Delegate.Combine with a null first argument returns the added handler itself, so
                // the first subscription needs no special case.
                _ClosedFormHandlers = (OnClosedForm)System.Delegate.Combine(_ClosedFormHandlers, value);
            }
            remove
            {
                // Delegate.Remove returns null once the last handler is gone and leaves the list
                // unchanged if the handler was never added, so code that raises the event must
                // check for null.
                _ClosedFormHandlers = (OnClosedForm)System.Delegate.Remove(_ClosedFormHandlers, value);
            }
        }
        #endregion Event OnClosedForm
        #endregion Sự kiện

        #region Điều khiển
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageThongTin1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageThongTin2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Caption alternates between save and edit depending on the state chosen in SetEditState;
        /// its click handler is btnLuu_Click.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnLuu;
        public DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.TextEdit txtMaNV;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit txtHoTenKhongDau;
        private DevExpress.XtraEditors.TextEdit txtHoTen;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit txtMST;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtChucVu;
        private DevExpress.XtraEditors.TextEdit txtChucMungSinhNhat;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.TextEdit txtPhongBanTen;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtPhongBanMa;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtCN;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.TextEdit txtDanToc;
        private System.Windows.Forms.Label label20;
        private DevExpress.XtraEditors.MemoEdit txtDiaChiThuongTru;
        private System.Windows.Forms.Label label22;
        private DevExpress.XtraEditors.MemoEdit txtDKHKThuongTru;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.TextEdit txtNoiCap;
        private DevExpress.XtraEditors.TextEdit txtSoCMND;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.TextEdit txtDienThoai;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private DevExpress.XtraEditors.TextEdit txtHinhThucDaoTao;
        private DevExpress.XtraEditors.TextEdit txtChuyenNganh;
        private DevExpress.XtraEditors.TextEdit txtTrinhDo;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private DevExpress.XtraEditors.CheckEdit chkPhoThong;
        private DevExpress.XtraEditors.CheckEdit chkCaoDang;
        private DevExpress.XtraEditors.CheckEdit chkTienSi;
        private DevExpress.XtraEditors.CheckEdit chkTrungCap;
        private DevExpress.XtraEditors.CheckEdit chkDaiHoc;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit txtTinhTrangHDTrangThai;
        private DevExpress.XtraEditors.TextEdit txtTinhTrangHDSapHetHan;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private DevExpress.XtraEditors.TextEdit txtHDLan1Loai;
        private System.Windows.Forms.Label label33;
        private DevExpress.XtraEditors.TextEdit txtLoaiHopDong;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label61;
        private DevExpress.XtraEditors.TextEdit txtHDLan2Loai;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit txtBHXHGhiChu;
        private DevExpress.XtraEditors.TextEdit txtBHXHSo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TextEdit txtGDCon1;
        private System.Windows.Forms.Label label37;
        private DevExpress.XtraEditors.TextEdit txtGDChongVoDonVi;
        private DevExpress.XtraEditors.TextEdit txtGDChongVo;
        private DevExpress.XtraEditors.TextEdit txtGDMe;
        private System.Windows.Forms.Label label41;
        private DevExpress.XtraEditors.TextEdit txtGDBo;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private DevExpress.XtraEditors.TextEdit txtNghiViecLyDo;
        private DevExpress.XtraEditors.TextEdit txtNghiViecNotBoViec;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private DevExpress.XtraEditors.TextEdit txtGDCon3;
        private System.Windows.Forms.Label label46;
        private DevExpress.XtraEditors.TextEdit txtGDCon4;
        private DevExpress.XtraEditors.TextEdit txtGDCon2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label26;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoChungChi;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoBangCap;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoSoHoKhau;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoGiayKhamSK;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHSSoYeuLyLich;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoCMND;
        private DevExpress.XtraEditors.CheckEdit chkTinhTrangHoSoGiayKhaiSinh;
        private System.Windows.Forms.Label label48;
        private DevExpress.XtraEditors.TextEdit txtDieuChuyenSoQuyetDinh;
        private DevExpress.XtraEditors.TextEdit txtDieuChuyenViTri2;
        private System.Windows.Forms.Label label51;
        private DevExpress.XtraEditors.TextEdit txtDieuChuyenViTri1;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private DevExpress.XtraEditors.MemoEdit txtGhiChu;
        private System.Windows.Forms.Label label70;
        private DevExpress.XtraEditors.TextEdit txtQuaTrinhTruocKhiVaoThoiGian;
        private DevExpress.XtraEditors.TextEdit txtBoNhiem;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private DevExpress.XtraEditors.TextEdit txtNguoiGioiThieu;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label65;
        /// <summary>
        /// SetEditState makes this editor read-only in every state, so its value comes only from
        /// the loaded record.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit nmrSoDem;
        private DevExpress.XtraEditors.TextEdit txtMaLDSTT;
        private System.Windows.Forms.Label label71;
        private DevExpress.XtraEditors.DateEdit dateNgayVao;
        /// <summary>
        /// Load overwrites this box with text computed from dateNgayVao, and SetEditState keeps it
        /// read-only.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSoNamLamViec;
        private DevExpress.XtraEditors.DateEdit dateHetThuViecNgay;
        private DevExpress.XtraEditors.DateEdit dateNgayCap;
        private DevExpress.XtraEditors.DateEdit dateNgaySinh;
        private DevExpress.XtraEditors.DateEdit dateHDLan2DenNgay;
        private DevExpress.XtraEditors.DateEdit dateHDLan1DenNgay;
        private DevExpress.XtraEditors.DateEdit dateHDLan2TuNgay;
        private DevExpress.XtraEditors.DateEdit dateHDLan1TuNgay;
        private DevExpress.XtraEditors.DateEdit dateThoiHanHopDong;
        private DevExpress.XtraEditors.DateEdit dateNgayKyHopDong;
        private DevExpress.XtraEditors.SpinEdit nmrBHXHMucDong;
        private DevExpress.XtraEditors.DateEdit dateNghiViecNgay;
        private DevExpress.XtraEditors.DateEdit dateGDCon4NamSinh;
        private DevExpress.XtraEditors.DateEdit dateGDCon2NamSinh;
        private DevExpress.XtraEditors.DateEdit dateGDCon3NamSinh;
        private DevExpress.XtraEditors.DateEdit dateGDCon1NamSinh;
        private DevExpress.XtraEditors.MemoEdit txtTinhTrangHoSoGhiChu;
        private DevExpress.XtraEditors.DateEdit dateBoNhiemNgay;
        private DevExpress.XtraEditors.DateEdit dateDieuChuyenNgayQuyetDinh;
        private DevExpress.XtraEditors.TextEdit txtHDLan2So;
        private DevExpress.XtraEditors.TextEdit txtHDLan1So;
        private DevExpress.XtraEditors.MemoEdit txtQuaTrinhTruocKhiVaoCTY;
        public DevExpress.XtraEditors.ComboBoxEdit cmbGioiTinh;
        #endregion Điều khiển

        /// <summary>
        /// The record being edited. Null at construction means a new record, and Load then replaces
        /// it with a fresh object. The field is public, so the caller can still read the record
        /// after the form closes.
        /// </summary>
        public Lists.NhanSu _NhanSu = null;
        private System.ComponentModel.IContainer components = null;
        #endregion Giá trị khởi tạo

        #region Khởi tạo
        /// <summary>
        /// Pass null to create a new record. Editors are not filled here; that waits for the Load
        /// handler, so the record can still be swapped after construction and before the form is
        /// shown.
        /// </summary>
        public FrmEditNhanSu(Lists.NhanSu nhanSu)
            : base()
        {
            // Builds the controls first, so the monitor helper on the next line works on a fully
            // built form.
            InitializeComponent();
            GeneralLibs.CommonLib.ShowSecondaryMonitor(this);
            _NhanSu = nhanSu;
        }
        #endregion Khởi tạo

        #region Xử lý sự kiện
        /// <summary>
        /// Key handling is wrapped so an exception from a shortcut or base key processing is shown
        /// and logged instead of ending the message loop. Returning false reports the key as not
        /// handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
                return false;
            }
        }
        #endregion Xử lý sự kiện

        #region Thự thi lệnh
        #region Trạng thái
        /// <summary>
        /// Central state switch that both Load and btnLuu_Click call. It sets the caption to
        /// "&amp;Lưu" while creating or modifying and to "&amp;Sửa" once saved. The ampersand makes
        /// the next letter an Alt shortcut.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // Stored before anything else, so btnLuu_Click sees the new state even if a later
                // step in this method throws.
                _EditState = editState;

                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                        this.btnLuu.Text = "&Lưu";
                        break;
                    case EditState.Modifying:
                        this.btnLuu.Text = "&Lưu";
                        break;
                    case EditState.Saved:
                        this.btnLuu.Text = "&Sửa";
                        break;
                    // Any other state leaves the button caption as it was.
                    default:
                        {
                            break;
                        }
                }

                // The chained assignment sets all six ReadOnly flags to true. It runs after
                // base.SetEditState, so whatever the base class changes, these six editors end up
                // read-only in every state, including Modifying and CreatingNew.
                this.nmrSoDem.Properties.ReadOnly =
                this.txtMaNV.Properties.ReadOnly =
                this.txtTinhTrangHDSapHetHan.Properties.ReadOnly =
                this.dateHetThuViecNgay.Properties.ReadOnly =
                this.txtSoNamLamViec.Properties.ReadOnly =
                this.txtTinhTrangHDTrangThai.Properties.ReadOnly = true;

            }
            catch (Exception ex)
            {
                // Errors here go to a plain MessageBox with the exception text, not to
                // FrmExceptionNotifier. Execution continues, so the state may be only partly
                // applied.
                System.Windows.Forms.MessageBox.Show("Lỗi đặt trạng thái SetEditState.\n" + ex.Message);
            }
        }
        #endregion Trạng thái
        #endregion Thực thi lệnh

        #region Hiển thị
        /// <summary>
        /// Runs once when the form first loads. It chooses create or edit mode from whether _NhanSu
        /// is null, fills the editors, then derives the service-length text.
        /// </summary>
        private void FrmEditNhanSu_Load(object sender, EventArgs e)
        {
            try
            {
                // Focus goes to the employee code box before SetEditState later makes that box
                // read-only.
                txtMaNV.Select();

                // A null record means create mode, so a new object is made here rather than by the
                // caller.
                if (_NhanSu == null)
                {
                    this.Text = "Thêm mới nhân sự";
                    this._NhanSu = DanhMucNhanSu.NewDoiTuong();
                    // The identity is assigned at creation, before any save, so the new object
                    // already carries its ID while the user is still typing.
                    this._NhanSu.ID = CustomGuid.NewSequentialId();
                    SetEditState(EditState.CreatingNew);
                }
                else
                {
                    this.Text = "Sửa thông tin nhân sự";
                    // lblTitle belongs to the base form; the title names the employee code of the
                    // record being edited.
                    this.lblTitle.Text = "Sửa thông tin nhân sự: " + _NhanSu.MaNV;
                    // Each editor gets the matching property one by one. In this class, values
                    // move between the record and the editors only here, and only from the record
                    // to the editors.
                    this.nmrSoDem.EditValue = _NhanSu.SoDem;
                    this.txtMST.EditValue = _NhanSu.MST;
                    this.txtMaLDSTT.EditValue = _NhanSu.MaLDSTT;

                    this.txtMaNV.EditValue = _NhanSu.MaNV;
                    this.txtHoTen.EditValue = _NhanSu.HoTen;
                    this.txtHoTenKhongDau.EditValue = _NhanSu.HoTenKhongDau;
                    this.cmbGioiTinh.EditValue = _NhanSu.GioiTinh;
                    this.txtPhongBanTen.EditValue = _NhanSu.PhongBanTen;
                    this.txtPhongBanMa.EditValue = _NhanSu.PhongBanMa;
                    this.txtCN.EditValue = _NhanSu.CN;
                    this.txtChucVu.EditValue = _NhanSu.ChucVu;
                    this.dateNgayVao.EditValue = _NhanSu.NgayVao;
                    this.txtSoNamLamViec.EditValue = _NhanSu.SoNamLamViec;
                    this.dateHetThuViecNgay.EditValue = _NhanSu.HetThuViecNgay;
                    this.dateNgaySinh.EditValue = _NhanSu.NgaySinh;
                    this.txtChucMungSinhNhat.EditValue = _NhanSu.ChucMungSinhNhat;
                    this.txtDanToc.EditValue = _NhanSu.DanToc;
                    this.txtDKHKThuongTru.EditValue = _NhanSu.DKHKThuongTru;
                    this.txtDiaChiThuongTru.EditValue = _NhanSu.DiaChiThuongTru;
                    this.txtDienThoai.EditValue = _NhanSu.DienThoai;
                    this.txtSoCMND.EditValue = _NhanSu.SoCMND;
                    this.dateNgayCap.EditValue = _NhanSu.NgayCap;
                    this.txtNoiCap.EditValue = _NhanSu.NoiCap;
                    this.txtTrinhDo.EditValue = _NhanSu.TrinhDo;
                    this.txtChuyenNganh.EditValue = _NhanSu.ChuyenNganh;
                    this.txtHinhThucDaoTao.EditValue = _NhanSu.HinhThucDaoTao;
                    this.chkTienSi.EditValue = _NhanSu.TienSi;
                    this.chkDaiHoc.EditValue = _NhanSu.DaiHoc;
                    this.chkCaoDang.EditValue = _NhanSu.CaoDang;
                    this.chkTrungCap.EditValue = _NhanSu.TrungCap;
                    this.chkPhoThong.EditValue = _NhanSu.PhoThong;
                    this.dateNgayKyHopDong.EditValue = _NhanSu.NgayKyHopDong;
                    this.txtLoaiHopDong.EditValue = _NhanSu.LoaiHopDong;
                    this.dateThoiHanHopDong.EditValue = _NhanSu.ThoiHanHopDong;
                    this.txtTinhTrangHDSapHetHan.EditValue = _NhanSu.TinhTrangHDSapHetHan;
                    this.txtTinhTrangHDTrangThai.EditValue = _NhanSu.TinhTrangHDTrangThai;
                    this.txtHDLan1So.EditValue = _NhanSu.HDLan1So;
                    this.txtHDLan1Loai.EditValue = _NhanSu.HDLan1Loai;
                    this.dateHDLan1TuNgay.EditValue = _NhanSu.HDLan1TuNgay;
                    this.dateHDLan1DenNgay.EditValue = _NhanSu.HDLan1DenNgay;
                    this.txtHDLan2So.EditValue = _NhanSu.HDLan2So;
                    this.txtHDLan2Loai.EditValue = _NhanSu.HDLan2Loai;
                    this.dateHDLan2TuNgay.EditValue = _NhanSu.HDLan2TuNgay;
                    this.dateHDLan2DenNgay.EditValue = _NhanSu.HDLan2DenNgay;
                    this.txtBHXHSo.EditValue = _NhanSu.BHXHSo;
                    this.nmrBHXHMucDong.EditValue = _NhanSu.BHXHMucDong;
                    this.txtBHXHGhiChu.EditValue = _NhanSu.BHXHGhiChu;
                    this.dateNghiViecNgay.EditValue = _NhanSu.NghiViecNgay;
                    this.txtNghiViecNotBoViec.EditValue = _NhanSu.NghiViecNotBoViec;
                    this.txtNghiViecLyDo.EditValue = _NhanSu.NghiViecLyDo;
                    this.txtGDBo.EditValue = _NhanSu.GDBo;
                    this.txtGDMe.EditValue = _NhanSu.GDMe;
                    this.txtGDChongVo.EditValue = _NhanSu.GDChongVo;
                    this.txtGDChongVoDonVi.EditValue = _NhanSu.GDChongVoDonVi;
                    this.txtGDCon1.EditValue = _NhanSu.GDCon1;
                    this.dateGDCon1NamSinh.EditValue = _NhanSu.GDCon1NamSinh;
                    this.txtGDCon2.EditValue = _NhanSu.GDCon2;
                    this.dateGDCon2NamSinh.EditValue = _NhanSu.GDCon2NamSinh;
                    this.txtGDCon3.EditValue = _NhanSu.GDCon3;
                    this.dateGDCon3NamSinh.EditValue = _NhanSu.GDCon3NamSinh;
                    this.txtGDCon4.EditValue = _NhanSu.GDCon4;
                    this.dateGDCon4NamSinh.EditValue = _NhanSu.GDCon4NamSinh;
                    this.chkTinhTrangHSSoYeuLyLich.EditValue = _NhanSu.TinhTrangHSSoYeuLyLich;
                    this.chkTinhTrangHoSoGiayKhaiSinh.EditValue = _NhanSu.TinhTrangHoSoGiayKhaiSinh;
                    this.chkTinhTrangHoSoGiayKhamSK.EditValue = _NhanSu.TinhTrangHoSoGiayKhamSK;
                    this.chkTinhTrangHoSoCMND.EditValue = _NhanSu.TinhTrangHoSoCMND;
                    this.chkTinhTrangHoSoSoHoKhau.EditValue = _NhanSu.TinhTrangHoSoSoHoKhau;
                    this.chkTinhTrangHoSoBangCap.EditValue = _NhanSu.TinhTrangHoSoBangCap;
                    this.chkTinhTrangHoSoChungChi.EditValue = _NhanSu.TinhTrangHoSoChungChi;
                    this.txtTinhTrangHoSoGhiChu.EditValue = _NhanSu.TinhTrangHoSoGhiChu;
                    this.txtDieuChuyenViTri1.EditValue = _NhanSu.DieuChuyenViTri1;
                    this.txtDieuChuyenViTri2.EditValue = _NhanSu.DieuChuyenViTri2;
                    this.dateDieuChuyenNgayQuyetDinh.EditValue = _NhanSu.DieuChuyenNgayQuyetDinh;
                    this.txtDieuChuyenSoQuyetDinh.EditValue = _NhanSu.DieuChuyenSoQuyetDinh;
                    this.txtNguoiGioiThieu.EditValue = _NhanSu.NguoiGioiThieu;
                    this.txtBoNhiem.EditValue = _NhanSu.BoNhiem;
                    this.dateBoNhiemNgay.EditValue = _NhanSu.BoNhiemNgay;
                    this.txtQuaTrinhTruocKhiVaoThoiGian.EditValue = _NhanSu.QuaTrinhTruocKhiVaoThoiGian;
                    this.txtQuaTrinhTruocKhiVaoCTY.EditValue = _NhanSu.QuaTrinhTruocKhiVaoCTY;
                    this.txtGhiChu.EditValue = _NhanSu.GhiChu;

                    // Existing records open in Saved state, so the button shows "&Sửa" and the
                    // user must press it once to start modifying.
                    SetEditState(EditState.Saved);
                }

                // This runs in both modes. It is skipped when the start date converts to
                // DateTime.MinValue, the value treated here as no usable date.
                if (CommonLib.ConvertToDateTime(this.dateNgayVao.EditValue) != System.DateTime.MinValue)
                {
                    var dNgayVao = CommonLib.ConvertToDateTime(this.dateNgayVao.EditValue);
                    // Elapsed time from the start date to the time returned by
                    // CommonLib.GetSystemDateTime, as a TimeSpan.
                    var time = CommonLib.GetSystemDateTime() - dNgayVao;
                    // Years use 365-day blocks, truncated. Months take the leftover days divided
                    // by 30, rounded up. Example: 800 days gives 800/365 = 2.19, so 2 years; 800 %
                    // 365 = 70, and 70/30 = 2.33 rounds up to 3, so the text is "2 năm 3 tháng".
                    // Any fractional leftover counts as a whole month, so the month part ranges
                    // from 0 to 13.
                    string ngayvao = string.Format("{0} năm {1} tháng", (int)(time.TotalDays / 365), Math.Ceiling((time.TotalDays % 365) / 30));
                    // Replaces the SoNamLamViec value copied from the record above, so the box
                    // always shows the freshly computed figure when a start date exists.
                    this.txtSoNamLamViec.EditValue = ngayvao;
                }
            }
            catch (System.Exception exc)
            {
                // A failure partway through loading leaves the editors that were already filled in
                // place; it is shown and logged, and the form stays open.
                FrmExceptionNotifier.ShowAndLog(exc);
            }

            // Sits outside the try block, so it runs after the editors are filled even if loading
            // threw.
            SetGUI();
        }
        #endregion Hiển thị

        #region Giao diện
        /// <summary>
        /// Called only at the end of Load, after the editors and edit state are set. Any exception
        /// inside is shown and logged rather than rethrown.
        /// </summary>
        private void SetGUI()
        {
            try
            {

            }
            catch (System.Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion Giao diện

        #region DataTable
        /// <summary>
        /// Its signature matches DataTable.ColumnChanging, which fires before a row's column value
        /// changes. Exceptions are shown and logged, not passed back to the DataTable.
        /// </summary>
        private void DataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            try
            {

            }
            catch (System.Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion DataTable

        #region Check
        /// <summary>
        /// Returns true in every case, so it never stops the save path in btnLuu_Click.
        /// </summary>
        bool CheckFullInfo()
        {
            //Kiểm tra đủ thông tin
            return true;
        }
        #endregion Check

        #region Control_Event
        /// <summary>
        /// One button acts as both edit and save. Which action runs depends on the _EditState field
        /// that SetEditState last stored.
        /// </summary>
        private void btnLuu_Click(object sender, EventArgs e)
        {

            try
            {
                // From Saved, pressing the button only unlocks editing; nothing is written.
                if (_EditState == EditState.Saved)
                {
                    SetEditState(EditState.Modifying);
                }
                else if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // The result is not checked, so saving goes ahead regardless of what
                    // CheckFullInfo returns.
                    CheckFullInfo();
                    // Save runs before the state changes. If it throws, the catch below runs and
                    // the form stays in CreatingNew or Modifying, so the user can correct the data
                    // and press the button again.
                    Save();
                    // After a successful save the caption goes back to "&Sửa" and the next click
                    // starts a new round of editing.
                    this.SetEditState(EditState.Saved);
                }
            }
            catch (System.Exception exc)
            {
                // Failures from state changes or saving are shown and logged here, and the form
                // stays open in its current state.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion Control_Event
    }
}
