/*
 * Wraps one goods record, held in the base DoiTuong's data row, in typed properties, and adds
 * static queries that read costs, tax rates and usage for an item straight from the database. Each
 * property reads or writes one column of that row. Some getters cast directly and throw on DBNull,
 * while others substitute "", 0, false or 1. The two reference properties store only an ID and
 * resolve it through a shared catalogue instance on every read. Setters change only the in-memory
 * row. Each static method opens its own SqlConnection from LocalSettings.ConnectString, runs one
 * parameterised query or stored procedure, and closes the connection in finally, sharing no state
 * with instances or with each other; on failure some return 0 or null, some throw.
 */
using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;

namespace Lists
{
    public class VatTuHangHoa : DoiTuong
    {
        #region Members
        private decimal _GiaBia;
        private decimal _ChietKhauBanLe;
        private decimal _ChietKhauBan;
        private decimal _ChietKhauMua;
        private decimal _ChietKhauChoBacSi;
        private decimal _GiaXuatKhoTamTinh;

        private decimal _HanMucTonKho;
        #endregion // Members

        #region Properties

        /// <summary>
        /// Getters of this kind cast the stored value directly, so a DBNull in the column throws
        /// InvalidCastException; the accessors that test the type first (TenNganGon, NguonCungCap
        /// and most later ones) return a default instead.
        /// </summary>
        public string Ma
        {
            set { this._DataRow["Ma"] = value; }
            get { return (string)this._DataRow["Ma"]; }
        }

        public string Ten
        {
            set { this._DataRow["Ten"] = value; }
            get { return (string)this._DataRow["Ten"]; }
        }

        public string TenNganGon
        {
            set { this._DataRow["TenNganGon"] = value; }
            get { if (this._DataRow["TenNganGon"] is string) return (string)this._DataRow["TenNganGon"]; else return ""; }
        }

        public string DonViTinh
        {
            set { this._DataRow["DonViTinh"] = value; }
            get { return (string)this._DataRow["DonViTinh"]; }
        }

        public NhomVatTuHangHoa NhomVatTuHangHoa
        {
            set
            {
                // Clearing the group writes DBNull, which the getter below then reports as null,
                // because only a stored Guid is looked up; DoiTuongNghiepVu follows the same
                // pattern.
                if (value == null)
                    this._DataRow["NhomVatTuHangHoaID"] = DBNull.Value;
                else
                    this._DataRow["NhomVatTuHangHoaID"] = value.ID;
            }
            get
            {
                // The group object is not cached here: each read calls GetByID on the shared
                // DanhMucNhomVatTuHangHoa instance with the stored ID.
                if (this._DataRow["NhomVatTuHangHoaID"] is Guid)
                    return DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)this._DataRow["NhomVatTuHangHoaID"]);
                return null;
            }
        }

        /// <summary>
        /// Unlike GiaXuatKhoTamTinh or HanMucTonKho, these price and discount getters have no
        /// fallback, so the column must hold a decimal before they are read.
        /// </summary>
        public decimal GiaMuaHienTai
        {
            set { this._DataRow["GiaMuaHienTai"] = value; }
            get { return (decimal)this._DataRow["GiaMuaHienTai"]; }
        }

        public decimal GiaBanHienTai
        {
            set { this._DataRow["GiaBanHienTai"] = value; }
            get { return (decimal)this._DataRow["GiaBanHienTai"]; }
        }

        public decimal GiaBia
        {
            get { return (decimal)this._DataRow["GiaBia"]; }
            set { this._DataRow["GiaBia"] = value; }
        }

        public decimal ChietKhauBanLe
        {
            get { return (decimal)this._DataRow["ChietKhauBanLe"]; }
            set { this._DataRow["ChietKhauBanLe"] = value; }
        }

        public decimal ChietKhauBan
        {
            get { return (decimal)this._DataRow["ChietKhauBan"]; }
            set { this._DataRow["ChietKhauBan"] = value; }
        }

        public decimal ChietKhauMua
        {
            get { return (decimal)this._DataRow["ChietKhauMua"]; }
            set { this._DataRow["ChietKhauMua"] = value; }
        }

        public decimal ChietKhauChoBacSi
        {
            // This one discount reads through CommonLib.ConvertToDecimal rather than the direct
            // cast used by the other discount properties.
            get { return CommonLib.ConvertToDecimal(this._DataRow["ChietKhauChoBacSi"]); }
            set { this._DataRow["ChietKhauChoBacSi"] = value; }
        }

        public string NguonCungCap
        {
            set { this._DataRow["NguonCungCap"] = value; }
            get { if (this._DataRow["NguonCungCap"] is string) return (string)this._DataRow["NguonCungCap"]; else return ""; }
        }

        public string GhiChu
        {
            set { this._DataRow["GhiChu"] = value; }
            get { return (string)this._DataRow["GhiChu"]; }
        }

        public decimal GiaXuatKhoTamTinh
        {
            set { this._DataRow["GiaXuatKhoTamTinh"] = value; }
            // DBNull or any non-decimal value reads as 0, so an unset provisional issue price and
            // a price of zero look the same to callers.
            get { if (this._DataRow["GiaXuatKhoTamTinh"] is decimal) return (decimal)this._DataRow["GiaXuatKhoTamTinh"]; else return 0; }
        }

        public bool TrangThai
        {
            set { this._DataRow["TrangThai"] = value; }
            get { return (bool)this._DataRow["TrangThai"]; }
        }

        public string TenNhomHangHoa
        {
            get
            {
                // Looks the group up through the same catalogue as NhomVatTuHangHoa and returns
                // its Ten; with no Guid stored the name is "".
                if (this._DataRow["NhomVatTuHangHoaID"] is System.Guid)
                    return DanhMucNhomVatTuHangHoa.Instance.GetByID((System.Guid)this._DataRow["NhomVatTuHangHoaID"]).Ten;
                else return "";
            }
        }

        public string NhaSanXuat
        {
            get
            {
                if (this._DataRow["NhaSanXuat"] is string)
                    return (string)this._DataRow["NhaSanXuat"];
                else
                    return "";
            }
            set
            {
                this._DataRow["NhaSanXuat"] = value;
            }
        }

        public int HeSoInMaVach
        {
            get
            {
                // Defaults to 1 rather than 0, so DBNull reads as 1; because "is int" matches only
                // Int32, a value boxed as another numeric type such as long or short also reads as
                // 1.
                if (this._DataRow["HeSoInMaVach"] is int)
                    return (int)this._DataRow["HeSoInMaVach"];
                else
                    return 1;
            }
            set
            {
                this._DataRow["HeSoInMaVach"] = value;
            }
        }
        public string HamLuong
        {
            get
            {
                if (this._DataRow["HamLuong"] is string)
                    return (string)this._DataRow["HamLuong"];
                else
                    return "";
            }
            set
            {
                this._DataRow["HamLuong"] = value;
            }
        }
        public string HoatChat
        {
            get
            {
                if (this._DataRow["HoatChat"] is string)
                    return (string)this._DataRow["HoatChat"];
                else
                    return "";
            }
            set
            {
                this._DataRow["HoatChat"] = value;
            }
        }

        public string DuongDung
        {
            get
            {
                if (this._DataRow["DuongDung"] is string)
                    return (string)this._DataRow["DuongDung"];
                else
                    return "";
            }
            set
            {
                this._DataRow["DuongDung"] = value;
            }
        }
        public bool ForOTC
        {
            get
            {
                // These three flags go through the base's DataRow property instead of the _DataRow
                // field the other accessors use; any non-bool value, DBNull included, reads as
                // false.
                if (this.DataRow["ForOTC"] is bool)
                    return (bool)this.DataRow["ForOTC"];
                else
                    return false;

            }
            set { this.DataRow["ForOTC"] = value; }
        }

        public string HuongDanSuDung
        {
            get
            {
                if (this._DataRow["HuongDanSuDung"] is string)
                    return (string)this._DataRow["HuongDanSuDung"];
                else
                    return "";
            }
            set
            {
                this._DataRow["HuongDanSuDung"] = value;
            }
        }

        public bool KhongHienKhiKiemTra
        {
            get
            {
                if (this.DataRow["KhongHienKhiKiemTra"] is bool)
                    return (bool)this.DataRow["KhongHienKhiKiemTra"];
                else
                    return false;
            }
            set { this.DataRow["KhongHienKhiKiemTra"] = value; }
        }

        public decimal HanMucTonKho
        {
            get
            {
                // An unset limit and a limit of 0 both read as 0 here.
                if (this._DataRow["HanMucTonKho"] is decimal)
                    return (decimal)this._DataRow["HanMucTonKho"];
                else
                    return 0;
            }
            set
            {
                this._DataRow["HanMucTonKho"] = value;
            }
        }

        public bool ThuocBaoHiem
        {
            get
            {
                if (this.DataRow["ThuocBaoHiem"] is bool)
                    return (bool)this.DataRow["ThuocBaoHiem"];
                else
                    return false;
            }
            set { this.DataRow["ThuocBaoHiem"] = value; }
        }

        #endregion

        public VatTuHangHoa(DataRow dataRow)
            : base(dataRow)
        {

        }

        /// <summary>
        /// Asks the stored procedure Select_GiaVonHangXuat_FIFO for the unit cost of issuing
        /// soLuong of the item from store khoID at thoiDiemXuat, read back from the Money output
        /// parameter DonGiaXuat.
        /// </summary>
        public static decimal CalculateGiaXuatKho(Guid vatTuHangHoaID, Guid khoID, DateTime thoiDiemXuat,
            decimal soLuong)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                decimal donGiaXuat = 0;
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "Select_GiaVonHangXuat_FIFO";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("KhoID", khoID);
                cmd.Parameters.AddWithValue("ThoiDiemXuat", thoiDiemXuat);
                cmd.Parameters.AddWithValue("SoLuong", soLuong);
                cmd.Parameters.Add("DonGiaXuat", System.Data.SqlDbType.Money);
                // The output parameter is seeded with 0; if the procedure leaves it NULL, the
                // decimal cast below throws, the empty catch swallows it, and the method returns
                // that 0.
                cmd.Parameters["DonGiaXuat"].Value = donGiaXuat;
                cmd.Parameters["DonGiaXuat"].Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                try
                {
                    donGiaXuat = (decimal)cmd.Parameters["DonGiaXuat"].Value;
                }
                catch (Exception) { }

                return donGiaXuat;
            }
            catch (System.Exception ex)
            {
                // A CustomException passes through unchanged; any other failure, including a
                // SqlException from Open or ExecuteNonQuery, is rethrown as a plain Exception that
                // keeps only the message text.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every path, including the return and both throws, so the connection is
                // released whatever the procedure does.
                conn.Close();
            }
        }

        /// <summary>
        /// Finds the item's latest positive Value2 on a line of a document B derived from a sales
        /// invoice A (B.ChungTuGocID = A.ChungTuID), taking invoices dated on or before
        /// thoiDiemXuat, newest invoice date first.
        /// </summary>
        public static decimal GetGiaVonBanRaGanNhatByID(Guid vthhID, DateTime thoiDiemXuat)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText =
@"SELECT TOP 1 C.Value2 GiaVonBanGanNhat 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID    
                INNER JOIN  KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID  
                INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID   
WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID AND LCT.Ma IN  ('HoaDonBanHang') AND C.Value2 > 0  
    AND A.Ngay <= @NgayBatDau  
ORDER BY A.Ngay DESC  ";
                cmd.Parameters.Clear();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vthhID);
                cmd.Parameters.AddWithValue("@NgayBatDau", thoiDiemXuat);
                // The connection is already open, so Fill uses it as is and leaves it open for the
                // finally block to close.
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();
                da.Fill(dt);
                // No row, or an empty text value, gives 0; since the query keeps only Value2 > 0,
                // any nonzero return comes from a positive line value. Example: lines worth 5000
                // and 0 on the newest invoice leave only 5000 to pick.
                if (dt.Rows.Count > 0)
                    if (dt.Rows[0]["GiaVonBanGanNhat"].ToString() != "")
                        return Convert.ToDecimal(dt.Rows[0]["GiaVonBanGanNhat"].ToString());
                return 0;
            }
            catch (System.Exception)
            {
                // Any failure, from opening the connection to parsing the value, returns 0, the
                // same answer as finding no sale, so callers cannot tell the two apart.
                return 0;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// True when at least one document line (KhoanMucChungTu) names the item as
        /// VatTuHangHoa1ID. Unlike CheckHangHoaDaGiaoDichByID, stock rows are not counted and
        /// errors are thrown as CustomException rather than returned as null.
        /// </summary>
        public static bool DaDuocGiaoDich(Guid vatTuHangHoaID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) NumOfRows FROM KhoanMucChungTu WHERE VatTuHangHoa1ID = @VatTuHangHoaID";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                // The reader is closed before returning; the finally block then closes the
                // connection.
                SqlDataReader reader = cmd.ExecuteReader();
                int numOfRows = 0;
                if (reader.Read())
                {
                    // COUNT(*) comes back as a SQL int, which unboxes to int.
                    numOfRows = (int)reader["NumOfRows"];
                }
                reader.Close();

                return numOfRows > 0;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                throw new CustomException("Lỗi trong DaTonTaiTrongKhoanMucChungTu" + ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Three-way result: true when the item has any TonKho row or any document line, false when
        /// it has neither, and null when opening the connection or running the query fails.
        /// </summary>
        public static bool? CheckHangHoaDaGiaoDichByID(Guid vthhID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // UNION drops duplicate rows, so equal counts collapse: 3 TonKho rows and 3 lines
                // give one row of 3 and a sum of 3, not 6. The sum is still above 0 whenever
                // either count is, so the yes/no answer holds.
                string cmdText =
@"SELECT SUM(SL) SoLan FROM ( 
SELECT COUNT(*) SL FROM TonKho WHERE VatTuHangHoaID =@VatTuHangHoaID 
UNION 
SELECT COUNT(*) SL FROM KhoanMucChungTu WHERE  VatTuHangHoa1ID = @VatTuHangHoaID 
) AS TBL ";
                SqlCommand cmd = new SqlCommand(cmdText, conn);
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vthhID);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();
                da.Fill(dt);
                dt = dt.DefaultView.ToTable();
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        // A DBNull sum would make Convert.ToInt32 throw; that error, or any other
                        // in the conversion, is answered with false rather than null.
                        if (Convert.ToInt32(dt.Rows[0]["SoLan"]) > 0)
                            return true;
                        return false;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return false;
            }

            catch (System.Exception)
            {
                return null;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Same lookup as the two-argument overload, narrowed to derived documents B whose Kho1ID
        /// is khoID; the store filter applies to B, not to the invoice A. It returns 0 when nothing
        /// matches or on any error.
        /// </summary>
        public static decimal GetGiaVonBanRaGanNhatByID(Guid vthhID, Guid khoID, DateTime thoiDiemXuat)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText =
@"SELECT TOP 1 C.Value2 GiaVonGanNhat 
 FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID   
                 INNER JOIN  KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID  
                 INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID  
 WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID AND LCT.Ma IN  ('HoaDonBanHang') AND C.Value2 > 0 
     AND A.Ngay <= @NgayKetThuc AND B.Kho1ID = @KhoID 
 ORDER BY A.Ngay DESC 
 ";
                cmd.Parameters.Clear();
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vthhID);
                cmd.Parameters.AddWithValue("@NgayKetThuc", thoiDiemXuat);
                cmd.Parameters.AddWithValue("@KhoID", khoID);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                    if (dt.Rows[0]["GiaVonGanNhat"].ToString() != "")
                        return Convert.ToDecimal(dt.Rows[0]["GiaVonGanNhat"].ToString());
                return 0;
            }
            catch (System.Exception)
            {
                return 0;
            }
            finally
            {
                conn.Close();
            }
        }

        #region Unit conversion, tax and partner columns

        /// <summary>
        /// Fields named as constants, for GetByProperty(VatTuHangHoa._.Ma, ...).
        /// </summary>
        public static class _
        {
            /// <summary>
            /// The value matches the column key that the Ma property reads and writes.
            /// </summary>
            public const string Ma = "Ma";
        }

        // An unset conversion value or unit price reads as 0; callers treat 0 as "no such unit".
        public decimal GiaTriQuyDoiDVT2
        {
            get { if (this._DataRow["GiaTriQuyDoiDVT2"] is decimal) return (decimal)this._DataRow["GiaTriQuyDoiDVT2"]; else return 0; }
            set { this._DataRow["GiaTriQuyDoiDVT2"] = value; }
        }

        public decimal GiaTriQuyDoiDVT3
        {
            get { if (this._DataRow["GiaTriQuyDoiDVT3"] is decimal) return (decimal)this._DataRow["GiaTriQuyDoiDVT3"]; else return 0; }
            set { this._DataRow["GiaTriQuyDoiDVT3"] = value; }
        }

        public decimal GiaBanLeDVT2
        {
            get { if (this._DataRow["GiaBanLeDVT2"] is decimal) return (decimal)this._DataRow["GiaBanLeDVT2"]; else return 0; }
            set { this._DataRow["GiaBanLeDVT2"] = value; }
        }

        public decimal GiaBanLeDVT3
        {
            get { if (this._DataRow["GiaBanLeDVT3"] is decimal) return (decimal)this._DataRow["GiaBanLeDVT3"]; else return 0; }
            set { this._DataRow["GiaBanLeDVT3"] = value; }
        }

        /// <summary>
        /// The supplier the item belongs to (column DoiTuongNghiepVuID); null when none is set.
        /// </summary>
        public DoiTuongNghiepVu DoiTuongNghiepVu
        {
            set
            {
                if (value == null)
                    this._DataRow["DoiTuongNghiepVuID"] = DBNull.Value;
                else
                    this._DataRow["DoiTuongNghiepVuID"] = value.ID;
            }
            get
            {
                if (this._DataRow["DoiTuongNghiepVuID"] is Guid)
                    return DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this._DataRow["DoiTuongNghiepVuID"]);
                return null;
            }
        }

        /// <summary>
        /// Tax rate as written on the e-invoice (text such as "10" or "KCT"); "" when unset.
        /// </summary>
        public string PhanTramThue
        {
            get { if (this._DataRow["PhanTramThue"] is string) return (string)this._DataRow["PhanTramThue"]; else return ""; }
            set { this._DataRow["PhanTramThue"] = value; }
        }

        /// <summary>
        /// Tax rate in percent as a number.
        /// </summary>
        public decimal PhanTramThue1
        {
            // This is stored apart from the text PhanTramThue, and nothing here keeps the two in
            // step, so setting one leaves the other unchanged.
            get { if (this._DataRow["PhanTramThue1"] is decimal) return (decimal)this._DataRow["PhanTramThue1"]; else return 0; }
            set { this._DataRow["PhanTramThue1"] = value; }
        }

        public decimal PhanTramHoaHongChoNV
        {
            get { if (this._DataRow["PhanTramHoaHongChoNV"] is decimal) return (decimal)this._DataRow["PhanTramHoaHongChoNV"]; else return 0; }
            set { this._DataRow["PhanTramHoaHongChoNV"] = value; }
        }

        public decimal PhanTramTichDiem
        {
            get { if (this._DataRow["PhanTramTichDiem"] is decimal) return (decimal)this._DataRow["PhanTramTichDiem"]; else return 0; }
            set { this._DataRow["PhanTramTichDiem"] = value; }
        }

        public string TacGia
        {
            get { if (this._DataRow["TacGia"] is string) return (string)this._DataRow["TacGia"]; else return ""; }
            set { this._DataRow["TacGia"] = value; }
        }

        public string KichThuoc
        {
            get { if (this._DataRow["KichThuoc"] is string) return (string)this._DataRow["KichThuoc"]; else return ""; }
            set { this._DataRow["KichThuoc"] = value; }
        }

        public string SoTrang
        {
            get { if (this._DataRow["SoTrang"] is string) return (string)this._DataRow["SoTrang"]; else return ""; }
            set { this._DataRow["SoTrang"] = value; }
        }

        public string NhaXuatBan
        {
            get { if (this._DataRow["NhaXuatBan"] is string) return (string)this._DataRow["NhaXuatBan"]; else return ""; }
            set { this._DataRow["NhaXuatBan"] = value; }
        }

        /// <summary>
        /// The item's code and name as the customer knows them.
        /// </summary>
        public string MaHangKH
        {
            get { if (this._DataRow["MaHangKH"] is string) return (string)this._DataRow["MaHangKH"]; else return ""; }
            set { this._DataRow["MaHangKH"] = value; }
        }

        public string TenHangKH
        {
            get { if (this._DataRow["TenHangKH"] is string) return (string)this._DataRow["TenHangKH"]; else return ""; }
            set { this._DataRow["TenHangKH"] = value; }
        }

        public bool CoSuDungChietKhau
        {
            get { if (this._DataRow["CoSuDungChietKhau"] is bool) return (bool)this._DataRow["CoSuDungChietKhau"]; else return false; }
            set { this._DataRow["CoSuDungChietKhau"] = value; }
        }

        public bool InChiTietPhieuNhap
        {
            get { if (this._DataRow["InChiTietPhieuNhap"] is bool) return (bool)this._DataRow["InChiTietPhieuNhap"]; else return false; }
            set { this._DataRow["InChiTietPhieuNhap"] = value; }
        }

        /// <summary>
        /// True for an item sold as a kit of other items.
        /// </summary>
        public bool ThietLapSanPhamTheoKit
        {
            get { if (this._DataRow["ThietLapSanPhamTheoKit"] is bool) return (bool)this._DataRow["ThietLapSanPhamTheoKit"]; else return false; }
            set { this._DataRow["ThietLapSanPhamTheoKit"] = value; }
        }

        /// <summary>
        /// True for an item sold without VAT (ticked in the goods editor).
        /// </summary>
        public bool HangKhongThue
        {
            get { if (this._DataRow["HangKhongThue"] is bool) return (bool)this._DataRow["HangKhongThue"]; else return false; }
            set { this._DataRow["HangKhongThue"] = value; }
        }

        #endregion

        /// <summary>
        /// Tax rate (a fraction, 0.1 for 10 %) of the item's latest purchase into the given store
        /// (purchase invoice, lines on its stock receipt): the line's rate, else the invoice's.
        /// Returns 0 when the item was never bought there.
        /// </summary>
        public static decimal CalculateThueNhapKhoByHangHoa(Guid vatTuHangHoaID, Guid khoID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // ThueSuat is joined on ISNULL(C.ThueSuat1ID, A.ThueSuat1ID), so a line's own rate
                // overrides the invoice's. A line whose invoice also lacks a rate drops out of the
                // join, and an older purchase with a rate may be picked instead. The store filter
                // here is on the invoice A, unlike the sales lookups, which filter B.
                cmd.CommandText =
@"SELECT TOP 1 TS.MucThueSuat 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
                INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID 
                INNER JOIN LoaiChungTu LCT ON A.LoaiChungTuID = LCT.ID 
                INNER JOIN ThueSuat TS ON TS.ID = ISNULL(C.ThueSuat1ID, A.ThueSuat1ID) 
WHERE C.VatTuHangHoa1ID = @VatTuHangHoaID AND LCT.Ma = 'HoaDonMuaHang' 
    AND A.Kho1ID = @KhoID 
ORDER BY A.Ngay DESC ";
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);
                cmd.Parameters.AddWithValue("@KhoID", khoID);
                object result = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches and DBNull for a NULL rate. Both
                // fail the decimal test and return 0, as does a rate column of a non-decimal SQL
                // type such as float.
                if (result is decimal)
                    return (decimal)result;
                return 0;
            }
            catch (SqlException ex)
            {
                // Only SqlException is wrapped; any other exception propagates as it is, whereas
                // CalculateGiaXuatKho wraps those too.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
