/*
 * Collects search filters for vouchers and turns them into SQL text over the ChungTu table, along
 * with Vietnamese captions that describe the search. Each builder appends one "condition AND "
 * fragment per filter that is set, then trims the last "AND ", so an unset filter adds nothing.
 * GetWHEREStatement returns only the condition, while the BuildSqlStatement overloads wrap it in a
 * full SELECT with ORDER BY, optionally paged, and differ in which filters they apply. Codes are
 * resolved through the DanhMuc catalog singletons, and any code the catalog does not resolve is
 * skipped.
 */
using System;
using GeneralLibs;
using Lists;
using System.Data.SqlClient;

namespace Vouchers
{
    public class DieuKienTimKiemChungTu
    {
        #region Data members

        /// <summary>
        /// Single voucher type, used when ListLoaiChungTu is empty. GetWHEREStatement, the fallback
        /// in ToString and GetTenDanhSach read its members, so they need it set.
        /// </summary>
        private LoaiChungTu _LoaiChungTu;
        /// <summary>
        /// Comma-separated voucher type codes. When this is not empty, it replaces LoaiChungTu with
        /// an IN list of the resolved IDs.
        /// </summary>
        private string _ListLoaiChungTu = "";
        /// <summary>
        /// Voucher number to match; the builders treat * and ? in it as wildcards.
        /// </summary>
        private string _So = "";
        private NullableDate _TuNgay = new NullableDate();
        private NullableDate _DenNgay = new NullableDate();
        private DoiTuongNghiepVu _DoiTuongNghiepVu; // Đại lý, nhân viên, nhóm khách hàng
        /// <summary>
        /// SQL condition appended as is by the BuildSqlStatement overloads; GetWHEREStatement does
        /// not use it.
        /// </summary>
        private string _DieuKienKhac = "";
        /// <summary>
        /// Column text placed directly after ORDER BY, sorted ascending unless ASC is false.
        /// </summary>
        private string _OrderBy = "Ngay";
        private bool _ASC = true;
        /// <summary>
        /// Null applies no payment filter; true keeps rows with DaThanhToan = 1 and false keeps
        /// rows with DaThanhToan = 0.
        /// </summary>
        private bool? _DaThanhToan = null;
        private string _MaPhuongThucThanhToanMuaHang = "";
        private string _MaPhuongThucThanhToanBanHang = "";
        private string _Kho = "";
        #endregion

        #region Constructors


        #endregion

        #region Properties

        

        public LoaiChungTu LoaiChungTu
        {
            get { return _LoaiChungTu; }
            set { _LoaiChungTu = value; }
        }

        public string ListLoaiChungTu
        {
            get { return _ListLoaiChungTu; }
            set { _ListLoaiChungTu = value; }
        }

        public string So
        {
            get { return _So; }
            set { _So = value; }
        }

        public NullableDate TuNgay
        {
            get { return _TuNgay; }
            set { _TuNgay = value; }
        }

        public NullableDate DenNgay
        {
            get { return _DenNgay; }
            set { _DenNgay = value; }
        }

        public DoiTuongNghiepVu DoiTuongNghiepVu
        {
            get { return _DoiTuongNghiepVu; }
            set { _DoiTuongNghiepVu = value; }
        }

        public string DieuKienKhac
        {
            get { return _DieuKienKhac; }
            set { _DieuKienKhac = value; }
        }

        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        public bool ASC
        {
            get { return _ASC; }
            set { _ASC = value; }
        }

        public Nullable<bool> DaThanhToan
        {
            get { return _DaThanhToan; }
            set { _DaThanhToan = value; }
        }

        public string MaPhuongThucThanhToanMuaHang
        {
            get { return _MaPhuongThucThanhToanMuaHang; }
            set { _MaPhuongThucThanhToanMuaHang = value; }
        }
        public string MaPhuongThucThanhToanBanHang
        {
            get { return _MaPhuongThucThanhToanBanHang; }
            set { _MaPhuongThucThanhToanBanHang = value; }
        }
        /// <summary>
        /// The warehouses the user may see, as a list of quoted IDs ready for an IN list
        /// ("'id1', 'id2'", FrmBase.GetKhoConditionByUser); empty means no restriction. Vouchers
        /// that name no warehouse are not filtered out.
        /// </summary>
        public string Kho
        {
            get { return _Kho; }
            set { _Kho = value ?? ""; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds only the condition, without the WHERE keyword. Unlike BuildSqlStatement, it
        /// filters the business object on DoiTuongNghiepVuID, ignores DieuKienKhac and Kho, and
        /// needs LoaiChungTu set when no type list is given.
        /// </summary>
        public string GetWHEREStatement()
        {
            try
            {
                string dieuKien = "";
                if (_ListLoaiChungTu != "")
                {
                    dieuKien = "LoaiChungTuID IN (";
                    // Example: codes "A, B" that both resolve give "LoaiChungTuID IN ('idA',
                    // 'idB') AND ". Trim removes the spaces after the commas before each lookup.
                    string[] arrLoaiChungTu = _ListLoaiChungTu.Split(',');
                    foreach (string tenLoaiChungTu in arrLoaiChungTu)
                    {
                        LoaiChungTu ct = Lists.DanhMucLoaiChungTu.Instance.GetByMa(tenLoaiChungTu.Trim());
                        if (ct != null)
                            dieuKien += string.Format("'{0}', ", ct.ID);
                    }
                    // The trailing ", " after the last ID is replaced by the closing parenthesis.
                    if (dieuKien.EndsWith(", "))
                        dieuKien = dieuKien.Substring(0, dieuKien.Length - 2) + ") AND ";
                }
                else
                {
                    dieuKien = dieuKien + "LoaiChungTuID = '" + LoaiChungTu.ID + "' AND ";
                }
                if (_So != "")
                {
                    // Converts user wildcards to SQL ones, strips single quotes, and writes the
                    // result back into _So, so later calls see the converted text and convert it
                    // to the same value again. Example: "HD*" becomes "HD%" and is matched with
                    // LIKE, while a number with no wildcard is matched with =.
                    _So = _So.Replace("*", "%").Replace("?", "_").Replace("'", "");
                    if (_So.Contains("%") || _So.Contains("_"))
                    {
                        dieuKien += string.Format("So LIKE N'{0}' AND ", _So);
                    }
                    else
                    {
                        dieuKien += string.Format("So = N'{0}' AND ", _So);
                    }

                }
                // The output of the dates' ToString is inserted as is, and both bounds are
                // inclusive.
                if (!_TuNgay.IsNull)
                    dieuKien += string.Format("{0} <= Ngay AND ", _TuNgay.ToString());
                if (!_DenNgay.IsNull)
                    dieuKien += string.Format("Ngay <= {0} AND ", _DenNgay.ToString());
                if (_DoiTuongNghiepVu != null)
                    dieuKien += string.Format("DoiTuongNghiepVuID = '{0}' AND ", DoiTuongNghiepVu.ID);
                // Purchase and sale payment method codes both filter
                // PhuongThucThanhToanMuaBanHangID. If both codes resolve, both conditions are
                // added and must hold together.
                if (_MaPhuongThucThanhToanMuaHang != "")
                {
                    PhuongThucThanhToanMuaHang phuongThucThanhToanMuaHang = Lists.DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa(_MaPhuongThucThanhToanMuaHang);
                    if (phuongThucThanhToanMuaHang != null)
                        dieuKien += string.Format("PhuongThucThanhToanMuaBanHangID = '{0}' AND ", phuongThucThanhToanMuaHang.ID);
                }
                if (_MaPhuongThucThanhToanBanHang != "")
                {
                    PhuongThucThanhToanBanHang phuongThucThanhToanBanHang = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa(_MaPhuongThucThanhToanBanHang);
                    if (phuongThucThanhToanBanHang != null)
                        dieuKien += string.Format("PhuongThucThanhToanMuaBanHangID = '{0}' AND ", phuongThucThanhToanBanHang.ID);
                }
                if (_DaThanhToan != null)
                    if ((bool)_DaThanhToan == true)
                        dieuKien += "DaThanhToan = 1 AND ";
                    else if ((bool)_DaThanhToan == false)
                        dieuKien += "DaThanhToan = 0 AND ";
                // Removes the final "AND " (four characters), leaving a trailing space that SQL
                // ignores.
                if (dieuKien.EndsWith("AND "))
                    dieuKien = dieuKien.Substring(0, dieuKien.Length - 4);

                return dieuKien;
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Builds a complete SELECT over ChungTu, using the paged form when itemPerPage is above
        /// zero and listing every match otherwise. This overload filters on DoiTuongNghiepVu1ID,
        /// also applies DieuKienKhac and Kho, and adds no type filter when neither a type list nor
        /// LoaiChungTu is set.
        /// </summary>
        public string BuildSqlStatement(int itemPerPage, int pageNumber)
        {
            try
            {
                string dieuKien = "";
                if (_ListLoaiChungTu != "")
                {
                    dieuKien = "LoaiChungTuID IN (";
                    string[] arrLoaiChungTu = _ListLoaiChungTu.Split(',');
                    foreach (string tenLoaiChungTu in arrLoaiChungTu)
                    {
                        LoaiChungTu ct = Lists.DanhMucLoaiChungTu.Instance.GetByMa(tenLoaiChungTu.Trim());
                        if (ct != null)
                            dieuKien += string.Format("'{0}', ", ct.ID);
                    }
                    if (dieuKien.EndsWith(", "))
                        dieuKien = dieuKien.Substring(0, dieuKien.Length - 2) + ") AND ";
                }
                else if (LoaiChungTu != null) dieuKien = dieuKien + "LoaiChungTuID = '" + LoaiChungTu.ID + "' AND ";
                if (_So != "")
                {
                    _So = _So.Replace("*", "%").Replace("?", "_").Replace("'", "");
                    if (_So.Contains("%") || _So.Contains("_"))
                    {
                        dieuKien += string.Format("So LIKE N'{0}' AND ", _So);
                    }
                    else
                    {
                        dieuKien += string.Format("So = N'{0}' AND ", _So);
                    }

                }
                if (!_TuNgay.IsNull)
                    dieuKien += string.Format("{0} <= Ngay AND ", _TuNgay.ToString());
                if (!_DenNgay.IsNull)
                    dieuKien += string.Format("Ngay <= {0} AND ", _DenNgay.ToString());
                if (_DoiTuongNghiepVu != null)
                    dieuKien += string.Format("DoiTuongNghiepVu1ID = '{0}' AND ", DoiTuongNghiepVu.ID);
                // DieuKienKhac is inserted as a condition of its own, so it must be valid SQL over
                // ChungTu columns.
                if (_DieuKienKhac != "")
                    dieuKien += string.Format("{0} AND ", _DieuKienKhac);
                // The parentheses keep the OR group from binding with the neighbouring AND
                // conditions. A voucher with no Kho1ID passes whatever Kho holds.
                if (_Kho != "")
                    dieuKien += string.Format("(Kho1ID IS NULL OR Kho1ID IN ({0}) OR Kho2ID IN ({0})) AND ", _Kho);
                if (_MaPhuongThucThanhToanMuaHang != "")
                {
                    PhuongThucThanhToanMuaHang phuongThucThanhToanMuaHang = Lists.DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa(_MaPhuongThucThanhToanMuaHang);
                    if (phuongThucThanhToanMuaHang != null)
                        dieuKien += string.Format("PhuongThucThanhToanMuaBanHangID = '{0}' AND ", phuongThucThanhToanMuaHang.ID);
                }
                if (_MaPhuongThucThanhToanBanHang != "")
                {
                    PhuongThucThanhToanBanHang phuongThucThanhToanBanHang = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa(_MaPhuongThucThanhToanBanHang);
                    if (phuongThucThanhToanBanHang != null)
                        dieuKien += string.Format("PhuongThucThanhToanMuaBanHangID = '{0}' AND ", phuongThucThanhToanBanHang.ID);
                }
                if (_DaThanhToan != null)
                    if ((bool)_DaThanhToan == true)
                        dieuKien += "DaThanhToan = 1 AND ";
                    else if ((bool)_DaThanhToan == false)
                        dieuKien += "DaThanhToan = 0 AND ";
                if (dieuKien.EndsWith("AND "))
                    dieuKien = dieuKien.Substring(0, dieuKien.Length - 4);

                // With no filter at all, the condition 1 = 1 keeps the WHERE clause valid.
                if (dieuKien == "") dieuKien = "1 = 1";

                string sSQL = "";
                // Paging excludes the first itemPerPage*(pageNumber-1) IDs taken in the same
                // order, then returns the remaining rows in that order. Example: with 20 per page,
                // page 3 excludes TOP 40, and page 1 excludes TOP 0, so nothing is excluded.
                if (itemPerPage > 0)
                {
                    sSQL = string.Format(
@"SELECT * --TOP {0} * 
FROM ChungTu A 
WHERE A.ChungTuID NOT IN ( 
           SELECT TOP {1} A.ChungTuID 
           FROM ChungTu A 
           WHERE {2} 
           ORDER BY {3} {4} 
           )  AND {2} 
ORDER BY {3} {4} ",
                       itemPerPage, itemPerPage*(pageNumber - 1), dieuKien, OrderBy, ASC ? "ASC" : "DESC"
                       );
                }
                else
                {
                    sSQL = string.Format(
@"SELECT * 
FROM ChungTu  
WHERE {0} 
ORDER BY {1} {2} ",
                    dieuKien, OrderBy, ASC ? "ASC" : "DESC"
                    );
                }
                return sSQL;
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }

        }

        /// <summary>
        /// Every matching voucher, in one list without paging.
        /// </summary>
        public string BuildSqlStatement()
        {
            // Passing 0 selects the unpaged branch, so the page number has no effect.
            return BuildSqlStatement(0, 1);
        }

        /// <summary>
        /// Builds an unpaged SELECT for vouchers dated from the start of the day rangeDay days
        /// back. It applies only LoaiChungTu, So, the dates, the business object and DieuKienKhac;
        /// the type list, Kho, payment methods and DaThanhToan are not used.
        /// </summary>
        public string BuildSqlStatement(double rangeDay)
        {
            try
            {
                string dieuKien = "";
                if (LoaiChungTu != null) dieuKien = dieuKien + "LoaiChungTuID = '" + LoaiChungTu.ID + "' AND ";
                if (_So != "")
                {
                    _So = _So.Replace("*", "%").Replace("?", "_").Replace("'", "");
                    if (_So.Contains("%") || _So.Contains("_"))
                    {
                        dieuKien += string.Format("So LIKE N'{0}' AND ", _So);
                    }
                    else
                    {
                        dieuKien += string.Format("So = N'{0}' AND ", _So);
                    }

                }

                DateTime date = DateTime.Now.AddDays(-rangeDay);
                // Keeps only the calendar date of now minus rangeDay and sets the time to
                // 00:00:01; for example, rangeDay 7 gives the date seven days back at 00:00:01.
                // The result overwrites _TuNgay, so later calls to ToString and GetMoTaThoiGian
                // show this date.
                DateTime midnightBefore = new DateTime(date.Year, date.Month, date.Day, 00, 00, 01);
                _TuNgay = new NullableDate(midnightBefore);
                if (!_TuNgay.IsNull)
                    dieuKien += string.Format("{0} <= Ngay AND ", _TuNgay.ToString());
                if (!_DenNgay.IsNull)
                    dieuKien += string.Format("Ngay <= {0} AND ", _DenNgay.ToString());
                if (_DoiTuongNghiepVu != null)
                    dieuKien += string.Format("DoiTuongNghiepVu1ID = '{0}' AND ", DoiTuongNghiepVu.ID);
                if (_DieuKienKhac != "")
                    dieuKien += string.Format("{0} AND ", _DieuKienKhac);
                if (dieuKien.EndsWith("AND "))
                    dieuKien = dieuKien.Substring(0, dieuKien.Length - 4);

                if (dieuKien == "") dieuKien = "1 = 1";

                string sSQL = "";

                sSQL = string.Format(
@"SELECT * 
FROM ChungTu  
WHERE {0} 
ORDER BY {1} {2} ",
                dieuKien, OrderBy, ASC ? "ASC" : "DESC"
                );

                return sSQL;
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }

        }
        /// <summary>
        /// Captions the date range and the business object, with each later part prefixed by ". ".
        /// With none of them set, it falls back to "Tất cả các" plus the voucher type name, which
        /// then needs LoaiChungTu.
        /// </summary>
        public override string ToString()
        {
            try
            {
                string s = "";
                if (!_TuNgay.IsNull) s += string.Format("Từ ngày {0} ", _TuNgay.ToVnFormat());
                if (!_DenNgay.IsNull) s += string.Format(". Đến ngày {0} ", _DenNgay.ToVnFormat());
                if (_DoiTuongNghiepVu != null) s += string.Format(". Đối tượng thực hiện {0} ", _DoiTuongNghiepVu.Ten);
                if (s == "") s = "Tất cả các " + this.LoaiChungTu.Ten.ToString();


                return s.Trim();
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Title made of "Danh sách" and the voucher type name, so it needs LoaiChungTu set.
        /// </summary>
        public string GetTenDanhSach()
        {
            try
            {
                return string.Format("Danh sách {0}", _LoaiChungTu.Ten);
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Shows both bounds as hour:minute followed by the date. The numbers are not zero-padded,
        /// so 9:05 prints as 9:5.
        /// </summary>
        public string GetMoTaThoiGian()
        {
            try
            {
                return string.Format("Từ {0}:{1} {2} Đến {3}:{4} {5}", _TuNgay.Date.Hour, _TuNgay.Date.Minute, _TuNgay.ToVnFormat(), _DenNgay.Date.Hour, _DenNgay.Date.Minute, _DenNgay.ToVnFormat());
            }
            catch (SqlException sqlE)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlE));
            }
            catch (Exception e)
            {
                if (e is CustomException) throw e;
                else
                    throw new Exception(e.Message);
            }
        }
        #endregion
    }
}
