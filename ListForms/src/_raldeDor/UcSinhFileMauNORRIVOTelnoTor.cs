/*
 * Builds a Word report for the current patient from the exam type picked in a menu. Four buttons
 * each open a context menu of exam types, and every menu handler passes a fixed key string to
 * CreateFile_SieuAm. That method picks a .doc template under CommonLib.ThuMucGoc\FileExcelMau,
 * fills its bracketed placeholders with clinic, patient and doctor data, saves a timestamped copy
 * under KetQua and opens it. The host must set _BenhNhan and _BacSiKham before any menu item is
 * used, and it hears about results through CheckInputError and CreateExcelFileSuccessed. A fifth
 * button only raises SinhPhieuChiDinhClink for the host to act on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using ReportTemplates;

namespace ListForms._raldeDor
{
    public partial class UcSinhFileMauNORRIVOTelnoTor : UserControl
    {
        /// <summary>
        /// Every menu handler below has this shape: the key string is matched in both switches of
        /// CreateFile_SieuAm to choose a template. CreateFile_SieuAm returns false on every path,
        /// so the assignment always leaves the control enabled. Its own try covers template
        /// loading, filling and opening. Exceptions raised before that try, for example by a
        /// CheckInputError subscriber, reach this catch and are shown and logged.
        /// </summary>
        private void toolStripSiêuÂm4D_Click(object sender, EventArgs e)
        {
            try
            {
                // Ultrasound menu, 4D entry: key SieuAm4D selects NORRIVOTelnoTorSieuAm4D.doc or
                // MauSieuAm4D.doc, depending on the store name.
                Enabled = !CreateFile_SieuAm("SieuAm4D");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, routine single-pregnancy entry: key SieuAmThaiDonThuong, template file
        /// ending SieuAmThaiDonThuong.doc in either set.
        /// </summary>
        private void siêuAmThaiDonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmThaiDonThuong");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, twin-pregnancy entry: key SieuAmThaiDoi, template file ending
        /// SieuAmThaiDoi.doc.
        /// </summary>
        private void siêuAmThaiDoiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmThaiDoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu: key SieuAmChamVelletix, template file ending SieuAmChamVelletix.doc.
        /// </summary>
        private void siêuÂmChamVelletixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmChamVelletix");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, first of the four abdominal entries (female, child): key
        /// SieuAmOBungNuTreEm. Each of the four has its own key and template file.
        /// </summary>
        private void siêuÂmOBungNuTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmOBungNuTreEm");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Abdominal ultrasound, female adult: key SieuAmOBungNuTruongThanh.
        /// </summary>
        private void siêuÂmOBungNuTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmOBungNuTruongThanh");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Abdominal ultrasound, male child: key SieuAmOBungNamTreEm.
        /// </summary>
        private void siêuÂmOBungNamTreEmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmOBungNamTreEm");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Abdominal ultrasound, male adult: key SieuAmOBungNamTruongThanh.
        /// </summary>
        private void siêuÂmOBungNamTruongThanhToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmOBungNamTruongThanh");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key SieuAmTuCungPhanPhu maps to a template file ending SieuAmMangTuCung.doc. The file
        /// name does not follow the key, so renaming template files means editing the switch cases,
        /// not the key.
        /// </summary>
        private void siêuÂmTửCungPhầnPhuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmTuCungPhanPhu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, breast entry: key SieuAmVu, template file ending SieuAmVu.doc.
        /// </summary>
        private void siêuÂmVúToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmVu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, thyroid entry: key SieuAmTuyenGiap. This is separate from the
        /// elastography thyroid key SieuAmDHMTuyenGiap.
        /// </summary>
        private void siêuÂmTuyếnGiápToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmTuyenGiap");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy menu entry. It goes through the same CreateFile_SieuAm as the ultrasound
        /// items, because that method handles every exam key, not only ultrasound: key SoiCoTuCung.
        /// </summary>
        private void soiCổTửCungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiCoTuCung");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy menu, stomach entry: key SoiDaDay, template file ending SoiDaDay.doc.
        /// </summary>
        private void soiDạDàyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiDaDay");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy menu, adult ENT entry: key SoiTaiMuiHong. The child version below uses a
        /// separate key and template.
        /// </summary>
        private void soiTaiMũiHọngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiTaiMuiHong");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy menu, child ENT entry: key SoiTaiMuiHongNhi, template file ending
        /// SoiTaiMuiHongNhi.doc.
        /// </summary>
        private void soiTaiMũiHọngNHIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiTaiMuiHongNhi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key SoiTrucTrang maps to a template file ending SoiDaiTrucTrang.doc, which differs from
        /// the key.
        /// </summary>
        private void soiĐạiTràngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiTrucTrang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Endoscopy menu, oesophagus entry: key SoiThucQuan, template file ending SoiThucQuan.doc.
        /// </summary>
        private void soiThựcQuảnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SoiThucQuan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, the "12 tuần" single-pregnancy entry: key SieuAmThaiDon12Thang,
        /// template file ending SieuAmThaiDon12Thang.doc.
        /// </summary>
        private void toolStripMenuItemTHaiDon12Thang_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmThaiDon12Thang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, testis entry: key SieuAmTinhHoan.
        /// </summary>
        private void siêuÂmTinhHoànToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmTinhHoan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, lymph-node entry: key SieuAmHach.
        /// </summary>
        private void sIêuÂmHạchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmHach");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, pleura entry: key SieuAmMangPhoi.
        /// </summary>
        private void sIêuÂmMàngPhôiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmMangPhoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Ultrasound menu, joint entry: key SieuAmKhop.
        /// </summary>
        private void siêuAmKhớptoolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmKhop");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Imaging menu, X-ray entry: key ChupXQuang, template file ending ChupXQuang.doc.
        /// </summary>
        private void toolStripXQuang_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("ChupXQuang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Imaging menu, general MRI entry: key ChupCongHuongTu. The MRI items below each have
        /// their own body-part template.
        /// </summary>
        private void toolStripCongHuongTu_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("ChupCongHuongTu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// No case in either switch matches the key DanHoiMo. The template path stays empty, no
        /// document is written, and CreateExcelFileSuccessed and Process.Start both receive an
        /// empty path.
        /// </summary>
        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("DanHoiMo");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Elastography (ĐHM) button menu, heart entry: key SieuAmTim, template file ending
        /// SieuAmTim.doc.
        /// </summary>
        private void siêuÂmTimToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmTim");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key SieuAmMachCanh maps to a template file ending SieuAmMachcanh.doc. Windows file
        /// lookup ignores case, so the lower-case letters do not matter.
        /// </summary>
        private void siêuÂmMạchToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmMachCanh");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key SieuAmMachChiTren maps to a template file ending SieuAmMachchitren.doc.
        /// </summary>
        private void siêuÂmMạchChiTrênToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmMachChiTren");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key SieuAmMachChiDuoi maps to a template file ending SieuAmMachchiduoi.doc.
        /// </summary>
        private void siêuÂmMạchChiDướiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmMachChiDuoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Elastography of the liver: key SieuAmDHMGan, template file ending SieuAmDHMGan.doc.
        /// </summary>
        private void siêuÂmĐHMGanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmDHMGan");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Elastography of the thyroid: key SieuAmDHMTuyenGiap.
        /// </summary>
        private void siêuÂmĐHMTuyếnGiápToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmDHMTuyenGiap");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Elastography of the breast: key SieuAmDHMVu.
        /// </summary>
        private void siêuÂmĐHMVúToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("SieuAmDHMVu");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Imaging menu, first body-part MRI entry: key MRICotSongCo maps to a template file ending
        /// MRIcotsongco.doc.
        /// </summary>
        private void mRICộtSốngCổToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRICotSongCo");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MRIKhopGoi maps to a template file ending MRIkhopgoi.doc.
        /// </summary>
        private void mRIKhớpGốiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRIKhopGoi");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MRIKhopHang maps to a template file ending MRIkhophang.doc.
        /// </summary>
        private void mRIKhớpHángToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRIKhopHang");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MRIKhopVai maps to a template file ending MRIkhopvai.doc.
        /// </summary>
        private void mRIKhớpVaiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRIKhopVai");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MRIThatLung maps to a template file ending MRIthatlung.doc.
        /// </summary>
        private void mRIThắtLưngToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRIThatLung");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MRISoNao maps to a template file ending MRIsonao.doc.
        /// </summary>
        private void mRISọNãoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MRISoNao");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Key MachCanhDotSong2Ben maps to a template file ending SieuAmDotSongThanNen.doc. The
        /// menu text and file name differ from the key.
        /// </summary>
        private void toolStripMenuItemMCdotSong2Ben_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = !CreateFile_SieuAm("MachCanhDotSong2Ben");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Patient whose fields fill the placeholders. While this is null, CreateFile_SieuAm shows
        /// a message and writes nothing. Its Ten value also starts the output file name.
        /// </summary>
        public BenhNhan _BenhNhan = null;

        /// <summary>
        /// Doctor name written into [BACSY] after "BS. ". An empty string blocks file creation. A
        /// null is not equal to "", so it passes the check, and the concatenation then yields "BS.
        /// " alone.
        /// </summary>
        public string _BacSiKham = "";
        public EditState _EditState = EditState.CreatingNew;

        /// <summary>
        /// Signature for the error notice raised when a precondition in CreateFile_SieuAm fails.
        /// </summary>
        public delegate void CheckInputErrorHandler(string error);

        /// <summary>
        /// Raised with the same text the MessageBox has just shown, after the box is closed.
        /// </summary>
        public event CheckInputErrorHandler CheckInputError;

        /// <summary>
        /// Signature for the notice carrying the full path of the generated report. The path points
        /// to a .doc file.
        /// </summary>
        public delegate void CreateExcelFileSuccessedHandler(string pathFile);

        /// <summary>
        /// Raised after the document is saved and closed, just before it is opened.
        /// </summary>
        public event CreateExcelFileSuccessedHandler CreateExcelFileSuccessed;

        /// <summary>
        /// Raised by the "Tạo phiếu chỉ định" button. This control does no other work for that
        /// button.
        /// </summary>
        public event SinhPhieuChiDinhClinkHandler SinhPhieuChiDinhClink;

        public delegate void SinhPhieuChiDinhClinkHandler();


        /// <summary>
        /// InitializeComponent creates the five buttons and four context menus and wires every
        /// click handler used in this class.
        /// </summary>
        public UcSinhFileMauNORRIVOTelnoTor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attached to the control's Load event in InitializeComponent.
        /// </summary>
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

        /// <summary>
        /// Any exception from the prefix call is shown and logged, not passed to the caller.
        /// </summary>
        public void SinhSo()
        {
            try
            {
                var stt = CommonLib.TaoTienToSoPhieuClinicTheoChuan("BN");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Point (0,0) is relative to the button, so the menu opens with its top-left corner on the
        /// button's top-left corner, over the button.
        /// </summary>
        private void btnSieuAm_Click(object sender, EventArgs e)
        {
            contextSieuAm.Show(btnSieuAm, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Opens the endoscopy menu over the "Nội soi" button.
        /// </summary>
        private void btnNoiSoi_Click(object sender, EventArgs e)
        {
            contextNoiSoi.Show(btnNoiSoi, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Opens the X-ray/MRI menu over the "MRI-XQuang" button.
        /// </summary>
        private void btnXQuang_Click(object sender, EventArgs e)
        {
            contextChupChieu.Show(btnXQuang, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Opens the elastography, heart and vessel menu over the "Siêu âm ĐHM" button.
        /// </summary>
        private void btnSieuAmDanHoiMo_Click(object sender, EventArgs e)
        {
            contextSieuAmDanHoiMo.Show(btnSieuAmDanHoiMo, new System.Drawing.Point(0, 0));
        }

        /// <summary>
        /// Checks the patient and doctor, maps loaiSieuAm to a template path, writes a filled copy
        /// to KetQua and opens it. Every path returns false: failed checks report through
        /// MessageBox and CheckInputError, and failures inside the try report through a MessageBox.
        /// </summary>
        private bool CreateFile_SieuAm(string loaiSieuAm)
        {
            string error;
            // Checked first, because every later step, including the output file name, reads
            // _BenhNhan.
            if (_BenhNhan == null)
            {
                error = "Chưa có thông tin bệnh nhân";
                MessageBox.Show(error);
                CheckInputError?.Invoke(error);
                return false;
            }
            // Runs only after a patient is present, so at most one error message is shown per
            // click.
            if (_BacSiKham == "")
            {
                error = "Chưa có thông tin bác sĩ khám";
                MessageBox.Show(error);
                CheckInputError?.Invoke(error);
                return false;
            }

            // Covers template lookup, file creation, placeholder filling and opening. Any failure
            // here ends in the message box at the bottom.
            try
            {
                // Stays "" when loaiSieuAm matches no case, and that skips the whole document
                // block below.
                var duongDanFileMau = "";
                // Stores whose upper-cased name contains "NORRIVO" get their own template set,
                // prefixed "NORRIVOTelnoTor". All other stores use the "Mau" set. Both switches hold
                // the same keys, so a new exam must be added to both.
                if (LocalSettings.TenStoreUpper.Contains("NORRIVO"))
                {
                    // Keys are compared exactly and case-sensitively against the strings the menu
                    // handlers pass.
                    switch (loaiSieuAm)
                    {
                        case "ChupXQuang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorChupXQuang.doc";
                            break;
                        case "ChupCongHuongTu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorChupCongHuongTu.doc";
                            break;
                        case "SieuAm4D":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAm4D.doc";
                            break;
                        case "SieuAmChamVelletix":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmChamVelletix.doc";
                            break;
                        case "SieuAmHach":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmHach.doc";
                            break;
                        case "SieuAmKhop":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmKhop.doc";
                            break;
                        case "SieuAmMangPhoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmMangPhoi.doc";
                            break;
                        // Both sets use the file name ...SieuAmMangTuCung.doc for the uterus key,
                        // not a name built from the key.
                        case "SieuAmTuCungPhanPhu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmMangTuCung.doc";
                            break;
                        case "SieuAmOBungNamTruongThanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmOBungNamTruongThanh.doc";
                            break;
                        case "SieuAmOBungNamTreEm":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmOBungNamTreEm.doc";
                            break;
                        case "SieuAmOBungNuTruongThanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmOBungNuTruongThanh.doc";
                            break;
                        case "SieuAmOBungNuTreEm":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmOBungNuTreEm.doc";
                            break;
                        case "SieuAmThaiDoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmThaiDoi.doc";
                            break;
                        case "SieuAmThaiDon12Thang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmThaiDon12Thang.doc";
                            break;
                        case "SieuAmThaiDonThuong":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmThaiDonThuong.doc";
                            break;
                        case "SieuAmTim":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmTim.doc";
                            break;
                        case "SieuAmTinhHoan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmTinhHoan.doc";
                            break;
                        case "SieuAmTuyenGiap":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmTuyenGiap.doc";
                            break;
                        case "SieuAmVu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmVu.doc";
                            break;
                        case "SoiCoTuCung":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiCoTuCung.doc";
                            break;
                        case "SoiDaDay":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiDaDay.doc";
                            break;
                        // Both sets use ...SoiDaiTrucTrang.doc for the key SoiTrucTrang.
                        case "SoiTrucTrang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiDaiTrucTrang.doc";
                            break;
                        case "SoiTaiMuiHong":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiTaiMuiHong.doc";
                            break;
                        case "SoiTaiMuiHongNhi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiTaiMuiHongNhi.doc";
                            break;
                        case "SoiThucQuan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSoiThucQuan.doc";
                            break;
                        case "SieuAmMachCanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmMachcanh.doc";
                            break;
                        // Both sets use ...SieuAmDotSongThanNen.doc for the key
                        // MachCanhDotSong2Ben.
                        case "MachCanhDotSong2Ben":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmDotSongThanNen.doc";
                            break;
                        case "SieuAmMachChiTren":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmMachchitren.doc";
                            break;
                        case "SieuAmMachChiDuoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmMachchiduoi.doc";
                            break;
                        case "SieuAmDHMGan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmDHMGan.doc";
                            break;
                        case "SieuAmDHMTuyenGiap":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmDHMTuyenGiap.doc";
                            break;
                        case "SieuAmDHMVu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorSieuAmDHMVu.doc";
                            break;
                        case "MRICotSongCo":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIcotsongco.doc";
                            break;
                        case "MRIKhopGoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIkhopgoi.doc";
                            break;
                        case "MRIKhopHang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIkhophang.doc";
                            break;
                        case "MRIKhopVai":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIkhopvai.doc";
                            break;
                        case "MRISoNao":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIsonao.doc";
                            break;
                        case "MRIThatLung":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\NORRIVOTelnoTorMRIthatlung.doc";
                            break;
                    }
                }
                else
                {
                    // Same keys and file names as the branch above, with the prefix "Mau" in place
                    // of "NORRIVOTelnoTor".
                    switch (loaiSieuAm)
                    {
                        case "ChupXQuang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauChupXQuang.doc";
                            break;
                        case "ChupCongHuongTu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauChupCongHuongTu.doc";
                            break;
                        case "SieuAm4D":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAm4D.doc";
                            break;
                        case "SieuAmChamVelletix":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmChamVelletix.doc";
                            break;
                        case "SieuAmHach":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmHach.doc";
                            break;
                        case "SieuAmKhop":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmKhop.doc";
                            break;
                        case "SieuAmMangPhoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmMangPhoi.doc";
                            break;
                        case "SieuAmTuCungPhanPhu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmMangTuCung.doc";
                            break;
                        case "SieuAmOBungNamTruongThanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmOBungNamTruongThanh.doc";
                            break;
                        case "SieuAmOBungNamTreEm":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmOBungNamTreEm.doc";
                            break;
                        case "SieuAmOBungNuTruongThanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmOBungNuTruongThanh.doc";
                            break;
                        case "SieuAmOBungNuTreEm":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmOBungNuTreEm.doc";
                            break;
                        case "SieuAmThaiDoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmThaiDoi.doc";
                            break;
                        case "SieuAmThaiDon12Thang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmThaiDon12Thang.doc";
                            break;
                        case "SieuAmThaiDonThuong":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmThaiDonThuong.doc";
                            break;
                        case "SieuAmTim":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmTim.doc";
                            break;
                        case "SieuAmTinhHoan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmTinhHoan.doc";
                            break;
                        case "SieuAmTuyenGiap":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmTuyenGiap.doc";
                            break;
                        case "SieuAmVu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmVu.doc";
                            break;
                        case "SoiCoTuCung":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiCoTuCung.doc";
                            break;
                        case "SoiDaDay":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiDaDay.doc";
                            break;
                        case "SoiTrucTrang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiDaiTrucTrang.doc";
                            break;
                        case "SoiTaiMuiHong":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiTaiMuiHong.doc";
                            break;
                        case "SoiTaiMuiHongNhi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiTaiMuiHongNhi.doc";
                            break;
                        case "SoiThucQuan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSoiThucQuan.doc";
                            break;
                        case "SieuAmMachCanh":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmMachcanh.doc";
                            break;
                        case "MachCanhDotSong2Ben":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmDotSongThanNen.doc";
                            break;
                        case "SieuAmMachChiTren":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmMachchitren.doc";
                            break;
                        case "SieuAmMachChiDuoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmMachchiduoi.doc";
                            break;
                        case "SieuAmDHMGan":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmDHMGan.doc";
                            break;
                        case "SieuAmDHMTuyenGiap":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmDHMTuyenGiap.doc";
                            break;
                        case "SieuAmDHMVu":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauSieuAmDHMVu.doc";
                            break;
                        case "MRICotSongCo":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIcotsongco.doc";
                            break;
                        case "MRIKhopGoi":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIkhopgoi.doc";
                            break;
                        case "MRIKhopHang":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIkhophang.doc";
                            break;
                        case "MRIKhopVai":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIkhopvai.doc";
                            break;
                        case "MRISoNao":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIsonao.doc";
                            break;
                        case "MRIThatLung":
                            duongDanFileMau = CommonLib.ThuMucGoc + "\\FileExcelMau\\MauMRIthatlung.doc";
                            break;
                    }
                }

                // Remains "" unless a template path was chosen. This value is what the event and
                // Process.Start receive.
                var duongDanFilePhieuSieuAm = "";

                // Every mapped path ends in .doc, so this is true exactly when a case matched.
                // ToUpper makes the test ignore the extension's case.
                if (duongDanFileMau.ToUpper().EndsWith(".DOC"))
                {
                    // The output folder sits beside FileExcelMau under ThuMucGoc and is created on
                    // first use.
                    var tempFolderPath = CommonLib.ThuMucGoc + "\\KetQua";
                    if (!Directory.Exists(tempFolderPath))
                    {
                        Directory.CreateDirectory(tempFolderPath);
                    }
                    var now = DateTime.Now;
                    // Fields are not zero-padded. Day 5, month 3, hour 14, minute 7, second 9 and
                    // millisecond 42 give "5_3_<year> 14h7p9_42". The millisecond makes clashes
                    // between repeated clicks unlikely.
                    var ngay = $"{now.Day}_{now.Month}_{now.Year} {now.Hour}h{now.Minute}p{now.Second}_{now.Millisecond}";
                    // The pattern is patient name, then timestamp, then key. For example, a
                    // patient named An with key SieuAmVu gets "An_<timestamp>_SieuAmVu.doc".
                    duongDanFilePhieuSieuAm = tempFolderPath + "\\" + _BenhNhan.Ten + "_" + ngay + "_" + loaiSieuAm + ".doc";

                    // FileMode.Create makes a new file, or truncates one that already has this
                    // exact name.
                    FileStream fs = new FileStream(duongDanFilePhieuSieuAm, FileMode.Create);

                    Spire.Doc.Document document = new Spire.Doc.Document();



                    // Throws when the template file is absent. The catch at the end checks that
                    // exception's message.
                    document.LoadFromFile(duongDanFileMau);

                    // Each replacement sits in its own try. If one fails, that placeholder is left
                    // as it is and the remaining replacements still run.
                    try
                    {
                        // Spire.Doc Replace arguments: case-insensitive, whole-word match. The
                        // company name is written in upper case.
                        document.Replace("[TENCONGTY]", Config.TenDoanhNghiep.ToUpper(), false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        document.Replace("[DIACHICONGTY]", Config.DiaChi, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        document.Replace("[DIENTHOAICONGTY]", Config.DienThoai, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // Patient code from _BenhNhan.Ma replaces [MABENHNHAN].
                        document.Replace("[MABENHNHAN]", _BenhNhan.Ma, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        document.Replace("[HOTEN]", _BenhNhan.Ten, false, true);
                    }
                    catch (Exception e)
                    {

                    }

                    try
                    {
                        // Age is written as the default ToString of _BenhNhan.Tuoi.
                        document.Replace("[TUOI]", _BenhNhan.Tuoi.ToString(), false, true);
                    }
                    catch (Exception e)
                    {

                    }

                    try
                    {
                        // Only the year of birth is written, not the full date.
                        document.Replace("[NAMSINH]", _BenhNhan.NgaySinh.Date.Year.ToString(), false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // Gender, address and phone below are copied from _BenhNhan as they are,
                        // without formatting.
                        document.Replace("[GIOITINH]", _BenhNhan.GioiTinh, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        document.Replace("[DIACHI]", _BenhNhan.DiaChi, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        document.Replace("[DTHOAI]", _BenhNhan.DienThoai, false, true);
                    }
                    catch (Exception e)
                    {

                    }
                    try
                    {
                        // Adds the "BS. " prefix, so the template should hold only [BACSY] with no
                        // title.
                        document.Replace("[BACSY]", "BS. " + _BacSiKham, false, true);
                    }
                    catch (Exception ex)
                    {

                    }
                    try
                    {
                        // The date text comes from CommonLib. The placeholder must be spelled
                        // [NGAYTHANHNAM] in the template exactly as written here.
                        var ngayThangNam = CommonLib.TaoNgayThangNamChuan();
                        document.Replace("[NGAYTHANHNAM]", ngayThangNam, false, true);
                    }
                    catch (Exception e)
                    {

                    }



                    // Writes Word .doc format into the stream opened earlier. Closing it releases
                    // the file so the program started next can open it.
                    document.SaveToFile(fs, Spire.Doc.FileFormat.Doc);
                    fs.Close();
                }
                // Fires even when no template matched, and then it carries "".
                CreateExcelFileSuccessed?.Invoke(duongDanFilePhieuSieuAm);

                // Hands the path to the Windows shell, which opens it in the program associated
                // with .doc files.
                Process.Start(duongDanFilePhieuSieuAm);

            }
            catch (Exception ex)
            {
                // The exact message LoadFromFile gives for a missing template is turned into
                // advice to update the templates from the System tab. Any other error shows its
                // raw message.
                if (ex.Message == "Current file path is not exits.")
                    MessageBox.Show("Chưa có file mẫu, cần chạy cập nhật trong tab Hệ thống --> Cập nhật file mẫu");
                else MessageBox.Show(ex.Message);

                // Failure returns false, and so does success below. Callers cannot tell the two
                // apart from the result.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Leaves the action to the host through SinhPhieuChiDinhClink. Exceptions thrown by
        /// subscribers are shown and logged here.
        /// </summary>
        private void btnTaoPhieuChiDinh_Click(object sender, EventArgs e)
        {
            try
            {
                SinhPhieuChiDinhClink?.Invoke();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
