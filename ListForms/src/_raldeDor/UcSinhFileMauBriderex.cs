/*
 * Builds three dropdown menus of report templates (ultrasound, endoscopy, imaging) from static
 * lists and fills the chosen Word template with patient, doctor and clinic data. A menu item's Tag
 * holds a template key; MenuMau_Click passes it to CreateFileMau, which resolves the template with
 * DuongDanMau, replaces the bracketed placeholders, saves a copy under KetQua and opens it. When
 * the opened process exits, process_Exited rereads the saved document, collects the text between
 * "<!" and "!>" lines, cleans it with FormatKetLuan and raises GetKetLuan. The host must set
 * _BenhNhan and _BacSiKham before a template is chosen, or the request stops with a message and
 * CheckInputError.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using BasicForms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Lists;

namespace ListForms._raldeDor
{
    public partial class UcSinhFileMauBriderex : UserControl
    {
        public UcSinhFileMauBriderex()
        {
            // Must run first, because the context menus that DungMenu fills are created here.
            InitializeComponent();

            DungMenu(contextSieuAm.Items, DanhSachSieuAm);
            DungMenu(contextNoiSoi.Items, DanhSachNoiSoi);
            DungMenu(contextChupChieu.Items, DanhSachChupChieu);
        }

        /// <summary>
        /// Recursively turns a list into menu items: null becomes a separator, a Nhom becomes a
        /// submenu filled from its Con, and anything else is cast to Mau and becomes a clickable
        /// item.
        /// </summary>
        private void DungMenu(ToolStripItemCollection items, object[] danhSach)
        {
            // One Font is shared by all items of this level; each recursive call for a submenu
            // creates its own.
            Font font = new Font("Segoe UI", 11);
            foreach (object kq in danhSach)
            {
                if (kq == null)
                    items.Add(new ToolStripSeparator());
                else if (kq is Nhom)
                {
                    Nhom nhom = (Nhom)kq;
                    ToolStripMenuItem menu = new ToolStripMenuItem(nhom.Ten) { Font = font, ForeColor = nhom.Mau_Chu};
                    ToolStripItemCollection item = menu.DropDownItems;
                    object[] con = nhom.Con;
                    // Con is a Mau[], accepted as object[] through array covariance, so submenus
                    // hold only templates and cannot nest another group.
                    DungMenu(item, con);
                    items.Add(menu);
                }
                else
                {
                    Mau mau = (Mau)kq;
                    // The Tag carries the file key that MenuMau_Click reads back and hands to
                    // CreateFileMau.
                    ToolStripMenuItem menu = new ToolStripMenuItem(mau.Ten) { Font = font, ForeColor = mau.Mau_Chu,  Tag = mau.File };
                    menu.Click += MenuMau_Click;
                    items.Add(menu);
                }

            }
        }

        /// <summary>
        /// One template entry: menu text, file key and text colour.
        /// </summary>
        private class Mau
        {
            public string Ten;
            public string File;
            public Color Mau_Chu;

            public Mau(string ten, string file, Color mauChu)
            {
                Ten = ten;
                File = file;
                Mau_Chu = mauChu;
            }
        }

        /// <summary>
        /// A submenu heading with its text colour and the templates listed under it.
        /// </summary>
        private class Nhom
        {
            public string Ten;
            public Color Mau_Chu;
            public Mau[] Con;

            public Nhom(string ten, Color mauChu, params Mau[] con)
            {
                Ten = ten;
                Mau_Chu = mauChu;
                Con = con;
            }
        }

        /// <summary>
        /// Text colours that mark the sections of the menus.
        /// </summary>
        private static readonly Color Thai = Color.Blue;
        private static readonly Color Bung = Color.Red;
        private static readonly Color PhuKhoa = Color.Green;
        private static readonly Color Khac = Color.Black;

        /// <summary>
        /// The order here is the menu order. Nulls mark the separators between the groups. Each
        /// file key is combined into "Briderex&lt;key&gt;.doc" or "MacDinh&lt;key&gt;.doc" by
        /// DuongDanMau.
        /// </summary>
        private static readonly object[] DanhSachSieuAm = {
            new Mau("Siêu âm 4D thai 11 - 13 tuần 6 ngày", "SieuAm4D12Tuan", Thai),
            new Mau("Siêu âm 4D song thai 11 - 13 tuần 6 ngày", "SieuAm4DSongThai12Tuan", Thai),
            new Mau("Siêu âm 4D thai > 14 tuần", "SieuAm4D", Thai),
            new Mau("Siêu âm 4D song thai > 14 tuần", "SieuAm4DSongThai", Thai),
            new Mau("Siêu âm thai sớm", "SieuAmThaiSom", Thai),
            new Mau("Siêu âm thai dưới 6 tuần", "SieuAmThaiDuoi6Tuan", Thai),
            new Mau("Siêu âm thai đơn 12 tuần", "SieuAmThaiDon12Thang", Thai),
            new Mau("Siêu âm thai đơn thường", "SieuAmThaiDonThuong", Thai),
            new Mau("Siêu âm song thai 2D > 14 tuần", "SieuAmThaiDoi", Thai),
            new Mau("Siêu âm chậm velletix", "SieuAmChamVelletix", Thai),
            null,
            new Mau("Siêu âm ổ bụng NỮ - trưởng thành", "SieuAmOBungNuTruongThanh", Bung),
            new Mau("Siêu âm ổ bụng NỮ - trẻ em", "SieuAmOBungNuTreEm", Bung),
            new Mau("Siêu âm ổ bụng NAM - trưởng thành", "SieuAmOBungNamTruongThanh", Bung),
            new Mau("Siêu âm ổ bụng NAM - trẻ em", "SieuAmOBungNamTreEm", Bung),
            null,
           new Mau("Siêu âm Tử cung - phần phụ", "SieuAmMangTuCung", PhuKhoa),
            new Mau("Siêu âm Vú", "SieuAmVu", PhuKhoa),
            new Mau("Siêu âm Tinh hoàn", "SieuAmTinhHoan", PhuKhoa),
            null,
            new Mau("Siêu âm Tuyến giáp", "SieuAmTuyenGiap", Khac),
            new Mau("Siêu âm Tim", "SieuAmTim", Khac),
            new Mau("Siêu âm Hạch", "SieuAmHach", Khac),
            new Mau("Siêu âm Màng phổi", "SieuAmMangPhoi", Khac),
            new Nhom("Siêu âm Mạch", Khac,
                new Mau("Mạch chi dưới", "SieuAmMach", Khac),
                new Mau("Mạch chi trên", "SieuAmMachChiTren", Khac),
                new Mau("Mạch máu ngoài sọ", "SieuAmMachNgoaiSo", Khac)
            ),
            new Nhom("Siêu âm Khớp", Khac,
                new Mau("Khớp gối", "SieuAmKhop", Khac),
                new Mau("Khớp vai", "SieuAmKhopVai", Khac),
                new Mau("Khớp khuỷu tay", "SieuAmKhopKhuyuTay", Khac),
                new Mau("Khớp cổ tay", "SieuAmKhopCoTay", Khac),
                new Mau("Khớp cổ chân", "SieuAmKhopCoChan", Khac)
            ),
        };
        private static readonly object[] DanhSachNoiSoi = {
            new Mau("Soi tai mũi họng - trưởng thành", "SoiTaiMuiHong", Bung),
            new Mau("Soi tai mũi họng - nhi", "SoiTaiMuiHongNhi", Bung),
            null,
            new Mau("Soi dạ dày", "SoiDaDay", Khac),
            new Mau("Soi trực tràng", "SoiDaiTrucTrang", Khac),
            new Mau("Soi thực quản", "SoiThucQuan", Khac),
            null,
            new Mau("Soi cổ tử cung", "SoiCoTuCung", Color.FromArgb(0, 0, 192))
        };
        private static readonly object[] DanhSachChupChieu = {
            new Mau("Chụp X-Quang", "ChupXQuang", Bung),
            null,
            new Mau("Chụp cộng hưởng từ (MRI)", "ChupCongHuongTu", Khac)
        };

        /// <summary>
        /// Every return in CreateFileMau is false, so this line leaves the control enabled after
        /// each attempt.
        /// </summary>
        private void MenuMau_Click(object sender, EventArgs e)
        {
            try
            {
                string file = (string)((ToolStripItem)sender).Tag;
                Enabled = !CreateFileMau(file);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSieuAm_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's top-left corner, in the button's own coordinates.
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
        /// Raised with the message when CreateFileMau stops because patient or doctor data is
        /// missing.
        /// </summary>
        public delegate void CheckInputErrorHandler(string error);
        public event CheckInputErrorHandler CheckInputError;

        /// <summary>
        /// Raised with the path of the saved copy, before it is opened.
        /// </summary>
        public delegate void CreateExcelFileSuccessedHandler(string pathFile);
        public event CreateExcelFileSuccessedHandler CreateExcelFileSuccessed;

        /// <summary>
        /// Raised from process_Exited with the trimmed conclusion text, which may be empty.
        /// </summary>
        public delegate void GetKetLuanHandler(string ketLuan);
        public event GetKetLuanHandler GetKetLuan;

        /// <summary>
        /// Raised by the "Tạo phiếu chỉ định" button; this control does nothing else for it.
        /// </summary>
        public delegate void SinhPhieuChiDinhClinkHandler();
        public event SinhPhieuChiDinhClinkHandler SinhPhieuChiDinhClink;

        /// <summary>
        /// Must be set by the host before a template is chosen; CreateFileMau refuses to run while
        /// it is null.
        /// </summary>
        public Lists.BenhNhan _BenhNhan = null;
        public string _BacSiKham = "";
        public EditState _EditState = EditState.CreatingNew;
        /// <summary>
        /// Rebuilt by process_Exited and FormatKetLuan each time an opened document is closed.
        /// </summary>
        public string _KetLuan = "";
        public string _PathStore = "";

        private void btnTaoPhieuChiDinh_Click(object sender, EventArgs e)
        {
            try
            {
                if (SinhPhieuChiDinhClink != null)
                    SinhPhieuChiDinhClink();
              
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Looks for the "Briderex" variant of the template first, then the "MacDinh" one. If
        /// neither exists it returns the "Briderex" path, so the missing-file message names that
        /// file.
        /// </summary>
        public static string DuongDanMau(string loai)
        {
            var filemau = CommonLib.ThuMucGoc + "\\FileExcelMau\\";
            // For loai "SieuAmVu" this is ThuMucGoc + "\FileExcelMau\BriderexSieuAmVu.doc".
            var pathFile = filemau + "Briderex" + loai + ".doc";
            if (File.Exists(pathFile))
                return pathFile;
            else
            {
                var pathFileMacDinh = filemau + "MacDinh" + loai + ".doc";
                if (File.Exists(pathFileMacDinh))
                    return pathFileMacDinh;
                else
                    return pathFile;
            }
        }

        private static void ThayThe(Spire.Doc.Document document, string oTron, string giaTri)
        {
            try
            {
                // Replacement is not case sensitive and matches whole words only; a null value
                // becomes "" so the placeholder is removed rather than left in place. Exceptions
                // are swallowed so one failed placeholder does not stop the rest.
                document.Replace(oTron, giaTri ?? "", false, true);
            }
            catch (Exception) { }
        }

        private bool CreateFileMau(string loai)
        {
            string error = "";
            // Patient is checked before doctor, so only the first missing item is reported; both
            // cases show a message box and raise CheckInputError.
            if (_BenhNhan == null)
            {
                error = "Chưa có thông tin bệnh nhân";
                MessageBox.Show(error);
                if (CheckInputError != null)
                    CheckInputError(error);
                return false;
            }
            else if (_BacSiKham == "")
            {
                error = "Chưa có thông tin bác sĩ khám";
                MessageBox.Show(error);
                if (CheckInputError != null)
                    CheckInputError(error);
                return false;
            }
            else
            {
                try
                {
                    string file = DuongDanMau(loai);
                    // DuongDanMau returns the Briderex path when neither file exists, so this
                    // check catches that case and names the file to install.
                    if (!File.Exists(file))
                    {
                        MessageBox.Show("Chưa có file mẫu " + Path.GetFileName(file) + " trong thư mục FileExcelMau.\r\nCần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                        return false;
                    }
      
                    // Output folder for filled copies, created on first use.
                    string pathFileLinhTinh = CommonLib.ThuMucGoc + "\\KetQua";
                    if (!Directory.Exists(pathFileLinhTinh))
                    {
                        Directory.CreateDirectory(pathFileLinhTinh);
                    }
                    DateTime now = DateTime.Now;
                    // Fields are not zero-padded, e.g. 09:05:07.042 gives "9h5p7_42"; the
                    // milliseconds keep two copies made in the same second apart.
                    string hourMinuteSecond = $"{now.Day}_{now.Month}_{now.Year} " +
                                              $"{now.Hour}h{now.Minute}p{now.Second}_" +
                                              $"{now.Millisecond}";
                    // Final name is patient name, timestamp and template key, so the same template
                    // can be filled many times for one patient.
                    pathFileLinhTinh = pathFileLinhTinh + "\\" + _BenhNhan.Ten + "_" + hourMinuteSecond + "_" + loai +".doc";

                    Spire.Doc.Document document = new Spire.Doc.Document();
                    document.LoadFromFile(file);

                    // Company name is uppercased; a null name gives "" instead of throwing on
                    // ToUpper.
                    ThayThe(document, "[TENCONGTY]", Config.TenDoanhNghiep == null ? "" : Config.TenDoanhNghiep.ToUpper());
                    ThayThe(document, "[DIACHICONGTY]", Config.DiaChi);
                    ThayThe(document, "[DIENTHOAICONGTY]", Config.DienThoai);
                    ThayThe(document, "[MABENHNHAN]", _BenhNhan.Ma);
                    ThayThe(document, "[HOTEN]", _BenhNhan.Ten);
                    ThayThe(document, "[TUOI]", _BenhNhan.Tuoi.ToString());
                    ThayThe(document, "[NAMSINH]", _BenhNhan.NgaySinh.Date.Year.ToString());
                    ThayThe(document, "[GIOITINH]", _BenhNhan.GioiTinh);
                    ThayThe(document, "[DIACHI]", _BenhNhan.DiaChi);
                    ThayThe(document, "[DTHOAI]", _BenhNhan.DienThoai);
                    ThayThe(document, "[BACSY]", "BS. " + _BacSiKham);
                    ThayThe(document, "[NGAYTHANHNAM]", CommonLib.TaoNgayThangNamChuan());

                    FileStream ff;
                    // The stream is disposed before Process.Start so the file is fully written and
                    // released when the viewer opens it.
                    using (ff = new FileStream(pathFileLinhTinh, FileMode.Create))
                    {
                        document.SaveToFile(ff, Spire.Doc.FileFormat.Doc);
                    }

                   
                    if (CreateExcelFileSuccessed != null)
                        CreateExcelFileSuccessed(pathFileLinhTinh);
                    // process_Exited reads the path from the exited process's StartInfo.
                    _PathStore = pathFileLinhTinh;
                   

                    // Opens the .doc with its associated application. When no new process is
                    // returned, no Exited handler is attached and no conclusion is read back.
                    Process process = Process.Start(pathFileLinhTinh);
                    if (process != null)
                    {
                        // Without EnableRaisingEvents the Exited event would not be raised.
                        process.EnableRaisingEvents = true;
                        // SynchronizingObject is not set, so Exited, and with it GetKetLuan, runs
                        // on a thread-pool thread rather than the UI thread.
                        process.Exited += process_Exited;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the edited document back after the viewer closes and extracts the conclusion
        /// block.
        /// </summary>
        private void process_Exited(object sender, EventArgs e)
        {
            try
            {
                try
                {
                   
                    // Cleared first so text from an earlier document is never carried over.
                    _KetLuan = "";
                    Spire.Doc.Document document = new Spire.Doc.Document();
                    document.LoadFromFile(((Process)sender).StartInfo.FileName);
                    StringReader strkq = new StringReader(document.GetText());
                    bool kt = false;

                    string line;
                    while ((line = strkq.ReadLine()) != null)
                    {
                        line = line.Trim();
                        // The "<!" line turns capture on and is itself captured; the "!>" line
                        // turns it off before the check below, so it is left out. Blank lines
                        // inside the block are skipped.
                        if (line.StartsWith("<!"))
                            kt = true;
                        else if (line.StartsWith("!>"))
                            kt = false;

                        if (kt && line != "")
                        {
                            // For lines "<!Kết luận:", "Gan to", "!>" this gathers "<!Kết
                            // luận:\r\nGan to\r\n", which FormatKetLuan reduces to "Gan to\r\n".
                            _KetLuan += line + "\r\n";
                        }
                    }
                }
                catch (Exception) { }
            }
            finally
            {
                try
                {
                    // Runs even when reading failed, and GetKetLuan is then raised with whatever
                    // text was gathered.
                    FormatKetLuan();
                }
                catch (Exception) { }
                if (GetKetLuan != null)
                    GetKetLuan(_KetLuan.Trim());
            }
        }

        /// <summary>
        /// Strips the markers and heading words from the captured block, leaving only the
        /// conclusion text.
        /// </summary>
        private void FormatKetLuan()
        {
            // Asterisks are removed first so a starred heading such as "<!*Kết luận*:" still
            // matches the keys below.
            _KetLuan = _KetLuan.Replace("*", "");
            string[] keys = new[] { "KẾT LUẬN", "Kết luận", "Kết Luận", "KẾT QUẢ", "Kết quả", "Kết Quả", "Chuẩn đoán", "Chẩn đoán" };
            foreach (var key in keys)
            {
                // Longest forms go first: removing "<!key" first would leave a stray ":" or line
                // break behind.
                _KetLuan = _KetLuan.Replace("<!" + key + ":\r\n", "");
                _KetLuan = _KetLuan.Replace("<!" + key + ":", "");
                _KetLuan = _KetLuan.Replace("<!" + key + "\r\n", "");
                _KetLuan = _KetLuan.Replace("<!" + key, "");
            }
            // Handles a marker line that holds only "<!" with no heading word.
            _KetLuan = _KetLuan.Replace("<!\r\n", "");
            _KetLuan = _KetLuan.Replace("III.  Chẩn đoán", "");
        }
    }
}
