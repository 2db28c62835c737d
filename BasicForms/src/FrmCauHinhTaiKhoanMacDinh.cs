/*
 * Loads a stored account ID into each dropdown when the form opens, and on OK writes the chosen
 * IDs back to a shared settings object, then saves them. InitializeComponent runs in the
 * constructor and only builds the controls. The Load handler then binds every dropdown to an
 * account DataView and reads each value through
 * DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat. btnOK_Click checks three
 * required dropdowns, calls Set for each dropdown that holds a Guid, persists everything with a
 * single UpdateToDB, and closes. The singleton Instance is the only state the two handlers share,
 * and they are tied together by string keys rather than by the controls.
 */
using System;
using System.Windows.Forms;
using Lists;

namespace BasicForms
{
    /// <summary>
    /// Dialog for the default ledger account of each posting role. Every role is one dropdown, and
    /// the value the dropdown holds is stored under a fixed string key. Load reads those keys and
    /// OK writes them back.
    /// </summary>
    public class FrmCauHinhTaiKhoanMacDinh : FrmOKCancel
    {
        /// <summary>
        /// First of the three dropdowns that btnOK_Click requires. It is read and written under the
        /// key VatDauVao, and OK refuses to save while it holds anything other than a Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVatDauVao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Second required dropdown, stored under the key VatDauRa.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanVatDauRa;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Third required dropdown, stored under the key ChietKhauThuongMai.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanChietKhauThuongMai;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Optional dropdown stored under the key DoanhThuBanHangVaCungCapDichVu. If it is left
        /// empty, OK skips its Set call.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Container for the five dropdowns whose keys carry the BanLe_ prefix. Moving a dropdown
        /// to another group changes only the layout, never the key it uses.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Stored under the key BanLe_CoXuatKho. Sits in the last row of groupControl1.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCoXuatKho;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNoTienThuVe;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanNoGiaVon;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCoDoanhThu;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanCoVat;
        /// <summary>
        /// Container for the seven dropdowns with unprefixed keys, including all three required
        /// ones.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// Container for the two dropdowns stored under TienMat and TienGuiNganHang.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Label label10;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanTienMat;
        private System.Windows.Forms.Label label12;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanTienGuiNganHang;
        /// <summary>
        /// Container for GiaMuaHangHoa and the two QLKho_ keys.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.Label label11;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanGiaMuaHangHoa;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanThanhToanHangBanTraLai;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanThanhToanHangMuaTraLai;
        private System.Windows.Forms.Label label15;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanHangBanBiTraLai;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Container for the PhaiThuKhachHang and PhaiTraNhaCungCap dropdowns.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private System.Windows.Forms.Label label16;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanPhaiThuKhacHang;
        private System.Windows.Forms.Label label17;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanPhaiTraNhaCungCap;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanGhiNoXuatKho;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanGhiCoNhapKho;
        /// <summary>
        /// Container for the ThuNhapKhac and ChiPhiKhac dropdowns. The caption and labels come from
        /// InitializeComponent and do not affect which keys are used.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private System.Windows.Forms.Label label20;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanThuNhapKhac;
        private System.Windows.Forms.Label label21;
        private CustomControls.MultiSearchDropDown cmbTaiKhoanChiPhiKhac;
        /// <summary>
        /// Nothing in this class assigns this container. It stays null, so the check in Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls. No account list or stored setting is touched until the Load
        /// event, so creating the form without showing it does no data access.
        /// </summary>
        public FrmCauHinhTaiKhoanMacDinh()
        {
            // Must run before Load, because Load dereferences every dropdown field that this call
            // creates. Without it every field would be null.
            InitializeComponent();
        }

        /// <summary>
        /// Subscribed in InitializeComponent, so it runs when the form is first shown. Each block
        /// below makes the same five calls on a different dropdown. Adding a dropdown needs those
        /// five calls, a GetTaiKhoanIDByTinhChat line after all the bindings, and a matching Set in
        /// btnOK_Click.
        /// </summary>
        private void FrmCauHinhTaiKhoanMacDinh_Load(object sender, EventArgs e)
        {
            // Windows Forms also raises Load when the form opens in the designer. Returning early
            // here keeps the designer from querying the account list and the settings store.
            if (DesignMode) return;
            // Every dropdown gets the DataView from its own GetByLoaiTaiKhoan call, not one view
            // shared by all of them. All of them list the same account type, LoaiTaiKhoan.TaiSan.
            cmbTaiKhoanVatDauVao.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            // The dropdown shows the account number (SoHieu) but holds the ID column as its value.
            // So EditValue is an ID, and btnOK_Click tests it with "is Guid".
            cmbTaiKhoanVatDauVao.DisplayColumn = "SoHieu";
            cmbTaiKhoanVatDauVao.ValueColumn = "ID";
            // Two columns appear in the popup, number then name. The second argument is the
            // Vietnamese header text.
            cmbTaiKhoanVatDauVao.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanVatDauVao.AddVisibleColumn("Ten", "Tên");

            // Same binding as the block above, for the second required dropdown. Its value is read
            // further down from the key VatDauRa.
            cmbTaiKhoanVatDauRa.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanVatDauRa.DisplayColumn = "SoHieu";
            cmbTaiKhoanVatDauRa.ValueColumn = "ID";
            cmbTaiKhoanVatDauRa.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanVatDauRa.AddVisibleColumn("Ten", "Tên");

            // Binding for the third required dropdown, whose value comes from the key
            // ChietKhauThuongMai. Each block calls GetByLoaiTaiKhoan on its own, so changing the
            // account filter means editing every block.
            cmbTaiKhoanChietKhauThuongMai.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanChietKhauThuongMai.DisplayColumn = "SoHieu";
            cmbTaiKhoanChietKhauThuongMai.ValueColumn = "ID";
            cmbTaiKhoanChietKhauThuongMai.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanChietKhauThuongMai.AddVisibleColumn("Ten", "Tên");

            // First optional dropdown in groupControl2. It is bound the same way so that a stored
            // ID can be shown as its SoHieu.
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.DisplayColumn = "SoHieu";
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.ValueColumn = "ID";
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key HangBanBiTraLai.
            cmbTaiKhoanHangBanBiTraLai.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanHangBanBiTraLai.DisplayColumn = "SoHieu";
            cmbTaiKhoanHangBanBiTraLai.ValueColumn = "ID";
            cmbTaiKhoanHangBanBiTraLai.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanHangBanBiTraLai.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key ThanhToanHangBanTraLai.
            cmbTaiKhoanThanhToanHangBanTraLai.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanThanhToanHangBanTraLai.DisplayColumn = "SoHieu";
            cmbTaiKhoanThanhToanHangBanTraLai.ValueColumn = "ID";
            cmbTaiKhoanThanhToanHangBanTraLai.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanThanhToanHangBanTraLai.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key ThanhToanHangMuaTraLai. This is the last
            // of the seven unprefixed keys in groupControl2.
            cmbTaiKhoanThanhToanHangMuaTraLai.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanThanhToanHangMuaTraLai.DisplayColumn = "SoHieu";
            cmbTaiKhoanThanhToanHangMuaTraLai.ValueColumn = "ID";
            cmbTaiKhoanThanhToanHangMuaTraLai.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanThanhToanHangMuaTraLai.AddVisibleColumn("Ten", "Tên");

            // Start of the five groupControl1 dropdowns. Their keys all begin with BanLe_, but the
            // bindings match every other block.
            cmbTaiKhoanNoTienThuVe.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanNoTienThuVe.DisplayColumn = "SoHieu";
            cmbTaiKhoanNoTienThuVe.ValueColumn = "ID";
            cmbTaiKhoanNoTienThuVe.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanNoTienThuVe.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key BanLe_CoDoanhThu.
            cmbTaiKhoanCoDoanhThu.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanCoDoanhThu.DisplayColumn = "SoHieu";
            cmbTaiKhoanCoDoanhThu.ValueColumn = "ID";
            cmbTaiKhoanCoDoanhThu.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanCoDoanhThu.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key BanLe_CoVat.
            cmbTaiKhoanCoVat.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanCoVat.DisplayColumn = "SoHieu";
            cmbTaiKhoanCoVat.ValueColumn = "ID";
            cmbTaiKhoanCoVat.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanCoVat.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key BanLe_NoGiaVon.
            cmbTaiKhoanNoGiaVon.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanNoGiaVon.DisplayColumn = "SoHieu";
            cmbTaiKhoanNoGiaVon.ValueColumn = "ID";
            cmbTaiKhoanNoGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanNoGiaVon.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key BanLe_CoXuatKho, the last of the BanLe_
            // group.
            cmbTaiKhoanCoXuatKho.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanCoXuatKho.DisplayColumn = "SoHieu";
            cmbTaiKhoanCoXuatKho.ValueColumn = "ID";
            cmbTaiKhoanCoXuatKho.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanCoXuatKho.AddVisibleColumn("Ten", "Tên");

            // Start of the groupControl3 pair. Read from the key TienMat.
            cmbTaiKhoanTienMat.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanTienMat.DisplayColumn = "SoHieu";
            cmbTaiKhoanTienMat.ValueColumn = "ID";
            cmbTaiKhoanTienMat.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanTienMat.AddVisibleColumn("Ten", "Tên");


            // Second dropdown of groupControl3, read from the key TienGuiNganHang.
            cmbTaiKhoanTienGuiNganHang.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanTienGuiNganHang.DisplayColumn = "SoHieu";
            cmbTaiKhoanTienGuiNganHang.ValueColumn = "ID";
            cmbTaiKhoanTienGuiNganHang.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanTienGuiNganHang.AddVisibleColumn("Ten", "Tên");


            // First dropdown of groupControl4. Its key, GiaMuaHangHoa, has no QLKho_ prefix even
            // though the other two dropdowns in that group do.
            cmbTaiKhoanGiaMuaHangHoa.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanGiaMuaHangHoa.DisplayColumn = "SoHieu";
            cmbTaiKhoanGiaMuaHangHoa.ValueColumn = "ID";
            cmbTaiKhoanGiaMuaHangHoa.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanGiaMuaHangHoa.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key QLKho_GhiCoNhapKho.
            cmbTaiKhoanGhiCoNhapKho.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanGhiCoNhapKho.DisplayColumn = "SoHieu";
            cmbTaiKhoanGhiCoNhapKho.ValueColumn = "ID";
            cmbTaiKhoanGhiCoNhapKho.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanGhiCoNhapKho.AddVisibleColumn("Ten", "Tên");


            // Binding for the dropdown read from the key QLKho_GhiNoXuatKho.
            cmbTaiKhoanGhiNoXuatKho.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanGhiNoXuatKho.DisplayColumn = "SoHieu";
            cmbTaiKhoanGhiNoXuatKho.ValueColumn = "ID";
            cmbTaiKhoanGhiNoXuatKho.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanGhiNoXuatKho.AddVisibleColumn("Ten", "Tên");


            // Binding for the dropdown whose key is PhaiThuKhachHang.
            cmbTaiKhoanPhaiThuKhacHang.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanPhaiThuKhacHang.DisplayColumn = "SoHieu";
            cmbTaiKhoanPhaiThuKhacHang.ValueColumn = "ID";
            cmbTaiKhoanPhaiThuKhacHang.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanPhaiThuKhacHang.AddVisibleColumn("Ten", "Tên");

            // Binding for the dropdown read from the key PhaiTraNhaCungCap.
            cmbTaiKhoanPhaiTraNhaCungCap.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanPhaiTraNhaCungCap.DisplayColumn = "SoHieu";
            cmbTaiKhoanPhaiTraNhaCungCap.ValueColumn = "ID";
            cmbTaiKhoanPhaiTraNhaCungCap.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanPhaiTraNhaCungCap.AddVisibleColumn("Ten", "Tên");


            // Binding for the dropdown read from the key ThuNhapKhac, the first of groupControl6.
            cmbTaiKhoanThuNhapKhac.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanThuNhapKhac.DisplayColumn = "SoHieu";
            cmbTaiKhoanThuNhapKhac.ValueColumn = "ID";
            cmbTaiKhoanThuNhapKhac.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanThuNhapKhac.AddVisibleColumn("Ten", "Tên");

            // Last binding. After it, every dropdown has its DataSource and ValueColumn set, so
            // the EditValue assignments below can run.
            cmbTaiKhoanChiPhiKhac.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat)).DataView;
            cmbTaiKhoanChiPhiKhac.DisplayColumn = "SoHieu";
            cmbTaiKhoanChiPhiKhac.ValueColumn = "ID";
            cmbTaiKhoanChiPhiKhac.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanChiPhiKhac.AddVisibleColumn("Ten", "Tên");


            // The EditValues are assigned only after every DataSource and ValueColumn is set, so
            // each stored ID has a list to be matched against. Each key string here must be
            // spelled exactly like the matching key passed to Set in btnOK_Click, or the value is
            // saved under one name and read under another.
            cmbTaiKhoanVatDauVao.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
            // Whatever GetTaiKhoanIDByTinhChat returns is assigned as it is. btnOK_Click later
            // treats any value that is not a Guid as empty, so a key with no usable stored ID
            // simply shows up as an unchosen dropdown.
            cmbTaiKhoanVatDauRa.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
            cmbTaiKhoanChietKhauThuongMai.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
            cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
            cmbTaiKhoanHangBanBiTraLai.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("HangBanBiTraLai");
            cmbTaiKhoanThanhToanHangBanTraLai.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ThanhToanHangBanTraLai");
            cmbTaiKhoanThanhToanHangMuaTraLai.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ThanhToanHangMuaTraLai");

            // Keys with the BanLe_ prefix belong to the retail group and keys with QLKho_ to the
            // inventory group. The prefix is part of the key, so it must appear both here and in
            // btnOK_Click.
            cmbTaiKhoanNoTienThuVe.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
            cmbTaiKhoanCoDoanhThu.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
            cmbTaiKhoanCoVat.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoVat");
            cmbTaiKhoanNoGiaVon.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
            cmbTaiKhoanCoXuatKho.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");

            // The two QLKho_ keys are read in the reverse order of their Set calls in btnOK_Click.
            // The pairing is by key string, so the order does not matter to which value lands
            // where.
            cmbTaiKhoanGhiNoXuatKho.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("QLKho_GhiNoXuatKho");
            cmbTaiKhoanGhiCoNhapKho.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("QLKho_GhiCoNhapKho");

            // Unprefixed keys from here on. They share one namespace with the BanLe_ and QLKho_
            // keys.
            cmbTaiKhoanTienMat.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienMat");
            cmbTaiKhoanTienGuiNganHang.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienGuiNganHang");

            cmbTaiKhoanGiaMuaHangHoa.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");

            // The stored key is "PhaiThuKhachHang", which is spelled differently from the control
            // name. The key is the spelling that counts.
            cmbTaiKhoanPhaiThuKhacHang.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("PhaiThuKhachHang");
            cmbTaiKhoanPhaiTraNhaCungCap.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("PhaiTraNhaCungCap");

            // Last group read. After this the user sees every stored default and can change any of
            // them before OK.
            cmbTaiKhoanThuNhapKhac.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ThuNhapKhac");
            cmbTaiKhoanChiPhiKhac.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChiPhiKhac");


        }


        /// <summary>
        /// Overrides the base dialog's OK handler. The dialog closes only after the whole save
        /// succeeds. A failed check or an exception leaves it open with the user's choices still in
        /// place.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Covers the required checks, every Set call and UpdateToDB. Any exception goes to
            // FrmExceptionNotifier.ShowAndLog and skips Close. Set calls that already ran before
            // the exception are not reverted by this handler.
            try
            {
                #region Kiểm tra các ô bắt buộc nhập
                // "is Guid" is false for null and for any other type. So an empty dropdown, or one
                // whose value never resolved to an ID, counts as not chosen. Only these three
                // dropdowns are required. Every other one may be left empty.
                if (!(cmbTaiKhoanVatDauVao.EditValue is Guid))
                {
                    // MessageBox.Show is modal, so the Focus call below runs only after the user
                    // dismisses the message. The cursor then lands on the dropdown that still
                    // needs a value.
                    MessageBox.Show("Phải chọn tài khỏan ghi nợ giá vốn");
                    cmbTaiKhoanVatDauVao.Focus();
                    // Returning here stops before any Set call, so nothing is written when a
                    // required choice is missing.
                    return;
                }
                // The checks run in order and each one returns, so only the first missing value is
                // reported. With VatDauVao and VatDauRa both empty, the user sees the VatDauVao
                // message, fixes it, presses OK again, and only then gets this one.
                if (!(cmbTaiKhoanVatDauRa.EditValue is Guid))
                {
                    MessageBox.Show("Phải chọn tài khỏan ghi có xuất kho");
                    cmbTaiKhoanVatDauRa.Focus();
                    return;
                }
                // Last required check. Passing it means all three required dropdowns hold a Guid.
                if (!(cmbTaiKhoanChietKhauThuongMai.EditValue is Guid))
                {
                    MessageBox.Show("Phải chọn tài khỏan chiết khấu thương mại");
                    cmbTaiKhoanChietKhauThuongMai.Focus();
                    return;
                }
                #endregion

                #region Lưu nghiệp vụ 
                // Only dropdowns that hold a Guid are passed to Set. For an empty optional
                // dropdown, the store keeps whatever it already held for that key. Saving does not
                // clear that key.
                if (cmbTaiKhoanVatDauVao.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("VatDauVao", (Guid)cmbTaiKhoanVatDauVao.EditValue);
                // After the three checks above, the guards on the first three Set calls are always
                // true. Those keys are therefore written on every successful OK.
                if (cmbTaiKhoanVatDauRa.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("VatDauRa", (Guid)cmbTaiKhoanVatDauRa.EditValue);
                if (cmbTaiKhoanChietKhauThuongMai.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("ChietKhauThuongMai", (Guid)cmbTaiKhoanChietKhauThuongMai.EditValue);
                // Optional dropdowns start here. Each Set runs only when its dropdown holds a
                // Guid. The cast after "is Guid" cannot fail, because EditValue is read on the
                // same thread with no change in between.
                if (cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("DoanhThuBanHangVaCungCapDichVu", (Guid)cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.EditValue);
                if (cmbTaiKhoanHangBanBiTraLai.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("HangBanBiTraLai", (Guid)cmbTaiKhoanHangBanBiTraLai.EditValue);
                if (cmbTaiKhoanThanhToanHangBanTraLai.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("ThanhToanHangBanTraLai", (Guid)cmbTaiKhoanThanhToanHangBanTraLai.EditValue);
                if (cmbTaiKhoanThanhToanHangMuaTraLai.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("ThanhToanHangMuaTraLai", (Guid)cmbTaiKhoanThanhToanHangMuaTraLai.EditValue);
                // BanLe_ keys. Every string must match the one read in Load character for
                // character, prefix included.
                if (cmbTaiKhoanNoTienThuVe.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_NoTienThuVe", (Guid)cmbTaiKhoanNoTienThuVe.EditValue);
                if (cmbTaiKhoanNoTienThuVe.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_NoTienThuVe", (Guid)cmbTaiKhoanNoTienThuVe.EditValue);
                if (cmbTaiKhoanCoDoanhThu.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_CoDoanhThu", (Guid)cmbTaiKhoanCoDoanhThu.EditValue);
                if (cmbTaiKhoanCoVat.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_CoVat", (Guid)cmbTaiKhoanCoVat.EditValue);
                if (cmbTaiKhoanNoGiaVon.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_NoGiaVon", (Guid)cmbTaiKhoanNoGiaVon.EditValue);
                if (cmbTaiKhoanCoXuatKho.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("BanLe_CoXuatKho", (Guid)cmbTaiKhoanCoXuatKho.EditValue);

                // Cash and bank accounts share one key namespace with every other group. Reusing a
                // key would overwrite another role's account.
                if (cmbTaiKhoanTienMat.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("TienMat", (Guid)cmbTaiKhoanTienMat.EditValue);
                // Bank-account key, written just after TienMat. The two are independent, so either
                // can be left empty.
                if (cmbTaiKhoanTienGuiNganHang.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("TienGuiNganHang", (Guid)cmbTaiKhoanTienGuiNganHang.EditValue);

                // GiaMuaHangHoa is saved without the QLKho_ prefix, exactly as Load reads it.
                if (cmbTaiKhoanGiaMuaHangHoa.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("GiaMuaHangHoa", (Guid)cmbTaiKhoanGiaMuaHangHoa.EditValue);

                // QLKho_GhiCoNhapKho is saved before QLKho_GhiNoXuatKho, the reverse of Load's
                // order. Each call names its own key, so the order has no effect on which value
                // goes where.
                if (cmbTaiKhoanGhiCoNhapKho.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("QLKho_GhiCoNhapKho", (Guid)cmbTaiKhoanGhiCoNhapKho.EditValue);
                if (cmbTaiKhoanGhiNoXuatKho.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("QLKho_GhiNoXuatKho", (Guid)cmbTaiKhoanGhiNoXuatKho.EditValue);

                if (cmbTaiKhoanPhaiThuKhacHang.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("PhaiThuKhachHang", (Guid)cmbTaiKhoanPhaiThuKhacHang.EditValue);
                // Written under PhaiTraNhaCungCap, the same key Load reads for this dropdown.
                if (cmbTaiKhoanPhaiTraNhaCungCap.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("PhaiTraNhaCungCap", (Guid)cmbTaiKhoanPhaiTraNhaCungCap.EditValue);

                // Last two optional keys. After them, UpdateToDB receives the complete set of Set
                // calls for this OK press.
                if (cmbTaiKhoanThuNhapKhac.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("ThuNhapKhac", (Guid)cmbTaiKhoanThuNhapKhac.EditValue);
                if (cmbTaiKhoanChiPhiKhac.EditValue is Guid) Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.Set("ChiPhiKhac", (Guid)cmbTaiKhoanChiPhiKhac.EditValue);

                // Set runs for every key first, and the database is written only here, in one
                // call. If this throws, the catch reports the error and Close is skipped, so the
                // user can try again.
                Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.UpdateToDB();

                #endregion

                // Reached only after UpdateToDB returns without an exception.
                Close();
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Releases the designer's component container, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the call comes from a finalizer. Other managed objects may
            // already be finalized then, so they are left alone and only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases. The base form disposes its child controls, including the group
            // controls and dropdowns added to Controls in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows genenerated code

        /// <summary>
        /// Designer-generated layout. Every dropdown starts with null DataSource, DisplayColumn,
        /// ValueColumn and EditValue. Load fills them at run time, so do not set them here. The
        /// GroupControls are wrapped in BeginInit/EndInit and SuspendLayout/ResumeLayout so their
        /// children are laid out once, after all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cmbTaiKhoanCoXuatKho = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanNoTienThuVe = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanNoGiaVon = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanCoDoanhThu = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanCoVat = new CustomControls.MultiSearchDropDown();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.cmbTaiKhoanThanhToanHangBanTraLai = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanThanhToanHangMuaTraLai = new CustomControls.MultiSearchDropDown();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanHangBanBiTraLai = new CustomControls.MultiSearchDropDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanVatDauVao = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanVatDauRa = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanChietKhauThuongMai = new CustomControls.MultiSearchDropDown();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanTienMat = new CustomControls.MultiSearchDropDown();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanTienGuiNganHang = new CustomControls.MultiSearchDropDown();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanGhiNoXuatKho = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanGhiCoNhapKho = new CustomControls.MultiSearchDropDown();
            this.cmbTaiKhoanGiaMuaHangHoa = new CustomControls.MultiSearchDropDown();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanPhaiThuKhacHang = new CustomControls.MultiSearchDropDown();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanPhaiTraNhaCungCap = new CustomControls.MultiSearchDropDown();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.label20 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanThuNhapKhac = new CustomControls.MultiSearchDropDown();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbTaiKhoanChiPhiKhac = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(484, 384);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(556, 384);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "Tài khoản thuế GTGT đầu vào";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 13);
            this.label1.TabIndex = 132;
            this.label1.Text = "Tài khoản thuế GTGT đầu ra";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 13);
            this.label3.TabIndex = 132;
            this.label3.Text = "Tài khoản chiết khấu thương mại";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 111);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 13);
            this.label4.TabIndex = 132;
            this.label4.Text = "Tài khoản doanh thu bán hàng";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 13);
            this.label5.TabIndex = 138;
            this.label5.Text = "Tài khoản ghi có xuất kho";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(123, 13);
            this.label6.TabIndex = 142;
            this.label6.Text = "Tài khoản ghi nợ giá vốn";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 13);
            this.label7.TabIndex = 141;
            this.label7.Text = "Tài khoản ghi có thuế GTGT";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 13);
            this.label8.TabIndex = 140;
            this.label8.Text = "Tài khoản ghi có doanh thu";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(140, 13);
            this.label9.TabIndex = 139;
            this.label9.Text = "Tài khoản ghi nợ tiền thu về";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.cmbTaiKhoanCoXuatKho);
            this.groupControl1.Controls.Add(this.cmbTaiKhoanNoTienThuVe);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.cmbTaiKhoanNoGiaVon);
            this.groupControl1.Controls.Add(this.cmbTaiKhoanCoDoanhThu);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.cmbTaiKhoanCoVat);
            this.groupControl1.Location = new System.Drawing.Point(318, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(304, 159);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Tài khoản mặc định cho bán hàng lẻ";
            // 
            // cmbTaiKhoanCoXuatKho
            // 
            this.cmbTaiKhoanCoXuatKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCoXuatKho.DataSource = null;
            this.cmbTaiKhoanCoXuatKho.DisplayColumn = null;
            this.cmbTaiKhoanCoXuatKho.EditValue = null;
            this.cmbTaiKhoanCoXuatKho.Location = new System.Drawing.Point(173, 127);
            this.cmbTaiKhoanCoXuatKho.Name = "cmbTaiKhoanCoXuatKho";
            this.cmbTaiKhoanCoXuatKho.PopupHeight = 293;
            this.cmbTaiKhoanCoXuatKho.PopupWidth = 328;
            this.cmbTaiKhoanCoXuatKho.SearchWithNumber = true;
            this.cmbTaiKhoanCoXuatKho.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCoXuatKho.ShowAddButton = false;
            this.cmbTaiKhoanCoXuatKho.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanCoXuatKho.SortColumn = "";
            this.cmbTaiKhoanCoXuatKho.TabIndex = 137;
            this.cmbTaiKhoanCoXuatKho.ValueColumn = null;
            // 
            // cmbTaiKhoanNoTienThuVe
            // 
            this.cmbTaiKhoanNoTienThuVe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanNoTienThuVe.DataSource = null;
            this.cmbTaiKhoanNoTienThuVe.DisplayColumn = null;
            this.cmbTaiKhoanNoTienThuVe.EditValue = null;
            this.cmbTaiKhoanNoTienThuVe.Location = new System.Drawing.Point(173, 23);
            this.cmbTaiKhoanNoTienThuVe.Name = "cmbTaiKhoanNoTienThuVe";
            this.cmbTaiKhoanNoTienThuVe.PopupHeight = 293;
            this.cmbTaiKhoanNoTienThuVe.PopupWidth = 328;
            this.cmbTaiKhoanNoTienThuVe.SearchWithNumber = true;
            this.cmbTaiKhoanNoTienThuVe.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanNoTienThuVe.ShowAddButton = false;
            this.cmbTaiKhoanNoTienThuVe.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanNoTienThuVe.SortColumn = "";
            this.cmbTaiKhoanNoTienThuVe.TabIndex = 133;
            this.cmbTaiKhoanNoTienThuVe.ValueColumn = null;
            // 
            // cmbTaiKhoanNoGiaVon
            // 
            this.cmbTaiKhoanNoGiaVon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanNoGiaVon.DataSource = null;
            this.cmbTaiKhoanNoGiaVon.DisplayColumn = null;
            this.cmbTaiKhoanNoGiaVon.EditValue = null;
            this.cmbTaiKhoanNoGiaVon.Location = new System.Drawing.Point(173, 101);
            this.cmbTaiKhoanNoGiaVon.Name = "cmbTaiKhoanNoGiaVon";
            this.cmbTaiKhoanNoGiaVon.PopupHeight = 293;
            this.cmbTaiKhoanNoGiaVon.PopupWidth = 328;
            this.cmbTaiKhoanNoGiaVon.SearchWithNumber = true;
            this.cmbTaiKhoanNoGiaVon.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanNoGiaVon.ShowAddButton = false;
            this.cmbTaiKhoanNoGiaVon.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanNoGiaVon.SortColumn = "";
            this.cmbTaiKhoanNoGiaVon.TabIndex = 136;
            this.cmbTaiKhoanNoGiaVon.ValueColumn = null;
            // 
            // cmbTaiKhoanCoDoanhThu
            // 
            this.cmbTaiKhoanCoDoanhThu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCoDoanhThu.DataSource = null;
            this.cmbTaiKhoanCoDoanhThu.DisplayColumn = null;
            this.cmbTaiKhoanCoDoanhThu.EditValue = null;
            this.cmbTaiKhoanCoDoanhThu.Location = new System.Drawing.Point(173, 49);
            this.cmbTaiKhoanCoDoanhThu.Name = "cmbTaiKhoanCoDoanhThu";
            this.cmbTaiKhoanCoDoanhThu.PopupHeight = 293;
            this.cmbTaiKhoanCoDoanhThu.PopupWidth = 328;
            this.cmbTaiKhoanCoDoanhThu.SearchWithNumber = true;
            this.cmbTaiKhoanCoDoanhThu.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCoDoanhThu.ShowAddButton = false;
            this.cmbTaiKhoanCoDoanhThu.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanCoDoanhThu.SortColumn = "";
            this.cmbTaiKhoanCoDoanhThu.TabIndex = 134;
            this.cmbTaiKhoanCoDoanhThu.ValueColumn = null;
            // 
            // cmbTaiKhoanCoVat
            // 
            this.cmbTaiKhoanCoVat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCoVat.DataSource = null;
            this.cmbTaiKhoanCoVat.DisplayColumn = null;
            this.cmbTaiKhoanCoVat.EditValue = null;
            this.cmbTaiKhoanCoVat.Location = new System.Drawing.Point(173, 75);
            this.cmbTaiKhoanCoVat.Name = "cmbTaiKhoanCoVat";
            this.cmbTaiKhoanCoVat.PopupHeight = 293;
            this.cmbTaiKhoanCoVat.PopupWidth = 328;
            this.cmbTaiKhoanCoVat.SearchWithNumber = true;
            this.cmbTaiKhoanCoVat.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanCoVat.ShowAddButton = false;
            this.cmbTaiKhoanCoVat.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanCoVat.SortColumn = "";
            this.cmbTaiKhoanCoVat.TabIndex = 135;
            this.cmbTaiKhoanCoVat.ValueColumn = null;
            // 
            // groupControl2
            // 
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl2.Controls.Add(this.cmbTaiKhoanThanhToanHangBanTraLai);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanThanhToanHangMuaTraLai);
            this.groupControl2.Controls.Add(this.label15);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanHangBanBiTraLai);
            this.groupControl2.Controls.Add(this.label14);
            this.groupControl2.Controls.Add(this.label13);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanVatDauVao);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanVatDauRa);
            this.groupControl2.Controls.Add(this.cmbTaiKhoanChietKhauThuongMai);
            this.groupControl2.Controls.Add(this.label3);
            this.groupControl2.Location = new System.Drawing.Point(12, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(304, 220);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Các tài khoản mặc định thương mại";
            // 
            // cmbTaiKhoanThanhToanHangBanTraLai
            // 
            this.cmbTaiKhoanThanhToanHangBanTraLai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanThanhToanHangBanTraLai.DataSource = null;
            this.cmbTaiKhoanThanhToanHangBanTraLai.DisplayColumn = null;
            this.cmbTaiKhoanThanhToanHangBanTraLai.EditValue = null;
            this.cmbTaiKhoanThanhToanHangBanTraLai.Location = new System.Drawing.Point(173, 186);
            this.cmbTaiKhoanThanhToanHangBanTraLai.Name = "cmbTaiKhoanThanhToanHangBanTraLai";
            this.cmbTaiKhoanThanhToanHangBanTraLai.PopupHeight = 293;
            this.cmbTaiKhoanThanhToanHangBanTraLai.PopupWidth = 328;
            this.cmbTaiKhoanThanhToanHangBanTraLai.SearchWithNumber = true;
            this.cmbTaiKhoanThanhToanHangBanTraLai.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanThanhToanHangBanTraLai.ShowAddButton = false;
            this.cmbTaiKhoanThanhToanHangBanTraLai.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanThanhToanHangBanTraLai.SortColumn = "";
            this.cmbTaiKhoanThanhToanHangBanTraLai.TabIndex = 135;
            this.cmbTaiKhoanThanhToanHangBanTraLai.ValueColumn = null;
            // 
            // cmbTaiKhoanThanhToanHangMuaTraLai
            // 
            this.cmbTaiKhoanThanhToanHangMuaTraLai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanThanhToanHangMuaTraLai.DataSource = null;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.DisplayColumn = null;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.EditValue = null;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.Location = new System.Drawing.Point(173, 160);
            this.cmbTaiKhoanThanhToanHangMuaTraLai.Name = "cmbTaiKhoanThanhToanHangMuaTraLai";
            this.cmbTaiKhoanThanhToanHangMuaTraLai.PopupHeight = 293;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.PopupWidth = 328;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.SearchWithNumber = true;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.ShowAddButton = false;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanThanhToanHangMuaTraLai.SortColumn = "";
            this.cmbTaiKhoanThanhToanHangMuaTraLai.TabIndex = 134;
            this.cmbTaiKhoanThanhToanHangMuaTraLai.ValueColumn = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 189);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(165, 13);
            this.label15.TabIndex = 138;
            this.label15.Text = "Thanh toán nhập lại hàng đã bán";
            // 
            // cmbTaiKhoanHangBanBiTraLai
            // 
            this.cmbTaiKhoanHangBanBiTraLai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanHangBanBiTraLai.DataSource = null;
            this.cmbTaiKhoanHangBanBiTraLai.DisplayColumn = null;
            this.cmbTaiKhoanHangBanBiTraLai.EditValue = null;
            this.cmbTaiKhoanHangBanBiTraLai.Location = new System.Drawing.Point(173, 134);
            this.cmbTaiKhoanHangBanBiTraLai.Name = "cmbTaiKhoanHangBanBiTraLai";
            this.cmbTaiKhoanHangBanBiTraLai.PopupHeight = 293;
            this.cmbTaiKhoanHangBanBiTraLai.PopupWidth = 328;
            this.cmbTaiKhoanHangBanBiTraLai.SearchWithNumber = true;
            this.cmbTaiKhoanHangBanBiTraLai.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanHangBanBiTraLai.ShowAddButton = false;
            this.cmbTaiKhoanHangBanBiTraLai.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanHangBanBiTraLai.SortColumn = "";
            this.cmbTaiKhoanHangBanBiTraLai.TabIndex = 133;
            this.cmbTaiKhoanHangBanBiTraLai.ValueColumn = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 163);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(142, 13);
            this.label14.TabIndex = 137;
            this.label14.Text = "Thanh toán hàng mua trả lại";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(5, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(94, 13);
            this.label13.TabIndex = 136;
            this.label13.Text = "Hàng bán bị trả lại";
            // 
            // cmbTaiKhoanVatDauVao
            // 
            this.cmbTaiKhoanVatDauVao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanVatDauVao.DataSource = null;
            this.cmbTaiKhoanVatDauVao.DisplayColumn = null;
            this.cmbTaiKhoanVatDauVao.EditValue = null;
            this.cmbTaiKhoanVatDauVao.Location = new System.Drawing.Point(173, 30);
            this.cmbTaiKhoanVatDauVao.Name = "cmbTaiKhoanVatDauVao";
            this.cmbTaiKhoanVatDauVao.PopupHeight = 293;
            this.cmbTaiKhoanVatDauVao.PopupWidth = 328;
            this.cmbTaiKhoanVatDauVao.SearchWithNumber = true;
            this.cmbTaiKhoanVatDauVao.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanVatDauVao.ShowAddButton = false;
            this.cmbTaiKhoanVatDauVao.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanVatDauVao.SortColumn = "";
            this.cmbTaiKhoanVatDauVao.TabIndex = 131;
            this.cmbTaiKhoanVatDauVao.ValueColumn = null;
            // 
            // cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu
            // 
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.DataSource = null;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.DisplayColumn = null;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.EditValue = null;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.Location = new System.Drawing.Point(173, 108);
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.Name = "cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu";
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.PopupHeight = 293;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.PopupWidth = 328;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.SearchWithNumber = true;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.ShowAddButton = false;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.SortColumn = "";
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.TabIndex = 131;
            this.cmbTaiKhoanDoanhThuBanHangVaCungCapDichVu.ValueColumn = null;
            // 
            // cmbTaiKhoanVatDauRa
            // 
            this.cmbTaiKhoanVatDauRa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanVatDauRa.DataSource = null;
            this.cmbTaiKhoanVatDauRa.DisplayColumn = null;
            this.cmbTaiKhoanVatDauRa.EditValue = null;
            this.cmbTaiKhoanVatDauRa.Location = new System.Drawing.Point(173, 56);
            this.cmbTaiKhoanVatDauRa.Name = "cmbTaiKhoanVatDauRa";
            this.cmbTaiKhoanVatDauRa.PopupHeight = 293;
            this.cmbTaiKhoanVatDauRa.PopupWidth = 328;
            this.cmbTaiKhoanVatDauRa.SearchWithNumber = true;
            this.cmbTaiKhoanVatDauRa.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanVatDauRa.ShowAddButton = false;
            this.cmbTaiKhoanVatDauRa.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanVatDauRa.SortColumn = "";
            this.cmbTaiKhoanVatDauRa.TabIndex = 131;
            this.cmbTaiKhoanVatDauRa.ValueColumn = null;
            // 
            // cmbTaiKhoanChietKhauThuongMai
            // 
            this.cmbTaiKhoanChietKhauThuongMai.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanChietKhauThuongMai.DataSource = null;
            this.cmbTaiKhoanChietKhauThuongMai.DisplayColumn = null;
            this.cmbTaiKhoanChietKhauThuongMai.EditValue = null;
            this.cmbTaiKhoanChietKhauThuongMai.Location = new System.Drawing.Point(173, 82);
            this.cmbTaiKhoanChietKhauThuongMai.Name = "cmbTaiKhoanChietKhauThuongMai";
            this.cmbTaiKhoanChietKhauThuongMai.PopupHeight = 293;
            this.cmbTaiKhoanChietKhauThuongMai.PopupWidth = 328;
            this.cmbTaiKhoanChietKhauThuongMai.SearchWithNumber = true;
            this.cmbTaiKhoanChietKhauThuongMai.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanChietKhauThuongMai.ShowAddButton = false;
            this.cmbTaiKhoanChietKhauThuongMai.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanChietKhauThuongMai.SortColumn = "";
            this.cmbTaiKhoanChietKhauThuongMai.TabIndex = 131;
            this.cmbTaiKhoanChietKhauThuongMai.ValueColumn = null;
            // 
            // groupControl3
            // 
            this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl3.Controls.Add(this.label10);
            this.groupControl3.Controls.Add(this.cmbTaiKhoanTienMat);
            this.groupControl3.Controls.Add(this.label12);
            this.groupControl3.Controls.Add(this.cmbTaiKhoanTienGuiNganHang);
            this.groupControl3.Location = new System.Drawing.Point(13, 238);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(304, 77);
            this.groupControl3.TabIndex = 3;
            this.groupControl3.Text = "Tài khoản mặc định phân hệ quản lý quỹ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 13);
            this.label10.TabIndex = 139;
            this.label10.Text = "Tài khoản tiền mặt";
            // 
            // cmbTaiKhoanTienMat
            // 
            this.cmbTaiKhoanTienMat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanTienMat.DataSource = null;
            this.cmbTaiKhoanTienMat.DisplayColumn = null;
            this.cmbTaiKhoanTienMat.EditValue = null;
            this.cmbTaiKhoanTienMat.Location = new System.Drawing.Point(173, 23);
            this.cmbTaiKhoanTienMat.Name = "cmbTaiKhoanTienMat";
            this.cmbTaiKhoanTienMat.PopupHeight = 293;
            this.cmbTaiKhoanTienMat.PopupWidth = 328;
            this.cmbTaiKhoanTienMat.SearchWithNumber = true;
            this.cmbTaiKhoanTienMat.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanTienMat.ShowAddButton = false;
            this.cmbTaiKhoanTienMat.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanTienMat.SortColumn = "";
            this.cmbTaiKhoanTienMat.TabIndex = 133;
            this.cmbTaiKhoanTienMat.ValueColumn = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(146, 13);
            this.label12.TabIndex = 140;
            this.label12.Text = "Tài khoản tiền gửi ngân hàng";
            // 
            // cmbTaiKhoanTienGuiNganHang
            // 
            this.cmbTaiKhoanTienGuiNganHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanTienGuiNganHang.DataSource = null;
            this.cmbTaiKhoanTienGuiNganHang.DisplayColumn = null;
            this.cmbTaiKhoanTienGuiNganHang.EditValue = null;
            this.cmbTaiKhoanTienGuiNganHang.Location = new System.Drawing.Point(173, 49);
            this.cmbTaiKhoanTienGuiNganHang.Name = "cmbTaiKhoanTienGuiNganHang";
            this.cmbTaiKhoanTienGuiNganHang.PopupHeight = 293;
            this.cmbTaiKhoanTienGuiNganHang.PopupWidth = 328;
            this.cmbTaiKhoanTienGuiNganHang.SearchWithNumber = true;
            this.cmbTaiKhoanTienGuiNganHang.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanTienGuiNganHang.ShowAddButton = false;
            this.cmbTaiKhoanTienGuiNganHang.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanTienGuiNganHang.SortColumn = "";
            this.cmbTaiKhoanTienGuiNganHang.TabIndex = 134;
            this.cmbTaiKhoanTienGuiNganHang.ValueColumn = null;
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Controls.Add(this.label19);
            this.groupControl4.Controls.Add(this.label18);
            this.groupControl4.Controls.Add(this.label11);
            this.groupControl4.Controls.Add(this.cmbTaiKhoanGhiNoXuatKho);
            this.groupControl4.Controls.Add(this.cmbTaiKhoanGhiCoNhapKho);
            this.groupControl4.Controls.Add(this.cmbTaiKhoanGiaMuaHangHoa);
            this.groupControl4.Location = new System.Drawing.Point(318, 177);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(304, 118);
            this.groupControl4.TabIndex = 4;
            this.groupControl4.Text = "Tài khoản mặc định liên quan đến kho";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(130, 13);
            this.label19.TabIndex = 139;
            this.label19.Text = "Tài khoản ghi nợ xuất kho";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(131, 13);
            this.label18.TabIndex = 139;
            this.label18.Text = "Tài khoản ghi có nhập kho";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(119, 13);
            this.label11.TabIndex = 139;
            this.label11.Text = "Tài khoản hàng tồn kho";
            // 
            // cmbTaiKhoanGhiNoXuatKho
            // 
            this.cmbTaiKhoanGhiNoXuatKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanGhiNoXuatKho.DataSource = null;
            this.cmbTaiKhoanGhiNoXuatKho.DisplayColumn = null;
            this.cmbTaiKhoanGhiNoXuatKho.EditValue = null;
            this.cmbTaiKhoanGhiNoXuatKho.Location = new System.Drawing.Point(173, 75);
            this.cmbTaiKhoanGhiNoXuatKho.Name = "cmbTaiKhoanGhiNoXuatKho";
            this.cmbTaiKhoanGhiNoXuatKho.PopupHeight = 293;
            this.cmbTaiKhoanGhiNoXuatKho.PopupWidth = 328;
            this.cmbTaiKhoanGhiNoXuatKho.SearchWithNumber = true;
            this.cmbTaiKhoanGhiNoXuatKho.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanGhiNoXuatKho.ShowAddButton = false;
            this.cmbTaiKhoanGhiNoXuatKho.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanGhiNoXuatKho.SortColumn = "";
            this.cmbTaiKhoanGhiNoXuatKho.TabIndex = 133;
            this.cmbTaiKhoanGhiNoXuatKho.ValueColumn = null;
            // 
            // cmbTaiKhoanGhiCoNhapKho
            // 
            this.cmbTaiKhoanGhiCoNhapKho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanGhiCoNhapKho.DataSource = null;
            this.cmbTaiKhoanGhiCoNhapKho.DisplayColumn = null;
            this.cmbTaiKhoanGhiCoNhapKho.EditValue = null;
            this.cmbTaiKhoanGhiCoNhapKho.Location = new System.Drawing.Point(173, 49);
            this.cmbTaiKhoanGhiCoNhapKho.Name = "cmbTaiKhoanGhiCoNhapKho";
            this.cmbTaiKhoanGhiCoNhapKho.PopupHeight = 293;
            this.cmbTaiKhoanGhiCoNhapKho.PopupWidth = 328;
            this.cmbTaiKhoanGhiCoNhapKho.SearchWithNumber = true;
            this.cmbTaiKhoanGhiCoNhapKho.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanGhiCoNhapKho.ShowAddButton = false;
            this.cmbTaiKhoanGhiCoNhapKho.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanGhiCoNhapKho.SortColumn = "";
            this.cmbTaiKhoanGhiCoNhapKho.TabIndex = 133;
            this.cmbTaiKhoanGhiCoNhapKho.ValueColumn = null;
            // 
            // cmbTaiKhoanGiaMuaHangHoa
            // 
            this.cmbTaiKhoanGiaMuaHangHoa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanGiaMuaHangHoa.DataSource = null;
            this.cmbTaiKhoanGiaMuaHangHoa.DisplayColumn = null;
            this.cmbTaiKhoanGiaMuaHangHoa.EditValue = null;
            this.cmbTaiKhoanGiaMuaHangHoa.Location = new System.Drawing.Point(173, 23);
            this.cmbTaiKhoanGiaMuaHangHoa.Name = "cmbTaiKhoanGiaMuaHangHoa";
            this.cmbTaiKhoanGiaMuaHangHoa.PopupHeight = 293;
            this.cmbTaiKhoanGiaMuaHangHoa.PopupWidth = 328;
            this.cmbTaiKhoanGiaMuaHangHoa.SearchWithNumber = true;
            this.cmbTaiKhoanGiaMuaHangHoa.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanGiaMuaHangHoa.ShowAddButton = false;
            this.cmbTaiKhoanGiaMuaHangHoa.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanGiaMuaHangHoa.SortColumn = "";
            this.cmbTaiKhoanGiaMuaHangHoa.TabIndex = 133;
            this.cmbTaiKhoanGiaMuaHangHoa.ValueColumn = null;
            // 
            // groupControl5
            // 
            this.groupControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl5.Controls.Add(this.label16);
            this.groupControl5.Controls.Add(this.cmbTaiKhoanPhaiThuKhacHang);
            this.groupControl5.Controls.Add(this.label17);
            this.groupControl5.Controls.Add(this.cmbTaiKhoanPhaiTraNhaCungCap);
            this.groupControl5.Location = new System.Drawing.Point(13, 321);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(304, 77);
            this.groupControl5.TabIndex = 103;
            this.groupControl5.Text = "Tài khoản mặc định nghiệp vụ công nợ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 13);
            this.label16.TabIndex = 139;
            this.label16.Text = "Phải thu khách hàng";
            // 
            // cmbTaiKhoanPhaiThuKhacHang
            // 
            this.cmbTaiKhoanPhaiThuKhacHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanPhaiThuKhacHang.DataSource = null;
            this.cmbTaiKhoanPhaiThuKhacHang.DisplayColumn = null;
            this.cmbTaiKhoanPhaiThuKhacHang.EditValue = null;
            this.cmbTaiKhoanPhaiThuKhacHang.Location = new System.Drawing.Point(173, 23);
            this.cmbTaiKhoanPhaiThuKhacHang.Name = "cmbTaiKhoanPhaiThuKhacHang";
            this.cmbTaiKhoanPhaiThuKhacHang.PopupHeight = 293;
            this.cmbTaiKhoanPhaiThuKhacHang.PopupWidth = 328;
            this.cmbTaiKhoanPhaiThuKhacHang.SearchWithNumber = true;
            this.cmbTaiKhoanPhaiThuKhacHang.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanPhaiThuKhacHang.ShowAddButton = false;
            this.cmbTaiKhoanPhaiThuKhacHang.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanPhaiThuKhacHang.SortColumn = "";
            this.cmbTaiKhoanPhaiThuKhacHang.TabIndex = 133;
            this.cmbTaiKhoanPhaiThuKhacHang.ValueColumn = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(111, 13);
            this.label17.TabIndex = 140;
            this.label17.Text = "Phải trả nhà cung cấp";
            // 
            // cmbTaiKhoanPhaiTraNhaCungCap
            // 
            this.cmbTaiKhoanPhaiTraNhaCungCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanPhaiTraNhaCungCap.DataSource = null;
            this.cmbTaiKhoanPhaiTraNhaCungCap.DisplayColumn = null;
            this.cmbTaiKhoanPhaiTraNhaCungCap.EditValue = null;
            this.cmbTaiKhoanPhaiTraNhaCungCap.Location = new System.Drawing.Point(173, 49);
            this.cmbTaiKhoanPhaiTraNhaCungCap.Name = "cmbTaiKhoanPhaiTraNhaCungCap";
            this.cmbTaiKhoanPhaiTraNhaCungCap.PopupHeight = 293;
            this.cmbTaiKhoanPhaiTraNhaCungCap.PopupWidth = 328;
            this.cmbTaiKhoanPhaiTraNhaCungCap.SearchWithNumber = true;
            this.cmbTaiKhoanPhaiTraNhaCungCap.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanPhaiTraNhaCungCap.ShowAddButton = false;
            this.cmbTaiKhoanPhaiTraNhaCungCap.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanPhaiTraNhaCungCap.SortColumn = "";
            this.cmbTaiKhoanPhaiTraNhaCungCap.TabIndex = 134;
            this.cmbTaiKhoanPhaiTraNhaCungCap.ValueColumn = null;
            // 
            // groupControl6
            // 
            this.groupControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl6.Controls.Add(this.label20);
            this.groupControl6.Controls.Add(this.cmbTaiKhoanThuNhapKhac);
            this.groupControl6.Controls.Add(this.label21);
            this.groupControl6.Controls.Add(this.cmbTaiKhoanChiPhiKhac);
            this.groupControl6.Location = new System.Drawing.Point(318, 301);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(304, 77);
            this.groupControl6.TabIndex = 104;
            this.groupControl6.Text = "Tài khoản mặc định nghiệp vụ công nợ";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(5, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 13);
            this.label20.TabIndex = 139;
            this.label20.Text = "Phải thu khách hàng";
            // 
            // cmbTaiKhoanThuNhapKhac
            // 
            this.cmbTaiKhoanThuNhapKhac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanThuNhapKhac.DataSource = null;
            this.cmbTaiKhoanThuNhapKhac.DisplayColumn = null;
            this.cmbTaiKhoanThuNhapKhac.EditValue = null;
            this.cmbTaiKhoanThuNhapKhac.Location = new System.Drawing.Point(173, 23);
            this.cmbTaiKhoanThuNhapKhac.Name = "cmbTaiKhoanThuNhapKhac";
            this.cmbTaiKhoanThuNhapKhac.PopupHeight = 293;
            this.cmbTaiKhoanThuNhapKhac.PopupWidth = 328;
            this.cmbTaiKhoanThuNhapKhac.SearchWithNumber = true;
            this.cmbTaiKhoanThuNhapKhac.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanThuNhapKhac.ShowAddButton = false;
            this.cmbTaiKhoanThuNhapKhac.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanThuNhapKhac.SortColumn = "";
            this.cmbTaiKhoanThuNhapKhac.TabIndex = 133;
            this.cmbTaiKhoanThuNhapKhac.ValueColumn = null;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(111, 13);
            this.label21.TabIndex = 140;
            this.label21.Text = "Phải trả nhà cung cấp";
            // 
            // cmbTaiKhoanChiPhiKhac
            // 
            this.cmbTaiKhoanChiPhiKhac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanChiPhiKhac.DataSource = null;
            this.cmbTaiKhoanChiPhiKhac.DisplayColumn = null;
            this.cmbTaiKhoanChiPhiKhac.EditValue = null;
            this.cmbTaiKhoanChiPhiKhac.Location = new System.Drawing.Point(173, 49);
            this.cmbTaiKhoanChiPhiKhac.Name = "cmbTaiKhoanChiPhiKhac";
            this.cmbTaiKhoanChiPhiKhac.PopupHeight = 293;
            this.cmbTaiKhoanChiPhiKhac.PopupWidth = 328;
            this.cmbTaiKhoanChiPhiKhac.SearchWithNumber = true;
            this.cmbTaiKhoanChiPhiKhac.ShouldSkipChangingEnterToTab = false;
            this.cmbTaiKhoanChiPhiKhac.ShowAddButton = false;
            this.cmbTaiKhoanChiPhiKhac.Size = new System.Drawing.Size(126, 20);
            this.cmbTaiKhoanChiPhiKhac.SortColumn = "";
            this.cmbTaiKhoanChiPhiKhac.TabIndex = 134;
            this.cmbTaiKhoanChiPhiKhac.ValueColumn = null;
            // 
            // FrmCauHinhTaiKhoanMacDinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 419);
            this.Controls.Add(this.groupControl6);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "FrmCauHinhTaiKhoanMacDinh";
            this.Text = "Tài khoản mặc định cho các chức năng";
            this.Load += new System.EventHandler(this.FrmCauHinhTaiKhoanMacDinh_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            this.Controls.SetChildIndex(this.groupControl3, 0);
            this.Controls.SetChildIndex(this.groupControl4, 0);
            this.Controls.SetChildIndex(this.groupControl5, 0);
            this.Controls.SetChildIndex(this.groupControl6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
