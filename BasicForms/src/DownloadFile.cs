/*
 * Downloads a file from a URL in the background with WebClient. Archives ending in .zip go to the
 * system temp folder and other files go under _ThuMucGoc. When the download completes, zip
 * contents are extracted and copied into _ThuMucGoc, and the file can then be run through msiexec.
 * StartDownLoad sets the instance fields _IsZip, _NeedInstall and _tempPath, which
 * OnDownloadComplete and Install read later, so one instance serves one download at a time.
 * GetFileName resolves a file name with a HEAD request, and CopyDirectory copies a folder tree
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Net;
using System.Net.Cache;
using Ionic.Zip;


namespace BasicForms
{
    public class DownloadFile
    {
        public readonly string _downloadURL;
        /// <summary>
        /// Full local path of the current download. For a zip it is the archive in the temp folder;
        /// otherwise it is the final file under _ThuMucGoc.
        /// </summary>
        public string _tempPath;
        public bool _IsZip = false;
        public bool _NeedInstall;

        /// <summary>
        /// Recomputed on each access from the startup folder, so C:\App gives C:\App\Downloaded.
        /// </summary>
        static public string _ThuMucGoc { get { return Application.StartupPath + @"\Downloaded"; } }

        public void StartDownLoad(string linkDownload, bool needInstall)
        {
            // Only the empty string is checked here.
            if (linkDownload == "")
            {
                MessageBox.Show("Link download trắng.");
                return;
            }
            // Upper-casing makes the test case-insensitive, so "pkg.Zip" also counts as an
            // archive, but a URL with a query string after .zip does not.
            if (linkDownload.ToUpper().EndsWith(".ZIP"))
                _IsZip = true;
            else
                _IsZip = false;
            _NeedInstall = needInstall;
            string sFile = linkDownload;

            try
            {
                System.Net.WebClient webClient = new System.Net.WebClient();

                // Uri object
                Uri downLoadUri = new Uri(sFile);
                // Extract the file name
                string fileName = Path.GetFileName(downLoadUri.LocalPath);
                if (_IsZip)
                    _tempPath = string.Format(@"{0}\{1}", Path.GetTempPath(), fileName);
                else
                    _tempPath = string.Format(@"{0}\{1}", _ThuMucGoc, fileName);
                // An existing non-zip file counts as already downloaded, so nothing is fetched and
                // it is installed at once if asked. An existing zip is deleted so the archive is
                // always fetched again.
                if (File.Exists(_tempPath))
                {
                    if (_IsZip)
                        File.Delete(_tempPath);
                    else
                    {
                        if (_NeedInstall)
                            Install();
                        return;
                    }
                }
                try
                {
                    // Builds Allow rules for every FileSystemRights value on a DirectorySecurity
                    // read from _ThuMucGoc. Any exception, such as the folder not existing yet, is
                    // swallowed so the download still goes ahead.
                    DirectoryInfo info = new DirectoryInfo(_ThuMucGoc);
                    DirectorySecurity ds = info.GetAccessControl();
                    foreach (FileSystemRights enumAccessRights in Enum.GetValues(typeof(FileSystemRights)))
                    {
                        ds.AddAccessRule(new FileSystemAccessRule("Everyone",
                                                                    enumAccessRights,
                                                                    InheritanceFlags.ContainerInherit |
                                                                        InheritanceFlags.ObjectInherit,
                                                                    PropagationFlags.None,
                                                                    AccessControlType.Allow));
                    }
                }
                catch (Exception ex)
                {
                    // bỏ qua
                }
                // Creates the target folder, temp or _ThuMucGoc, before the download starts so
                // WebClient can write the file there.
                Directory.CreateDirectory(Path.GetDirectoryName(_tempPath));
                webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(OnDownloadProgressChanged);
                webClient.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(OnDownloadComplete);
                // Returns at once, and the handlers fire later. The WebClient is held only in a
                // local variable, so this class cannot cancel the download.
                webClient.DownloadFileAsync(downLoadUri, _tempPath);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, so URI format and file errors reach
                // the caller unchanged.
                throw ;
            }
        }
     
        public void OnDownloadProgressChanged(object sender,DownloadProgressChangedEventArgs e)
        {
            // Only the first progress event opens the progress display; the percentage in e is not
            // used.
            if (!FrmProgressBar.ShowProgressBar)
                FrmProgressBar.StartShowProgress("Đang tải file");
        }

        public void  OnDownloadComplete(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            try
            {
                // On cancellation or error the partial file is deleted, but a message appears only
                // for an error. The finally block still runs after this return.
                if (e.Cancelled || e.Error != null)
                {
                    if (File.Exists(_tempPath))
                        File.Delete(_tempPath);
                    if (e.Error != null)
                        MessageBox.Show(e.Error.Message);
                    return;
                }
                DirectoryInfo info = null;
                try
                {
                    // The folder is created here because zip downloads never created _ThuMucGoc in
                    // StartDownLoad.
                    info = new DirectoryInfo(_ThuMucGoc);
                    if (!Directory.Exists(_ThuMucGoc))
                    {
                        Directory.CreateDirectory(_ThuMucGoc);
                    }
                    
                    DirectorySecurity ds = info.GetAccessControl();
                    foreach (FileSystemRights enumAccessRights in Enum.GetValues(typeof(FileSystemRights)))
                    {
                        ds.AddAccessRule(new FileSystemAccessRule("Everyone",
                                                                    enumAccessRights,
                                                                    InheritanceFlags.ContainerInherit |
                                                                        InheritanceFlags.ObjectInherit,
                                                                    PropagationFlags.None,
                                                                    AccessControlType.Allow));
                    }
                }
                catch (Exception ex)
                {
                    // bỏ qua
                }
                if (_IsZip)
                {
                    // Extraction always goes to the same Downloaded folder under temp and
                    // overwrites same-named files. The whole tree, including files left from
                    // earlier extractions, is then copied into _ThuMucGoc.
                    string UnzipPath = System.IO.Path.GetTempPath() + "\\Downloaded";
                    using (ZipFile zip = Ionic.Zip.ZipFile.Read(_tempPath))
                    {
                        zip.ExtractAll(UnzipPath, ExtractExistingFileAction.OverwriteSilently);
                    }
                    CopyDirectory(UnzipPath, _ThuMucGoc, true);
                }
                // Install passes _tempPath, which for a zip is the archive path itself, not an
                // extracted file.
                if (_NeedInstall)
                    Install();
                FrmProgressBar.FinishShowProgress();
                MessageBox.Show("Đã tải file thành công");
            }
            catch (Exception ex)
            {
                // Extraction, copy and install failures are shown as a message, not rethrown,
                // because an exception would otherwise escape the event handler.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }


        /// <summary>
        /// Runs msiexec /i with the quoted _tempPath and no window, then blocks the calling thread
        /// until the process exits; the exit code is not examined.
        /// </summary>
        public void Install()
        {
            FrmProgressBar.FinishShowProgress();
            Process p = new Process();
            ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = @"msiexec.exe";
            
            psi.Arguments = string.Format("/i \"{0}\"", _tempPath);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            p.StartInfo = psi;
            p.Start();
            p.WaitForExit();
        }
        /// <summary>
        /// Sends a HEAD request with caching off and automatic redirects off. It recurses on the
        /// Location header for 302 or 301 responses, so each hop is checked, with no limit on the
        /// number of hops.
        /// </summary>
        public static string GetFileName(string url)
        {
            string filename = string.Empty;

            var req = (HttpWebRequest)WebRequest.Create(url);
            req.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            req.Method = "HEAD";
            req.AllowAutoRedirect = false;

            var resp = (HttpWebResponse)req.GetResponse();

            if (resp.StatusCode.Equals(HttpStatusCode.Found) || resp.StatusCode.Equals(HttpStatusCode.MovedPermanently) || resp.StatusCode.Equals(HttpStatusCode.MovedPermanently))
            {
                if (resp.Headers["Location"] != null)
                {
                    string redirectUrl = resp.Headers["Location"];
                    filename = GetFileName(redirectUrl);
                    return filename;
                }
            }
            if (resp.Headers["content-disposition"] != null)
            {
                string contentDisposition = resp.Headers["content-disposition"];
                if (!String.IsNullOrEmpty(contentDisposition))
                {
                    // The match ignores case and takes everything after the first "filename=", so
                    // attachment; filename="setup.msi" gives setup.msi after the quotes are
                    // stripped below. A later parameter stays attached: filename=a.msi; size=10
                    // gives "a.msi; size=10".
                    int index = contentDisposition.IndexOf("filename=", StringComparison.CurrentCultureIgnoreCase);
                    if (index >= 0)
                        filename = contentDisposition.Substring(index + ("filename=").Length);

                    if (filename.StartsWith("\"") && filename.EndsWith("\""))
                    {
                        filename = filename.Substring(1, filename.Length - 2);
                    }
                }
            }

            // If the header is missing or yields nothing, the name falls back to the last path
            // segment of the URL.
            if (string.IsNullOrEmpty(filename))
            {
                Uri downLoadUri = new Uri(url);
                // Extract the file name
                filename = Path.GetFileName(downLoadUri.LocalPath);
            }

            return filename;

        }

        /// <summary>
        /// Copies the files of sourceDirName into destDirName, overwriting any that exist, and
        /// recurses into subfolders when copySubDirs is true. A missing source throws
        /// DirectoryNotFoundException.
        /// </summary>
        public static void CopyDirectory(string sourceDirName, string destDirName,
                bool copySubDirs)
        {
            // Get the subdirectories for the specified directory.
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new System.IO.DirectoryNotFoundException(
                    "Không tìm thấy thư mục nguồn" + sourceDirName);
            }

            // Subfolders are listed before the destination is created, so a destination inside the
            // source is not copied into itself.
            DirectoryInfo[] dirs = dir.GetDirectories();

            // If the destination directory does not exist, create it.
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }


            // Get the files in the directory and copy them to the new location.
            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                // Each file is copied on its own, and a failure such as a locked file is silently
                // skipped so the remaining files are still copied.
                try
                {
                    string temppath = Path.Combine(destDirName, file.Name);
                    file.CopyTo(temppath, true);
                }
                catch (Exception ex)
                {
                    
                }
            }

            // If copying subdirectories, copy them and their contents to new location.
            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    // Each subfolder maps to a same-named folder under the destination, and the
                    // recursive call creates it if needed.
                    CopyDirectory(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

    }
}
