/*
 * Handles the click, double-click and grid events of the record edit form. It opens result slips
 * selected in the CanLamSang grid, attaches, opens and clears five file paths on _HoSoKhamBenh,
 * feeds the three prescription grids (KeDon, DongY, ThuyCham), and prints or uploads. The handlers
 * share the form's _HoSoKhamBenh object: its PathFile1 to PathFile5 properties and its three
 * _DanhSachKhoanMucHoSoKhamBenhClinic lists are read and written here, and
 * _GridDataSouceCanLamSang is passed on to printing. A file missing from its stored path is
 * fetched into a KetQua folder under CommonLib.ThuMucGoc, first through FileManager and then from
 * two FTP bases in turn. Most handlers wrap their work in try/catch and report errors through
 * FrmExceptionNotifier.ShowAndLog, so an exception does not reach the WinForms event loop.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using ClinicManagement.BasicForm;
using ClinicManagement.Print;
using ListForms;
using Vouchers;
using ReportTemplates;
using System.Diagnostics;
using System.IO;
using CustomControls;
using DevExpress.XtraBars.Ribbon;

namespace ClinicManagement
{
    public partial class FrmEditHoSoKhamBenh_V2 : FrmBaseEditKetQuaClinic
    {
        /// <summary>
        /// Opens one slip edit dialog for each distinct PhieuKQID among the selected rows of the
        /// CanLamSang grid. It first collects the keys and then opens the dialogs one after
        /// another.
        /// </summary>
        void customGridCanLamSang_GridViewKhoanMuc_DoubleClick()
        {
            // The outer try/finally closes the progress bar even when the inner catch itself
            // throws, or when an exception is raised before the first dialog opens.
            try
            {
                try
                {
                    // The progress bar covers the key collection and the slip lookups, which can
                    // include a full reload of the slip list.
                    FrmProgressBar.StartShowProgress("Đang xử lý mở phiếu");
                    // The Hashtable is used only as a set of keys, with empty-string values. For
                    // example, three selected rows where two share one PhieuKQID yield two keys
                    // and so two dialogs.
                    Hashtable ht = new Hashtable();
                    foreach (int index in customGridCanLamSang.gridViewKhoanMuc.GetSelectedRows())
                    {
                        // Negative handles belong to DevExpress group rows, which have no DataRow,
                        // so they are skipped.
                        if (index >= 0)
                        {
                            DataRow row = customGridCanLamSang.gridViewKhoanMuc.GetDataRow(index);
                            // The is Guid test skips rows whose PhieuKQID is DBNull or of another
                            // type. The ContainsKey test keeps Add from throwing on a repeated
                            // key.
                            if (row["PhieuKQID"] is Guid && !ht.ContainsKey((Guid)row["PhieuKQID"]))
                            {
                                ht.Add((Guid)row["PhieuKQID"], "");
                            }
                        }
                    }
                    // Hashtable enumeration order is not the selection order, so the dialogs may
                    // open in a different order than the rows appear.
                    foreach (DictionaryEntry entry in ht)
                    {
                        PhieuCanLamSang phieu = null;
                        try
                        {
                            // An exception from GetByID is swallowed and treated like "not found",
                            // which leads to the reload below.
                            phieu = DanhMucPhieuCanLamSang.GetByID((Guid)entry.Key);
                        }
                        catch (Exception)
                        {
                        }
                        // A slip missing from the loaded list gets one more chance: LoadFromDB
                        // refreshes the whole list, then the same ID is looked up again.
                        if (phieu == null)
                        {
                            // The reload runs once per missing key, so several missing slips cause
                            // several full reloads.
                            DanhMucPhieuCanLamSang.Instance.LoadFromDB();
                            try
                            {
                                phieu = DanhMucPhieuCanLamSang.GetByID((Guid)entry.Key);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // A slip that is still null after the retry is skipped without any
                        // message.
                        if (phieu != null)
                        {
                            // _LoaiPhieu is a form field. It is set to the "PKQDV" type on every
                            // iteration, before each dialog is built.
                            _LoaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa("PKQDV");
                            Form frmEdit = null;
                            // A SuDungLoaiPhieu of exactly 2 selects the V2 editor. Any other
                            // value uses the older one. Both take the same slip and type.
                            if (LocalSettings.SuDungLoaiPhieu == 2)
                                frmEdit = new FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(phieu, _LoaiPhieu);
                            else frmEdit = new FrmEditPhieuQuanLyKetQuaDichVuCLS(phieu, _LoaiPhieu);
                            // The progress bar is closed before the modal dialog so it does not
                            // stay in front of it. The finally block calls FinishShowProgress
                            // again at the end.
                            FrmProgressBar.FinishShowProgress();
                            // ShowDialog blocks until the user closes the editor, so each slip is
                            // edited in turn before the next one opens.
                            frmEdit.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Covers errors from reading the grid, the type lookup and the editor
                    // constructors. The finally block runs afterwards.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                // Runs on every path, including the case where no rows are selected and no dialog
                // ever opens.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Uses one link for two jobs. While PathFile1 is empty, a click lets the user pick a file.
        /// Otherwise it opens the file from its stored path, from a local KetQua copy, or after
        /// downloading it into that copy.
        /// </summary>
        private void lblPathFile1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // All three paths are built before any branch is chosen. For example, a ThuMucGoc
                // of C:\App and a PathFile1 of \\srv\share\scan.pdf give C:\App\KetQua\scan.pdf as
                // the download path.
                string filePath = _HoSoKhamBenh.PathFile1;
                string thumucDownload = CommonLib.ThuMucGoc + @"\KetQua\";
                // Only the file name is kept (Path.GetFileName), so two attachments with the same
                // name in different folders map to the same local copy.
                string filePathDownload = CommonLib.ThuMucGoc + @"\KetQua\" + Path.GetFileName(filePath);
                // When the stored path is unreachable, filePath is redirected to the local copy.
                // The File.Exists test further down then checks that copy instead.
                if (!File.Exists(filePath)) filePath = filePathDownload;
                // The branch tests the property, not filePath. Only an exact empty string opens
                // the picker; a null path goes to the open branch.
                if (_HoSoKhamBenh.PathFile1 == "")
                {
                    //Hiện cửa sổ File Dialog để cho chọn file hoặc AddFolder
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    // With Multiselect off the dialog returns at most one name, so the loop below
                    // runs zero or one time.
                    openFileDialog1.Multiselect = false;
                    // The dialog result is not checked. A cancel leaves FileNames empty, and the
                    // length test below then leaves the path unchanged.
                    openFileDialog1.ShowDialog();
                    if (openFileDialog1.FileNames.Length > 0)
                    {
                        foreach (string fileName in openFileDialog1.FileNames)
                        {
                            // Only the chosen path is stored on the record, and the label shows
                            // it. The file itself is not copied or uploaded here.
                            _HoSoKhamBenh.PathFile1 = fileName;
                            lblPathFile1.Text = fileName;
                        }
                    }
                }
                else
                {
                    //mở file lên
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // Process.Start with a document path opens it in the application that
                            // Windows associates with its extension.
                            System.Diagnostics.Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            // Only an exception with this exact English message shows the message
                            // box. Any other failure to start the file is ignored silently.
                            if (ex.Message == "The system cannot find the file specified") MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        //Download File From Data
                        try
                        {
                            // The KetQua folder is created first because the download writes
                            // straight to filePathDownload inside it.
                            if (!Directory.Exists(thumucDownload))
                            {
                                Directory.CreateDirectory(thumucDownload);
                            }
                            // The server-side lookup uses only the file name. If the download or
                            // the launch throws, control drops to the FTP fallback below.
                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), filePathDownload);
                            System.Diagnostics.Process.Start(filePathDownload);
                        }
                        catch (Exception)
                        {
                            //Download File From FTP
                            string urlFTP = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            // Each URL is the configured prefix concatenated directly with the
                            // file name, with no separator inserted between them.
                            string urlFTP2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);
                            // FtpURL is tried first and FtpURL2 only if the first download returns
                            // false. Both use the same user name and password from LocalSettings,
                            // and the message box appears only when both fail.
                            if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from building the paths, from the picker, and from the FTP
                // fallback itself.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same flow as the PathFile1 handler, applied to PathFile2 and lblPathFile2: pick a file
        /// when the path is empty, otherwise open it or a downloaded copy.
        /// </summary>
        private void lblPathFile2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile2;
                string thumucDownload = CommonLib.ThuMucGoc + @"\KetQua\";
                // Shares the KetQua folder with the other four attachments, so files with the same
                // name overwrite one another's local copy.
                string filePathDownload = CommonLib.ThuMucGoc + @"\KetQua\" + Path.GetFileName(filePath);
                if (!File.Exists(filePath)) filePath = filePathDownload;
                // An empty PathFile2 opens the picker. A non-empty one goes through the open,
                // download and FTP chain.
                if (_HoSoKhamBenh.PathFile2 == "")
                {
                    //Hiện cửa sổ File Dialog để cho chọn file hoặc AddFolder
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();
                    if (openFileDialog1.FileNames.Length > 0)
                    {
                        foreach (string fileName in openFileDialog1.FileNames)
                        {
                            // The new path replaces PathFile2 in memory; whether it is saved
                            // depends on the form's later save of _HoSoKhamBenh.
                            _HoSoKhamBenh.PathFile2 = fileName;
                            lblPathFile2.Text = fileName;
                        }
                    }
                }
                else
                {
                    //mở file lên
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // Opens the original file, or the earlier local copy when filePath was
                            // redirected above.
                            System.Diagnostics.Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified") MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        //Download File From Data
                        try
                        {
                            if (!Directory.Exists(thumucDownload))
                            {
                                Directory.CreateDirectory(thumucDownload);
                            }
                            // A download that fails with an exception falls through to the two FTP
                            // attempts in order.
                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), filePathDownload);
                            System.Diagnostics.Process.Start(filePathDownload);
                        }
                        catch (Exception)
                        {
                            //Download File From FTP
                            string urlFTP = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string urlFTP2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);
                            // The first FTP source that returns true wins. The file is then
                            // launched from the local download path.
                            if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same flow for PathFile3 and lblPathFile3, including the local KetQua copy and the two
        /// FTP fallbacks.
        /// </summary>
        private void lblPathFile3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile3;
                string thumucDownload = CommonLib.ThuMucGoc + @"\KetQua\";
                string filePathDownload = CommonLib.ThuMucGoc + @"\KetQua\" + Path.GetFileName(filePath);
                // The redirect to the local copy happens before the empty check, but the empty
                // check reads the property, so the redirect never affects that choice.
                if (!File.Exists(filePath)) filePath = filePathDownload;
                if (_HoSoKhamBenh.PathFile3 == "")
                {
                    //Hiện cửa sổ File Dialog để cho chọn file hoặc AddFolder
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();
                    if (openFileDialog1.FileNames.Length > 0)
                    {
                        foreach (string fileName in openFileDialog1.FileNames)
                        {
                            // With Multiselect off this assignment runs at most once per click.
                            _HoSoKhamBenh.PathFile3 = fileName;
                            lblPathFile3.Text = fileName;
                        }
                    }
                }
                else
                {
                    //mở file lên
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // A file present at either the stored path or the local copy is opened
                            // directly, without any download.
                            System.Diagnostics.Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified") MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        //Download File From Data
                        try
                        {
                            if (!Directory.Exists(thumucDownload))
                            {
                                Directory.CreateDirectory(thumucDownload);
                            }
                            // DownloadFileToLocal is given the bare file name and the full local
                            // target path.
                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), filePathDownload);
                            System.Diagnostics.Process.Start(filePathDownload);
                        }
                        catch (Exception)
                        {
                            //Download File From FTP
                            string urlFTP = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string urlFTP2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);
                            // If both FTP downloads return false, the message box appears and
                            // nothing is launched.
                            if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same flow for PathFile4 and lblPathFile4.
        /// </summary>
        private void lblPathFile4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile4;
                string thumucDownload = CommonLib.ThuMucGoc + @"\KetQua\";
                string filePathDownload = CommonLib.ThuMucGoc + @"\KetQua\" + Path.GetFileName(filePath);
                // For example, a PathFile4 that no longer exists on this machine makes filePath
                // point to ThuMucGoc\KetQua\ plus its file name.
                if (!File.Exists(filePath)) filePath = filePathDownload;
                if (_HoSoKhamBenh.PathFile4 == "")
                {
                    //Hiện cửa sổ File Dialog để cho chọn file hoặc AddFolder
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();
                    if (openFileDialog1.FileNames.Length > 0)
                    {
                        foreach (string fileName in openFileDialog1.FileNames)
                        {
                            // Stores the single picked path. The clear handler for slot 4 resets
                            // it to "".
                            _HoSoKhamBenh.PathFile4 = fileName;
                            lblPathFile4.Text = fileName;
                        }
                    }
                }
                else
                {
                    //mở file lên
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // Any failure other than the exact English message is swallowed here,
                            // not passed to the outer catch.
                            System.Diagnostics.Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified") MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        //Download File From Data
                        try
                        {
                            if (!Directory.Exists(thumucDownload))
                            {
                                Directory.CreateDirectory(thumucDownload);
                            }
                            // The download and the launch share one try, so an error while
                            // launching also triggers the FTP attempts.
                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), filePathDownload);
                            System.Diagnostics.Process.Start(filePathDownload);
                        }
                        catch (Exception)
                        {
                            //Download File From FTP
                            string urlFTP = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string urlFTP2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);
                            // FTP downloads overwrite filePathDownload, the same target the
                            // FileManager attempt used.
                            if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same flow for PathFile5 and lblPathFile5, the last of the five attachment slots.
        /// </summary>
        private void lblPathFile5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string filePath = _HoSoKhamBenh.PathFile5;
                string thumucDownload = CommonLib.ThuMucGoc + @"\KetQua\";
                string filePathDownload = CommonLib.ThuMucGoc + @"\KetQua\" + Path.GetFileName(filePath);
                // After this line filePath is either the stored path, if it exists, or the local
                // copy path.
                if (!File.Exists(filePath)) filePath = filePathDownload;
                if (_HoSoKhamBenh.PathFile5 == "")
                {
                    //Hiện cửa sổ File Dialog để cho chọn file hoặc AddFolder
                    OpenFileDialog openFileDialog1 = new OpenFileDialog();
                    openFileDialog1.Multiselect = false;
                    openFileDialog1.ShowDialog();
                    if (openFileDialog1.FileNames.Length > 0)
                    {
                        foreach (string fileName in openFileDialog1.FileNames)
                        {
                            // Assigns the picked file to PathFile5 and shows the full path on the
                            // link label.
                            _HoSoKhamBenh.PathFile5 = fileName;
                            lblPathFile5.Text = fileName;
                        }
                    }
                }
                else
                {
                    //mở file lên
                    if (File.Exists(filePath))
                    {
                        try
                        {
                            // Uses the shell's file association, so launching needs a program
                            // registered for the file type.
                            System.Diagnostics.Process.Start(filePath);
                        }
                        catch (Exception ex)
                        {
                            if (ex.Message == "The system cannot find the file specified") MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                    else
                    {
                        //Download File From Data
                        try
                        {
                            if (!Directory.Exists(thumucDownload))
                            {
                                Directory.CreateDirectory(thumucDownload);
                            }
                            // If the local file already exists at this point, the open branch
                            // above would have been taken instead, so this runs only when no copy
                            // exists yet.
                            FileManager.DownloadFileToLocal(Path.GetFileName(filePath), filePathDownload);
                            System.Diagnostics.Process.Start(filePathDownload);
                        }
                        catch (Exception)
                        {
                            //Download File From FTP
                            string urlFTP = LocalSettings.FtpURL + Path.GetFileName(filePath);
                            string urlFTP2 = LocalSettings.FtpURL2 + Path.GetFileName(filePath);
                            // Tries the two FTP bases in order with the same credentials.
                            if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else if (FtpLib.DownloadFileFTP(filePathDownload, urlFTP2, LocalSettings.FtpUserName, LocalSettings.FtpPassword))
                                System.Diagnostics.Process.Start(filePathDownload);
                            else MessageBox.Show("File tài liệu không nằm trên máy tính này");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports any unexpected error, for example a failure in Path.GetFileName or
                // Directory.CreateDirectory.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Resets slot 1: the label gets its prompt text back and PathFile1 becomes "", so the next
        /// click on lblPathFile1 opens the picker again. Nothing is deleted from disk or from the
        /// server, and nothing is written to the database here.
        /// </summary>
        private void lblXoaPath1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile1.Text = "Chọn đường dẫn file TÀI LIỆU";
            _HoSoKhamBenh.PathFile1 = "";
        }

        /// <summary>
        /// Clears slot 2 in the same way, restoring its own prompt text.
        /// </summary>
        private void lblXoaPath2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile2.Text = "Chọn đường dẫn file ẢNH";
            _HoSoKhamBenh.PathFile2 = "";
        }

        /// <summary>
        /// Clears slot 3 in the same way.
        /// </summary>
        private void lblXoaPath3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile3.Text = "Chọn đường dẫn file VIDEO";
            _HoSoKhamBenh.PathFile3 = "";
        }

        /// <summary>
        /// Clears slot 4. The empty string is what the open handler tests to choose the picker.
        /// </summary>
        private void lblXoaPath4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile4.Text = "Chọn đường dẫn file 4";
            _HoSoKhamBenh.PathFile4 = "";
        }

        /// <summary>
        /// Clears slot 5 in the same way.
        /// </summary>
        private void lblXoaPath5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblPathFile5.Text = "Chọn đường dẫn file 5";
            _HoSoKhamBenh.PathFile5 = "";
        }
        /// <summary>
        /// Sets a MemoEdit's text from any thread. Off the UI thread it calls itself again through
        /// Control.Invoke, where InvokeRequired is false, so the assignment runs on the control's
        /// own thread. Invoke blocks the caller until the assignment finishes.
        /// </summary>
        private void UpdateLabel(DevExpress.XtraEditors.MemoEdit lbl, string text)
        {
            if (lbl.InvokeRequired)
            {
                lbl.Invoke(new Action<DevExpress.XtraEditors.MemoEdit, string>(UpdateLabel), new object[] { lbl, text });
            }
            else
            {
                lbl.Text = text;
            }
        }

        /// <summary>
        /// Behaves in one of two ways depending on Config.ConnectionStringPMThuoc. When it is
        /// empty, the user creates a new item and that item is added to the KeDon grid. When it is
        /// set, the items are reloaded from that connection and the grid's item lookup is rebuilt.
        /// </summary>
        private void btnThemHangHoa_Click(object sender, EventArgs e)
        {
            try
            {
                if (Config.ConnectionStringPMThuoc == "")
                {
                    // The two empty strings passed to the constructor are kept as they are; only
                    // an OK result adds a row.
                    FrmEditHangHoa_Thuoc frm = new FrmEditHangHoa_Thuoc("", "");
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // DoiTuong is cast to VatTuHangHoa, so the dialog is expected to return
                        // that type on OK.
                        VatTuHangHoa vattuhanghoa = (VatTuHangHoa)frm.DoiTuong;
                        // AddNewRow starts a new row. The handle is then derived from
                        // DataRowCount, and the item ID goes into the first grid column only when
                        // that handle is the new-item row.
                        customGridKeDon.gridViewKhoanMuc.AddNewRow();
                        int rowHandle = customGridKeDon.gridViewKhoanMuc.GetRowHandle(customGridKeDon.gridViewKhoanMuc.DataRowCount);
                        if (customGridKeDon.gridViewKhoanMuc.IsNewItemRow(rowHandle))
                        {
                            customGridKeDon.gridViewKhoanMuc.SetRowCellValue(rowHandle, customGridKeDon.gridViewKhoanMuc.Columns[0], vattuhanghoa.ID);
                        }
                    }
                }
                else
                {
                    // The progress bar is shown only in this branch, but the finally block closes
                    // it after either branch.
                    FrmProgressBar.StartShowProgress("Đang tải lại");
                    // Refreshes DanhMucVatTuHangHoa.VatTuHangHoaForKerDon from the given
                    // connection. The DataView used below is read from it.
                    DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(Config.ConnectionStringPMThuoc);
                    DataForGridKeDon data = null;
                    data = new DataForGridKeDon();
                    // Sets the size of the KeDon grid's drop-down list to 550 by 200.
                    customGridKeDon.PopupHeight = 200;
                    customGridKeDon.PopupWidth = 550;
                    //Datasource
                    data = new DataForGridKeDon();
                    if (Config.ConnectionStringPMThuoc == "")
                    {
                        data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
                        btnThemHangHoa.Text = "&Thêm thuốc mới";
                    }
                    else
                    {
                        // Here the connection string is set, so the lookup reads the reloaded
                        // table and the button becomes a reload action.
                        data.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
                        btnThemHangHoa.Text = "&Tải lại thuốc";
                    }
                    // Adds three visible columns, each with a field, a caption, a width and a
                    // position number (1 to 3).
                    data.AddVisibleColumn("Ma", "Mã", 100, 1);
                    data.AddVisibleColumn("Ten", "Tên", 150, 2);
                    data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    // The drop-down shows Ten but writes ID into the cell.
                    data.DisplayColumn = "Ten";
                    data.ValueColumn = "ID";
                    // Clearing first keeps only one definition registered. The key matches the
                    // VatTuHangHoa1ID field that the template handlers below fill in.
                    customGridKeDon.HtDataForGridKeDon.Clear();
                    customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", data);
                }
            }
            catch (Exception ex)
            {
                // Covers errors from the item dialog, the reload and the grid setup. The finally
                // block still closes the progress bar.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }
        /// <summary>
        /// Raised by the KeDon grid to hide the stock info label.
        /// </summary>
        private void customGridKeDon_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Shows the stock of one item as of dateNgayThucHien. It uses the first warehouse's
        /// purchase, sale and stock summary when no PMThuoc connection is set, and the total stock
        /// from TonKhoForKeDon otherwise.
        /// </summary>
        private void customGridKeDon_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Every exception is swallowed. The label then keeps its earlier text and visibility.
            try
            {
                if (Config.ConnectionStringPMThuoc == "")
                {
                    // Only warehouse index 0 is used. When it is null, the text is not changed,
                    // but the label is still made visible below.
                    Kho kho1 = DanhMucKho.Instance[0];
                    // The form's current Width and Height are passed along with the warehouse, the
                    // item and the date.
                    if (kho1 != null) lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTon1KhoSimple(kho1.ID, vatTuHangHoaID, dateNgayThucHien.DateTime, this.Width, this.Height);
                }
                else
                {
                    lblThongTinTonKho.Text = TonKhoForKeDon.TinhToanVaHienThiTongTon(vatTuHangHoaID, dateNgayThucHien.DateTime);
                }
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the stock info label for the DongY grid.
        /// </summary>
        private void customGridKeDonDongY_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKhoDongY.Visible = false;
        }

        /// <summary>
        /// The DongY grid always uses TonKhoForKeDon, whatever the PMThuoc connection setting is.
        /// </summary>
        private void customGridKeDonDongY_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                // If the call throws, the text and visibility stay as they were, because the catch
                // below is empty.
                lblThongTinTonKhoDongY.Text = TonKhoForKeDon.TinhToanVaHienThiTongTon(vatTuHangHoaID, dateNgayThucHien.DateTime);
                lblThongTinTonKhoDongY.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the stock info label for the ThuyCham grid.
        /// </summary>
        private void customGridKeDonThuyCham_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKhoThuyCham.Visible = false;
        }

        /// <summary>
        /// Same as the DongY handler, but for the ThuyCham grid and its label.
        /// </summary>
        private void customGridKeDonThuyCham_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            try
            {
                lblThongTinTonKhoThuyCham.Text = TonKhoForKeDon.TinhToanVaHienThiTongTon(vatTuHangHoaID, dateNgayThucHien.DateTime);
                lblThongTinTonKhoThuyCham.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Deletes the removed KeDon row from the database as soon as the grid raises the event,
        /// without waiting for the form to be saved.
        /// </summary>
        private void customGridKeDon_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deletes a DongY row through its own list on _HoSoKhamBenh.
        /// </summary>
        private void customGridKeDonDongY_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deletes a ThuyCham row through its own list; errors are reported and the handler
        /// returns.
        /// </summary>
        private void customGridKeDonThuyCham_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Appends every row of a chosen template prescription to the main KeDon list's DataTable.
        /// A cancel, or a null table, adds nothing.
        /// </summary>
        private void btnChonDonMau_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectDonThuocMau frm = new FrmSelectDonThuocMau();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // _TableDichVuSelecting is read from the dialog after it closes.
                    DataTable _TableDichVuSelecting = frm._TableDichVuSelecting;
                    if (_TableDichVuSelecting != null)
                        foreach (DataRow row in _TableDichVuSelecting.Rows)
                        {
                            // Only the item ID, the quantity and the usage text are copied; all
                            // other columns keep the defaults of NewRow. Items already on the list
                            // are added again as separate rows.
                            DataRow rowNew = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.NewRow();
                            rowNew["VatTuHangHoa1ID"] = CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]);
                            // Values are converted through CommonLib, so a template cell holding,
                            // for example, "2" is stored as the integer 2.
                            rowNew["SoLuong"] = CommonLib.convertInt(row["SoLuong"]);
                            rowNew["HuongDanSuDung"] = CommonLib.ConvertToString(row["HuongDanSuDung"]);
                            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable.Rows.Add(rowNew);
                        }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same template import, added to the DongY list, using the same FrmSelectDonThuocMau
        /// dialog.
        /// </summary>
        private void btnChonDonMau_DongY_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectDonThuocMau frm = new FrmSelectDonThuocMau();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable _TableDichVuSelecting = frm._TableDichVuSelecting;
                    if (_TableDichVuSelecting != null)
                        foreach (DataRow row in _TableDichVuSelecting.Rows)
                        {
                            // The new row is built from the DongY DataTable's schema before the
                            // three fields are copied into it.
                            DataRow rowNew = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.NewRow();
                            rowNew["VatTuHangHoa1ID"] = CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]);
                            rowNew["SoLuong"] = CommonLib.convertInt(row["SoLuong"]);
                            rowNew["HuongDanSuDung"] = CommonLib.ConvertToString(row["HuongDanSuDung"]);
                            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable.Rows.Add(rowNew);
                        }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Same template import for the ThuyCham list.
        /// </summary>
        private void btnChonDonMau_ThuyCham_Click(object sender, EventArgs e)
        {
            try
            {
                FrmSelectDonThuocMau frm = new FrmSelectDonThuocMau();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable _TableDichVuSelecting = frm._TableDichVuSelecting;
                    if (_TableDichVuSelecting != null)
                        foreach (DataRow row in _TableDichVuSelecting.Rows)
                        {
                            // Rows go straight into the ThuyCham DataTable; the database is
                            // updated only when the record is saved.
                            DataRow rowNew = _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable.NewRow();
                            rowNew["VatTuHangHoa1ID"] = CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]);
                            rowNew["SoLuong"] = CommonLib.convertInt(row["SoLuong"]);
                            rowNew["HuongDanSuDung"] = CommonLib.ConvertToString(row["HuongDanSuDung"]);
                            _HoSoKhamBenh._DanhSachKhoanMucHoSoKhamBenhClinicThuyCham.DataTable.Rows.Add(rowNew);
                        }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Prints the record to PDF and stores the returned link on the record. It then saves the
        /// record and shows the link in txtLinkView. A record whose ID is Guid.Empty is skipped,
        /// with no message.
        /// </summary>
        private void btnPrintSoKhamBenhKDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic printObj = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                {
                    // The record ID, the CanLamSang grid data, the value 3 and the Pdf export type
                    // are passed on as they stand.
                    string link = printObj.PrintSoKhamBenh(_HoSoKhamBenh.ID, _GridDataSouceCanLamSang, 3, GeneralLibs.ExportToExcel.ExportType.Pdf);
                    _HoSoKhamBenh.LinkView = link;
                    // UpdateToDB is called so the new LinkView is stored with the record.
                    _HoSoKhamBenh.UpdateToDB();
                    // The link box is made visible only after a successful print and save.
                    txtLinkView.Visible = true;
                    txtLinkView.Text = link;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Prints the treatment result slip for a record that has an ID, then calls UpdateToDB. A
        /// record with an empty ID is skipped.
        /// </summary>
        private void btnKQDieuTri_Click(object sender, EventArgs e)
        {
            try
            {
                PrintClinic printObj = new PrintClinic();
                if (_HoSoKhamBenh.ID != Guid.Empty)
                {
                    printObj.PrintPhieuKetQuaDieuTri(_HoSoKhamBenh.ID, _GridDataSouceCanLamSang);
                    _HoSoKhamBenh.UpdateToDB();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Requires a prescription type to be chosen in cmbLoaiDonThuoc. That value is then passed
        /// to UploadingDonThuoc with false.
        /// </summary>
        private void btnUploadDonThuoc_Click(object sender, EventArgs e)
        {
            try
            {
                string link1 = CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue);
                // An empty or null EditValue converts to "", which moves focus to the combo box,
                // shows a message and stops.
                if (CommonLib.ConvertToString(cmbLoaiDonThuoc.EditValue) == "")
                {
                    cmbLoaiDonThuoc.Focus();
                    MessageBox.Show("Chưa chọn Loại đơn thuốc");
                    return;
                }
                UploadingDonThuoc(link1, false);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Calls UploadingDonThuoc with the fixed string "-y" and true. No choice is checked first.
        /// </summary>
        private void btnUploadDonThuocDongY_Click(object sender, EventArgs e)
        {
            try
            {
                UploadingDonThuoc("-y", true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
