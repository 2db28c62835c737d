/*
 * Turns the clinic registration form into saved rows and keeps its price and payment state in step
 * with the controls. Save opens one SQL transaction, then calls FillTongCong to price the chosen
 * service, CheckFullInfo, and SetDoiTuongProperties, which copies control values into the patient,
 * the registration voucher and its second record. Each record is then inserted or updated
 * depending on whether it already exists, and the transaction is committed. For a transferred
 * voucher, a receipt is made and the old voucher is closed after the commit. Receipt creation,
 * printing and the reaction to a changed total all branch on
 * LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using GeneralLibs;
using Lists;
using CustomSecurity;
using System.Linq;
using Vouchers;
using DevExpress.XtraEditors.Repository;
using ClinicManagement.BasicForm;
using ClinicManagement.HoaDonThue;

namespace ClinicManagement
{
    public partial class FrmEditPhieuDangKyKham_V2 : FrmBaseEditClinic
    {
        /// <summary>
        /// Copies every form control into _BenhNhan, _PhieuClinic and _PhieuClinic_2 without
        /// touching the database. Save calls it after FillTongCong, so the money fields it reads
        /// already hold the recomputed price. It needs _PhieuClinic to exist already, because its
        /// ID keys the second record.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            try
            {
                // The second record is loaded lazily and created blank when the database has none.
                // Either way it is then given the main voucher's ID, so the two rows stay
                // one-to-one under the same key.
                if (ucPhieuInfo1._PhieuClinic_2 == null)
                {
                    ucPhieuInfo1._PhieuClinic_2 = DanhMucPhieu2.GetByID(ucPhieuInfo1._PhieuClinic.ID);     // không tìm thấy trả về null
                    if (ucPhieuInfo1._PhieuClinic_2 == null)
                    {
                        ucPhieuInfo1._PhieuClinic_2 = DanhMucPhieu2.NewDoiTuong();
                    }
                }
                ucPhieuInfo1._PhieuClinic_2.ID = ucPhieuInfo1._PhieuClinic.ID;

                // Patient fields are rewritten from the controls only for a visit that is not a
                // re-exam, or when the store name check for SYDENEX passes. For a re-exam
                // elsewhere the loaded patient object is kept as is, but its ID is still stamped
                // on the voucher below.
                if (!ucBenhNhanInfo1.rdoTaiKham.Checked || DanhMucStore.CheckStoreName("SYDENEX"))
                {
                    // A patient code is generated only for a new form, so editing never renumbers
                    // an existing patient.
                    if (this._EditState == GeneralLibs.EditState.CreatingNew)
                        ucBenhNhanInfo1.SinhSo();

                    // An ID is assigned only when none exists, so a patient already loaded keeps
                    // its identity and row.
                    if (ucBenhNhanInfo1._BenhNhan.ID == Guid.Empty)
                        ucBenhNhanInfo1._BenhNhan.ID = GeneralLibs.CustomGuid.NewSequentialId();

                    ucBenhNhanInfo1._BenhNhan.Ma = ucBenhNhanInfo1.txtMa.Text.Trim();
                    ucBenhNhanInfo1._BenhNhan.Ten = ucBenhNhanInfo1.txtTen.Text.Trim();
                    ucBenhNhanInfo1._BenhNhan.GioiTinh = (string)ucBenhNhanInfo1.cmbGioiTinh.EditValue;

                    // A failed date read is swallowed, so NgaySinh keeps its previous value
                    // instead of aborting the whole save.
                    try
                    {
                        if (ucBenhNhanInfo1.dateNgaySinh.EditValue != null)
                            ucBenhNhanInfo1._BenhNhan.NgaySinh = new GeneralLibs.NullableDate(ucBenhNhanInfo1.dateNgaySinh.DateTime);
                    }
                    catch (Exception) { }

                    try
                    {
                        // Convert.ToInt32 throws on text such as "" or "abc". The catch then
                        // leaves Tuoi unchanged.
                        ucBenhNhanInfo1._BenhNhan.Tuoi = Convert.ToInt32(ucBenhNhanInfo1.nmrTuoi.Text);
                    }
                    catch (Exception) { }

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

                // The voucher number is generated from the voucher type code only when the form is
                // new.
                if (_EditState == EditState.CreatingNew)
                    ucPhieuInfo1.SinhSo(_LoaiPhieu.Ma);
                ucPhieuInfo1._PhieuClinic.BenhNhanID = ucBenhNhanInfo1._BenhNhan.ID;
                ucPhieuInfo1._PhieuClinic.Ma = ucPhieuInfo1.txtMa.Text.Trim();

                // Each unboxing cast sits in its own try. A null or differently typed EditValue,
                // which makes a cast to DateTime or Guid throw, therefore skips only that one
                // field, and the remaining fields are still copied.
                try
                {
                    ucPhieuInfo1._PhieuClinic.Ngay = (DateTime)ucPhieuInfo1.dateNgay.EditValue;
                }
                catch (Exception) { }
                try
                {
                    ucPhieuInfo1._PhieuClinic.BacSiID = (Guid)ucPhieuInfo1.cmbBacSy.EditValue;
                }
                catch (Exception) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.ThuNganID = (Guid)ucPhieuInfo1.cmbThuNgan.EditValue;
                }
                catch (Exception) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.PhongBanID = (Guid)ucPhieuInfo1.cmbPhongBan.EditValue;
                }
                catch (Exception) { }

                try
                {
                    // The queue number is parsed from the label text; a blank or non-numeric label
                    // leaves SoThuTuKham unchanged.
                    ucPhieuInfo1._PhieuClinic.SoThuTuKham = Convert.ToInt32(ucPhieuInfo1.lblSTT.Text.Trim());
                }
                catch (Exception) { }

                // #### Clinic
                try
                {
                    ucPhieuInfo1._PhieuClinic.LoaiPhieuID = _LoaiPhieu.ID;
                }
                catch (Exception) { }

                ucPhieuInfo1._PhieuClinic.GhiChu = ucPhieuInfo1.txtGhiChu.Text.Trim();
                ucPhieuInfo1._PhieuClinic.TinhTrangBenh = this.txtLyDoKham.Text.Trim();

                // Visit type codes are 1 for new, 2 for re-exam, 3 for appointment and 4 for
                // emergency. The radios are tested in that order, and 0 is stored when none is
                // checked.
                var khamType = 0;
                if (ucBenhNhanInfo1.rdoKhamMoi.Checked)
                    khamType = 1;
                else if (ucBenhNhanInfo1.rdoTaiKham.Checked)
                    khamType = 2;
                else if (ucBenhNhanInfo1.rdoKhamTheoHen.Checked)
                    khamType = 3;
                else if (ucBenhNhanInfo1.rdoKhamCapCuu.Checked)
                    khamType = 4;

                ucPhieuInfo1._PhieuClinic.LoaiKham = khamType;

                ucPhieuInfo1._PhieuClinic.DaThuTien = ucPhieuInfo1.chkDaThuTien.Checked;
                ucPhieuInfo1._PhieuClinic.CoBHYT = ucPhieuInfo1.chkDungBHYT.Checked;
                // The insurance card number is stored on the voucher only while the insurance box
                // is ticked. Otherwise it is cleared to "", so a number typed earlier is not kept.
                if (ucPhieuInfo1._PhieuClinic.CoBHYT)
                    ucPhieuInfo1._PhieuClinic.SoTheBHYT = ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim();
                else
                    ucPhieuInfo1._PhieuClinic.SoTheBHYT = "";

                ucPhieuInfo1._PhieuClinic.KhachCongTy = ucPhieuInfo1.chkKhachCongTy.Checked;
                ucPhieuInfo1._PhieuClinic.DaXuLy = ucPhieuInfo1.chkDaXuLy.Checked;

                // Both habit strings stay "" when no radio in their group is checked. With "Có"
                // checked and 10 in spinSoDieu, hutThuoc becomes "Có = " followed by the spin
                // value and " điếu/ngày".
                string hutThuoc, ruouBia;
                hutThuoc = ruouBia = "";
                if (rdoHutThuoc_Khong.Checked)
                    hutThuoc = "Không";
                if (rdoHutThuoc_DaBo.Checked)
                    hutThuoc = "Đã bỏ";
                if (rdoHutThuoc_Co.Checked)
                    hutThuoc = "Có = " + spinSoDieu.Value.ToString() + " điếu/ngày";

                if (rdoRuou_Khong.Checked)
                    ruouBia = "Không";
                if (rdoRuou_ThinhThoang.Checked)
                    ruouBia = "Thỉnh thoảng";
                if (rdoRuou_Co.Checked)
                    ruouBia = "Có = " + spinSoML.Value.ToString() + " ml/ngày";

                // #### Clinic_Phieu2
                ucPhieuInfo1._PhieuClinic_2.TrieuChungBenh = txtTrieuChungBenh.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.DiemVAS = trkVAS.Value;
                ucPhieuInfo1._PhieuClinic_2.ViTriDau = txtViTriDau.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.TienSuBenhLy = txtTienSuBenhLy.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.NoiDieuTriTruoc = txtNoiDieuTriTruoc.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.ThuocDraveTix = txtThuocDraveTix.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.DiUng = txtDiUng.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.HutThuocLa = hutThuoc;
                ucPhieuInfo1._PhieuClinic_2.RuouBia = ruouBia;
                ucPhieuInfo1._PhieuClinic_2.ChatKichThichKhac = txtChatKichThichKhac.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.CheDoAnUong = txtCheDoAnUong.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.VanDongTheDuc = txtVanDongTheDuc.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.GiacNgu = txtGiacNgu.Text.Trim();
                // Convert.ToString turns a null EditValue into an empty string rather than
                // throwing.
                ucPhieuInfo1._PhieuClinic_2.CangThangStress = Convert.ToString(cboCangThang.EditValue);
                ucPhieuInfo1._PhieuClinic_2.SinhLyNu = txtSinhLyNu.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.MoiTruongLamViec = txtMoiTruongLamViec.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.TienSuGiaDinh = txtTienSuGiaDinh.Text.Trim();

                ucPhieuInfo1._PhieuClinic_2.CanNang = txtCanNang.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.ChieuCao = txtChieuCao.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.BMI = txtBMI.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.MoNoiTang = txtMoNoiTang.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.KcalDay = txtKcalDay.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.YeuToLamNang = txtYeuToLamNang.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.TinhTrangTamLy = txtTinhTrangTamLy.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.TinhChatDau = txtTinhChatDau.Text.Trim();

                ucPhieuInfo1._PhieuClinic_2.BenhMacTuNho = txtBenhMacTuNho.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.ThoiGianMacBenhDenNay = txtThoiGianMacBenhDenNay.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.PhauThuatXamLan = txtPhauThuatXamLan.Text.Trim();
                ucPhieuInfo1._PhieuClinic_2.TiemChungDacBiet = txtTiemChungDacBiet.Text.Trim();

                try
                {
                    // The money fields are unboxed straight to decimal. A null EditValue, or one
                    // boxed as another numeric type, throws here, and the catch leaves that amount
                    // unchanged.
                    ucPhieuInfo1._PhieuClinic.TienGiaLe = (decimal)ucTongTienThanhToan1.txtTienGiaLe.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.PhanTramChietKhau = (decimal)ucTongTienThanhToan1.txtPhanTramCK.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.TienChietKhau = (decimal)ucTongTienThanhToan1.txtTienChietKhau.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.TienThanhToan = (decimal)ucTongTienThanhToan1.txtTienThanhToan.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.TienKhachDua = (decimal)ucTongTienThanhToan1.txtTienKhachDua.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.TienTraLai = (decimal)ucTongTienThanhToan1.txtTienTraLai.EditValue;
                }
                catch (Exception ex) { }
                
                try
                {
                    ucPhieuInfo1._PhieuClinic.TienChuyenKhoan = (decimal)ucTongTienThanhToan1.txtTienChuyenKhoan.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    ucPhieuInfo1._PhieuClinic.TienMat = (decimal)ucTongTienThanhToan1.txtTienMat.EditValue;
                }
                catch (Exception ex) { }

                try
                {
                    // The booking ID held by the form is stamped on the voucher. Save later uses
                    // the same ID to mark that booking handled.
                    ucPhieuInfo1._PhieuClinic.DatLichID = this._DatLichID;
                }
                catch (Exception e) { }

                // lưu giá trị
                DichVu _dv = DanhMucDichVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDichVu.EditValue));
                // The service's commission rates are copied onto the voucher at save time, so the
                // voucher keeps the values from the moment of saving.
                ucPhieuInfo1._PhieuClinic.GiaCKChoBacSy = _dv.GiaCKChoBacSy;
                ucPhieuInfo1._PhieuClinic.GiaCKChoYTa = _dv.GiaCKChoYTa;
                ucPhieuInfo1._PhieuClinic.GiaCKChoAlmeTia = _dv.GiaCKChoAlmeTia;

                // DichVuID is overwritten only for a real selection, so an empty combo keeps the
                // previous service on the voucher.
                if (cmbDichVu.EditValue != null && (Guid)cmbDichVu.EditValue != Guid.Empty)
                    ucPhieuInfo1._PhieuClinic.DichVuID = (Guid)cmbDichVu.EditValue;

                // The tax chosen in cmbThueSuat is written onto the voucher. FillTongCong set that
                // combo when the service changed.
                ThueGiaoDien.LuuThuePhieu(ucPhieuInfo1._PhieuClinic, cmbThueSuat);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// First normalises receipt amounts through the base class. Then it writes the patient, the
        /// voucher and the second record inside one transaction, and runs the transfer
        /// post-processing only after a successful commit.
        /// </summary>
        protected override void Save()  // override
        {
            // chuẩn hóa số thu trước ghi phiếu
            base.ChuanHoaTienPhieuThu2NgayGanNhat();

            // The connection is closed in the finally block whether the save commits, rolls back
            // or fails.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction sqlTran = null;

            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // The transaction is attached to cmd, so every InsertToDB, UpdateToDB and log call
                // that receives cmd is committed or rolled back together.
                sqlTran = conn.BeginTransaction();
                cmd.Transaction = sqlTran;

                // Price first, then validation, then copying to objects. Any exception from these
                // three steps reaches the catch, which rolls back, shows the error and returns
                // before anything is committed.
                FillTongCong();
                CheckFullInfo();
                SetDoiTuongProperties();    // gán

                // The patient is only inserted when missing. An existing patient row is not
                // updated here, even though SetDoiTuongProperties may have changed the object.
                if (!DanhMucDoiTuong.CheckExistInDB(ucBenhNhanInfo1._BenhNhan, "Clinic_BenhNhan"))
                    ucBenhNhanInfo1._BenhNhan.InsertToDB(cmd);

                // Insert or update is chosen by an existence check on Clinic_Phieu, and each
                // branch writes a usage-log entry carrying the voucher number.
                if (!DanhMucDoiTuong.CheckExistInDB(ucPhieuInfo1._PhieuClinic, "Clinic_Phieu"))
                {
                    ucPhieuInfo1._PhieuClinic.InsertToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Tạo", string.Format("phiếu đăng kí khám số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                }
                else
                {
                    ucPhieuInfo1._PhieuClinic.UpdateToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Update lại", string.Format("phiếu đăng kí khám số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                }

                // The second record follows the same insert-or-update rule against Clinic_Phieu2,
                // and its log entry names that table.
                if (!DanhMucDoiTuong.CheckExistInDB(ucPhieuInfo1._PhieuClinic_2, "Clinic_Phieu2"))
                {
                    ucPhieuInfo1._PhieuClinic_2.InsertToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Tạo", string.Format("phiếu đăng kí khám số {0} vào Clinic_Phieu2", ucPhieuInfo1._PhieuClinic.Ma));
                }
                else
                {
                    ucPhieuInfo1._PhieuClinic_2.UpdateToDB(cmd);
                    NhatKySuDung.Insert2DB(cmd, "Update lại", string.Format("phiếu đăng kí khám số {0} vào Clinic_Phieu2", ucPhieuInfo1._PhieuClinic.Ma));
                }

                //// dính dáng phiếu đặt lịch
                DanhMucDatLich.UpdateDatLichDaXuLy(_DatLichID, true);

                // The edit state switches to SavedInLedger only after the commit succeeds.
                sqlTran.Commit();

                SetEditState(EditState.SavedInLedger);
            }
            catch (Exception ex)
            {
                // sqlTran is still null when opening the connection or starting the transaction
                // failed, so there is nothing to roll back. The return skips the transfer step
                // entirely.
                if (sqlTran != null)
                    sqlTran.Rollback();
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
            finally
            {
                conn.Close();
            }

            try
            {
                // This block runs after the commit, on its own. A failure here is shown and
                // logged, but the saved voucher stays committed.
                if (_IsPhieuChuyen)
                {
                    SinhPhieuThu(null, "Chuyển phòng khám");
                    Lists.Phieu ph = Lists.DanhMucPhieu.GetByID(_PhieuKhamOldID);   // Phiếu khám cũ
                    var loaiPhieuID = ph.LoaiPhieuID;
                    var phieu_DKKham_Doi = Lists.DanhMucLoaiPhieu.Instance.GetByID(ph.LoaiPhieuID);
                    // The old voucher is closed and linked only when its type cannot be found or
                    // its type code is "PĐK". The link row uses the new voucher's ID as
                    // HoSoKhamBenhID and the old voucher's ID, service and number.
                    if (phieu_DKKham_Doi == null || phieu_DKKham_Doi.Ma == "PĐK")
                    {
                        ph.DaXuLy = true;
                        ph.UpdateToDB();

                        KhoanMucPhieuXyLyQuaSKB _abc = DanhMucKhoanMucPhieuXyLyQuaSKB.Instance.NewDoiTuong();
                        string tableName = "Clinic_KhoanMucPhieuXyLyQuaSKB";
                        // The row is built from the table's own schema so that its columns match,
                        // and only the four linking columns are filled before the direct insert.
                        DataTable dtb = CommonLib.GetStructureTableInDB(tableName);
                        DataRow dr = dtb.NewRow();
                        dr["HoSoKhamBenhID"] = ucPhieuInfo1._PhieuClinic.ID;
                        dr["PhieuID"] = ph.ID;
                        dr["DichVuID"] = ph.DichVuID;
                        dr["SoPhieu"] = ph.Ma;
                        CommonLib.InsertToDBTrucTiep(tableName, dr);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Records the current payable total in _TongTienOld before entering edit mode.
        /// FillTongCong compares against it to detect that a service change moved the total.
        /// </summary>
        protected override void Edit()  // override
        {
            try
            {
                this._TongTienOld = ucPhieuInfo1._PhieuClinic.TienThanhToan;

                // Without the Edit right the form stays in its current state and only a message is
                // shown.
                if (User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
                {
                    SetEditState(EditState.Modifying);
                    NhatKySuDung.Insert2DB("Sửa", string.Format("phiếu đăng kí khám số {0}", ucPhieuInfo1._PhieuClinic.Ma));
                }
                else
                    MessageBox.Show("Bạn không có quyền sửa phiếu Đăng ký khám");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected override void Print()  // override
        {
            try
            {
                // In the mode that does not allow receipts at registration, the receipt linked to
                // this voucher is printed, using the insurance layout when the insurance box is
                // ticked. In the other mode, a payment slip without a receipt is printed from the
                // voucher ID.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    // An unsaved voucher has an empty ID and nothing linked to it, so nothing is
                    // printed.
                    if (this.ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                    {
                        DanhSachChungTu list = new DanhSachChungTu();
                        list.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);

                        try
                        {
                            // The insurance case prints from the voucher ID. Otherwise the first
                            // receipt loaded by Clinic_PhieuID is printed through its special
                            // print routine.
                            if (ucPhieuInfo1.chkDungBHYT.Checked)
                            {
                                ClinicManagement.Print.PrintClinic printClinic = new ClinicManagement.Print.PrintClinic();
                                printClinic.PrintChungTuPhieuThuClinic_CoBHYT(ucPhieuInfo1._PhieuClinic.ID, true);

                            }
                            else
                                list[0].PrintNhungChungTuDacBiet("PrintChungTuPhieuThuClinic");
                        }
                        catch (Exception ex)
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                        }
                    }
                }
                else
                {
                    ClinicManagement.Print.PrintClinic printClinic = new ClinicManagement.Print.PrintClinic();
                    printClinic.PrintThuTienKhongPhieuThuClinic_V2(ucPhieuInfo1._PhieuClinic.ID, true);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The caller's arguments are replaced in both branches: the reason becomes the selected
        /// service name, and in the first branch the voucher becomes the form's own voucher.
        /// </summary>
        protected override void SinhPhieuThu(Phieu phieuDKKham_Clinic, string lyDo_Clinic)
        {
            try
            {
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    try
                    {
                        // The service name replaces whatever reason the caller passed. If the text
                        // cannot be read, the caller's reason is kept.
                        lyDo_Clinic = this.cmbDichVu.Text.Trim();       //// lấy tên dịch vụ  ------> REV-KHAM-01-02
                    }
                    catch (Exception)
                    { }
                    phieuDKKham_Clinic = ucPhieuInfo1._PhieuClinic;
                    base.SinhPhieuThu(phieuDKKham_Clinic, lyDo_Clinic);    //// REV-KHAM-01-01
                }
                else
                {
                    lyDo_Clinic = this.cmbDichVu.Text.Trim();       //// lấy tên dịch vụ  ------> REV-KHAM-01-02

                    // In this mode no receipt document is created. The service name goes into
                    // PathFile5, and the voucher is marked paid under the current user as cashier.
                    // It is written immediately outside any transaction, and then the paid-state
                    // handler updates the UI.
                    ucPhieuInfo1._PhieuClinic.PathFile5 = lyDo_Clinic;
                    ucPhieuInfo1._PhieuClinic.DaThuTien = true; //// thu lun
                    ucPhieuInfo1._PhieuClinic.ThuNgan2ID = User.CurUser.ID;
                    ucPhieuInfo1._PhieuClinic.UpdateToDB();

                    FrmEditPhieuDangKyKham_V2_DaThanhToan(true, "");
                }

                // The delete-receipt button is enabled exactly when the paid box is ticked after
                // either branch.
                this.btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the retail price from the selected service, picks the tax only when the service
        /// changes, and handles an already-paid voucher whose total moved. It then fills the
        /// accounting fields. With no service selected it does nothing.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                if (cmbDichVu.EditValue != null && (Guid)cmbDichVu.EditValue != Guid.Empty)
                {
                    var dichVu = DanhMucDichVu.Instance.GetByID((Guid)cmbDichVu.EditValue);
                    // For a transfer voucher, both the normal and the insurance price are forced
                    // to 0 before any rounding or display.
                    decimal giaDichVu = dichVu.GiaDichVu;
                    // _DichVuDaGanThue remembers which service last set the tax. Recomputing for
                    // the same service therefore leaves a tax rate the user changed by hand.
                    if (dichVu.ID != _DichVuDaGanThue)
                    {
                        _DichVuDaGanThue = dichVu.ID;
                        ThueGiaoDien.ChonThue(cmbThueSuat, dichVu.ThueSuat);
                    }

                    // Nếu check Sử dụng BaoHiemYTe thì set tiền BHYT
                    decimal giaBHYT = dichVu.GiaBHYT;

                    //// nếu là chuyển phòng khám thì reset giá tiền thanh toán
                    if (_IsPhieuChuyen)
                        giaDichVu = giaBHYT = 0;

                    // Stores whose upper-case name contains NORRIVO get both prices rounded with
                    // CommonLib.Round at -3 digits.
                    if (GeneralLibs.LocalSettings.TenStoreUpper.Contains("NORRIVO"))
                    {
                        giaDichVu = CommonLib.Round(giaDichVu, -3);
                        giaBHYT = CommonLib.Round(giaBHYT, -3);
                    }

                    // The price is written into the form only while creating or modifying, so
                    // viewing a saved voucher never changes its stored amount.
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (ucPhieuInfo1.chkDungBHYT.Checked)
                            ucTongTienThanhToan1.txtTienGiaLe.EditValue = giaBHYT;
                        else
                            ucTongTienThanhToan1.txtTienGiaLe.EditValue = giaDichVu;
                    }

                    // thay đổi dịch vụ thì phải sinh lại phiếu thu khác nữa
                    if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && ucPhieuInfo1.chkDaThuTien.Checked)
                    {
                        // Compares the new payable total with the one saved by Edit. In receipt
                        // mode any difference shows a message and runs the delete-receipt handler.
                        // In the other mode it acts only when the old total was above 0.
                        if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.DuocPhep)
                        {
                            if (this._TongTienOld != CommonLib.ConvertToDecimal(ucTongTienThanhToan1.txtTienThanhToan.EditValue))
                            {
                                MessageBox.Show("Dịch vụ đã bị thay đổi với tổng tiền thanh toán khác, hãy Thu tiền lại.");
                                btnXoaPhieuThu_Click(null, null);
                            }
                        }
                        else
                        {
                            //REV-SPK-04
                            if (this._TongTienOld > 0 && this._TongTienOld != CommonLib.ConvertToDecimal(ucTongTienThanhToan1.txtTienThanhToan.EditValue))
                            {
                                // The first receipt linked to the voucher gets a note with the
                                // voucher number appended and saved before it is deleted. The paid
                                // box is then cleared, so a new receipt must be made after saving.
                                if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                                {
                                    DanhSachChungTu list = new DanhSachChungTu();
                                    list.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);

                                    ChungTu chungTu = null;
                                    if (list.Count > 0)
                                        chungTu = list[0];

                                    if (chungTu != null)
                                    {
                                        MessageBox.Show("Tiền dịch vụ đã thay đổi so với số tiền của phiếu thu cũ. Phiếu thu cũ sẽ bị xóa, bạn sẽ phải sinh phiếu thu mới sau khi lưu");
                                        chungTu.DienGiai += string.Format(" - xóa bởi thay đổi tiền PĐK {0}", ucPhieuInfo1.txtMa.Text);
                                        chungTu.Update2DB();
                                        chungTu.DeleteFromDB();

                                        try
                                        {
                                            ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền");
                                            ucPhieuInfo1.chkDaThuTien.Checked = false;
                                        }
                                        catch (Exception ex) { }
                                    }
                                }
                            }
                        }
                    }

                    // %%%% phần hạch toán
                    if (ucPhieuInfo1._PhieuClinic != null)
                    {
                        // Profit is the retail price minus the third-party price, read before any
                        // discount. For example, 500000 - 200000 gives a TienLai of 300000.
                        ucPhieuInfo1._PhieuClinic.TienTraBenThu3 = dichVu.GiaBenThu3;
                        ucPhieuInfo1._PhieuClinic.TienLai = CommonLib.ConvertToDecimal(ucTongTienThanhToan1.txtTienGiaLe.EditValue) - dichVu.GiaBenThu3;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Any change of service re-prices the form through FillTongCong. Errors are shown here
        /// instead of propagating to the editor.
        /// </summary>
        private void cmbDichVu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reacts only while creating or modifying. Ticking insurance with an empty card number
        /// shows a message and focuses that field without re-pricing. Every other case re-prices.
        /// </summary>
        private void ucPhieuInfo1_CheckedChangeBHYT(bool IsChecked)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (IsChecked)
                    {
                        if (ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim() != "")
                            FillTongCong();
                        else
                        {
                            MessageBox.Show("Để sử dụng thẻ BHYT bắt buộc phải điền số thẻ.");
                            ucBenhNhanInfo1.txtSoTheBHYT.Focus();
                        }
                    }
                    else
                    {
                        FillTongCong();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The QR reading controls are shown only for a visit that is not a re-exam, and the QR
        /// text is cleared on every toggle.
        /// </summary>
        private void ucBenhNhanInfo1_CheckedChangeTaiKham(bool IsChecked)
        {
            try
            {
                this.lblQRCodeBHYT.Visible = this.txtQRCodeBHYT.Visible = this.btnReadInfo.Visible = !IsChecked;
                this.txtQRCodeBHYT.Text = "";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Mirrors a payment result into the UI. Paid enables printing and disables receipt
        /// creation, and adds the receipt number to the label only in the
        /// no-receipt-at-registration mode. Unpaid disables printing only.
        /// </summary>
        private void FrmEditPhieuDangKyKham_V2_DaThanhToan(bool daThanhToan, string soPhieuThu)
        {
            try
            {
                this.ucPhieuInfo1.chkDaThuTien.Checked = daThanhToan;
                if (daThanhToan)
                {
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                        this.ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền (Phiếu thu số: {0})", soPhieuThu);

                    this.btnPrint.Enabled = true;
                    this.btnSinhPhieuThu.Enabled = false;
                }
                else
                    this.btnPrint.Enabled = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
