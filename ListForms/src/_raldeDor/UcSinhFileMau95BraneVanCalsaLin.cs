/*
 * Lets the user pick an X-ray, ultrasound or endoscopy report type, fills the matching Word
 * template with the current patient's data and opens the result. The ultrasound and endoscopy
 * buttons only pop up a context menu. The X-ray button and every menu item call
 * CreateFileExcel_SieuAm with a fixed key string. That method checks the public _BenhNhan and
 * _BacSiKham fields, which the host sets, and maps the key to a template under
 * CommonLib.ThuMucGoc\FileExcelMau. It then writes a filled, timestamped copy into the KetQua
 * folder, raises CreateExcelFileSuccessed and opens the file. Input problems are reported both by
 * a message box and by the CheckInputError event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using BasicForms;
using Lists;
using GeneralLibs;
using Spire.Doc;
using System.IO;
using System.Diagnostics;

namespace ListForms._raldeDor
{
    public partial class UcSinhFileMau95BraneVanCalsaLin : UserControl
    {
        /// <summary>
        /// Patient whose data fills the template placeholders. The host must assign it before any
        /// report is requested, or generation stops with a message and CheckInputError.
        /// </summary>
        public BenhNhan _BenhNhan = null;
        /// <summary>
        /// Examining doctor's name. The shown code only checks it and never writes it into the
        /// document; an empty string blocks generation.
        /// </summary>
        public string _BacSiKham = "";
        public EditState _EditState = EditState.Undefined;

        public UcSinhFileMau95BraneVanCalsaLin()
        {
            InitializeComponent();
        }

        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {
                
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        public void SinhSo()
        {
            try
            {
                string lstrSL = CommonLib.TaoTienToSoPhieuClinicTheoChuan("BN");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnSieuAm_Click(object sender, EventArgs e)
        {
            // The point (0,0) is in the button's own coordinates, so the menu opens at the
            // button's top-left corner, not at the mouse position.
            contextSieuAm.Show(btnSieuAm, new Point(0, 0));
        }

        private void btnNoiSoi_Click(object sender, EventArgs e)
        {
            // Same placement rule as the ultrasound menu: the menu opens anchored at the button's
            // top-left corner.
            contextNoiSoi.Show(btnNoiSoi, new Point(0, 0));
        }

        private void btnXQuang_Click(object sender, EventArgs e)
        {
            try
            {
                // Every return in CreateFileExcel_SieuAm yields false, so this assignment sets
                // Enabled back to true after each attempt, whatever the outcome.
                Enabled = !CreateFileExcel_SieuAm("ChupXQuang");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// The menu handlers below all follow one pattern. The key string, not the menu text,
        /// chooses the template, and it must match a case label in CreateFileExcel_SieuAm exactly.
        /// </summary>
        private void siêuAmThaiDonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDonThuong");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuAmThaiDoiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDoi");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmChamVelletixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmChamVelletix");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmOBungNuTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNuTreEm");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmOBungNuTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNuTruongThanh");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmOBungNamTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNamTreEm");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmOBungNamTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmOBungNamTruongThanh");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmTửCungPhầnPhuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmTuCungPhanPhu");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmVúToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmVu");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmTuyếnGiápToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmTuyenGiap");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmMạchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmMach");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void soiCổTửCungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SoiCoTuCung");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void soiDạDàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SoiDaDay");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void soiTaiMũiHọngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SoiTaiMuiHong");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void soiĐạiTràngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SoiTrucTrang");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void soiThựcQuảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SoiThucQuan");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void toolStripMenuItemTHaiDon12Thang_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmThaiDon12Thang");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmTinhHoànToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmTinhHoan");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuÂmTimToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmTim");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void sIêuÂmHạchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmHach");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void sIêuÂmMàngPhôiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmMangPhoi");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void siêuAmKhớptoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("SieuAmKhop");
            }
            catch (Exception ex)
            { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Receives the same error text that was just shown in the message box.
        /// </summary>
        public delegate void CheckInputErrorHandler(string error);
        /// <summary>
        /// Raised only by the two input checks in CreateFileExcel_SieuAm. It fires after the modal
        /// message box has been dismissed.
        /// </summary>
        public event CheckInputErrorHandler CheckInputError;
        /// <summary>
        /// Checks the inputs, resolves the template for loaiSieuAm and saves a copy with the
        /// patient placeholders replaced. It then notifies subscribers and opens the copy. Errors
        /// from file, document or launch work are caught and shown as a message box.
        /// </summary>
        private bool CreateFileExcel_SieuAm(string loaiSieuAm)
        {
            string error = "";
            // The patient is checked before the doctor. If both are missing, only the patient
            // message and a single CheckInputError call are produced.
            if (_BenhNhan == null)
            {
                error = "Chưa có thông tin bệnh nhân";
                MessageBox.Show(error);
                if (CheckInputError != null) CheckInputError(error);
                return false;
            }
            // Only the empty string is compared here; a null name is not equal to "" and passes
            // this check.
            if (_BacSiKham == "")
            {
                error = "Chưa có thông tin bác sĩ khám";
                MessageBox.Show(error);
                if (CheckInputError != null) CheckInputError(error);
                return false;
            }

            try
            {
                string path = "";
                // Keys are case-sensitive literals, and an unknown key leaves path empty. Some
                // file names differ from their keys: SieuAmTuCungPhanPhu maps to
                // BraneVan95SieuAmMangTuCung.doc and SoiTrucTrang to
                // BraneVan95SoiDaiTrucTrang.doc. Renaming a template therefore means editing this
                // table.
                switch (loaiSieuAm)
                {
                    case "ChupXQuang": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95ChupXQuang.doc"; break;
                    case "SieuAmChamVelletix": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmChamVelletix.doc"; break;
                    case "SieuAmHach": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmHach.doc"; break;
                    case "SieuAmKhop": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmKhop.doc"; break;
                    case "SieuAmMach": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmMach.doc"; break;
                    case "SieuAmMangPhoi": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmMangPhoi.doc"; break;
                    case "SieuAmTuCungPhanPhu": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmMangTuCung.doc"; break;
                    case "SieuAmOBungNamTruongThanh": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmOBungNamTruongThanh.doc"; break;
                    case "SieuAmOBungNamTreEm": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmOBungNamTreEm.doc"; break;
                    case "SieuAmOBungNuTruongThanh": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmOBungNuTruongThanh.doc"; break;
                    case "SieuAmOBungNuTreEm": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmOBungNuTreEm.doc"; break;
                    case "SieuAmThaiDoi": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmThaiDoi.doc"; break;
                    case "SieuAmThaiDon12Thang": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmThaiDon12Thang.doc"; break;
                    case "SieuAmThaiDonThuong": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmThaiDonThuong.doc"; break;
                    case "SieuAmTim": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmTim.doc"; break;
                    case "SieuAmTinhHoan": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmTinhHoan.doc"; break;
                    case "SieuAmTuyenGiap": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmTuyenGiap.doc"; break;
                    case "SieuAmVu": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SieuAmVu.doc"; break;
                    case "SoiCoTuCung": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SoiCoTuCung.doc"; break;
                    case "SoiDaDay": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SoiDaDay.doc"; break;
                    case "SoiTrucTrang": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SoiDaiTrucTrang.doc"; break;
                    case "SoiTaiMuiHong": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SoiTaiMuiHong.doc"; break;
                    case "SoiThucQuan": path = CommonLib.ThuMucGoc + @"\FileExcelMau\BraneVan95SoiThucQuan.doc"; break;
                }
                string pathReal = "";
                // The extension test ignores case. When no key matched, path is empty, so document
                // creation is skipped and pathReal stays empty.
                if (path.ToUpper().EndsWith(".DOC"))
                {
                    pathReal = CommonLib.ThuMucGoc + @"\KetQua";
                    // The output folder is created on first use, so the first report on a fresh
                    // install does not fail on a missing directory.
                    if (!System.IO.Directory.Exists(pathReal))
                    {
                        System.IO.Directory.CreateDirectory(pathReal);
                    }
                    DateTime tempDate = DateTime.Now;
                    // Parts are not zero-padded. For example, 14 h 7 min 9 s 42 ms becomes
                    // "14h7p9_42", and day, month and year are joined with underscores the same
                    // way. The milliseconds keep two clicks within the same second from producing
                    // the same name.
                    string tempTimePart = String.Format("{0}_{1}_{2} {3}h{4}p{5}_{6}", tempDate.Day, tempDate.Month, tempDate.Year,
                                                        tempDate.Hour, tempDate.Minute, tempDate.Second, tempDate.Millisecond);
                    // The resulting name has the form <patient name>_<timestamp>_<key>.doc, with
                    // the patient name inserted as it is stored.
                    pathReal = pathReal + @"\" + _BenhNhan.Ten + "_" + tempTimePart + "_" + loaiSieuAm + ".doc";
                    // FileMode.Create makes a new file, or truncates an existing file with the
                    // same name. The file is opened here, before the template is read.
                    FileStream fileStream = new FileStream(pathReal, FileMode.Create);
                    Document doc = new Document();
                    // The template is read from the FileExcelMau path chosen above and is never
                    // written to; all edits go to the output stream.
                    doc.LoadFromFile(path);
                    try
                    {
                        // Replace(text, value, false, true) matches the bracketed placeholder
                        // case-insensitively and as a whole word. Each field has its own empty
                        // catch, so one failing replacement does not stop the others from being
                        // filled.
                        doc.Replace("[MABENHNHAN]", _BenhNhan.Ma, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        doc.Replace("[HOTEN]", _BenhNhan.Ten, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The age is written as its plain ToString text.
                        doc.Replace("[TUOI]", _BenhNhan.Tuoi.ToString(), false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Only the year of NgaySinh is written; the day and month of birth do not
                        // appear in the document.
                        doc.Replace("[NAMSINH]", _BenhNhan.NgaySinh.Date.Year.ToString(), false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        doc.Replace("[GIOITINH]", _BenhNhan.GioiTinh, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        doc.Replace("[DIACHI]", _BenhNhan.DiaChi, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        doc.Replace("[DTHOAI]", _BenhNhan.DienThoai, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The date text is produced by CommonLib when the file is generated, not
                        // taken from the patient record.
                        string tempNgaythangnam = CommonLib.TaoNgayThangNamChuan();
                        doc.Replace("[NGAYTHANHNAM]", tempNgaythangnam, false, true);
                    }
                    catch (Exception)
                    {
                    }
                    // Saves in the Word 97-2003 .doc format into the stream opened earlier.
                    // Closing the stream releases the file before it is opened below.
                    doc.SaveToFile(fileStream, FileFormat.Doc);
                    fileStream.Close();
                }

                // Subscribers receive the path before the document is launched. When no template
                // matched, they receive an empty string.
                if (CreateExcelFileSuccessed != null) CreateExcelFileSuccessed(pathReal);
                // Opens the saved file with the program associated with .doc files. With an empty
                // pathReal, Process.Start has no file name and throws, and the catch below reports
                // it.
                Process.Start(pathReal);

            }
            catch (Exception e)
            {
                // Any failure after validation surfaces only as this message box. CheckInputError
                // is not raised for these failures.
                MessageBox.Show(e.Message);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Receives the full path of the generated document, or an empty string when no template
        /// matched.
        /// </summary>
        public delegate void CreateExcelFileSuccessedHandler(string pathFile);
        public event CreateExcelFileSuccessedHandler CreateExcelFileSuccessed;
    }
}
