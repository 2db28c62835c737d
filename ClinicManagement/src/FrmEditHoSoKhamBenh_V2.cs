/*
 * Edit form, derived from FrmBaseEditKetQuaClinic, for one HoSoKhamBenh record, built from many
 * tab pages of DevExpress editors, several CustomGridKeDon and CustomGridClinic grids, a scheduler
 * and file-path links. Either constructor stores the record and LoaiPhieu, then looks up the
 * patient through the record's PhieuDangKiID and gives it to ucBenhNhanInfo1. The longer
 * constructor also keeps caller-supplied IDs and clinical text, and reads the date of the
 * PhieuKham. The grid properties return each grid's rows as a DataTable, whatever type its
 * DataSource has. ProcessCmdKey handles F6, Ctrl+P and F9 before the base form sees them, and
 * SetEditState switches buttons and links between editing and saved states while keeping the
 * patient selector hidden.
 */
using BasicForms;
using ClinicManagement.BasicForm;
using ClinicManagement.Print;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;
using DevExpress.XtraTab;
using GeneralLibs;
using ListForms._raldeDor;
using System;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;
using Lists;
using BarcodeLib;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Stays Guid.Empty when the short constructor is used; only the long constructor sets it.
        /// </summary>
        private Guid _PhieuKhamID = Guid.Empty;
        /// <summary>
        /// Filled from the PhieuKham's Ngay in the long constructor; stays DateTime.MinValue if
        /// that lookup returns null or the form was built with the short constructor.
        /// </summary>
        private DateTime _NgayDangKi = DateTime.MinValue;
        /// <summary>
        /// All four IDs stay Guid.Empty unless the long constructor supplies them, and they are
        /// stored exactly as passed.
        /// </summary>
        private Guid _BacSiID = Guid.Empty,
                    _PhongBanID = Guid.Empty,
                    _DichVuID = Guid.Empty,
                    _AlmeTiaID = Guid.Empty;
        /// <summary>
        /// Starts false; neither constructor changes it.
        /// </summary>
        private bool _SetDuaTheoPhieu = false;

        /// <summary>
        /// Short constructor: only the record and LoaiPhieu are known, so the ID fields,
        /// _NgayDangKi and _ThongTinLamSang keep their defaults.
        /// </summary>
        public FrmEditHoSoKhamBenh_V2(HoSoKhamBenh HoSoKhamBenh, LoaiPhieu loaiPhieu)
        {
            // Must run first, because ucBenhNhanInfo1 and every other control are created here and
            // are used further down.
            InitializeComponent();

            // Assigned before the try block, so these two fields are set even if the patient
            // lookup below throws.
            _LoaiPhieu = loaiPhieu;

            _HoSoKhamBenh = HoSoKhamBenh;

            try
            {
                // With a null record, no patient is loaded and ucBenhNhanInfo1 keeps whatever
                // patient it already had.
                if (HoSoKhamBenh != null)
                {
                    // Two-step lookup: the record's PhieuDangKiID gives the registration Phieu,
                    // and that Phieu's BenhNhanID gives the patient shown in ucBenhNhanInfo1.
                    Phieu phieuDangKy = DanhMucPhieu.GetByID(HoSoKhamBenh.PhieuDangKiID);
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(phieuDangKy.BenhNhanID);
                }
            }
            catch (Exception ex)
            {
                // Failures are shown and logged instead of rethrown, so the form is still
                // constructed, though it may have no patient loaded.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Long constructor: besides the record and LoaiPhieu, it keeps the caller's PhieuKham,
        /// doctor, department, service and _AlmeTiaID IDs plus clinical text for later use by the
        /// form.
        /// </summary>
        public FrmEditHoSoKhamBenh_V2(HoSoKhamBenh HoSoKhamBenh, LoaiPhieu loaiPhieu, Guid phieuKhamID, Guid bacSiID, Guid phongBanID, Guid dichVuID, Guid almeTiaID, string thongTinLamSang)
        {
            InitializeComponent();

            _LoaiPhieu = loaiPhieu;

            _HoSoKhamBenh = HoSoKhamBenh;

            // These are plain field copies made before the try block, so they survive a failure in
            // the lookups below.
            _PhieuKhamID = phieuKhamID;
            _BacSiID = bacSiID;
            _PhongBanID = phongBanID;
            _DichVuID = dichVuID;
            _AlmeTiaID = almeTiaID;
            // Overrides the empty-string default; a null argument is stored as null.
            _ThongTinLamSang = thongTinLamSang;

            try
            {
                // The PhieuKham is looked up only to take its date; when the lookup returns null,
                // _NgayDangKi keeps DateTime.MinValue.
                var phieuKham = DanhMucPhieu.GetByID(phieuKhamID);
                if (phieuKham != null) _NgayDangKi = phieuKham.Ngay;

                // Same registration-to-patient lookup as the short constructor; it runs after the
                // PhieuKham date, so an exception in the date lookup skips loading the patient.
                if (HoSoKhamBenh != null)
                {
                    Phieu phieuDangKy = DanhMucPhieu.GetByID(HoSoKhamBenh.PhieuDangKiID);
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(phieuDangKy.BenhNhanID);
                }
            }
            catch (Exception ex)
            {
                // As in the short constructor, the error is reported and construction continues.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns the KeDon grid's rows as a DataTable. A bound DataTable is returned as the same
        /// instance, so edits change the grid's data. A DataView is turned into a new table with
        /// ToTable, which holds only the rows the view currently shows, in its sort order, and
        /// edits to it do not reach the grid. Any other DataSource, including null, gives null.
        /// </summary>
        private DataTable _GridDataSouceKeDon
        {
            get
            {
                if (customGridKeDon.DataSource is System.Data.DataTable)
                    return customGridKeDon.DataSource as System.Data.DataTable;
                else if (customGridKeDon.DataSource is System.Data.DataView)
                    return (customGridKeDon.DataSource as System.Data.DataView).ToTable();
                else
                    return null;
            }
        }
        /// <summary>
        /// Same conversion as _GridDataSouceKeDon, applied to customGridKeDonDongY.
        /// </summary>
        private DataTable _GridDataSouceKeDonDongY
        {
            get
            {
                if (customGridKeDonDongY.DataSource is System.Data.DataTable)
                    return customGridKeDonDongY.DataSource as System.Data.DataTable;
                else if (customGridKeDonDongY.DataSource is System.Data.DataView)
                    return (customGridKeDonDongY.DataSource as System.Data.DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same conversion as _GridDataSouceKeDon, applied to customGridKeDonThuyCham.
        /// </summary>
        private DataTable _GridDataSouceKeDonThuyCham
        {
            get
            {
                if (customGridKeDonThuyCham.DataSource is System.Data.DataTable)
                    return customGridKeDonThuyCham.DataSource as System.Data.DataTable;
                else if (customGridKeDonThuyCham.DataSource is System.Data.DataView)
                    return (customGridKeDonThuyCham.DataSource as System.Data.DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Unlike the other grid properties, this returns the _DataTableTheLieuTrinh field directly
        /// rather than reading a grid's DataSource, so it is null until that field is assigned.
        /// </summary>
        private DataTable _GridDataSouceKeDonTheLieuTrinh
        {
            get
            {
                return _DataTableTheLieuTrinh;
            }
        }


        /// <summary>
        /// Same conversion as _GridDataSouceKeDon, applied to customGridPhieuXyLy.
        /// </summary>
        private DataTable _GridDataSoucePhieuXuLy
        {
            get
            {
                if (customGridPhieuXyLy.DataSource is System.Data.DataTable)
                    return customGridPhieuXyLy.DataSource as System.Data.DataTable;
                else if (customGridPhieuXyLy.DataSource is System.Data.DataView)
                    return (customGridPhieuXyLy.DataSource as System.Data.DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same conversion as _GridDataSouceKeDon, applied to customGridCanLamSang.
        /// </summary>
        private DataTable _GridDataSouceCanLamSang
        {
            get
            {
                if (customGridCanLamSang.DataSource is System.Data.DataTable)
                    return customGridCanLamSang.DataSource as System.Data.DataTable;
                else if (customGridCanLamSang.DataSource is System.Data.DataView)
                    return (customGridCanLamSang.DataSource as System.Data.DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Defaults to empty; only the long constructor replaces it.
        /// </summary>
        private string _ThongTinLamSang = "";

        /// <summary>
        /// Starts as an empty string.
        /// </summary>
        private string _CacCLSDalam = "";

        /// <summary>
        /// Backing table for _GridDataSouceKeDonTheLieuTrinh; it has no initializer, so it starts
        /// null.
        /// </summary>
        System.Data.DataTable _DataTableTheLieuTrinh;
        /// <summary>
        /// The controls from here on are created by InitializeComponent. Despite its lbl prefix,
        /// this first field is typed as an XtraTabControl.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl lblThongTinTonKhoThuyCham;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageLamSang;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraEditors.MemoEdit txtDiUngThuoc;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageCanLamSang;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.MemoEdit txtQuaTrinhBenhLy;
        public DevExpress.XtraEditors.LabelControl labelControl14;
        public DevExpress.XtraEditors.LabelControl labelControl12;
        public DevExpress.XtraEditors.LabelControl labelControl10;
        public DevExpress.XtraEditors.LabelControl labelControl13;
        public DevExpress.XtraEditors.LabelControl labelControl11;
        public DevExpress.XtraEditors.LabelControl labelControl9;
        public DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.MemoEdit txtKhamLamSang;
        private CustomGridClinic customGridCanLamSang;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageKeDon;
        private CustomGridKeDon customGridKeDon;
        protected DevExpress.XtraEditors.SimpleButton btnInDonThuoc;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.LinkLabel lblPathFile2;
        private System.Windows.Forms.LinkLabel lblPathFile1;
        private System.Windows.Forms.LinkLabel lblPathFile3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNhacKhamLai;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        public DevExpress.XtraEditors.LabelControl labelControl22;
        public DevExpress.XtraEditors.MemoEdit txtGoiDienLan5;
        public DevExpress.XtraEditors.LabelControl labelControl21;
        public DevExpress.XtraEditors.MemoEdit txtGoiDienLan4;
        public DevExpress.XtraEditors.LabelControl labelControl19;
        public DevExpress.XtraEditors.MemoEdit txtGoiDienLan3;
        public DevExpress.XtraEditors.LabelControl labelControl18;
        public DevExpress.XtraEditors.MemoEdit txtGoiDienLan2;
        public DevExpress.XtraEditors.LabelControl labelControl20;
        public DevExpress.XtraEditors.MemoEdit txtGoiDienLan1;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        private CustomGridClinic customGridClinicKetLuan;
        private DevExpress.XtraEditors.SimpleButton btnThemHangHoa;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongTien;
        public DevExpress.XtraEditors.LabelControl lblTongTien;
        private System.Windows.Forms.LinkLabel lblXoaPath1;
        private System.Windows.Forms.LinkLabel lblXoaPath2;
        private System.Windows.Forms.LinkLabel lblXoaPath3;
        private DevExpress.XtraEditors.SimpleButton btnChonDonMau;
        private DevExpress.XtraEditors.TextEdit txtNhipTim;
        private DevExpress.XtraEditors.TextEdit txtNhipTho;
        private DevExpress.XtraEditors.TextEdit txtNhietDo;
        private DevExpress.XtraEditors.TextEdit txtCanNang;
        private DevExpress.XtraEditors.TextEdit txtHuyetAp;
        private DevExpress.XtraEditors.TextEdit txtChieuCao;
        private DevExpress.XtraEditors.TextEdit txtTieuSuBanThan;
        private DevExpress.XtraEditors.TextEdit txtTieuSuGiaDinh;
        public DevExpress.XtraEditors.LabelControl labelControl24;
        public MultiSearchDropDown cmbLoaiDonThuoc;
        private DevExpress.XtraEditors.SimpleButton btnUploadDonThuoc;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        public DevExpress.XtraEditors.LabelControl labelControl28;
        private NumericTextEdit nmrSoThangThuoc;
        public DevExpress.XtraEditors.LabelControl labelControl27;
        private NumericTextEdit nmrDotSo;
        public DevExpress.XtraEditors.DateEdit dateDotDenNgay;
        public DevExpress.XtraEditors.LabelControl labelControl26;
        public DevExpress.XtraEditors.DateEdit dateDotTuNgay;
        public DevExpress.XtraEditors.LabelControl labelControl25;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _DangCapNhatNutXemLich = false;
        protected DevExpress.XtraEditors.SimpleButton btnInDonTuVan;
        public DevExpress.XtraEditors.TextEdit txtLinkView;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTheLieuTrinh;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControlTheLieuTrinh;
        private DevExpress.XtraScheduler.SchedulerDataStorage schedulerDataStorageTheLieuTrinh;
        private DevExpress.XtraScheduler.TimeRuler timeRulerTheLieuTrinh;
        private DevExpress.XtraEditors.SimpleButton btnHomNayTheLieuTrinh;
        private DevExpress.XtraEditors.SimpleButton btnTruocTheLieuTrinh;
        private DevExpress.XtraEditors.SimpleButton btnSauTheLieuTrinh;
        private DevExpress.XtraEditors.LabelControl lblKhoangNgayTheLieuTrinh;
        private DevExpress.XtraEditors.CheckButton btnXemNgayTheLieuTrinh;
        private DevExpress.XtraEditors.CheckButton btnXemTuanTheLieuTrinh;
        private DevExpress.XtraEditors.CheckButton btnXemThangTheLieuTrinh;
        protected DevExpress.XtraEditors.SimpleButton btnPrintTheLieuTrinh;
        public DevExpress.XtraEditors.LabelControl labelControl29;
        protected DevExpress.XtraEditors.SimpleButton btnSaveTheLieuTrinh;
        protected DevExpress.XtraEditors.SimpleButton btnEditTheLieuTrinh;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _DangNapLichTheLieuTrinh = false;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlLeft;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTTHanhChinh;
        private ListForms._raldeDor.UcBenhNhanInfo_V2 ucBenhNhanInfo1;
        public MultiSearchDropDown cmbTimPhieu;
        public System.Windows.Forms.Label label2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageChuanDoan;
        public MultiSearchDropDown cmbBenhICD;
        private DevExpress.XtraEditors.GroupControl groupControl4;

        public DevExpress.XtraEditors.DateEdit dateNgayThucHien;
        public LabelControl labelControl2;
        public LabelControl labelControl1;
        public TextEdit txtMaHS;
        public MultiSearchDropDown cmbPhongBan;
        public MultiSearchDropDown cmbNguoiLamPhieu;
        public MultiSearchDropDown cmbBacSyKham;
        private XtraTabPage xtraTabPageDanDoVaTaiKham;
        private XtraTabPage xtraTabPageHoiChanChuyenVien;
        public MemoEdit txtTinhTrangBenh;
        private System.Windows.Forms.Label lbl6_col0_r0;
        private System.Windows.Forms.Label lbl6_col0_r1;
        private System.Windows.Forms.Label lbl6_col0_r2;
        private System.Windows.Forms.Label lbl6_col0_r3;
        private System.Windows.Forms.Label lbl6_col0_r4;
        private System.Windows.Forms.Label lbl6_col0_r5;
        private DevExpress.XtraEditors.MemoEdit txtChanDoanDongY_TienLuong;
        private DevExpress.XtraEditors.MemoEdit txtChanDoanDongY_TheLamSang;
        private XtraTabPage xtraTabPage1;
        public MemoEdit txtChanDoanTayY_PhanBiet;
        public System.Windows.Forms.Label label6;
        public MemoEdit txtKetLuan;
        private System.Windows.Forms.Label lbl42_col0_r2;
        public MemoEdit txtPhacDoDieuTri_TichHop;
        private System.Windows.Forms.Label lbl7_5;
        private System.Windows.Forms.Label lbl75_h1;
        private System.Windows.Forms.Label lbl75_h2;
        private System.Windows.Forms.Label lbl75_m0;
        private MemoEdit txtVLTL_DenHongNgoai;
        private System.Windows.Forms.Label lbl75_m1;
        private MemoEdit txtVLTL_SongTerahertz;
        private System.Windows.Forms.Label lbl75_m2;
        private MemoEdit txtVLTL_XoaBopBamHuyet;
        private System.Windows.Forms.Label lbl75_m3;
        private MemoEdit txtVLTL_GiacHoiNgaiCuu;
        private System.Windows.Forms.Label lbl75_m4;
        private MemoEdit txtVLTL_ThuThuatKhac;
        private System.Windows.Forms.Label label5;
        private MemoEdit txtKH_LuuYChongChiDinh;
        private System.Windows.Forms.Label label9;
        private MemoEdit txtKH_TieuChiDanhGiaCaiThien;
        private System.Windows.Forms.Label label13;
        private MemoEdit txtKH_MucTieuCuoiLieuTrinh;
        private System.Windows.Forms.Label label14;
        private MemoEdit txtKH_TanSuatDieuTri;
        private System.Windows.Forms.Label label15;
        private MemoEdit txtKH_SoBuoiDieuTri;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbl7_7;
        private MemoEdit txtKH_KetQuaDieuTri;
        private System.Windows.Forms.Label lblSection8;
        private System.Windows.Forms.Label lbl8_1_h1;
        private System.Windows.Forms.Label lbl8_1_h2;
        private TextEdit txtDD_ThucPhamKieng;
        private TextEdit txtDD_ThucPhamNenDung;
        private System.Windows.Forms.Label lbl8_1_note;
        private System.Windows.Forms.Label lbl8_2_h1;
        private System.Windows.Forms.Label lbl8_2_h2;
        private System.Windows.Forms.Label lbl82_m0;
        private MemoEdit txtSH_LuyenTapTheChat;
        private System.Windows.Forms.Label lbl82_m1;
        private MemoEdit txtSH_GiacNguNghiNgoi;
        private System.Windows.Forms.Label lbl82_m2;
        private MemoEdit txtSH_QuanLyCangThang;
        private System.Windows.Forms.Label lbl82_m3;
        private MemoEdit txtSH_KiengKyDacBiet;
        private System.Windows.Forms.Label lbl82_m4;
        private MemoEdit txtSH_LuuYKhac;
        private System.Windows.Forms.Label lblSection10;
        private System.Windows.Forms.Label lbl10_m0;
        private MemoEdit txtTK_GioHenBacSyPhuTrach;
        private System.Windows.Forms.Label lbl10_m2;
        private MemoEdit txtTK_LuuYTruocKhiTaiKham;
        private System.Windows.Forms.Label lbl10_m3;
        private MemoEdit txtTK_TieuChiTheoDoiTaiNha;
        private System.Windows.Forms.Label label17;
        private MemoEdit txtTK_SoDienThoaiKhanCap;
        private DateEdit dateNgayHenKhamLai;
        private System.Windows.Forms.Label lbl10_m1;
        private System.Windows.Forms.Label lbl9_h1;
        private System.Windows.Forms.Label lbl9_h2;
        private MemoEdit txtTV_TuVanChuyenKhoa;
        private MemoEdit txtTV_HoiChanNoiBo;
        private MemoEdit txtTV_ChuyenVien;
        private MemoEdit txtTV_KhamLaiDinhKy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private CustomGridClinic customGridPhieuXyLy;
        public System.Windows.Forms.Label label10;
        private LinkLabel lblPathFile4;
        private LinkLabel lblPathFile5;
        private LinkLabel lblXoaPath4;
        private LinkLabel lblXoaPath5;
        protected DevExpress.XtraEditors.SimpleButton btnPrintKQDieuTri;
        public LabelControl labelControl15;
        private TextEdit txtTriLieu_Dot;
        protected DevExpress.XtraEditors.DateEdit dtTriLieu_DenNgay;
        protected System.Windows.Forms.Label label18;
        protected System.Windows.Forms.Label label19;
        protected DevExpress.XtraEditors.DateEdit dtTriLieu_TuNgay;
        public LabelControl labelControl16;
        public TextEdit txtTriLieu_LoaiHinh;
        private XtraTabPage xtraTabPageDongY;
        private XtraTabPage xtraTabPageThuyCham;
        private SimpleButton btnUploadDonThuocDongY;
        public LabelControl labelControl23;
        private TextEdit txtTongTienDongY;
        private LabelControl lblThongTinTonKhoDongY;
        private SimpleButton btnThemHangHoaDongY;
        private CustomGridKeDon customGridKeDonDongY;
        private SimpleButton btnChonDonMau_DongY;
        public MultiSearchDropDown cmbLoaiDonThuocDongY;
        public LabelControl labelControl31;
        private SimpleButton btnChonDonMau_ThuyCham;
        public LabelControl labelControl17;
        private TextEdit txtTongTienThuyCham;
        private LabelControl labelControl30;
        private SimpleButton btnThemHangHoaThuyCham;
        private CustomGridKeDon customGridKeDonThuyCham;
        protected DevExpress.XtraEditors.SimpleButton btnPrintDonThuocDongY;
        protected DevExpress.XtraEditors.SimpleButton btnPrintDonThuocThuyCham;
        protected SimpleButton btnPrintPhieuKhamBenh;
        public LabelControl labelControl33;
        public LabelControl labelControl34;
        public LabelControl labelControl32;
        /// <summary>
        /// Designer component container, null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Intercepts keys before the focused control and the base form. Returning true marks a key
        /// as handled, so it goes no further; unmatched keys fall through to base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // F6 is swallowed and does nothing, so neither the base form nor the focused
                // control receives it.
                case Keys.F6:
                    return true;
                // Ctrl+P calls the print click handler directly with null sender and args, so that
                // handler must not depend on them. A direct call does not check
                // btnInDonThuoc.Enabled, so the shortcut still runs while SetEditState has the
                // button disabled.
                case Keys.Control | Keys.P:
                    btnInDonThuoc_Click(null, null);
                    return true;
                // F9 prints through PrintClinic.PrintDonThuocDangA4DongY, but only for a record
                // whose ID is not Guid.Empty. An unsaved record prints nothing, yet the key is
                // still reported as handled.
                case Keys.F9:
                    try
                    {
                        PrintClinic printClinic = new PrintClinic();
                        if (_HoSoKhamBenh.ID != Guid.Empty)
                            printClinic.PrintDonThuocDangA4DongY(_HoSoKhamBenh.ID, false);
                    }
                    catch (Exception ex)
                    {
                        // A print failure is shown and logged, and the key still counts as
                        // handled.
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Applies an edit state to the form. It stores the state, lets the base class react, sets
        /// buttons and file links for that state, and then forces the patient panel into a fixed
        /// layout.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                // Both the form and ucBenhNhanInfo1 receive the new state before base.SetEditState
                // runs, so each already holds it when the base logic executes.
                _EditState = editState;
                ucBenhNhanInfo1._EditState = editState;

                base.SetEditState(editState);

                switch (editState)
                {
                    // While creating or modifying, printing and the document buttons are disabled
                    // and all five file links are enabled.
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnPrint.Enabled = false;
                        lblPathFile1.Enabled = lblPathFile2.Enabled = lblPathFile3.Enabled = lblPathFile4.Enabled = lblPathFile5.Enabled = true;
                        btnPrintKQDieuTri.Enabled = false;
                        btnInDonThuoc.Enabled = false;
                        btnUploadDonThuoc.Enabled = false;
                        break;
                    // In the Undefined and Saved states, links are only switched off, never on: a
                    // link is disabled only when its path equals the empty string, and a link that
                    // is already enabled stays enabled. For example, after Modifying has enabled
                    // all five links, saving with PathFile1 set to a file name and PathFile2 set
                    // to empty leaves link 1 enabled and disables link 2. A null path does not
                    // equal the empty string, so its link is left unchanged.
                    case EditState.Undefined:
                    case EditState.Saved:
                        btnPrint.Enabled = true;
                        // Set only in these two states; the editing branch does not reset it here.
                        btnSave.ImageIndex = 1;

                        if (_HoSoKhamBenh.PathFile1 == "") lblPathFile1.Enabled = false;
                        if (_HoSoKhamBenh.PathFile2 == "") lblPathFile2.Enabled = false;
                        if (_HoSoKhamBenh.PathFile3 == "") lblPathFile3.Enabled = false;
                        if (_HoSoKhamBenh.PathFile4 == "") lblPathFile4.Enabled = false;
                        if (_HoSoKhamBenh.PathFile5 == "") lblPathFile5.Enabled = false;
                        btnPrintKQDieuTri.Enabled = true;
                        btnInDonThuoc.Enabled = true;
                        btnUploadDonThuoc.Enabled = true;
                        break;
                }


                // Runs after the switch and after the base call, for the patient panel and the
                // condition memo, passing EditState.Undefined regardless of the state being
                // applied.
                base.SetEditStateRecuirement(ucBenhNhanInfo1, EditState.Undefined);

                base.SetEditStateRecuirement(txtTinhTrangBenh, EditState.Undefined);

                // Repeated on every state change and after base.SetEditState, so these values are
                // the ones left on the panel. rdoTaiKham is checked and then hidden, and the
                // patient search combo, its label and the visit-type radio buttons are hidden too,
                // so the patient loaded by the constructor cannot be changed from this form.
                ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                ucBenhNhanInfo1.rdoTaiKham.Text = "Tìm kiếm BN";
                ucBenhNhanInfo1.rdoTaiKham.Visible = false;
                ucBenhNhanInfo1.cmbBenhNhan.Visible = false;
                ucBenhNhanInfo1.lblTimBenhNhan.Visible = false;
                ucBenhNhanInfo1.lblLoaiKham.Visible = ucBenhNhanInfo1.rdoKhamTheoHen.Visible = ucBenhNhanInfo1.rdoKhamMoi.Visible = ucBenhNhanInfo1.rdoKhamCapCuu.Visible = false;

                // The popup list of cmbNguoiLamPhieu is made read-only in every state.
                cmbNguoiLamPhieu.popupList.Properties.ReadOnly = true;

            }
            catch (Exception ex)
            {
                // Unlike the constructors, this only shows a message box. Any steps after the one
                // that threw are skipped, so controls can be left partly updated.
                MessageBox.Show("Lỗi trạng thái phiếu.\n" + ex.Message);
            }
        }

    }
}
