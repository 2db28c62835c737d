/*
 * Event handlers and helpers for the registration form: opening another registration or a
 * FrmEditPhieuChiDinh form, asking to save on close, removing the payment mark or voucher, filling
 * patient fields from a scanned card string, filling a Word template, and keeping BMI and the
 * habit spinners in step with their inputs. Most handlers catch their own exceptions and report
 * them through FrmExceptionNotifier or a MessageBox. The handlers read and write the shared
 * ucBenhNhanInfo1 and ucPhieuInfo1 controls and branch on _EditState. The template print stores
 * the temp document path in _PathStore, and process_Exited deletes that file once the opened
 * viewer process ends.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;
using Spire.Doc;
using ClinicManagement.BasicForm;

namespace ClinicManagement
{
    public partial class FrmEditPhieuDangKyKham_V2 : FrmBaseEditClinic
    {
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a separate, blank form of the same voucher type; this form stays open with
                // its own state.
                FrmEditPhieuDangKyKham_V2 frm = new FrmEditPhieuDangKyKham_V2(null, _LoaiPhieu);

                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSinhPhieuChiDinhYeuCau_Click(object sender, EventArgs e)
        {
            try
            {
                // The voucher type comes from the list by its code; its result is passed on
                // unchecked.
                LoaiPhieu loaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PCĐBS");
                // The new form takes the current patient's ID and the insurance checkbox state, so
                // a patient must already be loaded in ucBenhNhanInfo1 or the exception is reported
                // below.
                FrmEditPhieuChiDinh frm = new FrmEditPhieuChiDinh(null, loaiPhieu, ucBenhNhanInfo1._BenhNhan.ID, ucPhieuInfo1.chkDungBHYT.Checked, Guid.Empty);
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void FrmEditPhieuDangKyKham_V2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while the form is creating or modifying; in view state the
            // form closes without asking.
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (MessageBox.Show("Phiếu chỉ định này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        // CheckFullInfo signals missing data by throwing, so a failed check shows
                        // its message and cancels the close, leaving the user on the form to fix
                        // it. Answering No closes without saving.
                        CheckFullInfo();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        e.Cancel = true;
                        return;
                    }

                    Save();
                }
            }
        }

        private void txtQRCodeBHYT_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void btnXoaPhieuThu_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a visit that is already stored (non-empty ID) can have its payment removed.
                if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                {
                    // Two modes: with vouchers allowed at registration, the linked voucher is
                    // found and deleted; otherwise only the paid flag and ThuNgan2ID on the visit
                    // itself are cleared.
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.DuocPhep)
                    {
                        DanhSachChungTu dsChungTu = new DanhSachChungTu();
                        // Vouchers are looked up by their Clinic_PhieuID reference to this visit;
                        // only the first match is deleted, and with none found nothing happens.
                        dsChungTu.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);

                        ChungTu chungTu = null;
                        if (dsChungTu.Count > 0)
                            chungTu = dsChungTu[0];

                        if (chungTu != null)
                        {
                            if (MessageBox.Show("Bạn có chắc chắn muốn xóa phiếu thu?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The note with the form's code is appended to the description and
                                // written to the database before the voucher is deleted.
                                chungTu.DienGiai += string.Format(" - xóa trực tiếp trong PĐK {0}", ucPhieuInfo1.txtMa.Text);
                                chungTu.Update2DB();
                                chungTu.DeleteFromDB();

                                // The voucher is already gone here, so the form shows the visit
                                // unpaid before the visit is saved; if that save fails, the error
                                // is shown and a later save of the form stores it unpaid.
                                try
                                {
                                    ucPhieuInfo1._PhieuClinic.DaThuTien = false;
                                    ucPhieuInfo1.chkDaThuTien.Text = "Đã thu tiền";

                                    // The chained assignment unticks the paid checkbox and
                                    // disables the remove button; the next line then enables the
                                    // button that creates a voucher.
                                    btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked = false;
                                    btnSinhPhieuThu.Enabled = !ucPhieuInfo1.chkDaThuTien.Checked;
                                    ucPhieuInfo1._PhieuClinic.UpdateToDB();
                                }
                                catch (Exception ex)
                                {
                                    FrmExceptionNotifier.ShowAndLog(ex);
                                }
                            }
                        }
                    }
                    else
                    {
                        // No voucher is touched in this mode, and no confirmation is asked; the
                        // visit is written straight away.
                        ucPhieuInfo1._PhieuClinic.DaThuTien = false;
                        ucPhieuInfo1._PhieuClinic.ThuNgan2ID = Guid.Empty;
                        ucPhieuInfo1._PhieuClinic.UpdateToDB();

                        btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked = false;
                        btnSinhPhieuThu.Enabled = !ucPhieuInfo1.chkDaThuTien.Checked;
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private void btnReadInfo_Click(object sender, EventArgs e)
        {
            // A blank scan box does nothing, and the patient fields stay as they are.
            if (txtQRCodeBHYT.Text.Trim() == "")
                return;

            string temp = txtQRCodeBHYT.Text;

            string SoBHYT = "";
            string HoTen = "";
            string NgaySinh = "";
            string GioiTinh = "";
            string DiaChi = "";
            string SoCCCD = "";

            try
            {
                string[] arr = temp.Split('|');
                // A string ending in "|$" is read as an insurance card: [0] number, [1] hex-coded
                // name, [2] birth date, [3] gender code, [4] hex-coded address. Anything else is
                // read as a citizen ID card: [0] ID number, [2] name, [3] birth date, [4] gender
                // text, [5] address.
                if (temp.Trim().EndsWith("|$"))
                {
                    SoBHYT = arr[0];
                    HoTen = CommonLib.HextoString(arr[1]);

                    NgaySinh = arr[2];
                    // Only the last four characters are kept as the year, e.g. "15081985" gives
                    // "1985"; a date shorter than four characters throws and lands in the catch
                    // below.
                    NgaySinh = NgaySinh.Substring(NgaySinh.Length - 4, 4);

                    GioiTinh = arr[3];
                    // Codes "1" and "2" map to the two gender labels; any other code is kept as
                    // its raw text.
                    if (GioiTinh.Trim() == "1")
                        GioiTinh = "Nam";
                    else if (GioiTinh.Trim() == "2")
                        GioiTinh = "Nữ";

                    DiaChi = "";
                    try
                    {
                        DiaChi = CommonLib.HextoString(arr[4]);
                    }
                    catch (Exception)
                    {
                        // When field [4] cannot be decoded, the address is taken from field [15]
                        // instead; if that also fails, the outer catch reports the card as
                        // unreadable.
                        DiaChi = CommonLib.HextoString(arr[15]);
                    }

                }
                else
                {
                    SoCCCD = arr[0];
                    HoTen = arr[2];

                    NgaySinh = arr[3];
                    NgaySinh = NgaySinh.Substring(NgaySinh.Length - 4, 4);

                    // On the ID card any value other than exactly "Nam" becomes "Nữ".
                    if (arr[4] == "Nam")
                        GioiTinh = "Nam";
                    else
                        GioiTinh = "Nữ";

                    DiaChi = arr[5];
                }

                // An insurance card's number replaces the insurance number shown, and a citizen ID
                // card's number the ID card number shown; each leaves the other number as typed.
                if (SoBHYT != "")
                    ucBenhNhanInfo1.txtSoTheBHYT.Text = SoBHYT;
                if (SoCCCD != "")
                    ucBenhNhanInfo1.txtCCCD.Text = SoCCCD;

                // When creating, name, gender and address are filled only while rdoTaiKham is
                // unchecked, and the birth year is not applied in this branch.
                if (_EditState == EditState.CreatingNew)
                {
                    if (!ucBenhNhanInfo1.rdoTaiKham.Checked)
                    {
                        ucBenhNhanInfo1.txtTen.Text = HoTen;

                        ucBenhNhanInfo1.cmbGioiTinh.EditValue = GioiTinh;
                        ucBenhNhanInfo1.txtDiaChi.Text=DiaChi;

                    }


                }
                else if (_EditState == EditState.Modifying)
                {
                    // When modifying, existing data is overwritten only after the user confirms.
                    if (MessageBox.Show("Phiếu này đang ở trạng thái sửa.\nBạn có muốn cập nhật lại: họ tên, tuổi, năm sinh, địa chỉ của bệnh nhân theo thông tin BHYT không?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Only the birth year is read from the card; a stored date of that year is kept.
                        if (ucBenhNhanInfo1.dateNgaySinh.DateTime.Year != Convert.ToInt32(NgaySinh))
                            ucBenhNhanInfo1.dateNgaySinh.DateTime = new DateTime(Convert.ToInt32(NgaySinh), 1, 1);
                        ucBenhNhanInfo1.txtTen.Text = HoTen;

                        ucBenhNhanInfo1.cmbGioiTinh.EditValue = GioiTinh;
                        ucBenhNhanInfo1.txtDiaChi.Text = DiaChi;

                    }
                }

            }
            catch (Exception)
            {
                // Parsing happens before any field is written, so a malformed string leaves the
                // form unchanged apart from this message.
                MessageBox.Show("Lỗi khi đọc thẻ: không dịch được thông tin thẻ!");
                return;
            }


        }

        private void btnPrintBiaSKB_Click(object sender, EventArgs e)
        {

            try
            {
                this.CreateWordTemplate();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private bool CreateWordTemplate()
        {

            try
            {


                string stFile = "";

                // The template is loaded from the FileExcelMau folder under CommonLib.ThuMucGoc.
                stFile = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauBiaSoKhamBenh.doc";

                if (stFile.ToUpper().EndsWith(".DOC"))
                {

                    DateTime now = DateTime.Now;

                    Document document = new Document();
                    document.LoadFromFile(stFile);

                    try
                    {
                        // Each placeholder has its own try so that one failed replacement still
                        // lets the others run; the arguments ask Spire.Doc for a case-insensitive,
                        // whole-word match.
                        document.Replace("[HOTENBN]", ucBenhNhanInfo1.txtTen.Text.Trim().ToUpper(), false, true);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        document.Replace("[MABN]", ucBenhNhanInfo1.txtMa.Text.Trim(), false, true);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        document.Replace("[NAMSINH]", ucBenhNhanInfo1.dateNgaySinh.DateTime.Year.ToString(), false, true);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        document.Replace("[GIOITINH]", ucBenhNhanInfo1.cmbGioiTinh.Text.Trim(), false, true);
                    }
                    catch (Exception)
                    {

                    }

                    try
                    {
                        document.Replace("[DIACHI]", ucBenhNhanInfo1.txtDiaChi.Text.Trim(), false, true);
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        document.Replace("[DIENTHOAI]", ucBenhNhanInfo1.txtDienTHoai.Text.Trim(), false, true);
                    }
                    catch (Exception)
                    {
                    }

                    // A new GUID file name in the temp folder keeps each print in its own file, so
                    // one already open in a viewer is not overwritten.
                    _PathStore = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".doc");
                    // Path of the temporary file.  
                    //  save to the temporary file.  
                    document.SaveToFile(_PathStore);

                    // Open the file by the desktop's associated program.  
                    Process p = System.Diagnostics.Process.Start(_PathStore);
                    // Process.Start on a document goes through the shell and can return null when
                    // no new process is started; then no Exited handler is attached and the temp
                    // file is not deleted by this code.
                    if (p != null)
                    {
                        p.EnableRaisingEvents = true;
                        p.Exited += process_Exited;
                    }

                }

            }
            catch (Exception exx)
            {
                // This exact message text is taken to mean the template file is absent, and the
                // user is told to run the template-file update from the System tab; any other
                // error shows its own message.
                if (exx.Message == "Current file path is not exits.")
                    MessageBox.Show("Chưa có file mẫu, cần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                else
                    MessageBox.Show(exx.Message);
                return false;

            }



            return false;

        }

        private void process_Exited(object sender, EventArgs e)
        {
            try
            {
                // The path is read back from the process's StartInfo rather than _PathStore, so a
                // later print that changes _PathStore does not redirect this deletion.
                string path = ((Process)sender).StartInfo.FileName;
                if (File.Exists(path))
                {
                    // A failed delete, for example while the file is still locked, is ignored and
                    // the file stays in the temp folder.
                    File.Delete(path);
                }
            }
            catch (Exception)
            {
            }


        }

        private void groupControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void trkVAS_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only a TrackBarViewInfo exposes ThumbBounds; with any other view info nothing is
                // drawn.
                TrackBarViewInfo vi = trkVAS.GetViewInfo() as TrackBarViewInfo;
                if (vi == null) return;

                Rectangle thumbRect = vi.ThumbBounds;

                // Giá trị hiện tại
                string valueText = trkVAS.Value.ToString();

                using (Font f = new Font("Arial", 12, FontStyle.Bold))
                {
                    // The value is drawn 20 pixels above the thumb's top edge, so it follows the
                    // thumb as it moves.
                    e.Graphics.DrawString(valueText, f, Brushes.Red,
                        new Point(thumbRect.X, thumbRect.Y - 20)); // đặt phía trên thumb
                }
            }
            catch (Exception)
            {
            }
        }

        private void rdoHutThuoc_Co_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The cigarette-count spinner is editable only while the "yes" option is checked,
                // and becomes read-only as soon as it is unchecked.
                this.spinSoDieu.Properties.ReadOnly = !this.rdoHutThuoc_Co.Checked;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void rdoRuou_Co_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same rule for the millilitre spinner and the alcohol "yes" option.
                this.spinSoML.Properties.ReadOnly = !this.rdoRuou_Co.Checked;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private decimal BMICalculate()
        {
            try
            {
                // Height is entered in centimetres and divided by 100 to give metres.
                decimal heightMeter = CommonLib.ConvertToDecimal(this.txtChieuCao.EditValue) / 100;
                decimal weightKg = CommonLib.ConvertToDecimal(this.txtCanNang.EditValue);
                // A zero or negative height returns 0 instead of dividing by zero. Example: 170 cm
                // and 65 kg give 65 / (1.7 × 1.7) = 22.49…, which is passed to CommonLib.Round
                // with 1.
                if (heightMeter > 0)
                {
                    decimal BMI;
                    BMI = weightKg / (heightMeter * heightMeter);

                    return CommonLib.Round(BMI, 1);

                }
                else
                    return 0;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return 0;
            }
        }

        private void txtChieuCao_EditValueChanged(object sender, System.EventArgs e)
        {
            // Both height and weight changes recompute BMI from the current values of both fields,
            // so either edit keeps txtBMI current.
            this.txtBMI.EditValue = this.BMICalculate();
        }

        private void txtCanNang_EditValueChanged(object sender, System.EventArgs e)
        {
            this.txtBMI.EditValue = this.BMICalculate();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
