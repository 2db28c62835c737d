/*
 * Declares the fields of a partial WinForms form derived from BasicForms.FrmBase: DevExpress and
 * custom editors, labels, buttons, dividers, two timers, a SqlConnection and SqlCommand, and
 * per-instance references to voucher-related objects. The Dispose override releases the components
 * container only when called with disposing set to true and the container exists. It then always
 * passes control to the base class, so the inherited form cleanup runs on every path.
 */
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DividerPanel;
using GeneralLibs;
using System.Data.SqlClient;
using ListForms;
using Lists;
using Vouchers;

using Oracle.DataAccess.Client;
using System.Threading;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : BasicForms.FrmBase
    {
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// multiSearchDropDown1 uses the same MultiSearchDropDown type as cmbMaHang, cmbDoiTuong,
        /// cmbKho, cmbThueSuat and cmbSoHoSokhamBenh, while cmbHoTenBenhNhan uses the separate
        /// MultiSearchDropDownForReason type.
        /// </summary>
        private CustomControls.MultiSearchDropDown multiSearchDropDown1;
        private DividerPanel.Divider divider3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private CustomControls.CustomGrid customGridKhoanMuc;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtTongSoTien;
        private System.Windows.Forms.Label lblQuyDoi;
        /// <summary>
        /// These buttons are protected rather than private, so forms derived from this one can
        /// reach them directly, for example to attach handlers or change visibility.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongDauHang;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label lblKhachDua;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.Label label15;
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so handlers can touch the
        /// controls declared here without marshalling; it fires only while enabled.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private LabelControl lblThongTinTonKho;
        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        /// <summary>
        /// timerKhuyenMai is a second, independent UI-thread timer, so it keeps its own interval
        /// and enabled state separate from timer.
        /// </summary>
        private System.Windows.Forms.Timer timerKhuyenMai;
        /// <summary>
        /// txtTongGiaBia is public, unlike the other editors, so code outside this form and its
        /// subclasses can read or change it.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// nmrTuoi is the only editor declared as a CustomControls.NumericTextEdit; the other value
        /// boxes are plain DevExpress TextEdit or DateEdit controls.
        /// </summary>
        private CustomControls.NumericTextEdit nmrTuoi;
        private DevExpress.XtraEditors.TextEdit txtDiaChi_SDT;
        private System.Windows.Forms.Label lblNguoiGiamHo;
        private DevExpress.XtraEditors.TextEdit txtNguoiGiamHo;
        private System.Windows.Forms.Label lblGhiChu;
        private DevExpress.XtraEditors.TextEdit txtChuanDoanBacSy;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.TextEdit txtDiaChiDienThoaiBacSy;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.TextEdit txtHoTenBacSy;
        private System.Windows.Forms.Label label21;
        private DevExpress.XtraEditors.DateEdit dateEditNgayKeDon;
        private System.Windows.Forms.CheckBox chkIsETC;
        private SimpleButton btnLuuAnh;
        private SimpleButton btnXemAnh;
        private SimpleButton btnReload;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TextEdit txtGioiTinhBN;
        private SimpleButton btnSinhSoHoaDonNew;
        protected SimpleButton btnMoFormPhu;
        private SimpleButton btnThemKhachHang;
        private SimpleButton btnCapNhatSKB;
        private System.Windows.Forms.Label lblSoKham;
        private MultiSearchDropDown cmbSoHoSokhamBenh;
        protected SimpleButton btnLichSuNguoiMua;
        private CustomControls.MultiSearchDropDownForReason cmbHoTenBenhNhan;
        /// <summary>
        /// The form keeps its own SqlConnection and SqlCommand as instance fields, so each open
        /// form has a separate pair, distinct from any connection held by the base class.
        /// </summary>
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;

        private OnVoucherChanged onVoucherChanged;
        private OnRequestAddNew onRequestAddNew;
        /// <summary>
        /// _DanhSachChungTu, _ChungTu and _EditState belong to each form instance, unlike the
        /// static del below.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTu;
        private ChungTu _ChungTu;
        private EditState _EditState;
        /// <summary>
        /// Being static, del is a single MethodInvoker shared by every instance of this form type,
        /// so a value assigned by one form is seen by all of them; MethodInvoker is a parameterless
        /// void delegate.
        /// </summary>
        private static System.Windows.Forms.MethodInvoker del;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false when cleanup comes from a finalizer, and then other managed
            // objects must not be touched; the null check skips the call when no components
            // container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call sits outside the if, so the inherited form cleanup runs whether or not
            // components was disposed here.
            base.Dispose(disposing);
        }
    }
}
