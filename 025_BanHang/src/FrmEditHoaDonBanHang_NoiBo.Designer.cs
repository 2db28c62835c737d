namespace BanHang {
    using System;
    
    
    [System.Runtime.InteropServices.GuidAttribute("63B1D7DE-CA7D-4577-B0E7-9C60C4B9E280")]
    
    public partial class FrmEditHoaDonBanHang_NoiBo : BasicForms.FrmEditChungTu
    {
        #region simpleButton2_Click

        protected System.Data.DataTable _DataTableDetailCongCuDatHang;



        #endregion

        #region Private DataMember

        private System.Data.DataTable _GridDataSouce
        {
            get
            {
                if (customGridKhoanMuc.DataSource is System.Data.DataTable)
                    return customGridKhoanMuc.DataSource as System.Data.DataTable;
                else return null;
            }
        }

        protected DateTime? _NgayInput = null;

        #endregion

        #region Constructor

        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private DevExpress.XtraEditors.CheckEdit chkTinhThueTruocChietKhau;
        private DevExpress.XtraEditors.PanelControl pnBottom;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private System.Windows.Forms.Panel pnlLeft;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtMucThueSuat;
        private DevExpress.XtraEditors.TextEdit txtTenDoiTuong;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private DividerPanel.Divider divider3;
        private DividerPanel.Divider divider6;
        private System.Windows.Forms.Panel pnRight;
        private CustomControls.MultiSearchDropDown cmbTienTe;
        private DevExpress.XtraEditors.TextEdit txtSoChungTuGo;
        private DevExpress.XtraEditors.TextEdit txtLyDo;
        internal DevExpress.XtraEditors.TextEdit txtTyGia;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTyGia;
        private DividerPanel.Divider divider7;
        internal CustomControls.MultiSearchDropDown cmbDoiTuong;
        private System.Windows.Forms.Panel panelDetail;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private System.Windows.Forms.Label label18;
        private DividerPanel.Divider divider5;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label19;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        public CustomControls.MultiSearchDropDown cmbKho;
        public CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label lblTongGiaVon;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private Guid _KhoID = Guid.Empty;
        private Vouchers.ChungTu _PhieuXuatKho = null;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuNhap;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.TextEdit txtCongNo;
        private System.Windows.Forms.Label label28;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        protected DevExpress.XtraEditors.SimpleButton btnPrint2Lien;
        private DevExpress.XtraEditors.SimpleButton btnCalculateChietKhau;
        protected DevExpress.XtraEditors.SimpleButton btnReloadHangHoa;
        private DevExpress.XtraEditors.SimpleButton btnDienGiaVonVaoThanhToan;
        private System.Data.DataRow _RowNeedDelete = null;
        private KhuyenMai.ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        private Lists.Store _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
        
        public FrmEditHoaDonBanHang_NoiBo(Vouchers.ChungTu chungTuGoc)
            : base()
        {
            InitializeComponent();

            this._ChungTu = chungTuGoc;
            this._ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                Vouchers.ChungTu chungTu = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                this._ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                this._PhieuXuatKho = chungTu;
            }
            else
            {
                this._PhieuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
            }
        }

        public FrmEditHoaDonBanHang_NoiBo(Vouchers.ChungTu chungTuGoc, Guid khoID, System.Data.DataTable dt, DateTime? ngayInput)
            : base()
        {
            InitializeComponent();

            this._ChungTu = chungTuGoc;
            this._ChungTu.LoadDanhSachChungTuPhuThuoc();
            if (chungTuGoc.ChungTuID == Guid.Empty)
            {
                Vouchers.ChungTu chungTu = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                this._ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu);
                this._PhieuXuatKho = chungTu;
            }
            else
            {
                this._PhieuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
            }
            
            
            this._DataTableDetailCongCuDatHang = dt;
            this._KhoID = khoID;

            if (ngayInput != null)
                this._NgayInput = ngayInput.Value.AddMinutes(-1);
        }

        #endregion

        #region overrides

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt:
                        this.cmbMaHang.Focus();
                        return true;
                    case System.Windows.Forms.Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }

        }

        protected override void SetEditState(GeneralLibs.EditState editState)
        {
            
            try
            {
                this._EditState = editState;
                base.SetEditState(editState);
                switch (editState)
                {
                    case GeneralLibs.EditState.ADD:
                    case GeneralLibs.EditState.EDIT:
                        this.btnSave.Enabled = true;
                        this.btnEdit.Enabled = false;

                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.POSTED);

                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.Co)
                            dateNgay.Properties.ReadOnly = true;

                        this.btnSaveLedger.ImageIndex = 0;
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;

                        this.btnTinhGiaXuatKho.Enabled = true;
                        this.btnPrintPhieu.Enabled = false;

                        this.btnTinhGiaXuatKho.Enabled = true;
                        this.btnCreateHangHoaAndReadFromExcelFile.Enabled = true;

                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.Co)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    case GeneralLibs.EditState.FINISHED:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = true;
                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.POSTED);
                        this.btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnPrintPhieu.Enabled = true;

                        this.btnTinhGiaXuatKho.Enabled = false;

                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        break;
                    case GeneralLibs.EditState.POSTED:

                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = false;

                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Bỏ ghi";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.POSTED);
                        this.btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnPrintPhieu.Enabled = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
                        break;
                }

                if (Lists.DanhMucStore.Instance.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    bool enable = cmbPhuongThucThanhToan.Enabled && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.EDIT);
                    cmbPhuongThucThanhToan.Enabled = enable;
                    cmbThueSuat.Enabled = enable;
                   
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
            }
        }

        protected override void SetNumberDisplayFormat()
        {
            try
            {
                BasicForms.FrmBase.FormatTextEdit(this.txtTyGia, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienHangNT, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienVatNT, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienChietKhauNT, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtSoTienNT, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtTongSoLuong, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienTheoGiaBiaNT, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatTextEdit(this.txtCongNo, BasicForms.TextFormatType.Tien);
                BasicForms.FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                BasicForms.FrmBase.FormatTextEdit(this.txtSoTienNTPhieu, BasicForms.TextFormatType.Tien);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                else throw new System.Exception(ex.Message);
            }
        }

        #endregion

        #region ComponentDesigner

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
