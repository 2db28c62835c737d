/*
 * Loads the registration voucher edit form and checks it before saving. The load handler binds the
 * service picker and resets the payment fields. It then either prepares a new voucher from the
 * values passed into the form or copies a saved voucher and its extension record into every
 * control. Next it sets the edit state, field formats, button captions and visibility from local
 * settings and user privileges, and it may save, create a receipt and close on its own.
 * CheckFullInfo requires a chosen service, then hands the remaining checks to the patient, voucher
 * and payment user controls in that order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using Lists;
using Vouchers;
using GeneralLibs;
using CustomSecurity;
using BarcodeLib;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

namespace ClinicManagement
{
    public partial class FrmEditPhieuDangKyKham_V2 : ClinicManagement.BasicForm.FrmBaseEditClinic
    {
        #region Events

        /// <summary>
        /// Works in two separate try blocks. The first fills the controls; any exception is shown
        /// and logged, and the progress bar is closed in finally. The second runs the automatic
        /// save, receipt and close steps. Because it is a separate block, it runs even when the
        /// first one failed partway through.
        /// </summary>
        private void FrmEditPhieuDangKyKham_V2_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the box to true and then to false raises a change on each assignment,
                // even when the box started unchecked. Whatever reacts to that change has
                // therefore run once, and the box ends up cleared before the edit path may set it
                // again.
                ucPhieuInfo1.chkDungBHYT.Checked = true;
                ucPhieuInfo1.chkDungBHYT.Checked = false;

                if (_ShowProgressbar)
                    FrmProgressBar.StartShowProgress();
                #region Danh mục dịch vụ
                //1. Kiểm tra trong danh mục nhóm dịch vụ (NhomDichVu) có danh mục nhoms có mã = KHAMBENH hay không?
                Lists.NhomDichVu nkb = (Lists.NhomDichVu)Lists.DanhMucNhomDichVu.Instance.GetByProperty("Ma", "KHAMBENH");
                //2. Nếu có load phiếu khám bệnh lên theo (nkb.ID)
                if (nkb != null)
                {
                    // The group ID is quoted as text inside the filter expression. If no group
                    // with code KHAMBENH exists, the else branch lists all services in use
                    // instead. A result that is not a DanhMucDoiTuong gives a null before
                    // .DataView, and the outer catch handles the exception.
                    var expr = String.Format("NhomDichVuID = '{0}'", nkb.ID);
                    cmbDichVu.DataSource = (Lists.DanhMucDichVu.Instance.Filter(expr) as DanhMucDoiTuong).DataView;
                }
                else
                {   //Nếu không load phiếu khám bệnh lên như bình thường
                    cmbDichVu.DataSource = (Lists.DanhMucDichVu.Instance.GetDanhMucDichVuDangSuDung() as DanhMucDoiTuong).DataView;
                }
                #endregion Danh mục dịch vụ

                // The four visible columns take 80 + 200 + 80 + 80 = 440 pixels of the 550-pixel
                // popup. Rows are shown by Ten and store their ID as the value.
                cmbDichVu.PopupWidth = 550;
                cmbDichVu.DisplayColumn = "Ten";
                cmbDichVu.ValueColumn = "ID";
                cmbDichVu.AddVisibleColumn("Ma", "Mã", 80, 1);
                cmbDichVu.AddVisibleColumn("Ten", "Tên", 200, 2);
                cmbDichVu.AddVisibleColumn("GiaDichVu", "Giá DV", 80, 3);
                cmbDichVu.AddVisibleColumn("GiaBHYT", "Giá BHYT", 80, 4);

                // Starts all six totals at zero. The edit path overwrites them further down. The
                // transfer and cash fields are not reset here.
                ucTongTienThanhToan1.txtTienGiaLe.EditValue = decimal.Zero;
                ucTongTienThanhToan1.txtPhanTramCK.EditValue = decimal.Zero;
                ucTongTienThanhToan1.txtTienChietKhau.EditValue = decimal.Zero;
                ucTongTienThanhToan1.txtTienThanhToan.EditValue = decimal.Zero;
                ucTongTienThanhToan1.txtTienKhachDua.EditValue = decimal.Zero;
                ucTongTienThanhToan1.txtTienTraLai.EditValue = decimal.Zero;

                // A null voucher on the voucher control marks a new registration. A non-null
                // voucher means an existing one is being edited.
                if (ucPhieuInfo1._PhieuClinic == null)
                {
                    if (!_IsPhieuChuyen)
                        this.Text = "Thêm mới phiếu đăng kí";
                    else
                    {
                        this.Text = "Thêm mới phiếu đăng kí (chuyển phòng)";
                        this.lblTitle.Text = "Phiếu chuyển phòng đăng kí khám";
                    }

                    // Generates new codes for the patient and the voucher; the voucher code is
                    // based on the code of the voucher type. The patient picker is disabled, and
                    // the cashier defaults to the signed-in user.
                    ucBenhNhanInfo1.SinhSo();
                    ucPhieuInfo1.SinhSo(_LoaiPhieu.Ma);
                    ucBenhNhanInfo1.cmbBenhNhan.Enabled = false;
                    ucPhieuInfo1.cmbThuNgan.EditValue = User.CurUser.ID;
                    // An empty Guid, MinValue or blank note means nothing was passed in, so only
                    // the presets actually supplied are applied. Choosing a patient here also
                    // marks the visit as a revisit.
                    if (_BenhNhanID != System.Guid.Empty)
                    {
                        ucBenhNhanInfo1.cmbBenhNhan.EditValue = _BenhNhanID;
                        ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                    }
                    if (_DichVuCanXuLyID != System.Guid.Empty)
                    {
                        this.cmbDichVu.EditValue = _DichVuCanXuLyID;
                    }
                    if (_BacSiID != System.Guid.Empty)
                    {
                        this.ucPhieuInfo1.cmbBacSy.EditValue = _BacSiID;
                    }
                    if (_PhongBanID != System.Guid.Empty)
                    {
                        this.ucPhieuInfo1.cmbPhongBan.EditValue = _PhongBanID;
                    }
                    if (_Ngay != System.DateTime.MinValue)
                    {
                        this.ucPhieuInfo1.dateNgay.EditValue = _Ngay;
                    }

                    // A note made only of whitespace is ignored; any other note is stored trimmed.
                    if (_GhiChu.Trim() != "")
                    {
                        this.ucPhieuInfo1.txtGhiChu.Text = _GhiChu.Trim();
                    }
                }
                else
                {
                    this.Text = "Sửa thông tin phiếu đăng kí";

                    // Relies on the patient object already being set on the patient control,
                    // because its ID is read directly.
                    ucBenhNhanInfo1.cmbBenhNhan.EditValue = ucBenhNhanInfo1._BenhNhan.ID;
                    // This revisit flag may be replaced further down, where the stored visit type
                    // selects one of the four radio buttons.
                    ucBenhNhanInfo1.rdoTaiKham.Checked = ucPhieuInfo1._PhieuClinic.TaiKham;
                    ucPhieuInfo1.txtMa.Text = ucPhieuInfo1._PhieuClinic.Ma;
                    ucPhieuInfo1.dateNgay.EditValue = ucPhieuInfo1._PhieuClinic.Ngay;
                    ucPhieuInfo1.cmbBacSy.EditValue = ucPhieuInfo1._PhieuClinic.BacSiID;
                    ucPhieuInfo1.cmbThuNgan.EditValue = ucPhieuInfo1._PhieuClinic.ThuNganID;
                    ucPhieuInfo1.cmbPhongBan.EditValue = ucPhieuInfo1._PhieuClinic.PhongBanID;
                    ucPhieuInfo1.lblSTT.Text = ucPhieuInfo1._PhieuClinic.SoThuTuKham.ToString();
                    ucPhieuInfo1.txtGhiChu.Text = ucPhieuInfo1._PhieuClinic.GhiChu;
                    _AlmeTiaID = ucPhieuInfo1._PhieuClinic.AlmeTiaID;
                    ucPhieuInfo1.chkDungBHYT.Checked = ucPhieuInfo1._PhieuClinic.CoBHYT;
                    ucPhieuInfo1.chkDaThuTien.Checked = ucPhieuInfo1._PhieuClinic.DaThuTien;
                    // Only a saved voucher, one with a non-empty ID, can have a receipt. Receipts
                    // are loaded by their Clinic_PhieuID reference, and the number of the first
                    // one goes into the checkbox caption. When there is no receipt, indexing
                    // throws and the caption keeps its default text.
                    if (ucPhieuInfo1._PhieuClinic.ID != System.Guid.Empty)
                    {
                        Vouchers.DanhSachChungTu pts = new Vouchers.DanhSachChungTu();
                        pts.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);
                        try
                        {
                            ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền (Phiếu thu: {0})", pts[0].So);
                        }
                        catch (Exception) { }
                    }
                    ucPhieuInfo1.chkDaXuLy.Checked = ucPhieuInfo1._PhieuClinic.DaXuLy;
                    ucPhieuInfo1.chkKhachCongTy.Checked = ucPhieuInfo1._PhieuClinic.KhachCongTy;
                    // The extension record is loaded once by the voucher ID, and a blank one is
                    // created when none is found. Its ID is then always set to the voucher ID, so
                    // the two records stay paired one to one.
                    if (ucPhieuInfo1._PhieuClinic_2 == null)
                    {
                        ucPhieuInfo1._PhieuClinic_2 = (Lists.DanhMucPhieu2.GetByID(ucPhieuInfo1._PhieuClinic.ID));
                        if (ucPhieuInfo1._PhieuClinic_2 == null)
                        {
                            ucPhieuInfo1._PhieuClinic_2 = Lists.DanhMucPhieu2.NewDoiTuong();
                        }
                    }
                    ucPhieuInfo1._PhieuClinic_2.ID = ucPhieuInfo1._PhieuClinic.ID;

                    // Maps the stored visit type onto its radio button. An unknown value leaves
                    // the radios as they were, and the check near the end then falls back to a new
                    // visit.
                    if (ucPhieuInfo1._PhieuClinic.LoaiKham == (int)LoaiKham.Moi)
                        ucBenhNhanInfo1.rdoKhamMoi.Checked = true;
                    else if (ucPhieuInfo1._PhieuClinic.LoaiKham == (int)LoaiKham.TaiKham)
                        ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                    else if (ucPhieuInfo1._PhieuClinic.LoaiKham == (int)LoaiKham.KhamTheoHen)
                        ucBenhNhanInfo1.rdoKhamTheoHen.Checked = true;
                    else if (ucPhieuInfo1._PhieuClinic.LoaiKham == (int)LoaiKham.KhamCapCuu)
                        ucBenhNhanInfo1.rdoKhamCapCuu.Checked = true;

                    // If any one of these assignments throws, the fields after it are skipped
                    // without an error.
                    try
                    {
                        txtCanNang.Text = ucPhieuInfo1._PhieuClinic_2.CanNang;
                        txtChieuCao.Text = ucPhieuInfo1._PhieuClinic_2.ChieuCao;
                        txtBMI.Text = ucPhieuInfo1._PhieuClinic_2.BMI;
                        txtMoNoiTang.Text = ucPhieuInfo1._PhieuClinic_2.MoNoiTang;
                        txtKcalDay.Text = ucPhieuInfo1._PhieuClinic_2.KcalDay;
                    }
                    catch (Exception) { }

                    // Smoking is stored as "Không", "Đã bỏ", or text starting with "Có" followed
                    // by a count. The count is read from character index 5 onward. If that part is
                    // not a number, or the text is too short, the exception is swallowed and the
                    // spin editor keeps its value.
                    string hutthuoc = ucPhieuInfo1._PhieuClinic_2.HutThuocLa, ruou = ucPhieuInfo1._PhieuClinic_2.RuouBia;
                    if (hutthuoc == "Không") rdoHutThuoc_Khong.Checked = true;
                    else if (hutthuoc == "Đã bỏ") rdoHutThuoc_DaBo.Checked = true;
                    else if (hutthuoc.StartsWith("Có"))
                    {
                        rdoHutThuoc_Co.Checked = true;
                        try
                        {
                            string sodieu = hutthuoc.Substring(5).Trim();
                            spinSoDieu.Value = Convert.ToDecimal(sodieu);
                        }
                        catch (Exception) { }
                    }

                    // Alcohol follows the same layout: "Không", "Thỉnh thoảng", or text starting
                    // with "Có" with a millilitre amount read from index 5. Parse failures are
                    // ignored in the same way.
                    if (ruou == "Không") rdoRuou_Khong.Checked = true;
                    else if (ruou == "Thỉnh thoảng") rdoRuou_ThinhThoang.Checked = true;
                    else if (ruou.StartsWith("Có"))
                    {
                        rdoRuou_Co.Checked = true;
                        try
                        {
                            string soml = ruou.Substring(5).Trim();
                            spinSoML.Value = Convert.ToDecimal(soml);
                        }
                        catch (Exception) { }
                    }

                    // The reason for the visit comes from the main voucher, while the symptom, VAS
                    // score and pain location come from the extension record.
                    txtLyDoKham.EditValue = ucPhieuInfo1._PhieuClinic.TinhTrangBenh;
                    txtTrieuChungBenh.EditValue = ucPhieuInfo1._PhieuClinic_2.TrieuChungBenh;
                    trkVAS.Value = ucPhieuInfo1._PhieuClinic_2.DiemVAS;
                    txtViTriDau.EditValue = ucPhieuInfo1._PhieuClinic_2.ViTriDau;

                    txtTienSuBenhLy.EditValue = ucPhieuInfo1._PhieuClinic_2.TienSuBenhLy;
                    txtNoiDieuTriTruoc.EditValue = ucPhieuInfo1._PhieuClinic_2.NoiDieuTriTruoc;
                    txtThuocDraveTix.EditValue = ucPhieuInfo1._PhieuClinic_2.ThuocDraveTix;
                    txtDiUng.EditValue = ucPhieuInfo1._PhieuClinic_2.DiUng;
                    txtChatKichThichKhac.EditValue = ucPhieuInfo1._PhieuClinic_2.ChatKichThichKhac;
                    txtCheDoAnUong.EditValue = ucPhieuInfo1._PhieuClinic_2.CheDoAnUong;
                    txtVanDongTheDuc.EditValue = ucPhieuInfo1._PhieuClinic_2.VanDongTheDuc;
                    txtGiacNgu.EditValue = ucPhieuInfo1._PhieuClinic_2.GiacNgu;
                    cboCangThang.EditValue = ucPhieuInfo1._PhieuClinic_2.CangThangStress;
                    txtSinhLyNu.EditValue = ucPhieuInfo1._PhieuClinic_2.SinhLyNu;
                    txtMoiTruongLamViec.EditValue = ucPhieuInfo1._PhieuClinic_2.MoiTruongLamViec;
                    txtTienSuGiaDinh.EditValue = ucPhieuInfo1._PhieuClinic_2.TienSuGiaDinh;

                    txtYeuToLamNang.EditValue = ucPhieuInfo1._PhieuClinic_2.YeuToLamNang;
                    txtTinhTrangTamLy.EditValue = ucPhieuInfo1._PhieuClinic_2.TinhTrangTamLy;
                    txtTinhChatDau.EditValue = ucPhieuInfo1._PhieuClinic_2.TinhChatDau;
                    txtBenhMacTuNho.EditValue = ucPhieuInfo1._PhieuClinic_2.BenhMacTuNho;
                    txtThoiGianMacBenhDenNay.EditValue = ucPhieuInfo1._PhieuClinic_2.ThoiGianMacBenhDenNay;
                    txtPhauThuatXamLan.EditValue = ucPhieuInfo1._PhieuClinic_2.PhauThuatXamLan;
                    txtTiemChungDacBiet.EditValue = ucPhieuInfo1._PhieuClinic_2.TiemChungDacBiet;

                    ucTongTienThanhToan1.txtTienGiaLe.EditValue = ucPhieuInfo1._PhieuClinic.TienGiaLe;
                    ucTongTienThanhToan1.txtPhanTramCK.EditValue = ucPhieuInfo1._PhieuClinic.PhanTramChietKhau;
                    // For stores whose name contains this marker, the discount, amount to pay and
                    // change are passed through CommonLib.Round with -3, while the amount the
                    // customer gave is shown as stored. The transfer and cash fields are filled
                    // only in the other branch.
                    if (GeneralLibs.LocalSettings.TenStoreUpper.Contains("NORRIVO"))
                    {
                        ucTongTienThanhToan1.txtTienChietKhau.EditValue = CommonLib.Round(ucPhieuInfo1._PhieuClinic.TienChietKhau, -3);
                        ucTongTienThanhToan1.txtTienThanhToan.EditValue = CommonLib.Round(ucPhieuInfo1._PhieuClinic.TienThanhToan, -3);
                        ucTongTienThanhToan1.txtTienKhachDua.EditValue = ucPhieuInfo1._PhieuClinic.TienKhachDua;
                        ucTongTienThanhToan1.txtTienTraLai.EditValue = CommonLib.Round(ucPhieuInfo1._PhieuClinic.TienTraLai, -3);
                    }
                    else
                    {
                        ucTongTienThanhToan1.txtTienChietKhau.EditValue = ucPhieuInfo1._PhieuClinic.TienChietKhau;
                        ucTongTienThanhToan1.txtTienThanhToan.EditValue = ucPhieuInfo1._PhieuClinic.TienThanhToan;
                        ucTongTienThanhToan1.txtTienKhachDua.EditValue = ucPhieuInfo1._PhieuClinic.TienKhachDua;
                        ucTongTienThanhToan1.txtTienTraLai.EditValue = ucPhieuInfo1._PhieuClinic.TienTraLai;
                        ucTongTienThanhToan1.txtTienChuyenKhoan.EditValue = ucPhieuInfo1._PhieuClinic.TienChuyenKhoan;
                        ucTongTienThanhToan1.txtTienMat.EditValue = ucPhieuInfo1._PhieuClinic.TienMat;
                    }

                    // Keeps the service the saved tax was assigned for and selects the stored tax
                    // rate in the tax combo. Both happen before the service picker is set to the
                    // saved service.
                    this._DichVuDaGanThue = ucPhieuInfo1._PhieuClinic.DichVuID;
                    ClinicManagement.HoaDonThue.ThueGiaoDien.ChonThue(this.cmbThueSuat, ucPhieuInfo1._PhieuClinic.ThueSuat);

                    this.cmbDichVu.EditValue = ucPhieuInfo1._PhieuClinic.DichVuID;
                }

                // At this point the voucher is still null for a new registration, because the
                // blank object is only created at the end of the else branch. This test therefore
                // still tells new from edit.
                if (ucPhieuInfo1._PhieuClinic != null)
                    this.SetEditState(EditState.Modifying);
                else
                {
                    this.SetEditState(EditState.CreatingNew);
                    // Without a booking, a blank patient is created. With a booking, the passed
                    // patient is selected as a revisit and the patient control becomes read-only.
                    if (_DatLichID == System.Guid.Empty)
                        ucBenhNhanInfo1._BenhNhan = Lists.DanhMucBenhNhan.NewDoiTuong();
                    else if (_DatLichID != System.Guid.Empty)
                    {
                        ucBenhNhanInfo1.cmbBenhNhan.EditValue = _BenhNhanID;
                        ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                        ucBenhNhanInfo1.SetReadOnly(true);
                    }

                    // Any passed patient, whether booked or not, is selected and locked the same
                    // way. The result is that a preset patient cannot be changed on a new voucher.
                    if (_BenhNhanID != System.Guid.Empty)
                    {
                        ucBenhNhanInfo1.cmbBenhNhan.EditValue = _BenhNhanID;
                        ucBenhNhanInfo1.rdoTaiKham.Checked = true;
                        ucBenhNhanInfo1.SetReadOnly(true);
                    }

                    FrmProgressBar.Status = "Đang tải danh sách phiếu đăng kí. Vui lòng chờ vài giây";
                    // The empty voucher is created last, so later steps and the save always have
                    // an object to fill.
                    ucPhieuInfo1._PhieuClinic = Lists.DanhMucPhieu.NewDoiTuong();
                }

                // Makes sure one visit type is always chosen, with new visit as the default.
                if ((!ucBenhNhanInfo1.rdoKhamMoi.Checked) && (!ucBenhNhanInfo1.rdoTaiKham.Checked) &&
                    (!ucBenhNhanInfo1.rdoKhamTheoHen.Checked) && (!ucBenhNhanInfo1.rdoKhamCapCuu.Checked))
                {
                    ucBenhNhanInfo1.rdoKhamMoi.Checked = true;
                }

                // The count and millilitre editors can be typed in only while the matching "yes"
                // option is checked.
                this.spinSoDieu.Properties.ReadOnly = !this.rdoHutThuoc_Co.Checked;
                this.spinSoML.Properties.ReadOnly = !this.rdoRuou_Co.Checked;


                // The discount percentage uses the Money format; all the other amount fields use
                // the Integer format.
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienGiaLe, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtPhanTramCK, TextFormatType.Money);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienChietKhau, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienThanhToan, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienKhachDua, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienTraLai, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienChuyenKhoan, TextFormatType.Integer);
                FrmBase.FormatTextEdit(ucTongTienThanhToan1.txtTienMat, TextFormatType.Integer);
                // Puts the cursor in the patient code field so entry can start there.
                ucBenhNhanInfo1.Select();
                ucBenhNhanInfo1.txtMa.Select();
                ucBenhNhanInfo1.txtMa.Focus();

                // The captions depend on whether the local setting allows taking payment during
                // registration.
                if (GeneralLibs.LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy != DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    this.btnSinhPhieuThu.Text = "Thu tiền";
                    this.btnXoaPhieuThu.Text = "Bỏ thu tiền";
                }
                else
                {
                    this.btnSinhPhieuThu.Text = "Sinh phiếu thu";
                    this.btnXoaPhieuThu.Text = "Xóa phiếu thu";
                }

                // The remove button is shown only to users who have the DELETE right on
                // FrmEditPhieuThu.
                this.btnXoaPhieuThu.Visible = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditPhieuThu", CustomSecurity.Right.DELETE);

                // The clinical group and the cover print button are shown only when the store name
                // contains this marker; otherwise both are hidden.
                if (LocalSettings.TenStoreUpper.Contains("BRISANIA"))
                {
                    this.groupControlLamSang.Visible = true;
                    this.groupControlLamSang.BringToFront();

                    btnPrintBiaSKB.Visible = true;
                }
                else
                {
                    this.groupControlLamSang.Visible = false;
                    btnPrintBiaSKB.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Called whether or not the progress bar was started at the top.
                FrmProgressBar.FinishShowProgress();
            }

            try
            {
                // An exception thrown by Save skips the receipt and the close, and it is shown and
                // logged by the catch below.
                if (_AutoSave)
                {
                    this.Save();
                }
                if (_AutoThuTien)
                {
                    // The receipt is created for the voucher object as it stands after loading, or
                    // after the save when auto-save is on.
                    SinhPhieuThu(ucPhieuInfo1._PhieuClinic, "Thu tiền khám");
                }

                if (_AutoSave)
                {
                    // An auto-saved form closes and releases itself as soon as it has loaded.
                    this.Close();
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {

            }
        }
        #endregion Events
        /// <summary>
        /// Override of the base form's validation. A missing service is reported by throwing a
        /// CustomException of type LackOfInputInfo, which reaches the caller. Each user control's
        /// own check returns false to stop the save.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            try
            {
                // EditValue is cast straight to Guid. A null value or an empty Guid both count as
                // no service chosen, and the picker gets focus before the exception is thrown.
                if (cmbDichVu.EditValue == null || (System.Guid)cmbDichVu.EditValue == System.Guid.Empty)
                {
                    cmbDichVu.Focus();
                    throw new CustomException("Chưa điền loại khám bệnh", ExceptionType.LackOfInputInfo);
                }

                bool temp = true;

                // The checks run in the order patient, voucher, payment, and the first one that
                // fails ends validation with false. True is returned only when all three pass.
                if (ucBenhNhanInfo1.CheckFullinfo() == false) return false;
                if (ucPhieuInfo1.CheckFullinfo() == false) return false;
                if (ucTongTienThanhToan1.CheckFullinfo() == false) return false;

                return temp;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
