/*
 * Closes the books at a point in time. ThucHienKhoaSo records a new freezing point, optionally
 * rolls stock forward into TonKho, and then writes per-partner and per-account balances tied to
 * that point's ID. The transaction overload wraps the whole run, and the point and every row
 * written through its command share that transaction. DanhMucThoiDiemKhoaSo is the in-memory list
 * of points, built once through Instance with a unique ThoiDiem and a view sorted by time; it
 * offers lookups of the latest or earliest point, with or without the ThucHienChotSoDu flag.
 * Progress is reported through the static Notify event.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class ThoiDiemKhoaSo : DoiTuong
    {
        /// <summary>
        /// The event is static, so every subscriber receives the progress messages of every closing
        /// run; it is checked for null before each raise because nothing is required to subscribe.
        /// </summary>
        public static event NotifyHandler Notify;
        public delegate void NotifyHandler(string message);

        public DateTime ThoiDiem
        {
            get { return (DateTime)_DataRow["ThoiDiem"]; }
            set { _DataRow["ThoiDiem"] = value; }
        }

        public bool ThucHienChotSoDu
        {
            get { return (bool)_DataRow["ThucHienChotSoDu"]; }
            set { _DataRow["ThucHienChotSoDu"] = value; }
        }

        public string DienGiai
        {
            get { return (string)_DataRow["DienGiai"]; }
            set { _DataRow["DienGiai"] = value; }
        }


        /// <summary>
        /// Khởi tạo DataTable vì là DataTable riêng nên sẽ không tham chiếu đến dataSchema
        /// </summary>
        public ThoiDiemKhoaSo(DataRow dataRow) : base(dataRow)
        {
        }

        /// <summary>
        /// Runs a whole closing in one transaction: any exception triggers a rollback, and finally
        /// closes the connection.
        /// </summary>
        public static void ThucHienKhoaSo(DateTime thoiDiem, bool tinhDuTonKho, bool tinhDuTaiKhoanAll)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);

            SqlTransaction transaction = null;
            try
            {
                connection.Open();
                transaction = connection.BeginTransaction();
                SqlCommand cmd = connection.CreateCommand();
                cmd.Transaction = transaction;

                ThoiDiemKhoaSo.ThucHienKhoaSo(cmd, thoiDiem, tinhDuTonKho, tinhDuTaiKhoanAll);

                transaction.Commit();
            }
            catch (System.Exception ex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex2)
                {
                    // If the rollback itself fails while the transaction still has a connection,
                    // that failure replaces the original error as a CustomException. Otherwise the
                    // original is rethrown below: a CustomException as it is, anything else as a
                    // plain Exception with only its message.
                    if (transaction.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex2.GetType() +
                               " was encountered while attempting to roll back the transaction.");
                    }
                }

                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// Thực hiện khóa sổ tại 1 thời điểm
        /// </summary>
        /// <param name="thoiDiem">Thời điểm thực hiện khóa sổ</param>
        public static void ThucHienKhoaSo(SqlCommand cmd, DateTime thoiDiem, bool tinhDuTonKho, bool tinhDuTaiKhoanAll)
        {
            try
            {
                //Thiết lập thời điểm khóa sổ cho thời điểm này
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.NewDoiTuong();
                thoiDiemKhoaSo.ThoiDiem = thoiDiem;
                // This flag marks the point as one that freezes balances, the kind that
                // GetThoiDiemChotSoDuGanNhat and GetCacThoiDiemChotSoDu select.
                thoiDiemKhoaSo.ThucHienChotSoDu = true;
                thoiDiemKhoaSo.DienGiai = "";
                // The point is inserted before anything else because its ID is the key on every
                // stock and balance row written below.
                thoiDiemKhoaSo.InsertToDB(cmd);

                //Thời điểm ngay trước thời điểm khóa sổ
                DateTime thoiDiemKiemTraTrongKy = thoiDiem.AddSeconds(-1);

                //Thiết lập tồn kho cho thời điểm này
                if (tinhDuTonKho)
                {
                    // Runs before the balances and passes true, so stock rows already stored under
                    // this point's ID are deleted before being rewritten.
                    ThoiDiemKhoaSo.TinhDuTonKho(cmd, thoiDiem, thoiDiemKhoaSo.ID, true);
                }

                //Tính số dư các tài khoản
                string tkToTinhSoDu = "111,112,331,131,411";//Tài khoản chi tiết đến đối tượng kh, ncc
                // Balances are asked for at thoiDiem minus one second, so 00:00:00 becomes
                // 23:59:59 of the previous day. With tinhDuTaiKhoanAll, every account in
                // DanhMucTaiKhoan is processed; otherwise only accounts whose first three SoHieu
                // characters occur in tkToTinhSoDu, so "1311" qualifies through "131". In that
                // case SoHieu needs at least three characters, or Substring throws. Both branches
                // then do identical work.
                foreach (TaiKhoan tkGoc in DanhMucTaiKhoan.Instance)
                {
                    if (tinhDuTaiKhoanAll)
                    {
                        // Debt accounts get one row per partner from GetDanhMucDoiTac in
                        // SoDuTheoDoiTuong, each written under this point's ID on the shared
                        // command.
                        if (DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.CongNo).ContainsTaiKhoanID(tkGoc.ID))
                        {
                            foreach (DoiTuongNghiepVu dtnv in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                            {
                                if (ThoiDiemKhoaSo.Notify != null) ThoiDiemKhoaSo.Notify(string.Format("Đang tính công nợ TK {0} cho kho {1}", tkGoc.SoHieu, dtnv.Ma));

                                SoDuTheoDoiTuong soDuTaiKhoanDoiTuong = SoDuTheoDoiTuong.CalculateFromDB(cmd, thoiDiemKiemTraTrongKy, tkGoc.ID, dtnv.ID);
                                soDuTaiKhoanDoiTuong.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                                soDuTaiKhoanDoiTuong.InsertOrUpdate2DB(cmd);
                            }
                        }

                        //Tính số dư - tổng hợp
                        if (ThoiDiemKhoaSo.Notify != null) ThoiDiemKhoaSo.Notify(string.Format("Đang tính số dư TK {0}", tkGoc.SoHieu));

                        // Every selected account, debt or not, also gets its total balance from
                        // SoDuTaiKhoan.CalculateSoDuSauBuTru, written under the same point ID.
                        SoDuTaiKhoan soDuSauButTru = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, thoiDiemKiemTraTrongKy, tkGoc.ID);
                        soDuSauButTru.TaiKhoanID = tkGoc.ID;
                        soDuSauButTru.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                        soDuSauButTru.InsertOrUpdate2DB(cmd);
                    }
                    else if (tkToTinhSoDu.Contains(tkGoc.SoHieu.Substring(0, 3)))
                    {
                        if (DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.CongNo).ContainsTaiKhoanID(tkGoc.ID))
                        {
                            foreach (DoiTuongNghiepVu dtnv in DanhMucDoiTuongNghiepVu.GetDanhMucDoiTac())
                            {
                                if (ThoiDiemKhoaSo.Notify != null) ThoiDiemKhoaSo.Notify(string.Format("Đang tính công nợ TK {0} cho kho {1}", tkGoc.SoHieu, dtnv.Ma));

                                SoDuTheoDoiTuong soDuTaiKhoanDoiTuong = SoDuTheoDoiTuong.CalculateFromDB(cmd, thoiDiemKiemTraTrongKy, tkGoc.ID, dtnv.ID);
                                soDuTaiKhoanDoiTuong.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                                soDuTaiKhoanDoiTuong.InsertOrUpdate2DB(cmd);
                            }
                        }
                        //Tính số dư - tổng hợp
                        if (ThoiDiemKhoaSo.Notify != null) ThoiDiemKhoaSo.Notify(string.Format("Đang tính số dư TK {0}", tkGoc.SoHieu));

                        SoDuTaiKhoan soDuSauButTru = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, thoiDiemKiemTraTrongKy, tkGoc.ID);
                        soDuSauButTru.TaiKhoanID = tkGoc.ID;
                        soDuSauButTru.ThoiDiemKhoaSoID = thoiDiemKhoaSo.ID;
                        soDuSauButTru.InsertOrUpdate2DB(cmd);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Rolls stock forward for each warehouse, from the latest earlier freezing point up to
        /// thoiDiem, and stores the nonzero quantities under thoiDiemKhoaSoID. The lookup passes
        /// thoiDiem minus one minute, and the extra second inside it makes the cutoff thoiDiem
        /// minus 59 seconds, so the point being created at thoiDiem itself is never chosen.
        /// </summary>
        public static void TinhDuTonKho(SqlCommand cmd, DateTime thoiDiem, Guid thoiDiemKhoaSoID, bool deleteOldValue)
        {
            // With no earlier freezing point there is nothing to roll forward from: it stops, as the
            // other stock routines do, before the old stock is deleted.
            ThoiDiemKhoaSo thoiDiemKhoaSoGanNhatTruoc = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(thoiDiem.AddMinutes(-1));
            if (thoiDiemKhoaSoGanNhatTruoc == null) throw new CustomException("Không có thời điểm khóa sổ trước " + thoiDiem.ToString());

            // The delete removes every stock row already stored for this point, including
            // zero-quantity items that the loop below will not write again.
            if (deleteOldValue)
                CommonLib.RunSQLNonQueryNoShowError(string.Format("DELETE FROM TonKho WHERE ThoiDiemKhoaSoID = '{0}'", thoiDiemKhoaSoID));

            foreach (Kho kho in DanhMucKho.Instance)
            {
                int countLap = 0;

                // From that point's stock, not from the point of thoiDiem itself (GetTonKhoNhanh
                // would start from the nearest point at or before thoiDiem, this one).
                DataTable dtVatTu = TonKho.GetTonKhoNhanhTuThoiDiemDauDenThoiDiemCuoi(thoiDiemKhoaSoGanNhatTruoc.ThoiDiem, thoiDiem, thoiDiemKhoaSoGanNhatTruoc.ThoiDiem, kho.ID, true, "1=1");

                // Each row's ID must be found in DanhMucVatTuHangHoa, because vattu.ID is read
                // without a check.
                foreach (DataRow pr in dtVatTu.Rows)
                {
                    VatTuHangHoa vattu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)pr["ID"]);
                    TonKho tonKho = new TonKho();
                    decimal donGiaVon = CommonLib.ConvertToDecimal(pr["DonGiaVon"]);
                    decimal soLuongTon = CommonLib.ConvertToDecimal(pr["SoLuongTon"]);
                    // Value = quantity in stock × average cost price (the query's ThanhTienVon).
                    // For example, 10 × 6.6 gives 66.
                    decimal thanhTien = soLuongTon * donGiaVon;

                    // Zero quantities are skipped, which also keeps the divisions below from
                    // dividing by zero; negative quantities are still written. DonGia and
                    // ThanhTien are derived back from the value: 3 × 2.5 gives ThanhTien 7.5 and
                    // DonGia 2.5.
                    if (soLuongTon != 0)
                    {
                        tonKho.KhoID = kho.ID;
                        tonKho.VatTuHangHoaID = vattu.ID;
                        tonKho.SoLuong = soLuongTon;
                        tonKho.DonGia = thanhTien / soLuongTon;
                        tonKho.ThanhTien = (thanhTien / soLuongTon) * soLuongTon;
                        tonKho.ThoiDiemKhoaSoID = thoiDiemKhoaSoID;
                        tonKho.InsertOrUpdate2DB(cmd);
                    }
                    // The counter moves for every row, written or skipped, so the progress message
                    // ends at the row count, for example [40/40].
                    countLap = countLap + 1;
                    if (ThoiDiemKhoaSo.Notify != null) ThoiDiemKhoaSo.Notify(string.Format("Đang tính tồn kho kho {0} [{1}/{2}]", kho.Ma, countLap, dtVatTu.Rows.Count));
                }
            }
        }
    }

    public class DanhMucThoiDiemKhoaSo : DanhMucDoiTuong, IEnumerable
    {
        #region Instance
        private static DanhMucThoiDiemKhoaSo _Instance;
        /// <summary>
        /// Chỉ lấy phiên bản đầu tiên của class, không thay đổi gì vào instance
        /// </summary>
        public static DanhMucThoiDiemKhoaSo Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // The unique constraint allows one point per exact ThoiDiem in the loaded
                    // table, and the default view is sorted ascending by time, which the indexer
                    // and the enumerator follow.
                    _Instance = new DanhMucThoiDiemKhoaSo();
                    //Tạo ràng buộc
                    UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["ThoiDiem"]);
                    _Instance.DataTable.Constraints.Add(uniqueConstraint);
                    //Tạo database view và tạo chỉ số
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ThoiDiem";
                }

                return _Instance;
            }
        }
        #endregion
        /// <summary>
        /// Uses the same positional walk as DanhMucStore's enumerator, yielding ThoiDiemKhoaSo
        /// wrappers over the view's rows.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                if (this._Position < _Dstk.DataView.Count - 1)
                {
                    this._Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            public void Reset()
            {
                this._Position = -1;
            }
            public object Current
            {
                get { return new ThoiDiemKhoaSo(_Dstk.DataView[this._Position].Row); }
            }
        }

        public override string TableName
        {
            get { return "ThoiDiemKhoaSo"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new DanhMucThoiDiemKhoaSo.TokenEnumerator(this);
        }

        public ThoiDiemKhoaSo this[int index]
        {
            get
            {
                if (0 <= index && index < this.Count)
                {
                    return new ThoiDiemKhoaSo(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public ThoiDiemKhoaSo NewDoiTuong()
        {
            // Always takes the row from Instance's table, even when called on a filtered list such
            // as the one GetCacThoiDiemChotSoDu returns; the row is not added to the table.
            return new ThoiDiemKhoaSo(DanhMucThoiDiemKhoaSo.Instance.DataTable.NewRow());
        }

        public ThoiDiemKhoaSo GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] dataRows = this.GetDataRows(property, value);
                if (dataRows.Length > 0)
                    return new ThoiDiemKhoaSo(dataRows[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetThoiDiemKhoaSoGanNhat(DateTime dateTime)
        {
            try
            {
                // Returns the latest point at or before dateTime plus one second, or null when
                // none qualifies. With points at 09:00:00 and 10:00:00, a dateTime of 09:59:59
                // still returns the 10:00:00 point, while 09:59:58 returns the 09:00:00 one.
                DataRow[] dataRows = this.DataTable.Select(string.Format("ThoiDiem <= '{0}'", dateTime.AddSeconds(1)), "ThoiDiem DESC");
                if (dataRows.Length == 0)
                {
                    return null;
                }
                return new ThoiDiemKhoaSo(dataRows[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetThoiDiemChotSoDuGanNhat(DateTime dateTime)
        {
            try
            {
                // Applies the same one-second tolerance, limited to points flagged
                // ThucHienChotSoDu; TinhDuTonKho uses this to find its stock starting point.
                DataRow[] dataRows = this.DataTable.Select(string.Format("ThucHienChotSoDu = 1 AND ThoiDiem <= '{0}'", dateTime.AddSeconds(1)), "ThoiDiem DESC");
                if (dataRows.Length == 0)
                {
                    return null;
                }
                return new ThoiDiemKhoaSo(dataRows[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetThoiDiemChotSoDuDauTien()
        {
            try
            {
                // This lookup and the three around it query this.DataTable directly, so a filter
                // on the list's DataView does not apply; the sort order alone picks the earliest
                // or latest row.
                DataRow[] dataRows = this.DataTable.Select("ThucHienChotSoDu = 1", "ThoiDiem");
                if (dataRows.Length == 0)
                {
                    return null;
                }
                return new ThoiDiemKhoaSo(dataRows[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetThoiDiemKhoaSoCuoiCung()
        {
            try
            {
                // "1 = 1" selects every row, so only the sort decides: descending here gives the
                // latest point, and the ascending sort in the next method gives the earliest.
                DataRow[] dataRows = this.DataTable.Select("1 = 1", "ThoiDiem DESC");
                if (dataRows.Length == 0)
                {
                    return null;
                }
                return new ThoiDiemKhoaSo(dataRows[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetThoiDiemKhoaSoDauTien()
        {
            try
            {
                DataRow[] dataRows = this.DataTable.Select("1 = 1", "ThoiDiem");
                if (dataRows.Length == 0)
                {
                    return null;
                }
                return new ThoiDiemKhoaSo(dataRows[0]);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public ThoiDiemKhoaSo GetByID(Guid objID)
        {
            try
            {
                return this.GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Chuyển đến danh mục phiên bản đầu tiên
        /// </summary>
        /// <returns></returns>
        public static DanhMucThoiDiemKhoaSo GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucThoiDiemKhoaSo GetCacThoiDiemChotSoDu()
        {
            try
            {
                DanhMucThoiDiemKhoaSo ret = new DanhMucThoiDiemKhoaSo();
                // Returns a separate list whose view covers only the flagged points of Instance's
                // table, oldest first; its enumerator and indexer follow that view.
                ret.DataView = new DataView(DanhMucThoiDiemKhoaSo.Instance.DataTable, "ThucHienChotSoDu = 1", "ThoiDiem", DataViewRowState.CurrentRows);
                return ret;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
