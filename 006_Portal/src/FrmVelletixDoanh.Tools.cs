/*
 * Handles the main form's ribbon buttons and timers for tools and maintenance. Most buttons pass
 * their Tag string to CallFunction, and a few open a form directly. Others do longer jobs: rebuild
 * every table index and refresh statistics, copy program files into a staging folder and zip them,
 * rebuild expiry records from current stock, download and start an updater, and run a backup at a
 * set time. The long jobs show a progress form with FrmProgressBar.StartShowProgress and hide it
 * again with FinishShowProgress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using GeneralLibs;
using Lists;
using ListForms;
using BasicForms;
using CustomControls;
using System.Data.SqlClient;
using DevExpress.XtraBars.Ribbon;
using KeToanTongHop;
using Microsoft.Win32;

namespace Portal
{
    public partial class FrmVelletixDoanh : RibbonForm
    {
        private void barButtonItem72_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // The button's Tag names the function to open. A Tag that is not a string becomes null
            // through `as` and is passed on as null.
            CallFunction(e.Item.Tag as string);
        }


        private void barButtonItem94_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }



        private void barButtonItem96_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem95_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void btnHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Asks for confirmation first, because the expiry recalculation below walks every item
            // that has stock. Choosing No does nothing.
            if (MessageBox.Show("Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.\nBạn có muốn tiếp tục?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Called with null arguments, which that handler does not read. It rebuilds the
                // HanSuDung table before the selected function is opened.
                btnTinhLaiHanSuDung_ItemClick(null, null);

                CallFunction(e.Item.Tag as string);
            }
        }
       
        private void barButtonItem48_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // ReIndexDB catches failures inside its own try. This catch mainly sees exceptions
                // raised before it, such as from the SqlConnection constructor.
                ReIndexDB();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void ReIndexDB()
        {
            // The connection is created outside the try, so a malformed connection string throws
            // to the caller. The finally block closes the connection only if it reached the Open
            // state.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // Set to 10000 seconds because rebuilding the indexes of every table can run far
                // longer than the default timeout.
                cmd.CommandTimeout = 10000;
                // A cursor walks each base table listed in information_schema. For each one, DBCC
                // DBREINDEX rebuilds all its indexes, since the empty name selects every index,
                // with fill factor 80, which leaves about 20% free space per page. sp_updatestats
                // then refreshes statistics for the whole database.
                cmd.CommandText =
                @"DECLARE @MyTable VARCHAR(255) 
DECLARE myCursor CURSOR FOR 
   SELECT table_name 
   FROM information_schema.tables 
   WHERE table_type = 'base table' 
OPEN myCursor 
FETCH NEXT FROM myCursor INTO @MyTable 
WHILE @@FETCH_STATUS = 0 
BEGIN 
   PRINT 'Reindexing Table:  ' + @MyTable 
   DBCC DBREINDEX(@MyTable, '', 80) 
   FETCH NEXT FROM myCursor INTO @MyTable 
END 
CLOSE myCursor 
DEALLOCATE myCursor 
EXEC sp_updatestats 
";
                FrmProgressBar.StartShowProgress("Đang đánh lại chỉ mục cho các bảng trong CSDL để tăng tốc độ truy vấn");
                cmd.ExecuteNonQuery();
                // Recorded only when ExecuteNonQuery returns normally. Any failure is swallowed
                // silently and the previous time is kept.
                Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);

            }
            catch (Exception)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }

        }

        private void ribbonControlMain_Click(object sender, EventArgs e)
        {

        }


        // << Tao File Update
        private void barBtnTaoFileNenChoUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        private void ZipFileRun()
        {
            FrmProgressBar.StartShowProgress("Đang tạo file nén");
            // Fixed staging folder. The archive is written next to it as LatestUpdate.zip.
            var targetFile = @"E:\LatestUpdate";
            try
            {
            if (!Directory.Exists(targetFile))
                Directory.CreateDirectory(targetFile);

            // Lists only top-level files of the program folder; subfolders are not scanned.
            var varPaths = Directory.GetFiles(CommonLib.ThuMucGoc);
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            foreach (var varFullFilePath in varPaths)
            {
                // Keeps files ending in .DLL, .EXE or .TXT in any letter case, plus the two named
                // files. Names containing Pharmacy.vshost.exe or Settings.dat are left out even if
                // they match. Example: Lists.dll is copied, but Pharmacy.vshost.exe is not. The
                // Contains checks are case-sensitive.
                if ((varFullFilePath.ToUpper().EndsWith(".DLL") || varFullFilePath.ToUpper().EndsWith(".EXE") || varFullFilePath.ToUpper().EndsWith(".TXT") || varFullFilePath.Contains("AutoUpdateLatest.NET.exe") || varFullFilePath.Contains("MauExcelTheKho.xlsx"))
                    && !varFullFilePath.Contains("Pharmacy.vshost.exe") && !varFullFilePath.Contains("Settings.dat"))
                {
                    var varFileInfo = new FileInfo(varFullFilePath);
                    // Overwrites, so a repeat run refreshes copies already in the staging folder.
                    varFileInfo.CopyTo(targetFile + @"\" + varFileInfo.Name, true);
                }
                else
                {
                    // xóa file không tham gia update
                    var varFileInfo = new FileInfo(varFullFilePath);
                    // Removes any copy of a non-update file left in the staging folder by an
                    // earlier run, so it does not end up in the zip. Delete errors are ignored.
                    var varDes = (targetFile + @"\" + varFileInfo.Name);
                    try
                    {
                        File.Delete(varDes);
                    }
                    catch (Exception)
                    { }

                }
            }

            var zip = new Ionic.Zip.ZipFile();
            // Adds everything currently in the staging folder, including files that did not come
            // from this run's copy step.
            zip.AddDirectory(targetFile);
            zip.Save(targetFile + ".zip");
            }
            catch (Exception ex)
            {
                // On error the progress form is closed and the method returns without opening
                // Explorer.
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
            FrmProgressBar.FinishShowProgress();
            // Opens Explorer with the new zip selected.
            System.Diagnostics.Process.Start("explorer.exe", "/select," + targetFile + ".zip");
        }



        private void btnlaiLoChiTiet_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }


        private void timerAutoBackup_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs only during the local minute 16:01. It is skipped when the server name
                // starts with "." or contains LOCAL in any case, so only a remote server is backed
                // up.
                if (DateTime.Now.Hour == 16 && DateTime.Now.Minute == 1 && !LocalSettings.HeThong.DB_Server.StartsWith(".") && !LocalSettings.HeThong.DB_Server.ToUpper().Contains("LOCAL"))
                {
                    // Shows the backup form and calls its OK handler directly, so the backup
                    // starts without user input.
                    FrmBackupDb frmBackupDb = new FrmBackupDb();
                    frmBackupDb.Show();
                    frmBackupDb.btnOK_Click_1(null, null);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Không tự động sao lưu dữ liệu được");
            }
        }

        // 21/04/2016 Danh mục nhà cung ứng
        private void btnDsNhaCungUng_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        // Tinh lai HSD
        private void btnTinhLaiHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tính lại hạn sử dụng");

                // The earliest closing point is the start of the stock range, which ends now.
                var thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoDauTien();
                const string vatTu1ID = "ID";
                // Builds the filter "ID IN (...)". It keeps only items that have at least one
                // voucher line with DateExpire set.
                string dk = string.Format("{0} IN (SELECT DISTINCT VatTuHangHoa1ID FROM KhoanMucChungTu WHERE DateExpire IS NOT NULL)", vatTu1ID);
                DataTable table = TonKho.GetTonKhoNhanh(thoiDiemKhoaSo.ThoiDiem, DateTime.Now, DateTime.Now, Guid.Empty, true, dk,true);

                // Clears every expiry row before rebuilding. If a later step throws, the table
                // keeps only the rows inserted so far.
                CommonLib.RunSQLNonQueryNoShowError("DELETE FROM HanSuDung");

                int idx = 1;
                foreach (DataRow row in table.Rows)
                {
                    // idx++ is post-increment, so the first row shows as 1/N and the last as N/N.
                    FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1} hàng (có nhập hạn sử dụng khi mua)", idx++, table.Rows.Count);
                    // Each row's ID must be a Guid, or the cast throws and ends the loop through
                    // the catch. Every item is passed with an empty Guid, a zero quantity and
                    // UpdateSoLuongTrongHanSuDung.No.
                    DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)row["ID"], Guid.Empty,
                                                                                           new decimal(0),
                                                                                           HanSuDung.UpdateSoLuongTrongHanSuDung
                                                                                               .No);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }


        }

        private void barTinhGiaVon_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTinhGiaVonExportExcel frm = new FrmTinhGiaVonExportExcel();
            frm.ShowDialog();
        }


        // Ngung su dung
        private void timerHanSuDung_Tick(object sender, EventArgs e)
        {
            // Shows the reminder on every tick for as long as the timer is enabled.
            MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
        }

        private void barbtnNhapKey_ItemClick(object sender, ItemClickEventArgs e)
        {
            NhapKey(false);
        }

        private void btnDSKHTichDiem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDanhMucKhachHangTichDiem frm = new FrmDanhMucKhachHangTichDiem(true);
            // Opened maximized and modeless, while the other list forms here use ShowDialog.
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        // cat du lieu
        private void btnCatDuLieu_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmCutChungTuTheoDoanhSo frm = new FrmCutChungTuTheoDoanhSo();
            frm.ShowDialog();
        }

        // CẬP NHẬT PHẦN MỀM
        private void btnCapNhat_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Path.GetFileName leaves a bare name unchanged. The download is saved under the name
            // AutoUpdateClinic.NET.exe, although the URL points to AutoUpdateLatest.NET.exe.
            var filePath = Path.Combine(CommonLib.ThuMucGoc, Path.GetFileName("AutoUpdateClinic.NET.exe"));
            // The download is tried only while _CountDownload is 0. The counter rises even when
            // the download fails, so later clicks only start whatever file is already there.
            if (_CountDownload == 0)
            {
                try
                {
                    var client = new System.Net.WebClient();
                    var Uri = new Uri(Config.LinkAutoUpdate + "/AutoUpdateLatest.NET.exe");
                    client.DownloadFile(Uri, filePath);
                    client.Dispose();
                }
                catch (Exception ex)
                {
                }
                _CountDownload++;
            }

            try
            {
                // Starts the local file. A missing file throws, and that exception is discarded.
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {

            }
        }

        private void barButtonItemDiaChiKH_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmDanhMucDiaChi frm = new FrmDanhMucDiaChi();
            frm.ShowDialog();
        }

        private void btnHangThe_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void btnKHThanThiet_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
    }
}
