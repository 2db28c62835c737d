/*
 * A developer-only settings form that opens other configuration forms from its links, shows the
 * latest document date when it loads, and offers three maintenance jobs: rebuilding the
 * NhapXuatTon table, packing the program folder into C:\Latest.zip, and installing or uninstalling
 * a service executable. For the rebuild, CapNhatNhapXuatTon opens one connection and one
 * SqlCommand and passes that same command to GetHangDaCoGiaoDich and the TonKho helpers for every
 * warehouse. Because the command is shared, its text and parameters are replaced before each
 * query. The date label and the warehouse-limit link are set up in the Load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using GeneralLibs;
using Lists;
using System.Data.SqlClient;
using System.Data;
using Ionic.Zip;
using System.Configuration.Install;
using System.Security.Principal;
using BasicForms;
using CustomSecurity;
using ListForms;
using QuanLyKho;

namespace Portal
{
    public partial class FrmEditThongSoAnChoDeveloper : FrmClose
    {
        #region Hàm khởi tạo, Sự kiện của control

        /// <summary>
        /// The designer layout also moves the close button inherited from FrmClose, which this
        /// class does not declare itself.
        /// </summary>
        public FrmEditThongSoAnChoDeveloper()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each link handler creates a new form and shows it modelessly, so this form stays usable
        /// and clicking again opens another instance.
        /// </summary>
        private void linkLblCauHinhGiaoDienDanhSachChungTu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmCauHinhFormDanhSachChungTu f = new FrmCauHinhFormDanhSachChungTu();
            f.Show();
        }

        private void linkLblCauHinhGiaoDienChungTu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
            FrmCauHinhFormChungTu f = new FrmCauHinhFormChungTu();
            f.Show();

        }

        private void linkLblStoreID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmSetStoreID f = new FrmSetStoreID();
            f.Show();

        }
        private void linkLblNhoGiaTuDongLuu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmCauHinhTuDongLuuChungTu f = new FrmCauHinhTuDongLuuChungTu();
            f.Show();

        }
        /// <summary>
        /// Shown modally, so this form is blocked until the expiry-date dialog closes.
        /// </summary>
        private void linkLblCauHinhHanSuDung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmHanSuDung f = new FrmHanSuDung();
            f.ShowDialog();
        }
        private void linkLblCauHinhKhac_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmGeneralSettings f = new FrmGeneralSettings();
            f.Show();
        }

        private void linkLblTenDoanhNghiep_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmThongTinDoanhNghiep f = new FrmThongTinDoanhNghiep();
            f.Show();
        }

        private void linkLblPhuongPhapTinhGiaTonKho_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmEditCachTinhGiaHangTonKho f = new FrmEditCachTinhGiaHangTonKho();
            f.Show();
        }

        private void linkLblNamTaiChinh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmNamTaiChinh f = new FrmNamTaiChinh();
            f.Show();
        }

        private void linkLblCauHinhFunction_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmDanhMucFunction frmDanhMucFunction = new FrmDanhMucFunction();
            frmDanhMucFunction.Show();
        }

        /// <summary>
        /// Modal like the expiry-date form; the link is hidden unless the Load handler found the
        /// SUPADMIN user.
        /// </summary>
        private void lblEditNumberOfkhoLimit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FrmEditKhoLimit frmEditKhoLimit = new FrmEditKhoLimit();
            frmEditKhoLimit.ShowDialog();
        }

        #endregion

        /// <summary>
        /// Uppercasing the user name makes the SUPADMIN check case-insensitive, so "supadmin" also
        /// sees the warehouse-limit link.
        /// </summary>
        private void FrmEditThongSoAnChoDeveloper_Load(object sender, EventArgs e)
        {
            //áp dụng cho supadmin thì hiện ra cho sửa kho limit
            if (User.CurUser.UserName.ToUpper().Equals("SUPADMIN"))
                lblEditNumberOfkhoLimit.Visible = true;
            else
                lblEditNumberOfkhoLimit.Visible = false;
            // The connection is closed in finally whether the query succeeds or fails; any error
            // is swallowed and the label keeps its designer text.
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // Future-dated documents are excluded, so the label reports the latest date that
                // is not after the server's current time.
                cmd.CommandText = "SELECT MAX(Ngay) FROM ChungTu WHERE Ngay <= GetDate()";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                // An aggregate without GROUP BY returns one row even when no document matches; the
                // value is then NULL and the label shows the prefix with no date.
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    lblNgayCapNhatChungTuGanNhat.Text = string.Format("Ngày cập nhật chứng từ gần nhất: {0}", reader[0].ToString());
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Returns the items touched in the period: those with a NhatKyKho entry between the
        /// closing point found for ngayKetThuc and ngayKetThuc, plus those with a nonzero TonKho
        /// balance at that closing point. UNION removes duplicates. With a warehouse ID the rows
        /// carry VatTuHangHoaID and KhoID; with Guid.Empty every warehouse is searched and only
        /// VatTuHangHoaID is returned.
        /// </summary>
        private DataTable GetHangDaCoGiaoDich(SqlCommand cmd, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            try
            {
                // The closing point supplies both the TonKho snapshot ID and the lower bound of
                // the NhatKyKho date range.
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);
                if (selectedKhoID != Guid.Empty)
                {
                    cmd.CommandText =
@"SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM NhatKyKho 
WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT VatTuHangHoaID, KhoID 
FROM TonKho 
 WHERE KhoID = @KhoID AND SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL 
 AND ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID ";
                    // The caller's command is reused between calls, so the previous parameters are
                    // cleared before new ones are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);
                    cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", thoiDiemKhoaSo.ID);
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    cmd.CommandText =
@"SELECT DISTINCT VatTuHangHoaID 
FROM NhatKyKho 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID  
FROM TonKho  
WHERE SoLuong <> 0 
   AND VatTuHangHoaID is NOT NULL 
 AND ThoiDiemKhoaSoID = @ThoiDiemKhoaSoID ";
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemKhoaSoID", thoiDiemKhoaSo.ID);
                    cmd.Parameters.AddWithValue("ThoiDiemDau", thoiDiemKhoaSo.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                DataTable table = new DataTable();
                SqlDataAdapter Adapter = new SqlDataAdapter(cmd);
                Adapter.Fill(table);
                return table;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a CustomException holding the message and only the
                // first stack-trace line; for a trace "at A.B()\n at C.D()" that is "at A.B()",
                // and a trace without a newline is kept whole.
                int endOfFirstLine = ex.StackTrace.IndexOf("\n");
                string mess = string.Format("Lỗi [{0}] ở \n {1}", ex.Message, endOfFirstLine < 0 ? ex.StackTrace : ex.StackTrace.Substring(0, endOfFirstLine));
                throw new GeneralLibs.CustomException(mess);
            }
        }

        /// <summary>
        /// Empties NhapXuatTon and rebuilds it per warehouse and item: opening quantity at the
        /// closing point, receipts and issues since then, closing quantity, average cost and value.
        /// Example: opening 10, in 5, out 3 gives a closing quantity of 12; at a unit cost of 2.5
        /// the value is 30.
        /// </summary>
        private void CapNhatNhapXuatTon()
        {
            SqlConnection dbConn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                dbConn.Open();
                SqlCommand cmd = dbConn.CreateCommand();

                // The timeout is set once and applies to every query run through this shared
                // command.
                cmd.CommandTimeout = Config.TimeOut;
                // The closing point is looked up once for now, and every item's opening balance
                // and movement range are measured from it.
                var tdfksht = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(DateTime.Now);
                FrmProgressBar.StartShowProgress();
                // Clearing the table first means items that no longer qualify leave no row behind.
                cmd.CommandText = "DELETE FROM NhapXuatTon";
                cmd.ExecuteNonQuery();
                foreach (Kho kho in DanhMucKho.Instance)
                {
                    DataTable dtVatTuHangHoas = new DataTable();
                    dtVatTuHangHoas = GetHangDaCoGiaoDich(cmd, kho.ID, DateTime.Now);
                    int inc = 0;
                    foreach (DataRow vatTuHangHoa in dtVatTuHangHoas.Rows)
                    {
                        // The counter is shown before it is incremented, so the first item reads
                        // "0/N".
                        FrmProgressBar.Status = string.Format("Đang xử lý {0}/{1}. Cho Kho {2}", inc, dtVatTuHangHoas.Rows.Count, kho.Ten);
                        inc++;
                        Guid selectedVatTuHangHoaID = (Guid)vatTuHangHoa["VatTuHangHoaID"];
                        VatTuHangHoa lstVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(selectedVatTuHangHoaID);

                        Guid selectedKhoID = (Guid)vatTuHangHoa["KhoID"];
                        TonKho tonDauKy = TonKho.GetTonDauKyTheoKho(cmd, tdfksht.ID, selectedKhoID, selectedVatTuHangHoaID);
                        // The movement range starts one second after the closing instant, so it
                        // begins just after the moment whose balance is already counted as the
                        // opening quantity.
                        TonKho phatSinhNhap = TonKho.CalculatePhatSinhNhap(cmd, tdfksht.ThoiDiem.AddSeconds(1), DateTime.Now, selectedKhoID, selectedVatTuHangHoaID);
                        TonKho phatSinhXuat = TonKho.CalculatePhatSinhXuat(cmd, tdfksht.ThoiDiem.AddSeconds(1), DateTime.Now, selectedKhoID, selectedVatTuHangHoaID);
                        decimal donGiaTon = DanhMucVatTuHangHoa.Instance.GetGiaVonTrungBinhTheoGiaTriConLaiToanBoTheoKhoByID(lstVatTuHangHoa.ID, selectedKhoID, tdfksht.ID, tdfksht.ThoiDiem, DateTime.Now);
                        // Closing quantity = opening + received - issued.
                        decimal tonCuoi = (tonDauKy.SoLuong + phatSinhNhap.SoLuong) - phatSinhXuat.SoLuong;
                        // A row is written only if some quantity is positive; for example, opening
                        // 0, in 0, out 2 gives a closing quantity of -2 and is skipped.
                        if (tonDauKy.SoLuong > 0 || phatSinhNhap.SoLuong > 0 || phatSinhXuat.SoLuong > 0 || tonCuoi > 0)
                        {
                            NhapXuatTon ton = DanhMucNhapXuatTon.Instance.GetByVatTuHangHoaIDAndKhoID(selectedVatTuHangHoaID, selectedKhoID);
                            if (ton is null)
                            {
                                ton = DanhMucNhapXuatTon.Instance.NewDoiTuong();
                                ton.VatTuHangHoaID = lstVatTuHangHoa.ID;
                                ton.KhoID = selectedKhoID;
                                ton.TonDauKy = tonDauKy.SoLuong;
                                ton.SoLuongNhap = phatSinhNhap.SoLuong;
                                ton.SoLuongXuat = phatSinhXuat.SoLuong;
                                ton.SoLuongTon = tonCuoi;
                                ton.DonGiaTon = donGiaTon;
                                ton.ThanhTienTon = donGiaTon * tonCuoi;
                                ton.InsertToDB();
                            }
                            else
                            {
                                ton.TonDauKy = tonDauKy.SoLuong;
                                ton.SoLuongNhap = phatSinhNhap.SoLuong;
                                ton.SoLuongXuat = phatSinhXuat.SoLuong;
                                ton.SoLuongTon = tonCuoi;
                                ton.DonGiaTon = donGiaTon;
                                ton.ThanhTienTon = donGiaTon * tonCuoi;
                                ton.UpdateToDB();
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Any error stops the whole rebuild and is shown in full; the finally block still
                // closes the connection and hides the progress bar.
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                dbConn.Close();
                dbConn = null;
                FrmProgressBar.FinishShowProgress();
            }

        }

        /// <summary>
        /// Copies the shipped files from the program folder into C:\Latest, zips that folder to
        /// C:\Latest.zip, then opens Explorer with the zip selected.
        /// </summary>
        private void ZipFileRun()
        {
            //taoj ra de nen
            FrmProgressBar.StartShowProgress("Đang tạo file nén");
            string folder = @"C:\Latest";
            try
            {
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            // Only files directly in the program folder are read, not its subfolders.
            var files = Directory.GetFiles(CommonLib.ThuMucGoc);
            foreach (var file in files)
            {
                //ignore AutoUpdater
                if ((file.ToUpper().EndsWith(".DLL") || file.ToUpper().EndsWith(".EXE") || file.ToUpper().EndsWith(".TXT")) && !(file.Contains("AutoUpdater.NET.exe") || file.Contains("E-Renranor.vshost.exe")) && !(file.Contains("Settings.dat")))
                {
                    FileInfo f = new FileInfo(file);
                    f.CopyTo(folder + "\\" + f.Name, true);
                }
                else
                {
                    // Files that are not shipped are deleted from the staging folder if an earlier
                    // run copied them there; delete failures are ignored.
                    FileInfo f = new FileInfo(file);
                    var pathFile = folder + "\\" + f.Name;
                    try
                    {
                        File.Delete(pathFile);
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            // A second pass deletes any staged file whose path contains Settings.dat, including
            // ones not copied in this run.
            files = Directory.GetFiles(folder);
            foreach (var file in files)
            {
                if(file.Contains("Settings.dat"))
                {
                    FileInfo f = new FileInfo(file);
                    f.Delete();
                }
            }

            ZipFile zip = new ZipFile();
            // AddDirectory packs everything under C:\Latest, including any subfolders already
            // there.
            zip.AddDirectory(folder);
            zip.Save(@"C:\Latest.zip");
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
            // Explorer opens only after a successful save; an exception skips this and propagates
            // to the click handler after the progress bar is hidden.
            string argument = "/select,C:\\Latest.zip";
            Process.Start("explorer.exe",argument);
        }
        private void btnTaoFileZip_Click(object sender, EventArgs e)
        {
            ZipFileRun();
        }

        private void btnUpdateNhapXuatTon_Click(object sender, EventArgs e)
        {
            CapNhatNhapXuatTon();
        }

        /// <summary>
        /// Runs the installers in a chosen executable through AssemblyInstaller: Install, then
        /// Commit. UseNewContext gives the run a fresh install context. Cancelling the dialog does
        /// nothing, and errors are shown and logged rather than thrown.
        /// </summary>
        public void InstallService()
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "EXE file|*.EXE;*.exe"; // file types, that will be allowed to upload
                if (dlg.ShowDialog() == DialogResult.OK) // if file was chosen
                {
                    AssemblyInstaller SSAInstaller = new AssemblyInstaller();
                    SSAInstaller.Path = dlg.FileName;
                    SSAInstaller.UseNewContext = true;
                    SSAInstaller.Install(null);
                    SSAInstaller.Commit(null);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);

            }
        }
        /// <summary>
        /// Mirrors InstallService but calls only Uninstall, without a Commit step; cancelling the
        /// dialog does nothing.
        /// </summary>
        public void UninstallService()
        {
            try
            {
                AssemblyInstaller SSAInstaller = new AssemblyInstaller();
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "EXE file|*.EXE;*.exe"; // file types, that will be allowed to upload
                if (dlg.ShowDialog() == DialogResult.OK) // if file was chosen
                {
                    SSAInstaller.Path = dlg.FileName;
                    SSAInstaller.UseNewContext = true;
                    SSAInstaller.Uninstall(null);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private void btnInstallService_Click(object sender, EventArgs e)
        {
            InstallService();
        }

        private void btnUnInstallService_Click(object sender, EventArgs e)
        {
            UninstallService();
        }
    }
}
