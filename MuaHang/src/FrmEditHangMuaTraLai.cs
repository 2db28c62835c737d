/*
 * Holds the control fields of a form that derives from BasicForms.FrmEditChungTu, together with
 * the form's Dispose override. The fields are WinForms and DevExpress editors: text boxes, date
 * pickers, MultiSearchDropDown lists, a CustomGrid, buttons, labels, panels, dividers and a
 * tooltip. Dispose releases the form's component container before handing off to the base class.
 * No control logic lives here; wiring and behaviour are set elsewhere in the partial class.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using Vouchers;
using Lists;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using System.Runtime.InteropServices;
using GeneralLibs;
using ReportTemplates;

namespace MuaHang
{
    [Guid("49E376A8-DA79-48A1-970D-2FCE19F5CE4C")]
    public partial class FrmEditHangMuaTraLai : BasicForms.FrmEditChungTu
    {
        #region Designer

        /// <summary>
        /// Protected rather than private, so forms derived from this one can reach this layout
        /// panel and the controls it hosts.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
        private DevExpress.XtraEditors.PanelControl pnBottom;
        private DevExpress.XtraEditors.TextEdit txtTienHangQD;
        private System.Windows.Forms.Label lblTongCongQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienNT;
        private DevExpress.XtraEditors.TextEdit txtTienHangNT;
        private System.Windows.Forms.Label lblTienVatQD;
        private DevExpress.XtraEditors.TextEdit txtTienVatQD;
        private DevExpress.XtraEditors.TextEdit txtSoTienQD;
        private System.Windows.Forms.Label lblTienHangQD;
        private DevExpress.XtraEditors.TextEdit txtTienVatNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.TextEdit txtTongSoLuong;
        private DevExpress.XtraEditors.TextEdit txtTienTheoGiaBiaNT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit txtTienChietKhauNT;
        private System.Windows.Forms.Panel pnlLeft;
        private CustomControls.MultiSearchDropDown cmbPhuongThucThanhToan;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVat;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Public, like several other dropdowns, text boxes and the grid here, so code outside the
        /// class can read or change these controls directly. Renaming or making them private would
        /// break those callers.
        /// </summary>
        public CustomControls.MultiSearchDropDown cmbThueSuat;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNo;
        private CustomControls.MultiSearchDropDown cmbDoiTuong;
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
        /// <summary>
        /// Internal, so only code in the same assembly can reach the exchange-rate box; the same
        /// applies to dateNgayPhieu and txtSoPhieu.
        /// </summary>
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
        private System.Windows.Forms.Panel panelPhieuXuatKho;
        private DevExpress.XtraEditors.LabelControl lblThongTinTonKho;
        /// <summary>
        /// The only grid field on the form and public, so outside code can read and change its rows
        /// and columns through this reference.
        /// </summary>
        public CustomControls.CustomGrid customGridKhoanMuc;
        private DevExpress.XtraEditors.SimpleButton btnTinhGiaXuatKho;
        private System.Windows.Forms.Label label23;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        private System.Windows.Forms.Label label22;
        private DividerPanel.Divider divider5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label4;
        internal DevExpress.XtraEditors.DateEdit dateNgayPhieu;
        private CustomControls.MultiSearchDropDown cmbMaHang;
        internal DevExpress.XtraEditors.TextEdit txtSoPhieu;
        public DevExpress.XtraEditors.TextEdit txtSoTienNTPhieu;
        private System.Windows.Forms.Label lblTongGiaVon;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanKho;
        private System.Windows.Forms.Label label19;
        public CustomControls.MultiSearchDropDown cmbKho;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevExpress.XtraEditors.SimpleButton btnGetDataFromPhieuNhap;
        private SimpleButton btnCalculateChietKhau;
        /// <summary>
        /// Protected buttons such as this one and btnReloadHangHoa let subclasses hook or hide
        /// them; the other buttons stay private to this class.
        /// </summary>
        protected SimpleButton btnPrintPhieu;
        public CustomControls.MultiSearchDropDown cmbTaiKhoanGiaVon;
        private System.Windows.Forms.Label label24;
        private SimpleButton btnXoaPhieuTrang;
        protected SimpleButton btnReloadHangHoa;
        /// <summary>
        /// Follows the standard dispose pattern: disposing is true for an explicit Dispose call and
        /// false on the finalizer path, where managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed. The container is disposed only on an explicit call, and
            // the null check skips the step when no container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whatever the flag and whether or not components exists, so the base form always
            // releases its own resources.
            base.Dispose(disposing);
        }

        #endregion
    }
}
