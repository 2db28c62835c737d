/*
 * Edit form for one examination record (`_HoSoKhamBenh`), built on FrmBaseEditKetQuaClinic, which
 * supplies `_EditState`, `_LoaiPhieu`, btnSave, btnPrint and the edit-state machinery. The
 * constructors load the patient shown in ucBenhNhanInfo1 by going from the record's registration
 * slip to its patient. SetEditState then switches print, attachment-link and template controls
 * between the editing and saved layouts. SetUcEnable, SetUcInfoBenhNhan and SetUcInfoBacSiKham use
 * the same store-name tests to pick one file-template control. An optional status label, refreshed
 * every five seconds by a timer, is added by KhoiTaoTrangThaiCRM and removed from service when the
 * form is disposed.
 */
using BasicForms;
using ClinicManagement.Print;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using GeneralLibs;
using ListForms._raldeDor;
using Lists;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh : ClinicManagement.BasicForm.FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// The controls declared from here on are created, laid out and wired by
        /// InitializeComponent. Every constructor calls it first, so none of them can be used
        /// before that call.
        /// </summary>
        public System.Windows.Forms.Label label2;
        public MultiSearchDropDown cmbTimPhieu;
        private UcBenhNhanInfo ucBenhNhanInfo1;
        private GroupControl groupControl2;
        public DateEdit dateNgayThucHien;
        public LabelControl labelControl2;
        public LabelControl labelControl1;
        public TextEdit txtMaHS;
        public MultiSearchDropDown cmbNguoiLamPhieu;
        public MultiSearchDropDown cmbBenhICD;
        public MultiSearchDropDown cmbBacSyKham;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label11;
        public MemoEdit txtKetLuan;
        public System.Windows.Forms.Label label6;
        private XtraTabControl xtraTabControl;
        private XtraTabPage xtraTabPageLamSang;
        private GroupControl groupControl1;
        public MemoEdit txtDiUngThuoc;
        private XtraTabPage xtraTabPageCanLamSang;
        public LabelControl labelControl4;
        public LabelControl labelControl5;
        public LabelControl labelControl6;
        private GroupControl groupControl3;
        public LabelControl labelControl7;
        public MemoEdit txtQuaTrinhBenhLy;
        public LabelControl labelControl14;
        public LabelControl labelControl12;
        public LabelControl labelControl10;
        public LabelControl labelControl13;
        public LabelControl labelControl11;
        public LabelControl labelControl9;
        public LabelControl labelControl8;
        public MemoEdit txtKhamLamSang;
        private CustomGridClinic customGridCanLamSang;
        public LabelControl labelControl16;
        public LabelControl labelControl15;
        public MultiSearchDropDown cmbPhongBan;
        public System.Windows.Forms.Label label3;
        public NumericTextEdit nmrNgayKhamLai;
        private XtraTabPage xtraTabPageKeDon;
        private CustomGridKeDon customGridKeDon;
        protected SimpleButton btnInDonThuoc;
        public MultiSearchDropDownForReason cmbrCanDan;
        public System.Windows.Forms.Label label4;
        public TextEdit txtTinhTrangBenh;
        public LabelControl labelControl3;
        private LinkLabel lblPathFile2;
        private LinkLabel lblPathFile1;
        private LinkLabel lblPathFile3;
        private ContextMenuStrip contextSieuAm2D;
        private ContextMenuStrip contextSieuAmLinear;
        private ContextMenuStrip contextSoiCoTuCung;
        private ToolStripMenuItem siêuÂmToolStripMenuItem;
        private ToolStripMenuItem siêuÂmVúToolStripMenuItem;
        private ToolStripMenuItem siêuÂmỔBụngToolStripMenuItem;
        private ToolStripMenuItem siêuÂmÂmTínhToolStripMenuItem;
        private ToolStripMenuItem siêuÂmDưới7ThángToolStripMenuItem;
        private ToolStripMenuItem soiCổTửCung2PToolStripMenuItem;
        private ToolStripMenuItem soiCổTửCung3PToolStripMenuItem;
        private ToolStripMenuItem soiCổTửCung4PToolStripMenuItem;
        private ToolStripMenuItem siêuÂmThaiToolStripMenuItem;
        private ToolStripMenuItem xétNghiệmTếBàoToolStripMenuItem;
        private XtraTabPage xtraTabPageKetQuaXetNghiem;
        public System.Windows.Forms.Label label5;
        private GroupControl groupControl4;
        public MemoEdit txtKetQuaXetNghiem;
        public LabelControl labelControl17;
        private DateEdit dateNgayHenKhamLai;
        private XtraTabPage xtraTabPageNhacKhamLai;
        private GroupControl groupControl5;
        public LabelControl labelControl22;
        public MemoEdit txtGoiDienLan5;
        public LabelControl labelControl21;
        public MemoEdit txtGoiDienLan4;
        public LabelControl labelControl19;
        public MemoEdit txtGoiDienLan3;
        public LabelControl labelControl18;
        public MemoEdit txtGoiDienLan2;
        public LabelControl labelControl20;
        public MemoEdit txtGoiDienLan1;
        private ToolStripMenuItem siêuÂm4DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem khớpCổChânToolStripMenuItem;
        private ToolStripMenuItem khớpCổTayToolStripMenuItem;
        private ToolStripMenuItem khớpGốiToolStripMenuItem;
        private ToolStripMenuItem khớpVaiToolStripMenuItem;
        private ToolStripMenuItem mạchChiDứoiToolStripMenuItem;
        private ToolStripMenuItem mạchChiTrênToolStripMenuItem;
        private ToolStripMenuItem tinhHoànToolStripMenuItem;
        private ToolStripMenuItem tuyếnGiápToolStripMenuItem;
        private ToolStripMenuItem tuyếnMangTaiToolStripMenuItem;
        private ToolStripMenuItem vùngCổToolStripMenuItem;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        private CustomGridClinic customGridClinicKetLuan;
        public System.Windows.Forms.Label labelXuTri;
        public MemoEdit txtPhuongPhapDieuTri;
        private UcSinhFileMau95BraneVanCalsaLin ucSinhFileMau95BraneVanCalsaLin1;
        private UcSinhFileMauNORDARIANorsaVan ucSinhFileMauNORDARIANorsaVan1;
        public System.Windows.Forms.Label label10;
        private CustomGridClinic customGridPhieuXyLy;
        protected SimpleButton btnPrintSoKhamBenh;
        private SimpleButton btnThemHangHoa;
        private LabelControl lblThongTinTonKho;
        private TextEdit txtTongTien;
        public LabelControl lblTongTien;
        private LinkLabel lblXoaPath1;
        private LinkLabel lblXoaPath2;
        private LinkLabel lblXoaPath3;
        private UcSinhFileMauNORRIVOTelnoTor ucSinhFileMauNORRIVOTelnoTor1;
        private SimpleButton btnChonDonMau;
        private UcSinhFileMauMacDinh ucSinhFileMauMacDinh1;
        private UcSinhFileMauBriderex ucSinhFileMauBriderex1;
        private XtraTabPage xtraTabPageKeDonDongY;
        public LabelControl labelControl23;
        private TextEdit txtTongTienDongY;
        private LabelControl lblThongTinTonKhoDongY;
        private SimpleButton btnThemHangHoaDongY;
        private CustomGridKeDon customGridKeDonDongY;
        protected SimpleButton btnInDonThuocDongY;
        private TextEdit txtNhipTim;
        private TextEdit txtNhipTho;
        private TextEdit txtNhietDo;
        private TextEdit txtCanNang;
        private TextEdit txtHuyetAp;
        private TextEdit txtChieuCao;
        private TextEdit txtTieuSuBanThan;
        private TextEdit txtTieuSuGiaDinh;
        protected SimpleButton btnPrintSoKhamBenhKDonThuoc;
        public LabelControl labelControl24;
        public MultiSearchDropDown cmbLoaiDonThuoc;
        private SimpleButton btnUploadDonThuoc;
        private SimpleButton btnUploadDonThuocDongY;
        private GroupControl groupControl6;
        public LabelControl labelControl28;
        private NumericTextEdit nmrSoThangThuoc;
        public LabelControl labelControl27;
        private NumericTextEdit nmrDotSo;
        public DateEdit dateDotDenNgay;
        public LabelControl labelControl26;
        public DateEdit dateDotTuNgay;
        public LabelControl labelControl25;
        private XtraTabPage xtraTabPageKeDonThuocNgoai;
        private CustomGridKeDon customGridKeDonThuocNgoai;
        protected SimpleButton btnPrintDonThuocNgoai;
        private XtraTabPage xtraTabPageKeDonTuVan;
        private CustomGridKeDon customGridKeDonTuVan;
        protected SimpleButton btnInDonTuVan;
        public TextEdit txtLinkView;
        private XtraTabPage xtraTabPageTheLieuTrinh;
        private CustomGridKeDon customGridKeDonTheLieuTrinh;
        protected SimpleButton btnPrintTheLieuTrinh;
        public LabelControl labelControl29;
        protected SimpleButton btnSaveTheLieuTrinh;
        protected SimpleButton btnEditTheLieuTrinh;
        /// <summary>
        /// Designer container for components; it is created in the designer half of this partial
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Returns the prescription grid's rows as a table. A bound DataTable is returned as the
        /// same object, so edits to it show in the grid. A bound DataView is copied by ToTable into
        /// a new table holding only the view's current rows, in view order, and edits to that copy
        /// do not reach the grid. Any other source, including none, gives null, so callers must
        /// check for it. The six properties below follow the same three cases for their own grids.
        /// </summary>
        private DataTable _GridDataSouceKeDon
        {
            get
            {
                if (this.customGridKeDon.DataSource is DataTable)
                    return customGridKeDon.DataSource as DataTable;
                else if (customGridKeDon.DataSource is DataView)
                    return (customGridKeDon.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases as above for the second prescription grid (customGridKeDonDongY). The
        /// DataView case gives a detached copy.
        /// </summary>
        private DataTable _GridDataSouceKeDonDongY
        {
            get
            {
                if (this.customGridKeDonDongY.DataSource is DataTable)
                    return customGridKeDonDongY.DataSource as DataTable;
                else if (customGridKeDonDongY.DataSource is DataView)
                    return (customGridKeDonDongY.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases for customGridKeDonThuocNgoai. The result is null when the grid is
        /// unbound.
        /// </summary>
        private DataTable _GridDataSouceKeDonThuocNgoai
        {
            get
            {
                if (this.customGridKeDonThuocNgoai.DataSource is DataTable)
                    return customGridKeDonThuocNgoai.DataSource as DataTable;
                else if (customGridKeDonThuocNgoai.DataSource is DataView)
                    return (customGridKeDonThuocNgoai.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases for customGridKeDonTuVan. The DataView case gives a detached copy.
        /// </summary>
        private DataTable _GridDataSouceKeDonTuVan
        {
            get
            {
                if (this.customGridKeDonTuVan.DataSource is DataTable)
                    return customGridKeDonTuVan.DataSource as DataTable;
                else if (customGridKeDonTuVan.DataSource is DataView)
                    return (customGridKeDonTuVan.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases for customGridKeDonTheLieuTrinh. The result is null when the grid is
        /// unbound.
        /// </summary>
        private DataTable _GridDataSouceKeDonTheLieuTrinh
        {
            get
            {
                if (this.customGridKeDonTheLieuTrinh.DataSource is DataTable)
                    return customGridKeDonTheLieuTrinh.DataSource as DataTable;
                else if (customGridKeDonTheLieuTrinh.DataSource is DataView)
                    return (customGridKeDonTheLieuTrinh.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases for customGridPhieuXyLy. The DataView case gives a detached copy.
        /// </summary>
        private DataTable _GridDataSoucePhieuXuLy
        {
            get
            {
                if (this.customGridPhieuXyLy.DataSource is DataTable)
                    return customGridPhieuXyLy.DataSource as DataTable;
                else if (customGridPhieuXyLy.DataSource is DataView)
                    return (customGridPhieuXyLy.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same three cases for customGridCanLamSang. The result is null when the grid is unbound.
        /// </summary>
        private DataTable _GridDataSouceCanLamSang
        {
            get
            {
                if (this.customGridCanLamSang.DataSource is DataTable)
                    return customGridCanLamSang.DataSource as DataTable;
                else if (customGridCanLamSang.DataSource is DataView)
                    return (customGridCanLamSang.DataSource as DataView).ToTable();
                else
                    return null;
            }
        }

        #region Keys

        /// <summary>
        /// Handles form-wide shortcuts before the focused control sees them. Returning true marks a
        /// key as consumed. Every key not listed falls through to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // F6 is swallowed: it returns true without doing anything, so neither the base
                // form nor any child control receives it.
                case Keys.F6:
                    return true;
                // Ctrl+P calls the print handler directly with null sender and args. It runs even
                // while btnInDonThuoc is disabled by SetEditState, so the handler must not rely on
                // the button state or its arguments.
                case Keys.Control | Keys.P:
                    btnInDonThuoc_Click(null, null);
                    return true;
                // F8 prints only for a record that already has an ID. Any exception, such as a
                // failed print or a missing record, is shown and logged, and the key still counts
                // as handled.
                case Keys.F8:
                    try
                    {
                        PrintClinic p = new PrintClinic();
                        // A Guid.Empty ID means the record has no ID yet, so printing is skipped.
                        if (_HoSoKhamBenh.ID != Guid.Empty)
                            p.PrintDonThuocDangA4(_HoSoKhamBenh.ID, 1, "ĐƠN THUỐC", false);
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }

                    return true;
                // F9 follows the same rules as F8 but calls the other A4 print method,
                // PrintDonThuocDangA4DongY, with the same ID guard.
                case Keys.F9:
                    try
                    {
                        PrintClinic p = new PrintClinic();
                        if (_HoSoKhamBenh.ID != Guid.Empty)
                            p.PrintDonThuocDangA4DongY(_HoSoKhamBenh.ID, false);
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    return true;
                default:
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Context passed to the second constructor: the slip, doctor, department, service and
        /// other IDs. They stay Guid.Empty when the form is built with the two-argument
        /// constructor.
        /// </summary>
        System.Guid _PhieuKhamID = System.Guid.Empty;
        /// <summary>
        /// Keeps DateTime.MinValue unless the second constructor finds the slip for phieuKhamID.
        /// </summary>
        DateTime _NgayDangKi = DateTime.MinValue;
        System.Guid _BacSiID = System.Guid.Empty;
        System.Guid _PhongBanID = System.Guid.Empty;
        System.Guid _DichVuID = System.Guid.Empty;
        Guid _AlmeTiaID = Guid.Empty;
        bool _SetDuaTheoPhieu = false;
        string _ThongTinLamSang = "";
        string _CacCLSDalam = "";
        /// <summary>
        /// Created lazily by KhoiTaoTrangThaiCRM. While it is null, CanPhaiNhanCRM and
        /// CapNhatTrangThaiCRM do nothing.
        /// </summary>
        LabelControl _lblTrangThaiCRM = null;
        /// <summary>
        /// Polling timer created alongside the label, and stopped and disposed when the form is
        /// disposed.
        /// </summary>
        Timer _TimerTrangThaiCRM = null;

        /// <summary>
        /// Builds the form for an existing or new record. The patient is resolved through two
        /// lookups: the record's PhieuDangKiID gives a slip, and the slip's BenhNhanID gives the
        /// patient. A null record skips loading. A failed lookup is shown and logged, so the form
        /// still opens with no patient loaded.
        /// </summary>
        public FrmEditHoSoKhamBenh(HoSoKhamBenh HoSoKhamBenh, LoaiPhieu loaiPhieu)
        {
            InitializeComponent();
            _LoaiPhieu = loaiPhieu;
            _HoSoKhamBenh = HoSoKhamBenh;
            try
            {
                if (HoSoKhamBenh != null)
                {
                    Phieu p = DanhMucPhieu.GetByID(HoSoKhamBenh.PhieuDangKiID);
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(p.BenhNhanID);
                }
            }
            catch (Exception WinEx)
            {
                FrmExceptionNotifier.ShowAndLog(WinEx);
            }


        }

        /// <summary>
        /// Same as the first constructor, but it also stores the slip, doctor, department, service
        /// and other context IDs plus a text value. It reads the registration date from
        /// phieuKhamID, while the patient still comes from the record's own PhieuDangKiID, not from
        /// phieuKhamID.
        /// </summary>
        public FrmEditHoSoKhamBenh(HoSoKhamBenh HoSoKhamBenh, LoaiPhieu loaiPhieu, System.Guid phieuKhamID, System.Guid bacSiID, System.Guid phongBanID, System.Guid dichVuID, Guid almeTiaID,
            string thongTinLamSang)
        {
            InitializeComponent();
            _LoaiPhieu = loaiPhieu;
            _HoSoKhamBenh = HoSoKhamBenh;
            _PhieuKhamID = phieuKhamID;
            _BacSiID = bacSiID;
            _PhongBanID = phongBanID;
            _DichVuID = dichVuID;
            _AlmeTiaID = almeTiaID;
            _ThongTinLamSang = thongTinLamSang;
            try
            {
                Phieu p = DanhMucPhieu.GetByID(phieuKhamID);
                // The date is copied only when the slip exists, so a missing slip leaves
                // `_NgayDangKi` at MinValue without raising an error.
                if (p != null)
                    _NgayDangKi = p.Ngay;

                if (HoSoKhamBenh != null)
                {
                    Phieu p2 = DanhMucPhieu.GetByID(HoSoKhamBenh.PhieuDangKiID);
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(p2.BenhNhanID);
                }
            }
            catch (Exception WinEx)
            {
                FrmExceptionNotifier.ShowAndLog(WinEx);
            }
        }


        /// <summary>
        /// Ensures exactly one template control is visible. All five are first hidden and disabled,
        /// then the one matching the store name is shown. `enable` affects only whether the user
        /// can interact with it: the chosen control is visible in both the editing and saved
        /// states. The 95... and NORDARIA... controls are never shown by this method.
        /// </summary>
        private void SetUcEnable(bool enable)
        {
            ucSinhFileMau95BraneVanCalsaLin1.Visible = false;
            ucSinhFileMau95BraneVanCalsaLin1.Enabled = false;
            ucSinhFileMauNORDARIANorsaVan1.Visible = false;
            ucSinhFileMauNORDARIANorsaVan1.Enabled = false;
            ucSinhFileMauNORRIVOTelnoTor1.Visible = false;
            ucSinhFileMauNORRIVOTelnoTor1.Enabled = false;
            ucSinhFileMauMacDinh1.Visible = false;
            ucSinhFileMauMacDinh1.Enabled = false;
            ucSinhFileMauBriderex1.Visible = false;
            ucSinhFileMauBriderex1.Enabled = false;

            // The clinic name is checked as a case-insensitive substring, in this order; a name
            // containing both "BRIDEREX" and another key gets the first match. Any name not matched
            // falls back to the default template.
            if (LocalSettings.TenStoreUpper.Contains("BRIDEREX"))
            {
                ucSinhFileMauBriderex1.Visible = true;
                ucSinhFileMauBriderex1.Enabled = enable;
            }
            else if (LocalSettings.TenStoreUpper.Contains("FAVINAUNGHOA") || LocalSettings.TenStoreUpper.Contains("SYDENEX"))
            {
                ucSinhFileMauNORRIVOTelnoTor1.Visible = true;
                ucSinhFileMauNORRIVOTelnoTor1.Enabled = enable;
            }
            else
            {
                ucSinhFileMauMacDinh1.Visible = true;
                ucSinhFileMauMacDinh1.Enabled = enable;
            }
        }

        /// <summary>
        /// Passes the patient to the template control that SetUcEnable made visible. The branch
        /// order and keys must match SetUcEnable, or the data goes to a hidden control.
        /// </summary>
        private void SetUcInfoBenhNhan(BenhNhan benhNhan)
        {
            if (LocalSettings.TenStoreUpper.Contains("BRIDEREX"))
            {
                ucSinhFileMauBriderex1._BenhNhan = benhNhan;
            }
            else if (LocalSettings.TenStoreUpper.Contains("FAVINAUNGHOA") || LocalSettings.TenStoreUpper.Contains("SYDENEX"))
            {
                ucSinhFileMauNORRIVOTelnoTor1._BenhNhan = benhNhan;
            }
            else
            {
                ucSinhFileMauMacDinh1._BenhNhan = benhNhan;
            }
        }

        /// <summary>
        /// Same store-name dispatch as SetUcInfoBenhNhan, for the examining doctor's text. Add any
        /// new store key to all three methods together.
        /// </summary>
        private void SetUcInfoBacSiKham(string bacSiKham)
        {
            if (LocalSettings.TenStoreUpper.Contains("BRIDEREX"))
            {
                ucSinhFileMauBriderex1._BacSiKham = bacSiKham;
            }
            else if (LocalSettings.TenStoreUpper.Contains("FAVINAUNGHOA") || LocalSettings.TenStoreUpper.Contains("SYDENEX"))
            {
                ucSinhFileMauNORRIVOTelnoTor1._BacSiKham = bacSiKham;
            }
            else
            {
                ucSinhFileMauMacDinh1._BacSiKham = bacSiKham;
            }
        }

        /// <summary>
        /// Applies an edit state. `_EditState` and the patient control's state are set before the
        /// base call so that base logic sees the new value. Only CreatingNew, Modifying and Saved
        /// change controls here; other states leave them unchanged. Any exception is reported in a
        /// message box and not rethrown, so controls may be left partly updated.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                ucBenhNhanInfo1._EditState = editState;

                base.SetEditState(editState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    // While editing, all printing and upload buttons are off, so only a saved
                    // record can be printed. Attachment links and the chosen template are made
                    // usable.
                    case EditState.Modifying:

                        this.btnPrint.Enabled = false;
                        lblPathFile1.Enabled = true;
                        lblPathFile2.Enabled = true;
                        lblPathFile3.Enabled = true;
                        SetUcEnable(true);
                        btnPrintSoKhamBenh.Enabled = false;
                        btnInDonThuoc.Enabled = false;
                        btnUploadDonThuoc.Enabled = btnUploadDonThuocDongY.Enabled = false;
                        break;
                    case EditState.Saved:

                        this.btnPrint.Enabled = true;
                        this.btnSave.ImageIndex = 1;
                        // A link is disabled only when its path equals the empty string. Nothing
                        // here re-enables a link, so a non-empty or null path keeps the Enabled
                        // value left from the previous state.
                        if (_HoSoKhamBenh.PathFile1 == "")
                            lblPathFile1.Enabled = false;
                        if (_HoSoKhamBenh.PathFile2 == "")
                            lblPathFile2.Enabled = false;
                        if (_HoSoKhamBenh.PathFile3 == "")
                            lblPathFile3.Enabled = false;
                        SetUcEnable(false);
                        btnPrintSoKhamBenh.Enabled = true;
                        btnInDonThuoc.Enabled = true;
                        btnUploadDonThuoc.Enabled = btnUploadDonThuocDongY.Enabled = true;
                        break;
                    default:
                        break;
                }

                // Runs after the switch on every state change, and registers these two controls
                // with the base class against EditState.Saved.
                base.SetEditStateRecuirement(ucBenhNhanInfo1, EditState.Saved);
                base.SetEditStateRecuirement(txtTinhTrangBenh, EditState.Saved);

                // These patient-search controls are reset and hidden on every call. Without this,
                // a state change could show the search box again for a record whose patient is
                // already fixed.
                ucBenhNhanInfo1.chkBenhNhanCu.Checked = true;
                ucBenhNhanInfo1.chkBenhNhanCu.Text = "Tìm kiếm BN";
                ucBenhNhanInfo1.chkBenhNhanCu.Visible = false;
                ucBenhNhanInfo1.cmbBenhNhan.Visible = false;
                ucBenhNhanInfo1.lblTimBenhNhan.Visible = false;

                // The person field's popup is kept read-only in every state, so the user cannot
                // choose from it.
                cmbNguoiLamPhieu.popupList.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi trạng thái phiếu.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Sets up the status label once. It returns early if the label already exists, which makes
        /// repeat calls harmless, or if the sync helper's DuocApDung() returns false, in which case
        /// no label or timer is ever created. Errors are rethrown to the caller.
        /// </summary>
        void KhoiTaoTrangThaiCRM()
        {
            try
            {
                if (_lblTrangThaiCRM != null || !BizflyDatLichSync.DuocApDung())
                    return;

                _lblTrangThaiCRM = new LabelControl
                {
                    Name = "lblTrangThaiCRMSoKham",
                    AllowHtmlString = true,
                    AutoSizeMode = LabelAutoSizeMode.Horizontal,
                    Anchor = AnchorStyles.Top | AnchorStyles.Right,
                    Appearance = { BackColor = Color.Transparent }
                };
                groupControl2.Controls.Add(_lblTrangThaiCRM);
                _lblTrangThaiCRM.BringToFront();

                // The label sits at a computed position rather than in a layout, so it must be
                // placed again when its own auto-sized width or the group's width changes.
                _lblTrangThaiCRM.SizeChanged += (c, d) =>
                {
                    CanPhaiNhanCRM();
                };
                groupControl2.SizeChanged += (c, d) =>
                {
                    CanPhaiNhanCRM();
                };

                // 5 * 1000 ms gives a 5-second poll. Tick events run on the UI thread, so the
                // label can be updated directly.
                _TimerTrangThaiCRM = new Timer { Interval = 5 * 1000 };
                _TimerTrangThaiCRM.Tick += TimerTrangThaiCRM_Tick;
                _TimerTrangThaiCRM.Start();
                // Stops and releases the timer with the form, so no tick reaches a disposed label.
                Disposed += (c, d) =>
                {
                    _TimerTrangThaiCRM.Stop();
                    _TimerTrangThaiCRM.Dispose();
                };

                // Fills the label at once, so it is not empty for the first five seconds.
                CapNhatTrangThaiCRM();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Places the label at the group's top-right corner, 8 px from the right edge and 4 px from
        /// the top. For example, a 600 px group and a 120 px label give x = 600 - 120 - 8 = 472, y
        /// = 4. The null check covers calls made before the label exists.
        /// </summary>
        void CanPhaiNhanCRM()
        {
            try
            {
                if (_lblTrangThaiCRM == null)
                    return;
                _lblTrangThaiCRM.Location = new Point(groupControl2.Width - _lblTrangThaiCRM.Width - 8, 4);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Skips the refresh while the form is hidden; the timer keeps running, so refreshes resume
        /// when it is shown again. On the first failure the timer is stopped for good, so the error
        /// dialog appears once instead of every five seconds.
        /// </summary>
        void TimerTrangThaiCRM_Tick(object sender, EventArgs e)
        {
            try
            {
                if (!Visible)
                    return;

                CapNhatTrangThaiCRM();
            }
            catch (Exception ex)
            {
                _TimerTrangThaiCRM.Stop();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Public refresh of the status text and tooltip, and a no-op until the label exists. A
        /// form with no record queries with Guid.Empty. Errors are rethrown, so they reach the tick
        /// handler or any outside caller.
        /// </summary>
        public void CapNhatTrangThaiCRM()
        {
            try
            {
                if (_lblTrangThaiCRM == null)
                    return;

                string trangThaiTooltip;
                Guid hoSoKhamBenhID = _HoSoKhamBenh != null ? _HoSoKhamBenh.ID : Guid.Empty;
                string trangThaiLabel = BizflyDatLichSync.TrangThaiSoKham(hoSoKhamBenhID, out trangThaiTooltip);

                // Text is assigned only when it changes. Resizing follows only a real change, and
                // that resize triggers the SizeChanged handler that places the label again.
                if (_lblTrangThaiCRM.Text != trangThaiLabel)
                    _lblTrangThaiCRM.Text = trangThaiLabel;

                _lblTrangThaiCRM.ToolTip = trangThaiTooltip;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
