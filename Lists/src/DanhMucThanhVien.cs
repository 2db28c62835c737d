/*
 * Keeps one lazily created list object over A0_DMThanhVien, whose view starts as the table's
 * default view. Lookups take the first matching row and wrap it in a new ThanhVien, while Filter
 * returns another list object that views the same table. Static queries net a member's points from
 * A0_TheoDoiDiem, either by ID or by card code. GenBarCode makes a new card code: GetBarCode finds
 * the highest existing head under a prefix, the code is incremented, a check digit is added
 * through Left and Right, and the table is queried until the code is unused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucThanhVien : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Created on first access and then reused. DefaultView is a single shared view, so a sort
        /// set through Instance stays in effect for every later caller; GetNextSTT leaves exactly
        /// such a sort.
        /// </summary>
        private static DanhMucThanhVien _Instance;
        public static DanhMucThanhVien Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucThanhVien();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "A0_DMThanhVien"; }
        }

        /// <summary>
        /// Walks the DataView, so on a Filter result the enumeration follows the filter and the Ma
        /// order, unlike the indexer.
        /// </summary>
        public new IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Each read of Current wraps the row in a new ThanhVien, so two reads give distinct
        /// objects over the same row. The view's Count is read again on every MoveNext.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            // Enumerators are positioned before the first element
            // until the first MoveNext() call.
            int _Position = -1;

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
                    return new ThanhVien(_Dstk.DataView[_Position].Row);
                }
            }
        }

        /// <summary>
        /// Positions index DataTable.Rows, not the DataView. When the view is sorted or filtered,
        /// the same index can name a different row than the enumerator yields. Indexes out of range
        /// give null.
        /// </summary>
        public ThanhVien this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                    return new ThanhVien(this.DataTable.Rows[index]);
                else
                    return null;
            }
        }

        /// <summary>
        /// Always uses the shared Instance table, whatever object it is called on. NewRow only
        /// builds a detached row with that schema and does not add it to the table.
        /// </summary>
        public ThanhVien NewDoiTuong()
        {
            try
            {
                return new ThanhVien(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            
        }

        /// <summary>
        /// Only the first matching row is used. With duplicates, such as two members with the same
        /// HoTen, the rest are ignored, and no match gives null.
        /// </summary>
        public ThanhVien GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = this.GetDataRows(property, value);
                if (rows.Length > 0)
                    return new ThanhVien(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
           
        }

        public ThanhVien GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public ThanhVien GetByMaThe(string ma)
        {
            return GetByProperty("MaThe", ma);
        }

        public ThanhVien GetByDienThoai(string sdt)
        {
            return GetByProperty("DienThoai", sdt);
        }

        public ThanhVien GetByHoTen(string ten)
        {
            return GetByProperty("HoTen", ten);
        }

        public ThanhVien GetByCMND(string cmnd)
        {
            return GetByProperty("CMND", cmnd);
        }

        public static DanhMucThanhVien GetAll()
        {
            try
            {
                return DanhMucThanhVien.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Sorts the shared view by STT descending and reads the top row, so a highest STT of 57
        /// gives 58. An empty view, a null or non-numeric STT, or a top value of 0 or less all give
        /// 1.
        /// </summary>
        public static int GetNextSTT()
        {
            try
            {
                DataView dv = Instance.DataView;
                dv.Sort = "STT DESC";
                int nextSTT = 0;
                try
                {
                    nextSTT = Convert.ToInt32(dv[0]["STT"].ToString());
                }
                catch (Exception ex)
                {
                    return 1;
                }
                if (nextSTT > 0) return nextSTT + 1;
                return 1;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// The result is a separate object whose view filters and orders by Ma over the Instance
        /// table, so its rows are the same rows Instance holds. The expression uses DataView
        /// RowFilter syntax.
        /// </summary>
        public static DanhMucThanhVien Filter(string filterExpression)
        {
            try
            {
                return new DanhMucThanhVien
                {
                    /// On Purpose coding here
                    DataView = new DataView(
                    Instance.DataTable, filterExpression,
                    "Ma", DataViewRowState.CurrentRows)
                };
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

        }

        public static int GetSoTienTichLuyConLaiInt(Guid thanhVienID)
        {
            try
            {
                // An aggregate without GROUP BY yields one row. The net is added points minus both
                // kinds of deduction, for example 500 - 120 - 80 = 300. If any of the three sums
                // is NULL, the whole difference is NULL.
                string t = @"SELECT SUM(DiemCong) - SUM(DiemTruMuaHang)- SUM(DiemTruTangQua) SoTienConLai FROM A0_TheoDoiDiem WHERE ThanhVienID = '{0}' 
";

                string sqlString = string.Format(t, thanhVienID);
                DataTable data = GeneralLibs.CommonLib.GetDataBySql(sqlString);
                if (data != null && data.Rows.Count > 0)
                {
                    return GeneralLibs.CommonLib.convertInt(data.Rows[0]["SoTienConLai"]);
                }
                return 0;
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Số tiền tích lũy còn lại của thẻ thành viên có mã maThe
        /// </summary>
        public static int GetSoTienTichLuyConLaiInt(string maThe)
        {
            // Joins through A0_DMThanhVien by card code, so when several members share a MaThe
            // their entries are summed together.
            using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString))
            {
                cn.Open();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(@"SELECT SUM(A.DiemCong) - SUM(A.DiemTruMuaHang) - SUM(A.DiemTruTangQua)
FROM A0_TheoDoiDiem A INNER JOIN A0_DMThanhVien B ON A.ThanhVienID = B.ID WHERE B.MaThe = @MaThe", cn);
                cmd.Parameters.AddWithValue("@MaThe", maThe);
                return GeneralLibs.CommonLib.convertInt(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Builds a code from "8" + maDoiTac. If no code exists under that prefix, eight zeros are
        /// appended; otherwise the highest head from GetBarCode is parsed, then incremented. After
        /// a check digit is added, the loop repeats until no member holds the code, and each retry
        /// moves to the next number.
        /// </summary>
        public string GenBarCode(string maDoiTac)
        {
            try
            {
                string ma = maDoiTac;
                String result = "";
                String chuoiMaVach = "8" + ma;
                // The prefix begins with 8, so the parsed head has no leading zero to lose. A
                // double holds 12-digit values exactly, so ToString after the increment keeps
                // every digit.
                double maSoMax = Convert.ToDouble(GetBarCode(chuoiMaVach));

                while (true)
                {
                    if (maSoMax == 0)
                        chuoiMaVach += "00000000";
                    else
                    {
                        maSoMax++;
                        chuoiMaVach = (maSoMax).ToString();
                    }
                    // tính mã check sum
                    int tongChanMaVach = 0, tongLeMaVach = 0;
                    // j counts positions from the right, so Right(Left(s, Length - j + 1), 1) is
                    // the j-th digit from the end. Odd positions weigh 3, as in an EAN-13 check
                    // digit. With maDoiTac 123, 812300000000 gives an odd sum of 4 (times 3 is 12)
                    // and an even sum of 10. The total 22 leaves 2, so the check digit is 8.
                    for (int j = 1; j <= chuoiMaVach.Length; j++)
                    {
                        if (j % 2 != 0)//le
                            tongLeMaVach += Convert.ToInt32(Right(Left(chuoiMaVach, chuoiMaVach.Length - j + 1), 1));
                        else//chan
                            tongChanMaVach += Convert.ToInt32(Right(Left(chuoiMaVach, chuoiMaVach.Length - j + 1), 1));
                    }
                    int checkSum = (tongChanMaVach + tongLeMaVach * 3) % 10;

                    if (checkSum != 0)
                        checkSum = 10 - checkSum;
                    result = chuoiMaVach + checkSum;
                    // check ma barcode
                    DataTable dt = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM A0_DMThanhVien WHERE MaThe = '{0}'", result));
                    if (dt == null || dt.Rows.Count == 0)
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Returns the largest 12-character head among codes that start with ma. With no match, MAX
        /// yields NULL, which reads as an empty string, so the result is "0". MAX compares text, so
        /// heads order numerically only when their lengths are equal.
        /// </summary>
        private static string GetBarCode(string ma)
        {
            System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Mở kết nối
                System.Data.SqlClient.SqlCommand sqlCommand = cn.CreateCommand();
                sqlCommand.Connection.Open();
                // Tạo thủ tục
                sqlCommand.CommandText = "SELECT MAX(LEFT(MaThe,12)) AS MaThe FROM A0_DMThanhVien WHERE MaThe LIKE @Ma + '%'";
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@Ma", ma);

                System.Data.SqlClient.SqlDataReader rs = sqlCommand.ExecuteReader();
                string result = "0";
                if (rs.Read())
                {
                    if (rs["MaThe"].ToString() != "")
                        result = rs["MaThe"].ToString();
                }
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Đóng kết nối
                cn.Close();
            }
        }
        /// <summary>
        /// Substring throws when length exceeds the string; GenBarCode only asks for lengths from 1
        /// up to the string's length.
        /// </summary>
        private static string Left(string param, int length)
        {
            //we start at 0 since we want to get the characters starting from the
            //left and with the specified lenght and assign it to a variable
            string result = param.Substring(0, length);
            //return the result of the operation
            return result;
        }
        private static string Right(string param, int length)
        {
            //start at the index based on the lenght of the sting minus
            //the specified lenght and assign it a variable
            string result = param.Substring(param.Length - length, length);
            //return the result of the operation
            return result;
        }
    }
}
