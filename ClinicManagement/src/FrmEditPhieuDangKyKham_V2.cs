/*
 * Drives an editor form for a clinic ticket: it shows the ticket's patient, the ticket header,
 * payment totals and a set of clinical and history inputs. Each of the four constructors runs
 * InitializeComponent and then stores a different set of context values: an existing ticket,
 * booking and patient IDs, an old ticket and a service to process, or a doctor, department, date,
 * note and auto-collect/auto-save flags. ProcessCmdKey maps F6, Ctrl+P and F8 to focusing the
 * cash-received box, printing, and printing a receipt. SetEditState decides, for each edit state,
 * which buttons are enabled and which money fields are read-only, based on the user's roles and
 * rights, the store name, configuration and the ticket's collected flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using CustomSecurity;
using Lists;
using Vouchers;
using ClinicManagement.Print;
using ListForms._raldeDor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace ClinicManagement
{
    public partial class FrmEditPhieuDangKyKham_V2 : ClinicManagement.BasicForm.FrmBaseEditClinic
    {
        /// <summary>
        /// Child controls for the patient, the ticket header and the payment totals; the
        /// constructors and SetEditState read and write their exposed members directly, so those
        /// members must exist once InitializeComponent has run.
        /// </summary>
        private UcBenhNhanInfo_V2 ucBenhNhanInfo1;
        private UcPhieuInfo_V2 ucPhieuInfo1;
        private UcTongTienThanhToan_V2 ucTongTienThanhToan1;
        public MultiSearchDropDown cmbDichVu;
        private LabelControl lblThueSuat;
        public MultiSearchDropDown cmbThueSuat;
        protected SimpleButton btnSinhPhieuChiDinhYeuCau;
        public TextEdit txtQRCodeBHYT;
        public Label lblQRCodeBHYT;
        protected SimpleButton btnXoaPhieuThu;
        protected SimpleButton btnReadInfo;
        private TextEdit txtCanNang;
        public LabelControl labelControl12;
        private GroupControl groupControlLamSang;
        public LabelControl labelControl2;
        private TextEdit txtBMI;
        public LabelControl labelControl5;
        public LabelControl labelControl1;
        public LabelControl labelControl8;
        private TextEdit txtMoNoiTang;
        private TextEdit txtKcalDay;
        private TextEdit txtChieuCao;
        protected SimpleButton btnPrintBiaSKB;
        public LabelControl labelControl4;
        public LabelControl labelControl3;
        public LabelControl labelControl6;
        public LabelControl labelControl13;
        private GroupControl groupControl1;
        private LabelControl lbl31;
        private LabelControl lblBenhLy;
        private TextEdit txtTienSuBenhLy;
        private LabelControl lblKhamDieuTri;
        private TextEdit txtNoiDieuTriTruoc;
        private LabelControl lblThuocDraveTix;
        private TextEdit txtThuocDraveTix;
        private LabelControl lblDiUng;
        private TextEdit txtDiUng;
        private LabelControl lbl33;
        private LabelControl lblBenhDiTruyen;
        private MemoEdit txtTienSuGiaDinh;
        private LabelControl lbl32;
        private LabelControl lblHutThuoc;
        private LabelControl lblRuouBia;
        private LabelControl lblKichThichKhac;
        private TextEdit txtChatKichThichKhac;
        private LabelControl lblCheDoAn;
        private TextEdit txtCheDoAnUong;
        private LabelControl lblVanDong;
        private TextEdit txtVanDongTheDuc;
        private LabelControl lblGiacNgu;
        private TextEdit txtGiacNgu;
        private LabelControl lblCangThang;
        private ComboBoxEdit cboCangThang;
        private LabelControl lblSinhLyNu;
        private TextEdit txtSinhLyNu;
        private LabelControl lblMoiTruong;
        private TextEdit txtMoiTruongLamViec;
        private GroupControl groupControl2;
        public LabelControl labelControl14;
        public LabelControl labelControl20;
        public LabelControl labelControl21;
        public LabelControl labelControl22;
        private LabelControl lblLyDoKham;
        private LabelControl lblTrieuChung;
        private LabelControl lblVAS;
        private MemoEdit txtLyDoKham;
        private TextEdit txtTrieuChungBenh;
        private LabelControl lblKhongDau;
        private LabelControl lblDauTrungBinh;
        private LabelControl lblDauToiDa;
        private TrackBarControl trkVAS;
        private LabelControl lblViTriDau;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdoHutThuoc_Co;
        private System.Windows.Forms.RadioButton rdoHutThuoc_DaBo;
        private System.Windows.Forms.RadioButton rdoHutThuoc_Khong;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoRuou_Co;
        private System.Windows.Forms.RadioButton rdoRuou_ThinhThoang;
        private System.Windows.Forms.RadioButton rdoRuou_Khong;
        private SpinEdit spinSoML;
        private SpinEdit spinSoDieu;
        public LabelControl labelControl15;
        private TextEdit txtViTriDau;
        private LabelControl labelControl11;
        private TextEdit txtTinhChatDau;
        private LabelControl labelControl17;
        private LabelControl labelControl16;
        private TextEdit txtTinhTrangTamLy;
        private TextEdit txtYeuToLamNang;
        private LabelControl labelControl18;
        private TextEdit txtBenhMacTuNho;
        private TextEdit txtThoiGianMacBenhDenNay;
        private LabelControl labelControl19;
        private LabelControl labelControl24;
        private LabelControl labelControl23;
        private TextEdit txtPhauThuatXamLan;
        private TextEdit txtTiemChungDacBiet;

        /// <summary>
        /// Context passed in through the constructors; each constructor sets only its own subset,
        /// and the rest keep Guid.Empty, DateTime.MinValue, an empty string or false.
        /// </summary>
        private Guid _DatLichID = Guid.Empty;
        private Guid _AlmeTiaID = Guid.Empty;
        private Guid _BenhNhanID = Guid.Empty;
        private Guid _DichVuCanXuLyID = Guid.Empty;
        private Guid _PhieuKhamOldID = Guid.Empty;
        private Guid _BacSiID = Guid.Empty;
        private Guid _PhongBanID = Guid.Empty;
        private DateTime _Ngay = DateTime.MinValue;
        private string _GhiChu = "";
        private bool _AutoThuTien = false;
        private bool _AutoSave = false;
        /// <summary>
        /// Starts true and is cleared only by the constructor that takes the auto-collect and
        /// auto-save flags.
        /// </summary>
        private bool _ShowProgressbar = true;
        private string _PathStore = "";
        private bool _IsPhieuChuyen = false;
        private Guid _DichVuDaGanThue = Guid.Empty;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens an existing ticket, which may be null; the ticket is handed to the header control
        /// either way, and the patient is looked up only when a ticket is given.
        /// </summary>
        public FrmEditPhieuDangKyKham_V2(Phieu PhieuDangKiKham, LoaiPhieu loaiPhieu)
        {
            InitializeComponent();
            this._LoaiPhieu = loaiPhieu;
            // Set before the patient lookup, so the header control holds the ticket even if that
            // lookup fails.
            ucPhieuInfo1._PhieuClinic = PhieuDangKiKham;
            try
            {
                // Any exception from the patient lookup is shown and logged, and construction
                // still completes, leaving the patient control without a patient.
                if (PhieuDangKiKham != null)
                {
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(PhieuDangKiKham.BenhNhanID);
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Same as the two-argument constructor, but it also records the booking, the _AlmeTiaID
        /// value and the patient ID. The patient shown is still taken from the ticket's own
        /// BenhNhanID, not from benhNhanID.
        /// </summary>
        public FrmEditPhieuDangKyKham_V2(Phieu PhieuDangKiKham, LoaiPhieu loaiPhieu, Guid datLichID, Guid almeTiaID, Guid benhNhanID)
        {
            InitializeComponent();
            this._LoaiPhieu = loaiPhieu;
            this._DatLichID = datLichID;
            this._AlmeTiaID = almeTiaID;
            this._BenhNhanID = benhNhanID;
            ucPhieuInfo1._PhieuClinic = PhieuDangKiKham;
            try
            {
                if (PhieuDangKiKham != null)
                {
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(PhieuDangKiKham.BenhNhanID);
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Starts with no ticket object. It records the patient, the old ticket and the service to
        /// process, and the _IsPhieuChuyen flag.
        /// </summary>
        public FrmEditPhieuDangKyKham_V2(LoaiPhieu loaiPhieu, Guid benhNhanID, Guid phieuKhamOldID, Guid DichVuXuLyID, bool isPhieuChuyen)
        {
            InitializeComponent();
            this._LoaiPhieu = loaiPhieu;
            this._IsPhieuChuyen = isPhieuChuyen;
            this._BenhNhanID = benhNhanID;
            this._PhieuKhamOldID = phieuKhamOldID;
            this._DichVuCanXuLyID = DichVuXuLyID;

            try
            {
                // Guid.Empty means no patient was given, and the patient control is then left
                // untouched.
                if (benhNhanID != Guid.Empty)
                {
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(benhNhanID);
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Records everything needed to fill in a ticket without user input: service, patient,
        /// doctor, department, date, note and the auto-collect and auto-save flags. No patient
        /// lookup and no try/catch happen here.
        /// </summary>
        public FrmEditPhieuDangKyKham_V2(LoaiPhieu loaiPhieu, Guid benhNhanID, Guid dichVuID, Guid bacSiID, Guid phongBanID, DateTime ngay, string ghiChu, bool autoThuTien, bool autoSave)
        {
            InitializeComponent();
            this._LoaiPhieu = loaiPhieu;
            this._DichVuCanXuLyID = dichVuID;
            this._BenhNhanID = benhNhanID;
            this._BacSiID = bacSiID;
            this._PhongBanID = phongBanID;
            this._Ngay = ngay;
            this._GhiChu = ghiChu;
            this._AutoSave = autoSave;
            this._AutoThuTien = autoThuTien;
            // The progress bar is turned off only on this path.
            this._ShowProgressbar = false;
        }

        /// <summary>
        /// Returning true marks the key as handled, so the base class never sees F6, Ctrl+P or F8.
        /// Every other key combination falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Puts the caret in the cash-received box and selects its contents, so typing
                // replaces the current amount.
                case Keys.F6:
                    {
                        this.ucTongTienThanhToan1.txtTienKhachDua.Focus();
                        this.ucTongTienThanhToan1.txtTienKhachDua.Select();
                        return true;
                    }
                // Matches only exactly Ctrl+P; a combination such as Ctrl+Shift+P produces a
                // different keyData value and goes to the base class.
                case Keys.Control | Keys.P:
                    {
                        this.Print();
                        return true;
                    }
                // Prints the payment receipt for the current ticket. The key counts as handled
                // even when printing fails, because both catches only report the exception.
                case Keys.F8:
                    {
                        try
                        {
                            // When this local setting forbids receipts at registration, the
                            // printout is built from the ticket's linked vouchers. With any other
                            // value, the no-receipt layout is printed from the ticket ID alone.
                            if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                            {
                                // An unsaved ticket still has Guid.Empty as its ID, so in this
                                // mode F8 does nothing until the ticket has been saved.
                                if (this.ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                                {
                                    DanhSachChungTu lstCT = new DanhSachChungTu();
                                    lstCT.LoadOneFromDBBRefData("Clinic_PhieuID", this.ucPhieuInfo1._PhieuClinic.ID);
                                    try
                                    {
                                        // With the health-insurance box ticked, a dedicated layout
                                        // is printed from the ticket ID. Otherwise the first
                                        // loaded voucher prints itself by layout name, and an
                                        // exception here, for example from reading lstCT[0], goes
                                        // to the inner catch.
                                        if (ucPhieuInfo1.chkDungBHYT.Checked == true)
                                        {
                                            new PrintClinic().PrintChungTuPhieuThuClinic_CoBHYT(this.ucPhieuInfo1._PhieuClinic.ID, false);
                                        }
                                        else
                                            lstCT[0].PrintNhungChungTuDacBiet("PrintChungTuPhieuThuClinic");
                                    }
                                    catch (Exception exc)
                                    {
                                        BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
                                    }
                                }
                            }
                            else
                            {
                                // Unlike the branch above, this path does not check the ticket ID
                                // before printing.
                                ClinicManagement.Print.PrintClinic printClinic = new ClinicManagement.Print.PrintClinic();
                                printClinic.PrintThuTienKhongPhieuThuClinic_V2(this.ucPhieuInfo1._PhieuClinic.ID, false);
                            }
                        }
                        catch (Exception exc)
                        {
                            BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
                        }
                        return true;
                    }

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// The order matters. The new state is pushed to this form and both child controls before
        /// the base call, and the switch runs after it, so any settings the switch makes to the
        /// same controls come last and take effect. The trailing block then runs for every state,
        /// including states the switch does not list.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                this._EditState = editState;
                this.ucBenhNhanInfo1._EditState = editState;
                this.ucPhieuInfo1._EditState = editState;
                base.SetEditState(editState);
                // The tax-rate dropdown can be edited only while creating or modifying.
                ClinicManagement.HoaDonThue.ThueGiaoDien.DatChoSua(cmbThueSuat, (editState == EditState.Modifying || editState == EditState.CreatingNew));
                switch (editState)
                {
                    // While a new ticket is being entered, receipt generation and printing are
                    // off. Discount percent, discount amount and cash received can be edited,
                    // while list price, amount payable and change stay read-only.
                    case EditState.CreatingNew:
                        {
                            this.btnSinhPhieuThu.Enabled = false;
                            this.btnPrint.Enabled = false;
                            this.btnReadInfo.Enabled = true;
                            this.ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = false;
                            this.ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = false;
                            this.SetReadOnlyThanhTien(this.ucTongTienThanhToan1.txtTienThanhToan, true);
                            this.ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = false;
                            this.ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;
                            break;
                        }
                    // Starts with the same field setup as CreatingNew. It then locks further
                    // fields for a ticket that has already been collected, and the patient code
                    // always becomes read-only.
                    case EditState.Modifying:
                        {
                            this.btnSinhPhieuThu.Enabled = false;
                            this.btnPrint.Enabled = false;
                            this.btnReadInfo.Enabled = true;
                            this.ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = false;
                            this.ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = false;
                            this.SetReadOnlyThanhTien(this.ucTongTienThanhToan1.txtTienThanhToan, true);
                            this.ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = false;
                            this.ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;
                            // The extra locking happens only when this configuration value is
                            // DuocPhep and the ticket's collected box is ticked. For example, if
                            // the box is unticked, nothing in this block runs, whatever the config
                            // value is.
                            if (Config.DuocPhepSuaTienPDKPCDDaThu == DuocPhepSuaTienPDKPCDDaThuHayKhong.DuocPhep && this.ucPhieuInfo1.chkDaThuTien.Checked == true)
                            {
                                // Users with the "Admin" role, and the user named "SupAdmin", skip
                                // the locking. Every other user loses the service, discount,
                                // payable, cash-received and ticket-code fields.
                                if (!CustomSecurity.User.CurUser.RoleList.Contains("Admin") && CustomSecurity.User.CurUser.UserName != "SupAdmin")
                                {
                                    this.cmbDichVu.popupList.Properties.ReadOnly = true;
                                    this.ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = true;
                                    this.ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = true;
                                    // The second argument is true here, as in the Insert and
                                    // Update paths above. The flag is passed straight
                                    // through to SetReadOnlyThanhTien without any local check.
                                    this.SetReadOnlyThanhTien(this.ucTongTienThanhToan1.txtTienThanhToan, true);
                                    this.ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = true;
                                    this.ucPhieuInfo1.txtMa.Properties.ReadOnly = true;
                                }
                            }
                            // In Modifying, the patient code is read-only for every user.
                            this.ucBenhNhanInfo1.txtMa.Properties.ReadOnly = true;
                            break;
                        }
                    // Receipt generation is decided in several passes, and later passes override
                    // earlier ones. First comes role or right, then the store-name and Yta/BacSi
                    // check, and last the collected box, which wins over both.
                    case EditState.SavedInLedger:
                        {
                            this.btnReadInfo.Enabled = false;
                            // For "ThuNgan" users, the button is enabled only when the ticket's
                            // first loaded voucher has an empty ChungTuID, or when reading it
                            // throws. If the ticket ID is empty, the button keeps whatever state
                            // it had before.
                            if (CustomSecurity.User.CurUser.RoleList.Contains("ThuNgan"))
                            {
                                if (this.ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                                {
                                    DanhSachChungTu lstCT = new DanhSachChungTu();
                                    lstCT.LoadOneFromDBBRefData("Clinic_PhieuID", this.ucPhieuInfo1._PhieuClinic.ID);
                                    try
                                    {
                                        // ctID is not used afterwards; the comparison reads
                                        // lstCT[0].ChungTuID again.
                                        Guid ctID = lstCT[0].ChungTuID;
                                        if (lstCT[0].ChungTuID != Guid.Empty)
                                            this.btnSinhPhieuThu.Enabled = false;
                                        else
                                            this.btnSinhPhieuThu.Enabled = true;
                                    }
                                    catch (Exception)
                                    {
                                        // Any exception while reading the first voucher leaves
                                        // receipt generation enabled.
                                        this.btnSinhPhieuThu.Enabled = true;
                                    }
                                }
                            }
                            else
                            {
                                // Other users get the button from their rights on
                                // "FrmEditPhieuThuClinic". The ADD bit is tested with a bitwise
                                // AND, so any right value that includes ADD enables it.
                                Right r = CustomSecurity.User.CurUser.GetRight("FrmEditPhieuThuClinic");
                                this.btnSinhPhieuThu.Enabled = (r & CustomSecurity.Right.ADD) > 0;
                            }
                            // For a store whose upper-cased name contains this text, the branch is
                            // empty, so Yta and BacSi users keep the state set above.
                            if (LocalSettings.TenStoreUpper.Contains("88DUONGVIDU"))//Cho phép BS thu ngân hoặc y tá thu ngân tiền DV cho BN
                            {

                            }
                            else
                            {
                                // Elsewhere, holding the "Yta" or "BacSi" role disables receipt
                                // generation, even for a user who also has "ThuNgan" or the ADD
                                // right.
                                if (CustomSecurity.User.CurUser.RoleList.ContainsKey("Yta") || CustomSecurity.User.CurUser.RoleList.ContainsKey("BacSi"))
                                {
                                    this.btnSinhPhieuThu.Enabled = false;
                                }
                            }                            

                            //Nếu đã thu tiền rồi
                            if (this.ucPhieuInfo1.chkDaThuTien.Checked == true)
                            {
                                // Worked case: a ThuNgan user on a saved ticket whose voucher has
                                // an empty ChungTuID first gets the button enabled. If the
                                // collected box is ticked, this line turns it off again and
                                // enables printing.
                                this.btnSinhPhieuThu.Enabled = false;
                                this.btnPrint.Enabled = true;
                            }
                            else
                            {
                                this.btnPrint.Enabled = false;
                            }
                            // Once saved in the ledger, every money field is read-only. The
                            // payable field is set directly here instead of going through
                            // SetReadOnlyThanhTien.
                            this.ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtTienThanhToan.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = true;
                            this.ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;
                            // Changes the save button's icon to image index 1 in its image list
                            // for saved tickets.
                            this.btnSave.ImageIndex = 1;
                            break;
                        }
                }
                {
                    // Runs after the switch for every state. The cashier picker, the collected and
                    // processed boxes, and the cash field are never editable on this form.
                    this.ucPhieuInfo1.cmbThuNgan.popupList.Properties.ReadOnly = true;
                    this.ucPhieuInfo1.chkDaThuTien.Enabled = false;
                    this.ucPhieuInfo1.chkDaXuLy.Enabled = false;
                    this.ucTongTienThanhToan1.txtTienMat.Properties.ReadOnly = true;
                    // Deleting the receipt is possible only while the collected box is ticked.
                    this.btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked;
                }
            }
            catch (Exception arg)
            {
                // Any exception while applying the state is shown in a message box together with
                // its message and goes no further. The controls it had not yet reached keep their
                // earlier settings.
                MessageBox.Show("Lỗi trạng thái phiếu." + "\n" + arg.Message);
            }
        }



    }
}
