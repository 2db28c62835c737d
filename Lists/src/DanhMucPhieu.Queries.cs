/*
 * Keeps a lazily created, in-memory list of Clinic_Phieu rows and hands out Phieu wrappers and
 * filtered views over it, alongside static helpers that query or update the database directly.
 * Filter always builds its DataView over the singleton's DataTable, so GetChuaThuTien,
 * GetByNhieuMaLoaiPhieu and GetListPhieuChiDinhByPhieuDangKiID share that one table and differ
 * only in the filter text. The three ChuanHoa_ methods run UPDATEs that bring the DaThuTien and
 * DaXuLy flags in line with related tables. Each is throttled by its own timestamp in Config and
 * the shared _TimeLimit. The ...TrucTiepTuDB readers call the relevant ChuanHoa_ steps first, then
 * return raw DataTables from SQL without touching the cached list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Lists
{
    /// <summary>
    /// Each instance exposes rows through its DataView, while the data itself lives in the
    /// singleton's DataTable. Instances made by Filter are views over that same table, so edits
    /// through them change the shared data.
    /// </summary>
    public class DanhMucPhieu : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// Static members cannot reach the TableName override, so they read this field instead;
        /// both hold the same table name.
        /// </summary>
        public static string TableNameFix = "Clinic_Phieu";
        private static DanhMucPhieu _Instance;

        public static DanhMucPhieu Instance
        {
            get
            {
                // Created on first access only. DefaultView makes the singleton's indexer and
                // enumerator cover every current row of the table.
                if (_Instance == null)
                {
                    _Instance = new DanhMucPhieu();
                    _Instance.DataView = _Instance.DataTable.DefaultView;

                    try
                    {
                        // If adding the unique constraint on Ma or setting the sort throws, the
                        // exception is dropped. The instance is still returned, possibly without
                        // the constraint or the descending Ma sort.
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(constraint);
                        _Instance.DataView.Sort = "Ma DESC";
                    }
                    catch (Exception ex)
                    {
                    }
                }

                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_Phieu";
            }
        }

        // for simpler access to the enumerator :)
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Each call returns a fresh enumerator positioned before the first row of this
            // instance's DataView, so filtered instances enumerate only their filtered rows.
            return new TokenEnumerator(this);
        }

        // simpler indexed access to the tokens
        public new Phieu this[int index]
        {
            get
            {
                // Returns null instead of throwing when the index is outside 0..Count-1. The row
                // is taken from DataView, so on a Filter result it is the nth row in that view's
                // Ngay DESC order.
                if (0 <= index && index < this.Count)
                {
                    return new Phieu(this.DataView[index].Row);
                }
                else
                    return null;
            }
        }

        public static Phieu NewDoiTuong()
        {
            try
            {
                // TOP 0 fetches only the column schema from the database. NewRow then gives a
                // detached row of that shape, which is not added to any table until a caller does
                // so.
                string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable tbl = GeneralLibs.CommonLib.GetDataBySql(sql);
                tbl.TableName = TableNameFix;
                Phieu doiTuong = new Phieu(tbl.NewRow());
                return doiTuong;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
        }

        public Phieu GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped. When nothing matches, the method returns
                // null rather than throwing.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                {
                    Phieu doiTuong = new Phieu(rows[0]);
                    return doiTuong;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                // The pattern used throughout: CustomException passes through unchanged, and every
                // other exception is rewrapped as Exception with the same message. Callers
                // therefore only ever see these two types.
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static Phieu GetByID(System.Guid objID)
        {
            try
            {
                // Reads straight from the database rather than from the cached table, so it
                // returns the stored row even when the cache has not been reloaded.
                string sql = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);
                DataTable tbl = GeneralLibs.CommonLib.GetDataBySql(sql);
                tbl.TableName = TableNameFix;
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    Phieu doiTuong = new Phieu(tbl.Rows[0]);
                    return doiTuong;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public Phieu GetByMa(string ma)
        {
            try
            {
                // Searches through GetByProperty on column Ma. The result is the first match, or
                // null.
                return GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucPhieu GetChuaThuTien(bool sinhTuDong)  
        {
            try
            {
                // With sinhTuDong true, the database is neither normalized nor reloaded, and the
                // filter runs on whatever is already cached.
                if (!sinhTuDong)
                {
                    // ChuanHoa_PhieuClinic_DaThuTienByChungTu checks this same setting again, so
                    // this outer check only avoids the call. It touches today's rows only.
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                        ChuanHoa_PhieuClinic_DaThuTienByChungTu(true);

                    // The reload comes after the normalization so that the DaThuTien values being
                    // filtered reflect the stored-procedure update.
                    LoadFromDB();
                }

                // Keeps rows whose DaThuTien is 0 or NULL. Filter sorts the result by Ngay, newest
                // first.
                string filter = string.Format("DaThuTien = 0 OR DaThuTien IS NULL");
                return Filter(filter);  
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucPhieu GetAll()
        {
            try
            {
                // Returns the singleton itself, not a copy, so changes made by any caller are seen
                // by all.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucPhieu GetByNhieuMaLoaiPhieu(List<String> maLoaiPhieus)
        {
            try
            {
                string filter = "";
                // Codes that DanhMucLoaiPhieu cannot resolve are skipped. For codes resolving to
                // ids g1 and g2, the loop builds "LoaiPhieuID = 'g1' OR LoaiPhieuID = 'g2' OR ".
                foreach (string maLP in maLoaiPhieus)
                {
                    LoaiPhieu loaiPhieu = DanhMucLoaiPhieu.Instance.GetByMa(maLP);
                    if (loaiPhieu != null)
                        filter += string.Format("LoaiPhieuID = '{0}' OR ", loaiPhieu.ID);
                }
                // Cuts the four-character trailing " OR ". If the list is empty or no code
                // resolves, the filter stays empty, and a DataView with an empty RowFilter shows
                // every cached row.
                if (filter.EndsWith(" OR "))
                    filter = filter.Substring(0, filter.Length - 4);
                return Filter(filter);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucPhieu GetListPhieuChiDinhByPhieuDangKiID(System.Guid phieuDKID)
        {
            try
            {
                // Selects the child rows whose PhieuChaID equals the given id, newest Ngay first.
                string filter = string.Format("PhieuChaID = '{0}'", phieuDKID);
                return Filter(filter);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucPhieu Filter(string filterExpression)
        {
            try
            {
                DanhMucPhieu tmp = new DanhMucPhieu();
                // The view is built over DanhMucPhieu.Instance.DataTable, not over this instance's
                // rows. Calling Filter on a filtered result therefore re-filters the whole table
                // instead of narrowing further. CurrentRows leaves out deleted rows.
                tmp.DataView = new DataView(DanhMucPhieu.Instance.DataTable, filterExpression, "Ngay DESC", DataViewRowState.CurrentRows);
                return tmp;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static void ChuanHoa_PhieuClinic_DaThuTienByChungTu(bool todayOnly)
        {
            // The connection is created before the try so that finally can close it. This also
            // happens on the early return, where it was never opened.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Does nothing unless the DuocPhepSuDungPhieuThuKhiDangKy setting equals
                // KhongDuocPhep.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                {
                    conn.Open();
                    bool thucHien = false;
                    // Starts as a zero span. Combined with the HasValue checks, a missing
                    // timestamp always lets the update run.
                    TimeSpan span = DateTime.Now - DateTime.Now;
                    if (Config.TimeUpdateDaThuTien.HasValue)
                        span = DateTime.Now - Config.TimeUpdateDaThuTien.Value;     
                    // Runs only when there is no previous run, or when at least _TimeLimit seconds
                    // separate now from it. For example, a last run 45 s ago is skipped and one 75
                    // s ago runs again. Math.Abs also counts a timestamp lying in the future.
                    if (!Config.TimeUpdateDaThuTien.HasValue || Math.Abs(span.TotalSeconds) >= _TimeLimit)
                        thucHien = true;
                    if (thucHien)
                    {
                        // The default cutoff is a fixed literal covering all older data. todayOnly
                        // narrows it to the start of the current day.
                        string timeLimit = "2010-01-01 00:00:00";
                        if (todayOnly)                                                  
                            timeLimit = CommonLib.DateTimeStartDayForSQLToString(DateTime.Now);
                        SqlCommand cmd = conn.CreateCommand();  
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "ChuanHoaDaThuTienByChungTu";
                        cmd.Parameters.Clear();
                        // The cutoff is passed to the stored procedure as a formatted string, not
                        // as a DateTime.
                        cmd.Parameters.AddWithValue("@Ngay", timeLimit);
                        cmd.ExecuteNonQuery();  
                        // The timestamp is set only after ExecuteNonQuery succeeds, so a failed
                        // run does not block the next attempt.
                        Config.TimeUpdateDaThuTien = DateTime.Now;
                    }
                }
                else
                    return;
            }
            catch (SqlException ex)
            {
                // SQL errors become CustomException with text from GetSqlExceptionMessage, which
                // the generic catch would otherwise pass through unchanged.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public static void ChuanHoa_PhieuClinic_DaXuLyByHoSoKhamBenh(bool todayOnly)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                bool thucHien = false;
                TimeSpan span = DateTime.Now - DateTime.Now;
                if (Config.TimeUpdateDaXuLy.HasValue) 
                    span = DateTime.Now - Config.TimeUpdateDaXuLy.Value;
                // Same throttle as the DaThuTien method, but with its own timestamp in Config, so
                // each normalization is limited independently.
                if (!Config.TimeUpdateDaXuLy.HasValue || Math.Abs(span.TotalSeconds) >= _TimeLimit)
                    thucHien = true;
                if (thucHien)
                {
                    string timeLimit = "2010-01-01 00:00:00";
                    if (todayOnly)                                                     
                        timeLimit = CommonLib.DateTimeStartDayForSQLToString(DateTime.Now);     
                    SqlCommand cmd = conn.CreateCommand();  
                    // The first pass sets DaXuLy = 1 on phieu dated on or after the cutoff that
                    // have a Clinic_HoSoKhamBenh row linked through PhieuDangKiID and are not yet
                    // 1.
                    cmd.CommandText = string.Format(
                        "UPDATE Clinic_Phieu SET DaXuLy = 1 WHERE ID IN ( \n" +
                        "SELECT A.ID FROM Clinic_Phieu A INNER JOIN Clinic_HoSoKhamBenh B ON A.ID = B.PhieuDangKiID " +
                        " WHERE A.Ngay >= '{0}') \n" +
                        "AND (DaXuLy = 0 OR DaXuLy IS NULL) AND Ngay >= '{0}' \n", timeLimit);
                    cmd.ExecuteNonQuery();  
                    // The second pass resets DaXuLy to 0 on phieu in the same window that are
                    // marked 1 but have no linked record. Together the two passes make DaXuLy
                    // match whether a record exists, and rows before the cutoff are left alone.
                    // The passes do not run in a transaction, so a failure here keeps the first
                    // pass's changes.
                    cmd.CommandText = string.Format(
                        "UPDATE Clinic_Phieu SET DaXuLy = 0 WHERE ID NOT IN ( \n" +
                        "SELECT A.ID FROM Clinic_Phieu A INNER JOIN Clinic_HoSoKhamBenh B ON A.ID = B.PhieuDangKiID " +
                        " WHERE A.Ngay >= '{0}') \n" +
                        "AND DaXuLy = 1 AND Ngay >= '{0}' \n", timeLimit);
                    cmd.ExecuteNonQuery();  
                    Config.TimeUpdateDaXuLy = DateTime.Now;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }

        }

        public static void ChuanHoa_DatLich_DaXuLyByPhieuDangKy(bool todayOnly)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                bool thucHien = false;
                TimeSpan span = DateTime.Now - DateTime.Now;
                if (Config.TimeUpdateDatLich.HasValue) 
                    span = DateTime.Now - Config.TimeUpdateDatLich.Value;   
                if (!Config.TimeUpdateDatLich.HasValue || Math.Abs(span.TotalSeconds) >= _TimeLimit)
                    thucHien = true;
                if (thucHien)
                {
                    SqlCommand cmd = conn.CreateCommand();                                             
                    string timeLimit = "2010-01-01 00:00:00";
                    if (todayOnly) 
                        timeLimit = CommonLib.DateTimeStartDayForSQLToString(DateTime.Now);
                    // Marks a Clinic_DatLich row in the window as DaXuLy = 1 once any Clinic_Phieu
                    // dated on or after the cutoff references it through DatLichID. Unlike the
                    // Clinic_Phieu normalization, nothing here resets the flag to 0.
                    cmd.CommandText = string.Format(     
                        "UPDATE Clinic_DatLich SET DaXuLy = 1  \n" +
                        "WHERE Ngay >= '{0}'  \n" +
                        "   AND ID IN ( SELECT DatLichID FROM Clinic_Phieu WHERE Ngay >= '{0}')  \n" +             
                        "   AND (DaXuLy = 0 OR DaXuLy IS NULL) ", timeLimit);     
                    cmd.ExecuteNonQuery();      
                    Config.TimeUpdateDatLich = DateTime.Now;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        
        /// <summary>
        /// Seconds between runs, shared by all three ChuanHoa_ throttles. Each throttle keeps its
        /// own last-run time.
        /// </summary>
        private static int _TimeLimit = 60;

        public static DataTable GetPhieuDangKiHoacChiDinhTrucTiepTuDB(string maLoaiPhieu, string whereCondition)
        {
            try
            {
                // The flags are refreshed for today first, subject to the throttles, so the query
                // reads current DaThuTien and DaXuLy values.
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)                        
                    ChuanHoa_PhieuClinic_DaThuTienByChungTu(true);       
                ChuanHoa_PhieuClinic_DaXuLyByHoSoKhamBenh(true);            
                // maLoaiPhieu is placed inside N'...' in the IN list. whereCondition is inserted
                // verbatim and must be valid SQL over aliases A (Clinic_Phieu), B
                // (Clinic_LoaiPhieu) and C (Clinic_BenhNhan).
                string sql = string.Format(
                    "SELECT A.ID, A.Ma, A.PhongBanID, C.Ten HoTenBenhNhan, A.SoThuTuKham, A.BacSiID  \n" +
                    "FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma IN (N'{0}') \n" +
                    "   INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID \n" +
                    "WHERE {1}", maLoaiPhieu, whereCondition);
                return GeneralLibs.CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }   

        public static DataTable GetPhieuDangKiVaChiDinhTrucTiepTuDB(string whereCondition, Guid phongBanID)        
        {           
            try
            {                  
                if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)                                
                    ChuanHoa_PhieuClinic_DaThuTienByChungTu(true);       
                ChuanHoa_PhieuClinic_DaXuLyByHoSoKhamBenh(true);                  
                string dieu_kien_phong_ban_phieu_thu = "1=1";          
                string dieu_kien_phong_ban_khoan_muc = "1=1";        
                string dieu_kien_phong_ban_thu_tien_hay_cong_ty = "1=1";   
                // Overrides the 1=1 default just above, so both branches always require DaThuTien
                // = 1 or A.KhachCongTy = 1.
                dieu_kien_phong_ban_thu_tien_hay_cong_ty = "(DaThuTien = 1 OR A.KhachCongTy = 1)";    
                // Guid.Empty leaves both department conditions as 1=1, meaning every department.
                // With id g, the first branch gets "PhongBanID = 'g'" and the second "F.PhongBanID
                // = 'g'".
                if (phongBanID != Guid.Empty)                               
                {
                    dieu_kien_phong_ban_phieu_thu = string.Format("PhongBanID = '{0}'", phongBanID);  
                    dieu_kien_phong_ban_khoan_muc = string.Format("F.PhongBanID = '{0}'", phongBanID);     
                }   
                string sql = "";          
                // The first branch returns one row per PĐK phieu, using its own DichVuID and
                // DaXuLy. The second returns one row per Clinic_KhoanMucPhieu line of PCĐLT or
                // PCĐBS phieu, taking the department from the service group and the pending state
                // from the line. whereCondition appears in both branches, where alias D names
                // different tables, so it should use only A, B or C. The ORDER BY applies to the
                // whole UNION ALL.
                sql = string.Format(   
                    "--Phiếu đăng kí khám \n" +
                    "SELECT A.ID, A.Ma, A.Ngay, A.PhongBanID, C.Ten HoTenBenhNhan, A.SoThuTuKham, A.BacSiID, A.DichVuID, D.Ten TenDichVu,  \n" +
                    "   A.DaThuTien, A.DaXuLy, A.SoTheBHYT, DATEPART(YYYY, C.NgaySinh) NamSinh, A.NgayDatLich, A.PathFile4, \n" +
                    "   ISNULL(convert(varchar(5), A.NgayDatLich,108), '') + ' ' + A.GhiChu GhiChuMerge, A.GhiChu ,A.CoBHYT, A.BenhNhanID, A.AlmeTiaID \n" +
                    "FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma = N'PĐK'  \n" +
                    "   INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID  \n" +
                    "   INNER JOIN Clinic_DichVu D ON D.ID = A.DichVuID \n" +
                    "WHERE {0} \n" +
                    "   AND {1} \n" +
                    "   AND (A.DaXuLy = 0 OR A.DaXuLy IS NULL) --Chú ý: điều kiện là bảng A \n" +
                    "   AND ({3}) \n" +
            "UNION ALL\n" +
                    "--Phiếu chỉ định, dựa theo dịch vụ mà hiện chỉ định phòng ban  \n" +    
                    "SELECT A.ID, A.Ma, A.Ngay, F.PhongBanID, C.Ten HoTenBenhNhan, A.SoThuTuKham, A.BacSiID, D.DichVuID, E.Ten TenDichVu,  \n" +   
                    "   A.DaThuTien, A.DaXuLy, A.SoTheBHYT, DATEPART(YYYY, C.NgaySinh) NamSinh, A.NgayDatLich, A.PathFile4,  \n" +
                    "   ISNULL(convert(varchar(5), A.NgayDatLich,108), '') + ' ' + A.GhiChu GhiChuMerge, A.GhiChu ,A.CoBHYT, A.BenhNhanID, A.AlmeTiaID \n" +  
                    "FROM Clinic_Phieu A INNER JOIN Clinic_LoaiPhieu B ON A.LoaiPhieuID = B.ID AND B.Ma IN(N'PCĐLT', N'PCĐBS') \n" +
                    "   INNER JOIN Clinic_BenhNhan C ON A.BenhNhanID = C.ID  \n" +
                    "   RIGHT JOIN Clinic_KhoanMucPhieu D ON D.PhieuID = A.ID \n" +
                    "   INNER JOIN Clinic_DichVu E ON E.ID = D.DichVuID \n" +
                    "   INNER JOIN Clinic_NhomDichVu F ON F.ID = E.NhomDichVuID \n" +
                    "WHERE {0} \n" +
                    "   AND {2} \n" +
                    "   AND (D.DaXuLy = 0 OR D.DaXuLy IS NULL) --Chú ý: điều kiện là bảng D \n" +
                    "   AND ({3}) \n" +
                    "ORDER By NgayDatLich DESC, Ngay, SoThuTuKham ASC \n",
                    whereCondition, dieu_kien_phong_ban_phieu_thu, dieu_kien_phong_ban_khoan_muc, dieu_kien_phong_ban_thu_tien_hay_cong_ty);
                return GeneralLibs.CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }   

        public static DataTable GetDatLichTrucTiepTuDB(string whereCondition)
        {      
            try
            {
                ChuanHoa_DatLich_DaXuLyByPhieuDangKy(true);  
                string sql = "";
                // The CheckStoreName result switches the query between two shapes: the column
                // fallbacks, the join kind, the GhiChu1 prefix and the de-duplication wrapper
                // below.
                bool isBriderex = DanhMucStore.CheckStoreName("BRIDEREX");
                // In that store mode, bookings without a linked patient fall back to the booking's
                // own TenKhach, DienThoaiKhach and NgaySinhKhach fields. LEFT joins keep bookings
                // that have no patient or AlmeTia row, while INNER joins drop them.
                string colTenBN = isBriderex ? "ISNULL(B.Ten, A.TenKhach)" : "B.Ten";
                string colDienThoaiBN = isBriderex ? "ISNULL(B.DienThoai, A.DienThoaiKhach)" : "B.DienThoai";
                string colNamSinhBN = isBriderex ? "ISNULL(B.NamSinh, YEAR(A.NgaySinhKhach))" : "B.NamSinh";
                string joinBN = isBriderex ? "LEFT" : "INNER";
                // When TrangThai is non-empty, it is prefixed in square brackets to GhiChu1. For
                // example, TrangThai "X" with GhiChu1 "note" gives "[X] note".
                string colGhiChu1 = isBriderex
                    ? "CASE WHEN ISNULL(A.TrangThai, N'') <> N'' THEN N'[' + A.TrangThai + N'] ' ELSE N'' END + ISNULL(A.GhiChu1, N'')"
                    : "A.GhiChu1";
                // Returns bookings whether or not they are processed. A NULL DaXuLy is reported as
                // 0. whereCondition must use aliases A, B and C of the inner query.
                sql = string.Format(
                    "SELECT A.ID DatLichID, A.AlmeTiaID, " + colTenBN + " TenBenhNhan, " + colDienThoaiBN + " DienThoai, " + colNamSinhBN + " NamSinh, A.Ngay, C.Ten AlmeTia, " + colGhiChu1 + " GhiChu1, A.GhiChu2, ISNULL(DaXuLy,CAST(0 AS BIT)) DaXuLy \n" +
                    "FROM Clinic_DatLich A " + joinBN + " JOIN Clinic_BenhNhan B ON A.BenhNhanID = B.ID \n" +
                    "\t" + joinBN + " JOIN Clinic_AlmeTia C ON A.AlmeTiaID = C.ID \n" +
                    "WHERE {0} \n" +
                    "   --AND ISNULL(DaXuLy,CAST(0 AS BIT)) = 0 \n",
                    whereCondition);
                // Keeps one booking per trimmed, upper-cased patient name per calendar day. It
                // prefers DaXuLy = 1, then the earliest Ngay, then the lowest DatLichID. For
                // example, bookings for " an " and "AN" on the same day collapse to one row, and
                // the processed one wins.
                if (isBriderex)
                    sql =
                        "SELECT DatLichID, AlmeTiaID, TenBenhNhan, DienThoai, NamSinh, Ngay, AlmeTia, GhiChu1, GhiChu2, DaXuLy FROM ( \n" +
                        "   SELECT X.*, ROW_NUMBER() OVER (PARTITION BY UPPER(LTRIM(RTRIM(ISNULL(X.TenBenhNhan, N'')))), CAST(X.Ngay AS DATE) \n" +
                        "                                  ORDER BY X.DaXuLy DESC, X.Ngay, X.DatLichID) ThuTuTrung \n" +
                        "   FROM (" + sql + ") X \n" +
                        ") Y WHERE ThuTuTrung = 1";
                return GeneralLibs.CommonLib.GetDataBySql(sql);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }   

        public decimal GetDoanhSoByNgay(DateTime ngayXemBaoCao)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;
                // The window runs from 00:00:01 to 23:59:59 of the given day, both ends inclusive.
                // A row stamped exactly at midnight, or within the last second of the day, falls
                // outside it.
                DateTime thoiDiemDau = new DateTime(ngayXemBaoCao.Year, ngayXemBaoCao.Month, ngayXemBaoCao.Day, 0, 0, 1);
                DateTime thoiDiemCuoi = new DateTime(ngayXemBaoCao.Year, ngayXemBaoCao.Month, ngayXemBaoCao.Day, 23, 59, 59);
                // The table name comes from this instance's TableName override, and the time
                // bounds are passed as typed parameters.
                cmd.CommandText = string.Format(
                    "SELECT SUM(TienThanhToan) TienThanhToan FROM [{0}] \n" +
                    "WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi ", this.TableName);
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@ThoiDiemDau", thoiDiemDau);
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", thoiDiemCuoi);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable tmp = new DataTable();
                adapter.Fill(tmp);
                decimal doanhThu = 0;
                // SUM over no matching rows yields one NULL row. If reading or converting that
                // value throws, the exception is dropped and the result stays 0.
                try
                {
                    doanhThu = CommonLib.ConvertToDecimal(tmp.Rows[0]["TienThanhToan"]);
                }
                catch (Exception ex)
                {
                }

                return doanhThu;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public static void UpdateDaXyLyToDB(SqlCommand cmd, Guid phieuID, Guid dichVuID, Guid bacSiXuLyID, Guid phongBanXuLyID, bool daXyLy)
        {
            // The caller owns the command, its open connection and any transaction on it. This
            // method only replaces CommandText and runs it.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException("Chưa mở connection");
            int xuLy = 0;
            if (daXyLy)
                xuLy = 1;
            // Matches on both ID and DichVuID. If the phieu's DichVuID differs, no row changes and
            // no error is raised. The bool is written as 0 or 1.
            cmd.CommandText = string.Format(
                "UPDATE [Clinic_Phieu] SET DaXuLy = {0}, BacSiXuLyID = '{1}', PhongBanXuLyID = '{2}' \n" +
                "WHERE ID = '{3}' AND DichVuID = '{4}' ",
                xuLy, bacSiXuLyID, phongBanXuLyID, phieuID, dichVuID);
            cmd.ExecuteNonQuery();
        }

        public static string GetListPhieuLienQuan(Guid phieuID) 
        {
            // UNION removes duplicate (Ma, Ngay) pairs across the linked tables, and the result
            // has no set order. The column takes the name Ma from the first SELECT, so ChungTu So
            // values are read through row["Ma"] below.
            string sql = string.Format(
                "SELECT Ma, Ngay FROM Clinic_HoSoKhamBenh where PhieuDangKiID = '{0}' \n" +
                "UNION  \n" +     
                "SELECT Ma, Ngay FROM Clinic_PhieuCanLamSang where PhieuDangKiID = '{0}' \n" +
                "UNION  \n" +     
                "SELECT So, Ngay FROM ChungTu WHERE Clinic_PhieuID = '{0}' \n" +
                "UNION  \n" +
                "SELECT So, Ngay FROM ChungTu WHERE Clinic_PhieuCanLamSangID = '{0}' \n" +
                "UNION  \n" +
                "SELECT So, Ngay FROM ChungTu WHERE Clinic_HoSoKhamBenhID = '{0}' \n", phieuID);     
            DataTable tbl = GeneralLibs.CommonLib.GetDataBySql(sql);    
            if (tbl != null && tbl.Rows.Count > 0)
            {
                string ketQua = "";
                foreach (DataRow row in tbl.Rows)
                {
                    // Each row adds "code ngày time; ", and the trailing "; " is kept. For
                    // example, two records give "A ngày t1; B ngày t2; ". No related rows gives an
                    // empty string.
                    ketQua += CommonLib.ConvertToString(row["Ma"]) + " ngày " + CommonLib.DateTimeVNGioPhutToString(CommonLib.ConvertToDateTime(row["Ngay"])) + "; ";
                }
                return ketQua;
            }
            else
                return "";
        }

        /// <summary>
        /// Position -1 means before the first row. MoveNext advances only while a next row exists
        /// in the live DataView, so rows added or removed during a loop shift what is visited.
        /// Reading Current before MoveNext or after the end makes the DataView indexer throw.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Each read of Current wraps the view row in a new Phieu.
                    return new Phieu(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
