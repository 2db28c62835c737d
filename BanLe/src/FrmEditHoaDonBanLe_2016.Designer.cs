using BasicForms;
using System.Windows.Forms;
namespace BanLe
{
    /// <summary>
    /// Màn hình thu ngân dành cho cửa hàng bán lẻ.
    /// </summary>
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        #region Title Comment
        private DevExpress.XtraEditors.LabelControl lblTenCuaHang;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private DividerPanel.Divider divider2;
        private System.Windows.Forms.Panel panel4;
        #region Tìm kiếm mặt hàng
        private CustomControls.MultiSearchDropDown multiSearchDropDown1;
        #endregion
        #endregion
        private DividerPanel.Divider divider3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl lblNguoiBan;
        private CustomControls.CustomGrid customGridKhoanMuc;
        #region Mã hàng

        /// <summary>
        /// Combox cho phép tìm kiếm hàng hóa của cửa hàng.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbMaHang;
        #endregion
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit txtSo;
        private DevExpress.XtraEditors.DateEdit dateNgay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        /// <summary>
        /// Tổng số tiền của một đơn hàng.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTongSoTien;
        #region Độ lớn quy đổi - đơn vị tính
        /// <summary>
        /// Số đơn vị quy đổi của mặt hàng.
        /// </summary>
        private System.Windows.Forms.Label lblQuyDoi;
        #endregion
        protected DevExpress.XtraEditors.SimpleButton btnPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSaveAndPrint;
        protected DevExpress.XtraEditors.SimpleButton btnSave;
        #region Create New

        /// <summary>
        /// Nút tạo mới ngay một hóa đơn.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnCreateNew;
        #endregion
        #region Tổng số lượng hàng
        /// <summary>
        /// Tiêu đề hiển thị tổng số lượng hàng trên đơn hàng.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Hiển thị tổng số lượng hàng trên đơn hàng.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        #endregion
        #region Đối tượng tiền mặt và chuyển khoản
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Combobox cho phép chọn đối tượng đơn hàng là tiền mặt hoặc chuyển khoản.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
        #endregion
        #region Tiền trả lại
        private DevExpress.XtraEditors.TextEdit txtSoTienKhachDua;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTienThua;
        private DevExpress.XtraEditors.TextEdit txtSoTienTraLai;
        #endregion
        protected DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblTenMay;
        #region Velletix doanh theo từng kho
        /// <summary>
        /// Combobox cho phép chọn kho.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.Label label14;
        #endregion
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DividerPanel.Divider divider1;
        #region Tổng giá bìa và % chiết khấu

        /// <summary>
        /// Tổng tiền hàng.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTongGiaBia;
        /// <summary>
        /// Label "Chiết khấu"
        /// </summary>
        private System.Windows.Forms.Label label15;
        #endregion
        #region Thuế suất

        /// <summary>
        /// Combobox cho phép chọn thuế suất.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbThueSuat;
        /// <summary>
        /// Label "Thuế suất"
        /// </summary>
        private System.Windows.Forms.Label label16;
        #endregion
        #region Tải lại
        /// <summary>
        /// Nút tải lại dữ liệu.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnReload;
        #endregion
        private System.Windows.Forms.Timer timer;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        #region Tổng số tiền chiết khấu

        private DevExpress.XtraEditors.TextEdit txtTongChietKhau;
        private System.Windows.Forms.Label label8;
        #endregion
        #region Nút sửa
        protected DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
        #endregion
        private System.Windows.Forms.Timer timerKhuyenMai;
        #region Xuất Excel
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKhoTimKiem;
        private System.Windows.Forms.Label labelTimKiem;
        private CustomControls.MultiSearchDropDown cmbTimKiemHangHoa;
        protected DevExpress.XtraEditors.SimpleButton btnExportToExcel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportExcel;
        private System.Windows.Forms.ToolStripMenuItem danhSáchTrongHoaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem;
        private DevExpress.XtraEditors.SimpleButton btnCreateHangHoaAndReadFromExcelFile;
        #endregion
        private System.Windows.Forms.CheckBox chkThanhToanQuaThe;
        protected DevExpress.XtraEditors.SimpleButton btnSavePrintForeign;
        protected DevExpress.XtraEditors.SimpleButton btnThongKe;
        #region Nhận trả lại hàng
        private DevExpress.XtraEditors.SimpleButton btnNhanTraLai;
        #endregion
        private DevExpress.XtraEditors.SimpleButton btnThemKhachHang;
        private System.Data.SqlClient.SqlConnection con;
        private System.Data.SqlClient.SqlCommand cmd;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Other procedure
        private FrmEditHoaDonBanLe_2016.OnVoucherChanged _voucherChangedHandler;
        private FrmEditHoaDonBanLe_2016.OnRequestAddNew _requestAddNewHandler;
        #endregion
        #region Voucher interface

        /// <summary>
        /// Danh sách phiếu.
        /// </summary>
        private Vouchers.DanhSachChungTu _DanhSachChungTu;

        /// <summary>
        /// Biến chứa thông tin phiếu hiện hành.
        /// </summary>
        private Vouchers.ChungTu _ChungTu;

        /// <summary>
        /// Trạng thái đang thêm, sửa, xóa...
        /// </summary>
        private GeneralLibs.EditState _EditState;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
