/*
 * Stores whole files as rows of dbo.[File] in the database named by
 * LocalSettings.ConnectStringFileStore, matching rows by Filename. FileItem carries a name, a size
 * and the raw bytes, and FileManager can build one from a local path. Each database method opens
 * its own connection through DatabaseManager, runs one parameterised command and disposes
 * everything before it returns. Reads use sequential access and rebuild the content with GetData,
 * which must run after the name and size columns are read.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using GeneralLibs;

namespace Lists
{
    public class FileItem
    {
        public string Filename { get; set; }
        /// <summary>
        /// CreateFileItem sets this from the byte count; the constructor does not check it against
        /// Data.Length.
        /// </summary>
        public int Size { get; set; }
        public byte[] Data { get; set; }

        public FileItem() { }
        public FileItem(string filename, int size, byte[] data)
        {
            Filename = filename;
            Size = size;
            Data = data;
        }
    }

    static class DatabaseManager
    {
        /// <summary>
        /// Returns an unopened connection; the caller opens it and owns its disposal.
        /// </summary>
        public static SqlConnection CreateConnection()
        {
            return new SqlConnection(LocalSettings.ConnectStringFileStore);
        }

        public static SqlCommand CreateCommand(string cmd, SqlConnection conn)
        {
            return new SqlCommand(cmd, conn);
        }
    }

    public static class FileManager
    {
        public static FileItem CreateFileItem(string path)
        {
            var data = File.ReadAllBytes(path);
            // Keeps only the name part of the path. A path ending in report.pdf is stored as
            // report.pdf, so files with the same name from different folders share a Filename.
            return new FileItem(Path.GetFileName(path), data.Length, data);
        }

        public static FileItem GetFile(string filename)
        {
            // get a single file with the content from database
            if (filename == null)
                throw new ArgumentNullException("filename");

            using (var conn = DatabaseManager.CreateConnection())
            {
                using (var cmd = DatabaseManager.CreateCommand("SELECT * FROM dbo.[File] WHERE [Filename]=@Filename", conn))
                {
                    cmd.Parameters.AddWithValue("@Filename", filename);

                    conn.Open();

                    FileItem file = null;

                    // SequentialAccess requires columns to be read in increasing ordinal order.
                    // Constructor arguments are evaluated left to right, so ordinals 1 and 2 are
                    // read before GetData reads 3.
                    using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        // Only the first row is used; if no row matches, file stays null and null
                        // is returned.
                        if (reader.Read())
                            file = new FileItem(reader.GetString(1), reader.GetInt32(2), GetData(reader));
                    }

                    return file;
                }
            }
        }

        /// <summary>
        /// Loads the full content of every stored file into memory at once.
        /// </summary>
        public static List<FileItem> GetAllFiles()
        {
            using (var conn = DatabaseManager.CreateConnection())
            {
                using (var cmd = DatabaseManager.CreateCommand("SELECT * FROM dbo.[File]", conn))
                {
                    conn.Open();

                    var files = new List<FileItem>();

                    using (var reader = cmd.ExecuteReader(System.Data.CommandBehavior.SequentialAccess))
                    {
                        while (reader.Read())
                            files.Add(new FileItem(reader.GetString(1), reader.GetInt32(2), GetData(reader)));
                    }

                    return files;
                }
            }
        }

        public static void AddFile(FileItem file)
        {
            // insert a new file in database
            if(file == null)
                throw new Exception("Không tìm được file trên máy tính");

            using (var conn = DatabaseManager.CreateConnection())
            {
                // VALUES has no column list, so the three values fill the table's columns in their
                // declared order. The reads in this file take Filename, Size and Data from
                // ordinals 1, 2 and 3.
                using (var cmd = DatabaseManager.CreateCommand("INSERT INTO dbo.[File] VALUES (@Filename,@Size, @Data)", conn))
                {
                    cmd.Parameters.AddWithValue("@Filename", file.Filename);
                    cmd.Parameters.AddWithValue("@Size", file.Size);
                    cmd.Parameters.AddWithValue("@Data", file.Data);

                    conn.Open();

                    // CommandTimeout is counted in seconds and applies to this insert only.
                    cmd.CommandTimeout = 5000;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Updates every row with this Filename; if none matches, nothing changes and no error is
        /// raised.
        /// </summary>
        public static void EditFile(FileItem file)
        {
            // update a single file with content
            if (file == null)
                throw new ArgumentNullException("file");

            using (var conn = DatabaseManager.CreateConnection())
            {
                using (var cmd = DatabaseManager.CreateCommand("UPDATE dbo.[File] SET Size = @Size, Data = @Data WHERE Filename = @Filename", conn))
                {
                    cmd.Parameters.AddWithValue("@Size", file.Size);
                    cmd.Parameters.AddWithValue("@Data", file.Data);
                    cmd.Parameters.AddWithValue("@Filename", file.Filename);
                    conn.Open();

                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static void RemoveFile(string filename)
        {
            // remove a single file from database
            if (filename == null)
                throw new ArgumentNullException("filename");

            using (var conn = DatabaseManager.CreateConnection())
            {
                using (var cmd = DatabaseManager.CreateCommand("DELETE FROM dbo.[File] WHERE Filename=@Filename", conn))
                {
                    cmd.Parameters.AddWithValue("@Filename", filename);
                    conn.Open();

                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static bool IsFileExists(string filename)
        {
            if (filename == null)
                throw new ArgumentNullException("filename");

            using (var conn = DatabaseManager.CreateConnection())
            {
                using (var cmd = DatabaseManager.CreateCommand("SELECT COUNT(*) FROM dbo.[File] WHERE Filename=@Filename", conn))
                {
                    cmd.Parameters.AddWithValue("@Filename", filename);
                    conn.Open();

                    // COUNT(*) comes back as an int, so the direct cast holds.
                    return (int)cmd.ExecuteScalar() > 0;
                }
            }
        }

        /// <summary>
        /// Copies column 3 into memory in 256-byte chunks, from a growing offset, until a read
        /// returns less than a full buffer. For 600 bytes it reads 256, 256 and 88 and then stops.
        /// For exactly 512 bytes it reads 256, 256 and then 0, writing nothing on the last pass.
        /// </summary>
        static byte[] GetData(SqlDataReader reader)
        {
            using (var stream = new MemoryStream())
            {
                long position = 0;
                var buffer = new byte[256];

                while (true)
                {
                    long readed = reader.GetBytes(3, position, buffer, 0, buffer.Length);
                    stream.Write(buffer, 0, (int)readed);
                    position += readed;

                    if (readed != buffer.Length)
                        break;  // this was the last bytes we can read
                }

                return stream.ToArray();
            }
        }

        public static void DownloadFileToLocal(string fileName,string pathFileSave)
        {
            // Fetches the file by name and writes its bytes to pathFileSave, replacing any file
            // already there.
            FileItem file = FileManager.GetFile(fileName);
            File.WriteAllBytes(pathFileSave, file.Data);
        }
        public static void DownloadFileToLocal(FileItem file, string pathFileSave)
        {
            if (file == null)
                throw new ArgumentNullException("file");
            File.WriteAllBytes(pathFileSave, file.Data);
        }
    }
}
