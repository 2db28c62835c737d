/*
 * Edit form for a clinic ticket (Phieu) that binds it to the ucPhieuInfo1, ucBenhNhanInfo1 and
 * ucTongTienThanhToan1 user controls. Three constructors all set the ticket type, bind the ticket
 * and look up its patient, and they differ in how much exam context (registered patient, insurance
 * flag, exam ticket, doctor, department, note, AlmeTiaID) they keep in private fields.
 * ProcessCmdKey maps F6, Ctrl+P and F8 to focusing the cash box and two print paths. SetEditState
 * pushes the edit state into the child controls and the base form, then enables buttons and locks
 * amount boxes by state, role and whether the ticket is already paid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using ClinicManagement.Print;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Lists;
using Vouchers;

namespace ClinicManagement
{
    public partial class FrmEditPhieuChiDinh_V2 : BasicForm.FrmBaseEditClinic
    {

        #region
        /// <summary>
        /// The context fields keep these defaults (empty note, Guid.Empty, false) unless a
        /// constructor overload sets them, so Guid.Empty here means "not supplied".
        /// </summary>
        private string _GhiChu = "";
        private Guid _BenhNhanFromDKKhamID = Guid.Empty;
        private bool _DungBHYT = false;
        private Guid _PhieuKhamID = Guid.Empty;
        private Guid _BacSiID = Guid.Empty;
        private Guid _PhongBanID = Guid.Empty;
        private Guid _AlmeTiaID = Guid.Empty;
        /// <summary>
        /// _LoaiPhieu is assigned before the ticket is bound to ucPhieuInfo1. A failed patient
        /// lookup is shown and logged but does not stop construction, so the form can open with no
        /// patient loaded.
        /// </summary>
        public FrmEditPhieuChiDinh_V2(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu)
        {
            InitializeComponent();

            _LoaiPhieu = loaiPhieu;
            ucPhieuInfo1._PhieuClinic = PhieuChiDinh;

            try
            {
                // A null ticket skips the lookup and leaves the patient control unset.
                if (PhieuChiDinh != null)
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(PhieuChiDinh.BenhNhanID);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Used when the ticket is opened from exam registration. It carries the registered
        /// patient, the insurance choice and the AlmeTiaID value.
        /// </summary>
        public FrmEditPhieuChiDinh_V2(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu, Guid benhNhanFromDKKhamID, bool dungBHYT, Guid almeTia)
        {
            InitializeComponent();

            _LoaiPhieu = loaiPhieu;
            _BenhNhanFromDKKhamID = benhNhanFromDKKhamID;
            _DungBHYT = dungBHYT;
            _AlmeTiaID = almeTia;
            ucPhieuInfo1._PhieuClinic = PhieuChiDinh;

            try
            {
                if (PhieuChiDinh != null)
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(PhieuChiDinh.BenhNhanID);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Overload carrying exam ticket, doctor, department, insurance flag, note and AlmeTiaID.
        /// None of these values are checked here; they are only stored.
        /// </summary>
        public FrmEditPhieuChiDinh_V2(Phieu PhieuChiDinh, LoaiPhieu loaiPhieu, Guid phieuKhamID, Guid bacSiID, Guid phongBanID, bool dungBHYT, String ghiChu, Guid almeTia)
        {
            InitializeComponent();

            _GhiChu = ghiChu;
            _LoaiPhieu = loaiPhieu;
            _PhieuKhamID = phieuKhamID;
            _BacSiID = bacSiID;
            _PhongBanID = phongBanID;
            _DungBHYT = dungBHYT;
            _AlmeTiaID = almeTia;
            ucPhieuInfo1._PhieuClinic = PhieuChiDinh;


            try
            {
                if (PhieuChiDinh != null)
                    ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.GetByID(PhieuChiDinh.BenhNhanID);
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        #endregion

        #region"Properties"
        /// <summary>
        /// When bound to a DataTable the same instance is returned, so row edits reach the grid. A
        /// DataView yields ToTable(), which is a new table of the view's rows, so changes to it do
        /// not flow back to the grid. Any other source gives null.
        /// </summary>
        private DataTable _GridDataSouce { get { if (customGridKhoanMuc.DataSource is DataTable) return customGridKhoanMuc.DataSource as DataTable; else if (customGridKhoanMuc.DataSource is DataView) return (customGridKhoanMuc.DataSource as DataView).ToTable(); else return null; } }
        #endregion


        #region"-------SỰ KIỆN-------"
        private bool _PreventFillTongCong = false;
        private DichVu _DichVuTheoGoi = null;
        private DataRow _RowNeedDelete = null;
        private decimal _ThanhTienBenThu3 = 0;
        private decimal _ThanhTienLai = 0;
        #endregion


        /// <summary>
        /// Each handled key returns true, so the key is consumed and not passed to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F6:
                    // Focus moves the caret into the customer-paid box and Select then puts the
                    // box's text in a selected state.
                    ucTongTienThanhToan1.txtTienKhachDua.Focus();
                    ucTongTienThanhToan1.txtTienKhachDua.Select();

                    return true;
                case Keys.Control | Keys.P:
                    // The handler is called with null sender and args, so it must not depend on
                    // them.
                    btnInGop1Phieu_Click(null, null);
                    return true;
                case Keys.F8:
                    try
                    {
                        // F8 is allowed only for user name "SupAdmin" or when "Admin" appears in
                        // RoleList as a key or as a value. Everyone else gets a message and no
                        // print.
                        if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            MessageBox.Show("Chức năng này đang không cho phép sử dụng. Chỉ có tài khoản quản lý mới có thể in.");
                            return true;
                        }
                        ClinicManagement.Print.PrintClinic tb = new ClinicManagement.Print.PrintClinic();                        
                        Guid phieuId = this.ucPhieuInfo1._PhieuClinic.ID;
                        // The flag passed to the print calls is the inverse of the checkbox:
                        // checked gives false, unchecked gives true.
                        bool dungBHYT = (!this.ucPhieuInfo1.chkDungBHYT.Checked);
                        // Store names matching one of these three strings print per department
                        // (arguments 1, false). All others use the all-in-one print.
                        if (LocalSettings.TenStoreUpper.Contains("NORRIVO") || LocalSettings.TenStoreUpper.Contains("57SOLNOFEN") || LocalSettings.TenStoreUpper.Contains("SYDENEX"))
                        {
                            tb.PrintPhieuChiDinhTheoPhongBan(this.ucPhieuInfo1._PhieuClinic.ID, dungBHYT, 1, false);
                        }                            
                        else
                        tb.PrintPhieuChiDinhAllInOne(this.ucPhieuInfo1._PhieuClinic.ID, dungBHYT, false, false);
                    }
                    catch (Exception ex)
                    {
                        // Print errors are logged and the key is still reported as handled.
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                    return true;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        /// <summary>
        /// The state is stored and sent to both child controls before base.SetEditState runs, so
        /// they already hold it when the base reacts. States without a case get only the common
        /// settings that follow the switch.
        /// </summary>
        protected override void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                ucBenhNhanInfo1._EditState = editState;
                ucPhieuInfo1._EditState = editState;

                base.SetEditState(editState);
                switch (editState)
                {
                    case EditState.Undefined:
                        btnSinhPhieuThu.Enabled = false;
                        btnSelectDichVu.Enabled = true;
                        // Patient fields are read-only when rdoTaiKham is checked.
                        ucBenhNhanInfo1.SetReadOnly(ucBenhNhanInfo1.rdoTaiKham.Checked);

                        ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = false;
                        ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = false;
                        this.SetReadOnlyThanhTien(ucTongTienThanhToan1.txtTienThanhToan, true);
                        ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = false;
                        ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;

                        break;
                    case EditState.CreatingNew:
                        btnSinhPhieuThu.Enabled = false;
                        btnSelectDichVu.Enabled = true;
                        // Flipping Checked twice leaves its value unchanged, but each flip still
                        // raises the control's change events and runs their handlers.
                        ucBenhNhanInfo1.rdoTaiKham.Checked = !ucBenhNhanInfo1.rdoTaiKham.Checked;
                        ucBenhNhanInfo1.rdoTaiKham.Checked = !ucBenhNhanInfo1.rdoTaiKham.Checked;
                        ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = false;
                        ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = false;
                        this.SetReadOnlyThanhTien(ucTongTienThanhToan1.txtTienThanhToan, true);
                        ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = false;
                        ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;
                        ucBenhNhanInfo1.txtMa.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        // Users with "ThuNgan" get the collect button only when no voucher with a
                        // non-empty ID is linked to this ticket. If the ticket ID is empty, the
                        // button keeps its earlier state.
                        if (User.CurUser.RoleList.Contains("ThuNgan"))
                        {
                            if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                            {
                                DanhSachChungTu chungTu = new DanhSachChungTu();
                                // Vouchers are loaded by the "Clinic_PhieuID" reference. Any
                                // exception while reading the first entry enables the button, the
                                // same as finding an empty voucher ID.
                                chungTu.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);
                                try
                                {
                                    Guid ttid = chungTu[0].ChungTuID;
                                    if (chungTu[0].ChungTuID != Guid.Empty)
                                        btnSinhPhieuThu.Enabled = false;
                                    else
                                        btnSinhPhieuThu.Enabled = true;
                                }
                                catch (Exception)
                                {
                                    btnSinhPhieuThu.Enabled = true;
                                }
                            }
                        }

                        else
                        {
                            // Other users get the button only if their rights on
                            // "FrmEditPhieuThuClinic" include the Edit flag.
                            Right editState1 = (User.CurUser).GetRight("FrmEditPhieuThuClinic");
                            btnSinhPhieuThu.Enabled = (editState1 & CustomSecurity.Right.Edit) > 0;
                        }
                        //---- KHÔNG CHO YTA, BACSI TẠO PHIẾU THU!
                        if (LocalSettings.TenStoreUpper.Contains("57SOLNOFEN"))
                        {
                        }
                        else
                        {
                            // This runs after the role branch above, so it overrides that branch
                            // and also sets whether the warning label is visible.
                            if (User.CurUser.RoleList.ContainsKey("Yta") || User.CurUser.RoleList.ContainsKey("BacSi"))
                            {
                                btnSinhPhieuThu.Enabled = false;
                                lblCanhBao1.Visible = true;
                            }
                            else
                            {
                                lblCanhBao1.Visible = false;
                            }
                        }
                        // A ticket already marked paid always ends with the button disabled in the
                        // Saved state, whatever the earlier checks decided.
                        if (ucPhieuInfo1.chkDaThuTien.Checked)
                            btnSinhPhieuThu.Enabled = false;


                        btnSelectDichVu.Enabled = false;
                        ucTongTienThanhToan1.txtTienGiaLe.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtPhanTramCK.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtTienThanhToan.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtTienKhachDua.Properties.ReadOnly = true;
                        ucTongTienThanhToan1.txtTienTraLai.Properties.ReadOnly = true;
                        this.btnSave.ImageIndex = 1;
                        break;
                }
                // Everything from here runs for every state. The discount amount box therefore
                // ends read-only even in Undefined and CreatingNew, where it was just made
                // editable.
                ucPhieuInfo1.cmbThuNgan.popupList.Properties.ReadOnly = true;
                this.btnPrint.Enabled = this.btnInGop1Phieu.Enabled = true;
                // The delete-voucher button is enabled exactly when the paid checkbox is checked.
                this.btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked;
                // The rdoTaiKham radio is relabelled, and the other three visit-type radios are
                // hidden in every state.
                ucBenhNhanInfo1.rdoTaiKham.Text = "Tìm kiếm BN";
                ucBenhNhanInfo1.rdoKhamCapCuu.Visible = ucBenhNhanInfo1.rdoKhamMoi.Visible = ucBenhNhanInfo1.rdoKhamTheoHen.Visible = false;
                ucTongTienThanhToan1.txtTienChietKhau.Properties.ReadOnly = true;
                ucTongTienThanhToan1.txtTienMat.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Unlike the constructors, errors here are only shown, not logged, and any
                // settings made before the failure stay applied.
                MessageBox.Show("Lỗi trạng thái phiếu.\n" + ex.Message);
            }

        }
    }
}
