/*
 * Moves files between the local disk and an FTP server with FtpWebRequest: one method sends a
 * whole local file to an FTP URL, one streams an FTP file into a local file, and one lists a
 * remote directory and uploads each local file whose name is absent from that listing. Each method
 * builds its own requests from its arguments, no state is shared, and failures come back as false
 * or are swallowed instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace BasicForms
{
    public class FtpLib
    {
        /// <summary>
        /// ftpURL must name the target file itself, because the request goes to that URI with the
        /// UploadFile method. The file is read whole into one array sized by its length before the
        /// server is contacted, so memory use grows with the file.
        /// </summary>
        public static bool UploadFileToFTP(string pathFile, string ftpURL, string ftpUserName, string ftpPassword)
        {
            try
            {
                string uri = ftpURL;
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
                request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                request.KeepAlive = true;
                // Binary mode sends the bytes unchanged, where ASCII mode could convert line
                // endings in transit.
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.UploadFile;

                FileStream fileStream = File.OpenRead(pathFile);
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, buffer.Length);
                fileStream.Close();

                Stream requestStream = request.GetRequestStream();

                // write to the request stream.
                requestStream.Write(buffer, 0, buffer.Length);
                requestStream.Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the remote file into pathFileSave in 2048-byte chunks, and FileMode.Create
        /// overwrites any existing file. The local file is opened only after the first read
        /// succeeds, so a failed login leaves nothing on disk. An empty remote file still produces
        /// an empty local file.
        /// </summary>
        public static bool DownloadFileFTP(string pathFileSave, string ftpURL, string ftpUserName, string ftpPassword)
        {

            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpURL);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.UseBinary = true;
                request.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                // Read the file from the server & write to destination
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];
                readCount = stream.Read(buffer, 0, bufferSize);
                FileStream fs = new FileStream(pathFileSave, FileMode.Create);
                while (readCount > 0)
                {
                    fs.Write(buffer, 0, readCount);
                    readCount = stream.Read(buffer, 0, bufferSize);
                }
                stream.Close();
                fs.Close();
                response.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// remoteUri must end with a slash, because each upload URI is the bare file name appended
        /// to it: a remoteUri ending in "/dir/" and the file "a.txt" give ".../dir/a.txt". Apart
        /// from the console line nothing is reported, and every failure is swallowed.
        /// </summary>
        public static void SynchronizeLocalAndFtpDirectory(string localPath, string remoteUri, NetworkCredential credentials)
        {
            try
            {
                List<string> ftpFileNamesList = new List<string>();

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(remoteUri);
                request.Credentials = credentials;
                request.Method = WebRequestMethods.Ftp.ListDirectory;

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                {
                    while (!streamReader.EndOfStream)
                    {
                        ftpFileNamesList.Add(streamReader.ReadLine());
                    }
                }

                // Directory.GetFiles is not recursive, so only top-level files are compared.
                // Except uses case-sensitive string equality, so "A.txt" locally and "a.txt"
                // remotely count as different and the file is uploaded.
                var localFileNames = Directory.GetFiles(localPath).Select(path => Path.GetFileName(path));
                var missingRemoteFiles = localFileNames.Except(ftpFileNamesList);

                foreach (var missingRemoteFileName in missingRemoteFiles)
                {
                    // The inner catch skips one failed upload and lets the loop go on with the
                    // next file.
                    try
                    {
                        Console.WriteLine("Uploading missing file {0}", missingRemoteFileName);
                        string uri = remoteUri + missingRemoteFileName;
                        string filePath = Path.Combine(localPath, missingRemoteFileName);
                        FtpWebRequest uploadRequest = (FtpWebRequest)WebRequest.Create(uri);
                        uploadRequest.Method = WebRequestMethods.Ftp.UploadFile;
                        uploadRequest.Credentials = credentials;

                        using (Stream uploadStream = uploadRequest.GetRequestStream())
                        using (Stream fileStream = File.OpenRead(filePath))
                        {
                            // The file is copied in 10240-byte chunks rather than read whole.
                            // UseBinary is not set, so FtpWebRequest's default binary mode
                            // applies.
                            byte[] buffer = new byte[10240];
                            int read;
                            while ((read = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                uploadStream.Write(buffer, 0, read);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
