/*
 * Keeps a shared list of HanSuDung records, looked up by VatTuHangHoaID, and works out which stock
 * receipt the current quantity on hand reaches into. Each database operation comes in two forms:
 * one opens its own connection and closes it in finally, and the other takes a caller's SqlCommand
 * so several steps can share one connection. GetHanSuDungByHangHoa and
 * InsertOrUpdateByHangHoaDungTrongNhapXuatHang both read total stock from TonKho. They then load
 * receipts since the latest closing point, ordered by DateExpire descending, and subtract receipt
 * quantities from that stock until a receipt is larger than what remains. That receipt's lot,
 * dates and expiry are then returned or saved. The loading and saving methods turn SqlException
 * into CustomException and rewrap any other error that is not a CustomException as Exception,
 * keeping only its message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Principal;
using GeneralLibs;

namespace Lists
{
    public class DanhMucHanSuDung : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// The single shared list, handed out by both Instance and GetAll; Filter builds separate
        /// lists over this same list's table.
        /// </summary>
        private static DanhMucHanSuDung _Instance;
        public static DanhMucHanSuDung Instance
        {
            get
            {
                // Created on first access. Its DataView starts as the table's DefaultView, so a
                // sort or filter set on that view applies to every caller of Instance.
                if (_Instance == null)
                {
                    _Instance = new DanhMucHanSuDung();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "HanSuDung"; }
        }

        /// <summary>
        /// Enumerates through the DataView, yielding a new HanSuDung wrapper for each row.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public HanSuDung this[int index]
        {
            get
            {
                // Indexes outside 0..Count-1 return null; the row is taken from the sorted or
                // filtered DataView, as enumeration does.
                if (0 <= index && index < this.Count)
                {
                    return new HanSuDung(this.DataView[index].Row);
                }
                else return null;
            }
        }

        /// <summary>
        /// NewRow gives a row with the table's schema but does not add it to the table, so the
        /// returned object starts out detached.
        /// </summary>
        public HanSuDung NewDoiTuong()
        {
            return new HanSuDung(this.DataTable.NewRow());
        }

        /// <summary>
        /// Only the first matching row is used, so further matches on the same property are passed
        /// over; no match gives null.
        /// </summary>
        public HanSuDung GetByProperty(string property, object value)
        {
            DataRow[] rows = GetDataRows(property, value);
            if (rows.Length > 0) return new HanSuDung(rows[0]);
            return null;
        }

        public HanSuDung GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public HanSuDung GetByVatTuHangHoaID(Guid VatTuHangHoaID)
        {
            return GetByProperty("VatTuHangHoaID", VatTuHangHoaID);
        }

        /// <summary>
        /// Returns the shared singleton itself, not a copy.
        /// </summary>
        public static DanhMucHanSuDung GetAll()
        {
            return DanhMucHanSuDung.Instance;
        }

        /// <summary>
        /// Tìm kiếm trong danh sách hiện tại
        /// </summary>
        /// <param name="filterExpression"></param>
        /// <returns></returns>
        public static DanhMucHanSuDung Filter(string filterExpression)
        {
            try
            {
                DanhMucHanSuDung ds = new DanhMucHanSuDung();
                // The new list gets its own DataView over the singleton's table, with
                // filterExpression as the RowFilter, no sort, and current rows only. The wrapped
                // rows are the singleton's own rows, so edits made through the filtered list
                // change the shared table. An invalid expression fails inside the DataView
                // constructor and is rethrown as Exception.
                ds.DataView = new DataView(Instance.DataTable, filterExpression, String.Empty, DataViewRowState.CurrentRows);
                return ds;
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        public DataTable LoadLichSuMuaHangTheoNgayChungTuForCheckHanSuDungFromDB(Guid vthhID)
        {
            // Opens a connection for this one call; the finally block closes it even when the
            // query throws.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                return LoadLichSuMuaHangTheoNgayChungTuForCheckHanSuDungFromDB(cmd,vthhID);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Reads every receipt-log row for the item, newest receipt date first, with no date window
        /// in the WHERE clause.
        /// </summary>
        public DataTable LoadLichSuMuaHangTheoNgayChungTuForCheckHanSuDungFromDB(SqlCommand cmd, Guid vthhID)
        {
            try
            {
                DateTime toDate = DateTime.Now;

                // Finds the latest closing point for the current time; a null result stops the
                // call with a CustomException whose message carries the current time.
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(DateTime.Now);
                //thực tế chắc chắn ko thể nào xảy ra trường hợp này
                if (tdks == null) throw new CustomException("Không có thời điểm khóa sổ trước " + toDate.ToString());

                // SoChungTu is A.So when SoChungTuGoc is empty and the joined B.So otherwise; a
                // NULL SoChungTuGoc matches neither branch and gives NULL. NgayConLai is the
                // absolute number of days between DateExpire and the server date, so 5 days before
                // expiry and 5 days after both give 5.
                cmd.CommandText = string.Format(
@"SELECT  CASE 
              WHEN A.SoChungTuGoc = '' THEN A.So 
              WHEN A.SoChungTuGoc <> '' THEN B.So 
        END SoChungTu, C.Ngay NgayChungTu, C.SoLo, SoLuong SoLuongNhap, DateExpire, ABS(DATEDIFF(DD, DateExpire, GETDATE())) NgayConLai 
FROM ChungTu A LEFT JOIN ChungTu B ON A.ChungTuGocID = B.ChungTuID 
	INNER JOIN NhatKyNhapKho C ON C.ChungTuID = A.ChungTuID --NhatKyNhapKho chứa số phiếu 
WHERE VatTuHangHoaID = '{0}' 
ORDER BY C.Ngay DESC ", vthhID.ToString());
                // The command may have been used by earlier calls on the same connection, so
                // leftover parameters are removed before this call's are added.
                cmd.Parameters.Clear();

                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = tdks.ThoiDiem;

                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = toDate; /*chú ý: SẮP CHẠY SẼ KHÁC*/

                // Fill runs the command on the caller's connection and returns the rows in a new
                // DataTable owned by the caller.
                SqlDataAdapter dad = new SqlDataAdapter();
                dad.SelectCommand = cmd;
                DataTable dataTable = new DataTable();
                dad.Fill(dataTable);
                return dataTable;
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Opens a connection for this one call and closes it in finally.
        /// </summary>
        public DataTable LoadThuTuNhapHangTheoHanSuDungForCheckHanSuDungFromDB(Guid vthhID)
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                return LoadThuTuNhapHangTheoHanSuDungForCheckHanSuDungFromDB(cmd, vthhID);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Loads the receipts that the stock walk uses: only rows dated from the latest closing
        /// point up to now, ordered by DateExpire descending, so the latest-expiring receipt comes
        /// first.
        /// </summary>
        public DataTable LoadThuTuNhapHangTheoHanSuDungForCheckHanSuDungFromDB(SqlCommand cmd, Guid vthhID)
        {
            try
            {
                DateTime toDate = DateTime.Now;

                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(DateTime.Now);
                //thực tế chắc chắn ko thể nào xảy ra trường hợp này
                if (tdks == null) throw new CustomException("Không có thời điểm khóa sổ trước " + toDate.ToString());

                // The bound parameters @ThoiDiemDau and @ThoiDiemCuoi bound C.Ngay inclusively at
                // both ends. Under a descending sort, SQL Server places rows with a NULL
                // DateExpire last.
                cmd.CommandText = string.Format(
@"SELECT  CASE 
              WHEN A.SoChungTuGoc = '' THEN A.So 
              WHEN A.SoChungTuGoc <> '' THEN B.So 
        END SoChungTu, C.Ngay NgayChungTu, C.SoLo, SoLuong SoLuongNhap, DateExpire, ABS(DATEDIFF(DD, DateExpire, GETDATE())) NgayConLai 
FROM ChungTu A LEFT JOIN ChungTu B ON A.ChungTuGocID = B.ChungTuID 
	INNER JOIN NhatKyNhapKho C ON C.ChungTuID = A.ChungTuID --NhatKyNhapKho chứa số phiếu 
WHERE VatTuHangHoaID = '{0}' AND @ThoiDiemDau <= C.Ngay AND C.Ngay <= @ThoiDiemCuoi 
ORDER BY C.DateExpire DESC ", vthhID.ToString());
                cmd.Parameters.Clear();

                // ThoiDiemDau is the closing-point time and ThoiDiemCuoi is toDate, so the window
                // ends at the moment of the call.
                cmd.Parameters.Add(new SqlParameter("ThoiDiemDau", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemDau"].Value = tdks.ThoiDiem;

                cmd.Parameters.Add(new SqlParameter("ThoiDiemCuoi", SqlDbType.DateTime));
                cmd.Parameters["ThoiDiemCuoi"].Value = toDate; /*chú ý: SẮP CHẠY SẼ KHÁC*/

                SqlDataAdapter dad = new SqlDataAdapter();
                dad.SelectCommand = cmd;
                DataTable dataTable = new DataTable();
                dad.Fill(dataTable);
                return dataTable;
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Opens its own connection; the result is a detached HanSuDung, or null.
        /// </summary>
        public HanSuDung GetHanSuDungByHangHoa(Guid vthhID)
        {
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                return GetHanSuDungByHangHoa(cmd, vthhID);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Bản chất hàm GetHanSuDungByHangHoa(..) là lấy số tồn thực tế
        /// + trong đó có số chứng từ
        /// + nhưng lại còn thêm thuộc tính HanSuDung.DateExpire
        /// </summary>
        /// <param name="vthhID"></param>
        /// <returns>HanSuDung</returns>
        public HanSuDung GetHanSuDungByHangHoa(SqlCommand cmd, Guid vthhID)
        {
            // Guid.Empty returns null before any database work.
            if (vthhID == Guid.Empty) return null;
            HanSuDung hsd = this.NewDoiTuong();
            try
            {
                // Total stock from the latest closing point up to now; the walk below starts from
                // this quantity.
                TonKho tongTon = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd,DateTime.Now, vthhID);

                //Lay thuoc luot nhap theo hạn sử dụng
                DataTable dt = LoadThuTuNhapHangTheoHanSuDungForCheckHanSuDungFromDB(cmd,vthhID);

                decimal soLuongTon = tongTon.SoLuong;

                // Walks receipts from latest to earliest expiry, using up the stock on hand. With
                // stock 30 and receipts of 20, 15 and 10: 30-20 leaves 10, then 10-15 gives -5, so
                // the 15-unit receipt is returned. With stock 50 nothing goes below zero and the
                // result is null. With stock 0 the first receipt is returned. A receipt equal to
                // the remainder (20 against 20) leaves 0, and the walk continues.
                foreach (DataRow row in dt.Rows)
                {
                    // Only rows with both a decimal quantity and a DateTime expiry can be chosen.
                    if (row["SoLuongNhap"] is decimal && row["DateExpire"] is DateTime)
                    {
                        if (soLuongTon - (decimal)row["SoLuongNhap"] < 0)
                        {
                            hsd.VatTuHangHoaID = vthhID;
                            if (row["NgayChungTu"] is DateTime) hsd.NgayChungTu = (DateTime)row["NgayChungTu"]; else hsd.NgayChungTu = null;
                            if (row["DateExpire"] is DateTime) hsd.DateExpire = (DateTime)row["DateExpire"]; else hsd.DateExpire = null;
                            // SoLuongTon records the total stock, not the remainder left at this
                            // receipt.
                            hsd.SoLuongTon = tongTon.SoLuong;
                            hsd.SoLuongNhap = (decimal)row["SoLuongNhap"];
                            // NgayConLai comes from an int SQL expression, so unboxing it as int
                            // matches.
                            hsd.NgayConLai = (int)row["NgayConLai"];
                            hsd.SoChungTu = row["SoChungTu"].ToString();
                            hsd.SoLo = row["SoLo"].ToString();
                            return hsd;
                        }
                    }
                    soLuongTon -= (decimal)row["SoLuongNhap"];
                }
                // Reached when no receipt exceeds the remaining stock, including when the window
                // holds no receipts.
                return null;
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Bản chất hàm InsertOrUpdateByHangHoaDungTrongNhapXuatHang(..) là update số tồn thực tế
        /// Hàm to + phức tạp này phải chọc vào.
        /// </summary>
        /// <param name="vthhID"></param>
        public void InsertOrUpdateByHangHoaDungTrongNhapXuatHang(Guid vthhID, Guid khoIDUpdate, decimal soLuongUpdate, HanSuDung.UpdateSoLuongTrongHanSuDung kieuTinhToan)
        {
            // Opens a connection for the whole recomputation and closes it in finally.
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                InsertOrUpdateByHangHoaDungTrongNhapXuatHang(cmd, vthhID, khoIDUpdate, soLuongUpdate, kieuTinhToan);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
            finally
            {
                sqlConnect.Close();
            }
        }

        /// <summary>
        /// Bản chất hàm InsertOrUpdateByHangHoaDungTrongNhapXuatHang(..) là update số tồn thực tế
        /// Hàm to + phức tạp này phải chọc vào.
        /// </summary>
        /// <param name="vthhID"></param>
        public void InsertOrUpdateByHangHoaDungTrongNhapXuatHang(SqlCommand cmd, Guid vthhID, Guid khoIDUpdate, decimal soLuongUpdate, HanSuDung.UpdateSoLuongTrongHanSuDung kieuTinhToan)
        {
            // Guid.Empty does nothing. Otherwise the stored HanSuDung for the item is refreshed
            // with UpdateToDB, or created with InsertToDB.
            if (vthhID == Guid.Empty) return;
            try
            {
                //Khi nhập xuất hàng update tồn kho theo kho, phục vụ trong report BC Tồn Kho Theo kho trên lưới HanSuDung
                //Chú ý: Lưu theo Code, vì đó là unique
                string re_TonTheoKho = "";
                foreach (Kho item in DanhMucKho.Instance)
                {
                    //Tìm kho trùng để update số tồn
                    TonKho tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, DateTime.Now, item.ID,vthhID);
                    // Only the warehouse matching khoIDUpdate gets soLuongUpdate: it is added for
                    // Tang, subtracted for Giam, and ignored for KhongTangKhongGiam.
                    if (khoIDUpdate == item.ID)
                    {
                        if (kieuTinhToan == HanSuDung.UpdateSoLuongTrongHanSuDung.Tang) tk.SoLuong += soLuongUpdate;
                        else if (kieuTinhToan == HanSuDung.UpdateSoLuongTrongHanSuDung.Giam) tk.SoLuong -= soLuongUpdate;
                    }
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to even:
                    // warehouses K1 at 5 and K2 at 12.5 give K1%5%K2%12%. A quantity outside the
                    // int range throws OverflowException, which is rewrapped.
                    re_TonTheoKho = re_TonTheoKho + string.Format("{0}%{1}%", item.Ma, Convert.ToInt32(tk.SoLuong));
                }

                //Tính tổng tồn
                TonKho tongTon = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(cmd, DateTime.Now, vthhID);
                //Tự tính tổng tồn mà không cần nhấn Calc Cost, vì vào đây chắc chắn tồn có sự thay đổi do bán hàng
                //Lưu ý: Nếu ko phải bán hàng thì ko tăng, ko giảm, không động thái gì cả
                if (kieuTinhToan == HanSuDung.UpdateSoLuongTrongHanSuDung.Tang) tongTon.SoLuong += soLuongUpdate;
                else if (kieuTinhToan == HanSuDung.UpdateSoLuongTrongHanSuDung.Giam) tongTon.SoLuong -= soLuongUpdate;

                //Kiểm tra nếu tổng tồn kho bị âm thì cộng trừ cũng là sẽ bị âm nên không cần phải chạy hàm tính hạn sử dụng nữa
                HanSuDung hsd = Instance.GetByVatTuHangHoaID(vthhID);
                // The total has received the same Tang or Giam adjustment as the warehouse entry.
                // When a record exists and the adjusted total is negative, the lot fields are
                // cleared and only the totals are saved. With no record, a negative total still
                // goes on to the insert branch.
                if (hsd != null && tongTon != null && tongTon.SoLuong < 0)
                {
                    hsd.DateExpire = null;
                    hsd.NgayChungTu = null;
                    hsd.SoLuongTon = tongTon.SoLuong;
                    hsd.SoLuongTonTheoKhoDangText = re_TonTheoKho;
                    hsd.SoLuongNhap = 0;
                    hsd.NgayConLai = 0;
                    hsd.SoChungTu = "";
                    hsd.SoLo = "";
                    hsd.UpdateToDB();
                    return;
                }
                //Lấy thuộc lượt nhập lên dạng bảng, tí nữa sẽ chạy bằng biến nhớ
                DataTable dt = LoadThuTuNhapHangTheoHanSuDungForCheckHanSuDungFromDB(cmd, vthhID);

                //Gán số tồn bằng tổng tồn
                decimal soLuongTon = tongTon.SoLuong;

                // Existing record: the same walk as GetHanSuDungByHangHoa, updating the record in
                // place.
                if (hsd != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["SoLuongNhap"] is decimal && row["DateExpire"] is DateTime)
                        {
                            if (soLuongTon - (decimal)row["SoLuongNhap"] < 0)
                            {
                                if (row["NgayChungTu"] is DateTime) hsd.NgayChungTu = (DateTime)row["NgayChungTu"]; else hsd.NgayChungTu = null;
                                if (row["DateExpire"] is DateTime) hsd.DateExpire = (DateTime)row["DateExpire"]; else hsd.DateExpire = null;
                                // Here SoLuongTon is the remainder left before this receipt: with
                                // stock 30 and receipts of 20 and 15, it is 10.
                                hsd.SoLuongTon = soLuongTon;
                                hsd.SoLuongTonTheoKhoDangText = re_TonTheoKho;
                                hsd.SoLuongNhap = (decimal)row["SoLuongNhap"];
                                hsd.NgayConLai = (int)row["NgayConLai"];
                                hsd.SoChungTu = row["SoChungTu"].ToString();
                                hsd.SoLo = row["SoLo"].ToString();
                                hsd.UpdateToDB();
                                return;
                            }
                        }
                        soLuongTon -= (decimal)row["SoLuongNhap"];
                    }

                    // No receipt exceeds the remainder, so the lot fields are cleared and the full
                    // total is saved.
                    hsd.DateExpire = null;
                    hsd.NgayChungTu = null;
                    hsd.SoLuongTon = tongTon.SoLuong;
                    hsd.SoLuongTonTheoKhoDangText = re_TonTheoKho;
                    hsd.SoLuongNhap = 0;
                    hsd.NgayConLai = 0;
                    hsd.SoChungTu = "";
                    hsd.SoLo = "";

                    hsd.UpdateToDB();

                    return;
                }
                else
                {
                    // New record: it is inserted first with the item ID and totals only, then
                    // updated with the lot fields if a receipt is found; otherwise it stays as
                    // inserted.
                    hsd = NewDoiTuong();
                    hsd.VatTuHangHoaID = vthhID;
                    hsd.SoLuongTon = tongTon.SoLuong;
                    hsd.SoLuongTonTheoKhoDangText = re_TonTheoKho;
                    hsd.InsertToDB();

                    // In this branch SoLuongTon keeps the total that was set before insertion.
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row["SoLuongNhap"] is decimal && row["DateExpire"] is DateTime)
                        {
                            if (soLuongTon - (decimal)row["SoLuongNhap"] < 0)
                            {
                                if (row["NgayChungTu"] is DateTime) hsd.NgayChungTu = (DateTime)row["NgayChungTu"]; else hsd.NgayChungTu = null;
                                if (row["DateExpire"] is DateTime) hsd.DateExpire = (DateTime)row["DateExpire"]; else hsd.DateExpire = null;
                                hsd.SoLuongNhap = (decimal)row["SoLuongNhap"];
                                hsd.NgayConLai = (int)row["NgayConLai"];
                                hsd.SoChungTu = row["SoChungTu"].ToString();
                                hsd.SoLo = row["SoLo"].ToString();
                                hsd.UpdateToDB();
                                return;
                            }
                        }
                        soLuongTon -= (decimal)row["SoLuongNhap"];
                    }
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Recomputes each item whose ID is a key of the table, ignoring the values. Passing
        /// Guid.Empty, 0 and KhongTangKhongGiam means the stored figures come straight from current
        /// stock, and each item opens its own connection.
        /// </summary>
        public void UpdateHashableToDB(Hashtable htHanSuDung)
        {
            foreach (DictionaryEntry item in htHanSuDung)
            {
                this.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)item.Key, Guid.Empty, 0/*Không ảnh hướng change bán hay nhập hàng, chỉ chạy không thôi*/, HanSuDung.UpdateSoLuongTrongHanSuDung.KhongTangKhongGiam/*ko có change*/);
            }
        }

        /// <summary>
        /// Recomment dùng loại array hạn chế list hơn
        /// Nếu quên type array thì dùng hàm nào hợp list đó UpdateArray...HashTable
        /// </summary>
        /// <param name="htarrayVTHH"></param>
        public void UpdateArrayListOfVatTuHangHoaToDB(ArrayList htarrayVTHH)
        {
            // The same recomputation for an ArrayList of item IDs; an element that is not a boxed
            // Guid throws InvalidCastException at the cast, which is not rewrapped.
            foreach (object id in htarrayVTHH)
            {
                this.InsertOrUpdateByHangHoaDungTrongNhapXuatHang((Guid)id, Guid.Empty, 0/*Không ảnh hướng change bán hay nhập hàng, chỉ chạy không thôi*/, HanSuDung.UpdateSoLuongTrongHanSuDung.KhongTangKhongGiam/*ko có change*/);
            }
        }

        #region Nested data
        /// <summary>
        /// Walks the DataView, so order and filter follow the view, as the indexer does.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// The list whose DataView is walked. The view's Count is read on every MoveNext, so
            /// rows added or filtered out during enumeration move the end point.
            /// </summary>
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// -1 means before the first row; Reset returns the position here.
            /// </summary>
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            /// <summary>
            /// Advances while another row exists: with 3 rows, positions 0, 1 and 2 are reached,
            /// and the fourth call returns false.
            /// </summary>
            public bool MoveNext()
            {
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Each read creates a new HanSuDung over the same DataRow, so two reads give
                    // different objects that share their data.
                    return new HanSuDung((_Dstk.DataView[_Position]).Row);
                }
            }
        }
        #endregion
    }
}
