/*
 * Lets a user pick an imaging or endoscopy report type from one of three button menus, fills the
 * matching Word template with patient, clinic and doctor data, saves it under a timestamped name,
 * and opens it in the system's default program for editing. Every menu handler funnels into
 * CreateFileExcel_SieuAm with a fixed key, which must match a case in its switch. When the editor
 * process exits, process_Exited reopens the saved file, collects the text between "<!" and "!>"
 * marker lines, and FormatKetLuan strips heading words before GetKetLuan hands the result out.
 * _BenhNhan and _BacSiKham must be set by the host before a menu item is clicked; otherwise only
 * an error message and CheckInputError result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using Spire.Doc;
using System.IO;

namespace ListForms._raldeDor
{
    public partial class UcSinhFileMauMacDinh : UserControl
    {
        /// <summary>
        /// Bệnh nhân chuẩn đoán để lưu lên trên tên file kết quả
        /// </summary>
        public Lists.BenhNhan _BenhNhan = null;
        /// <summary>
        /// Thông tin bác sỹ khám -> Thể hiện trên dữ liệu
        /// </summary>
        public string _BacSiKham = "";
        public GeneralLibs.EditState _EditState = GeneralLibs.EditState.Saved;
        /// <summary>
        /// kết luận được chép ngược vào đây, sẽ chép sang panel kết luận
        /// </summary>
        public string _KetLuan = "";
        /// <summary>
        /// Path of the generated report that process_Exited reads. It is written before the editor
        /// starts and again by each editor's Exited lambda just before the file is parsed.
        /// </summary>
        public string _PathStore = "";

        /// <summary>
        /// Handler types for the four events below; the host subscribes to receive errors, file
        /// paths, the extracted conclusion and the order-slip button click.
        /// </summary>
        public delegate void CheckInputErrorHandler(string error);
        public delegate void SinhPhieuChiDinhClinkHandler();
        public delegate void CreateExcelFileSuccessedHandler(string pathFile);
        public delegate void GetKetLuanHandler(string ketLuan);

        /// <summary>
        /// Raised with the same text shown in the message box when the patient or the examining
        /// doctor is missing, before any file is touched.
        /// </summary>
        [Description("Gọi ra khi click vào button cận lâm sàng của 1 thông tư xác định")]
        public event CheckInputErrorHandler CheckInputError;
        /// <summary>
        /// Receives the full path of the saved .doc report, raised after saving and before the
        /// editor is launched.
        /// </summary>
        public event CreateExcelFileSuccessedHandler CreateExcelFileSuccessed;
        /// <summary>
        /// Raised after the editor exits with the trimmed conclusion text; it can be an empty
        /// string when no marked block was found or reading failed.
        /// </summary>
        public event GetKetLuanHandler GetKetLuan;
        /// <summary>
        /// Raised with no arguments by the order-slip button; this control does nothing else for
        /// that button.
        /// </summary>
        public event SinhPhieuChiDinhClinkHandler SinhPhieuChiDinhClink;
        

        public UcSinhFileMauMacDinh()
        {
            // Builds the three buttons and the three context menus and wires every menu item's
            // Click to the handlers in this class.
            InitializeComponent();
        }

        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
               
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        public void SinhSo()
        {
            try
            {
                String ts = CommonLib.TaoTienToSoPhieuClinicTheoChuan("BN");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Each of the three buttons opens its own menu anchored at the button's top-left corner
        /// (Point 0,0 in button coordinates), so the menu appears over the button itself.
        /// </summary>
        private void btnSieuAm_Click(object sender, EventArgs e)
        {
            contextSieuAm.Show(btnSieuAm, new Point(0, 0));
        }

        private void btnNoiSoi_Click(object sender, EventArgs e)
        {
            contextNoiSoi.Show(btnNoiSoi, new Point(0, 0));
        }

        private void btnXQuang_Click(object sender, EventArgs e)
        {
            contextChupChieu.Show(btnXQuang, new Point(0, 0));
        }

        /// <summary>
        /// Each menu handler passes one fixed key to CreateFileExcel_SieuAm and sets Enabled to the
        /// negation of its result; that method returns false on every path, so the control ends up
        /// enabled.
        /// </summary>
        private void toolStripSiêuÂm4D_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAm4D");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The item labelled as 4D for a large fetus uses the key SieuAm4D12Tuan and so the
        /// MacDinhSieuAm4D12Tuan.doc template.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAm4D12Tuan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDuoi6Tuan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmThaiSom");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuAmThaiDonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDonThuong");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuAmThaiDoiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmChamVelletixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmChamVelletix");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmOBungNuTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNuTreEm");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmOBungNuTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNuTruongThanh");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmOBungNamTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNamTreEm");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmOBungNamTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNamTruongThanh");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmTửCungPhầnPhuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The uterus and adnexa item maps to the template file MacDinhSieuAmMangTuCung.doc
                // in the switch.
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmTuCungPhanPhu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmVúToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmVu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmTuyếnGiápToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmTuyenGiap");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmMạchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmMach");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy items reuse the same generator; their keys only select a different template
        /// file.
        /// </summary>
        private void soiCổTửCungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiCoTuCung");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void soiDạDàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiDaDay");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void soiTaiMũiHọngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiTaiMuiHong");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void soiTaiMũiHọngNHIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiTaiMuiHongNhi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The item labelled as rectum endoscopy passes SoiTrucTrang, which the switch maps to
        /// MacDinhSoiDaiTrucTrang.doc.
        /// </summary>
        private void soiĐạiTràngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiTrucTrang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void soiThựcQuảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SoiThucQuan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The menu text says 12 weeks while the key is SieuAmThaiDon12Thang; the key, not the
        /// text, must match the switch case.
        /// </summary>
        private void toolStripMenuItemTHaiDon12Thang_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDon12Thang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmTinhHoànToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmTinhHoan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuÂmTimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmTim");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void sIêuÂmHạchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmHach");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void sIêuÂmMàngPhôiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmMangPhoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void siêuAmKhớptoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("SieuAmKhop");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void toolStripXQuang_Click(object sender, EventArgs e)
        {
            try
            {
                // The imaging menu's two items go through the same method as the ultrasound items,
                // with keys ChupXQuang and ChupCongHuongTu.
                this.Enabled = !CreateFileExcel_SieuAm("ChupXQuang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void toolStripCongHuongTu_Click(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = !CreateFileExcel_SieuAm("ChupCongHuongTu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// LOẠI SIÊU ÂM: SieuAmKhop,SieuAmMangPhoi,SieuAmHach,SieuAmTim,SieuAmMach,SieuAm4D,
        /// SieuAmTuCungPhanPhu,SieuAmVu,SieuAmTinhHoan,SieuAmTuyenGiap, SoiCoTuCung, SoiThucQuan,SoiDaDay,
        /// SoiTrucTrang, SoiTaiMuiHong
        /// </summary>
        /// <param name="loaiSieuAm"></param>
        private bool CreateFileExcel_SieuAm(string loaiSieuAm)
        {
            string error = "";
            // The patient is checked before the doctor, so with both missing only the patient
            // message is shown and raised.
            if (_BenhNhan == null)
            {
                error = "Chưa có thông tin bệnh nhân";
                MessageBox.Show(error);
                //Hiển thị thông báo
                if (CheckInputError != null)
                    this.CheckInputError(error);
                return false;
            }

            // Only the empty string is rejected here; a null value passes and later produces just
            // "BS. " in the [BACSY] replacement.
            if (_BacSiKham == "")
            {
                error = "Chưa có thông tin bác sĩ khám";
                MessageBox.Show(error);
                if (CheckInputError != null)
                    this.CheckInputError(error);
                return false;
            }


            try
            {
                //Kiểm tra file mẫu đã tồn tại chưa   
                string filesieuam = "";
                // Maps the key to a template path under CommonLib.ThuMucGoc\FileExcelMau. There is
                // no default case, so an unknown key leaves filesieuam empty.
                switch (loaiSieuAm)
                {
                    case "ChupXQuang": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhChupXQuang.doc"; break;
                    case "ChupCongHuongTu": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhChupCongHuongTu.doc"; break;

                    case "SieuAm4D": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAm4D.doc"; break;
                    case "SieuAm4D12Tuan": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAm4D12Tuan.doc"; break;
                    case "SieuAmChamVelletix": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmChamVelletix.doc"; break;
                    case "SieuAmHach": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmHach.doc"; break;
                    case "SieuAmKhop": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmKhop.doc"; break;
                    case "SieuAmMach": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmMach.doc"; break;
                    case "SieuAmMangPhoi": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmMangPhoi.doc"; break;
                    case "SieuAmTuCungPhanPhu": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmMangTuCung.doc"; break;
                    case "SieuAmOBungNamTruongThanh": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmOBungNamTruongThanh.doc"; break;
                    case "SieuAmOBungNamTreEm": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmOBungNamTreEm.doc"; break;
                    case "SieuAmOBungNuTruongThanh": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmOBungNuTruongThanh.doc"; break;
                    case "SieuAmOBungNuTreEm": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmOBungNuTreEm.doc"; break;
                    case "SieuAmThaiDoi": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmThaiDoi.doc"; break;
                    case "SieuAmThaiSom": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmThaiSom.doc"; break;
                    case "SieuAmThaiDuoi6Tuan": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmThaiDuoi6Tuan.doc"; break;
                    case "SieuAmThaiDon12Thang": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmThaiDon12Thang.doc"; break;
                    case "SieuAmThaiDonThuong": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmThaiDonThuong.doc"; break;
                    case "SieuAmTim": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmTim.doc"; break;
                    case "SieuAmTinhHoan": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmTinhHoan.doc"; break;
                    case "SieuAmTuyenGiap": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmTuyenGiap.doc"; break;
                    case "SieuAmVu": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSieuAmVu.doc"; break;
                    case "SoiCoTuCung": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiCoTuCung.doc"; break;
                    case "SoiDaDay": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiDaDay.doc"; break;
                    case "SoiTrucTrang": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiDaiTrucTrang.doc"; break;
                    case "SoiTaiMuiHong": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiTaiMuiHong.doc"; break;
                    case "SoiTaiMuiHongNhi": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiTaiMuiHongNhi.doc"; break;
                    case "SoiThucQuan": filesieuam = CommonLib.ThuMucGoc + "\\FileExcelMau\\MacDinhSoiThucQuan.doc"; break;
                }
                //Tạo tên file kết quả
                string filepath = "";

                // Every mapped template ends in .doc, so only an unknown key skips this block;
                // then filepath stays empty and that empty path is what CreateExcelFileSuccessed
                // receives.
                if (filesieuam.ToUpper().EndsWith(".DOC"))
                {
                    // Results go to a KetQua folder under the same root as the templates, created
                    // on first use.
                    filepath = CommonLib.ThuMucGoc + "\\KetQua";
                    if (!Directory.Exists(filepath))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(filepath);
                    }                    

                    DateTime now = DateTime.Now;
                    // Parts are not zero-padded; a time of 14:07:09.042 becomes "14h7p9_42" after
                    // the day, month and year joined by underscores.
                    string ngaythangnam = String.Format("{0}_{1}_{2} {3}h{4}p{5}_{6}", now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, now.Millisecond);
                    // The patient's name is used as-is in the file name; a name containing
                    // characters not allowed in a path makes the FileStream constructor throw,
                    // which the outer catch shows in a message box.
                    filepath = filepath + "\\" + _BenhNhan.Ten + "_" + ngaythangnam + "_" + loaiSieuAm + ".doc";

                    // FileMode.Create overwrites any file with the same name; the millisecond
                    // stamp makes two reports for the same patient and type share a name only if
                    // created in the same millisecond.
                    FileStream fs = new FileStream(filepath, FileMode.Create);
                    Document document = new Document();
                    // The template is loaded into memory; the result is written to the separate
                    // stream opened above, so the template file itself is never modified.
                    document.LoadFromFile(filesieuam);

                    // Each placeholder is replaced case-insensitively as a whole word inside its
                    // own try, so one failing value, such as a null config string, leaves that
                    // placeholder in place and the rest still get filled.
                    try { document.Replace("[TENCONGTY]", Config.TenDoanhNghiep.ToUpper(), false, true); } catch (Exception ex) { }
                    try { document.Replace("[DIACHICONGTY]", Config.DiaChi, false, true); } catch (Exception ex) { }
                    try { document.Replace("[DIENTHOAICONGTY]", Config.DienThoai, false, true);  } catch (Exception ex) { }
                    try { document.Replace("[MABENHNHAN]", _BenhNhan.Ma, false, true);  } catch (Exception ex) { }
                    try { document.Replace("[HOTEN]", _BenhNhan.Ten, false, true); } catch (Exception ex) { }
                    try { document.Replace("[TUOI]", _BenhNhan.Tuoi.ToString(), false, true); } catch (Exception ex) { }
                    // Only the birth year is written, taken from the date part of NgaySinh.
                    try { document.Replace("[NAMSINH]", _BenhNhan.NgaySinh.Date.Year.ToString(), false, true); } catch (Exception ex) { }
                    try { document.Replace("[GIOITINH]", _BenhNhan.GioiTinh, false, true); } catch (Exception ex) { }
                    try { document.Replace("[DIACHI]", _BenhNhan.DiaChi, false, true); } catch (Exception ex) { }
                    try { document.Replace("[DTHOAI]", _BenhNhan.DienThoai, false, true); } catch (Exception ex) { }
                    try { document.Replace("[BACSY]", "BS. " + _BacSiKham, false, true); } catch (Exception ex) { }

                    try
                    {
                        // The date text comes from CommonLib in its standard format; if building
                        // or replacing it fails, [NGAYTHANHNAM] stays in the document and saving
                        // continues.
                        String ts = CommonLib.TaoNgayThangNamChuan();
                        document.Replace("[NGAYTHANHNAM]", ts, false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    // The document is saved in the binary .doc format to the stream, and closing
                    // it releases the file handle so the editor launched next can open the file.
                    document.SaveToFile(fs, FileFormat.Doc);
                    fs.Close();
                }

                // Raised with the path of the saved file before the editor is launched.
                if (CreateExcelFileSuccessed != null)
                    this.CreateExcelFileSuccessed(filepath);
                //Tạo file thành công thì mở file đó lên                
                try
                {
                    // Set before the editor starts. Each editor's exit restores its own path, so
                    // process_Exited reads back the file that editor opened.
                    _PathStore = filepath;
                    // A per-call copy of the path, captured by the Exited lambda, so each editor's
                    // exit restores the path of the file that editor opened.
                    string pathOfProcess = filepath;
                    // Opens the file with its associated program through the shell. When no new
                    // process is started the call returns null, no Exited hook is attached, and no
                    // conclusion is read back for that file.
                    Process process = Process.Start(filepath);
                    if (process != null)
                    {
                        process.EnableRaisingEvents = true;
                        // Exited fires only because EnableRaisingEvents is set. Without a
                        // SynchronizingObject it runs on a thread-pool thread, so GetKetLuan
                        // subscribers are called off the UI thread.
                        process.Exited += (s, ev) => { _PathStore = pathOfProcess; process_Exited(s, ev); };
                    }
                }
                catch (Exception ex)
                {
                    // A failure whose message equals this exact text is shown as a hint to run the
                    // template update from the System tab; any other message is shown as-is.
                    if (ex.Message == "Current file path is not exits.")
                        MessageBox.Show("Chưa có file mẫu, cần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                    else
                        MessageBox.Show(ex.Message);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Catches failures from folder creation, file creation, template loading or
                // saving, with the same message mapping as the inner catch.
                if (ex.Message == "Current file path is not exits.")
                    MessageBox.Show("Chưa có file mẫu, cần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                else
                    MessageBox.Show(ex.Message);
                return false;
            }
            return false;
        }

        private void process_Exited(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Cleared first so a failed read leaves an empty conclusion rather than text
                    // from an earlier report.
                    _KetLuan = "";
                    Document document = new Document();
                    // _PathStore was just set by the Exited lambda to the file this editor had
                    // open, so the edited version on disk is read.
                    document.LoadFromFile(_PathStore);
                    string line = "";
                    // The whole document is flattened to plain text and read line by line; each
                    // line is trimmed before the marker checks.
                    string aa = document.GetText();
                    StringReader file = new StringReader(aa);
                    bool check = false;
                    // Any failure while reading or parsing lands in the inner catch, which keeps
                    // whatever was collected so far and lets the finally block run.
                    while ((line = file.ReadLine().Trim()) != null)
                    {
                        // A line starting with "<!" opens a block and a line starting with "!>"
                        // closes it; several blocks in one document are concatenated in order.
                        if (line.ToUpper().StartsWith("<!"))
                            check = true;
                        else if (line.ToUpper().StartsWith("!>"))
                        {
                            check = false;
                        }
                        // The flag is tested after the marker check, so the opening "<!" line is
                        // itself collected while the "!>" line is not; FormatKetLuan later strips
                        // the marker and heading from that first line.
                        if (check)
                        {
                            if (line.Trim() != "")
                            {
                                // Blank lines are dropped, and every kept line ends with CRLF. For
                                // lines "<!Kết luận:", "Gan to", "" and "!>", this builds "<!Kết
                                // luận:\r\nGan to\r\n".
                                _KetLuan = _KetLuan + line.Trim() + "\r\n";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            finally
            {
                // Runs whether or not reading succeeded; a formatting failure is ignored so the
                // event below is still raised.
                try
                {
                    this.FormatKetLuan();
                }
                catch (Exception ex)
                {

                }
                // Subscribers always get the trimmed text; continuing the example, "Gan to\r\n" is
                // delivered as "Gan to".
                if (this.GetKetLuan != null)
                 {                    
                     this.GetKetLuan(_KetLuan.Trim());
                 }
            }
        }

        /// <summary>
        /// Strips asterisks, the "&lt;!" marker and the conclusion, result and diagnosis headings
        /// in their spelling and case variants, in place on _KetLuan.
        /// </summary>
        private void FormatKetLuan()
        {
            _KetLuan = _KetLuan.Replace("*", "");
            _KetLuan = _KetLuan.Replace("* ", "");
            // Longer forms with a trailing colon or CRLF are removed before the bare heading,
            // otherwise removing "<!Kết luận" first would leave ":\r\n" at the start.
            _KetLuan = _KetLuan.Replace("<!\r\n", "");
            // In the running example "<!Kết luận:\r\nGan to\r\n" the capitalised form does not
            // match, and the lower-case form three lines below removes the heading, leaving "Gan
            // to\r\n".
            _KetLuan = _KetLuan.Replace("<!KẾT LUẬN:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết luận:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết Luận:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết luận:", "");
            _KetLuan = _KetLuan.Replace("<!Kết Luận:", "");
            _KetLuan = _KetLuan.Replace("<!KẾT LUẬN:", "");
            _KetLuan = _KetLuan.Replace("<!Kết luận\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết Luận\r\n", "");
            _KetLuan = _KetLuan.Replace("<!KẾT LUẬN\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết luận", "");
            _KetLuan = _KetLuan.Replace("<!Kết Luận", "");
            _KetLuan = _KetLuan.Replace("<!KẾT LUẬN", "");
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ:", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả:", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả:", "");
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán:", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán:", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán", "");
            // Removes a section heading that has no "<!" prefix, matched with its exact spacing
            // and numbering.
            _KetLuan = _KetLuan.Replace("III.  Chẩn đoán", "");
        }
        private void btnTaoPhieuChiDinh_Click(object sender, EventArgs e)
        {
            try
            {
                // The order slip itself is produced by the subscriber; with no subscriber the
                // click does nothing.
                if(this.SinhPhieuChiDinhClink != null)
                    this.SinhPhieuChiDinhClink();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
