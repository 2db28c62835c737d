/*
 * Copies what the user entered on the form into the patient, the main slip, the second slip record
 * and the line-item rows, then writes them all to the database in one transaction. Save calls
 * FillTongCong and ChuanHoaTienPhieuThu2NgayGanNhat, then opens a connection and transaction,
 * calls CheckFullInfo, and calls SetDoiTuongProperties. That last call fills the objects held by
 * ucBenhNhanInfo1 and ucPhieuInfo1, so it has to run before any insert or update reads them. Save
 * then inserts or updates each record in turn, and each slip write adds a usage-log row. On
 * failure the whole transaction is rolled back; either way the connection is closed and the totals
 * are refreshed.
 */
#nullable disable
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using BasicForms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using CustomControls;
using ClinicManagement.BasicForm;
namespace ClinicManagement;

public partial class FrmEditPhieuChiDinh_V2 : FrmBaseEditClinic
{
    /// <summary>
    /// Pulls control values into the shared objects and writes no data of its own. Most conversions
    /// sit in their own empty catch, so a bad or empty control leaves that property holding its
    /// earlier value. Errors that escape those guards reach the outer catch, which sends them back
    /// to Save.
    /// </summary>
    protected override void SetDoiTuongProperties()
    {
        try
        {
            // _PhieuClinic_2 is loaded only when it is still null. It is looked up by the main
            // slip's ID, and a fresh object is made when no stored row is found, so later saves
            // reuse the same instance.
            this.ucPhieuInfo1._PhieuClinic_2 ??= DanhMucPhieu2.GetByID(this.ucPhieuInfo1._PhieuClinic.ID) ?? DanhMucPhieu2.NewDoiTuong();

            // Forces the second record's key to match the main slip. Both rows therefore share one
            // ID, and the existence check in Save finds the right Clinic_Phieu2 row.
            this.ucPhieuInfo1._PhieuClinic_2.ID = this.ucPhieuInfo1._PhieuClinic.ID;

            // Patient fields are copied from the form only for a first visit, or for any visit
            // when the SYDENEX store check passes; otherwise the patient object is left as it was
            // loaded.
            if (!ucBenhNhanInfo1.rdoTaiKham.Checked || DanhMucStore.CheckStoreName("SYDENEX"))
            {
                // For a new record, ucBenhNhanInfo1.SinhSo runs before txtMa.Text is read on the
                // next line, so any change it makes to that box is what gets saved.
                if (_EditState == EditState.CreatingNew)
                    ucBenhNhanInfo1.SinhSo();
                ucBenhNhanInfo1._BenhNhan.Ma = ucBenhNhanInfo1.txtMa.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.Ten = ucBenhNhanInfo1.txtTen.Text.Trim();
                // The cast is not inside an inner try. A null EditValue yields null, but a
                // non-string value throws InvalidCastException, which goes to the outer catch and
                // aborts the save.
                ucBenhNhanInfo1._BenhNhan.GioiTinh = (string)ucBenhNhanInfo1.cmbGioiTinh.EditValue;
                try
                {
                    // An empty date box skips the assignment, so NgaySinh keeps whatever value it
                    // already had rather than being cleared.
                    if (ucBenhNhanInfo1.dateNgaySinh.EditValue != null)
                        ucBenhNhanInfo1._BenhNhan.NgaySinh = new NullableDate(ucBenhNhanInfo1.dateNgaySinh.DateTime);
                }
                catch (Exception)
                {
                }

                try
                {
                    // Text such as "35" gives 35. Empty or non-numeric text throws
                    // FormatException, which is swallowed here, so Tuoi keeps its previous value.
                    ucBenhNhanInfo1._BenhNhan.Tuoi = Convert.ToInt32(ucBenhNhanInfo1.nmrTuoi.Text);
                }
                catch (Exception)
                {
                }

                ucBenhNhanInfo1._BenhNhan.NhomMau = ucBenhNhanInfo1.txtNhomMau.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.SoTheBHYT = ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.DiaChi = ucBenhNhanInfo1.txtDiaChi.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.DienThoai = ucBenhNhanInfo1.txtDienTHoai.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.SoCMND = ucBenhNhanInfo1.txtCCCD.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.MaSoThue = ucBenhNhanInfo1.txtMaSoThue.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.Zalo = ucBenhNhanInfo1.txtZalo.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.Email = ucBenhNhanInfo1.txtEmail.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.NgheNghiep = ucBenhNhanInfo1.txtNgheNghiep.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.DanToc = ucBenhNhanInfo1.txtDanToc.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.TonGiao = ucBenhNhanInfo1.txtTonGiao.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.NguoiThan = ucBenhNhanInfo1.txtNguoiThan.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.DienThoaiNguoiThan = ucBenhNhanInfo1.txtSDTNguoiThan.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.NguoiGioiThieu = ucBenhNhanInfo1.txtNguoiGioiThieu.Text.Trim();
                ucBenhNhanInfo1._BenhNhan.NguonDen = ucBenhNhanInfo1.txtNguonDen.Text.Trim();
            }
            // Same ordering rule as for the patient: the slip number is produced before txtMa.Text
            // is read at the next assignment. This line uses _LoaiPhieu.Ma outside any inner try.
            if (_EditState == EditState.CreatingNew)
                ucPhieuInfo1.SinhSo(_LoaiPhieu.Ma);
            // Set even when the patient fields were not copied above, so a repeat visit links the
            // slip to the patient object as it was loaded.
            ucPhieuInfo1._PhieuClinic.BenhNhanID = ucBenhNhanInfo1._BenhNhan.ID;
            ucPhieuInfo1._PhieuClinic.Ma = ucPhieuInfo1.txtMa.Text.Trim();
            try
            {
                // Unboxing a null or non-DateTime EditValue throws. The error is swallowed, so
                // Ngay stays unchanged.
                ucPhieuInfo1._PhieuClinic.Ngay = (DateTime)ucPhieuInfo1.dateNgay.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                // The Guid casts below work the same way. If a combo has no selection, the unbox
                // fails and the slip keeps the ID it already held, so an emptied combo does not
                // clear the stored ID.
                ucPhieuInfo1._PhieuClinic.PhieuChaID = (Guid)cmbTimPhieu.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.BacSiID = (Guid)ucPhieuInfo1.cmbBacSy.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.ThuNganID = (Guid)ucPhieuInfo1.cmbThuNgan.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.PhongBanID = (Guid)ucPhieuInfo1.cmbPhongBan.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                // The queue number is parsed from the label text, for example "12" gives 12. If
                // the label is empty or non-numeric, the previous SoThuTuKham is kept.
                ucPhieuInfo1._PhieuClinic.SoThuTuKham = Convert.ToInt32(ucPhieuInfo1.lblSTT.Text.Trim());
            }
            catch (Exception)
            {
            }

            try
            {
                // If _LoaiPhieu is null, the exception is swallowed and LoaiPhieuID is left as it
                // was.
                ucPhieuInfo1._PhieuClinic.LoaiPhieuID = _LoaiPhieu.ID;
            }
            catch (Exception)
            {
            }

            ucPhieuInfo1._PhieuClinic.GhiChu = ucPhieuInfo1.txtGhiChu.Text.Trim();
            ucPhieuInfo1._PhieuClinic.TaiKham = ucBenhNhanInfo1.rdoTaiKham.Checked;
            ucPhieuInfo1._PhieuClinic.KhachCongTy = ucPhieuInfo1.chkKhachCongTy.Checked;
            ucPhieuInfo1._PhieuClinic.DaThuTien = ucPhieuInfo1.chkDaThuTien.Checked;
            ucPhieuInfo1._PhieuClinic.CoBHYT = ucPhieuInfo1.chkDungBHYT.Checked;
            // The card number is copied from the patient's box only when the insurance checkbox is
            // ticked. Otherwise it is set to an empty string, so an unticked slip never carries a
            // card number.
            if (ucPhieuInfo1._PhieuClinic.CoBHYT)
                ucPhieuInfo1._PhieuClinic.SoTheBHYT = ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim();
            else
                ucPhieuInfo1._PhieuClinic.SoTheBHYT = "";
            ucPhieuInfo1._PhieuClinic.DaXuLy = ucPhieuInfo1.chkDaXuLy.Checked;

            #region 1. SINH HIỆU

            // * Mạch 
            this.ucPhieuInfo1._PhieuClinic_2.Mach_Val = CommonLib.convertInt(spinMach_Val.Value);
            this.ucPhieuInfo1._PhieuClinic_2.Mach_Note = txtMach_Note.Text.Trim();
            // * Huyết Áp  
            this.ucPhieuInfo1._PhieuClinic_2.HuyetAp_Val = txtHuyetAp_Val.Text.Trim();
            // HuyetAp_Val is stored as trimmed text. The other _Val fields in this region come
            // from spin editors through CommonLib.convertInt or CommonLib.ConvertToDecimal.
            this.ucPhieuInfo1._PhieuClinic_2.HuyetAp_Note = txtHuyetAp_Note.Text.Trim();
            // * Nhiệt độ 
            this.ucPhieuInfo1._PhieuClinic_2.NhietDo_Val = CommonLib.ConvertToDecimal(spinNhietDo_Val.Value);
            this.ucPhieuInfo1._PhieuClinic_2.NhietDo_Note = txtNhietDo_Note.Text.Trim();
            // * Nhịp thở 
            this.ucPhieuInfo1._PhieuClinic_2.NhipTho_Val = CommonLib.convertInt(spinNhipTho_Val.Value);
            this.ucPhieuInfo1._PhieuClinic_2.NhipTho_Note = txtNhipTho_Note.Text.Trim();
            // * SpO2
            this.ucPhieuInfo1._PhieuClinic_2.SpO2_Val = CommonLib.convertInt(spinSpO2_Val.Value);
            this.ucPhieuInfo1._PhieuClinic_2.SpO2_Note = txtSpO2_Note.Text.Trim();
            // * Đường huyết 
            this.ucPhieuInfo1._PhieuClinic_2.DuongHuyet_Val = CommonLib.ConvertToDecimal(spinDuongHuyet_Val.Value);
            this.ucPhieuInfo1._PhieuClinic_2.DuongHuyet_Note = txtDuongHuyet_Note.Text.Trim();

            #endregion 1. SINH HIỆU

            #region 2. KHÁM LÂM SÀNG

            // * Khám:
            this.ucPhieuInfo1._PhieuClinic_2.KhamTongTrang = txtKhamTongTrang.Text.Trim();
            // The exam fields in this region are free text, trimmed before storing, with no null
            // check on EditValue.
            this.ucPhieuInfo1._PhieuClinic_2.KhamTimMach = txtKhamTimMach.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamHoHap = txtKhamHoHap.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamTieuHoa = txtKhamTieuHoa.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamTietNieu = txtKhamTietNieu.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamThanVelletix = txtKhamThanVelletix.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamCoXuongKhop = txtKhamCoXuongKhop.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamNoiTiet = txtKhamNoiTiet.Text.Trim();
            this.ucPhieuInfo1._PhieuClinic_2.KhamTaiMuiHongMat = txtKhamTaiMuiHongMat.Text.Trim();

            #endregion 2. KHÁM LÂM SÀNG

            #region 3. BÁT CƯƠNG

            // * VỌNG CHẨN 
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_SacMat = txtVongChan_SacMat.EditValue != null ? txtVongChan_SacMat.Text : "";
            // From here on, a null EditValue stores an empty string instead of reading Text. These
            // values are not trimmed, unlike the earlier regions, so surrounding spaces are saved
            // as typed.
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_ChatLuoi = txtVongChan_ChatLuoi.EditValue != null ? txtVongChan_ChatLuoi.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_ReuLuoi = txtVongChan_ReuLuoi.EditValue != null ? txtVongChan_ReuLuoi.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_ThanKhi = txtVongChan_ThanKhi.EditValue != null ? txtVongChan_ThanKhi.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_HinhThe = txtVongChan_HinhThe.EditValue != null ? txtVongChan_HinhThe.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_MongTay = txtVongChan_MongTay.EditValue != null ? txtVongChan_MongTay.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VongChan_Mat = txtVongChan_Mat.EditValue != null ? txtVongChan_Mat.Text : "";
            // * VĂN CHẨN
            this.ucPhieuInfo1._PhieuClinic_2.VanChan_TiengNoi = txtVanChan_TiengNoi.EditValue != null ? txtVanChan_TiengNoi.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan_TiengHo = txtVanChan_TiengHo.EditValue != null ? txtVanChan_TiengHo.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan_NhipTho = txtVanChan_NhipTho.EditValue != null ? txtVanChan_NhipTho.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan_MuiCoThe = txtVanChan_MuiCoThe.EditValue != null ? txtVanChan_MuiCoThe.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan_TiengBung = txtVanChan_TiengBung.EditValue != null ? txtVanChan_TiengBung.Text : "";
            // * VĂN CHẨN - 2 
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_HanNhiet = txtVanChan2_HanNhiet.EditValue != null ? txtVanChan2_HanNhiet.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_MoHoi = txtVanChan2_MoHoi.EditValue != null ? txtVanChan2_MoHoi.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_DauNhuc = txtVanChan2_DauNhuc.EditValue != null ? txtVanChan2_DauNhuc.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_Nguc = txtVanChan2_Nguc.EditValue != null ? txtVanChan2_Nguc.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_AnUong = txtVanChan2_AnUong.EditValue != null ? txtVanChan2_AnUong.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_DaiTien = txtVanChan2_DaiTien.EditValue != null ? txtVanChan2_DaiTien.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_TieuTien = txtVanChan2_TieuTien.EditValue != null ? txtVanChan2_TieuTien.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_TaiMatMuiHong = txtVanChan2_TaiMatMuiHong.EditValue != null ? txtVanChan2_TaiMatMuiHong.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_GiacNgu = txtVanChan2_GiacNgu.EditValue != null ? txtVanChan2_GiacNgu.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_ChiThe = txtVanChan2_ChiThe.EditValue != null ? txtVanChan2_ChiThe.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_VelletixNguyet = txtVanChan2_VelletixNguyet.EditValue != null ? txtVanChan2_VelletixNguyet.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.VanChan2_TrieuChungKhac = txtVanChan2_TrieuChungKhac.EditValue != null ? txtVanChan2_TrieuChungKhac.Text : "";
            // * THIẾT CHẨN
            #region  -- MẠCH TAY TRÁI: 
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Thon = txtThietChan_Ta_Thon.EditValue != null ? txtThietChan_Ta_Thon.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Quan = txtThietChan_Ta_Quan.EditValue != null ? txtThietChan_Ta_Quan.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_Xich = txtThietChan_Ta_Xich.EditValue != null ? txtThietChan_Ta_Xich.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_TongHop = txtThietChan_Ta_TongHop.EditValue != null ? txtThietChan_Ta_TongHop.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Ta_PhanDoanTangPhu = txtThietChan_Ta_PhanDoanTangPhu.EditValue != null ? txtThietChan_Ta_PhanDoanTangPhu.Text : "";
            #endregion
            #region  -- MẠCH TAY PHẢI: 
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Thon = txtThietChan_Huu_Thon.EditValue != null ? txtThietChan_Huu_Thon.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Quan = txtThietChan_Huu_Quan.EditValue != null ? txtThietChan_Huu_Quan.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_Xich = txtThietChan_Huu_Xich.EditValue != null ? txtThietChan_Huu_Xich.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_TongHop = txtThietChan_Huu_TongHop.EditValue != null ? txtThietChan_Huu_TongHop.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ThietChan_Huu_PhanDoanTangPhu = txtThietChan_Huu_PhanDoanTangPhu.EditValue != null ? txtThietChan_Huu_PhanDoanTangPhu.Text : "";
            #endregion
            // * SỐ NAN
            this.ucPhieuInfo1._PhieuClinic_2.SoNan_DiemDau = txtSoNan_DiemDau.EditValue != null ? txtSoNan_DiemDau.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.SoNan_CoCungCo = txtSoNan_CoCungCo.EditValue != null ? txtSoNan_CoCungCo.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.SoNan_UCuc = txtSoNan_UCuc.EditValue != null ? txtSoNan_UCuc.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.SoNan_NhietDoDa = txtSoNan_NhietDoDa.EditValue != null ? txtSoNan_NhietDoDa.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.SoNan_PhanXa = txtSoNan_PhanXa.EditValue != null ? txtSoNan_PhanXa.Text : "";
            // * BÁT CANG
            this.ucPhieuInfo1._PhieuClinic_2.BatCuong_BieuLy = txtBatCuong_BieuLy.EditValue != null ? txtBatCuong_BieuLy.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.BatCuong_HuThuc = txtBatCuong_HuThuc.EditValue != null ? txtBatCuong_HuThuc.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.BatCuong_HanNhiet = txtBatCuong_HanNhiet.EditValue != null ? txtBatCuong_HanNhiet.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.BatCuong_AmDuong = txtBatCuong_AmDuong.EditValue != null ? txtBatCuong_AmDuong.Text : "";
            // * TẠNG PHỦ
            this.ucPhieuInfo1._PhieuClinic_2.TangPhu_VelletixLac = txtTangPhu_VelletixLac.EditValue != null ? txtTangPhu_VelletixLac.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.TangPhu_KhiHuyet = txtTangPhu_KhiHuyet.EditValue != null ? txtTangPhu_KhiHuyet.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.TangPhu_NguyenNhan = txtTangPhu_NguyenNhan.EditValue != null ? txtTangPhu_NguyenNhan.Text : "";
            // * CHUNG DANH + KẾT LUẬN
            this.ucPhieuInfo1._PhieuClinic_2.ChungDanh_DongY = txtChungDanh_DongY.EditValue != null
                ? txtChungDanh_DongY.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ChungDanh_XacDinh = txtChungDanh_XacDinh.EditValue != null
                ? txtChungDanh_XacDinh.Text : "";
            this.ucPhieuInfo1._PhieuClinic_2.ChungDanh_PhapTri = txtChungDanh_PhapTri.EditValue != null
                ? txtChungDanh_PhapTri.Text : "";

            this.ucPhieuInfo1._PhieuClinic_2.KetLuan_DongY = txtKetLuan_DongY.EditValue != null
                ? txtKetLuan_DongY.Text : "";

            #endregion

            #region -- PHẦN TIỀN THANH TOÁN

            try
            {
                // Each amount is unboxed straight to decimal. A null EditValue, or a value boxed
                // as another numeric type such as int or double, throws InvalidCastException. That
                // error is swallowed, so the previous amount on the slip is kept.
                ucPhieuInfo1._PhieuClinic.TienGiaLe = (decimal)ucTongTienThanhToan1.txtTienGiaLe.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.PhanTramChietKhau = (decimal)ucTongTienThanhToan1.txtPhanTramCK.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienChietKhau = (decimal)ucTongTienThanhToan1.txtTienChietKhau.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienThanhToan = (decimal)ucTongTienThanhToan1.txtTienThanhToan.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienKhachDua = (decimal)ucTongTienThanhToan1.txtTienKhachDua.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienTraLai = (decimal)ucTongTienThanhToan1.txtTienTraLai.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                // TienTraBenThu3 and TienLai come from the form fields _ThanhTienBenThu3 and
                // _ThanhTienLai rather than from controls, so they hold whatever was computed into
                // those fields before this method runs.
                ucPhieuInfo1._PhieuClinic.TienTraBenThu3 = _ThanhTienBenThu3;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienLai = _ThanhTienLai;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienChuyenKhoan = (decimal)ucTongTienThanhToan1.txtTienChuyenKhoan.EditValue;
            }
            catch (Exception)
            {
            }

            try
            {
                ucPhieuInfo1._PhieuClinic.TienMat = (decimal)ucTongTienThanhToan1.txtTienMat.EditValue;
            }
            catch (Exception)
            {
            }

            #endregion

            // Runs only when the grid's table has at least one row. A null or empty table skips
            // the renumbering.
            if (_GridDataSouce != null && _GridDataSouce.Rows.Count != 0)
            {
                try
                {
                    // Walks the view's data row handles in display order and writes each position
                    // into ThuTuKhoanMucTrongChungTu. For example, three rows shown in the order
                    // B, A, C get 0, 1 and 2 respectively, and Save later persists those values.
                    for (var i = 0;
                         i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount;
                         i++)
                    {
                        var r = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        r["ThuTuKhoanMucTrongChungTu"] = i;
                    }
                }
                catch (Exception ex)
                {
                    // A CustomException passes through unchanged. Any other error is rebuilt as a
                    // plain Exception carrying only its message, so its original type does not
                    // reach the caller.
                    if (ex is CustomException)
                        throw;
                    throw new Exception(ex.Message);
                }
            }
        }
        catch (Exception ex)
        {
            // Sends any error to Save, whose catch rolls the transaction back and shows it.
            throw ex;
        }
    }

    /// <summary>
    /// Persists the whole slip. All writes share sqlCmd and its transaction, so they either commit
    /// together or roll back together.
    /// </summary>
    protected override void Save()
    {
        // Both calls run before the try, so an exception from either one leaves Save without the
        // error dialog and without opening a connection.
        FillTongCong();
        ChuanHoaTienPhieuThu2NgayGanNhat();

        var sqlCon = new SqlConnection(LocalSettings.ConnectString);
        // Stays null if Open or BeginTransaction throws. The null-conditional Rollback in the
        // catch then does nothing.
        SqlTransaction trans = null;
        try
        {
            sqlCon.Open();
            var sqlCmd = sqlCon.CreateCommand();
            trans = sqlCon.BeginTransaction();
            sqlCmd.Transaction = trans;

            // Runs inside the try after the transaction has begun. If it throws, the catch rolls
            // back the still-empty transaction and shows the error, and nothing is written.
            CheckFullInfo();
            // Must come before the existence checks below, because it creates _PhieuClinic_2 and
            // sets its ID to the main slip's ID.
            SetDoiTuongProperties();

            // The patient is only ever inserted here, when no stored row exists. For an existing
            // patient this method writes no patient fields.
            if (!DanhMucDoiTuong.CheckExistInDB(ucBenhNhanInfo1._BenhNhan, "Clinic_BenhNhan"))
                ucBenhNhanInfo1._BenhNhan.InsertToDB(sqlCmd);

            // Insert or update is chosen by whether the slip already exists. The usage-log row
            // goes through the same sqlCmd, so it commits or rolls back with the slip.
            if (!DanhMucDoiTuong.CheckExistInDB(ucPhieuInfo1._PhieuClinic, "Clinic_Phieu"))
            {
                ucPhieuInfo1._PhieuClinic.InsertToDB(sqlCmd);

                //Tao cac Nhat Ky Su Dung: Tao Moi
                NhatKySuDung.Insert2DB(sqlCmd, "Tạo",
                    $"phiếu chỉ định số {ucPhieuInfo1._PhieuClinic.Ma}");
            }
            else
            {
                ucPhieuInfo1._PhieuClinic.UpdateToDB(sqlCmd);

                //Tao cac Nhat Ky Su Dung: Update
                NhatKySuDung.Insert2DB(sqlCmd, "Update lại",
                    $"phiếu chỉ định số {ucPhieuInfo1._PhieuClinic.Ma}");
            }

            // Same pattern for the second slip record, found by the shared ID. Its log message
            // names the main slip's Ma plus the target table.
            if (!DanhMucDoiTuong.CheckExistInDB(ucPhieuInfo1._PhieuClinic_2, "Clinic_Phieu2"))
            {
                ucPhieuInfo1._PhieuClinic_2.InsertToDB(sqlCmd);

                //Tao cac Nhat Ky Su Dung: Tao Moi
                NhatKySuDung.Insert2DB(sqlCmd, "Tạo",
                    $"phiếu chỉ định số {ucPhieuInfo1._PhieuClinic.Ma} vào Clinic_Phieu2");
            }
            else
            {
                ucPhieuInfo1._PhieuClinic_2.UpdateToDB(sqlCmd);

                //Tao cac Nhat Ky Su Dung: Update
                NhatKySuDung.Insert2DB(sqlCmd, "Update lại",
                    $"phiếu chỉ định số {ucPhieuInfo1._PhieuClinic.Ma} vào Clinic_Phieu2");
            }

            // Each grid row is wrapped in a KhoanMucPhieu and inserted or updated by its own
            // existence check. No usage-log row is written per item.
            if (_GridDataSouce != null && _GridDataSouce.Rows.Count != 0)
            {
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    var km = new KhoanMucPhieu(r);

                    if (!DanhMucDoiTuong.CheckExistInDB(km, "Clinic_KhoanMucPhieu"))
                        km.InsertToDB(sqlCmd);
                    else
                        km.UpdateToDB(sqlCmd);
                }
            }

            // The edit state switches to Saved only after a successful commit, so a failed save
            // leaves the form in its previous state.
            trans.Commit();
            SetEditState(EditState.Saved);
        }
        catch (Exception ex)
        {
            // Undoes every insert, update and log row from this attempt. Save does not rethrow, so
            // callers only see the notifier.
            trans?.Rollback();
            FrmExceptionNotifier.ShowAndLog(ex);
        }
        finally
        {
            // Runs on both success and failure. The two refresh calls after it run once the
            // connection is already closed.
            sqlCon.Close();

            // FillTongCong runs again here, so the displayed totals are recomputed after the save
            // attempt, whether it committed or rolled back.
            UpdatePhieuLechTien();
            FillTongCong();
        }
    }
}
