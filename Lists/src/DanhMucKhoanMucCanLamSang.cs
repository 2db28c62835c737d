/*
 * Wraps Clinic_KhoanMucCanLamSang rows as KhoanMucCanLamSang objects, either through a shared list
 * sorted by Ma or through instances filled for one slip. LoadFromDB(Guid) opens a connection and
 * calls the overload that builds a query joining each row to its service and that service's
 * parent, then hands the text to the base loader. NewFromDanhSachThongSoDichVuDataTable instead
 * replaces this instance's rows with rows built from a parameter table and marks them unchanged.
 * SqlException is turned into a CustomException using CustomException.GetSqlExceptionMessage.
 * Other failures, except CustomException, surface as a plain Exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucKhoanMucCanLamSang: DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucKhoanMucCanLamSang _Instance = null;

        public static DanhMucKhoanMucCanLamSang Instance
        {
            get
            {
                // Unlike the other shared lists, no unique constraint is added here, so duplicate
                // Ma values are accepted. A failed sort is ignored.
                if(_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucCanLamSang();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch(Exception)
                    {

                    }
                }
                return DanhMucKhoanMucCanLamSang._Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_KhoanMucCanLamSang";
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public KhoanMucCanLamSang this[int index]
        {
            get
            {
                // Indexes into the view, so the order follows the Ma sort or any filter on this
                // instance. Out-of-range indexes give null.
                if (0 <= index && index < Count)
                {
                    return new KhoanMucCanLamSang(DataView[index].Row);
                }
                else
                {
                    return null;
                }						
            }
        }

        public KhoanMucCanLamSang NewDoiTuong()
        {
            try
            {
                // The new row uses the shared table's schema and is not added to any table.
                return new KhoanMucCanLamSang(DanhMucKhoanMucCanLamSang.Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                if(ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        private class TokenEnumerator: IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
			
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
			}

            public bool MoveNext()
            {
                // Stops at the last view index, so an empty view ends at once. Each read of
                // Current wraps the row in a new object.
                if(_Position < _Dstk.DataView.Count -1)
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
                    return new KhoanMucCanLamSang(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public KhoanMucCanLamSang GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
			
                // Returns only the first matching row, or null when nothing matches.
                if (rows.Length > 0)
                    return new KhoanMucCanLamSang(rows[0]);
                else
                    return null;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public KhoanMucCanLamSang GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucKhoanMucCanLamSang GetAll()
        {
            try
            {
                // Returns the shared instance itself, not a copy.
                return DanhMucKhoanMucCanLamSang.Instance;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucKhoanMucCanLamSang Filter(string filterExpression)
        {
            try
            {
                // The result's view reads the shared table through the filter expression, unsorted
                // and limited to current rows.
                DanhMucKhoanMucCanLamSang huyenTP = new DanhMucKhoanMucCanLamSang();
                huyenTP.DataView = new DataView(DanhMucKhoanMucCanLamSang.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return huyenTP;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        public void LoadFromDB(Guid phieuCLSID)
        {
            // The connection is created here and closed in finally, whether loading succeeds or
            // throws.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();               
                LoadFromDB(cmd, phieuCLSID);
            }
            catch (SqlException exSql)
            {
                // Database errors reach callers as CustomException with the message built by
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        
        public void LoadFromDB(SqlCommand cmd, Guid phieuCLSID)
        {
            try
            {
                // The parent service is left-joined, so a service without a parent still yields a
                // row. In that case DichVuChaID is a fixed GUID literal instead of null, and
                // ThuTuHienThi is null. TenDichVu and MaDichVu are aliases of the service table's
                // columns, which match the property names in KhoanMucCanLamSang.
                string cmdText = string.Format(
                    @"SELECT A.ID, A.PhieuCanLamSangID, A.DichVuID, CASE WHEN C.ID IS NULL THEN '00000000-0000-0000-0000-000000000000' ELSE C.ID END DichVuChaID, A.TenDichVuCha, 
   A.KetQua, A.ChiSoThongThuong, B.Ten TenDichVu, B.Ma MaDichVu, B.DonViTinh, C.ThuTuHienThi, A.GhiChu  
FROM Clinic_KhoanMucCanLamSang A INNER JOIN Clinic_DichVu B ON A.DichVuID = B.ID  
LEFT JOIN Clinic_DichVu C ON C.id = B.DichVuChaID 
WHERE PhieuCanLamSangID = '{0}' 
",phieuCLSID);
                
                // Passes the finished text to the base-class LoadFromDB(string).
                LoadFromDB(cmdText);

            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public void NewFromDanhSachThongSoDichVuDataTable(PhieuCanLamSang phieuCLS, DataTable danhSachThongSoDataTable)
        {
            try
            {
                // Clears the existing rows first, so each call rebuilds the list from the given
                // table alone.
                this.DataTable.Clear();
                foreach (DataRow row in danhSachThongSoDataTable.Rows)
                {
                    DataRow newRow = this.DataTable.NewRow();
                    // Each field copy has its own try. A missing column or a non-Guid ID leaves
                    // just that field unset, and the row is still added.
                    try { newRow["PhieuCanLamSangID"] = phieuCLS.ID; } catch (Exception) { }
                    try { newRow["ThongSoCuaDichVuID"] = (Guid)row["ID"]; } catch (Exception) { }
                    // MoTa from the parameter row becomes the starting KetQua. DBNull turns into
                    // an empty string through ToString.
                    try { newRow["KetQua"] = row["MoTa"].ToString(); } catch (Exception) { }
                    this.DataTable.Rows.Add(newRow);
                }
                // Marks every new row as Unchanged, so none of them reports the Added state
                // afterwards.
                this.DataTable.AcceptChanges();
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

    }
}
