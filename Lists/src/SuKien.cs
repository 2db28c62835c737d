/*
 * Wraps one DataRow as an event record with typed get/set properties, plus a set of child lists
 * that are loaded from the database by the record's ID. Each getter reads a named column, checks
 * the boxed cell's runtime type, and falls back to a default when the cell holds anything else,
 * DBNull included. Text falls back to "", Guid to Guid.Empty, numbers to 0, flags to false and
 * dates to null. Setters write straight into the same row, and nullable dates and Guids become
 * DBNull.Value when null. The child lists start empty and are filled only when a LoadKhoanMuc
 * method passes this.ID to their LoadFromDB. Load failures reach the caller either as
 * CustomException or as a plain Exception that carries only the message.
 */
using System;
using GeneralLibs;
using System.Data;


namespace Lists
{
    /// <summary>
    /// Holds no column storage of its own: every property goes through _DataRow, a member of
    /// DoiTuong. Setters change only that in-memory row, and nothing in this class writes the row
    /// back to the database.
    /// </summary>
    public class SuKien : DoiTuong
    {
        /// <summary>
        /// Text column pattern, shared by every string property below.
        /// </summary>
        public String Ma
        {
            get
            {
                // A string cell is returned as it is. DBNull or any non-string value reads as "",
                // so a missing value cannot be told apart from a stored empty string.
                if (_DataRow["Ma"] is string)
                    return (string)_DataRow["Ma"];
                else return "";
            }
            set
            {
                // The value is written unchanged. As with every accessor here, the row's table
                // must have a column with exactly this name, or the DataRow indexer throws
                // ArgumentException.
                _DataRow["Ma"] = value;

            }
        }

        /// <summary>
        /// Guid column pattern: a stored Guid is returned, and anything else, DBNull included,
        /// reads as Guid.Empty.
        /// </summary>
        public Guid DoiTuongNghiepVuID
        {
            get
            {

                if (_DataRow["DoiTuongNghiepVuID"] is Guid)
                    return (Guid)_DataRow["DoiTuongNghiepVuID"];
                else return Guid.Empty;
            }
            set
            {
                // Guid.Empty is stored as a real value rather than DBNull. After this setter runs
                // with Guid.Empty, the cell is no longer null, although the getter returns the
                // same Guid.Empty as for an empty cell.
                _DataRow["DoiTuongNghiepVuID"] = value;
            }
        }

        public Guid BieuMauID
        {
            get
            {

                // Same rule as DoiTuongNghiepVuID: an empty cell and a stored Guid.Empty both read
                // as Guid.Empty.
                if (_DataRow["BieuMauID"] is Guid)
                    return (Guid)_DataRow["BieuMauID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["BieuMauID"] = value;
            }
        }

        public String Ten
        {
            get
            {
                if (_DataRow["Ten"] is string)
                    return (string)_DataRow["Ten"];
                else return "";
            }
            set
            {
                _DataRow["Ten"] = value;
            }
        }

        public String DiaDiem
        {
            get
            {
                if (_DataRow["DiaDiem"] is string)
                    return (string)_DataRow["DiaDiem"];
                else return "";
            }
            set
            {
                _DataRow["DiaDiem"] = value;
            }
        }

        public String ThanhPho
        {
            get
            {
                if (_DataRow["ThanhPho"] is string)
                    return (string)_DataRow["ThanhPho"];
                else return "";
            }
            set
            {
                _DataRow["ThanhPho"] = value;
            }
        }

        /// <summary>
        /// Plain text column. Like the other string setters, it has no DBNull conversion, so the
        /// value passed is handed to the row as is.
        /// </summary>
        public String PhuTrachKH
        {
            get
            {
                if (_DataRow["PhuTrachKH"] is string)
                    return (string)_DataRow["PhuTrachKH"];
                else return "";
            }
            set
            {
                _DataRow["PhuTrachKH"] = value;
            }
        }

        public String YeuCauKhiLamViec
        {
            get
            {
                // YeuCauKhiLamViec and YeuCauKhiLamViecCty are separate columns, and writing one
                // never touches the other.
                if (_DataRow["YeuCauKhiLamViec"] is string)
                    return (string)_DataRow["YeuCauKhiLamViec"];
                else return "";
            }
            set
            {
                _DataRow["YeuCauKhiLamViec"] = value;
            }
        }

        public String YeuCauKhiLamViecCty
        {
            get
            {
                if (_DataRow["YeuCauKhiLamViecCty"] is string)
                    return (string)_DataRow["YeuCauKhiLamViecCty"];
                else return "";
            }
            set
            {
                _DataRow["YeuCauKhiLamViecCty"] = value;
            }
        }

        public String Hang
        {
            get
            {
                if (_DataRow["Hang"] is string)
                    return (string)_DataRow["Hang"];
                else return "";
            }
            set
            {
                _DataRow["Hang"] = value;
            }
        }

        public String DienThoaiKH
        {
            get
            {
                if (_DataRow["DienThoaiKH"] is string)
                    return (string)_DataRow["DienThoaiKH"];
                else return "";
            }
            set
            {
                _DataRow["DienThoaiKH"] = value;
            }
        }

        public String Email
        {
            get
            {
                if (_DataRow["Email"] is string)
                    return (string)_DataRow["Email"];
                else return "";
            }
            set
            {
                _DataRow["Email"] = value;
            }
        }

        /// <summary>
        /// Date column pattern. For a boxed cell, `is DateTime?` is true only when the cell holds a
        /// DateTime, because a boxed nullable is either a null reference or the plain value. DBNull
        /// therefore reads as null, not as a default date.
        /// </summary>
        public DateTime? NgayBatDau
        {
            get
            {
                if (_DataRow["NgayBatDau"] is DateTime?)
                    return (DateTime?)_DataRow["NgayBatDau"];
                else return null;
            }
            set
            {
                // Boxing a null DateTime? gives a null reference, so the ?? step writes
                // DBNull.Value instead. For example, NgayBatDau = null leaves the cell as DBNull
                // and the getter then returns null, while a set date is stored as that DateTime.
                _DataRow["NgayBatDau"] = (object)value ?? DBNull.Value;
            }
        }

        public DateTime? NgayKetThuc
        {
            get
            {
                // Same null handling as NgayBatDau. No check here ties NgayKetThuc to NgayBatDau,
                // so an end before the start is accepted.
                if (_DataRow["NgayKetThuc"] is DateTime?)
                    return (DateTime?)_DataRow["NgayKetThuc"];
                else return null;
            }
            set
            {
                _DataRow["NgayKetThuc"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Only a boxed Int32 passes the check. A cell stored as long, short or decimal reads as 0,
        /// just like DBNull.
        /// </summary>
        public int ThoiGian
        {
            get
            {
                if (_DataRow["ThoiGian"] is int)
                    return (int)_DataRow["ThoiGian"];
                else return 0;
            }
            set
            {
                _DataRow["ThoiGian"] = value;
            }
        }

        public int SoLuongKhach
        {
            get
            {
                // 0 comes back both for an empty cell and for a stored zero, so the two cannot be
                // told apart from here.
                if (_DataRow["SoLuongKhach"] is int)
                    return (int)_DataRow["SoLuongKhach"];
                else return 0;
            }
            set
            {
                _DataRow["SoLuongKhach"] = value;
            }
        }

        /// <summary>
        /// Flag pattern. `is bool?` matches exactly the cells that `is bool` matches, so the cast
        /// that follows cannot fail, and DBNull reads as false.
        /// </summary>
        public bool DatXe
        {
            get
            {
                if (_DataRow["DatXe"] is bool?)
                    return (bool)_DataRow["DatXe"];
                else return false;
            }
            set
            {
                // false is written as a real value, so after any set the cell is no longer DBNull
                // even though it reads the same as before.
                _DataRow["DatXe"] = value;
            }
        }

        public bool DatAn
        {
            get
            {
                if (_DataRow["DatAn"] is bool?)
                    return (bool)_DataRow["DatAn"];
                else return false;
            }
            set
            {
                _DataRow["DatAn"] = value;
            }
        }

        public bool DatMayBay
        {
            get
            {
                if (_DataRow["DatMayBay"] is bool?)
                    return (bool)_DataRow["DatMayBay"];
                else return false;
            }
            set
            {
                _DataRow["DatMayBay"] = value;
            }
        }

        public bool DatKhachSan
        {
            get
            {
                if (_DataRow["DatKhachSan"] is bool?)
                    return (bool)_DataRow["DatKhachSan"];
                else return false;
            }
            set
            {
                _DataRow["DatKhachSan"] = value;
            }
        }

        public bool CheckKyThuat
        {
            get
            {
                // Same flag rules as DatXe: an empty cell and a stored false both read as false.
                if (_DataRow["CheckKyThuat"] is bool?)
                    return (bool)_DataRow["CheckKyThuat"];
                else return false;
            }
            set
            {
                _DataRow["CheckKyThuat"] = value;
            }
        }

        public String SoPO
        {
            get
            {
                if (_DataRow["SoPO"] is string)
                    return (string)_DataRow["SoPO"];
                else return "";
            }
            set
            {
                _DataRow["SoPO"] = value;
            }
        }

        public DateTime? NgayPO
        {
            get
            {
                if (_DataRow["NgayPO"] is DateTime?)
                    return (DateTime?)_DataRow["NgayPO"];
                else return null;
            }
            set
            {
                _DataRow["NgayPO"] = (object)value ?? DBNull.Value;
            }
        }

        public decimal GiaTriPO
        {
            get
            {
                // Only a boxed decimal passes the check. A cell stored as double, float or int
                // reads as 0, the same as DBNull.
                if (_DataRow["GiaTriPO"] is decimal)
                    return (decimal)_DataRow["GiaTriPO"];
                else return 0;
            }
            set
            {
                _DataRow["GiaTriPO"] = value;
            }
        }

        public DateTime? HanPO
        {
            get
            {
                // Same date handling as NgayBatDau; null written here becomes DBNull.Value.
                if (_DataRow["HanPO"] is DateTime?)
                    return (DateTime?)_DataRow["HanPO"];
                else return null;
            }
            set
            {
                _DataRow["HanPO"] = (object)value ?? DBNull.Value;
            }
        }

        public String SoHopDong
        {
            get
            {
                if (_DataRow["SoHopDong"] is string)
                    return (string)_DataRow["SoHopDong"];
                else return "";
            }
            set
            {
                _DataRow["SoHopDong"] = value;
            }
        }

        public DateTime? NgayThanhToanDuKien
        {
            get
            {
                if (_DataRow["NgayThanhToanDuKien"] is DateTime?)
                    return (DateTime?)_DataRow["NgayThanhToanDuKien"];
                else return null;
            }
            set
            {
                // Expected and actual payment dates are independent columns, and neither is filled
                // from the other.
                _DataRow["NgayThanhToanDuKien"] = (object)value ?? DBNull.Value;
            }
        }

        public DateTime? NgayThanhToanThucTe
        {
            get
            {
                if (_DataRow["NgayThanhToanThucTe"] is DateTime?)
                    return (DateTime?)_DataRow["NgayThanhToanThucTe"];
                else return null;
            }
            set
            {
                _DataRow["NgayThanhToanThucTe"] = (object)value ?? DBNull.Value;
            }
        }

        public String SoHoaDon
        {
            get
            {
                if (_DataRow["SoHoaDon"] is string)
                    return (string)_DataRow["SoHoaDon"];
                else return "";
            }
            set
            {
                _DataRow["SoHoaDon"] = value;
            }
        }

        public DateTime? NgayXuatHoaDon
        {
            get
            {
                if (_DataRow["NgayXuatHoaDon"] is DateTime?)
                    return (DateTime?)_DataRow["NgayXuatHoaDon"];
                else return null;
            }
            set
            {
                _DataRow["NgayXuatHoaDon"] = (object)value ?? DBNull.Value;
            }
        }

        public decimal GiaTriHoaDon
        {
            get
            {
                // Same decimal rule as GiaTriPO. Nothing here compares this value with GiaTriPO.
                if (_DataRow["GiaTriHoaDon"] is decimal)
                    return (decimal)_DataRow["GiaTriHoaDon"];
                else return 0;
            }
            set
            {
                _DataRow["GiaTriHoaDon"] = value;
            }
        }

        /// <summary>
        /// Nullable Guid whose getter never returns null: an empty or non-Guid cell reads as
        /// Guid.Empty. For example, setting null writes DBNull.Value, and reading back then gives
        /// Guid.Empty, so compare the result with Guid.Empty rather than null.
        /// </summary>
        public Guid? User1AdminID
        {
            get
            {
                if (_DataRow["User1AdminID"] is Guid)
                    return (Guid)_DataRow["User1AdminID"];
                else return Guid.Empty;
            }
            set
            {
                // null reaches the row as DBNull.Value through the boxed-null ?? step. A non-null
                // value, Guid.Empty included, is stored as that Guid.
                _DataRow["User1AdminID"] = (object)value ?? DBNull.Value;
            }
        }

        public Guid? User2KyThuatID
        {
            get
            {
                if (_DataRow["User2KyThuatID"] is Guid)
                    return (Guid)_DataRow["User2KyThuatID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User2KyThuatID"] = (object)value ?? DBNull.Value;
            }
        }

        public Guid? User3KeToanID
        {
            get
            {
                if (_DataRow["User3KeToanID"] is Guid)
                    return (Guid)_DataRow["User3KeToanID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User3KeToanID"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Same read and write rules as User1AdminID. The column is looked up by the name exactly
        /// as spelled here.
        /// </summary>
        public Guid? User4PurcharsingID
        {
            get
            {
                if (_DataRow["User4PurcharsingID"] is Guid)
                    return (Guid)_DataRow["User4PurcharsingID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User4PurcharsingID"] = (object)value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// Unlike User1AdminID to User4PurcharsingID, User5ID to User8ID are plain Guid. They
        /// cannot be set to null, and Guid.Empty is stored as a value rather than as DBNull.
        /// </summary>
        public Guid User5ID
        {
            get
            {

                if (_DataRow["User5ID"] is Guid)
                    return (Guid)_DataRow["User5ID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User5ID"] = value;
            }
        }

        public Guid User6ID
        {
            get
            {

                if (_DataRow["User6ID"] is Guid)
                    return (Guid)_DataRow["User6ID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User6ID"] = value;
            }
        }

        public Guid User7ID
        {
            get
            {

                if (_DataRow["User7ID"] is Guid)
                    return (Guid)_DataRow["User7ID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User7ID"] = value;
            }
        }

        public Guid User8ID
        {
            get
            {

                if (_DataRow["User8ID"] is Guid)
                    return (Guid)_DataRow["User8ID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["User8ID"] = value;
            }
        }

        public String Webbinar
        {
            get
            {
                // The column is matched by the name as spelled here, Webbinar.
                if (_DataRow["Webbinar"] is string)
                    return (string)_DataRow["Webbinar"];
                else return "";
            }
            set
            {
                _DataRow["Webbinar"] = value;
            }
        }

        public String LuuY
        {
            get
            {
                if (_DataRow["LuuY"] is string)
                    return (string)_DataRow["LuuY"];
                else return "";
            }
            set
            {
                _DataRow["LuuY"] = value;
            }
        }

        public String GhiChu
        {
            get
            {
                if (_DataRow["GhiChu"] is string)
                    return (string)_DataRow["GhiChu"];
                else return "";
            }
            set
            {
                _DataRow["GhiChu"] = value;
            }
        }

        public Guid TrangThaiID
        {
            get
            {

                // Same Guid rule as DoiTuongNghiepVuID: a missing status cell reads as Guid.Empty.
                if (_DataRow["TrangThaiID"] is Guid)
                    return (Guid)_DataRow["TrangThaiID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["TrangThaiID"] = value;
            }
        }

        public Guid BieuMauCongViecID
        {
            get
            {

                if (_DataRow["BieuMauCongViecID"] is Guid)
                    return (Guid)_DataRow["BieuMauCongViecID"];
                else return Guid.Empty;
            }
            set
            {
                _DataRow["BieuMauCongViecID"] = value;
            }
        }

        public bool ThayDoiVeMayBayXe
        {
            get
            {
                // Tests `is bool` where DatXe tests `is bool?`. Both match the same boxed cells,
                // so the two behave alike.
                if (_DataRow["ThayDoiVeMayBayXe"] is bool)
                    return (bool)_DataRow["ThayDoiVeMayBayXe"];
                else return false;
            }
            set
            {
                _DataRow["ThayDoiVeMayBayXe"] = value;
            }
        }

        public bool ThayDoiVeMayBayKS
        {
            get
            {
                if (_DataRow["ThayDoiVeMayBayKS"] is bool)
                    return (bool)_DataRow["ThayDoiVeMayBayKS"];
                else return false;
            }
            set
            {
                _DataRow["ThayDoiVeMayBayKS"] = value;
            }
        }

        public int SoNgayCanhBao
        {
            get
            {
                // Stored independently: nothing in this class derives NgayCanhBao from this count.
                if (_DataRow["SoNgayCanhBao"] is int)
                    return (int)_DataRow["SoNgayCanhBao"];
                else return 0;
            }
            set
            {
                _DataRow["SoNgayCanhBao"] = value;
            }
        }

        public DateTime? NgayCanhBao
        {
            get
            {
                // Tests `is DateTime` rather than `is DateTime?`. For a boxed cell the two are
                // equivalent, so DBNull still reads as null.
                if (_DataRow["NgayCanhBao"] is DateTime)
                    return (DateTime?)_DataRow["NgayCanhBao"];
                else return null;
            }
            set
            {
                _DataRow["NgayCanhBao"] = (object)value ?? DBNull.Value;
            }
        }

        public String NoiDungCanhBao
        {
            get
            {
                // Empty or non-string cells read as "", matching the other text columns.
                if (_DataRow["NoiDungCanhBao"] is string)
                    return (string)_DataRow["NoiDungCanhBao"];
                else return "";
            }
            set
            {
                _DataRow["NoiDungCanhBao"] = value;
            }
        }

        public bool DaDong
        {
            get
            {
                // An empty cell and a stored false both read as false.
                if (_DataRow["DaDong"] is bool)
                    return (bool)_DataRow["DaDong"];
                else return false;
            }
            set
            {
                _DataRow["DaDong"] = value;
            }
        }

        //Tat ca cac khoan muc
        public DanhMucSuKienFinalSetup _DanhSachSuKienFinalSetup = new DanhMucSuKienFinalSetup();
        /// <summary>
        /// Like every list here, it is created with the object and so is never null, but it holds
        /// nothing until a loader runs. It is left out of LoadKhoanMucAll and filled only by
        /// LoadKhoanMucFinalSetupRestorePoint.
        /// </summary>
        public DanhMucSuKienFinalSetupRestorePoint _DanhSachSuKienFinalSetupRestorePoint = new DanhMucSuKienFinalSetupRestorePoint();        
        public DanhMucSuKienLichKhachSan _DanhSachSuKienLichKhachSan = new DanhMucSuKienLichKhachSan();
        public DanhMucSuKienLichMayBay _DanhSachSuKienLichMayBay = new DanhMucSuKienLichMayBay();
        public DanhMucSuKienLichXe _DanhSachSuKienLichXe = new DanhMucSuKienLichXe();
        public DanhMucSuKienNguonLuc _DanhSachSuKienNguonLuc = new DanhMucSuKienNguonLuc();
        public DanhMucSuKienTrangThietBi _DanhSachSuKienTrangThietBi = new DanhMucSuKienTrangThietBi();
        public DanhMucSuKienUploadFile _DanhSachSuKienUploadFile = new DanhMucSuKienUploadFile();
        public DanhMucSuKienVanDeGiaiPhap _DanhSachSuKienVanDeGiaiPhap = new DanhMucSuKienVanDeGiaiPhap();
        public DanhMucSuKienHoiDap _DanhSachSuKienHoiDap = new DanhMucSuKienHoiDap();
        /// <summary>
        /// Also absent from LoadKhoanMucAll; only LoadKhoanMucBuaAn fills it.
        /// </summary>
        public DanhMucSuKienBuaAn _DanhSachSuKienBuaAn = new DanhMucSuKienBuaAn();

        /// <summary>
        /// Loads nine of the eleven lists in the order below, each keyed by this.ID. If one load
        /// throws, the lists before it have already run their LoadFromDB and the ones after it are
        /// skipped. The RestorePoint and BuaAn lists are not loaded here.
        /// </summary>
        public void LoadKhoanMucAll()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;
                
                // this.ID comes from DoiTuong, and every LoadFromDB below receives the same value,
                // so all lists are loaded for the same record.
                _DanhSachSuKienFinalSetup.LoadFromDB(this.ID);
                _DanhSachSuKienLichKhachSan.LoadFromDB(this.ID);
                _DanhSachSuKienLichMayBay.LoadFromDB(this.ID);
                _DanhSachSuKienLichXe.LoadFromDB(this.ID);
                _DanhSachSuKienNguonLuc.LoadFromDB(this.ID);
                _DanhSachSuKienTrangThietBi.LoadFromDB(this.ID);
                _DanhSachSuKienUploadFile.LoadFromDB(this.ID);
                _DanhSachSuKienVanDeGiaiPhap.LoadFromDB(this.ID);
                _DanhSachSuKienHoiDap.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                // A CustomException is thrown again as the same object, so callers can still catch
                // it by type. `throw ex` restarts its stack trace at this line.
                if (ex is CustomException)
                    throw ex;
                // Any other exception is replaced by a base Exception that holds only the message.
                // The original type, stack trace and inner exception are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads only the FinalSetup list and leaves the other lists as they are, with the same
        /// error handling as LoadKhoanMucAll.
        /// </summary>
        public void LoadKhoanMucFinalSetup()
        {
             try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienFinalSetup.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Overload that passes userID along with this.ID to the list's two-argument LoadFromDB.
        /// What the list does with userID is decided inside that list.
        /// </summary>
        public void LoadKhoanMucFinalSetup(Guid userID)
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienFinalSetup.LoadFromDB(this.ID, userID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The only loader for the RestorePoint list. Calling LoadKhoanMucAll never fills it.
        /// </summary>
        public void LoadKhoanMucFinalSetupRestorePoint()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienFinalSetupRestorePoint.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the LichKhachSan list alone. The same list is also loaded by LoadKhoanMucAll.
        /// </summary>
        public void LoadKhoanMucLichKhachSan()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienLichKhachSan.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Reloads the LichMayBay list alone; errors are handled as in LoadKhoanMucAll.
        /// </summary>
        public void LoadKhoanMucLichMayBay()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienLichMayBay.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Reloads the LichXe list alone, keyed by this.ID.
        /// </summary>
        public void LoadKhoanMucLichXe()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienLichXe.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the NguonLuc list alone; the other lists are not touched.
        /// </summary>
        public void LoadKhoanMucNguonLuc()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienNguonLuc.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the TrangThietBi list alone, keyed by this.ID.
        /// </summary>
        public void LoadKhoanMucTrangThietBi()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienTrangThietBi.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the UploadFile list alone; errors are handled as in LoadKhoanMucAll.
        /// </summary>
        public void LoadKhoanMucUploadFile()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienUploadFile.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the VanDeGiaiPhap list alone, keyed by this.ID.
        /// </summary>
        public void LoadKhoanMucVanDeGiaiPhap()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienVanDeGiaiPhap.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the HoiDap list alone. It is the last list that LoadKhoanMucAll loads.
        /// </summary>
        public void LoadKhoanMucHoiDap()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienHoiDap.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The only loader for the BuaAn list. LoadKhoanMucAll never fills it.
        /// </summary>
        public void LoadKhoanMucBuaAn()
        {
            try
            {
                if (this == null)
                    this.ID = Guid.Empty;

                _DanhSachSuKienBuaAn.LoadFromDB(this.ID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Passes the row to DoiTuong, and all properties read it back through _DataRow. Field
        /// initializers run before this base call, so the child lists already exist, empty, when
        /// the base constructor runs.
        /// </summary>
        public SuKien(DataRow dataRow)
            : base(dataRow)
        {

        }
    }
}
