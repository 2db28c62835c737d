/*
 * Handles ribbon and menu clicks for the main form. Most handlers only pass the clicked item's Tag
 * string to CallFunction. The rest do maintenance work directly: they rebuild indexes on four
 * tables, package the program folder's binaries into C:\Latest.zip, and rebuild the HanSuDung
 * table from current stock. Two handlers chain these steps, rebuilding HanSuDung before running
 * their Tag's function. Long tasks bracket their work with FrmProgressBar.StartShowProgress and
 * FinishShowProgress in a finally block, so the progress display closes even on failure.
 */
namespace Portal1
{
    using BasicForms;
    using CustomControls;
    using CustomSecurity;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using ExportLib;
    using GeneralLibs;
    using ImportLib;
    using KeToanTongHop;
    using Lists;
    using MuaHang;
    using PerformanceLib;
    using ReportGenerators;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Security.Cryptography.X509Certificates;
    using System.Windows.Forms;
    using Vouchers;
    using WComponents;
    using BanHang;
    using KiemKe;
    using System.IO;
    using Ionic.Zip;
    using DevExpress.XtraBars;
    using Sale;
    using System.Linq;
    using Lib;
    using KhuyenMai;

    public partial class FrmVelletixDoanh : RibbonForm
    {
        /// <summary>
        /// Like the other one-line handlers here, this passes the item's Tag to CallFunction. The
        /// as cast yields null when the Tag is missing or is not a string, so the item's Tag, not
        /// the handler, decides what runs.
        /// </summary>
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
            // Nothing happens on No. On Yes the expiry rebuild runs to completion on this thread
            // before the Tag's function, so that function sees a freshly rebuilt HanSuDung table.
            if (MessageBox.Show(@"Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.
Bạn có muốn tiếp tục?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Passing nulls is safe because btnTinhLaiHanSuDung_ItemClick reads neither sender
                // nor e.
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

        /// <summary>
        /// This is one of three entry points to ZipFileRun, along with the tool-strip item and
        /// barBtnTaoFileNenChoUpdate.
        /// </summary>
        private void btnSupAdmin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        private void barButtonItemThuTien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void barButtonChitien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void btnTKKiemKeTheoNhom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The form is shown modeless, so each click opens another independent instance.
            FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem frm = new FrmThongKeHangDaKiemKeTheoNhomVaThoiDiem();
            frm.Show();
        }
        
        private void btnNhanLaiHangBanLe_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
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
            CallFunction(e.Item.Tag as String);
        }

        private void tạoFileZIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZipFileRun();
        }

        private void barHanSuDung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This does the same as btnHanSuDung_ItemClick but calls
            // barTinhLaiHanSuDung_ItemClick, whose body is identical to
            // btnTinhLaiHanSuDung_ItemClick.
            if (MessageBox.Show(@"Phần mềm sẽ chạy chức năng Tính hạn sử dụng trước, tính toán sẽ mất 1 khoảng thời gian.
Bạn có muốn tiếp tục?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                barTinhLaiHanSuDung_ItemClick(null, null);
                CallFunction(e.Item.Tag as String);   
            }
        }

        private void barButtonItem97_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // ReIndexDB catches its own errors after the connection is built. This outer catch
                // only sees failures that escape it, such as the SqlConnection constructor
                // rejecting the connection string.
                ReIndexDB();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        
        /// <summary>
        /// This opens its own connection from LocalSettings.ConnectString and runs DBCC DBREINDEX
        /// over HangHoa, KhoanMucChungTu, ChungTu and NhatKyChung. The finally block closes the
        /// connection whether or not the batch succeeds.
        /// </summary>
        private void ReIndexDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                // The four statements go to the server as one batch on the connection opened
                // above, in the order listed.
                CommonLib.RunSQLNonQuery(@"
DBCC DBREINDEX('HangHoa')
DBCC DBREINDEX('KhoanMucChungTu')
DBCC DBREINDEX('ChungTu')
DBCC DBREINDEX('NhatKyChung')
",
cnn);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cnn.Close();
            }
        }

        private void ribbonControlMain_Click(object sender, EventArgs e)
        {

        }

        private void barBtnTaoFileNenChoUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ZipFileRun();
        }

        /// <summary>
        /// This copies the program folder's .dll, .exe and .txt files into C:\Latest and removes
        /// any Settings.dat there. It then zips the folder to C:\Latest.zip and opens Explorer with
        /// the zip selected. Any exception is shown, and the method returns before Explorer starts.
        /// </summary>
        private void ZipFileRun()
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tạo file nén");
                string foldername = "C:\\Latest";
                // An existing folder is reused, not emptied. Files left from earlier runs stay in
                // it and end up in the zip too.
                if (!System.IO.Directory.Exists(foldername)) System.IO.Directory.CreateDirectory(foldername);

                string[] files = System.IO.Directory.GetFiles(CommonLib.ThuMucGoc);
                foreach (string file in files)
                {
                    // The extension test is case-insensitive through ToUpper, so "Portal1.exe" and
                    // "README.TXT" both pass. The Contains checks look at the full path, so
                    // "Settings.dat.txt" is skipped.
                    if ((file.ToUpper().EndsWith(".DLL") ||
                     file.ToUpper().EndsWith(".EXE") ||
                     file.ToUpper().EndsWith(".TXT")) &&
                     !file.Contains("E-Smarket.vshost.exe") &&
                     !file.Contains("Settings.dat"))
                    {
                        var copyFile = new System.IO.FileInfo(file);
                        // Overwrite is true, so a repeated run replaces earlier copies instead of
                        // throwing.
                        copyFile.CopyTo(foldername + "\\" + copyFile.Name, true);
                    }
                }

                //Delete Settings
                files = System.IO.Directory.GetFiles(foldername);
                // The copy step never brings Settings.dat in, so this only removes a copy that was
                // already in C:\Latest.
                foreach (string file in files)
                    if (file.Contains("Settings.dat"))
                    {
                        var delFile = new FileInfo(file);
                        delFile.Delete();
                    }

                //Create zip file
                ZipFile zf = new ZipFile();
                // Everything currently in C:\Latest is included, not just the files copied in this
                // run.
                zf.AddDirectory(foldername);
                zf.Save(@"C:\Latest.zip");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                // The return skips the Explorer step, and the finally block still closes the
                // progress display.
                return;
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            // This is reached only when copying and zipping succeed. The /select argument opens a
            // window with C:\Latest.zip highlighted.
            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = "explorer.exe";
            p.Arguments = @"/select,C:\Latest.zip";
            Process.Start(p);
        }

        private void btnlaiLoChiTiet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }
        
        private void btnDsNhaCungUng_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        /// <summary>
        /// This rebuilds HanSuDung from scratch. It gets stock from the latest closing point up to
        /// now, limited to goods that have an expiry date on some KhoanMucChungTu line. It then
        /// clears HanSuDung and re-inserts one record per stock row. The stock is read before the
        /// DELETE, so a failure there leaves the table untouched. A failure mid-loop leaves it
        /// partly refilled.
        /// </summary>
        private void btnTinhLaiHanSuDung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tính lại hạn sử dụng");
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                String conditionStr = "1=1";
                // This status filter keeps only rows whose TrangThai is null or 1.
                conditionStr = " (TrangThai IS NULL OR TrangThai = 1) ";
                // The subquery limits the stock query to goods IDs that have at least one
                // KhoanMucChungTu line with DateExpire set.
                String additionalCondition = @"ID IN (SELECT DISTINCT VatTuHangHoa1ID FROM KhoanMucChungTu WHERE DateExpire IS NOT NULL)";
                DataTable tonkho = TonKho.GetTonKhoNhanh(thoiDiemKhoaSoGanNhat.ThoiDiem,
                    DateTime.Now,
                    DateTime.Now, new Guid?(Guid.Empty),
                    true, additionalCondition, conditionStr, false);

                // Emptying the table first means every record is recreated by the calls below, not
                // merged with stale rows.
                CommonLib.RunSQLNonQueryNoShowError("DELETE FROM HanSuDung");
                int i = 1;
                foreach (DataRow r in tonkho.Rows)
                {
                    // Post-increment shows the row being processed. With 250 rows the first status
                    // reads "1/250" and the last reads "250/250".
                    FrmProgressBar.Status = String.Format("Đã xử lý được {0}/{1} hàng (có nhập hạn sử dụng khi mua)", i++, tonkho.Rows.Count);
                    // The stock table must expose ID as a Guid. Any other type throws
                    // InvalidCastException, which the catch below reports and which ends the loop.
                    DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)r["ID"], Guid.Empty,
                        new decimal(0), HanSuDung.UpdateSoLuongTrongHanSuDung.KhongCapNhat);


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

        private void barTinhGiaVon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmTinhGiaVonExportExcel frm = new FrmTinhGiaVonExportExcel();
            frm.ShowDialog();
        }

        /// <summary>
        /// This has the same body as btnTinhLaiHanSuDung_ItemClick, so a change to the rebuild must
        /// be made in both to keep the two menus consistent.
        /// </summary>
        private void barTinhLaiHanSuDung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tính lại hạn sử dụng");
                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(DateTime.Now);
                String conditionStr = "1=1";
                conditionStr = " (TrangThai IS NULL OR TrangThai = 1) ";
                String additionalCondition = @"ID IN (SELECT DISTINCT VatTuHangHoa1ID FROM KhoanMucChungTu WHERE DateExpire IS NOT NULL)";
                DataTable tonkho = TonKho.GetTonKhoNhanh(thoiDiemKhoaSoGanNhat.ThoiDiem, 
                    DateTime.Now,
                    DateTime.Now, new Guid?(Guid.Empty), 
                    true, additionalCondition, conditionStr, false);

                CommonLib.RunSQLNonQueryNoShowError("DELETE FROM HanSuDung");
                int i = 1;
                foreach (DataRow r in tonkho.Rows)
                {
                    FrmProgressBar.Status = String.Format("Đã xử lý được {0}/{1} hàng (có nhập hạn sử dụng khi mua)", i++, tonkho.Rows.Count);
                    DanhMucHanSuDung.Instance.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)r["ID"], Guid.Empty, 
                        new decimal(0), HanSuDung.UpdateSoLuongTrongHanSuDung.KhongCapNhat);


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

        private void FrmVelletixDoanh_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            // The exit question is asked only after the connection opens.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // If Open throws, the empty catch swallows it and the question is skipped, so the
                // form closes without confirmation.
                cnn.Open();
                if (MessageBox.Show("Bạn có thực sự muốn thoát chương trình?",
                "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    e.Cancel = true;
            }
            catch { }
            finally
            {
                cnn.Close();
            }
        }

        private void barButtonItem69_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }

        private void timerHanSuDung_Tick(object sender, EventArgs e)
        {
            // This shows the renewal reminder on every tick while the timer runs.
            MessageBox.Show("Bạn chưa gia hạn sử dụng phần mềm. Hãy liên hệ với nơi mua hàng để được gia hạn.");
        }

        private void iNhapMaSanPham_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // NhapKey is called with false.
            NhapKey(false);
        }

        private void barButtonItem70_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CallFunction(e.Item.Tag as String);
        }
    }
}
