/*
 * Reads and writes settings stored as rows of a SQL Server table named Config, keyed by Ma with
 * the value as text in GiaTri. Most getters open a fresh connection, query TOP 1 for their key,
 * convert the text and cache it in a private static field whose start value marks it as not
 * loaded; a few query on every read. Most setters save by delete then insert, plain UPDATE, or
 * UPDATE then INSERT, and set their cache only after the save succeeds. Failures mostly become
 * CustomException, though several getters swallow errors. The private helpers and the instance
 * indexer read and write any key through parameters.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace GeneralLibs
{
    /// <summary>
    /// Config of Application
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Command timeout in seconds, kept here for callers; nothing in this class applies it to
        /// its own commands.
        /// </summary>
        public static int TimeOut = 600;//giây
        /// <summary>
        /// Lấy Instance
        /// </summary>
        public static Config Instance
        {
            // Lazy creation without a lock, so two threads reaching this at once can each build an
            // instance. Only the indexer needs an instance; every other member is static.
            get
            {
                if (_Instance == null) _Instance = new Config();
                return _Instance;
            }
        }
        /// <summary>
        /// Stays null until Instance is first read and is never reset afterwards, so the same
        /// object serves the string indexer for the rest of the process.
        /// </summary>
        private static Config _Instance;

        /// <summary>
        /// The cached field is null until a read returns text. If no row exists, ExecuteScalar
        /// gives null and the cache stays null, so every later read queries again until a row is
        /// written.
        /// </summary>
        public static string TenDoanhNghiep
        {
            get
            {
                // Only a null field triggers the query, so an empty string that comes back from
                // the table counts as loaded, and later reads return it without touching the
                // database.
                if (_TenDoanhNghiep == null)
                {
                    // Each load opens a fresh connection from LocalSettings.ConnectString, and the
                    // using block disposes it on every exit path, including the throws below, so
                    // no connection outlives the read.
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // There is no ORDER BY, so when several rows share the key, TOP 1
                            // returns whichever one SQL Server produces first; the
                            // delete-then-insert setter is what keeps the key to a single row.
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'TenDoanhNghiep'", cn);
                            // A row whose GiaTri is SQL NULL comes back as DBNull, and the string
                            // cast throws. That lands in the general catch below and surfaces as a
                            // CustomException.
                            _TenDoanhNghiep = (string)cmd.ExecuteScalar();
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // The SQL error is translated first so the user sees the server's
                            // reason. Any other failure falls through to the fixed message below.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi lấy StoreID từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                // Callers can get null here when the key has no row, so code that formats or
                // compares the name needs to handle null as well as text.
                return Config._TenDoanhNghiep;
            }
            set
            {
                // The delete then insert always leaves exactly one row for this key, even if
                // duplicates existed before. The two statements run without a transaction.
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // One command object carries both statements: its CommandText is replaced
                        // between them, and both run on the same open connection.
                        SqlCommand cmd = cn.CreateCommand();
                        // If the insert below fails after this delete, the key has no row and the
                        // cache keeps its previous value, so the next read returns the old cached
                        // text, not the table's contents.
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'TenDoanhNghiep'";
                        cmd.ExecuteNonQuery();
                        // The format yields INSERT INTO Config(Ma, DienGiai, GiaTri), a newline,
                        // then VALUES (N'TenDoanhNghiep', N'Tên doanh nghiệp', @GiaTri). The {0}
                        // newline only splits the clauses, the key and description are fixed
                        // literals, and only the caller's value is passed as a parameter.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n","TenDoanhNghiep", "Tên doanh nghiệp");
                        // A null value is stored as an empty string, but the cache below is set to
                        // the null itself. The next read therefore queries again and returns the
                        // stored empty string.
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // The cache is updated only after both statements succeed, so a failed
                        // save never changes what later reads return from memory.
                        Config._TenDoanhNghiep = value;
                    }
                    catch (Exception)
                    {
                        // Every failure in the save, whether opening, deleting or inserting, ends
                        // with this one message, and the original exception is not attached, so
                        // its details do not reach the caller.
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy read and delete-then-insert save as TenDoanhNghiep, keyed on MaSoThue. Both
        /// failure paths here end in one fixed message.
        /// </summary>
        public static string MaSoThue
        {
            // Loads once per process unless the table has no MaSoThue row. In that case every read
            // queries again and returns null.
            get
            {
                if (_MaSoThue == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // The key is a fixed N literal in the query text, so each text
                            // property's query differs from the others only in that literal.
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'MaSoThue'", cn);
                            // A SQL NULL GiaTri comes back as DBNull and the string cast throws.
                            // That failure and a failed connection both reach the single catch
                            // below and look alike to the caller.
                            _MaSoThue = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }
                return Config._MaSoThue;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'MaSoThue'";
                        // The DELETE clears every MaSoThue row before the INSERT below, so each
                        // successful save leaves one row whose DienGiai is reset to the fixed
                        // description.
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "MaSoThue", "Mã số thuế");
                        // A null value is stored as an empty string, while the cache below takes
                        // null, so the next read queries again and returns that empty string.
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // Reached only when both statements succeeded. If either throws, the catch
                        // reports the error and the cache keeps its previous value.
                        Config._MaSoThue = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as MaSoThue, keyed on DienThoai.
        /// </summary>
        public static string DienThoai
        {
            // Reads follow the same cache rule as MaSoThue: the field is loaded while null, and
            // any text, even empty, is kept for the rest of the process.
            get
            {
                if (_DienThoai == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'DienThoai'", cn);
                            // ExecuteScalar returns the first column of the first row, or null
                            // when no row matches, so a missing DienThoai key leaves the field
                            // null.
                            _DienThoai = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }
                return Config._DienThoai;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        // Removing all rows for the key first means the save works whether or not
                        // a row existed, and duplicates written by other code are cleared too.
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DienThoai'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "DienThoai", "Điện thoại");
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // The cache now matches what was written, except for null, which was
                        // stored as an empty string but is cached as null.
                        Config._DienThoai = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Read is lazy like the others, but the save is a plain UPDATE. If no Fax row exists,
        /// nothing is written to the table, while the cache below still takes the new value for the
        /// rest of this process.
        /// </summary>
        public static string Fax
        {
            get
            {
                // Once text is cached, reads stop querying, so a Fax row changed in the table by
                // another process is not seen by this one until it restarts.
                if (_Fax == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'Fax'", cn);
                            // A missing row makes ExecuteScalar return null, leaving the field
                            // null and the getter querying again on each read.
                            _Fax = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }
                
                return Config._Fax;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // ExecuteNonQuery's row count is not checked here, so a missing row goes
                        // unnoticed.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'Fax'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        // With no Fax row this UPDATE changes zero rows and raises no error, so
                        // control continues to the cache assignment as if the save had worked.
                        cmd.ExecuteNonQuery();
                        // Example: with no Fax row, saving a number caches it and this process
                        // reads it back, but after a restart the getter finds no row and returns
                        // null.
                        Config._Fax = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// UPDATE-only save like Fax. The value persists only if a SoTaiKhoan row already exists.
        /// </summary>
        public static string SoTaiKhoan
        {
            get
            {
                // Loads while the field is null. Because the setter below only updates, a table
                // without a SoTaiKhoan key keeps every read querying and returning null.
                if (_SoTaiKhoan == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'SoTaiKhoan'", cn);
                            _SoTaiKhoan = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }

                return Config._SoTaiKhoan;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // Only rows already keyed SoTaiKhoan are touched. This statement cannot
                        // add the key, so a table without it needs the row created some other way,
                        // for example through the string indexer.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'SoTaiKhoan'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // Assigned however many rows the UPDATE changed, so this process and the
                        // table can disagree until restart.
                        Config._SoTaiKhoan = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// UPDATE-only save like Fax. The value persists only if a TenNganHang row already exists.
        /// </summary>
        public static string TenNganHang
        {
            get
            {
                // Same lazy load as SoTaiKhoan under the TenNganHang key. An empty stored string
                // is cached and not re-read.
                if (_TenNganHang == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'TenNganHang'", cn);
                            _TenNganHang = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }

                return Config._TenNganHang;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // UPDATE only. ExecuteNonQuery's count is discarded, so saving when no
                        // TenNganHang row exists reports no error and only the cache changes.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'TenNganHang'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._TenNganHang = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// UPDATE-only save like Fax. The value persists only if an Email row already exists.
        /// </summary>
        public static string Email
        {
            get
            {
                // The field is null until a row returns text. A SQL NULL value makes the cast fail
                // and surfaces as the fixed load message.
                if (_Email == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'Email'", cn);
                            _Email = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }

                return Config._Email;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // The value is passed as @GiaTri, so quotes or other characters in an
                        // address are stored as typed rather than becoming part of the SQL text.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'Email'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // The cache takes the value even after a zero-row UPDATE, so an Email set
                        // in a process with no row is visible only to that process.
                        Config._Email = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Lazy read and delete-then-insert save, so this key is created if missing, unlike the
        /// UPDATE-only fields around it.
        /// </summary>
        public static string DiaChi
        {
            get
            {
                // Loaded while null, like the other text settings. Once this setter has run, a
                // DiaChi row exists in the table, so a fresh process finds it.
                if (_DiaChi == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'DiaChi'", cn);
                            _DiaChi = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }
                return Config._DiaChi;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        // Deleting first lets a save here create the DiaChi key when it is
                        // missing, which the UPDATE-only neighbours such as QuanHuyen cannot do.
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DiaChi'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)","\n", "DiaChi", "Địa chỉ");
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._DiaChi = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// UPDATE-only save like Fax. The value persists only if a QuanHuyen row already exists.
        /// </summary>
        public static string QuanHuyen
        {
            get
            {
                // Loaded on first read while null. With no QuanHuyen row, the getter keeps
                // querying and returning null.
                if (_QuanHuyen == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'QuanHuyen'", cn);
                            _QuanHuyen = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Tên doanh nghiệp. Có thể do không kết nối được server");
                        }
                    }
                }

                return Config._QuanHuyen;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // This UPDATE cannot create the QuanHuyen key; the row must already exist
                        // for the value to survive a restart.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'QuanHuyen'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._QuanHuyen = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other text getters, a failed read is swallowed here. The getter then returns
        /// whatever is cached, which is null if nothing was ever read.
        /// </summary>
        public static string TinhThanh
        {
            get
            {
                // Because errors are swallowed below, a failed load leaves the field null, so the
                // next read tries the database again rather than keeping a failure state.
                if (_TinhThanh == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'TinhThanh'", cn);
                            // A SQL NULL GiaTri throws in this cast and is swallowed like a
                            // connection failure, so callers get null in both cases with no way to
                            // tell them apart.
                            _TinhThanh = (string)cmd.ExecuteScalar();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return Config._TinhThanh;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // Saves use UPDATE only and, unlike the getter, report failures as a
                        // CustomException. The row count is not checked, so a missing TinhThanh
                        // row is not noticed.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'TinhThanh'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._TinhThanh = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Năm tài chính hiện tại
        /// </summary>
        public static int NamTaiChinh
        {
            // Zero marks "not loaded". If the key is missing, the field stays 0, and every read
            // queries again and returns 0.
            get
            {
                // Zero doubles as the not-loaded marker, so a year stored as 0 is never cached and
                // is re-queried on each read.
                if (_NamTaiChinh == 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();

                            // CreateCommand binds the command to this open connection. The reader
                            // opened below keeps that connection busy until the using block
                            // disposes it.
                            SqlCommand cmd = cn.CreateCommand();

                            // The CAST runs on the server, so non-numeric text raises a
                            // SqlException. That is reported through the generic message below.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS NamTaiChinh FROM Config WHERE Ma = N'NamTC'";

                            SqlDataReader dr = cmd.ExecuteReader();
                            // Read returns false when no NamTC row exists, leaving the field 0. A
                            // NULL GiaTri casts to SQL NULL, and unboxing DBNull to int throws,
                            // which the catch reports as a load failure.
                            if (dr.Read())
                            {
                                // The reader is not closed explicitly. Disposing the connection at
                                // the end of the using block releases it.
                                _NamTaiChinh = (int) dr["NamTaiChinh"];
                            }
                        }
                        catch (Exception)
                        {
                            // Connection errors, a failed server-side CAST and a NULL value all
                            // arrive here and share one message, so the text does not tell them
                            // apart.
                            throw new CustomException("Có lỗi khi load năm tài chính. Có thể do không kết nối được server");
                        }
                    }
                }

                return _NamTaiChinh;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // The int is written as its decimal text, for example 2024 becomes
                        // N'2024', so the CAST in the getter reads it back. The save is
                        // UPDATE-only and writes nothing if no NamTC row exists.
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'NamTC'", value.ToString()), cn);
                        // The returned row count is ignored, so saving with no NamTC row raises no
                        // error.
                        cmd.ExecuteNonQuery();
                        // The cache takes the value even if no row was updated. Saving 0 puts the
                        // field back to its not-loaded marker, so the next read queries the table.
                        _NamTaiChinh = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Thời điểm bắt đầu sử dụng
        /// </summary>
        public static NullableDate ThoiDiemBatDauSuDung
        {
            // Reloads while the cache is null or holds a null date. A date that could not be
            // loaded is therefore re-queried on every read.
            get
            {
                if (_ThoiDiemBatDauSuDung == null || _ThoiDiemBatDauSuDung.IsNull)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();

                            SqlCommand cmd = cn.CreateCommand();

                            // The read uses the ThoiDiemBDSD key and casts its text to DateTime.
                            // The setter below writes the same key.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS DateTime) AS ThoiDiemBatDauSuDung FROM Config WHERE Ma = N'ThoiDiemBDSD'";

                            SqlDataReader dr = cmd.ExecuteReader();
                            // With no ThoiDiemBDSD row, Read is false and the cache keeps its null
                            // or null-date value, which the getter returns and queries again for
                            // on the next read.
                            if (dr.Read())
                            {
                                // A row whose value casts to SQL NULL makes this DateTime cast
                                // throw, and the read then fails with the load error below.
                                _ThoiDiemBatDauSuDung = new NullableDate((DateTime)dr["ThoiDiemBatDauSuDung"]);
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load năm tài chính. Có thể do không kết nối được server");
                        }
                    }
                }

                return _ThoiDiemBatDauSuDung;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // The date is stored as yyyy-MM-dd HH:mm:ss text, which the CAST in the getter
                        // reads back. A null value throws inside the try and reports the generic
                        // update error.
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'ThoiDiemBDSD'", value.Date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)), cn);
                        // The row count is not checked, so without a ThoiDiemBDSD row the new date
                        // exists only in this process's cache.
                        cmd.ExecuteNonQuery();
                        // Assigned only after the UPDATE runs. Once the cache holds a date whose
                        // IsNull is false, reads return it without querying until the process ends
                        // or the property is set again.
                        _ThoiDiemBatDauSuDung = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật tên doanh nghiệp. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Lazy read with separate SQL and general error messages. The save is UPDATE-only, so it
        /// persists only if the row exists.
        /// </summary>
        public static string LoiCamOnDong1
        {
            get
            {
                // Loaded while null. A text row, even an empty one, is then served from memory.
                if (_LoiCamOnDong1 == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'LoiCamOnDong1'", cn);
                            // A SQL NULL GiaTri throws InvalidCastException here, not
                            // SqlException, so it reaches the second catch and its fixed message
                            // instead of the server's text.
                            _LoiCamOnDong1 = (string)cmd.ExecuteScalar();
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi lấy Lời cảm ơn dòng 1 từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return Config._LoiCamOnDong1;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // Only updates an existing LoiCamOnDong1 row. With none, the table stays
                        // unchanged while the cache below still takes the value.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'LoiCamOnDong1'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._LoiCamOnDong1 = value;
                    }
                    catch (Exception)
                    {
                        // Every save failure, SQL or not, is reported with this one message; the
                        // setter has no separate SqlException branch like the getter's.
                        throw new CustomException("Có lỗi khi cập nhật Lời cảm ơn dòng 1. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same as LoiCamOnDong1, for the second receipt line.
        /// </summary>
        public static string LoiCamOnDong2
        {
            get
            {
                if (_LoiCamOnDong2 == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'LoiCamOnDong2'", cn);
                            // Same load as LoiCamOnDong1 under key LoiCamOnDong2: a missing row
                            // yields null and keeps reads querying.
                            _LoiCamOnDong2 = (string)cmd.ExecuteScalar();
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi lấy Lời cảm ơn dòng 2 từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return Config._LoiCamOnDong2;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        // UPDATE only, so the second line survives a restart only when its row
                        // already exists.
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'LoiCamOnDong2'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        Config._LoiCamOnDong2 = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Lời cảm ơn dòng 2. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// NumberFormatString cho toàn bộ chương trình
        /// </summary>
        public static string NumberFormatString
        {
            // Reads query the table until a non-null value is cached.
            get
            {
                if (_NumberFormatString == null)
                {
                    // Set before the query, but the query result then overwrites it, so a missing
                    // row puts the cache back to null and a later read queries again.
                    _NumberFormatString = "";
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'NumberFormatString'", cn);
                            // If the query fails for any reason, this assignment never runs and
                            // the field keeps the "" set above. This read throws, but every later
                            // read returns "" without querying again.
                            _NumberFormatString = (string)cmd.ExecuteScalar();
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi lấy Lời cảm ơn dòng 2 từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return Config._NumberFormatString;
            }
            set
            {
                // A null value throws NullReferenceException here, outside the try, so it is not
                // turned into a CustomException.
                string convert = value.ToString().Trim();
                // Validation removes every allowed character and rejects the value if anything is
                // left. "### ### ###.##" becomes empty and passes; "#,###" leaves "," and is
                // rejected before the database is touched.
                convert = convert.Replace("#", "");
                // Dots are stripped without counting them, so "#.#.#" also reduces to empty and is
                // accepted.
                convert = convert.Replace(".", "");
                // Only plain spaces are removed here, but the check below trims what remains, so
                // other whitespace such as a tab between the '#' signs is also accepted and
                // stored.
                convert = convert.Replace(" ", "");

                // An empty or all-space value also passes, because nothing remains after the
                // strip.
                if (convert.Trim() != "")
                {
                    throw new CustomException("NumberFormatString chỉ được chứa các kí tự: dấu thăng (#),dấu trắng ( ),dấu chấm (.). Định dạng mẫu: '### ### ### ###.###'");//Ghi thêm để phân biệt lỗi nơi nào
                }

                // The connection is opened only after validation passes, so a rejected format
                // throws before any database work.
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'NumberFormatString'";
                        cmd.ExecuteNonQuery();
                        // Unlike the other text saves, the value is formatted into the SQL text
                        // rather than passed as a parameter. Only '#', '.' and ' ' can reach this
                        // point.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "NumberFormatString", "Format số tiền", value);//Ghi thêm để phân biệt lỗi nơi nào;
                        cmd.ExecuteNonQuery();
                        // The cache takes value, not the trimmed copy used for validation, so "
                        // ###.## " is stored and returned with its outer spaces.
                        Config._NumberFormatString = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật NubmerFormatString. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// ChuaXacDinh is the "not loaded" marker. If the stored integer maps to ChuaXacDinh, or
        /// the key is missing, every read queries again.
        /// </summary>
        private static CachTinhGiaMuaBanBuon _CachTinhGiaMuaBanBuon = GeneralLibs.CachTinhGiaMuaBanBuon.ChuaXacDinh;
        public static CachTinhGiaMuaBanBuon CachTinhGiaMuaBanBuon
        {
            get
            {
                if (_CachTinhGiaMuaBanBuon == GeneralLibs.CachTinhGiaMuaBanBuon.ChuaXacDinh)
                {
                   
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // CAST runs on the server. Text that is not a whole number raises a
                            // conversion error there, and a NULL GiaTri becomes SQL NULL, which
                            // the (int) unboxing below rejects. Both end in the load message.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS CachTinhGiaMuaBanBuon FROM Config WHERE Ma = N'CachTinhGiaMuaBanBuon'";
                            // With ExecuteReader, a missing row shows as Read() returning false,
                            // which leaves the marker untouched.
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // The int-to-enum cast does not check range, so any stored integer
                                // becomes an enum value even if no member has that number.
                                _CachTinhGiaMuaBanBuon = (GeneralLibs.CachTinhGiaMuaBanBuon)(int)dr["CachTinhGiaMuaBanBuon"];
                            }
                        }
                        catch (Exception)
                        {
                            // Every load failure, including SqlException, gets this one message;
                            // nothing of the original error is passed on.
                            throw new CustomException("Có lỗi khi load CachTinhGiaMuaBanBuon. Có thể do không kết nối được server");
                        }
                    }
                }

                return _CachTinhGiaMuaBanBuon;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        // Deleting first clears any duplicate rows, so the TOP 1 read in the
                        // getter sees only the row inserted next.
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'CachTinhGiaMuaBanBuon'";
                        cmd.ExecuteNonQuery();
                        // The enum is stored as its integer text, which is what the CAST AS int in
                        // the getter expects.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "CachTinhGiaMuaBanBuon", "Cách tính giá bán buôn", (int)value);
                        cmd.ExecuteNonQuery();
                        // Saving ChuaXacDinh itself writes its number and caches the marker, so
                        // the next read queries again and gets the same marker back.
                        _CachTinhGiaMuaBanBuon = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật cách tính giá bán buôn. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern as CachTinhGiaMuaBanBuon, on key LoaiHangHoa.
        /// </summary>
        private static LoaiHangHoa _LoaiHangHoa = GeneralLibs.LoaiHangHoa.ChuaXacDinh;
        public static LoaiHangHoa LoaiHangHoa
        {
            get
            {
                // Loads while the field equals ChuaXacDinh. Any other value read or saved is kept
                // for the rest of the process.
                if (_LoaiHangHoa == GeneralLibs.LoaiHangHoa.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS LoaiHangHoa FROM Config WHERE Ma = N'LoaiHangHoa'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // The reader looks the column up by the alias LoaiHangHoa given in
                                // the query. If the alias and this name ever differ, the lookup
                                // throws and the read fails with the load message.
                                _LoaiHangHoa = (GeneralLibs.LoaiHangHoa)(int)dr["LoaiHangHoa"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load LoaiHangHoa. Có thể do không kết nối được server");
                        }
                    }
                }

                return _LoaiHangHoa;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'LoaiHangHoa'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "LoaiHangHoa", "Cách tính giá bán buôn", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached after the INSERT succeeds, so later reads of LoaiHangHoa in this
                        // process get this value without a query.
                        _LoaiHangHoa = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật loại hàng hóa. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Enum setting read lazily with CAST AS int, saved by delete-then-insert as integer text.
        /// </summary>
        private static DuocPhepXuatHangAmHayKhong _DuocPhepXuatHangAm = DuocPhepXuatHangAmHayKhong.ChuaXacDinh;
        public static DuocPhepXuatHangAmHayKhong DuocPhepXuatHangAm
        {
            get
            {
                // ChuaXacDinh is both the start value and the not-loaded test, so this getter
                // queries until a row with a number other than ChuaXacDinh's is read.
                if (_DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // The alias DuocPhepXuatHangAm names the single result column, and the
                            // reader below looks the value up by that alias.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepXuatHangAm FROM Config WHERE Ma = N'DuocPhepXuatHangAm'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepXuatHangAm = (GeneralLibs.DuocPhepXuatHangAmHayKhong)(int)dr["DuocPhepXuatHangAm"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepXuatHangAm hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepXuatHangAm;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepXuatHangAm'";
                        cmd.ExecuteNonQuery();
                        // The enum is written as its integer inside N'...' text. A member numbered
                        // 1 is stored as N'1', which the CAST AS int in the getter turns back into
                        // 1.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepXuatHangAm", "Được phép xuất hàng âm hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _DuocPhepXuatHangAm = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepXuatHangAm. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocPhepChiTienAm.
        /// </summary>
        private static DuocPhepChiTienAmHayKhong _DuocPhepChiTienAm = DuocPhepChiTienAmHayKhong.ChuaXacDinh;
        public static DuocPhepChiTienAmHayKhong DuocPhepChiTienAm
        {
            get
            {
                // Loaded lazily under key DuocPhepChiTienAm. A missing row keeps the marker, and
                // every read queries.
                if (_DuocPhepChiTienAm == DuocPhepChiTienAmHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepChiTienAm FROM Config WHERE Ma = N'DuocPhepChiTienAm'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepChiTienAm = (GeneralLibs.DuocPhepChiTienAmHayKhong)(int)dr["DuocPhepChiTienAm"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepChiTienAm hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepChiTienAm;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepChiTienAm'";
                        cmd.ExecuteNonQuery();
                        // Delete then insert recreates the DuocPhepChiTienAm row on each
                        // successful save, so the key exists afterwards even if it never did
                        // before.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepChiTienAm", "Được phép xuất hàng âm hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _DuocPhepChiTienAm = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepChiTienAm. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// The field is initialised, but this getter never checks it.
        /// </summary>
        private static DuocLuuHDBLKhiKhahDuaThieuTienHayKhong _DuocLuuHDBLKhiKhahDuaThieuTien = DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.ChuaXacDinh;
        /// <summary>
        /// Unlike the other enum switches, this one is read from the table on every access, so
        /// changes made by other processes are seen at once.
        /// </summary>
        public static DuocLuuHDBLKhiKhahDuaThieuTienHayKhong DuocLuuHDBLKhiKhahDuaThieuTien
        {
            get
            {
                // The getter queries on every read. A missing row returns the last value read or
                // saved in this process, or ChuaXacDinh if there is none.
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocLuuHDBLKhiKhahDuaThieuTien FROM Config WHERE Ma = N'DuocLuuHDBLKhiKhahDuaThieuTien'";
                        SqlDataReader dr = cmd.ExecuteReader();
                        // When a row exists, its value replaces the field on every read, so a
                        // value set earlier in this process is overwritten by whatever the table
                        // now holds.
                        if (dr.Read())
                        {
                            _DuocLuuHDBLKhiKhahDuaThieuTien = (GeneralLibs.DuocLuuHDBLKhiKhahDuaThieuTienHayKhong)(int)dr["DuocLuuHDBLKhiKhahDuaThieuTien"];
                        }
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi load DuocLuuHDBLKhiKhahDuaThieuTien hay không. Có thể do không kết nối được server");
                    }
                }
                
                return _DuocLuuHDBLKhiKhahDuaThieuTien;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocLuuHDBLKhiKhahDuaThieuTien'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocLuuHDBLKhiKhahDuaThieuTien", "Được phép lưu hóa đơn bán lẻ khi tiền khách đưa chưa đủ hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        // A later read returns this assignment only if the row has since been
                        // removed; otherwise the getter replaces it with the stored value.
                        _DuocLuuHDBLKhiKhahDuaThieuTien = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocLuuHDBLKhiKhahDuaThieuTien. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocPhepSuaMaHangKhiDaGiaoDich.
        /// </summary>
        private static DuocPhepSuaMaHangKhiDaGiaoDichHayKhong _DuocPhepSuaMaHangKhiDaGiaoDich = DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.ChuaXacDinh;
        public static DuocPhepSuaMaHangKhiDaGiaoDichHayKhong DuocPhepSuaMaHangKhiDaGiaoDich
        {
            get
            {
                // Lazy load as for the other permission switches; the cached member is reused
                // until the setter changes it.
                if (_DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepSuaMaHangKhiDaGiaoDich FROM Config WHERE Ma = N'DuocPhepSuaMaHangKhiDaGiaoDich'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepSuaMaHangKhiDaGiaoDich = (GeneralLibs.DuocPhepSuaMaHangKhiDaGiaoDichHayKhong)(int)dr["DuocPhepSuaMaHangKhiDaGiaoDich"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepSuaMaHangKhiDaGiaoDich hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepSuaMaHangKhiDaGiaoDich;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepSuaMaHangKhiDaGiaoDich'";
                        cmd.ExecuteNonQuery();
                        // Builds the INSERT with the member's integer in quotes under the same key
                        // the getter reads, so the next cold read finds exactly this value.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepSuaMaHangKhiDaGiaoDich", "Được phép xuất hàng âm hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _DuocPhepSuaMaHangKhiDaGiaoDich = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepSuaMaHangKhiDaGiaoDich. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// -1 marks "not loaded". Because the check is &lt;= 0, a stored 0 or negative day count is
        /// re-queried on every read and returned as stored.
        /// </summary>
        private static int _SoNgayDuocPhepSuaHoaDon = -1;
        public static int SoNgayDuocPhepSuaHoaDon
        {
            get
            {
                if (_SoNgayDuocPhepSuaHoaDon <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // Reads the whole row and converts GiaTri from text, so non-numeric
                            // text throws FormatException. That is reported with the load message
                            // below.
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'SoNgayDuocPhepSuaHoaDon'", cn);
                            // The reader is opened inside the try, so a query error is caught
                            // below: SqlException gets the server's translated text and anything
                            // else gets the fixed load message.
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // GiaTri is parsed from text: "7" becomes 7 and is cached, while a
                                // SQL NULL gives "" through DBNull.ToString, and
                                // Convert.ToInt32("") throws FormatException, reported by the
                                // general catch.
                                _SoNgayDuocPhepSuaHoaDon = Convert.ToInt32(dr["GiaTri"].ToString());
                            }
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi load số ngày cho phép sửa hóa đơn từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return _SoNgayDuocPhepSuaHoaDon;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'SoNgayDuocPhepSuaHoaDon'", value), cn);
                        // UPDATE first, and ExecuteNonQuery returns the number of rows changed.
                        // Zero means the key is missing, so it is inserted. Unlike the
                        // delete-then-insert saves, existing duplicate rows are all updated.
                        int i = cmd.ExecuteNonQuery();
                        // Example: saving 30 first runs UPDATE Config SET GiaTri = N'30' WHERE Ma
                        // = N'SoNgayDuocPhepSuaHoaDon'. If that changes no row, the INSERT below
                        // adds one with GiaTri '30'.
                        if (i == 0)
                        {
                            // The same command object is reused with new text. It has no
                            // parameters, so nothing carries over.
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('SoNgayDuocPhepSuaHoaDon', '{0}', N'Được sửa lại hóa đơn chứng từ trong sau sô ngày này')", value);
                            // The INSERT writes Ma and GiaTri as plain '...' literals and DienGiai
                            // as N'...'. GiaTri holds only the integer's digits, which the getter
                            // parses back.
                            cmd.ExecuteNonQuery();
                        }
                        // Set only after the UPDATE, or the INSERT it triggered, has succeeded. A
                        // value of 0 or less is cached, but the getter still queries on its next
                        // read.
                        Config._SoNgayDuocPhepSuaHoaDon = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật số ngày cho phép sửa hóa đơn. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// Same load and upsert rules as SoNgayDuocPhepSuaHoaDon, under its own key.
        /// </summary>
        private static int _SoNgayDuocPhepSuaChungTuKeToan = -1; //Do yêu cầu kiểm soát riêng chứng từ kế toán về giá vốn nên cần tách riêng ra để cho quản trí phân quyền chặt chẽ hơn 
        public static int SoNgayDuocPhepSuaChungTuKeToan
        {
            get
            {
                if (_SoNgayDuocPhepSuaChungTuKeToan <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'SoNgayDuocPhepSuaChungTuKeToan'", cn);
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // Parsed with Convert.ToInt32, so a value such as "15" is cached
                                // as 15, while text such as "15 ngày" throws FormatException into
                                // the load message.
                                _SoNgayDuocPhepSuaChungTuKeToan = Convert.ToInt32(dr["GiaTri"].ToString());
                            }
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi load số ngày cho phép sửa chứng từ kế toán từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return _SoNgayDuocPhepSuaChungTuKeToan;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'SoNgayDuocPhepSuaChungTuKeToan'", value), cn);
                        int i = cmd.ExecuteNonQuery();
                        if (i == 0)
                        {
                            // Runs only when the UPDATE above matched no row, so the key is
                            // created on the first save and updated in place after that.
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('SoNgayDuocPhepSuaChungTuKeToan', '{0}', N'Được sửa lại hóa đơn chứng từ kế toán trong sau sô ngày này')", value);
                            cmd.ExecuteNonQuery();
                        }
                        Config._SoNgayDuocPhepSuaChungTuKeToan = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật số ngày cho phép sửa chứng từ kế toán. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same load and upsert rules as SoNgayDuocPhepSuaHoaDon. The key text contains 'Đ', and
        /// the lookup must match it exactly.
        /// </summary>
        private static int _NgayKhoaSuaHĐTrongThang = -1;
        public static int NgayKhoaSuaHĐThangTruoc
        {
            get
            {
                if (_NgayKhoaSuaHĐTrongThang <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'NgayKhoaSuaHĐThangTruoc'", cn);
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _NgayKhoaSuaHĐTrongThang = Convert.ToInt32(dr["GiaTri"].ToString());
                            }
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi load ngày khóa sửa hóa đơn trong tháng từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                    }
                }
                return _NgayKhoaSuaHĐTrongThang;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'NgayKhoaSuaHĐThangTruoc'", value), cn);
                        int i = cmd.ExecuteNonQuery();
                        if (i == 0)
                        {
                            // The INSERT writes GiaTri as a quoted number, so 5 becomes '5', with
                            // a fixed DienGiai; the getter parses it back with Convert.ToInt32.
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('NgayKhoaSuaHĐThangTruoc', '{0}', N'Được sửa lại hóa đơn chứng từ trong sau sô ngày này')", value);
                            cmd.ExecuteNonQuery();
                        }
                        // Cached after the save. A day value of 0 or less is still written to the
                        // table, but the getter keeps re-reading it.
                        Config._NgayKhoaSuaHĐTrongThang = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật ngày khóa sửa hóa đơn trong tháng. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocPhepSuaNgayHoaDon.
        /// </summary>
        private static DuocPhepSuaNgayHoaDonHayKhong _DuocPhepSuaNgayHoaDon = DuocPhepSuaNgayHoaDonHayKhong.ChuaXacDinh;
        public static DuocPhepSuaNgayHoaDonHayKhong DuocPhepSuaNgayHoaDon
        {
            get
            {
                if (_DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // A GiaTri such as "2" casts to 2 on the server and becomes the enum
                            // member numbered 2. If no member has that number, the field still
                            // takes it, and later reads return it without querying.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepSuaNgayHoaDon FROM Config WHERE Ma = N'DuocPhepSuaNgayHoaDon'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepSuaNgayHoaDon = (GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong)(int)dr["DuocPhepSuaNgayHoaDon"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepSuaNgayHoaDon hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepSuaNgayHoaDon;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepSuaNgayHoaDon'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepSuaNgayHoaDon", "Được phép sửa ngày hóa đơn - chứng từ hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Caching the member after the save means later reads in this process skip
                        // the database until the value is set again.
                        _DuocPhepSuaNgayHoaDon = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepSuaNgayHoaDon. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key SuDungSearchWithNumberChoCombo.
        /// </summary>
        private static SuDungSearchWithNumberChoCombo _SuDungSearchWithNumberChoCombo = GeneralLibs.SuDungSearchWithNumberChoCombo.ChuaXacDinh;
        public static SuDungSearchWithNumberChoCombo SuDungSearchWithNumberChoCombo
        {
            get
            {
                // Queries on every read while the field is ChuaXacDinh, which includes the case
                // where the key is missing from the table.
                if (_SuDungSearchWithNumberChoCombo == GeneralLibs.SuDungSearchWithNumberChoCombo.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS SuDungSearchWithNumberChoCombo FROM Config WHERE Ma = N'SuDungSearchWithNumberChoCombo'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _SuDungSearchWithNumberChoCombo = (GeneralLibs.SuDungSearchWithNumberChoCombo)(int)dr["SuDungSearchWithNumberChoCombo"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load SuDungSearchWithNumberChoCombo hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _SuDungSearchWithNumberChoCombo;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'SuDungSearchWithNumberChoCombo'";
                        cmd.ExecuteNonQuery();
                        // The INSERT stores the member number as N'n' text. The description string
                        // is a fixed label in the row, and nothing in this class reads DienGiai
                        // back.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "SuDungSearchWithNumberChoCombo", "Có sử dụng SearchWithNumber trong cmbMaHang hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _SuDungSearchWithNumberChoCombo = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính SuDungSearchWithNumberChoCombo. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocPhepSuaDanhMuc.
        /// </summary>
        private static DuocPhepSuaDanhMucHayKhong _DuocPhepSuaDanhMuc = DuocPhepSuaDanhMucHayKhong.ChuaXacDinh;
        public static DuocPhepSuaDanhMucHayKhong DuocPhepSuaDanhMuc
        {
            get
            {
                // Lazy, marker-based load under key DuocPhepSuaDanhMuc; a row read once is not
                // re-read in this process.
                if (_DuocPhepSuaDanhMuc == DuocPhepSuaDanhMucHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepSuaDanhMuc FROM Config WHERE Ma = N'DuocPhepSuaDanhMuc'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepSuaDanhMuc = (GeneralLibs.DuocPhepSuaDanhMucHayKhong)(int)dr["DuocPhepSuaDanhMuc"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepSuaDanhMuc hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepSuaDanhMuc;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepSuaDanhMuc'";
                        cmd.ExecuteNonQuery();
                        // Each save deletes every DuocPhepSuaDanhMuc row first, so the table holds
                        // one row for the key after each successful save.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepSuaDanhMuc", "Được phép sửa danh mục hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _DuocPhepSuaDanhMuc = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepSuaDanhMuc. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key CachSinhSoChungTu.
        /// </summary>
        private static CachSinhSoChungTu _CachSinhSoChungTu = GeneralLibs.CachSinhSoChungTu.ChuaXacDinh;
        public static CachSinhSoChungTu CachSinhSoChungTu
        {
            get
            {
                if (_CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // If GiaTri holds text that SQL Server cannot cast to int, the server
                            // raises an error and the read fails with the CachSinhSoChungTu load
                            // message instead of returning the marker.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS CachSinhSoChungTu FROM Config WHERE Ma = N'CachSinhSoChungTu'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _CachSinhSoChungTu = (GeneralLibs.CachSinhSoChungTu)(int)dr["CachSinhSoChungTu"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load CachSinhSoChungTu. Có thể do không kết nối được server");
                        }
                    }
                }

                return _CachSinhSoChungTu;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'CachSinhSoChungTu'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "CachSinhSoChungTu", "Cách sinh số chứng từ", (int)value);
                        cmd.ExecuteNonQuery();
                        // Set only after both statements succeed, so a failed save leaves the
                        // previously cached member in place.
                        _CachSinhSoChungTu = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật CachSinhSoChungTu. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Held in memory only and never read from or written to the Config table. Each process
        /// starts with a new default object.
        /// </summary>
        private static GiaoDienChungTu _GiaoDienChungTu = new GiaoDienChungTu();

        public static GeneralLibs.GiaoDienChungTu GiaoDienChungTu
        {
            get { return Config._GiaoDienChungTu; }
            set
            {
                // Replaces the in-memory object with no save to the table; the next read returns
                // what was set here.
                _GiaoDienChungTu = value;
            }
        }

        /// <summary>
        /// In memory only, like GiaoDienChungTu.
        /// </summary>
        private static GiaoDienFormDanhSachChungTu _GiaoDienFormDanhSachChungTu = new GiaoDienFormDanhSachChungTu();

        public static GeneralLibs.GiaoDienFormDanhSachChungTu GiaoDienFormDanhSachChungTu
        {
            get { return Config._GiaoDienFormDanhSachChungTu; }
            set
            {
                // Like GiaoDienChungTu, the assignment only changes memory; a new process starts
                // again from a new default object.
                _GiaoDienFormDanhSachChungTu = value;
            }
        }

        /// <summary>
        /// -1 marks "not loaded". Any stored value &lt;= 0 is re-queried on every read.
        /// </summary>
        private static int _StoreID = -1;
        public static int StoreID
        {
            get
            {
                // All errors in this getter are swallowed. A failed connection or unreadable value
                // returns -1, or the last good cached id, and never throws.
                if (_StoreID <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            try
                            {
                                cn.Open();
                            }
                            catch (System.Exception)
                            {
                                // This inner exception is caught by the empty outer catch, so its
                                // message never reaches a caller.
                                throw new System.Exception("Khong mo duoc ket noi");
                            }

                            // Reads the whole row and parses GiaTri as SoNgayDuocPhepSuaHoaDon
                            // does, but a failed parse here is swallowed by the outer catch,
                            // leaving the field unchanged.
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'StoreID'", cn);
                            
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // Example: GiaTri "12" caches 12, and later reads skip the query.
                                // GiaTri "0" caches 0, which the <= 0 test treats as not loaded,
                                // so it is re-read every time.
                                _StoreID = Convert.ToInt32(dr["GiaTri"].ToString());
                            }

                            // Clearing the local does not close the reader or the connection; the
                            // finally block and the using dispose release them.
                            cmd = null;
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            // Closing here is in addition to the using block's dispose, and
                            // closing an already closed SqlConnection has no effect.
                            if (cn != null)
                            {
                                cn.Close();
                            }
                        }
                    }
                }
                
                // Callers get -1 whenever no positive id could be read, whether the row is missing
                // or the database is unreachable, unless an earlier read cached a value.
                return _StoreID;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'StoreID'", value), cn);
                        int i = cmd.ExecuteNonQuery();
                        // Zero rows changed means no StoreID row exists, so the INSERT below
                        // creates it with the same text value and a fixed description.
                        if (i == 0)
                        {
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('StoreID', '{0}', N'ID của Store này')", value);
                            cmd.ExecuteNonQuery(); 
                        }
                        // Assigned only after the write succeeds. Saving 0 or a negative id caches
                        // it, but the getter then re-queries on each read and, if that read fails,
                        // returns the cached value.
                        Config._StoreID = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật StoreID. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// Like the day counts, values &lt;= 0 count as "not loaded" and are re-queried.
        /// </summary>
        private static int _NumberOfKhoLimit = -1;
        public static int NumberOfKhoLimit
        {
            get
            {
                if (_NumberOfKhoLimit <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // Same whole-row read and text parse as StoreID, but failures here
                            // throw CustomException instead of being swallowed.
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'NumberOfKhoLimit'", cn);
                            SqlDataReader dr = cmd.ExecuteReader();
                            // With no NumberOfKhoLimit row, Read is false and the field stays -1,
                            // so the getter returns -1 and tries again next time.
                            if (dr.Read())
                            {
                                _NumberOfKhoLimit = Convert.ToInt32(dr["GiaTri"].ToString());
                            }
                            cmd = null;
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            // Any non-SQL failure, including non-numeric GiaTri, ends here.
                            throw new CustomException("Lỗi khi kiểm tra số lượng kho giới hạn");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                        finally
                        {
                            if (cn != null)
                            {
                                cn.Close();
                            }
                        }
                    }
                }
                return _NumberOfKhoLimit;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'NumberOfKhoLimit'", value), cn);
                        int i = cmd.ExecuteNonQuery();
                        if (i == 0)
                        {
                            // Creates the key when the UPDATE changed nothing. GiaTri gets the
                            // integer text, so 4 becomes '4'.
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('NumberOfKhoLimit', '{0}', N'Allowed number of storage to active')", value);
                            cmd.ExecuteNonQuery();
                        }
                        // Cached only after the UPDATE or INSERT succeeds; a failure leaves the
                        // previous limit in memory.
                        _NumberOfKhoLimit = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật NumberOfKhoLimit. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// An empty string marks "not loaded", so an empty stored value is re-queried on every
        /// read.
        /// </summary>
        private static string _HanSuDung = "";
        public static string HanSuDung
        {
            get
            {
                // An empty string is the not-loaded marker, so null does not trigger a load: once
                // the field is null, the getter returns null without querying.
                if (_HanSuDung == "")
                {
                    // There is no catch, so connection and query errors reach the caller as raw
                    // exceptions. The finally block only closes the connection.
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // The row key is DueToUse, which the setter below also writes.
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'DueToUse'", cn);
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // A SQL NULL GiaTri gives an empty string through DBNull.ToString
                                // and keeps the field in its "not loaded" state.
                                _HanSuDung = dr["GiaTri"].ToString();
                            }
                            cmd = null;
                        }
                        finally
                        {
                            if (cn != null)
                            {
                                cn.Close();
                            }
                        }
                    }
                }

                return _HanSuDung;

            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand("UPDATE Config SET GiaTri = @GiaTri WHERE Ma = N'DueToUse'", cn);
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        // Returns how many DueToUse rows were changed. Zero means the key is
                        // missing, and the INSERT below adds it with an empty description.
                        int i = cmd.ExecuteNonQuery();
                        if (i == 0)
                        {
                            // The @GiaTri parameter added above is still on the command, so the
                            // insert reuses it.
                            cmd.CommandText = "INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('DueToUse', @GiaTri, N'')";
                            cmd.ExecuteNonQuery();
                        }
                        // A null save stores "" but caches null, so later reads return null
                        // without querying. Saving "" caches the marker, so the next read queries
                        // the table.
                        _HanSuDung = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật HanSuDung. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocSuaHĐThanhToanTienMat.
        /// </summary>
        private static DuocPhepSuaHoaDonThanhToanTienMatHayKhong _DuocSuaHĐThanhToanTienMat = DuocPhepSuaHoaDonThanhToanTienMatHayKhong.ChuaXacDinh;
        public static DuocPhepSuaHoaDonThanhToanTienMatHayKhong DuocSuaHĐThanhToanTienMat
        {
            get
            {
                // Loaded lazily under key DuocSuaHĐThanhToanTienMat, which the setter below writes
                // with the same spelling.
                if (_DuocSuaHĐThanhToanTienMat == DuocPhepSuaHoaDonThanhToanTienMatHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocSuaHĐThanhToanTienMat FROM Config WHERE Ma = N'DuocSuaHĐThanhToanTienMat'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocSuaHĐThanhToanTienMat = (GeneralLibs.DuocPhepSuaHoaDonThanhToanTienMatHayKhong)(int)dr["DuocSuaHĐThanhToanTienMat"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocSuaHĐThanhToanTienMat hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocSuaHĐThanhToanTienMat;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocSuaHĐThanhToanTienMat'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocSuaHĐThanhToanTienMat", "Được phép sửa ngày hóa đơn - chứng từ hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached after the delete and insert both succeed; until then reads keep
                        // the earlier member.
                        _DuocSuaHĐThanhToanTienMat = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocSuaHĐThanhToanTienMat. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key DuocPhepTaoHangMoiBanLe.
        /// </summary>
        private static DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong _DuocPhepTaoHangMoiBanLe = DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.ChuaXacDinh;
        /// <summary>
        /// CCho phép tạo mới hàng hóa trong màn hình bán lẻ
        /// </summary>
        public static DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong DuocPhepTaoHangMoiBanLe
        {
            get
            {
                if (_DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // A row whose GiaTri casts to the number of ChuaXacDinh leaves the
                            // marker in place, so this getter keeps querying on each read.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS DuocPhepTaoHangMoiBanLe FROM Config WHERE Ma = N'DuocPhepTaoHangMoiBanLe'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _DuocPhepTaoHangMoiBanLe = (GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong)(int)dr["DuocPhepTaoHangMoiBanLe"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load DuocPhepTaoHangMoiBanLe hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _DuocPhepTaoHangMoiBanLe;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'DuocPhepTaoHangMoiBanLe'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "DuocPhepTaoHangMoiBanLe", "Được phép sửa ngày hóa đơn - chứng từ hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _DuocPhepTaoHangMoiBanLe = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính DuocPhepTaoHangMoiBanLe. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Only a null field triggers a load. Once a row has been read, the date is never
        /// re-queried in this process.
        /// </summary>
        private static NullableDate _ThoiDiemReIndexGanNhat = null;
        public static NullableDate ThoiDiemReIndexGanNhat
        {
            get
            {
                if (_ThoiDiemReIndexGanNhat == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // Text written by the setter is read back with CAST AS DateTime, so
                            // the stored format must be one SQL Server can parse under its current
                            // settings.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS DateTime) AS ThoiDiemReIndexGanNhat FROM Config WHERE Ma = N'ThoiDiemReIndexGanNhat'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // A NULL GiaTri casts to SQL NULL, and the DateTime unboxing
                                // throws into the load message. With no row, the field stays null
                                // and the next read queries again.
                                _ThoiDiemReIndexGanNhat = new NullableDate((DateTime)dr["ThoiDiemReIndexGanNhat"]);
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load thời điểm reindex gần nhất. Có thể do không kết nối được server");
                        }
                    }
                }

                return _ThoiDiemReIndexGanNhat;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'ThoiDiemReIndexGanNhat'";
                        cmd.ExecuteNonQuery();
                        // value.Date runs after the DELETE above. A null value throws at this
                        // point, leaving no row for the key and the cache unchanged.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "ThoiDiemReIndexGanNhat", "Thời điểm reindex gần nhất", value.Date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                        cmd.ExecuteNonQuery();
                        // After a save the field is non-null, so reads return this object for the
                        // rest of the process without querying.
                        _ThoiDiemReIndexGanNhat = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thời điểm reindex gần nhất. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// Same load and save rules as ThoiDiemReIndexGanNhat, on key TimeFixDinhKhoanGanNhat.
        /// </summary>
        private static NullableDate _TimeFixDinhKhoanGanNhat= null;
        public static NullableDate TimeFixDinhKhoanGanNhat
        {
            get
            {
                if (_TimeFixDinhKhoanGanNhat == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS DateTime) AS TimeFixDinhKhoanGanNhat FROM Config WHERE Ma = N'TimeFixDinhKhoanGanNhat'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // As for ThoiDiemReIndexGanNhat, the first successful read fixes
                                // the value for the rest of the process; a missing row keeps the
                                // field null and the getter querying.
                                _TimeFixDinhKhoanGanNhat = new NullableDate((DateTime)dr["TimeFixDinhKhoanGanNhat"]);
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load Time chuẩn hóa định khoản gần nhất");
                        }
                    }
                }

                return _TimeFixDinhKhoanGanNhat;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'TimeFixDinhKhoanGanNhat'";
                        cmd.ExecuteNonQuery();
                        // The date is written as yyyy-MM-dd HH:mm:ss text with invariant culture,
                        // so the stored form does not depend on this machine's regional settings.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "TimeFixDinhKhoanGanNhat", "Time chuẩn hóa định khoản gần nhất", value.Date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                        cmd.ExecuteNonQuery();
                        // A null value throws at value.Date above, after the DELETE, so the key is
                        // left with no row and this line is not reached.
                        _TimeFixDinhKhoanGanNhat = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Time chuẩn hóa định khoản gần nhất");
                    }
                }
            }
        }

        /// <summary>
        /// The setter writes a LinkAutoUpdate row that this getter does not read; reading the key
        /// through the string indexer returns the saved text.
        /// </summary>
        public static string LinkAutoUpdate
        {
            // The getter returns a fixed address and never reads the row the setter writes.
            get
            {
                return "http://update.example:1234/update/";
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        // Every save deletes all LinkAutoUpdate rows before inserting one, so the
                        // indexer's TOP 1 read finds a single row afterwards.
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'LinkAutoUpdate'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "LinkAutoUpdate", "Đường dẫn cập nhật phiên bản mới");
                        // A null value throws here, after the DELETE has already run, and is
                        // reported as the update error.
                        cmd.Parameters.AddWithValue("@GiaTri", value.ToString());
                        cmd.ExecuteNonQuery();
                        // The cached field is written, but the getter above does not use it.
                        _LinkAutoUpdate = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật đường link tự động cập nhật phần mềm. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key KiemTraMaHangTheoNCC.
        /// </summary>
        private static KiemTraMaHangTheoNCC _KiemTraMaHangTheoNCC = GeneralLibs.KiemTraMaHangTheoNCC.ChuaXacDinh;
        public static KiemTraMaHangTheoNCC KiemTraMaHangTheoNCC
        {
            get
            {
                // Loaded lazily under key KiemTraMaHangTheoNCC. A missing row returns ChuaXacDinh
                // and keeps the getter querying.
                if (_KiemTraMaHangTheoNCC == GeneralLibs.KiemTraMaHangTheoNCC.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS KiemTraMaHangTheoNCC FROM Config WHERE Ma = N'KiemTraMaHangTheoNCC'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _KiemTraMaHangTheoNCC = (GeneralLibs.KiemTraMaHangTheoNCC)(int)dr["KiemTraMaHangTheoNCC"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load KiemTraMaHangTheoNCC hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _KiemTraMaHangTheoNCC;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'KiemTraMaHangTheoNCC'";
                        cmd.ExecuteNonQuery();
                        // Stores (int)value inside N'...' so the getter's CAST AS int can read it
                        // back. A number cast into the enum that names no member is stored as that
                        // number.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "KiemTraMaHangTheoNCC", "Có kiểm tra việc tạo hàng mới để tính tồn theo NCC không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _KiemTraMaHangTheoNCC = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính KiemTraMaHangTheoNCC. Có thể do không kết nối được server");
                    }
                }
            }
        }
        /// <summary>
        /// Same enum pattern, on key KiemTraHoaDonBanLeKhongLuu.
        /// </summary>
        private static KiemTraHoaDonBanLeKhongLuu _KiemTraHoaDonBanLeKhongLuu = GeneralLibs.KiemTraHoaDonBanLeKhongLuu.ChuaXacDinh;
        public static KiemTraHoaDonBanLeKhongLuu KiemTraHoaDonBanLeKhongLuu
        {
            get
            {
                if (_KiemTraHoaDonBanLeKhongLuu == GeneralLibs.KiemTraHoaDonBanLeKhongLuu.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // The query returns at most one row. If that row's GiaTri is NULL, the
                            // unboxing below throws and the read fails with this setting's load
                            // message.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS KiemTraHoaDonBanLeKhongLuu FROM Config WHERE Ma = N'KiemTraHoaDonBanLeKhongLuu'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _KiemTraHoaDonBanLeKhongLuu = (GeneralLibs.KiemTraHoaDonBanLeKhongLuu)(int)dr["KiemTraHoaDonBanLeKhongLuu"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load KiemTraHoaDonBanLeKhongLuu hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _KiemTraHoaDonBanLeKhongLuu;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'KiemTraHoaDonBanLeKhongLuu'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "KiemTraHoaDonBanLeKhongLuu", "Có kiểm tra và lưu lại nhật ký HĐBL không lưu không?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached after the save, so the next read in this process returns this
                        // member without a query.
                        _KiemTraHoaDonBanLeKhongLuu = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính KiemTraHoaDonBanLeKhongLuu. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key MoPhieuTrucTiepTuBaoCao.
        /// </summary>
        private static DuocPhepMoPhieuTrucTiepTuBaoCao _MoPhieuTrucTiepTuBaoCao = DuocPhepMoPhieuTrucTiepTuBaoCao.ChuaXacDinh;
        public static DuocPhepMoPhieuTrucTiepTuBaoCao MoPhieuTrucTiepTuBaoCao
        {
            get
            {
                // Same marker test: after the first successful load, reads return the cached
                // member without a query.
                if (_MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS MoPhieuTrucTiepTuBaoCao FROM Config WHERE Ma = N'MoPhieuTrucTiepTuBaoCao'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _MoPhieuTrucTiepTuBaoCao = (GeneralLibs.DuocPhepMoPhieuTrucTiepTuBaoCao)(int)dr["MoPhieuTrucTiepTuBaoCao"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load MoPhieuTrucTiepTuBaoCao hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _MoPhieuTrucTiepTuBaoCao;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'MoPhieuTrucTiepTuBaoCao'";
                        cmd.ExecuteNonQuery();
                        // The description text is fixed for this key; only the member number
                        // changes between saves.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "MoPhieuTrucTiepTuBaoCao", "Được phép mở hóa đơn từ báo cáo hay không?", (int)value);
                        cmd.ExecuteNonQuery();
                        _MoPhieuTrucTiepTuBaoCao = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính MoPhieuTrucTiepTuBaoCao. Có thể do không kết nối được server");
                    }
                }
            }
        }

        /// <summary>
        /// Same enum pattern, on key MoChietKhauTheoTongTienHoaDon.
        /// </summary>
        private static DuocPhepMoChietKhauTheoTongTienHoaDon _MoChietKhauTheoTongTienHoaDon = DuocPhepMoChietKhauTheoTongTienHoaDon.ChuaXacDinh;
        public static DuocPhepMoChietKhauTheoTongTienHoaDon MoChietKhauTheoTongTienHoaDon
        {
            get
            {
                if (_MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // Loaded under key MoChietKhauTheoTongTienHoaDon. Non-numeric text
                            // fails the server-side CAST and ends in the load message below.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS MoChietKhauTheoTongTienHoaDon FROM Config WHERE Ma = N'MoChietKhauTheoTongTienHoaDon'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _MoChietKhauTheoTongTienHoaDon = (GeneralLibs.DuocPhepMoChietKhauTheoTongTienHoaDon)(int)dr["MoChietKhauTheoTongTienHoaDon"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load MoChietKhauTheoTongTienHoaDon hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _MoChietKhauTheoTongTienHoaDon;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'MoChietKhauTheoTongTienHoaDon'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "MoChietKhauTheoTongTienHoaDon", "Bật mở khuyến mại theo tổng tiền hóa đơn?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached after the save, so every later read of this property in the
                        // process sees the new member at once.
                        _MoChietKhauTheoTongTienHoaDon = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính MoChietKhauTheoTongTienHoaDon. Có thể do không kết nối được server");
                    }
                }
            }
        }

        #region MoXoaHangCanQuetThe
        /// <summary>
        /// Same enum pattern, on key MoXoaHangCanQuetThe.
        /// </summary>
        private static DuocPhepMoXoaHangCanQuetThe _MoXoaHangCanQuetThe = DuocPhepMoXoaHangCanQuetThe.ChuaXacDinh;
        public static DuocPhepMoXoaHangCanQuetThe MoXoaHangCanQuetThe
        {
            get
            {
                if (_MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // Loaded under key MoXoaHangCanQuetThe. A missing row leaves
                            // ChuaXacDinh and the next read tries again.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS MoXoaHangCanQuetThe FROM Config WHERE Ma = N'MoXoaHangCanQuetThe'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _MoXoaHangCanQuetThe = (GeneralLibs.DuocPhepMoXoaHangCanQuetThe)(int)dr["MoXoaHangCanQuetThe"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load MoXoaHangCanQuetThe hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _MoXoaHangCanQuetThe;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'MoXoaHangCanQuetThe'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "MoXoaHangCanQuetThe", "Bật mở xóa hàng cần quẹt thẻ?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Set only after both statements succeed; a failed save keeps the previous
                        // member cached.
                        _MoXoaHangCanQuetThe = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính MoXoaHangCanQuetThe. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion
        #region HangHoaKemAnh
        /// <summary>
        /// Same enum pattern, on key HangHoaKemAnh.
        /// </summary>
        private static DuocPhepHangHoaKemAnh _HangHoaKemAnh = DuocPhepHangHoaKemAnh.ChuaXacDinh;
        public static DuocPhepHangHoaKemAnh HangHoaKemAnh
        {
            get
            {
                if (_HangHoaKemAnh == DuocPhepHangHoaKemAnh.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // Loaded under key HangHoaKemAnh. A number that names no member is
                            // still cached and returned.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS HangHoaKemAnh FROM Config WHERE Ma = N'HangHoaKemAnh'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _HangHoaKemAnh = (GeneralLibs.DuocPhepHangHoaKemAnh)(int)dr["HangHoaKemAnh"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load HangHoaKemAnh hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _HangHoaKemAnh;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'HangHoaKemAnh'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "HangHoaKemAnh", "Cho phép hàng hóa kèm ảnh?", (int)value);
                        cmd.ExecuteNonQuery();
                        // After this assignment, reads skip the database until the process ends or
                        // the property is set again.
                        _HangHoaKemAnh = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính HangHoaKemAnh. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion



        #region CoPhanQuyenNguoiDungTheoKho
        /// <summary>
        /// Same enum pattern, on key CoPhanQuyenNguoiDungTheoKho.
        /// </summary>
        private static CoPhanQuyenNguoiDungTheoKho _CoPhanQuyenNguoiDungTheoKho = GeneralLibs.CoPhanQuyenNguoiDungTheoKho.ChuaXacDinh;
        public static CoPhanQuyenNguoiDungTheoKho CoPhanQuyenNguoiDungTheoKho
        {
            get
            {
                if (_CoPhanQuyenNguoiDungTheoKho == GeneralLibs.CoPhanQuyenNguoiDungTheoKho.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            // Loaded under key CoPhanQuyenNguoiDungTheoKho. Connection errors and
                            // cast errors share the one load message below.
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS CoPhanQuyenNguoiDungTheoKho FROM Config WHERE Ma = N'CoPhanQuyenNguoiDungTheoKho'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                _CoPhanQuyenNguoiDungTheoKho = (GeneralLibs.CoPhanQuyenNguoiDungTheoKho)(int)dr["CoPhanQuyenNguoiDungTheoKho"];
                            }
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Có lỗi khi load CoPhanQuyenNguoiDungTheoKho hay không. Có thể do không kết nối được server");
                        }
                    }
                }

                return _CoPhanQuyenNguoiDungTheoKho;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'CoPhanQuyenNguoiDungTheoKho'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "CoPhanQuyenNguoiDungTheoKho", "Có phân quyền Người dùng theo Kho?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached only after the INSERT succeeds, so a failed save leaves the
                        // earlier member in memory.
                        _CoPhanQuyenNguoiDungTheoKho = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính CoPhanQuyenNguoiDungTheoKho. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion
        #region PhuongPhapTinhGiaTonKho
        /// <summary>
        /// Read failures are swallowed here. A failed or missing load returns ChuaXacDinh, and the
        /// next read tries again.
        /// </summary>
        private static PhuongPhapTinhGiaTonKho _PhuongPhapTinhGiaTonKho = GeneralLibs.PhuongPhapTinhGiaTonKho.ChuaXacDinh;
        public static PhuongPhapTinhGiaTonKho PhuongPhapTinhGiaTonKho
        {
            get
            {
                if (_PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS PhuongPhapTinhGiaTonKho FROM Config WHERE Ma = N'PhuongPhapTinhGiaTonKho'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // A NULL or non-numeric GiaTri, a missing row and a lost
                                // connection all leave ChuaXacDinh here with no exception, so
                                // callers have to treat the marker as unknown.
                                _PhuongPhapTinhGiaTonKho = (GeneralLibs.PhuongPhapTinhGiaTonKho)(int)dr["PhuongPhapTinhGiaTonKho"];
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }

                return _PhuongPhapTinhGiaTonKho;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'PhuongPhapTinhGiaTonKho'";
                        cmd.ExecuteNonQuery();
                        // The setter reports failures as CustomException even though the getter
                        // swallows them, so a save can throw where a read of the same key would
                        // not.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "PhuongPhapTinhGiaTonKho", "Phương pháp tính giá tồn kho", (int)value);
                        cmd.ExecuteNonQuery();
                        _PhuongPhapTinhGiaTonKho = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật PhuongPhapTinhGiaTonKho. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion

        #region TypePhieuThuChi
        /// <summary>
        /// Values &lt;= 0 count as "not loaded" and are re-queried. The save is update-or-insert.
        /// </summary>
        private static Int32 _TypePhieuThuChi = -1;
        public static Int32 TypePhieuThuChi
        {
            get
            {
                if (_TypePhieuThuChi <= 0)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            // Reads the whole row and parses GiaTri. Unlike StoreID, any failure
                            // here is reported as a CustomException rather than swallowed.
                            SqlCommand cmd = new SqlCommand("SELECT TOP 1 * FROM Config WHERE Ma = 'TypePhieuThuChi'", cn);
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // Parses GiaTri as an integer: "2" caches 2, while a value of 0 or
                                // less is returned but reloaded on the next read.
                                _TypePhieuThuChi = Convert.ToInt32(dr["GiaTri"].ToString());
                            }
                            cmd = null;
                        }
                        catch (SqlException ex)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                        }
                        catch (Exception)
                        {
                            throw new CustomException("Lỗi khi load TypePhieuThuChi từ CSDL");//Ghi thêm để phân biệt lỗi nơi nào
                        }
                        finally
                        {
                            if (cn != null)
                            {
                                cn.Close();
                            }
                        }
                    }
                }
                return _TypePhieuThuChi;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        //Cáh 1: Cập nhật hoặc thêm mơi
                        SqlCommand cmd = new SqlCommand(string.Format("UPDATE Config SET GiaTri = N'{0}' WHERE Ma = N'TypePhieuThuChi'", value), cn);
                        int i = cmd.ExecuteNonQuery();
                        // Zero rows changed means the TypePhieuThuChi key is missing, so the
                        // INSERT below adds it with a fixed description.
                        if (i == 0)
                        {
                            cmd.CommandText = string.Format("INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES('TypePhieuThuChi', '{0}', N'Chọn type của phiếu thu chi')", value);
                            cmd.ExecuteNonQuery();
                        }
                        _TypePhieuThuChi = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật TypePhieuThuChi. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion

        #region CheckSumBanLe
        /// <summary>
        /// Read failures are swallowed here, so callers get ChuaXacDinh when the load fails.
        /// </summary>
        private static DuocPhepCheckSumBanLe _CheckSumBanLe = DuocPhepCheckSumBanLe.ChuaXacDinh;
        public static DuocPhepCheckSumBanLe CheckSumBanLe
        {
            get
            {
                if (_CheckSumBanLe == DuocPhepCheckSumBanLe.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS CheckSumBanLe FROM Config WHERE Ma = N'CheckSumBanLe'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // Any failure in the query or this cast is swallowed below, so the
                                // field stays ChuaXacDinh and the getter tries again on the next
                                // read.
                                _CheckSumBanLe = (GeneralLibs.DuocPhepCheckSumBanLe)(int)dr["CheckSumBanLe"];
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return _CheckSumBanLe;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'CheckSumBanLe'";
                        cmd.ExecuteNonQuery();
                        // Stores the member number as N'n' text under key CheckSumBanLe; the
                        // getter's CAST AS int reads it back.
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "CheckSumBanLe", "Bật mở xóa hàng cần quẹt thẻ?", (int)value);
                        cmd.ExecuteNonQuery();
                        _CheckSumBanLe = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính CheckSumBanLe. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion
        #region NhieuLoaiThueTren1HoaDon



        /// <summary>
        /// Read failures are swallowed here, so callers get ChuaXacDinh when the load fails.
        /// </summary>
        private static DuocPhepNhieuLoaiThueTren1HoaDon _NhieuLoaiThueTren1HoaDon = DuocPhepNhieuLoaiThueTren1HoaDon.ChuaXacDinh;
        public static DuocPhepNhieuLoaiThueTren1HoaDon NhieuLoaiThueTren1HoaDon
        {
            get
            {
                if (_NhieuLoaiThueTren1HoaDon == DuocPhepNhieuLoaiThueTren1HoaDon.ChuaXacDinh)
                {

                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = cn.CreateCommand();
                            cmd.CommandText = "SELECT Top 1 CAST(GiaTri AS int) AS NhieuLoaiThueTren1HoaDon FROM Config WHERE Ma = N'NhieuLoaiThueTren1HoaDon'";
                            SqlDataReader dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                // A failed load is swallowed like CheckSumBanLe's: the marker
                                // stays and the next read queries again.
                                _NhieuLoaiThueTren1HoaDon = (GeneralLibs.DuocPhepNhieuLoaiThueTren1HoaDon)(int)dr["NhieuLoaiThueTren1HoaDon"];
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return _NhieuLoaiThueTren1HoaDon;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'NhieuLoaiThueTren1HoaDon'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', N'{3}')", "\n", "NhieuLoaiThueTren1HoaDon", "Được phép chọn nhiều loại thuế trên 1 hóa đơn?", (int)value);
                        cmd.ExecuteNonQuery();
                        // Cached after the save, even though a later failed read in this process
                        // would not clear it.
                        _NhieuLoaiThueTren1HoaDon = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật thuộc tính NhieuLoaiThueTren1HoaDon. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion


        #region UserNameInvoice
        /// <summary>
        /// Not cached: every read queries and decrypts again. The field only holds the latest
        /// result.
        /// </summary>
        public static string UserNameInvoice
        {
            get
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'UserNameInvoice'", cn);
                        // ExecuteScalar gives null when the key has no row. A SQL NULL GiaTri
                        // makes this cast throw, which the catch below turns into "".
                        string temp = (string)cmd.ExecuteScalar();
                        // A missing row gives "". Otherwise the stored text is decrypted with
                        // _PassEncrypt, the same key the setter uses, so changing that key makes
                        // existing rows unreadable.
                        if (temp == null) _UserNameInvoice = ""; else _UserNameInvoice = CommonLib.Decrypt(temp,_PassEncrypt);
                        cmd = null;
                    }
                    catch (Exception)
                    {
                        // Any failure, including decryption, yields "" instead of an exception.
                        _UserNameInvoice = "";
                    }
                }
                // The field can only be null here if Decrypt returned null, and this turns that
                // case into "".
                if (_UserNameInvoice == null) _UserNameInvoice = "";
                return Config._UserNameInvoice;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        string temp = "";
                        // An empty value is stored as an empty string without encryption. Any
                        // other value is encrypted before it reaches the database.
                        if (value != "") temp = CommonLib.Encrypt(value, _PassEncrypt);
                        // Encryption runs before the connection opens, so an encryption error also
                        // lands in the catch below and no row is touched.
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'UserNameInvoice'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "UserNameInvoice", "User tài khoản thuế");
                        // temp starts as "" and only Encrypt can replace it, so the ?? covers a
                        // null result from Encrypt.
                        cmd.Parameters.AddWithValue("@GiaTri", temp ?? "");
                        cmd.ExecuteNonQuery();
                        // The getter overwrites this field on every read, so this assignment does
                        // not change what the next read returns.
                        _UserNameInvoice = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Username tài khoản thuế. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion

        #region PasswordInvoice
        /// <summary>
        /// Same read and save rules as UserNameInvoice, except only SqlException is caught. A
        /// decryption failure reaches the caller.
        /// </summary>
        public static string PasswordInvoice
        {
            get
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'PasswordInvoice'", cn);
                        // A SQL NULL GiaTri makes this cast throw InvalidCastException, which is
                        // not a SqlException, so, like a decryption error, it reaches the caller
                        // uncaught.
                        string temp = (string)cmd.ExecuteScalar();
                        if (temp == null) _PasswordInvoice = ""; else _PasswordInvoice = CommonLib.Decrypt(temp,_PassEncrypt);
                        cmd = null;
                    }
                    catch (SqlException)
                    {
                        // A SqlException, such as a failed connection, yields "" instead of an
                        // exception.
                        _PasswordInvoice = "";
                    }
                }
                if (_PasswordInvoice == null) _PasswordInvoice = "";
                return Config._PasswordInvoice;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        string temp = "";
                        // A non-empty password is encrypted with _PassEncrypt, so the getter's
                        // Decrypt with the same key restores it.
                        if (value != "") temp = CommonLib.Encrypt(value, _PassEncrypt);
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'PasswordInvoice'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "PasswordInvoice", "Mật khẩu tài khoản thuế");
                        cmd.Parameters.AddWithValue("@GiaTri", temp ?? "");
                        cmd.ExecuteNonQuery();
                        // As with UserNameInvoice, the getter rereads and decrypts the table on
                        // each call, so this assignment has no effect on later reads.
                        _PasswordInvoice = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Password tài khoản thuế. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion

        #region LinkAPIINvoice
        /// <summary>
        /// Not cached and not encrypted. Any read failure leaves the previous field value, and null
        /// becomes "".
        /// </summary>
        public static string LinkAPIINvoice
        {
            get
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'LinkAPIINvoice'", cn);
                        // A missing row sets the field to null, which the check after the using
                        // block turns into "". A failure leaves whatever the previous read or save
                        // put there.
                        _LinkAPIINvoice = (string)cmd.ExecuteScalar();
                        cmd = null;
                    }
                    catch (Exception)
                    {

                    }
                }
                if (_LinkAPIINvoice == null) _LinkAPIINvoice = "";
                return Config._LinkAPIINvoice;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {

                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'LinkAPIINvoice'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "LinkAPIINvoice", "Link API tài khoản thuế");
                        // Stored as plain text without encryption, unlike the invoice user name
                        // and password.
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.ExecuteNonQuery();
                        // The getter rereads the table on each call, so this cached copy is
                        // returned only when a later read fails.
                        _LinkAPIINvoice = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Link API. Có thể do không kết nối được server");
                    }
                }
            }
        }

        #endregion

        #region ConnectionStringDMInvoice
        /// <summary>
        /// Cached after the first read. A failed read caches "", so later reads in this process do
        /// not retry.
        /// </summary>
        public static string ConnectionStringDMInvoice
        {
            get
            {
                if (_ConnectionStringDMInvoice == null)
                {
                    using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                    {
                        try
                        {
                            cn.Open();
                            SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'ConnectionStringDMInvoice'", cn);
                            // A missing row returns null here, so the field stays null and the
                            // next read queries again; only a thrown error caches "" and stops
                            // retries.
                            _ConnectionStringDMInvoice = (string)cmd.ExecuteScalar();
                            cmd = null;
                        }
                        catch (Exception)
                        {
                            _ConnectionStringDMInvoice = "";
                        }
                    }
                }

                // The stored text is trimmed on every return, so surrounding spaces never reach
                // the caller.
                if (_ConnectionStringDMInvoice != null) return _ConnectionStringDMInvoice.Trim(); else return "";
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'ConnectionStringDMInvoice'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                        + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "ConnectionStringDMInvoice", "Kết nối phần mềm để lấy danh mục hàng hóa có thuế");
                        // A null value throws here, after the DELETE, and surfaces as the update
                        // error.
                        cmd.Parameters.AddWithValue("@GiaTri", value.ToString());
                        cmd.ExecuteNonQuery();
                        // The cache keeps the value untrimmed. The getter trims on each return, so
                        // " text " saved here reads back as "text".
                        _ConnectionStringDMInvoice = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật ConnectionStringDMInvoice. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion

        #region KyHieuHoaDonMacDinh
        /// <summary>
        /// Same encrypted, uncached read and save rules as UserNameInvoice, under key
        /// KyHieuHoaDonMacDinh.
        /// </summary>
        public static string KyHieuHoaDonMacDinh
        {
            get
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = N'KyHieuHoaDonMacDinh'", cn);
                        string temp = (string)cmd.ExecuteScalar();
                        // A missing row gives "". Otherwise the text is decrypted with
                        // _PassEncrypt, and any failure, including a value that does not decrypt,
                        // becomes "" through the catch below.
                        if (temp == null) _KyHieuHoaDonMacDinh = ""; else _KyHieuHoaDonMacDinh = CommonLib.Decrypt(temp, _PassEncrypt);
                        cmd = null;
                    }
                    catch (Exception)
                    {
                        _KyHieuHoaDonMacDinh = "";
                    }
                }
                if (_KyHieuHoaDonMacDinh == null) _KyHieuHoaDonMacDinh = "";
                return Config._KyHieuHoaDonMacDinh;
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        string temp = "";
                        // An empty symbol is stored unencrypted as "". On the next read that "" is
                        // not null, so it is passed to Decrypt, and if Decrypt throws, the catch
                        // returns "".
                        if (value != "") temp = CommonLib.Encrypt(value, _PassEncrypt);
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "DELETE FROM Config WHERE Ma = N'KyHieuHoaDonMacDinh'";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = string.Format("INSERT INTO Config(Ma, DienGiai, GiaTri) {0}"
                            + "VALUES (N'{1}', N'{2}', @GiaTri)", "\n", "KyHieuHoaDonMacDinh", "User tài khoản thuế");
                        cmd.Parameters.AddWithValue("@GiaTri", temp ?? "");
                        cmd.ExecuteNonQuery();
                        _KyHieuHoaDonMacDinh = value;
                    }
                    catch (Exception)
                    {
                        throw new CustomException("Có lỗi khi cập nhật Username tài khoản thuế. Có thể do không kết nối được server");
                    }
                }
            }
        }
        #endregion


        #region Thông số đọc theo mã (StringQRCode, kết nối phần mềm thuốc/phòng khám, tích điểm, phím tắt...)
        /// <summary>
        /// Đọc GiaTri của mã trong bảng Config; null khi chưa có dòng. Lỗi kết nối được báo bằng
        /// CustomException có tên mã.
        /// </summary>
        private static string DocGiaTriConfig(string ma)
        {
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    cn.Open();
                    // The key is passed as @Ma instead of being spliced into the text, so any key
                    // string, including one with quotes or 'Đ', is sent as given.
                    SqlCommand cmd = new SqlCommand("SELECT Top 1 GiaTri FROM Config WHERE Ma = @Ma", cn);
                    cmd.Parameters.AddWithValue("@Ma", ma);
                    object giaTri = cmd.ExecuteScalar();
                    // ExecuteScalar returns null only when no row matched. A row whose GiaTri is
                    // SQL NULL returns DBNull, which the ToString below turns into "".
                    if (giaTri == null) return null;
                    return giaTri.ToString();
                }
                catch (SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                }
                catch (Exception ex)
                {
                    // Non-SQL failures carry the key name in the message and the original message
                    // as the second argument, so the caller can tell which setting failed.
                    throw new CustomException("Có lỗi khi load " + ma + ". Có thể do không kết nối được server", ex.Message);
                }
            }
        }

        /// <summary>
        /// Ghi GiaTri của mã vào bảng Config (xóa rồi thêm, như các thuộc tính khác)
        /// </summary>
        private static void GhiGiaTriConfig(string ma, string dienGiai, string giaTri)
        {
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    cn.Open();
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = "DELETE FROM Config WHERE Ma = @Ma";
                    // @Ma is added once and stays on the command, so the INSERT below reuses it
                    // along with the two parameters added later.
                    cmd.Parameters.AddWithValue("@Ma", ma);
                    cmd.ExecuteNonQuery();
                    // All three columns are bound as parameters, so key, description and value are
                    // sent as typed with no quoting in the SQL text.
                    cmd.CommandText = "INSERT INTO Config(Ma, DienGiai, GiaTri) VALUES (@Ma, @DienGiai, @GiaTri)";
                    cmd.Parameters.AddWithValue("@DienGiai", dienGiai);
                    // Null is stored as "". Callers that also cache the value choose for
                    // themselves whether to cache null or "".
                    cmd.Parameters.AddWithValue("@GiaTri", giaTri ?? "");
                    cmd.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // Any failure, including one after the DELETE has removed the row, ends here
                    // with the key in the message, and the caller's cache assignment after this
                    // call is then skipped.
                    throw new CustomException("Có lỗi khi cập nhật " + ma + ". Có thể do không kết nối được server");
                }
            }
        }

        /// <summary>
        /// Đọc mã có giá trị số nguyên (enum); -1 (chưa xác định) khi chưa có dòng hoặc không phải số
        /// </summary>
        private static int DocSoNguyenConfig(string ma)
        {
            int giaTri;
            // A missing key becomes "" and fails the parse: " 2 " trims to "2" and returns 2,
            // while "abc" or "" returns -1. Exceptions from DocGiaTriConfig are not caught here
            // and reach the caller.
            if (int.TryParse((DocGiaTriConfig(ma) ?? "").Trim(), out giaTri)) return giaTri;
            // The enum getters below cast this result directly, so -1 becomes whichever member has
            // that number, or an unnamed value if none does.
            return -1;
        }

        /// <summary>
        /// Đọc mã có giá trị số thập phân; giaTriMacDinh khi chưa có dòng hoặc không phải số
        /// </summary>
        private static decimal DocSoThapPhanConfig(string ma, decimal giaTriMacDinh)
        {
            decimal giaTri;
            // NumberStyles.Number with invariant culture accepts a sign, a '.' decimal point and
            // ',' group separators. "12.5" gives 12.5, while "12,5" is read as 125 because the
            // comma counts as a thousands separator.
            if (decimal.TryParse((DocGiaTriConfig(ma) ?? "").Trim(), System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture, out giaTri)) return giaTri;
            // Returned for a missing key or unparsable text. The callers below pass -1, so they
            // can tell "not configured" apart from a stored 0.
            return giaTriMacDinh;
        }

        /// <summary>
        /// Đọc phím tắt (ký tự đầu của GiaTri); '\0' (không có phím tắt) khi chưa cấu hình
        /// </summary>
        private static char DocPhimTatConfig(string ma)
        {
            string giaTri = DocGiaTriConfig(ma) ?? "";
            // Only the first character is kept: "+" gives '+', "F5" gives just 'F', and a missing,
            // empty or SQL NULL value gives '\0'.
            return giaTri.Length > 0 ? giaTri[0] : '\0';
        }

        /// <summary>
        /// Null means not loaded; an empty string read from the table is cached as loaded.
        /// </summary>
        private static string _StringQRCode = null;
        /// <summary>
        /// Nội dung mã QR in trên hóa đơn; "" khi chưa cấu hình
        /// </summary>
        public static string StringQRCode
        {
            get
            {
                // DocGiaTriConfig returns null for a missing row, which leaves the field null, so
                // an unconfigured key is queried on every read while the getter returns "".
                if (_StringQRCode == null) _StringQRCode = DocGiaTriConfig("StringQRCode");
                return _StringQRCode ?? "";
            }
            set
            {
                // The row is replaced first. If GhiGiaTriConfig throws, the next line is skipped
                // and the cache keeps its previous text.
                GhiGiaTriConfig("StringQRCode", "Nội dung mã QR in trên hóa đơn", value);
                // A null value is written as "" but cached as null, so the next read queries again
                // and gets the stored "".
                _StringQRCode = value;
            }
        }

        private static string _ConnectionStringPMThuoc = null;
        /// <summary>
        /// Kết nối đến CSDL phần mềm nhà thuốc; "" khi không dùng
        /// </summary>
        public static string ConnectionStringPMThuoc
        {
            get
            {
                if (_ConnectionStringPMThuoc == null)
                {
                    try
                    {
                        // A missing row becomes "" at once, so, unlike StringQRCode, the key is
                        // read only once even when it is not configured.
                        _ConnectionStringPMThuoc = DocGiaTriConfig("ConnectionStringPMThuoc") ?? "";
                    }
                    catch (Exception)
                    {
                        // Any load error, including the CustomException from DocGiaTriConfig, is
                        // swallowed and caches "", so this process does not retry the read.
                        _ConnectionStringPMThuoc = "";
                    }
                }
                // The field is non-null after the block above, and the value is trimmed on each
                // return, so surrounding spaces in the stored text do not reach callers.
                return _ConnectionStringPMThuoc.Trim();
            }
            set
            {
                GhiGiaTriConfig("ConnectionStringPMThuoc", "Kết nối phần mềm nhà thuốc", value);
                // value ?? "" keeps the field non-null, so the Trim in the getter cannot fail
                // after a null save.
                _ConnectionStringPMThuoc = value ?? "";
            }
        }

        private static string _ConnectionStringPMPhongKham = null;
        /// <summary>
        /// Kết nối đến CSDL phần mềm phòng khám; "" khi không dùng
        /// </summary>
        public static string ConnectionStringPMPhongKham
        {
            get
            {
                if (_ConnectionStringPMPhongKham == null)
                {
                    try
                    {
                        // Same load as ConnectionStringPMThuoc under its own key: missing rows and
                        // errors both settle on "" for the rest of the process.
                        _ConnectionStringPMPhongKham = DocGiaTriConfig("ConnectionStringPMPhongKham") ?? "";
                    }
                    catch (Exception)
                    {
                        _ConnectionStringPMPhongKham = "";
                    }
                }
                return _ConnectionStringPMPhongKham.Trim();
            }
            set
            {
                GhiGiaTriConfig("ConnectionStringPMPhongKham", "Kết nối phần mềm phòng khám", value);
                _ConnectionStringPMPhongKham = value ?? "";
            }
        }

        /// <summary>
        /// -1 marks not loaded. Any value &lt;= 0 is handled the same way, so only a positive
        /// amount stops the reloads.
        /// </summary>
        private static decimal _SoTienDuoc1Diem = -1;
        /// <summary>
        /// Số tiền quy đổi được 1 điểm tích lũy; 1 khi chưa cấu hình (giá trị này là số chia)
        /// </summary>
        public static decimal SoTienDuoc1Diem
        {
            get
            {
                if (_SoTienDuoc1Diem <= 0)
                {
                    _SoTienDuoc1Diem = DocSoThapPhanConfig("SoTienDuoc1Diem", -1);
                    // A missing, unparsable, zero or negative setting returns 1 here, while the
                    // field keeps the read value, so the next read queries again. Example: stored
                    // "0" returns 1 each time; stored "5000" is cached and returned as 5000.
                    if (_SoTienDuoc1Diem <= 0) return 1;
                }
                return _SoTienDuoc1Diem;
            }
            set
            {
                // Written with invariant culture, so 1500.5 is stored as "1500.5", the form
                // DocSoThapPhanConfig parses back.
                GhiGiaTriConfig("SoTienDuoc1Diem", "Số tiền được 1 điểm", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                // Saving 0 or less caches it, but the getter still treats it as unset, reloads,
                // and returns 1 if the stored value is also <= 0.
                _SoTienDuoc1Diem = value;
            }
        }

        private static decimal _BoiSoDoiDiem = -1;
        /// <summary>
        /// Bội số tiền đổi 1 điểm; 0 khi chưa cấu hình
        /// </summary>
        public static decimal BoiSoDoiDiem
        {
            get
            {
                // The test is < 0, not <= 0, so a stored 0 is cached as a real value. Only a
                // negative field, from the start value, a failed parse or a stored negative
                // number, keeps the getter reloading.
                if (_BoiSoDoiDiem < 0)
                {
                    _BoiSoDoiDiem = DocSoThapPhanConfig("BoiSoDoiDiem", -1);
                    // Example: with no BoiSoDoiDiem row the helper gives -1, so 0 is returned and
                    // the next read queries again; a stored "1000" returns 1000 and is cached.
                    if (_BoiSoDoiDiem < 0) return 0;
                }
                return _BoiSoDoiDiem;
            }
            set
            {
                GhiGiaTriConfig("BoiSoDoiDiem", "Bội số đổi điểm", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _BoiSoDoiDiem = value;
            }
        }

        private static decimal _PhanTramTichDiemHoaDon = -1;
        /// <summary>
        /// Phần trăm giá trị hóa đơn được tích điểm; 0 khi chưa cấu hình
        /// </summary>
        public static decimal PhanTramTichDiemHoaDon
        {
            get
            {
                if (_PhanTramTichDiemHoaDon < 0)
                {
                    // Same < 0 rule as BoiSoDoiDiem: a stored 0 percent is cached, and a missing
                    // key returns 0 while staying unloaded.
                    _PhanTramTichDiemHoaDon = DocSoThapPhanConfig("PhanTramTichDiemHoaDon", -1);
                    if (_PhanTramTichDiemHoaDon < 0) return 0;
                }
                return _PhanTramTichDiemHoaDon;
            }
            set
            {
                // The decimal is stored in invariant form, so 2.5 becomes "2.5".
                GhiGiaTriConfig("PhanTramTichDiemHoaDon", "Phần trăm tích điểm theo hóa đơn", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _PhanTramTichDiemHoaDon = value;
            }
        }

        private static PhuongPhapTichDiem _PhuongPhapTichDiem = GeneralLibs.PhuongPhapTichDiem.ChuaXacDinh;
        public static PhuongPhapTichDiem PhuongPhapTichDiem
        {
            get
            {
                // Reloads while the field equals ChuaXacDinh. The cast accepts any integer from
                // DocSoNguyenConfig, including -1 for a missing key.
                if (_PhuongPhapTichDiem == GeneralLibs.PhuongPhapTichDiem.ChuaXacDinh)
                    _PhuongPhapTichDiem = (PhuongPhapTichDiem)DocSoNguyenConfig("PhuongPhapTichDiem");
                return _PhuongPhapTichDiem;
            }
            set
            {
                // Stores the member's number as plain text, so member 2 becomes "2", which
                // DocSoNguyenConfig parses back.
                GhiGiaTriConfig("PhuongPhapTichDiem", "Phương pháp tích điểm", ((int)value).ToString());
                _PhuongPhapTichDiem = value;
            }
        }

        private static BatBuocChonKhoKhiLogin _BatBuocChonKhoKhiLogin = GeneralLibs.BatBuocChonKhoKhiLogin.ChuaXacDinh;
        /// <summary>
        /// Bắt buộc chọn kho khi đăng nhập hay không
        /// </summary>
        public static BatBuocChonKhoKhiLogin BatBuocChonKhoKhiLogin
        {
            get
            {
                // Errors in DocGiaTriConfig are not caught here, so a failed load throws
                // CustomException to the caller instead of returning the marker.
                if (_BatBuocChonKhoKhiLogin == GeneralLibs.BatBuocChonKhoKhiLogin.ChuaXacDinh)
                    _BatBuocChonKhoKhiLogin = (BatBuocChonKhoKhiLogin)DocSoNguyenConfig("BatBuocChonKhoKhiLogin");
                return _BatBuocChonKhoKhiLogin;
            }
            set
            {
                // Written through GhiGiaTriConfig, so the row is replaced and the cache below is
                // set only if that save succeeds.
                GhiGiaTriConfig("BatBuocChonKhoKhiLogin", "Bắt buộc chọn kho khi đăng nhập", ((int)value).ToString());
                _BatBuocChonKhoKhiLogin = value;
            }
        }

        private static DuocPhepInA5DocHayKhong _DuocPhepInA5Doc = DuocPhepInA5DocHayKhong.ChuaXacDinh;
        public static DuocPhepInA5DocHayKhong DuocPhepInA5Doc
        {
            get
            {
                // Loads through DocSoNguyenConfig, so spaces around GiaTri are trimmed before
                // parsing, unlike the CAST-based enum getters above.
                if (_DuocPhepInA5Doc == DuocPhepInA5DocHayKhong.ChuaXacDinh)
                    _DuocPhepInA5Doc = (DuocPhepInA5DocHayKhong)DocSoNguyenConfig("DuocPhepInA5Doc");
                return _DuocPhepInA5Doc;
            }
            set
            {
                GhiGiaTriConfig("DuocPhepInA5Doc", "In phiếu khổ A5 dọc", ((int)value).ToString());
                _DuocPhepInA5Doc = value;
            }
        }

        private static DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong _DuocPhepHienBacSy = DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.ChuaXacDinh;
        public static DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong DuocPhepHienBacSy
        {
            get
            {
                // Loaded under key DuocPhepHienBacSy; a value that parses but matches no member is
                // still cached as that number.
                if (_DuocPhepHienBacSy == DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong.ChuaXacDinh)
                    _DuocPhepHienBacSy = (DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong)DocSoNguyenConfig("DuocPhepHienBacSy");
                return _DuocPhepHienBacSy;
            }
            set
            {
                GhiGiaTriConfig("DuocPhepHienBacSy", "Hiện bác sỹ khi in phiếu đăng ký, chỉ định", ((int)value).ToString());
                _DuocPhepHienBacSy = value;
            }
        }

        private static DuocPhepSuaTienPDKPCDDaThuHayKhong _DuocPhepSuaTienPDKPCDDaThu = DuocPhepSuaTienPDKPCDDaThuHayKhong.ChuaXacDinh;
        public static DuocPhepSuaTienPDKPCDDaThuHayKhong DuocPhepSuaTienPDKPCDDaThu
        {
            get
            {
                // Loaded under key DuocPhepSuaTienPDKPCDDaThu. A missing row gives -1 from the
                // helper, and the cast stores that number in the field.
                if (_DuocPhepSuaTienPDKPCDDaThu == DuocPhepSuaTienPDKPCDDaThuHayKhong.ChuaXacDinh)
                    _DuocPhepSuaTienPDKPCDDaThu = (DuocPhepSuaTienPDKPCDDaThuHayKhong)DocSoNguyenConfig("DuocPhepSuaTienPDKPCDDaThu");
                return _DuocPhepSuaTienPDKPCDDaThu;
            }
            set
            {
                GhiGiaTriConfig("DuocPhepSuaTienPDKPCDDaThu", "Được sửa tiền phiếu đăng ký, chỉ định đã thu", ((int)value).ToString());
                _DuocPhepSuaTienPDKPCDDaThu = value;
            }
        }

        private static DuocPhepSuDungPhieuThuKhiĐKHayKhong _DuocPhepSuDungPhieuThuKhiĐK = DuocPhepSuDungPhieuThuKhiĐKHayKhong.ChuaXacDinh;
        public static DuocPhepSuDungPhieuThuKhiĐKHayKhong DuocPhepSuDungPhieuThuKhiĐK
        {
            get
            {
                // The key contains 'Đ' and is sent as a string parameter, which AddWithValue binds
                // as nvarchar, so it is matched as Unicode text.
                if (_DuocPhepSuDungPhieuThuKhiĐK == DuocPhepSuDungPhieuThuKhiĐKHayKhong.ChuaXacDinh)
                    _DuocPhepSuDungPhieuThuKhiĐK = (DuocPhepSuDungPhieuThuKhiĐKHayKhong)DocSoNguyenConfig("DuocPhepSuDungPhieuThuKhiĐK");
                return _DuocPhepSuDungPhieuThuKhiĐK;
            }
            set
            {
                GhiGiaTriConfig("DuocPhepSuDungPhieuThuKhiĐK", "Được lập phiếu thu khi đăng ký", ((int)value).ToString());
                _DuocPhepSuDungPhieuThuKhiĐK = value;
            }
        }

        /// <summary>
        /// Holds the trimmed text, not a bool; null means not loaded.
        /// </summary>
        private static string _DuocDayBenhNhanLenCRM = null;
        /// <summary>
        /// Đẩy bệnh nhân lên CRM hay không ("1"/"True" là có); không khi chưa cấu hình
        /// </summary>
        public static bool DuocDayBenhNhanLenCRM
        {
            get
            {
                // A missing row becomes "" after the ?? and Trim, which is non-null, so an
                // unconfigured key is read once and then answers false without querying.
                if (_DuocDayBenhNhanLenCRM == null) _DuocDayBenhNhanLenCRM = (DocGiaTriConfig("DuocDayBenhNhanLenCRM") ?? "").Trim();
                // Example: "1", "True" and "TRUE" give true; "0", "yes" and "" give false.
                return _DuocDayBenhNhanLenCRM == "1" || _DuocDayBenhNhanLenCRM.ToLower() == "true";
            }
            set
            {
                GhiGiaTriConfig("DuocDayBenhNhanLenCRM", "Đẩy bệnh nhân lên CRM", value ? "1" : "0");
                // Caches the same "1" or "0" that was written, so the next read returns the saved
                // flag without a query.
                _DuocDayBenhNhanLenCRM = value ? "1" : "0";
            }
        }

        /// <summary>
        /// -2 marks not loaded and is kept apart from -1, which is the unlimited result.
        /// </summary>
        private static int _SoLuongDongKhoanMuc = -2;
        /// <summary>
        /// Số dòng tối đa của một chứng từ; -1 là không giới hạn (mặc định)
        /// </summary>
        public static int SoLuongDongKhoanMuc
        {
            get
            {
                if (_SoLuongDongKhoanMuc == -2)
                {
                    int giaTri = DocSoNguyenConfig("SoLuongDongKhoanMuc");
                    // Non-positive or unparsable values map to -1. Stored "50" gives 50; stored
                    // "0" or no row gives -1, and either result ends the -2 state, so later reads
                    // skip the query.
                    _SoLuongDongKhoanMuc = giaTri > 0 ? giaTri : -1;
                }
                return _SoLuongDongKhoanMuc;
            }
            set
            {
                GhiGiaTriConfig("SoLuongDongKhoanMuc", "Số dòng tối đa của chứng từ", value.ToString());
                // The value is cached as given, so saving 0 caches 0 rather than the -1 a fresh
                // load would produce, and saving -2 makes the next read load again.
                _SoLuongDongKhoanMuc = value;
            }
        }

        private static string _TuDienTuKhoa = null;
        /// <summary>
        /// Từ điển từ khóa chăm sóc đặc biệt; "" khi chưa cấu hình
        /// </summary>
        public static string TuDienTuKhoa
        {
            get
            {
                // Same lazy rule as StringQRCode: null from a missing row keeps reloading, while
                // any text, including "", is cached.
                if (_TuDienTuKhoa == null) _TuDienTuKhoa = DocGiaTriConfig("TuDienTuKhoa");
                return _TuDienTuKhoa ?? "";
            }
            set
            {
                GhiGiaTriConfig("TuDienTuKhoa", "Từ điển từ khóa", value);
                _TuDienTuKhoa = value;
            }
        }

        private static string _LinkTraCuuMST = null;
        /// <summary>
        /// Địa chỉ tra cứu mã số thuế (nối thêm mã số thuế vào cuối); "" khi chưa cấu hình
        /// </summary>
        public static string LinkTraCuuMST
        {
            get
            {
                // Returns "" while unconfigured and queries each time; a stored value, even an
                // empty one, is read once.
                if (_LinkTraCuuMST == null) _LinkTraCuuMST = DocGiaTriConfig("LinkTraCuuMST");
                return _LinkTraCuuMST ?? "";
            }
            set
            {
                GhiGiaTriConfig("LinkTraCuuMST", "Đường dẫn tra cứu mã số thuế", value);
                _LinkTraCuuMST = value;
            }
        }

        private static string _FtpServer = null;
        /// <summary>
        /// Máy chủ FTP lưu tập tin; "" khi chưa cấu hình
        /// </summary>
        public static string FtpServer
        {
            get
            {
                // Loaded lazily under key FtpServer; a null save writes "" and caches null, so the
                // next read fetches that "".
                if (_FtpServer == null) _FtpServer = DocGiaTriConfig("FtpServer");
                return _FtpServer ?? "";
            }
            set
            {
                GhiGiaTriConfig("FtpServer", "Máy chủ FTP", value);
                _FtpServer = value;
            }
        }

        private static string _FtpUser = null;
        /// <summary>
        /// FTP account name, read lazily and cached like FtpServer, and stored as plain text,
        /// unlike FtpPassword.
        /// </summary>
        public static string FtpUser
        {
            get
            {
                if (_FtpUser == null) _FtpUser = DocGiaTriConfig("FtpUser");
                return _FtpUser ?? "";
            }
            set
            {
                GhiGiaTriConfig("FtpUser", "Tài khoản FTP", value);
                _FtpUser = value;
            }
        }

        /// <summary>
        /// Mật khẩu FTP, lưu mã hóa như PasswordInvoice
        /// </summary>
        public static string FtpPassword
        {
            get
            {
                // Not cached: each read queries and decrypts again, so a change made through the
                // setter or in the table is seen at once.
                string temp = DocGiaTriConfig("FtpPassword");
                if (string.IsNullOrEmpty(temp)) return "";
                // Decrypt is called outside any catch here, so a value that cannot be decrypted,
                // such as one saved under a different _PassEncrypt, throws to the caller.
                return CommonLib.Decrypt(temp, _PassEncrypt);
            }
            set
            {
                string temp = "";
                // Null and "" are both stored as "" without encryption, and the getter returns ""
                // for either without calling Decrypt.
                if (!string.IsNullOrEmpty(value)) temp = CommonLib.Encrypt(value, _PassEncrypt);
                GhiGiaTriConfig("FtpPassword", "Mật khẩu FTP", temp);
            }
        }

        /// <summary>
        /// Mật khẩu liên thông cơ sở khám chữa bệnh, lưu mã hóa như PasswordInvoice
        /// </summary>
        public static string PasswordLienThongCSKCB
        {
            get
            {
                // Same uncached, encrypted handling as FtpPassword under key
                // PasswordLienThongCSKCB.
                string temp = DocGiaTriConfig("PasswordLienThongCSKCB");
                if (string.IsNullOrEmpty(temp)) return "";
                return CommonLib.Decrypt(temp, _PassEncrypt);
            }
            set
            {
                string temp = "";
                if (!string.IsNullOrEmpty(value)) temp = CommonLib.Encrypt(value, _PassEncrypt);
                GhiGiaTriConfig("PasswordLienThongCSKCB", "Mật khẩu liên thông cơ sở KCB", temp);
            }
        }

        /// <summary>
        /// A null field means not loaded. After one read it holds a char, '\0' included, so an
        /// unconfigured shortcut is not re-queried.
        /// </summary>
        private static char? _PhimTatTangSoLuongDamBanLe = null;
        private static char? _PhimTatGiamSoLuongDamBanLe = null;
        private static char? _PhimTatXoaDamBanLe = null;
        private static char? _PhimTatTaoHoaDonMoi = null;
        private static char? _PhimTatInHoaDon = null;
        /// <summary>
        /// Phím tắt tăng số lượng dòng đang chọn trên màn hình bán lẻ; '\0' khi chưa cấu hình
        /// </summary>
        public static char PhimTatTangSoLuongDamBanLe
        {
            get
            {
                if (!_PhimTatTangSoLuongDamBanLe.HasValue) _PhimTatTangSoLuongDamBanLe = DocPhimTatConfig("PhimTatTangSoLuongDamBanLe");
                // HasValue is true after the load above, so .Value does not throw; a load error
                // from DocGiaTriConfig propagates before this line.
                return _PhimTatTangSoLuongDamBanLe.Value;
            }
        }
        /// <summary>
        /// These shortcuts are read-only here, and a change written to the table through the
        /// indexer is not seen by a process that has already loaded the field.
        /// </summary>
        public static char PhimTatGiamSoLuongDamBanLe
        {
            get
            {
                // Loaded once per process from key PhimTatGiamSoLuongDamBanLe; only the first
                // character of its text is used.
                if (!_PhimTatGiamSoLuongDamBanLe.HasValue) _PhimTatGiamSoLuongDamBanLe = DocPhimTatConfig("PhimTatGiamSoLuongDamBanLe");
                return _PhimTatGiamSoLuongDamBanLe.Value;
            }
        }
        public static char PhimTatXoaDamBanLe
        {
            get
            {
                // Loaded once per process from key PhimTatXoaDamBanLe; an empty or missing value
                // yields '\0'.
                if (!_PhimTatXoaDamBanLe.HasValue) _PhimTatXoaDamBanLe = DocPhimTatConfig("PhimTatXoaDamBanLe");
                return _PhimTatXoaDamBanLe.Value;
            }
        }
        public static char PhimTatTaoHoaDonMoi
        {
            get
            {
                // Loaded once per process from key PhimTatTaoHoaDonMoi; only the first character
                // counts.
                if (!_PhimTatTaoHoaDonMoi.HasValue) _PhimTatTaoHoaDonMoi = DocPhimTatConfig("PhimTatTaoHoaDonMoi");
                return _PhimTatTaoHoaDonMoi.Value;
            }
        }
        public static char PhimTatInHoaDon
        {
            get
            {
                // Loaded once per process from key PhimTatInHoaDon; only the first character
                // counts, and '\0' means none is set.
                if (!_PhimTatInHoaDon.HasValue) _PhimTatInHoaDon = DocPhimTatConfig("PhimTatInHoaDon");
                return _PhimTatInHoaDon.Value;
            }
        }

        /// <summary>
        /// Lần chuẩn hóa gần nhất của phiên làm việc (đặt lịch, đã xử lý, đã thu tiền); chỉ giữ trong bộ nhớ
        /// </summary>
        public static DateTime? TimeUpdateDatLich = null;
        /// <summary>
        /// Kept in memory only and never written to the Config table; each process starts with
        /// null.
        /// </summary>
        public static DateTime? TimeUpdateDaXuLy = null;
        public static DateTime? TimeUpdateDaThuTien = null;
        #endregion

        /// <summary>
        /// Truy vấn và gán Config theo mã, dạng multi
        /// </summary>
        public string this[string ma]
        {
            // Generic read by key on the instance. A missing key makes ExecuteScalar return null,
            // and ToString throws, which is reported with the key name. A SQL NULL value returns
            // "".
            get
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "SELECT Top 1 GiaTri FROM Config WHERE Ma = @Ma";
                        // A null key is sent as "", so it looks up rows whose Ma is empty instead
                        // of failing on the parameter.
                        cmd.Parameters.AddWithValue("@Ma", ma ?? "");
                        // A SQL NULL value comes back as DBNull, whose ToString is "".
                        string result = cmd.ExecuteScalar().ToString();
                        return result;
                    }
                    catch (SqlException ex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                    }
                    catch (Exception ex)
                    {
                        throw new CustomException("Lỗi khi load Config --> thuộc tính " + ma, ex.Message);
                    }
                    finally
                    {
                        
                        if (cn != null)
                        {
                            cn.Close();
                        }
                    }
                }
            }
            set
            {
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        // Parameterised update-or-insert. A new row gets an empty description.
                        // Unlike the typed properties, nothing is cached, so a typed property that
                        // already cached this key keeps its old value.
                        cmd.CommandText = "UPDATE Config SET GiaTri = @GiaTri WHERE Ma = @Ma";
                        cmd.Parameters.AddWithValue("@GiaTri", value ?? "");
                        cmd.Parameters.AddWithValue("@Ma", ma ?? "");
                        int i = cmd.ExecuteNonQuery();
                        // Zero rows updated means the key is new. The @Ma and @GiaTri parameters
                        // added above stay on the command, so the INSERT below reuses both.
                        if (i == 0)
                        {
                            cmd.CommandText = "INSERT INTO Config(Ma, GiaTri, DienGiai) VALUES(@Ma, @GiaTri, N'')";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SqlException ex)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); //Lỗi từ SQL
                    }
                    catch (Exception ex)
                    {
                        throw new CustomException("Có lỗi khi cập nhật giá trị mã " + ma + "vào Config", ex.Message);
                    }
                    finally
                    {
                     
                        if (cn != null)
                        {
                            cn.Close();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Key shared by every encrypting setter and decrypting getter above. Values stored under
        /// one key cannot be read back under another.
        /// </summary>
        public static string _PassEncrypt = "PASS_ENCRYPT_PLACEHOLDER";
        /// <summary>
        /// A null cache field means "not yet read"; the getters above load from the table only
        /// while it is null.
        /// </summary>
        private static string _TenDoanhNghiep = null;
        private static string _MaSoThue = null;
        private static string _DienThoai = null;
        private static string _Fax = null;
        private static string _SoTaiKhoan = null;
        private static string _TenNganHang = null;
        private static string _Email = null;
        private static string _DiaChi = null;
        private static string _QuanHuyen = null;
        private static string _TinhThanh = null;
        private static Int32 _NamTaiChinh = 0;
        private static NullableDate _ThoiDiemBatDauSuDung = null;
        private static string _LoiCamOnDong1 = null;
        private static string _LoiCamOnDong2 = null;
        private static string _NumberFormatString = null;
        private static string _LinkAutoUpdate = null;
        /// <summary>
        /// Unlike the fields above, this one and the next two are not load markers: their getters
        /// query on every read and use the field only to hold the latest result.
        /// </summary>
        private static string _UserNameInvoice = null;
        private static string _PasswordInvoice = null;
        private static string _LinkAPIINvoice = null;
        /// <summary>
        /// A load marker again: ConnectionStringDMInvoice reads the table only while this is null.
        /// </summary>
        private static string _ConnectionStringDMInvoice = null;
        /// <summary>
        /// Like _UserNameInvoice, this holds only the latest result; its getter queries and
        /// decrypts on every read.
        /// </summary>
        private static string _KyHieuHoaDonMacDinh = null;
    }
}
