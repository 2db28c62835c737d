/*
 * Holds the ribbon and menu handlers for the main form. Most buttons pass their item's Tag string
 * to CallFunction, so the Tag, not the handler, decides what each button opens. The other handlers
 * do work here: rebuild every table's indexes, pack the program's DLL, EXE and TXT files into a
 * zip, rebuild the HanSuDung table from current stock of goods that have an expiry date, confirm
 * exit, and fetch and start an updater. The two expiry buttons ask first, then run the rebuild on
 * the UI thread before CallFunction. Long jobs pair FrmProgressBar.StartShowProgress with
 * FinishShowProgress in a finally block.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using BasicForms;
using CustomSecurity;
using CustomControls;
using GeneralLibs;
using Vouchers;
using BanHang;
using MuaHang;
using QuanLyQuy;
using QuanLyKho;
using Lists;
using KeToanTongHop;
using ListForms;
using ReportGenerators;
using DevExpress.XtraBars;
using BanLe;
using KiemKe;
using KhuyenMai;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Data.SqlClient;

namespace Portal1
{
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void barButtonItem84_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The `as` cast gives null when Tag is not a string, so CallFunction receives null
            // instead of an exception being thrown here. Every forwarding handler below uses this
            // same pattern.
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem38_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem82_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem85_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem87_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem88_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem89_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);

        }

        private void barButtonItem90_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItemCongCuDatHang_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem88_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }


        private void barButtonItem91_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem92_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem93_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem72_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem94_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem96_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem95_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void btnHanSuDung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only a Yes answer does anything. The expiry rebuild must finish before CallFunction
            // gets this item's Tag. A No answer skips both steps.
            if (MessageBox.Show("Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.\nBạn có muốn tiếp tục?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Null sender and args are passed, which works because
                // btnTinhLaiHanSuDung_ItemClick reads neither of them.
                btnTinhLaiHanSuDung_ItemClick(null, null);
                CallFunction(e.Item.Tag as String);
            }
        }

        private void barButtonItem48_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }



        private void barButtonItem83_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }



        private void btnSupAdmin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The context-menu item and barBtnTaoFileNenChoUpdate also call ZipFileRun, so all
            // three entry points produce the same archive.
            ZipFileRun();
        }

        private void barButtonItemThuTien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonChitien_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void btnTKKiemKeTheoNhom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opened modeless with Show instead of through CallFunction, so each click creates
            // another window.
            FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem f = new FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem();
            f.Show();
        }

        private void btnNhanLaiHangBanLe_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }



        private void barButtonItem36_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem6_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barBtnBangKeMuaHang_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem7_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void tạoFileZIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZipFileRun();
        }

        private void barHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (MessageBox.Show("Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.\nBạn có muốn tiếp tục?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // barTinhLaiHanSuDung_ItemClick does the same steps as
                // btnTinhLaiHanSuDung_ItemClick, so both expiry buttons rebuild HanSuDung in the
                // same way.
                barTinhLaiHanSuDung_ItemClick(null, null);
                CallFunction(e.Item.Tag as String);
            }
        }

        private void barButtonItem97_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // ReIndexDB catches errors from opening and running its command itself. This catch
                // mainly sees errors from creating the connection before its try, or from its
                // finally block.
                ReIndexDB();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Runs one T-SQL batch over a new connection. A cursor walks every base table in
        /// information_schema.tables, and DBCC DBREINDEX rebuilds all indexes of each table with
        /// fill factor 80 (an empty index name means every index). sp_updatestats then refreshes
        /// statistics for the whole database.
        /// </summary>
        private void ReIndexDB()
        {
            SqlConnection socd = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                socd.Open();
                SqlCommand cmd = socd.CreateCommand();
                // CommandTimeout is in seconds, so this allows 10000 seconds instead of the
                // default 30, because rebuilding every table can run long.
                cmd.CommandTimeout = 10000;
                cmd.CommandText =
                    "DECLARE @MyTable VARCHAR(255) \n" +
                    "DECLARE myCursor CURSOR FOR \n" +
                    "   SELECT table_name \n" +
                    "   FROM information_schema.tables \n" +
                    "   WHERE table_type = 'base table' \n" +
                    "OPEN myCursor \n" +
                    "FETCH NEXT FROM myCursor INTO @MyTable \n" +
                    "WHILE @@FETCH_STATUS = 0 \n" +
                    "BEGIN \n" +
                    "   PRINT 'Reindexing Table:  ' + @MyTable \n" +
                    "   DBCC DBREINDEX(@MyTable, '', 80) \n" +
                    "   FETCH NEXT FROM myCursor INTO @MyTable \n" +
                    "END \n" +
                    "CLOSE myCursor \n" +
                    "DEALLOCATE myCursor \n" +
                    "EXEC sp_updatestats \n";

                // The progress window opens only after the connection has opened. The finally
                // block still calls FinishShowProgress on either path.
                FrmProgressBar.StartShowProgress("Đang đánh lại chỉ mục cho các bảng trong CSDL để tăng tốc độ truy vấn");
                cmd.ExecuteNonQuery();
                // The time is saved only when ExecuteNonQuery returns. If the batch throws, the
                // catch below leaves Config.ThoiDiemReIndexGanNhat as it was and shows nothing to
                // the user.
                Config.ThoiDiemReIndexGanNhat = new NullableDate(DateTime.Now);
            }
            catch (Exception ex) { }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                if (socd.State == ConnectionState.Open) socd.Close();
            }
        }

        private void ribbonControlMain_Click(object sender, EventArgs e)
        {

        }

        private void barBtnTaoFileNenChoUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        /// <summary>
        /// Copies the program's own files from CommonLib.ThuMucGoc into a LatestFood folder on
        /// drive D and removes any Settings.dat there. It then zips that folder to LatestFood.zip
        /// beside it and opens Explorer with the zip selected. The catch returns early, so Explorer
        /// opens only after the copy and zip succeed.
        /// </summary>
        private void ZipFileRun()
        {
            FrmProgressBar.StartShowProgress("Đang tạo file nén");
            string dir = @"D:\";
            try
            {
            string dirTarget = @dir + "LatestFood";
            if (!Directory.Exists(@dirTarget))
                Directory.CreateDirectory(@dirTarget);

            string[] sourceFiles = Directory.GetFiles(CommonLib.ThuMucGoc);
            foreach (string s in sourceFiles)
            {
                // The extension test ignores case through ToUpper. The vshost executable and
                // Settings.dat are left out by a substring match on the full path. For example,
                // Main.Exe is copied, while Settings.dat and notes.md are not.
                if ((s.ToUpper().EndsWith(".DLL") || s.ToUpper().EndsWith(".EXE") || s.ToUpper().EndsWith(".TXT")) && !s.Contains("PELNOVAN-Food.vshost.exe")
                    && !s.Contains("Settings.dat"))
                {
                    FileInfo fi = new FileInfo(s);
                    // Passing true allows overwrite, so a repeat run replaces files copied by an
                    // earlier run.
                    fi.CopyTo(@dirTarget + "\\" + fi.Name, true);
                }
            }

            // This second pass deletes Settings.dat files that are already in the target folder.
            // The copy filter only stops new ones and never clears files already present.
            sourceFiles = System.IO.Directory.GetFiles(@dirTarget);
            foreach (string s in sourceFiles)
            {
                if (s.Contains("Settings.dat"))
                {
                    FileInfo fi = new FileInfo(s);
                    fi.Delete();
                }
            }
            Ionic.Zip.ZipFile zipfile = new Ionic.Zip.ZipFile();
            // AddDirectory adds the folder's contents, and Save writes the archive to
            // LatestFood.zip in drive D's root, next to the folder.
            zipfile.AddDirectory(@dirTarget);
            zipfile.Save(dir + "LatestFood.zip");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            string anPath = "explorer.exe";
            // The /select, switch makes Explorer open the folder that contains the zip, with the
            // zip highlighted.
            string anArg = "/select," + dir + "LatestFood.zip";
            System.Diagnostics.Process.Start(anPath, anArg);

        }

        private void btnlaiLoChiTiet_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
        private void btnDsNhaCungUng_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Rebuilds HanSuDung. It gets the closing point (ThoiDiemKhoaSo) returned for now, then
        /// takes quick stock from that point to now, limited to goods whose IDs appear in
        /// KhoanMucChungTu lines with a DateExpire. It then empties HanSuDung and sends each stock
        /// row's ID to DanhMucHanSuDung with Guid.Empty, 0 and KhongTangKhongGiam.
        /// </summary>
        private void btnTinhLaiHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tính lại hạn sử dụng");
                ThoiDiemKhoaSo TDKS = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                // The format string has no placeholders, so the text is kept exactly as written:
                // an IN filter on ID over goods with an expiry date.
                string condition = string.Format("ID IN (SELECT DISTINCT VatTuHangHoa1ID FROM KhoanMucChungTu WHERE DateExpire IS NOT NULL)");
                DataTable vatTuHangHoas = TonKho.GetTonKhoNhanh(TDKS.ThoiDiem, DateTime.Now, DateTime.Now, Guid.Empty, true, condition);

                // The table is cleared before the loop, so if the loop fails partway HanSuDung
                // holds only the rows processed up to that point.
                CommonLib.RunSQLNonQueryNoShowError("DELETE FROM HanSuDung");
                int number = 1;
                foreach (DataRow row in vatTuHangHoas.Rows)
                {
                    // number starts at 1 and is post-incremented. With 40 rows, the status reads
                    // 1/40 on the first row and 40/40 on the last.
                    FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1} hàng (có nhập hạn sử dụng khi mua)", number++, vatTuHangHoas.Rows.Count);
                    // row["ID"] is cast directly to Guid, so a null or non-Guid ID throws and ends
                    // the loop in the catch below.
                    DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)row["ID"],Guid.Empty,0,HanSuDung.UpdateSoLuongTrongHanSuDung.KhongTangKhongGiam);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void barTinhGiaVon_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTinhGiaVonExportExcel f = new FrmTinhGiaVonExportExcel();
            f.ShowDialog();
        }

        /// <summary>
        /// Runs the same steps as btnTinhLaiHanSuDung_ItemClick. barHanSuDung_ItemClick calls this
        /// one before its CallFunction.
        /// </summary>
        private void barTinhLaiHanSuDung_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tính lại hạn sử dụng");
                ThoiDiemKhoaSo TDKS = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                string condition = string.Format("ID IN (SELECT DISTINCT VatTuHangHoa1ID FROM KhoanMucChungTu WHERE DateExpire IS NOT NULL)");
                DataTable vatTuHangHoas = TonKho.GetTonKhoNhanh(TDKS.ThoiDiem, DateTime.Now, DateTime.Now, Guid.Empty, true, condition);

                CommonLib.RunSQLNonQueryNoShowError("DELETE FROM HanSuDung");
                int number = 1;
                foreach (DataRow row in vatTuHangHoas.Rows)
                {
                    FrmProgressBar.Status = string.Format("Đã xử lý được {0}/{1} hàng (có nhập hạn sử dụng khi mua)", number++, vatTuHangHoas.Rows.Count);
                    DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)row["ID"],Guid.Empty, 0, HanSuDung.UpdateSoLuongTrongHanSuDung.KhongTangKhongGiam);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Opens a database connection before asking whether to exit. If opening throws, the empty
        /// catch skips the question and the form closes without confirmation. Answering No sets
        /// e.Cancel, which keeps the form open.
        /// </summary>
        private void FrmVelletixDoanh_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            SqlConnection sqlconn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlconn.Open();
                if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.No) e.Cancel = true;
            }
            catch { }
            finally
            {
                // Close runs whether or not Open succeeded. Closing a SqlConnection that never
                // opened does not throw.
                sqlconn.Close();
            }
        }

        private void barButtonItem69_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void timerHanSuDung_Tick(object sender, EventArgs e)
        {
            // Shows this notice, that the software's usage period has not been extended, on every
            // tick, so how often it appears follows the timer's Interval.
            MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
        }

        private void iNhapMaSanPham_ItemClick(object sender, ItemClickEventArgs e)
        {
            NhapKey(false);
        }
        private void barButtonItem70_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }

        private void btnBaoGiaKH_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void btnBaoGiaNCC_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }
        private void btnBaoGiaHangNgay_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonItem32_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tải file");
                DownloadFile df = new DownloadFile();
                // Downloads an installer from a fixed address. The true argument is passed to
                // StartDownLoad unchanged.
                df.StartDownLoad("http://update.software-downloads.example:1234/01.%20FILE/CRRuntime/CR_VS2010_32.msi", true);

            }
            catch (Exception exx)
            {
                FrmExceptionNotifier.ShowAndLog(exx);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();

            }

        }

        /// <summary>
        /// Downloads AutoUpdaterFood.NET.exe from Config.LinkAutoUpdate into CommonLib.ThuMucGoc
        /// only while _CountDownload is 0, then starts that file. Errors from both the download and
        /// the start are caught without any message.
        /// </summary>
        private void barButtonItem74_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Path.GetFileName returns a bare file name unchanged, so the target path is ThuMucGoc
            // joined with AutoUpdaterFood.NET.exe.
            string pathDownloaded = Path.Combine(CommonLib.ThuMucGoc, Path.GetFileName("AutoUpdaterFood.NET.exe"));
            if (_CountDownload == 0)
            {
                try
                {
                    System.Net.WebClient client = new System.Net.WebClient();
                    Uri urlFile = new Uri(Config.LinkAutoUpdate + "/AutoUpdaterFood.NET.exe");
                    client.DownloadFile(urlFile, pathDownloaded);
                    client.Dispose();
                }
                catch (Exception ex)
                { }
                // The counter increases even when the download threw. Later clicks therefore skip
                // the download and only try to start whatever file is at that path.
                _CountDownload++;
            }
            try
            {
                System.Diagnostics.Process.Start(pathDownloaded);
            }
            catch (Exception ex)
            { }
        }

        private delegate void dlReloadDanhMuc();
        private void btnThongkeBaoGia_ItemClick(object sender, ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as string);
        }
    }
}
