/*
 * Keeps one shared, in-memory table of business partners and hands out sorted, filtered views of
 * it. Instance builds the list once, adds a uniqueness rule on Ma and sorts its default view by
 * Ten. The filter and category methods each return a new list object whose DataView filters
 * Instance.DataTable and sorts by Ten, so every list reads the same rows and sees changes made to
 * them. Single lookups wrap the first matching DataRow in a DoiTuongNghiepVu. GetDoanhSoByID is
 * the one member here that queries the database directly, summing sales documents for one partner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    /// <summary>
    /// The list's DataView decides both membership and order, and foreach and the indexer both walk
    /// that view rather than the raw table.
    /// </summary>
    public class DanhMucDoiTuongNghiepVu : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Members

        /// <summary>
        /// Created on the first read of Instance and reused afterwards. Filter results are separate
        /// objects that only borrow its table.
        /// </summary>
        private static DanhMucDoiTuongNghiepVu _Instance;

        #endregion Members

        #region Constructors

        public DanhMucDoiTuongNghiepVu()
            : base()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Hiện thực phương thức singleton của Design Pattern
        /// </summary>
        public static DanhMucDoiTuongNghiepVu Instance
        {
            get
            {
                // The setup block runs once per process, so the constraint and the sort are
                // applied a single time to the shared table.
                if (_Instance == null)
                {
                    _Instance = new DanhMucDoiTuongNghiepVu();
                    // After this, adding a row whose Ma already exists in the table throws. If the
                    // loaded rows already share a Ma, this Add throws on first access to Instance.
                    _Instance.DataTable.Constraints.Add(new UniqueConstraint(_Instance.DataTable.Columns["Ma"]));
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // This sort sets the order used by the indexer and enumeration. For example,
                    // rows with Ten "B" and "A" come back as index 0 = "A" and index 1 = "B".
                    _Instance.DataView.Sort = "Ten";
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Trả về tên bảng.
        /// </summary>
        public override string TableName
        {
            get { return "DoiTuongNghiepVu"; }
        }

        #endregion Properties

        #region IEnumerable Members

        /// <summary>
        /// Returns the enumerator for a list of doi tuong nghiep vu.
        /// This enables the foreach routine.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Implements the TokenEnumerator.
        /// The TokenEnumerator allows for multiple simultaneous enumeration
        /// over the rows of the list's DataView.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            #region Fields

            /// <summary>
            /// Holds the list itself, not a snapshot. MoveNext rereads DataView.Count on each step,
            /// so rows added or removed during a loop change how far it runs.
            /// </summary>
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// -1 means "before the first row", so MoveNext must be called once before Current is
            /// read.
            /// </summary>
            private int _Position = -1;

            #endregion Fields

            #region Constructors

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            #endregion Constructors

            #region IEnumerator Members

            public bool MoveNext()
            {
                // Advances only while a next row exists. With Count = 3 the position goes 0, 1, 2,
                // and the fourth call returns false with the position left at 2.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Each read of Current builds a new wrapper, so two reads return distinct
                    // objects over the same DataRow.
                    return new DoiTuongNghiepVu(_Dstk.DataView[_Position].Row);
                }
            }

            #endregion IEnumerator Members
        }

        #endregion IEnumerable Members

        #region Methods

        #region public

        /// <summary>
        /// Trả về đối tượng nghiệp vụ tại vị trí index.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("TheItem")]
        public DoiTuongNghiepVu this[int index]
        {
            get
            {
                // The index is taken against the sorted DataView, so it matches the list's
                // view order; indexes outside 0..Count-1 return null.
                if (0 <= index && index < this.Count)
                {
                    return new DoiTuongNghiepVu(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion public

        /// <summary>
        /// Trả về đối tượng nghiệp vụ mới.
        /// </summary>
        public DoiTuongNghiepVu NewDoiTuong()
        {
            // NewRow gives a detached row, so lookups and views don't see it until it is added to
            // the table. DoiTuong.InsertToDB adds it after a successful INSERT.
            DoiTuongNghiepVu doiTuongNghiepVu = new DoiTuongNghiepVu(this.DataTable.NewRow());
            // The defaults are empty text for codes, names and contact fields, and false for every
            // role flag. Two new rows both left with Ma "" would clash on the unique Ma constraint
            // once both sit in Instance's table.
            doiTuongNghiepVu.Ma = "";
            doiTuongNghiepVu.LaPhongBan = false;
            doiTuongNghiepVu.LaNhanVien = false;
            doiTuongNghiepVu.LaKhachHang = false;
            doiTuongNghiepVu.LaNhaCungCap = false;
            doiTuongNghiepVu.LaNganHang = false;
            doiTuongNghiepVu.Ten = "";
            doiTuongNghiepVu.GioiTinh = false;
            // NgaySinh starts at the current date and time. NgayBatDau and NgayThoiLam start from
            // NullableDate's parameterless constructor.
            doiTuongNghiepVu.NgaySinh = new NullableDate(DateTime.Now);
            doiTuongNghiepVu.DienThoaiCoDinh = "";
            doiTuongNghiepVu.DienThoaiDiDong = "";
            doiTuongNghiepVu.Fax = "";
            doiTuongNghiepVu.Email = "";
            doiTuongNghiepVu.WebSite = "";
            doiTuongNghiepVu.DiaChi = "";
            doiTuongNghiepVu.QuanHuyen = "";
            doiTuongNghiepVu.TinhThanh = "";
            doiTuongNghiepVu.NgayBatDau = new NullableDate();
            doiTuongNghiepVu.NgayThoiLam = new NullableDate();
            doiTuongNghiepVu.SoCMND = "";
            doiTuongNghiepVu.SoHopDong = "";
            doiTuongNghiepVu.SoBHXH = "";
            doiTuongNghiepVu.MaSoThue = "";
            doiTuongNghiepVu.SoTaiKhoan = "";
            return doiTuongNghiepVu;
        }

        /// <summary>
        /// Trả về đối tượng nghiệp vụ theo thuộc tính.
        /// </summary>
        public DoiTuongNghiepVu GetByProperty(string property, object value)
        {
            try
            {
                // Only the first row GetDataRows yields is used. Any exception during the lookup
                // is swallowed and gives null, the same result as no match.
                DataRow[] rows = GetDataRows(property, value);
                if(rows.Length > 0)
                    return new DoiTuongNghiepVu(rows[0]);
                else return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Trả về đối tượng nghiệp vụ theo ID.
        /// </summary>
        public DoiTuongNghiepVu GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        /// <summary>
        /// Trả về đối tượng nghiệp vụ theo Ma.
        /// </summary>
        public DoiTuongNghiepVu GetByMa(string ma)
        {
            return GetByProperty("Ma", ma);
        }

        /// <summary>
        /// Trả về đối tượng theo tên.
        /// </summary>
        public DoiTuongNghiepVu GetByTen(string ten)
        {
            // Ma is unique in Instance's table, so GetByMa finds at most one row. Ten has no such
            // rule, so when names repeat this returns whichever matching row comes first.
            return GetByProperty("Ten", ten);
        }

        /// <summary>
        /// Trả về danh mục đối tượng nghiệp vụ theo biểu thức so sánh.
        /// </summary>
        public DanhMucDoiTuongNghiepVu Filter(string field, string pattern)
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                // This builds "field LIKE 'pattern'" with single quotes doubled. For example,
                // field Ten and pattern ab'c% give Ten LIKE 'ab''c%', which matches names starting
                // with ab'c. The field name is inserted exactly as given. The view is over
                // Instance's table, not this object's.
                DS.DataView = new DataView(Instance.DataTable,
                (string.Format("{0} LIKE '{1}'", field, pattern == null ? pattern : pattern.Replace("'", "''"))),
                 "Ten", DataViewRowState.CurrentRows);

                return DS;
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that carries only its message.
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucDoiTuongNghiepVu Filter(string filterExpression)
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                // The expression is handed to DataView as written, in DataColumn expression
                // syntax, such as "LaKhachHang = 1 AND Ten LIKE 'A%'". A malformed expression
                // makes the DataView constructor throw, and the caller receives that as a plain
                // Exception.
                DS.DataView = new DataView(Instance.DataTable,
                filterExpression,
                 "Ten", DataViewRowState.CurrentRows);

                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục phòng ban.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucPhongBan()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("LaPhongBan = 1 AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục nhân viên.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucNhanVien()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("LaNhanVien = 1 AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục người dùng.
        /// </summary>
        public static UserList GetDanhMucNguoiDung()
        {
            try
            {
                // Returns the shared user list instead of a view of the partner table.
                return UserList.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục đối tác.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucDoiTac()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("(LaKhachHang = 1 OR LaNhaCungCap = 1) AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Trả về danh mục đối tác (bao gồm cả không hoạt động)
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetAllDanhMucDoiTac()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("(LaKhachHang = 1 OR LaNhaCungCap = 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucDoiTuongNghiepVu GetAllDanhMucKhachHangVip()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("(LaKhachHang = 1 AND SoHopDong = 'VIP')"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục khách hàng.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucKhachHang()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("LaKhachHang = 1 AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục nhà cung cấp.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucNhaCungCap()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("LaNhaCungCap = 1 AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về danh mục ngân hàng.
        /// </summary>
        public static DanhMucDoiTuongNghiepVu GetDanhMucNganHang()
        {
            try
            {
                DanhMucDoiTuongNghiepVu DS = new DanhMucDoiTuongNghiepVu();
                DS.DataView = new DataView(Instance.DataTable,
                ("LaNganHang = 1 AND (Disable is null OR Disable <> 1)"), "Ten", DataViewRowState.CurrentRows);
                return DS;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucDoiTuongNghiepVu GetAll()
        {
            try
            {
                // Returns the shared list itself, so changing its view, for example its Sort,
                // affects every caller that uses Instance.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        public static decimal GetDoanhSoByID(Guid dtNV)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                // The query adds up SoTienNT over every ChungTu row that belongs to this partner
                // through DoiTuongNghiepVu1ID and whose LoaiChungTu has Ma HoaDonBanLe or
                // HoaDonBanHang.
                string commandText = "SELECT SUM(A.SoTienNT) DoanhSo \n" +
                                     "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma IN ('HoaDonBanLe', 'HoaDonBanHang') \n" +
                                     "WHERE DoiTuongNghiepVu1ID = @DoiTuongNghiepVu1ID";
                SqlCommand cmd = new SqlCommand(commandText, cnn);
                // The partner ID is sent as a parameter value rather than pasted into the SQL
                // text.
                cmd.Parameters.AddWithValue("DoiTuongNghiepVu1ID", dtNV);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable tbl = new DataTable();
                da.Fill(tbl);
                // SUM over no matching rows still returns one row, holding NULL. That value
                // arrives as DBNull rather than decimal, so a partner with no such invoices gets
                // 0.
                if (tbl.Rows.Count > 0 && tbl.Rows[0]["DoanhSo"] is decimal)
                    return (decimal)tbl.Rows[0]["DoanhSo"];
                else
                    return decimal.Zero;
            }
            catch (Exception)
            {
                // Errors reach the caller unchanged, and the finally block still closes the
                // connection.
                throw;
            }
            finally
            {
                cnn.Close();
            }
        }

        #endregion Methods

        /// <summary>
        /// Partner whose code, else whose name, is the given text; null when none.
        /// </summary>
        public DoiTuongNghiepVu GetByMaORTen(string maOrTen)
        {
            // Null or empty text returns null before any lookup is made.
            if (string.IsNullOrEmpty(maOrTen)) return null;
            DoiTuongNghiepVu dtnv = GetByMa(maOrTen);
            // Ma is tried first, so if one partner's Ma equals another partner's Ten, the Ma match
            // wins.
            if (dtnv == null)
                dtnv = GetByTen(maOrTen);
            return dtnv;
        }

        /// <summary>
        /// Customers and suppliers keyed by code (Ma), for imports that update an existing
        /// partner or add a new one.
        /// </summary>
        public static System.Collections.Hashtable GetDanhMucKhachHangNhaCungCap()
        {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            // Select reads Instance's table directly rather than a filtered view, so disabled
            // customers and suppliers are included.
            foreach (DataRow row in Instance.DataTable.Select("LaKhachHang = 1 OR LaNhaCungCap = 1"))
            {
                // Rows whose Ma is not a string, such as DBNull, are skipped, and for a repeated
                // Ma only the first row is kept. Hashtable keys are case-sensitive here, so "a1"
                // and "A1" become separate entries.
                if (row["Ma"] is string && !ht.ContainsKey((string)row["Ma"]))
                    ht.Add((string)row["Ma"], new DoiTuongNghiepVu(row));
            }
            return ht;
        }
    }
}
