/*
 * Loads the voucher editing form, first preparing it either for a new voucher or for an existing
 * one held in ucPhieuInfo1._PhieuClinic. The new-voucher path fills the header from values passed
 * in through fields such as _BenhNhanFromDKKhamID, _PhieuKhamID, _BacSiID and _PhongBanID, then
 * creates an empty voucher object. The edit path copies the stored voucher, its secondary record
 * _PhieuClinic_2 and its payment amounts into the controls. Both paths then load the line items,
 * bind them to customGridKhoanMuc with change handlers, and build the service lookup from the
 * active service list. When a package service is set, its services are added as rows, and
 * FillTongCong runs last to compute the totals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using ClinicManagement.HoaDonThue;
using CustomControls;
using CustomSecurity;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using GeneralLibs;
using Lists;

namespace ClinicManagement
{
    public partial class FrmEditPhieuChiDinh_V2
    {
        /// <summary>
        /// Form Load handler. An exception anywhere in the main block is shown and logged, the
        /// progress bar is always closed, and FillTongCong still runs afterwards.
        /// </summary>
        private void FrmEditPhieuChiDinh_V2_Load(object sender, EventArgs e)
        {
            try
            {
                #region Load
                // The title has its own try because _LoaiPhieu may be null. In that case the
                // NullReferenceException lands in the catch and a generic title is used, and the
                // rest of the load goes on.
                try
                {
                    // The edit-patient button is shown and enabled only for this voucher-type code
                    // and hidden for the next one. Any other code leaves both the title and the
                    // button as they were.
                    if (_LoaiPhieu.Ma == "PCĐLT")
                    {
                        lblTitle.Text = "                                      Phiếu chỉ định theo yêu cầu";
                        ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Enabled = ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Visible = true;
                    }
                    else if (_LoaiPhieu.Ma == "PCĐBS")
                    {
                        lblTitle.Text = "                                      Phiếu chỉ định từ bác sĩ";
                        ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Enabled = ucBenhNhanInfo1.btnSuaThongTinBenhNhan.Visible = false;
                    }
                }
                catch (Exception)
                {
                    lblTitle.Text = "Phiếu chỉ định";
                }
                #endregion

                #region Gán giá trị ban đầu thanh toán


                // Payment fields start at decimal zero so a new voucher has numeric values. The
                // edit branch later overwrites them with the stored amounts.
                ucTongTienThanhToan1.txtTienGiaLe.EditValue = 0m;
                ucTongTienThanhToan1.txtPhanTramCK.EditValue = 0m;
                ucTongTienThanhToan1.txtTienChietKhau.EditValue = 0m;
                ucTongTienThanhToan1.txtTienThanhToan.EditValue = 0m;
                ucTongTienThanhToan1.txtTienKhachDua.EditValue = 0m;
                ucTongTienThanhToan1.txtTienTraLai.EditValue = 0m;

                #endregion
                // When this local setting is 2, the two print buttons get different captions. With
                // any other value they keep their designer text.
                if (LocalSettings.SuDungLoaiPhieu == 2)
                {
                    btnInMauGuiRaBenNgoai.Text = "Phiếu lâm sàng";
                    btnInGop1Phieu.Text = "Phiếu điều trị";
                }

                // The progress bar is started inside the outer try, so the finally block closes it
                // even when a later step throws.
                BasicForms.FrmProgressBar.StartShowProgress();
                // If no voucher type has this code, GetByMa's result is dereferenced on the next
                // line. The outer catch then aborts the whole load.
                var loaiPhieuDangKy = DanhMucLoaiPhieu.Instance.GetByMa("PĐK");
                // The filter keeps only vouchers of the registration type, quoting its ID as a
                // string literal. The result fills cmbTimPhieu, which shows Ma and Ngay and
                // returns the voucher ID.
                var data = (DanhMucDoiTuong)DanhMucPhieu.Instance.Filter($"LoaiPhieuID = '{loaiPhieuDangKy.ID}'");
                // Tìm kiếm phiếu đăng kí
                cmbTimPhieu.DataSource = data.DataView;
                cmbTimPhieu.DisplayColumn = "Ma";
                cmbTimPhieu.ValueColumn = "ID";
                cmbTimPhieu.AddVisibleColumn("Ma", "Mã", 150, 1);
                cmbTimPhieu.AddVisibleColumn("Ngay", "Ngày", 150, 2);


                // TH: sua
                bool themMoi = false;
                // themMoi must be captured here. The new branch below replaces the null
                // _PhieuClinic with a fresh object, so the null check cannot be repeated later
                // when the edit state is re-applied.
                if (ucPhieuInfo1._PhieuClinic != null)
                {
                    SetEditState(GeneralLibs.EditState.Modifying);
                }
                else
                {
                    themMoi = true;
                    SetEditState(GeneralLibs.EditState.CreatingNew);
                }

                // TH: them
                if (ucPhieuInfo1._PhieuClinic == null)
                {
                    this.Text = "Thêm mới phiếu chỉ định";
                    // Generates the voucher number from the current voucher-type code before any
                    // other header field is set.
                    ucPhieuInfo1.SinhSo(_LoaiPhieu.Ma);
                    // A patient passed in from registration is shown through a combo bound to the
                    // DefaultView of the table that owns that patient's DataRow.
                    if (_BenhNhanFromDKKhamID != Guid.Empty)
                    {
                        BenhNhan benhNhan = DanhMucBenhNhan.GetByID(_BenhNhanFromDKKhamID);
                        // If GetByID returns null, benhNhan.DataRow throws and the empty catch
                        // swallows it. The combo then stays unbound, rdoTaiKham stays unchecked,
                        // and the null check below skips setting EditValue.
                        try
                        {
                            ucBenhNhanInfo1.cmbBenhNhan.DataSource = benhNhan.DataRow.Table.DefaultView;
                            ucBenhNhanInfo1.cmbBenhNhan.DisplayColumn = "Ten";
                            ucBenhNhanInfo1.cmbBenhNhan.ValueColumn = "ID";
                            ucBenhNhanInfo1.cmbBenhNhan.PopupWidth = 500;
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110, 1);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
                            ucBenhNhanInfo1.cmbBenhNhan.AddVisibleColumn("SoCMND", "Số CMND", 150, 4);
                            ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                        }
                        catch (System.Exception)
                        {

                        }
                        if (benhNhan != null)
                            ucBenhNhanInfo1.cmbBenhNhan.EditValue = _BenhNhanFromDKKhamID;
                    }
                    else
                    {
                        // Without a registration patient, a new empty patient is attached.
                        // _EditState was just set to CreatingNew, so a patient number is generated
                        // only when the re-exam radio is not checked.
                        ucBenhNhanInfo1._BenhNhan = DanhMucBenhNhan.NewDoiTuong();
                        if (!ucBenhNhanInfo1.rdoTaiKham.Checked && _EditState == GeneralLibs.EditState.CreatingNew)
                            ucBenhNhanInfo1.SinhSo();
                    }

                    if (_DungBHYT)
                    {
                        ucPhieuInfo1.chkDungBHYT.Checked = true;
                    }

                    // A passed-in registration voucher is preselected in cmbTimPhieu, and the
                    // visit is marked as a re-exam.
                    if (_PhieuKhamID != Guid.Empty)
                    {
                        cmbTimPhieu.EditValue = _PhieuKhamID;
                        ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                    }

                    if (_BacSiID != Guid.Empty)
                    {
                        ucPhieuInfo1.cmbBacSy.EditValue = _BacSiID;
                    }

                    if (_PhongBanID != Guid.Empty)
                    {
                        ucPhieuInfo1.cmbPhongBan.EditValue = _PhongBanID;
                    }
                    ucPhieuInfo1.txtGhiChu.Text = _GhiChu;

                    // A new voucher defaults to the current user as cashier.
                    ucPhieuInfo1.cmbThuNgan.EditValue = User.CurUser.ID;

                    BasicForms.FrmProgressBar.Status = "Đang tải danh sách phiếu đăng kí. Vui lòng chờ vài giây";
                    // The empty voucher object is created last. Every step after this point,
                    // including LoadKhoanMuc and the grid binding, works on this instance in both
                    // branches.
                    ucPhieuInfo1._PhieuClinic = DanhMucPhieu.NewDoiTuong();
                }
                else
                { // TH: sua
                    this.Text = "Sửa thông tin phiếu chỉ định";
                    // The edit path expects ucBenhNhanInfo1._BenhNhan to be set already. A null
                    // patient throws here and ends the load through the outer catch.
                    ucBenhNhanInfo1.cmbBenhNhan.EditValue = ucBenhNhanInfo1._BenhNhan.ID;
                    ucBenhNhanInfo1.rdoTaiKham.Checked = ucPhieuInfo1._PhieuClinic.TaiKham;
                    ucPhieuInfo1.txtMa.Text = ucPhieuInfo1._PhieuClinic.Ma;
                    ucPhieuInfo1.dateNgay.EditValue = ucPhieuInfo1._PhieuClinic.Ngay;
                    ucPhieuInfo1.cmbBacSy.EditValue = ucPhieuInfo1._PhieuClinic.BacSiID;
                    ucPhieuInfo1.cmbThuNgan.EditValue = ucPhieuInfo1._PhieuClinic.ThuNganID;
                    ucPhieuInfo1.cmbPhongBan.EditValue = ucPhieuInfo1._PhieuClinic.PhongBanID;
                    ucPhieuInfo1.lblSTT.Text = ucPhieuInfo1._PhieuClinic.SoThuTuKham.ToString();
                    ucPhieuInfo1.txtGhiChu.Text = ucPhieuInfo1._PhieuClinic.GhiChu;
                    // Keeps the stored _AlmeTiaID in the form field alongside the controls.
                    _AlmeTiaID = ucPhieuInfo1._PhieuClinic.AlmeTiaID;
                    ucPhieuInfo1.chkDungBHYT.Checked = ucPhieuInfo1._PhieuClinic.CoBHYT;
                    ucPhieuInfo1.chkDaThuTien.Checked = ucPhieuInfo1._PhieuClinic.DaThuTien;
                    // Receipts are looked up only for a voucher that has a real ID. Vouchers are
                    // matched by their Clinic_PhieuID reference to this voucher.
                    if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                    {
                        Vouchers.DanhSachChungTu soPhieuThuByCoRefID = new Vouchers.DanhSachChungTu();
                        soPhieuThuByCoRefID.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);
                        // Only the first matching receipt number goes into the caption. With no
                        // receipts, indexing [0] throws and the empty catch leaves the default
                        // caption.
                        try
                        {
                            ucPhieuInfo1.chkDaThuTien.Text =
                                $"Đã thu tiền (Phiếu thu số: {soPhieuThuByCoRefID[0].So})";
                        }
                        catch (System.Exception)
                        {
                        }
                    }
                    ucPhieuInfo1.chkDaXuLy.Checked = ucPhieuInfo1._PhieuClinic.DaXuLy;
                    ucPhieuInfo1.chkKhachCongTy.Checked = ucPhieuInfo1._PhieuClinic.KhachCongTy;
                    // The secondary record is loaded lazily by the same ID as the voucher. If none
                    // is stored, a new object is used, so the vital-sign and exam fields below
                    // always have a source.
                    if (ucPhieuInfo1._PhieuClinic_2 == null)
                    {
                        ucPhieuInfo1._PhieuClinic_2 = DanhMucPhieu2.GetByID(ucPhieuInfo1._PhieuClinic.ID);
                        if (ucPhieuInfo1._PhieuClinic_2 == null)
                        {
                            ucPhieuInfo1._PhieuClinic_2 = DanhMucPhieu2.NewDoiTuong();
                        }
                    }
                    // The ID is forced to match the main voucher, so a freshly created secondary
                    // record shares the main voucher's key.
                    ucPhieuInfo1._PhieuClinic_2.ID = ucPhieuInfo1._PhieuClinic.ID;
                    // SpinEdit.Value is decimal, so pulse, respiration and SpO2 are cast here.
                    // Temperature and blood sugar are assigned without a cast.
                    spinMach_Val.Value = (decimal)ucPhieuInfo1._PhieuClinic_2.Mach_Val;
                    txtMach_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.Mach_Note;
                    txtHuyetAp_Val.EditValue = ucPhieuInfo1._PhieuClinic_2.HuyetAp_Val;
                    txtHuyetAp_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.HuyetAp_Note;
                    spinNhietDo_Val.Value = ucPhieuInfo1._PhieuClinic_2.NhietDo_Val;
                    txtNhietDo_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.NhietDo_Note;
                    spinNhipTho_Val.Value = (decimal)ucPhieuInfo1._PhieuClinic_2.NhipTho_Val;
                    txtNhipTho_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.NhipTho_Note;
                    spinSpO2_Val.Value = (decimal)ucPhieuInfo1._PhieuClinic_2.SpO2_Val;
                    txtSpO2_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.SpO2_Note;
                    spinDuongHuyet_Val.Value = ucPhieuInfo1._PhieuClinic_2.DuongHuyet_Val;
                    txtDuongHuyet_Note.EditValue = ucPhieuInfo1._PhieuClinic_2.DuongHuyet_Note;
                    txtKhamTongTrang.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamTongTrang;
                    txtKhamTimMach.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamTimMach;
                    txtKhamHoHap.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamHoHap;
                    txtKhamTieuHoa.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamTieuHoa;
                    txtKhamTietNieu.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamTietNieu;
                    txtKhamThanVelletix.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamThanVelletix;
                    txtKhamCoXuongKhop.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamCoXuongKhop;
                    txtKhamNoiTiet.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamNoiTiet;
                    txtKhamTaiMuiHongMat.EditValue = ucPhieuInfo1._PhieuClinic_2.KhamTaiMuiHongMat;
                    txtVongChan_SacMat.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_SacMat;
                    txtVongChan_ChatLuoi.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_ChatLuoi;
                    txtVongChan_ReuLuoi.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_ReuLuoi;
                    txtVongChan_ThanKhi.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_ThanKhi;
                    txtVongChan_HinhThe.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_HinhThe;
                    txtVongChan_MongTay.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_MongTay;
                    txtVongChan_Mat.EditValue = ucPhieuInfo1._PhieuClinic_2.VongChan_Mat;
                    txtVanChan_TiengNoi.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan_TiengNoi;
                    txtVanChan_TiengHo.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan_TiengHo;
                    txtVanChan_NhipTho.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan_NhipTho;
                    txtVanChan_MuiCoThe.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan_MuiCoThe;
                    txtVanChan_TiengBung.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan_TiengBung;
                    txtVanChan2_HanNhiet.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_HanNhiet;
                    txtVanChan2_MoHoi.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_MoHoi;
                    txtVanChan2_DauNhuc.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_DauNhuc;
                    txtVanChan2_Nguc.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_Nguc;
                    txtVanChan2_AnUong.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_AnUong;
                    txtVanChan2_DaiTien.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_DaiTien;
                    txtVanChan2_TieuTien.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_TieuTien;
                    txtVanChan2_TaiMatMuiHong.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_TaiMatMuiHong;
                    txtVanChan2_GiacNgu.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_GiacNgu;
                    txtVanChan2_ChiThe.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_ChiThe;
                    txtVanChan2_VelletixNguyet.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_VelletixNguyet;
                    txtVanChan2_TrieuChungKhac.EditValue = ucPhieuInfo1._PhieuClinic_2.VanChan2_TrieuChungKhac;
                    txtThietChan_Ta_Thon.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Thon;
                    txtThietChan_Ta_Quan.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Quan;
                    txtThietChan_Ta_Xich.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Xich;
                    txtThietChan_Ta_TongHop.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_TongHop;
                    txtThietChan_Ta_PhanDoanTangPhu.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_PhanDoanTangPhu;
                    txtThietChan_Huu_Thon.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Thon;
                    txtThietChan_Huu_Quan.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Quan;
                    txtThietChan_Huu_Xich.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Xich;
                    txtThietChan_Huu_TongHop.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_TongHop;
                    txtThietChan_Huu_PhanDoanTangPhu.EditValue = ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_PhanDoanTangPhu;
                    txtSoNan_DiemDau.EditValue = ucPhieuInfo1._PhieuClinic_2.SoNan_DiemDau;
                    txtSoNan_CoCungCo.EditValue = ucPhieuInfo1._PhieuClinic_2.SoNan_CoCungCo;
                    txtSoNan_UCuc.EditValue = ucPhieuInfo1._PhieuClinic_2.SoNan_UCuc;
                    txtSoNan_NhietDoDa.EditValue = ucPhieuInfo1._PhieuClinic_2.SoNan_NhietDoDa;
                    txtSoNan_PhanXa.EditValue = ucPhieuInfo1._PhieuClinic_2.SoNan_PhanXa;
                    txtBatCuong_BieuLy.EditValue = ucPhieuInfo1._PhieuClinic_2.BatCuong_BieuLy;
                    txtBatCuong_HuThuc.EditValue = ucPhieuInfo1._PhieuClinic_2.BatCuong_HuThuc;
                    txtBatCuong_HanNhiet.EditValue = ucPhieuInfo1._PhieuClinic_2.BatCuong_HanNhiet;
                    txtBatCuong_AmDuong.EditValue = ucPhieuInfo1._PhieuClinic_2.BatCuong_AmDuong;
                    txtTangPhu_VelletixLac.EditValue = ucPhieuInfo1._PhieuClinic_2.TangPhu_VelletixLac;
                    txtTangPhu_KhiHuyet.EditValue = ucPhieuInfo1._PhieuClinic_2.TangPhu_KhiHuyet;
                    txtTangPhu_NguyenNhan.EditValue = ucPhieuInfo1._PhieuClinic_2.TangPhu_NguyenNhan;
                    txtChungDanh_DongY.EditValue = ucPhieuInfo1._PhieuClinic_2.ChungDanh_DongY;
                    txtChungDanh_XacDinh.EditValue = ucPhieuInfo1._PhieuClinic_2.ChungDanh_XacDinh;
                    txtChungDanh_PhapTri.EditValue = ucPhieuInfo1._PhieuClinic_2.ChungDanh_PhapTri;
                    txtKetLuan_DongY.EditValue = ucPhieuInfo1._PhieuClinic_2.KetLuan_DongY;






                    #region Xử lý giá trị tiền

                    // The stored amounts replace the zeros set earlier. Bank-transfer and cash
                    // amounts are set only on this path.
                    ucTongTienThanhToan1.txtTienGiaLe.EditValue = ucPhieuInfo1._PhieuClinic.TienGiaLe;
                    ucTongTienThanhToan1.txtPhanTramCK.EditValue = ucPhieuInfo1._PhieuClinic.PhanTramChietKhau;
                    ucTongTienThanhToan1.txtTienChietKhau.EditValue = ucPhieuInfo1._PhieuClinic.TienChietKhau;
                    ucTongTienThanhToan1.txtTienThanhToan.EditValue = ucPhieuInfo1._PhieuClinic.TienThanhToan;
                    ucTongTienThanhToan1.txtTienKhachDua.EditValue = ucPhieuInfo1._PhieuClinic.TienKhachDua;
                    ucTongTienThanhToan1.txtTienTraLai.EditValue = ucPhieuInfo1._PhieuClinic.TienTraLai;
                    ucTongTienThanhToan1.txtTienChuyenKhoan.EditValue = ucPhieuInfo1._PhieuClinic.TienChuyenKhoan;
                    ucTongTienThanhToan1.txtTienMat.EditValue = ucPhieuInfo1._PhieuClinic.TienMat;

                    // The parent voucher ID reselects the linked registration voucher in
                    // cmbTimPhieu.
                    cmbTimPhieu.EditValue = ucPhieuInfo1._PhieuClinic.PhieuChaID;
                    ucPhieuInfo1.cmbBacSy.EditValue = ucPhieuInfo1._PhieuClinic.BacSiID;

                    ucPhieuInfo1.cmbPhongBan.EditValue = ucPhieuInfo1._PhieuClinic.PhongBanID;
                    #endregion
                }

                // Load danh sách khoản mục
                ucPhieuInfo1._PhieuClinic.LoadKhoanMuc();

                // The grid binds straight to the line-item DataTable, so grid edits change the
                // voucher's item collection. Columns are formatted with the clinic layout, and tax
                // columns are added by ThueGiaoDien.
                customGridKhoanMuc.DataSource = ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable;
                customGridKhoanMuc.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienPhieuChiDinh());
                ThueGiaoDien.GanCotThue(customGridKhoanMuc);
                // The handlers are attached after LoadKhoanMuc, so loading the stored rows does
                // not fire them. Rows added later, including the package rows below, do fire them.
                ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.ColumnChanged +=
                    new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.RowChanged +=
                    new DataRowChangeEventHandler(DataTable_RowChanged);
                ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.RowDeleted +=
                    new DataRowChangeEventHandler(DataTable_RowDeleted);


                #region Lookup sửa thuốc

                DataForGridClinic danhSachThuoc = new DataForGridClinic();
                customGridKhoanMuc.PopupHeight = 200;
                customGridKhoanMuc.PopupWidth = 550;
                danhSachThuoc = new DataForGridClinic();

                // The service group with code KHAMBENH is found so that its services can be left
                // out of the lookup.
                var nhomDichVuKhamBenh = DanhMucNhomDichVu.Instance.GetByProperty("Ma", "KHAMBENH");
                // Without a package, the lookup offers services outside the KHAMBENH group that
                // have TrangThai 1 or null and ApDungGoi 0 or null.
                if (_DichVuTheoGoi == null) // Nếu phiếu chỉ định không theo gói
                {
                    if (nhomDichVuKhamBenh != null)
                    {
                        string filter =
                           string.Format(
                               $@"NhomDichVuID <> '{nhomDichVuKhamBenh.ID
                               }' AND (TrangThai = 1 OR TrangThai IS NULL) AND (ApDungGoi = 0 OR ApDungGoi IS NULL) ");
                        danhSachThuoc.DataSource = DanhMucDichVu.Instance.Filter(filter).DataView;
                    }
                    else
                    {
                        // If the KHAMBENH group does not exist, a catalog method supplies the list
                        // used in its place.
                        danhSachThuoc.DataSource = DanhMucDichVu.Instance.GetDanhMucDichVuDangSuDungKhongApDungGoi().DataView;
                    }
                }
                else // Nếu phiếu chỉ định theo gói
                {
                    // With a package, the package service itself is also excluded. For example,
                    // with group G and package P the filter reads NhomDichVuID <> 'G' AND ID <>
                    // 'P' plus the status conditions. If the group is missing, the filter keeps
                    // only ID <> 'P' and the status conditions.
                    string filter2 = "1=1";
                    if (nhomDichVuKhamBenh != null)
                    {
                        filter2 =
                            string.Format(
                                $"NhomDichVuID <> '{nhomDichVuKhamBenh.ID}' AND ID <> '{_DichVuTheoGoi.ID}' AND (TrangThai = 1 OR TrangThai IS NULL) AND (ApDungGoi = 0 OR ApDungGoi IS NULL)");
                        danhSachThuoc.DataSource = DanhMucDichVu.Instance.Filter(filter2).DataView;
                    }
                    else
                    {
                        filter2 =
                            string.Format(
                                $@"ID <> '{_DichVuTheoGoi.ID}' AND (TrangThai = 1 OR TrangThai IS NULL) AND (ApDungGoi = 0 OR ApDungGoi IS NULL)"
                                );
                    }
                    // This assignment runs for both package sub-cases, so whichever filter2 was
                    // built is the one in effect.
                    danhSachThuoc.DataSource = DanhMucDichVu.Instance.Filter(filter2).DataView;
                }

                // The two price columns are added with the extra false argument, unlike Ma and
                // Ten. Display is by name and the value is the service ID.
                danhSachThuoc.AddVisibleColumn("Ma", "Mã", 100, 1);
                danhSachThuoc.AddVisibleColumn("Ten", "Tên", 200, 2);
                danhSachThuoc.AddVisibleColumn("GiaDichVu", "Giá DV", 80, 3, false);
                danhSachThuoc.AddVisibleColumn("GiaBHYT", "Giá BHYT", 80, 4, false);
                danhSachThuoc.DisplayColumn = "Ten";
                danhSachThuoc.ValueColumn = "ID";
                // The lookup is registered under the DichVuID key, which links it to that grid
                // column's editor.
                customGridKhoanMuc.HtDataForGridClinic.Add("DichVuID", danhSachThuoc);
                customGridKhoanMuc._AllowDuplicateRow = true;

                // Footer summaries are turned off for these four amount columns.
                customGridKhoanMuc.gridViewKhoanMuc.Columns["ThanhTien"].SummaryItem.SummaryType = SummaryItemType.None;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["GiaBan"].SummaryItem.SummaryType = SummaryItemType.None;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["ThanhTienBenThu3"].SummaryItem.SummaryType = SummaryItemType.None;
                customGridKhoanMuc.gridViewKhoanMuc.Columns["ThanhTienLai"].SummaryItem.SummaryType = SummaryItemType.None;

                #endregion

                // The edit state is applied again from the captured flag after the grid and lookup
                // are set up. The earlier call happened before any of this existed.
                if (themMoi)
                {
                    SetEditState(GeneralLibs.EditState.CreatingNew);
                }
                else
                {
                    SetEditState(GeneralLibs.EditState.Modifying);
                }

                // The percent field is also given the money format, together with the seven amount
                // fields.
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienGiaLe, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtPhanTramCK, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienChietKhau, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienThanhToan, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienChuyenKhoan, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienMat, TextFormatType.Money);

                FrmBase.FormatNumberAndDatatimeInGridView_Clinic(customGridKhoanMuc.gridViewKhoanMuc);

                // Focus moves to the patient code box so the user can start typing there.
                ucBenhNhanInfo1.Select();
                ucBenhNhanInfo1.txtMa.Select();
                ucBenhNhanInfo1.txtMa.Focus();
                // The discount-percent KeyUp and payment LostFocus handlers are attached on each
                // Load, after the initial values are written.
                ucTongTienThanhToan1.txtPhanTramCK.KeyUp += new KeyEventHandler(txtPhanTramCK_KeyUp);
                ucTongTienThanhToan1.txtTienThanhToan.LostFocus += new EventHandler(txtTienThanhToan_LostFocus);


                //Thêm dịch vụ theo gói cho phiếu chỉ định
                if (_EditState == GeneralLibs.EditState.CreatingNew)
                {
                    // Package services are added only for a new voucher whose package has at least
                    // one service row. For an existing voucher, the stored lines already hold
                    // these services.
                    if (_DichVuTheoGoi != null && _DichVuTheoGoi._DanhMucDichVuTheoGoi.DataTable != null &&
                        _DichVuTheoGoi._DanhMucDichVuTheoGoi.DataTable.Rows.Count > 0)
                    {
                        // Each package row becomes one line item. DichVuID is copied only when it
                        // converts to a non-empty Guid, otherwise the new row keeps its default.
                        // Rows.Add fires the RowChanged handler attached above.
                        foreach (DataRow dr in _DichVuTheoGoi._DanhMucDichVuTheoGoi.DataTable.Rows)
                        {
                            DataRow dr1 = ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.NewRow();
                            if (dr["DichVuID"].ConvertToGuid() != Guid.Empty) dr1["DichVuID"] = dr["DichVuID"].ConvertToGuid();
                            ucPhieuInfo1._PhieuClinic._DanhSachKhoanMucClinic.DataTable.Rows.Add(dr1);
                        }
                    }
                }


                // Button captions depend on whether receipts may be used at registration. The two
                // settings give different wording to the same buttons.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    btnSinhPhieuThu.Text = "Sinh phiếu thu";
                    btnXoaPhieuThu.Text = "Xóa phiếu thu";
                }
                else
                {
                    btnSinhPhieuThu.Text = "Thu tiền";
                    btnXoaPhieuThu.Text = "Bỏ thu tiền";
                }
                // The delete-receipt button is shown only to users who hold the DELETE right on
                // FrmEditPhieuThu.
                btnXoaPhieuThu.Visible = User.CurUser.CheckPrivilege("FrmEditPhieuThu", CustomSecurity.Right.DELETE);
            }
            catch (Exception ex)
            {
                // Any failure above is shown and logged, and the remaining load steps are skipped.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            // Totals are recomputed even after a failed load. Errors from FillTongCong are
            // ignored, so the form still opens.
            try
            {
                FillTongCong();
            }
            catch (Exception)
            {

            }
        }
    }
}
