/*
 * Prepares the clinical examination record editor for either a new record or an existing one. It
 * loads patient and voucher lookups from today onward and fills the selection combos. It then sets
 * up three prescription grids and either fills default values or copies the stored record and its
 * companion record into the controls. Clinical values passed in from another form are applied
 * next, and the item tables are loaded, given change handlers and bound to their grids. Totals are
 * computed last, and a progress window stays open for the whole sequence.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BarcodeLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using Spire.Doc;
using Document = Spire.Doc.Document;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using CommonLib = GeneralLibs.CommonLib;
using BasicForms;
using Lists;
using CustomSecurity;
using CustomControls;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : ClinicManagement.BasicForm.FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Form Load handler. The body sits in try/catch/finally: any exception is shown and
        /// logged, and the progress window is closed in finally. The statements after the finally
        /// block run even when loading failed, so the total label, the hidden edit-patient button,
        /// the conclusion LostFocus hook and the read-only processing grid are always set.
        /// </summary>
        private void FrmEditPhieuQuanLyKetQuaDichVu_Load(object sender, EventArgs e)
        {
            try
            {
                cmbTimPhieu.Focus();
                cmbTimPhieu.Select();
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tải dữ liệu, vui lòng chờ vài giây.";

                SetShowTab();

                // ngay is the start of the current system day, formatted for SQL. Both queries
                // below keep only vouchers dated from that moment on, so earlier visits are not
                // offered.
                string ngay = CommonLib.DateTimeStartDayForSQLToString(CommonLib.GetSystemDateTime());
                // The date is formatted straight into the SQL text. The patient catalog is
                // reloaded with only those patients who own a voucher dated from today, which
                // keeps the cached list small.
                string SQLquery = string.Format("SELECT * FROM Clinic_BenhNhan WHERE ID IN ( " + "SELECT BenhNhanID FROM Clinic_Phieu WHERE Ngay >= '{0}' )", ngay);
                DanhMucBenhNhan.Instance.LoadFromDB(SQLquery);

                // Tìm phiếu
                SQLquery = string.Format("SELECT A.*, B.Ma MaBN, B.Ten TenBN \n" +
                                      "FROM Clinic_Phieu A INNER JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID \n" +
                                      "  INNER JOIN Clinic_LoaiPhieu C ON A.LoaiPhieuID = C.ID AND C.Ma IN (N'PĐK', N'PCĐBS', N'PCĐLT') \n" +
                                      "WHERE Ngay >= '{0}' \n" +
                                      "ORDER BY Ngay DESC", ngay);
                // The search combo lists vouchers whose type code is one of the three codes in the
                // IN clause, newest first, each joined to the patient's Ma and Ten. ValueColumn is
                // ID, so setting EditValue to a voucher ID later selects its row.
                cmbTimPhieu.DataSource = CommonLib.GetDataBySql(SQLquery).DefaultView;
                cmbTimPhieu.DisplayColumn = "Ma";
                cmbTimPhieu.ValueColumn = "ID";
                cmbTimPhieu.AddVisibleColumn("Ma", "Mã PĐK", 150, 1);
                cmbTimPhieu.AddVisibleColumn("MaBN", "Mã BN", 150, 2);
                cmbTimPhieu.AddVisibleColumn("TenBN", "Tên BN", 150, 3);
                cmbTimPhieu.AddVisibleColumn("Ngay", "Ngày", 150, 4);
                cmbTimPhieu.PopupWidth = 600;

                // Bác sĩ khám,  người làm phiếu
                string MaNhomBacSi = "BacSi";
                // Only users in the "BacSi" group are offered as examining doctor, while the
                // record-maker combo below lists every user from the database.
                cmbBacSyKham.DataSource = UserList.Instance.GetDanhSachNguoiDungByMaNhom(MaNhomBacSi).DefaultView;
                cmbBacSyKham.DisplayColumn = "FullName";
                cmbBacSyKham.ValueColumn = "ID";
                cmbBacSyKham.AddVisibleColumn("FullName", "Tên bác sĩ");

                cmbNguoiLamPhieu.DataSource = UserList.GetAllNguoiDungFromDB().DefaultView;
                cmbNguoiLamPhieu.DisplayColumn = "FullName";
                cmbNguoiLamPhieu.ValueColumn = "ID";
                cmbNguoiLamPhieu.AddVisibleColumn("FullName", "Tên người làm phiếu");

                cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                cmbPhongBan.DisplayColumn = "Ten";
                cmbPhongBan.ValueColumn = "ID";
                cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);

                cmbBenhICD.DataSource = DanhMucBenh.Instance.DataView;
                cmbBenhICD.DisplayColumn = "Ma";
                cmbBenhICD.ValueColumn = "ID";
                cmbBenhICD.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbBenhICD.AddVisibleColumn("Ten", "Tên", 320, 2);

                cmbLoaiDonThuoc.DataSource = InitDataTableLoaiDonThuocTayY().DefaultView; // DefaultView, not AsDataView(): Mono does not support AsDataView
                cmbLoaiDonThuoc.DisplayColumn = "Ten";
                // ValueColumn is "Ma", so EditValue holds the short code such as "-c" rather than
                // the display text. This is why the stored LoaiDonThuoc code can be assigned
                // straight to EditValue when editing.
                cmbLoaiDonThuoc.ValueColumn = "Ma";
                cmbLoaiDonThuoc.AddVisibleColumn("Ma", "Ký hiệu", 100, 1);
                cmbLoaiDonThuoc.AddVisibleColumn("Ten", "Loại", 320, 2);

                cmbLoaiDonThuocDongY.DataSource = InitDataTableLoaiDonThuocDongY().DefaultView;
                cmbLoaiDonThuocDongY.DisplayColumn = "Ten";
                cmbLoaiDonThuocDongY.ValueColumn = "Ma";
                cmbLoaiDonThuocDongY.AddVisibleColumn("Ma", "Ký hiệu", 100, 1);
                cmbLoaiDonThuocDongY.AddVisibleColumn("Ten", "Loại", 320, 2);

                // Thuốc tây y
                DataForGridKeDon dataForVatTuHangHoa1 = null;
                dataForVatTuHangHoa1 = new DataForGridKeDon();
                customGridKeDon.PopupHeight = 200;
                customGridKeDon.PopupWidth = 550;
                dataForVatTuHangHoa1 = new DataForGridKeDon();
                // When Config.ConnectionStringPMThuoc is empty, the grid draws from the in-use
                // goods list without supplies and the button adds a new drug. Otherwise it uses
                // DanhMucVatTuHangHoa.VatTuHangHoaForKerDon and the button is relabelled to reload
                // drugs.
                if (Config.ConnectionStringPMThuoc == "")
                {
                    dataForVatTuHangHoa1.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                    btnThemHangHoa.Text = "&Thêm thuốc mới";
                }
                else
                {
                    dataForVatTuHangHoa1.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
                    btnThemHangHoa.Text = "&Tải lại thuốc";
                }
                dataForVatTuHangHoa1.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForVatTuHangHoa1.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForVatTuHangHoa1.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForVatTuHangHoa1.DisplayColumn = "Ten";
                dataForVatTuHangHoa1.ValueColumn = "ID";
                // Registers the drug lookup for the grid's VatTuHangHoa1ID column. Each grid has
                // its own HtDataForGridKeDon, so all three grids can use the same key.
                customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", dataForVatTuHangHoa1);

                // Thuốc đông y
                DataForGridKeDon dataForVatTuHangHoa1DongY = null;
                dataForVatTuHangHoa1DongY = new DataForGridKeDon();
                customGridKeDonDongY.PopupHeight = 200;
                customGridKeDonDongY.PopupWidth = 550;
                dataForVatTuHangHoa1DongY = new DataForGridKeDon();
                // Unlike the first grid, this grid and the one below always use the in-use goods
                // list without supplies, whatever the connection-string setting.
                dataForVatTuHangHoa1DongY.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                btnThemHangHoaDongY.Text = "&Thêm thuốc mới";
                dataForVatTuHangHoa1DongY.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForVatTuHangHoa1DongY.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForVatTuHangHoa1DongY.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForVatTuHangHoa1DongY.DisplayColumn = "Ten";
                dataForVatTuHangHoa1DongY.ValueColumn = "ID";
                customGridKeDonDongY.HtDataForGridKeDon.Add("VatTuHangHoa1ID", dataForVatTuHangHoa1DongY);

                // Thủy châm
                DataForGridKeDon dataForVatTuHangHoa1ThuyCham = null;
                dataForVatTuHangHoa1ThuyCham = new DataForGridKeDon();
                customGridKeDonThuyCham.PopupHeight = 200;
                customGridKeDonThuyCham.PopupWidth = 550;
                dataForVatTuHangHoa1ThuyCham = new DataForGridKeDon();
                dataForVatTuHangHoa1ThuyCham.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                btnThemHangHoaThuyCham.Text = "&Thêm thuốc mới";
                dataForVatTuHangHoa1ThuyCham.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForVatTuHangHoa1ThuyCham.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForVatTuHangHoa1ThuyCham.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForVatTuHangHoa1ThuyCham.DisplayColumn = "Ten";
                dataForVatTuHangHoa1ThuyCham.ValueColumn = "ID";
                customGridKeDonThuyCham.HtDataForGridKeDon.Add("VatTuHangHoa1ID", dataForVatTuHangHoa1ThuyCham);

                // init scheduler
                InitSchedulerControl();

                dateNgayThucHien.EditValue = CommonLib.GetSystemDateTime();
                // Starts as an empty voucher object. The edit branch replaces it with the voucher
                // linked to the record.
                Phieu _PhieuDangKi = DanhMucPhieu.NewDoiTuong();

                if (_HoSoKhamBenh != null)
                    SetEditState(EditState.CreatingNew);
                else
                    SetEditState(EditState.CreatingNew);

                // Custom popup gửi link kết quả

                txtLinkView.Visible = false;

                // The callback is evaluated each time the send button needs an ID, so it reads
                // _HoSoKhamBenh at that moment. It returns Guid.Empty while no record exists, and
                // after the new-record branch below assigns a fresh object it returns that
                // object's ID.
                ClinicManagement.Print.LinkTraCuu.GanNutGuiBenhNhan(txtLinkView, () =>
                {
                    return _HoSoKhamBenh != null ? _HoSoKhamBenh.ID : Guid.Empty;
                });

                // New record. The code is generated from a prefix built from _LoaiPhieu.Ma plus
                // the Ma column of Clinic_HoSoKhamBenh, and the current user becomes the record
                // maker. Voucher, doctor and department are pre-selected only when the IDs passed
                // to the form are not Guid.Empty.
                if (_HoSoKhamBenh == null)
                {
                    this.Text = "Thêm mới hồ sơ";
                    string TienToSoPhieu = CommonLib.TaoTienToSoPhieuClinicTheoChuan(_LoaiPhieu.Ma);
                    string MaDung = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_HoSoKhamBenh", "Ma", TienToSoPhieu);
                    txtMaHS.Text = MaDung;

                    cmbNguoiLamPhieu.EditValue = User.CurUser.ID;

                    if (_PhieuKhamID != Guid.Empty)
                    {
                        cmbTimPhieu.EditValue = _PhieuKhamID;
                    }

                    if (_BacSiID != Guid.Empty)
                    {
                        cmbBacSyKham.EditValue = _BacSiID;
                    }

                    if (_PhongBanID != Guid.Empty)
                    {
                        cmbPhongBan.EditValue = _PhongBanID;
                    }
                    // A new record object is created here so that the item loading and handler
                    // wiring after the branch always have a non-null _HoSoKhamBenh.
                    _HoSoKhamBenh = DanhMucHoSoKhamBenh.NewDoiTuong();

                    _PhieuDangKi.LoadKhoanMuc();

                }
                else
                {
                    this.Text = "Sửa thông tin hồ sơ";
                    // Load từ hồ sơ khám bệnh
                    _PhieuDangKi = DanhMucPhieu.GetByID(_HoSoKhamBenh.PhieuDangKiID);
                    cmbTimPhieu.EditValue = _PhieuDangKi.ID;

                    txtMaHS.Text = _HoSoKhamBenh.Ma;
                    dateNgayThucHien.EditValue = _HoSoKhamBenh.Ngay;
                    cmbBacSyKham.EditValue = _HoSoKhamBenh.BacSiKhamID;
                    cmbPhongBan.EditValue = _HoSoKhamBenh.PhongBanID;
                    cmbNguoiLamPhieu.EditValue = _HoSoKhamBenh.NguoiLamPhieuID;
                    cmbBenhICD.EditValue = _HoSoKhamBenh.BenhID;
                    txtKetLuan.Text = _HoSoKhamBenh.KetLuan;
                    txtPhacDoDieuTri_TichHop.Text = _HoSoKhamBenh.PhuongPhapDieuTri;
                    txtTieuSuBanThan.Text = _HoSoKhamBenh.TienSuBanThan;
                    txtTieuSuGiaDinh.Text = _HoSoKhamBenh.TienSuGiaDinh;
                    txtDiUngThuoc.Text = _HoSoKhamBenh.DiUngThuoc;
                    txtQuaTrinhBenhLy.Text = _HoSoKhamBenh.QuaTrinhBenhLy;
                    txtKhamLamSang.Text = _HoSoKhamBenh.KhamLamSang;

                    txtNhipTim.Text = _HoSoKhamBenh.NhipTim;
                    txtNhipTho.Text = _HoSoKhamBenh.NhipTho;
                    txtNhietDo.Text = _HoSoKhamBenh.NhietDo;
                    txtCanNang.Text = _HoSoKhamBenh.CanNang;
                    txtHuyetAp.Text = _HoSoKhamBenh.HuyetAp;
                    txtChieuCao.Text = _HoSoKhamBenh.ChieuCao;
                    // _AlmeTiaID has no control; it is kept in the field only.
                    _AlmeTiaID = _HoSoKhamBenh.AlmeTiaID;
                    // The reminder date is set only when one is stored; otherwise the editor keeps
                    // its default.
                    if (_HoSoKhamBenh.NgayHenKhamLai.HasValue)
                        dateNgayHenKhamLai.DateTime = _HoSoKhamBenh.NgayHenKhamLai.Value;
                    txtGoiDienLan1.Text = _HoSoKhamBenh.NhacKhamLai1;
                    txtGoiDienLan2.Text = _HoSoKhamBenh.NhacKhamLai2;
                    txtGoiDienLan3.Text = _HoSoKhamBenh.NhacKhamLai3;
                    txtGoiDienLan4.Text = _HoSoKhamBenh.NhacKhamLai4;
                    txtGoiDienLan5.Text = _HoSoKhamBenh.NhacKhamLai5;

                    if (_HoSoKhamBenh.PathFile1 != "") lblPathFile1.Text = _HoSoKhamBenh.PathFile1;
                    if (_HoSoKhamBenh.PathFile2 != "") lblPathFile2.Text = _HoSoKhamBenh.PathFile2;
                    if (_HoSoKhamBenh.PathFile3 != "") lblPathFile3.Text = _HoSoKhamBenh.PathFile3;

                    // An empty prescription-type code and zero batch numbers are treated as unset,
                    // so their editors keep their defaults.
                    if (_HoSoKhamBenh.LoaiDonThuoc != "") cmbLoaiDonThuoc.EditValue = _HoSoKhamBenh.LoaiDonThuoc;
                    if (_HoSoKhamBenh.DotSo != 0) nmrDotSo.EditValue = _HoSoKhamBenh.DotSo;
                    if (_HoSoKhamBenh.DotSoThangThuoc != 0) nmrSoThangThuoc.EditValue = _HoSoKhamBenh.DotSoThangThuoc;
                    dateDotTuNgay.EditValue = _HoSoKhamBenh.DotTuNgay;
                    dateDotDenNgay.EditValue = _HoSoKhamBenh.DotDenNgay;
              // The result link box stays hidden unless a link is stored, in which case it is
              // shown and filled.
              if (_HoSoKhamBenh.LinkView.ToString() != "") { 
                    txtLinkView.Visible = true;
                    txtLinkView.Text = _HoSoKhamBenh.LinkView;
                     }
                    // The companion record is reused when already set. Otherwise it is fetched by
                    // the main record's ID, and a new one is created when none exists.
                    if (_HoSoKhamBenh_2 == null)
                    {
                        _HoSoKhamBenh_2 = DanhMucHoSoKhamBenh2.GetByID(_HoSoKhamBenh.ID);
                        if (_HoSoKhamBenh_2 == null)
                        {
                            _HoSoKhamBenh_2 = DanhMucHoSoKhamBenh2.NewDoiTuong();
                        }
                    }

                    // Forces the companion record to share the main record's ID, so a freshly
                    // created companion is keyed one-to-one with it.
                    _HoSoKhamBenh_2.ID = _HoSoKhamBenh.ID;

                    txtChanDoanTayY_PhanBiet.EditValue = _HoSoKhamBenh_2.ChanDoanTayY_PhanBiet;
                    txtChanDoanDongY_TheLamSang.EditValue = _HoSoKhamBenh_2.ChanDoanDongY_TheLamSang;
                    txtChanDoanDongY_TienLuong.EditValue = _HoSoKhamBenh_2.ChanDoanDongY_TienLuong;
                    // This overwrites the text set earlier from PhuongPhapDieuTri, so the
                    // companion record's PhacDoDieuTri_TichHop is what the box shows.
                    txtPhacDoDieuTri_TichHop.EditValue = _HoSoKhamBenh_2.PhacDoDieuTri_TichHop;
                    txtVLTL_DenHongNgoai.EditValue = _HoSoKhamBenh_2.VLTL_DenHongNgoai;
                    txtVLTL_SongTerahertz.EditValue = _HoSoKhamBenh_2.VLTL_SongTerahertz;
                    txtVLTL_XoaBopBamHuyet.EditValue = _HoSoKhamBenh_2.VLTL_XoaBopBamHuyet;
                    txtVLTL_GiacHoiNgaiCuu.EditValue = _HoSoKhamBenh_2.VLTL_GiacHoiNgaiCuu;
                    txtVLTL_ThuThuatKhac.EditValue = _HoSoKhamBenh_2.VLTL_ThuThuatKhac;
                    txtKH_SoBuoiDieuTri.EditValue = _HoSoKhamBenh_2.KH_SoBuoiDieuTri;
                    txtKH_TanSuatDieuTri.EditValue = _HoSoKhamBenh_2.KH_TanSuatDieuTri;
                    txtKH_MucTieuCuoiLieuTrinh.EditValue = _HoSoKhamBenh_2.KH_MucTieuCuoiLieuTrinh;
                    txtKH_TieuChiDanhGiaCaiThien.EditValue = _HoSoKhamBenh_2.KH_TieuChiDanhGiaCaiThien;
                    txtKH_LuuYChongChiDinh.EditValue = _HoSoKhamBenh_2.KH_LuuYChongChiDinh;
                    txtKH_KetQuaDieuTri.EditValue = _HoSoKhamBenh_2.KH_KetQuaDieuTri;
                    txtDD_ThucPhamNenDung.EditValue = _HoSoKhamBenh_2.DD_ThucPhamNenDung;
                    txtDD_ThucPhamKieng.EditValue = _HoSoKhamBenh_2.DD_ThucPhamKieng;
                    txtSH_LuyenTapTheChat.EditValue = _HoSoKhamBenh_2.SH_LuyenTapTheChat;
                    txtSH_GiacNguNghiNgoi.EditValue = _HoSoKhamBenh_2.SH_GiacNguNghiNgoi;
                    txtSH_QuanLyCangThang.EditValue = _HoSoKhamBenh_2.SH_QuanLyCangThang;
                    txtSH_KiengKyDacBiet.EditValue = _HoSoKhamBenh_2.SH_KiengKyDacBiet;
                    txtSH_LuuYKhac.EditValue = _HoSoKhamBenh_2.SH_LuuYKhac;
                    txtTK_GioHenBacSyPhuTrach.EditValue = _HoSoKhamBenh_2.TK_GioHenBacSyPhuTrach;
                    txtTK_LuuYTruocKhiTaiKham.EditValue = _HoSoKhamBenh_2.TK_LuuYTruocKhiTaiKham;
                    txtTK_TieuChiTheoDoiTaiNha.EditValue = _HoSoKhamBenh_2.TK_TieuChiTheoDoiTaiNha;
                    txtTK_SoDienThoaiKhanCap.EditValue = _HoSoKhamBenh_2.TK_SoDienThoaiKhanCap;
                    txtTV_TuVanChuyenKhoa.EditValue = _HoSoKhamBenh_2.TV_TuVanChuyenKhoa;
                    txtTV_HoiChanNoiBo.EditValue = _HoSoKhamBenh_2.TV_HoiChanNoiBo;
                    txtTV_ChuyenVien.EditValue = _HoSoKhamBenh_2.TV_ChuyenVien;
                    txtTV_KhamLaiDinhKy.EditValue = _HoSoKhamBenh_2.TV_KhamLaiDinhKy;
                    dtTriLieu_TuNgay.EditValue = _HoSoKhamBenh_2.TriLieu_TuNgay;
                    dtTriLieu_DenNgay.EditValue = _HoSoKhamBenh_2.TriLieu_DenNgay;
                    txtTriLieu_Dot.EditValue = _HoSoKhamBenh_2.TriLieu_Dot;
                    txtTriLieu_LoaiHinh.EditValue = _HoSoKhamBenh_2.TriLieu_LoaiHinh;

                    _HoSoKhamBenh.LoadKhoanMuc();

                    customGridKeDon.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                    customGridKeDonDongY.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable;
                    customGridKeDonThuyCham.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable;
                    // The scheduler is bound to the treatment-course item table of the loaded
                    // record.
                    BindSchedulerTheLieuTrinh(_HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable);
                }

                #region Biển truyền tham số vào từ những form khác

                // _ThongTinLamSang carries six '|'-separated values in the order txtNhipTim,
                // txtNhietDo, txtHuyetAp, txtNhipTho, txtCanNang, txtChieuCao. They override any
                // values loaded from the record. For example, "72|36.8|120/80|18|55|160" puts "72"
                // in txtNhipTim and "160" in txtChieuCao. With fewer parts, the index error is
                // swallowed after the earlier boxes are filled, and a null string is swallowed the
                // same way.
                try
                {
                    if (_ThongTinLamSang.Trim() != "")
                    {
                        string[] arrString = _ThongTinLamSang.Split('|');
                        int i = 0;
                        txtNhipTim.Text = arrString[i++];
                        txtNhietDo.Text = arrString[i++];
                        txtHuyetAp.Text = arrString[i++];
                        txtNhipTho.Text = arrString[i++];
                        txtCanNang.Text = arrString[i++];
                        txtChieuCao.Text = arrString[i++];
                    }
                }
                catch (Exception)
                {
                }

                #endregion

                // khi listCLS được load xong thì mới thực hiện thêm sự kiện bắt
                _HoSoKhamBenh.LoadKhoanMuc();

                // Each of the three prescription tables gets column-change, row-change and
                // row-deleted handlers, each routed to its own handler set. The treatment-course
                // table below gets only a column-change handler.
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);

                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTableDongY_ColumnChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTableDongY_RowChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTableDongY_RowDeleted);

                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTableThuyCham_ColumnChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTableThuyCham_RowChanged);
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTableThuyCham_RowDeleted);

                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTableTheLieuTrinh_ColumnChanged);

                // The grids are bound to the same DataTable instances that carry the handlers, so
                // edits made in a grid raise them. Each grid's column layout comes from its own
                // GiaoDienKhoanMucClinic definition.
                customGridKeDon.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                customGridKeDon.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForTayY_V2());
                customGridKeDonDongY.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable;
                customGridKeDonDongY.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForDongY_V2());
                customGridKeDonThuyCham.DataSource = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable;
                customGridKeDonThuyCham.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForThuyCham_V2());
                BindSchedulerTheLieuTrinh(_HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhTheLieuTrinh.DataTable);

                // The lab grid is given the same number and date formatting as the three
                // prescription grids, although it is not configured elsewhere in this handler.
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(customGridCanLamSang.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(customGridKeDon.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(customGridKeDonDongY.gridViewKhoanMuc);
                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(customGridKeDonThuyCham.gridViewKhoanMuc);

                FrmBase.FormatTextEdit(txtTongTien, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongTienDongY, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongTienThuyCham, TextFormatType.Money);

                // The department is looked up from the _PhongBanID passed to the form, not from
                // the loaded record. A department with XuLyAllByPKQ forces _SetDuaTheoPhieu to
                // true, and nothing here sets it back to false, so a value already true stays
                // true.
                DoiTuongNghiepVu _PhongBan = DanhMucDoiTuongNghiepVu.Instance.GetByID(_PhongBanID);
                if (_PhongBan != null)
                {
                    if (_PhongBan.XuLyAllByPKQ) _SetDuaTheoPhieu = true;
                }

                FillDichVuCanXuLyToGridPhieuXyLy(_SetDuaTheoPhieu);

                // Totals are computed last, once all three item tables are loaded and bound, one
                // total per prescription grid.
                FillTongCong();
                FillTongCongDongY();
                FillTongCongThuyCham();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            lblTongTien.Visible = true;
            txtTongTien.Visible = true;
            ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Visible = false;
            txtKetLuan.LostFocus += new EventHandler(txtKetLuan_LostFocus);
            // The processing grid is display-only: deleting rows and editing cells are both turned
            // off.
            customGridPhieuXyLy._AllowDelete = false;
            customGridPhieuXyLy.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Joins the Western differential diagnosis and the traditional clinical-form text with a
        /// line break and trims the result. "A" and "" give "A", while "A" and "B" give "A\r\nB".
        /// txtKetLuan is replaced only when the joined text is not blank. The processing grid is
        /// refilled in every case, and any exception is shown and logged.
        /// </summary>
        private void txtTongHop_LostFocus(object sender, EventArgs e)
        {
            try
            {
                string TongHop = txtChanDoanTayY_PhanBiet.Text.Trim() + "\r\n" + txtChanDoanDongY_TheLamSang.Text.Trim();
                if (TongHop.Trim() != "")
                    txtKetLuan.Text = TongHop.Trim();
                ReFillDichVuCanXuLyToGridPhieuXyLy();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Builds a new two-column table on every call. Ma holds the code stored in the record's
        /// LoaiDonThuoc, and Ten holds the label shown in the combo. It has three fixed rows.
        /// </summary>
        private System.Data.DataTable InitDataTableLoaiDonThuocTayY()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Ten", typeof(string));

            dt.Rows.Add("-c", "Đơn thuốc cơ bản");
            dt.Rows.Add("-h", "Đơn thuốc hướng tâm thần và thuốc tiền chất");
            dt.Rows.Add("-n", "Đơn thuốc gây nghiện");

            return dt;
        }

        /// <summary>
        /// Same shape as the Western table, but with one fixed row, "-y".
        /// </summary>
        private System.Data.DataTable InitDataTableLoaiDonThuocDongY()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("Ten", typeof(string));

            dt.Rows.Add("-y", "Đơn thuốc y học cổ truyền");

            return dt;
        }

    }
}
