/*
 * Builds a Word .doc report from a template for the current patient, opens it in the program
 * associated with .doc files, and reads a conclusion back out after that program exits. Three
 * buttons each pop up a context menu, and each menu item passes a template key to
 * CreateFileExcel_SieuAm. That method checks the patient and doctor fields, copies the matching
 * template from FileExcelMau into KetQua with placeholders filled in, raises
 * CreateExcelFileSuccessed and starts the editor process. When that process exits, process_Exited
 * collects the text between the "<!" and "!>" marker lines, FormatKetLuan strips headings and
 * asterisks, and GetKetLuan hands the result to the host. The host must set _BenhNhan and
 * _BacSiKham before any menu item is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using GeneralLibs;
using CustomSecurity;

namespace ListForms._raldeDor
{
    public partial class UcSinhFileMauNORDARIANorsaVan : UserControl
    {
        #region Variants
        /// <summary>
        /// The host sets this before a template is chosen; while it is null, report creation stops
        /// with a message. Its Ten value also starts the output file name.
        /// </summary>
        public Lists.BenhNhan _BenhNhan = null;
        /// <summary>
        /// An empty string counts as missing and blocks report creation. The value is written into
        /// [BACSY] after the prefix "BS. ".
        /// </summary>
        public string _BacSiKham = "";
        public EditState _EditState = EditState.Undefined;
        /// <summary>
        /// Cleared and rebuilt by process_Exited each time an opened report's editor exits. One
        /// field serves every report, so the last editor to exit decides its value.
        /// </summary>
        public string _KetLuan = "";
        /// <summary>
        /// Holds the full path of the last generated report.
        /// </summary>
        public string _PathStore = "";
        #endregion

        #region Handles
        /// <summary>
        /// Raised after the message box when the patient or doctor data is missing. It carries the
        /// same Vietnamese message text.
        /// </summary>
        public delegate void CheckInputErrorHandler(string error);
        public event CheckInputErrorHandler CheckInputError;

        /// <summary>
        /// Raised with the full path of the generated file, before the editor is launched.
        /// </summary>
        public delegate void CreateExcelFileSuccessedHandler(string pathFile);
        public event CreateExcelFileSuccessedHandler CreateExcelFileSuccessed;

        /// <summary>
        /// Raised by the "Tạo phiếu chỉ định" button. This control does nothing else on that click,
        /// so the host supplies the behavior.
        /// </summary>
        public delegate void SinhPhieuChiDinhClinkHandler();
        public event SinhPhieuChiDinhClinkHandler SinhPhieuChiDinhClink;

        /// <summary>
        /// Raised from process_Exited with the trimmed conclusion once a report's editor exits. The
        /// value can be an empty string.
        /// </summary>
        public delegate void GetKetLuanHandler(string ketLuan);
        public event GetKetLuanHandler GetKetLuan;
        #endregion

        #region Constructor
        public UcSinhFileMauNORDARIANorsaVan()
        {
            // Builds the three context menus and wires each menu item to its Click handler below.
            // The menus are not attached to any control and appear only through the button Click
            // handlers.
            InitializeComponent();


        }

        private void Uc_Load(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion


        public void SinhSo()
        {
            try
            {
                string so = CommonLib.TaoTienToSoPhieuClinicTheoChuan("BN");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Forwards the click to SinhPhieuChiDinhClink subscribers and does nothing when there are
        /// none. Exceptions thrown by a subscriber are shown and logged here.
        /// </summary>
        private void btnTaoPhieuChiDinh_Click(object sender, EventArgs e)
        {
            try
            {
                if (SinhPhieuChiDinhClink != null)
                    SinhPhieuChiDinhClink();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region XỬ LÝ KẾT QUẢ ĐỂ TRẢ VỀ KẾT LUẬN
        /// <summary>
        /// Tạo file word trên cơ sở file mẫu
        /// </summary>
        /// <param name="loaiSieuAm">Loại siêu âm</param>
        /// <returns>Luôn trả về false</returns>
        private bool CreateFileExcel_SieuAm(string loaiSieuAm)
        {
            string strMessage = "";
            // The patient is checked before the doctor, so when both are missing only the patient
            // message is shown and raised.
            if (_BenhNhan == null)
            {
                strMessage = "Chưa có thông tin bệnh nhân";
                MessageBox.Show(strMessage);
                if (CheckInputError != null)
                    CheckInputError(strMessage);
                return false;
            }

            if (_BacSiKham == "")
            {
                strMessage = "Chưa có thông tin bác sĩ khám";
                MessageBox.Show(strMessage);
                if (CheckInputError != null)
                    CheckInputError(strMessage);
                return false;
            }
            try
            {
                //Thiết lập file path tạo file excel
                string pathFileMau = "";
                // Each key maps to a .doc of the same name under CommonLib.ThuMucGoc\FileExcelMau,
                // e.g. "MauOBungNam" gives ...\FileExcelMau\MauOBungNam.doc. Matching is an exact
                // string comparison. A key not listed here leaves pathFileMau empty, so the .DOC
                // branch below is skipped and fileStore stays empty.
                switch (loaiSieuAm)
                {
                    case "MauNangNoan":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauNangNoan.doc";
                            break;
                        }
                    case "MauPhanPhu":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauPhanPhu.doc";
                            break;
                        }
                    case "MauThai611Tuan":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauThai611Tuan.doc";
                            break;
                        }
                    case "MauThaiNho":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauThaiNho.doc";
                            break;
                        }
                    case "MauThaiTo":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauThaiTo.doc";
                            break;
                        }
                    case "MauThaiTo2":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauThaiTo2.doc";
                            break;
                        }
                    case "MauThaiVua":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauThaiVua.doc";
                            break;
                        }
                    case "MauTinhHoan5D":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauTinhHoan5D.doc";
                            break;
                        }
                    case "MauVu5D":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauVu5D.doc";
                            break;
                        }
                    case "MauDoppleDMThan":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauDoppleDMThan.doc";
                            break;
                        }
                    case "MauDoppleDMThan2":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauDoppleDMThan2.doc";
                            break;
                        }
                    case "MauMachChi2Ben":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMachChi2Ben.doc";
                            break;
                        }
                    case "MauMachChiDuoi":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMachChiDuoi.doc";
                            break;
                        }
                    case "MauMachChiTren":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMachChiTren.doc";
                            break;
                        }
                    case "MauOBung":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauOBung.doc";
                            break;
                        }
                    case "MauOBungNam":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauOBungNam.doc";
                            break;
                        }
                    case "MauOBungNu":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauOBungNu.doc";
                            break;
                        }
                    case "MauTimDoppleMau":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauTimDoppleMau.doc";
                            break;
                        }
                    case "MauKhopGoi":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauKhopGoi.doc";
                            break;
                        }
                    case "MauKhopGoi2Ben":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauKhopGoi2Ben.doc";
                            break;
                        }
                    case "MauSAKhac":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSAKhac.doc";
                            break;
                        }
                    case "MauTuyenGiap5D":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauTuyenGiap5D.doc";
                            break;
                        }
                    case "MauSoiCoTuCung":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiCoTuCung.doc";
                            break;
                        }
                    case "MauSoiTaiMuiHong":
                        {
                            pathFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiTaiMuiHong.doc";
                            break;
                        }

                }

                string fileStore = "";//Đượng dẫn file kết quả, gán giá trị rỗng
                // ToUpper lets a lowercase ".doc" suffix pass this test.
                if (pathFileMau.ToUpper().EndsWith(".DOC"))
                {
                    // Results go into the KetQua folder beside FileExcelMau, and that folder is
                    // created on first use.
                    fileStore = CommonLib.ThuMucGoc + "\\KetQua";
                    if (!Directory.Exists(fileStore))
                    {
                        Directory.CreateDirectory(fileStore);
                    }
                    DateTime dt = DateTime.Now;
                    // Fields are not zero-padded. For example, 14:07:09.045 gives "14h7p9_45",
                    // with the day, month and year joined by underscores before it.
                    string timeNow = String.Format("{0}_{1}_{2} {3}h{4}p{5}_{6}", dt.Day, dt.Month, dt.Year, dt.Hour, dt.Minute, dt.Second, dt.Millisecond);
                    // The name joins Ten, the timestamp and the template key, e.g.
                    // "..._14h7p9_45_MauKhopGoi.doc". The millisecond part keeps two reports made
                    // within the same second apart.
                    fileStore = fileStore + "\\" + _BenhNhan.Ten + "_" + timeNow + "_" + loaiSieuAm + ".doc";

                    // FileMode.Create overwrites a file of the same name. The stream is opened
                    // before the template is loaded and is closed only after the save below.
                    FileStream fs = new FileStream(fileStore, FileMode.Create);
                    Spire.Doc.Document document = new Spire.Doc.Document();
                    // The template is only read. All replacements go into the in-memory copy that
                    // is saved to fs.
                    document.LoadFromFile(pathFileMau);
                    //Thay thế thông tin công ty
                    try
                    {
                        // Each placeholder is replaced in its own try block, so a failure such as
                        // a null value leaves that one tag in the document while the remaining
                        // replacements still run. The company name is upper-cased.
                        document.Replace("[TENCONGTY]", Config.TenDoanhNghiep.ToUpper(), false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        document.Replace("[DIACHICONGTY]", Config.DiaChi, false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        document.Replace("[DIENTHOAICONGTY]", Config.DienThoai, false, true);
                    }
                    catch (Exception ex)
                    {
                    }
                    //Thay thế thông tin bệnh nhân
                    try
                    {
                        document.Replace("[MABENHNHAN]", _BenhNhan.Ma, false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        document.Replace("[HOTEN]", _BenhNhan.Ten, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        // [TUOI] takes the Tuoi value as text, while [NAMSINH] below takes only
                        // the year of NgaySinh.
                        document.Replace("[TUOI]", _BenhNhan.Tuoi.ToString(), false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        document.Replace("[NAMSINH]", _BenhNhan.NgaySinh.Date.Year.ToString(), false, true);
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        document.Replace("[GIOITINH]", _BenhNhan.GioiTinh, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        document.Replace("[DIACHI]", _BenhNhan.DiaChi, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        document.Replace("[DTHOAI]", _BenhNhan.DienThoai, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        // The doctor name gets the "BS. " prefix here, so _BacSiKham should hold
                        // the bare name.
                        document.Replace("[BACSY]", "BS. " + _BacSiKham, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        // The date text comes from CommonLib. The tag is spelled [NGAYTHANHNAM],
                        // so templates must use that exact spelling.
                        string ngayThangNam = CommonLib.TaoNgayThangNamChuan();
                        document.Replace("[NGAYTHANHNAM]", ngayThangNam, false, true);
                    }
                    catch (Exception ex)
                    {

                    }

                    // Saves in the legacy Doc format to match the .doc extension of fileStore.
                    document.SaveToFile(fs, Spire.Doc.FileFormat.Doc);
                    fs.Close();
                }

                // Reached only after validation has passed, because the validation branches return
                // earlier.
                if (CreateExcelFileSuccessed != null)
                    CreateExcelFileSuccessed(fileStore);

                // This holds the path of the last generated report. process_Exited reads the
                // saved file back from the path the exiting process was started with.
                _PathStore = fileStore;

                //Mở file word
                Process process = System.Diagnostics.Process.Start(fileStore);
                // Process.Start with a document path opens it in the associated program. It can
                // return null when no new process is started, and then no Exited hook is attached
                // and GetKetLuan does not fire for this report.
                if (process != null)
                {
                    // Exited fires only when EnableRaisingEvents is true. No SynchronizingObject
                    // is set, so process_Exited and the GetKetLuan subscribers run on a
                    // thread-pool thread, not the UI thread.
                    process.EnableRaisingEvents = true;
                    process.Exited += new EventHandler(process_Exited);
                }

            }
            catch (Exception ex)
            {
                // This exception is matched by its exact message text and gets a hint to update
                // the templates from the Hệ thống tab. Any other error shows its raw message.
                if (ex.Message == "Current file path is not exits.")
                    MessageBox.Show("Chưa có file mẫu, cần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                else
                    MessageBox.Show(ex.Message);
                return false;
            }
            // Every path returns false, so each menu handler's "Enabled = !result" leaves the
            // control enabled.
            return false;
        }
        /// <summary>
        /// Runs when the editor process opened for a report exits. It reads the saved document
        /// back and collects the text between the "&lt;!" and "!&gt;" marker lines as the
        /// conclusion.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    #region BẮT ĐẦU ĐỌC FILE ĐỂ LẤY KẾT LUẬN SIÊU ÂM

                    //Chuẩn bị đối tượng đọc noi dung word
                    Spire.Doc.Document document = new Spire.Doc.Document();
                    _KetLuan = "";
                    // The path comes from the exiting process's StartInfo rather than from
                    // _PathStore. With several reports open, each editor that exits therefore has
                    // its own file parsed.
                    document.LoadFromFile(((Process)sender).StartInfo.FileName);
                    //Bắt đầu đọc content có trong từ file word
                    string line = "";
                    // Markers are matched at the start of each trimmed line of the extracted plain
                    // text, so "<!" and "!>" must begin a line in the document.
                    string txtWord = document.GetText();
                    StringReader reader = new StringReader(txtWord);
                    bool flagGetKetLuan = false;
                    _KetLuan = "";
                    // The loop has no exit test of its own. Once ReadLine passes the last line it
                    // returns null, Trim throws, and the inner catch ends the loop with the text
                    // collected so far still in _KetLuan.
                    while (true)
                    {
                        line = reader.ReadLine().Trim();
                        // The "<!" line itself is kept because the flag is set before the append
                        // check. The "!>" line is dropped because the flag is cleared first.
                        // Trace: "<!Kết luận:", "Gan to", "", "!>" gives "<!Kết luận:\r\nGan
                        // to\r\n".
                        if (line.ToUpper().StartsWith("<!"))
                            flagGetKetLuan = true;

                        else if (line.ToUpper().StartsWith("!>"))
                        {
                            flagGetKetLuan = false;
                        }
                        // Blank lines inside the block are skipped. Each kept line ends with
                        // "\r\n", which the heading patterns in FormatKetLuan rely on.
                        if (flagGetKetLuan && line.Trim() != "")
                        {
                            _KetLuan += line.Trim() + "\r\n";
                        }
                    }

                    #endregion
                }
                catch (Exception ex)
                {
                }
            }
            finally
            {
                try
                {
                    // FormatKetLuan and the GetKetLuan event run in finally, so subscribers get a
                    // result even when the file could not be read. In that case they receive
                    // an empty string.
                    FormatKetLuan();
                }
                catch (Exception ex)
                {
                }
                // Trim removes the trailing "\r\n" left by the last collected line, so the example
                // above reaches subscribers as "Gan to".
                if (GetKetLuan != null)
                    GetKetLuan(_KetLuan.Trim());
            }
        }

        /// <summary>
        /// Removes asterisks and the heading left from the "&lt;!" start line. Forms ending in
        /// ":\r\n" run before shorter ones, so "&lt;!Kết luận:\r\nGan to\r\n" becomes "Gan to\r\n"
        /// rather than ":\r\nGan to\r\n". String.Replace is ordinal and case-sensitive, which is
        /// why each capitalisation is listed; a spelling not listed stays in the text.
        /// </summary>
        private void FormatKetLuan()
        {
            // Asterisks are removed anywhere in the conclusion, not only at line starts.
            _KetLuan = _KetLuan.Replace("*", "");
            _KetLuan = _KetLuan.Replace("* ", "");
            //Replace các dòng đã đc kê khai công thức sẳn
            _KetLuan = _KetLuan.Replace("<!\r\n", "");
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

            // The same removal is applied to "Kết quả" headings, from the longest form down to the
            // bare one.
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ:", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả:", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả:", "");
            _KetLuan = _KetLuan.Replace("<!KẾT QUẢ", "");
            _KetLuan = _KetLuan.Replace("<!Kết quả", "");
            _KetLuan = _KetLuan.Replace("<!Kết Quả", "");


            // Both spellings, "Chuẩn đoán" and "Chẩn đoán", are covered, each with and without a
            // colon and line break.
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán:", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chuẩn đoán", "");

            _KetLuan = _KetLuan.Replace("<!Chẩn đoán:\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán:", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán\r\n", "");
            _KetLuan = _KetLuan.Replace("<!Chẩn đoán", "");
            // This pattern, with two spaces after "III.", is removed wherever it occurs and is not
            // tied to a "<!" marker.
            _KetLuan = _KetLuan.Replace("III.  Chẩn đoán", "");
        }
        #endregion
        /// <summary>
        /// Point(0,0) is relative to the button, so the menu opens with its top-left corner on the
        /// button's top-left corner.
        /// </summary>
        private void btnThaiPhuKhoa_Click(object sender, EventArgs e)
        {
            contextMenuThaiPhuKhoa.Show(btnThaiPhuKhoa, new Point(0, 0));
        }

        /// <summary>
        /// Opens the joint and other menu, which ends with the two red scope items below the
        /// separator.
        /// </summary>
        private void btnbtnKhopKhac_Click(object sender, EventArgs e)
        {
            contextMenuKhopKhac.Show(btnbtnKhopKhac, new Point(0, 0));
        }

        /// <summary>
        /// Opens the cardiovascular and abdominal menu in the same position over its button.
        /// </summary>
        private void btnTimMachOBung_Click(object sender, EventArgs e)
        {
            contextMenuTimMach.Show(btnTimMachOBung, new Point(0, 0));
        }

        /// <summary>
        /// Every menu handler has this shape: it passes one template key and writes the negated
        /// result into Enabled. The menu text and the key do not always match word for word.
        /// </summary>
        private void thai611TuầnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauThai611Tuan");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void thaiNhỏToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauThaiNho");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void thaiVừaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauThaiVua");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void thaiToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauThaiTo");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void thaiTo2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauThaiTo2");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The "Vú" item uses the MauVu5D template.
        /// </summary>
        private void vúToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauVu5D");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void nangNoãnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauNangNoan");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void phầnPhụToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauPhanPhu");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The "Tinh hoàn" item uses the MauTinhHoan5D template.
        /// </summary>
        private void tinhHoànToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauTinhHoan5D");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void timDoppleMàuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauTimDoppleMau");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The item shown as "Mạch chi dưới" uses the MauMachChiDuoi template.
        /// </summary>
        private void tĩnhMạchChiDướiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauMachChiDuoi");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void mạchChiTrênToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauMachChiTren");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void mạchChi2BênToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauMachChi2Ben");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The two "Dopple ĐM Thận" items differ only in their key, MauDoppleDMThan or
        /// MauDoppleDMThan2.
        /// </summary>
        private void doppleĐMThậnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauDoppleDMThan");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void doppleĐMThận2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauDoppleDMThan2");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void ổBụngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauOBung");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The male and female abdominal items each have a template separate from MauOBung.
        /// </summary>
        private void ổBụngNamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauOBungNam");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void ổBụngNữToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauOBungNu");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void khớpGốiToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauKhopGoi");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void khớpGối2BênToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauKhopGoi2Ben");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The "Tuyến giáp" item uses the MauTuyenGiap5D template.
        /// </summary>
        private void tuyếnGiápToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauTuyenGiap5D");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The "Khác" item uses the MauSAKhac template.
        /// </summary>
        private void khácToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauSAKhac");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// This item and the next are the red-colored entries below the separator in the joint and
        /// other menu.
        /// </summary>
        private void soiCổTửCungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauSoiCoTuCung");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Uses the MauSoiTaiMuiHong template. Like the other items, it reports only through the
        /// events and the message boxes in CreateFileExcel_SieuAm.
        /// </summary>
        private void soiTaiMũiHọngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFileExcel_SieuAm("MauSoiTaiMuiHong");
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
