/*
 * Attaches a document to the given SuKien, either by uploading a local file to the FTP server or
 * by saving a typed link. In upload mode, button1_Click checks the input and picks the file,
 * storing its folder and name in fields, and then starts the background worker. The worker runs
 * processFtp, which streams the file, reports percentages to progressBar1, inserts a
 * SuKienUploadFile record and returns a status string that RunWorkerCompleted shows in label1. In
 * link mode, SaveAndClose checks the input, inserts the record from txtLuuLink and closes the
 * form. ShowPanel swaps the two input panels to match the checked radio button.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Net;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Lists;
using System.IO;
using GeneralLibs;

namespace ListForms
{
    public partial class FrmUploadFileStatus : FrmBaseEditForm
    {
        private IContainer components = null;
        /// <summary>
        /// Set by button1_Click on the UI thread and read by processFtp on the worker thread.
        /// filePath ends with a backslash, so filePath plus filetoUpload gives the full local path.
        /// </summary>
        string filePath = "";
        string filetoUpload = "";
        string ftpDir = "/";
        /// <summary>
        /// Read once, when the form is constructed.
        /// </summary>
        string ftpAddress = Config.FtpServer;
        string ftpUser = Config.FtpUser;
        string ftpPassword = Config.FtpPassword;
        bool resultupload = false;
        private BackgroundWorker backgroundWorker1 = new BackgroundWorker();

        /// <summary>
        /// Supplies Ma for the remote file name and ID for the saved record.
        /// </summary>
        private SuKien _SuKien = null;
        public FrmUploadFileStatus(SuKien suKien)
        {
            InitializeComponent();
            _SuKien = suKien;
            // Must be true, or the worker's ReportProgress calls throw InvalidOperationException.
            this.backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Checked before anything else, because processFtp saves txtMoTa into the record once
            // the upload succeeds.
            if (txtMoTa.Text.Trim() == "")
            {
                MessageBox.Show("Bắt buộc điền mô tả trước khi Upload file");
                txtMoTa.Focus();
                return;
            }

            // Port 21 is probed before the file dialog opens. On failure the method returns while
            // button1 is still enabled.
            if (!CommonLib.TestForServer(ftpAddress, 21))
            {
                MessageBox.Show("Máy chủ FTP không mở");
                return;
            }
            // Disabled so that a second upload can't start. It is re-enabled on cancel, on a
            // blocked extension, or when the worker completes.
            button1.Enabled = false;

            progressBar1.Visible = true;
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                if (op.ShowDialog() == DialogResult.OK)
                {
                    string iType = Path.GetExtension(op.FileName);
                    // The extension is upper-cased, so ".exe" and ".Exe" both match. A file with
                    // no extension gives an empty string and is let through.
                    switch (iType.ToUpper())
                    {
                        case ".EXE":
                        case ".DLL":
                        case ".COM":
                        case ".BAT":
                        case ".SYS":
                        case ".PIF":
                        case ".APPLICATION":
                        case ".GADGET":
                        case ".MSI":
                        case ".MSP":
                        case ".SCR":
                        case ".HTA":
                        case ".CPL":
                        case ".MSC":
                        case ".CMD":
                        case ".DAT":
                            MessageBox.Show("Không cho phép Upload file lạ lên máy chủ FTP");
                            button1.Enabled = true;
                            return;
                    }
                    filePath = Path.GetDirectoryName(op.FileName) + "\\";
                    filetoUpload = Path.GetFileName(op.FileName);

                    DirectoryInfo dInfo = new DirectoryInfo(op.FileName);
                    System.Security.AccessControl.DirectorySecurity dSecurity = dInfo.GetAccessControl();
                    foreach (System.Security.AccessControl.FileSystemRights fso in Enum.GetValues(typeof(System.Security.AccessControl.FileSystemRights)))
                    {
                        dSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Everyone", fso, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                    }

                    // RunWorkerAsync throws if the worker is already running, so it is only called
                    // when the worker is idle.
                    if (!backgroundWorker1.IsBusy)
                    {
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
                else
                {
                    button1.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private string processFtp(BackgroundWorker worker)
        {
            string status = "";
            try
            {
                DateTime now = CommonLib.GetSystemDateTime();
                // Builds a timestamp prefix with zero-padded fields, for example hour 9, minute 5,
                // second 7 gives "09h05ph07". It ends with the millisecond, _SuKien.Ma and a
                // trailing underscore, so the original file name follows directly.
                var filename = string.Format("{0}_{1:00}_{2:00}_{3:00}h{4:00}ph{5:00}_{6}_{7}_", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond, _SuKien.Ma); 
                // The URI is a plain concatenation with no separator, so any trailing slash has to
                // come from Config.FtpServer.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpAddress + filename + filetoUpload);

                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                // Closes the control connection after this single request.
                request.KeepAlive = false;
                request.ReadWriteTimeout = 1000000000;
                request.Timeout = 1000000000;
                using (Stream sRequest = request.GetRequestStream())
                {
                    using (FileStream fStream = File.OpenRead(filePath + @"" + filetoUpload))
                    {
                        // The file is sent in 10240-byte chunks, and progress is reported after
                        // each one.
                        byte[] buffer = new byte[10240];
                        int read = 0;
                        int full = 0;
                        while ((read = fStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            sRequest.Write(buffer, 0, read);
                            full = full + read;
                            // Example: for a 25000-byte file the reports are 40, 81 and then 100.
                            // The float result is truncated by the int cast.
                            int percent = (int)(((float)full / (float)fStream.Length) * 100);
                            worker.ReportProgress(percent);
                        }

                    }
                }
                // The response is fetched only after both streams are disposed, so the upload is
                // complete before the server status is read.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();

                status = "Đã upload thành công: " + response.StatusDescription + " - Link: " + request.RequestUri;

                // The record is inserted only when no exception was thrown above. A failed
                // transfer leaves only an error status.
                SuKienUploadFile uploadfile = DanhMucSuKienUploadFile.NewDoiTuong();
                uploadfile.SuKienID = _SuKien.ID;
                if (txtMoTa.Text.Trim() != "") uploadfile.MoTa = txtMoTa.Text.Trim();
                uploadfile.UserID = CustomSecurity.User.CurUser.ID;
                // Stores the timestamped remote name, not the original local name.
                uploadfile.TenFile = Path.GetFileName(request.RequestUri.LocalPath);
                uploadfile.LinkUpload = request.RequestUri.ToString();
                uploadfile.InsertOrUpdate();
            }
            catch (WebException ex)
            {
                status = "Trạng thái lỗi: " + ex.Message + "\n";
                // Only a protocol error carries an FtpWebResponse with an FTP status code and
                // description.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    status = status + "Mã lỗi: " + ((FtpWebResponse)ex.Response).StatusCode + "\n";
                    status = status + "Mô tả lỗi: " + ((FtpWebResponse)ex.Response).StatusDescription + "\n";
                }
            }
            catch (Exception ex)
            {
                // Any other failure is turned into a status string, so DoWork always gets a string
                // back.
                status = ex.Message;
            }
            return status;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The returned string becomes e.Result for RunWorkerCompleted.
            e.Result = processFtp(worker);
        }

        void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, with a value from 0 to 100 as computed in processFtp.
            this.progressBar1.Value = e.ProgressPercentage;
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Shows the success or error text that processFtp returned.
            label1.Text = e.Result.ToString();
            button1.Enabled = true;

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// The description is required in both modes. The link is required only in link mode.
        /// </summary>
        protected override void SaveAndClose()
        {
            if (txtMoTa.Text.Trim() == "")
            {
                MessageBox.Show("Bắt buộc điền mô tả trước khi Upload file");
                txtMoTa.Focus();
                return;
            }

            if (rdoLuuLink.Checked && txtLuuLink.Text.Trim() == "")
            {
                MessageBox.Show("Bắt buộc điền đường Link");
                txtLuuLink.Focus();
                return;
            }

            // In upload mode the record is saved by the upload itself, so Save only validates and
            // leaves the form open.
            if (rdoFTP.Checked)
            {
                return;
            }
            else if (rdoLuuLink.Checked)
            {
                SuKienUploadFile uploadfile = DanhMucSuKienUploadFile.NewDoiTuong();
                uploadfile.SuKienID = _SuKien.ID;
                uploadfile.UserID = CustomSecurity.User.CurUser.ID;
                if (txtMoTa.Text.Trim() != "") uploadfile.MoTa = txtMoTa.Text.Trim();
                if (txtLuuLink.Text.Trim() != "") uploadfile.LinkUpload = txtLuuLink.Text.Trim();
                // Takes the last path segment of the link, for example "folder/report.pdf" gives
                // "report.pdf".
                uploadfile.TenFile = Path.GetFileName(txtLuuLink.Text.Trim());
                uploadfile.InsertOrUpdate();
            }
            Close();

            
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }
        private void rdoFTP_CheckedChanged(object sender, EventArgs e)
        {
            ShowPanel();
        }
        private void rdoLuuLink_CheckedChanged(object sender, EventArgs e)
        {
            ShowPanel();
        }

        /// <summary>
        /// Toggling the radio buttons fires both CheckedChanged handlers. The result depends only
        /// on the current Checked states, so calling this twice is harmless. The panels overlap on
        /// the form, so the visible one is also brought to the front.
        /// </summary>
        private void ShowPanel()
        {
            if (rdoFTP.Checked)
            {
                panelUpload.Visible = true;
                panelUpload.BringToFront();
                panelLuuLink.Visible = false;
            }
            if (rdoLuuLink.Checked)
            {
                panelUpload.Visible = false;
                panelLuuLink.BringToFront();
                panelLuuLink.Visible = true;
            }
        }

        private void FrmUploadFileStatus_Load(object sender, EventArgs e)
        {
            // The designer sets rdoFTP.Checked before the handlers are attached, so no event fires
            // during setup. This call applies the initial panel state.
            ShowPanel();
        }

    }
}
