namespace BanHang {
    using System;
    
    
    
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider4;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Label lblTyGia;
        private DividerPanel.Divider divider7;
        private System.Windows.Forms.Panel panelDetail;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private System.Windows.Forms.Label label18;
        private DividerPanel.Divider divider5;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label19;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label21;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        public CustomControls.CustomGrid customGridKhoanMuc;
        private System.Windows.Forms.Label lblTongGiaVon;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerKhuyenMai;
        protected DevExpress.XtraEditors.SimpleButton btnPrintPhieu;
        private Guid _KhoID = Guid.Empty;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuNhap;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private CustomControls.NumericTextEdit nmrSoNgayThanhToan;
        protected DevExpress.XtraEditors.SimpleButton btnPrint2Lien;
        private DevExpress.XtraEditors.SimpleButton btnCalculateChietKhau;
        protected DevExpress.XtraEditors.SimpleButton btnReloadHangHoa;
        private DevExpress.XtraEditors.SimpleButton btnDienGiaVonVaoThanhToan;
        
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
                    case GeneralLibs.EditState.CreatingNew:
                    case GeneralLibs.EditState.Modifying:
                        this.btnSave.Enabled = true;
                        this.btnEdit.Enabled = false;

                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.SavedInLedger);

                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;

                        this.btnSaveLedger.ImageIndex = 0;
                        txtCongNo.Properties.ReadOnly = txtTenDoiTuong.Properties.ReadOnly = true;
                        nmrSoNgayThanhToan.Properties.ReadOnly = false;

                        this.btnTinhGiaXuatKho.Enabled = true;
                        this.btnPrintPhieu.Enabled = false;

                        this.btnTinhGiaXuatKho.Enabled = true;
                        this.btnCreateHangHoaAndReadFromExcelFile.Enabled = true;

                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    case GeneralLibs.EditState.Saved:
                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = true;
                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Ghi sổ";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.SavedInLedger);
                        this.btnSaveLedger.ImageIndex = 0;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnPrintPhieu.Enabled = true;

                        this.btnTinhGiaXuatKho.Enabled = false;

                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        break;
                    case GeneralLibs.EditState.SavedInLedger:

                        this.btnSave.Enabled = false;
                        this.btnEdit.Enabled = false;

                        this.btnSaveLedger.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;

                        this.btnSaveLedger.Text = "&Bỏ ghi";
                        this.btnDelete.Enabled = dateNgay.DateTime > Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && (_EditState != GeneralLibs.EditState.SavedInLedger);
                        this.btnSaveLedger.ImageIndex = 1;
                        nmrSoNgayThanhToan.Properties.ReadOnly = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnPrintPhieu.Enabled = true;

                        this.btnTinhGiaXuatKho.Enabled = false;
                        this.btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
                        break;
                }

                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    bool enable = cmbPhuongThucThanhToan.Enabled && CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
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
                BasicForms.FrmBase.FormatTextEdit(this.txtTyGia, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienHangNT, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienVatNT, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienChietKhauNT, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtSoTienNT, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtTongSoLuong, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtTienTheoGiaBiaNT, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(this.txtCongNo, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                BasicForms.FrmBase.FormatTextEdit(this.txtSoTienNTPhieu, BasicForms.TextFormatType.Money);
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

    
        private System.Windows.Forms.FlowLayoutPanel flowControls;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
            this.cmbThueSuat = new CustomControls.MultiSearchDropDown();
            this.txtSo = new DevExpress.XtraEditors.TextEdit();
            this.dateNgay = new DevExpress.XtraEditors.DateEdit();
            this.cmbDoiTuong = new CustomControls.MultiSearchDropDown();
            this.lblThongTinTonKho = new DevExpress.XtraEditors.LabelControl();
            this.cmbMaHang = new CustomControls.MultiSearchDropDown();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.txtSoPhieu = new DevExpress.XtraEditors.TextEdit();
            this.txtCongNo = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTienVatNT = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTienChietKhauNT = new DevExpress.XtraEditors.TextEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.txtTienHangNT = new DevExpress.XtraEditors.TextEdit();
            this.chkTinhThueTruocChietKhau = new DevExpress.XtraEditors.CheckEdit();
            this.pnBottom = new DevExpress.XtraEditors.PanelControl();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTongSoLuong = new DevExpress.XtraEditors.TextEdit();
            this.txtTienTheoGiaBiaNT = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.cmbTaiKhoanVat = new CustomControls.MultiSearchDropDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPhuongThucThanhToan = new CustomControls.MultiSearchDropDown();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanNo = new CustomControls.MultiSearchDropDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMucThueSuat = new DevExpress.XtraEditors.TextEdit();
            this.txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
            this.divider1 = new DividerPanel.Divider();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.divider3 = new DividerPanel.Divider();
            this.divider6 = new DividerPanel.Divider();
            this.pnRight = new System.Windows.Forms.Panel();
            this.cmbTienTe = new CustomControls.MultiSearchDropDown();
            this.txtSoChungTuGo = new DevExpress.XtraEditors.TextEdit();
            this.txtLyDo = new DevExpress.XtraEditors.TextEdit();
            this.txtTyGia = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.divider4 = new DividerPanel.Divider();
            this.divider2 = new DividerPanel.Divider();
            this.lblTyGia = new System.Windows.Forms.Label();
            this.divider7 = new DividerPanel.Divider();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.btnCreateHangHoaAndReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnTinhGiaXuatKho = new DevExpress.XtraEditors.SimpleButton();
            this.label18 = new System.Windows.Forms.Label();
            this.divider5 = new DividerPanel.Divider();
            this.cmbTaiKhoanGiaVon = new CustomControls.MultiSearchDropDown();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanKho = new CustomControls.MultiSearchDropDown();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSoTienNTPhieu = new DevExpress.XtraEditors.TextEdit();
            this.customGridKhoanMuc = new CustomControls.CustomGrid();
            this.lblTongGiaVon = new System.Windows.Forms.Label();
            this.dateNgayPhieu = new DevExpress.XtraEditors.DateEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerKhuyenMai = new System.Windows.Forms.Timer(this.components);
            this.btnPrintPhieu = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetDataFromPhieuNhap = new DevExpress.XtraEditors.SimpleButton();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.nmrSoNgayThanhToan = new CustomControls.NumericTextEdit();
            this.btnPrint2Lien = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalculateChietKhau = new DevExpress.XtraEditors.SimpleButton();
            this.btnReloadHangHoa = new DevExpress.XtraEditors.SimpleButton();
            this.btnDienGiaVonVaoThanhToan = new DevExpress.XtraEditors.SimpleButton();
            this.flowControls = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            this.txtSoTienNT.Name = "txtSoTienNT";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So Tien NT", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtSoTienNT.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtSoTienNT);
            this.cmbThueSuat.Name = "cmbThueSuat";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Thue Suat", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbThueSuat.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbThueSuat);
            this.txtSo.Name = "txtSo";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtSo.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtSo);
            this.dateNgay.Name = "dateNgay";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ngay", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.dateNgay.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.dateNgay);
            this.cmbDoiTuong.Name = "cmbDoiTuong";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Doi Tuong", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbDoiTuong.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbDoiTuong);
            this.lblThongTinTonKho.Name = "lblThongTinTonKho";
            this.lblThongTinTonKho.Text = "Thong Tin Ton Kho";
            this.lblThongTinTonKho.AutoSize = true;
            this.flowControls.Controls.Add(this.lblThongTinTonKho);
            this.cmbMaHang.Name = "cmbMaHang";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ma Hang", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbMaHang.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbMaHang);
            this.cmbKho.Name = "cmbKho";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Kho", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbKho.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbKho);
            this.txtSoPhieu.Name = "txtSoPhieu";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So Phieu", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtSoPhieu.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtSoPhieu);
            this.txtCongNo.Name = "txtCongNo";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Cong No", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtCongNo.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtCongNo);
            this.label6.Name = "label6";
            this.label11.Name = "label11";
            this.txtTienVatNT.Name = "txtTienVatNT";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tien Vat NT", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTienVatNT.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTienVatNT);
            this.label13.Name = "label13";
            this.txtTienChietKhauNT.Name = "txtTienChietKhauNT";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tien Chiet Khau NT", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTienChietKhauNT.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTienChietKhauNT);
            this.label15.Name = "label15";
            this.txtTienHangNT.Name = "txtTienHangNT";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tien Hang NT", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTienHangNT.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTienHangNT);
            this.chkTinhThueTruocChietKhau.Name = "chkTinhThueTruocChietKhau";
            this.chkTinhThueTruocChietKhau.Text = "Tinh Thue Truoc Chiet Khau";
            this.chkTinhThueTruocChietKhau.AutoSize = true;
            this.flowControls.Controls.Add(this.chkTinhThueTruocChietKhau);
            this.label14.Name = "label14";
            this.txtTongSoLuong.Name = "txtTongSoLuong";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tong So Luong", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTongSoLuong.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTongSoLuong);
            this.txtTienTheoGiaBiaNT.Name = "txtTienTheoGiaBiaNT";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tien Theo Gia Bia NT", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTienTheoGiaBiaNT.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTienTheoGiaBiaNT);
            this.label16.Name = "label16";
            this.cmbTaiKhoanVat.Name = "cmbTaiKhoanVat";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tai Khoan Vat", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbTaiKhoanVat.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbTaiKhoanVat);
            this.label8.Name = "label8";
            this.cmbPhuongThucThanhToan.Name = "cmbPhuongThucThanhToan";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Phuong Thuc Thanh Toan", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbPhuongThucThanhToan.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbPhuongThucThanhToan);
            this.label12.Name = "label12";
            this.cmbTaiKhoanNo.Name = "cmbTaiKhoanNo";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tai Khoan No", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbTaiKhoanNo.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbTaiKhoanNo);
            this.label4.Name = "label4";
            this.txtMucThueSuat.Name = "txtMucThueSuat";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Muc Thue Suat", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtMucThueSuat.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtMucThueSuat);
            this.txtTenDoiTuong.Name = "txtTenDoiTuong";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ten Doi Tuong", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTenDoiTuong.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTenDoiTuong);
            this.divider1.Name = "divider1";
            this.label10.Name = "label10";
            this.label3.Name = "label3";
            this.label2.Name = "label2";
            this.label20.Name = "label20";
            this.divider3.Name = "divider3";
            this.divider6.Name = "divider6";
            this.cmbTienTe.Name = "cmbTienTe";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tien Te", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbTienTe.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbTienTe);
            this.txtSoChungTuGo.Name = "txtSoChungTuGo";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So Chung Tu Go", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtSoChungTuGo.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtSoChungTuGo);
            this.txtLyDo.Name = "txtLyDo";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ly Do", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtLyDo.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtLyDo);
            this.txtTyGia.Name = "txtTyGia";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ty Gia", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtTyGia.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtTyGia);
            this.label5.Name = "label5";
            this.label1.Name = "label1";
            this.label9.Name = "label9";
            this.label17.Name = "label17";
            this.label7.Name = "label7";
            this.divider4.Name = "divider4";
            this.divider2.Name = "divider2";
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Text = "Ty Gia";
            this.lblTyGia.AutoSize = true;
            this.flowControls.Controls.Add(this.lblTyGia);
            this.divider7.Name = "divider7";
            this.btnCreateHangHoaAndReadFromExcelFile.Name = "btnCreateHangHoaAndReadFromExcelFile";
            this.btnCreateHangHoaAndReadFromExcelFile.Text = "Create Hang Hoa And Read From Excel File";
            this.btnCreateHangHoaAndReadFromExcelFile.Size = new System.Drawing.Size(110, 23);
            this.btnCreateHangHoaAndReadFromExcelFile.Click += this.btnCreateHangHoaAndReadFromExcelFile_Click;
            this.flowControls.Controls.Add(this.btnCreateHangHoaAndReadFromExcelFile);
            this.btnTinhGiaXuatKho.Name = "btnTinhGiaXuatKho";
            this.btnTinhGiaXuatKho.Text = "Tinh Gia Xuat Kho";
            this.btnTinhGiaXuatKho.Size = new System.Drawing.Size(110, 23);
            this.btnTinhGiaXuatKho.Click += this.btnTinhGiaXuatKho_Click;
            this.flowControls.Controls.Add(this.btnTinhGiaXuatKho);
            this.label18.Name = "label18";
            this.divider5.Name = "divider5";
            this.cmbTaiKhoanGiaVon.Name = "cmbTaiKhoanGiaVon";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tai Khoan Gia Von", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbTaiKhoanGiaVon.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbTaiKhoanGiaVon);
            this.label19.Name = "label19";
            this.cmbTaiKhoanKho.Name = "cmbTaiKhoanKho";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Tai Khoan Kho", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.cmbTaiKhoanKho.Size = new System.Drawing.Size(260, 20);
            this.flowControls.Controls.Add(this.cmbTaiKhoanKho);
            this.label21.Name = "label21";
            this.txtSoTienNTPhieu.Name = "txtSoTienNTPhieu";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So Tien NTPhieu", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.txtSoTienNTPhieu.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.txtSoTienNTPhieu);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.lblTongGiaVon.Name = "lblTongGiaVon";
            this.lblTongGiaVon.Text = "Tong Gia Von";
            this.lblTongGiaVon.AutoSize = true;
            this.flowControls.Controls.Add(this.lblTongGiaVon);
            this.dateNgayPhieu.Name = "dateNgayPhieu";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "Ngay Phieu", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.dateNgayPhieu.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.dateNgayPhieu);
            this.label23.Name = "label23";
            this.label24.Name = "label24";
            this.label25.Name = "label25";
            this.btnPrintPhieu.Name = "btnPrintPhieu";
            this.btnPrintPhieu.Text = "Print Phieu";
            this.btnPrintPhieu.Size = new System.Drawing.Size(110, 23);
            this.btnPrintPhieu.Click += this.btnPrintPhieu_Click;
            this.flowControls.Controls.Add(this.btnPrintPhieu);
            this.btnGetDataFromPhieuNhap.Name = "btnGetDataFromPhieuNhap";
            this.btnGetDataFromPhieuNhap.Text = "Get Data From Phieu Nhap";
            this.btnGetDataFromPhieuNhap.Size = new System.Drawing.Size(110, 23);
            this.btnGetDataFromPhieuNhap.Click += this.btnGetDataFromPhieuNhap_Click;
            this.flowControls.Controls.Add(this.btnGetDataFromPhieuNhap);
            this.label26.Name = "label26";
            this.label27.Name = "label27";
            this.label28.Name = "label28";
            this.nmrSoNgayThanhToan.Name = "nmrSoNgayThanhToan";
            this.flowControls.Controls.Add(new System.Windows.Forms.Label() { Text = "So Ngay Thanh Toan", AutoSize = true, Margin = new System.Windows.Forms.Padding(6, 6, 0, 0) });
            this.nmrSoNgayThanhToan.Size = new System.Drawing.Size(130, 20);
            this.flowControls.Controls.Add(this.nmrSoNgayThanhToan);
            this.btnPrint2Lien.Name = "btnPrint2Lien";
            this.btnPrint2Lien.Text = "Print2 Lien";
            this.btnPrint2Lien.Size = new System.Drawing.Size(110, 23);
            this.btnPrint2Lien.Click += this.btnPrint2Lien_Click;
            this.flowControls.Controls.Add(this.btnPrint2Lien);
            this.btnCalculateChietKhau.Name = "btnCalculateChietKhau";
            this.btnCalculateChietKhau.Text = "Calculate Chiet Khau";
            this.btnCalculateChietKhau.Size = new System.Drawing.Size(110, 23);
            this.flowControls.Controls.Add(this.btnCalculateChietKhau);
            this.btnReloadHangHoa.Name = "btnReloadHangHoa";
            this.btnReloadHangHoa.Text = "Reload Hang Hoa";
            this.btnReloadHangHoa.Size = new System.Drawing.Size(110, 23);
            this.flowControls.Controls.Add(this.btnReloadHangHoa);
            this.btnDienGiaVonVaoThanhToan.Name = "btnDienGiaVonVaoThanhToan";
            this.btnDienGiaVonVaoThanhToan.Text = "Dien Gia Von Vao Thanh Toan";
            this.btnDienGiaVonVaoThanhToan.Size = new System.Drawing.Size(110, 23);
            this.flowControls.Controls.Add(this.btnDienGiaVonVaoThanhToan);
            // 
            // flowControls
            // 
            this.flowControls.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.flowControls.AutoScroll = true;
            this.flowControls.Location = new System.Drawing.Point(0, 28);
            this.flowControls.Name = "flowControls";
            this.flowControls.Size = new System.Drawing.Size(1180, 210);
            this.Controls.Add(this.flowControls);
            this.customGridKhoanMuc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.customGridKhoanMuc.Location = new System.Drawing.Point(0, 242);
            this.customGridKhoanMuc.Size = new System.Drawing.Size(1180, 340);
            this.customGridKhoanMuc.RequireShowThongTinTonKho += this.customGridKhoanMuc_RequireShowThongTinTonKho;
            this.customGridKhoanMuc.RequireHideThongTinTonKho += this.customGridKhoanMuc_RequireHideThongTinTonKho;
            this.customGridKhoanMuc.XoaKhoanMuc += this.customGridKhoanMuc_XoaKhoanMuc;
            this.Controls.Add(this.customGridKhoanMuc);
            this.dateNgay.EditValueChanging += this.dateNgay_EditValueChanging;
            this.chkTinhThueTruocChietKhau.CheckedChanged += this.chkTinhThueTruocChietKhau_CheckedChanged;
            this.cmbPhuongThucThanhToan.EditValueChanged += this.cmbPhuongThucThanhToan_EditValueChanged;
            this.cmbTaiKhoanNo.EditValueChanged += this.cmbTaiKhoanNo_EditValueChanged;
            this.FormClosing += this.FrmEditHoaDonBanHang_NoiBo_FormClosing;
            this.cmbMaHang.KeyPress += this.cmbMaHang_KeyPress;
            this.cmbMaHang.RequireShowThongTinTonKho += this.cmbMaHang_RequireShowThongTinTonKho;
            this.cmbMaHang.RequireHideThongTinTonKho += this.cmbMaHang_RequireHideThongTinTonKho;
            this.cmbKho.EditValueChanged += this.cmbKho_EditValueChanged;
            this.btnCalculateChietKhau.Click += this.btnCalculateChietKhau_Click;
            this.btnReloadHangHoa.Click += this.btnReloadHangHoa_Click;
            this.btnDienGiaVonVaoThanhToan.Click += this.btnDienGiaVonVaoThanhToan_Click;
            this.Load += this.FrmEditHoaDonBanHang_NoiBo_Load;
            this.ReceivedSaveCommandFromUser += this.FrmEditHoaDonBanHang_NoiBo_ReceivedSaveCommandFromUser;
            this.cmbDoiTuong.EditValueChanged += this.cmbDoiTuong_EditValueChanged;
            this.cmbThueSuat.EditValueChanged += this.cmbThueSuat_EditValueChanged;
            this.cmbTienTe.EditValueChanged += this.cmbTienTe_EditValueChanged;
            this.txtTyGia.TextChanged += this.txtTyGia_TextChanged;
            this.dateNgay.EditValueChanged += this.dateNgay_EditValueChanged;
            this.timerKhuyenMai.Tick += this.timerKhuyenMai_Tick;
            this.ClientSize = new System.Drawing.Size(1180, 640);
            this.Name = "FrmEditHoaDonBanHang_NoiBo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
