/*
 * Prints vouchers and loads or recomputes their related data for the partial ChungTu class.
 * PrintChungTu reads the voucher type code from LoaiChungTuID and, for some types, the current
 * store's name, then hands off to one layout method. The print methods here fill a DataSet from
 * stored procedures, bind it to a report, open a preview form and return false on failure instead
 * of throwing. The load methods come in pairs: the parameterless version opens its own connection,
 * turns SqlException into CustomException and delegates to an overload taking an SqlCommand, so
 * several steps can share one command. UpdateGiaVon2DB and UpdateTyGia2DB reload the voucher's
 * lines through that command, rebuild the totals and then call UpdateAndGhiSo on the same command.
 */
using System;
using GeneralLibs;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace Vouchers
{
    public partial class ChungTu
    {
        #region Phieu Mau 01
        /// <summary>
        /// Returns the chosen layout's result. GiayBaoCo, any type code not listed, and stock
        /// receipts or issues when Config.StoreID is 0 or negative all end in false. Store-specific
        /// variants are picked by markers in the store name, tested in a fixed order so the first
        /// match decides.
        /// </summary>
        public virtual bool PrintChungTu()
        {
            Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID);
            switch (loaiChungTu.Ma)
            {
                case "PhieuChi":
                    return PrintChungTuPhieuChi();
                case "PhieuThu":
                    return PrintChungTuPhieuThu();
                case "GiayBaoNo":
                    return PrintChungTuGiayBaoNo();
                case "GiayBaoCo":
                    // This type has no layout here, so the break leads to the final return false.
                    break;
                case "PhieuNhapKho":
                    int tmpStoreID = Config.StoreID;
                    // With no store configured, receipt and issue printing return false. The
                    // transfer and invoice cases below fall back to their standard layout instead.
                    if (Config.StoreID > 0)
                        return PrintChungTuPhieuNhapKho();
                    break;
                case "PhieuXuatKho":
                    tmpStoreID = Config.StoreID;
                    if (Config.StoreID > 0)
                        return PrintChungTuPhieuXuatKho();
                    break;
                case "PhieuChuyenKho":
                    tmpStoreID = Config.StoreID;
                    if (Config.StoreID > 0)
                    {
                        Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // The store name is upper-cased before Contains, so the marker matches
                        // however the name is cased.
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                            return PrintChungTuPhieuChuyenKho_ValraRel2013();
                        else
                            return PrintChungTuPhieuChuyenKho();
                    }
                    else
                        return PrintChungTuPhieuChuyenKho();
                case "PhieuDatHang":
                    return PrintChungTuPhieuDatHang();
                case "PhieuKiemKe":
                    return PrintChungTuPhieuKiemKe();
                case "HoaDonBanHang":
                    tmpStoreID = Config.StoreID;
                    if (Config.StoreID > 0)
                    {
                        // Sales invoices test the store through DanhMucStore.CheckStoreName rather
                        // than through the GetByStoreID name lookup used for transfers and retail
                        // invoices.
                        if (Lists.DanhMucStore.CheckStoreName("KHAITHUE"))
                            return PrintChungTuHoaDonBanHang_KhaiThue();
                        else
                            return PrintChungTuHoaDonBanHang();
                    }
                    else
                        return PrintChungTuHoaDonBanHang();
                case "HoaDonBanDichVu":
                    return PrintChungTuHoaDonBanDichVu();
                case "HoaDonMuaHang":
                    tmpStoreID = Config.StoreID;
                    if (Config.StoreID > 0)
                    {
                        // This marker is tested before the two on the next test, so a store
                        // matching both gets the _KhaiThue layout.
                        if (Lists.DanhMucStore.CheckStoreName("KHAITHUE"))
                            return PrintChungTuHoaDonMuaHang_KhaiThue();
                        if (Lists.DanhMucStore.CheckStoreName("QUAMEVIA") || Lists.DanhMucStore.CheckStoreName("FENVIZA"))
                            return PrintChungTuHoaDonMuaHang_Custom();
                        else
                            return PrintChungTuHoaDonMuaHang();
                    }
                    else
                        return PrintChungTuHoaDonMuaHang();
                case "HoaDonMuaDichVu":
                    return PrintChungTuHoaDonMuaDichVu();
                case "HangMuaTraLai":
                    return PrintChungTuHangMuaTraLai();
                case "HangBanTraLai":
                    return PrintChungTuHangBanTraLai();
                case "PhieuKeToan":
                    return PrintChungTuPhieuKeToan();
                case "PhieuBuTruCongNo":
                    return PrintChungTuPhieuBuTruCongNo();
                // These two types reuse the PrintChungTuPhieuKeToan layout, as PhieuKeToan itself
                // does.
                case "PhieuKetChuyenTuDong":
                    return PrintChungTuPhieuKeToan();
                case "PhieuKhauHao":
                    return PrintChungTuPhieuKeToan();
                // Retail printing from here passes false; PrintHĐBLQuaCrystalReport passes true to
                // the same layout methods.
                case "HoaDonBanLe":
                    tmpStoreID = Config.StoreID;
                    if (Config.StoreID > 0)
                    {
                        Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // The VALRAREL test comes before the others, so it wins when a name contains
                        // several markers.
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                            return PrintChungTuHoaDonBanLe_ValraRel2013(false);
                        // After the first test the chain is if/else-if, so exactly one layout
                        // runs. A store matching no marker gets the default retail layout.
                        if (store.Ten.ToUpper().Contains("QUAMEVIA"))
                            return PrintChungTuHoaDonBanLe(false);
                        else if (store.Ten.ToUpper().Contains("WELLEREN"))
                            return PrintChungTuHoaDonBanLe_WelleRen2016(false);
                        else if (store.Ten.ToUpper().Contains("KHAITHUE"))
                            return PrintChungTuHoaDonBanLe_KhaiThue_HoGiaDinh(false);
                        else
                            return PrintChungTuHoaDonBanLe(false);
                    }
                    else
                        return PrintChungTuHoaDonBanLe(false);
            }
            // Reached only through the break cases above and through any type code the switch does
            // not list.
            return false;
        }
        #endregion

        #region Phieu Mau 02
        /// <summary>
        /// Prints the secondary layouts chosen by the description string. The two MauPhu layouts
        /// return their own result only when the original-voucher condition holds; the ValraRel2013
        /// layouts print, but this method still returns false for them.
        /// </summary>
        public virtual bool PrintNhungChungTuDacBiet(string description)
        {
            Lists.LoaiChungTu loaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID);
            switch (description)
            {
                case "PrintChungTuHoaDonBanHangMauPhu":
                    // The sales-invoice secondary layout needs ChungTuGocID set. When it is
                    // Guid.Empty the case breaks and false is returned.
                    if (ChungTuGocID != Guid.Empty)
                        return PrintChungTuHoaDonBanHangMauPhuTuPhieuXuatKho();
                    break;
                case "PhieuXuatKhoMauPhu":
                    // The delivery secondary layout has the opposite rule: it prints only for a
                    // voucher without a ChungTuGocID.
                    if (ChungTuGocID == Guid.Empty)
                        return PrintChungTuPhieuXuatKhoMauPhu();
                    break;
                case "PhieuNhapKho_TralaiHang_ValraRel2013":
                    // The call's outcome is not passed on; the method still reaches return false
                    // below.
                    PrintChungTuPhieuNhapKho_TraLaiHang_ValraRel2013();
                    break;
                case "PhieuNhapKho_ChuyenKho_ValraRel2013":
                    PrintChungTuPhieuNhapKho_ChuyenKho_ValraRel2013();
                    break;
                case "PhieuXuatKho_ChuyenKho_ValraRel2013":
                    PrintChungTuPhieuXuatKho_ChuyenKho_ValraRel2013();
                    break;
                case "PhieuXuatKho_TralaiHang_ValraRel2013":
                    PrintChungTuPhieuXuatKho_TraLaiHang_ValraRel2013();
                    break;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Prints the retail invoice through the Crystal Reports path (argument true). Unlike
        /// PrintChungTu, there is no VALRAREL branch here.
        /// </summary>
        public virtual bool PrintHĐBLQuaCrystalReport()
        {
            int tmpStoreID = Config.StoreID;
            // Uses the same marker order as the retail case in PrintChungTu but without its first
            // test, so a store matching only that marker gets the default retail layout here.
            if (Config.StoreID > 0)
            {
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                if (store.Ten.ToUpper().Contains("QUAMEVIA"))
                    return PrintChungTuHoaDonBanLe(true);
                else if(store.Ten.ToUpper().Contains("WELLEREN"))
                    return PrintChungTuHoaDonBanLe_WelleRen2016(true);
                else if (store.Ten.ToUpper().Contains("KHAITHUE"))
                    return PrintChungTuHoaDonBanLe_KhaiThue_HoGiaDinh(true);
                else
                    return PrintChungTuHoaDonBanLe(true);
            }
            else
                return PrintChungTuHoaDonBanLe(true);
        }



        /// <summary>
        /// Prints the retail invoice on A4 for the stores that ask for it. The program has no A4 retail
        /// layout of its own, so the invoice goes through the same Crystal path as PrintHĐBLQuaCrystalReport.
        /// </summary>
        public virtual bool PrintHĐBLQuaCrystalReportA4()
        {
            return PrintHĐBLQuaCrystalReport();
        }

        /// <summary>
        /// Prints the retail receipt for a foreign customer (argument true: through Crystal). The program's
        /// retail layouts carry one set of labels, so this is the standard receipt.
        /// </summary>
        public virtual bool PrintHĐBL_ForeignLanguge(bool quaCrystalReport)
        {
            // The flag is passed straight through. No store-name routing happens here, unlike the
            // other retail entry points.
            return PrintChungTuHoaDonBanLe(quaCrystalReport);
        }

        #region Method

        /// <summary>
        /// Load khoan muc theo chungtuid, loaichungtuid
        /// </summary>
        public void LoadKhoanMuc()
        {
            // Reloads this voucher's lines into _DanhSachKhoanMuc by ChungTuID and LoaiChungTuID
            // with the flag true. UpdateGiaVon2DB retries with false when this yields no lines.
            _DanhSachKhoanMuc.LoadFromDB(ChungTuID, LoaiChungTuID,true);
        }

        /// <summary>
        /// Same load run through the caller's command, so it shares that command's connection with
        /// the caller's other steps.
        /// </summary>
        public void LoadKhoanMuc(SqlCommand cmd)
        {
            _DanhSachKhoanMuc.LoadFromDB(cmd, ChungTuID, LoaiChungTuID, true);
        }

        /// <summary>
        /// Opens its own connection and delegates to the SqlCommand overload. SQL errors become
        /// CustomException carrying GetSqlExceptionMessage text, and a CustomException passes
        /// through. Anything else is rethrown with the method name prefixed to its message. The
        /// connection is closed in finally whether or not loading succeeded.
        /// </summary>
        public void LoadDanhSachChungTuPhuThuoc()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                LoadDanhSachChungTuPhuThuoc(cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception("Lỗi khi ChungTu.LoadDanhSachChungTuPhuThuoc()" + ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Dependent vouchers are those whose ChungTuGocID equals this ChungTuID. For a voucher
        /// without an ID, the query with WHERE 1 = 0 still runs, so the list is reloaded with the
        /// table's columns and no rows.
        /// </summary>
        public void LoadDanhSachChungTuPhuThuoc(SqlCommand cmd)
        {
            if (ChungTuID != Guid.Empty)
                _DanhSachChungTuPhuThuoc.LoadFromDB(cmd, string.Format("SELECT * FROM ChungTu WHERE ChungTuGocID = '{0}'", ChungTuID));
            else
                _DanhSachChungTuPhuThuoc.LoadFromDB(cmd, string.Format("SELECT * FROM ChungTu WHERE 1 = 0", ChungTuID));
        }

        /// <summary>
        /// Same wrapper pattern as LoadDanhSachChungTuPhuThuoc; only the delegate and the method
        /// name in the wrapped message differ.
        /// </summary>
        public void LoadDanhSachChungTuLienQuan()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                LoadDanhSachChungTuLienQuan(cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception("Lỗi khi ChungTu.LoadDanhSachChungTuLienQuan()" + ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        public void LoadDanhSachChungTuLienQuan(SqlCommand cmd)
        {
            // Related vouchers are those whose ChungTuLienQuanID is this voucher's ID. Unlike the
            // dependent list, there is no separate path when ChungTuID is Guid.Empty.
            _DanhSachChungTuLienQuan.LoadFromDB(cmd, string.Format("SELECT * FROM ChungTu WHERE ChungTuLienQuanID = '{0}'", ChungTuID));
        }
        public KhoanMucChungTu CreateNewKhoanMucChungTu()
        {
            // DataTable.NewRow gives a row with the table's schema and defaults but does not add
            // it to the table. The new line is therefore not part of _DanhSachKhoanMuc until it is
            // added elsewhere.
            KhoanMucChungTu kmct = new KhoanMucChungTu(_DanhSachKhoanMuc.DataTable.NewRow());
            return kmct;
        }

        /// <summary>
        /// UpdateGiaVon2DB
        /// </summary>
        public void UpdateGiaVon2DB(SqlCommand cmd)
        {
            // Reloads the lines on cmd, then rebuilds totals by voucher type. The totals are
            // zeroed first for every type, so for a type the switch does not list the call leaves
            // SoTienNT and SoTienQD at zero.
            LoadKhoanMuc(cmd);
            this.SoTienNT = 0;
            this.SoTienQD = 0;
            Lists.LoaiChungTu loaiCT = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID);
            KhoanMucChungTu kmct;
            switch (loaiCT.Ma)
            {
                case "PhieuXuatKho":
                    // If the load with true found no lines, a second load with false is tried
                    // before summing. If both loads return no lines, the totals stay 0.
                    if (_DanhSachKhoanMuc.Count == 0)
                        _DanhSachKhoanMuc.LoadFromDB(cmd, ChungTuID, LoaiChungTuID, false);
                    foreach (KhoanMucChungTu kmChungTu in _DanhSachKhoanMuc)
                    {
                        // Example: lines with Value3 of 120,000 and 80,000 give SoTienNT 200,000.
                        // With TyGiaThucTe 1, SoTienQD is 200,000; at rate 2 it becomes 400,000.
                        SoTienNT += kmChungTu.Value3;
                    }
                    SoTienQD = SoTienNT * TyGiaThucTe;
                    UpdateAndGhiSo(cmd);
                    break;
                case "PhieuChuyenKho":
                    if (_DanhSachKhoanMuc.Count == 0)
                        _DanhSachKhoanMuc.LoadFromDB(cmd, ChungTuID, LoaiChungTuID, false);
                    foreach (KhoanMucChungTu kmChungTu in _DanhSachKhoanMuc)
                    {
                        SoTienNT += kmChungTu.Value3;
                    }
                    SoTienQD = SoTienNT * TyGiaThucTe;
                    // The receipt vouchers depending on this transfer are loaded after its own
                    // total is set, so their lines can be aligned with it.
                    LoadDanhSachChungTuPhuThuoc(cmd);
                    foreach (ChungTu ct in DanhSachChungTuPhuThuoc)
                    {
                        ct.LoadKhoanMuc(cmd);
                        // Only dependents whose type code is PhieuNhapKho are changed; dependents
                        // of other types are just loaded.
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(ct.LoaiChungTuID).Ma == "PhieuNhapKho")
                        {
                            // Each receipt line whose KhoanMucChungTuGocID points to a line of this
                            // transfer takes that line's values, with Value4 set to its Value3.
                            foreach (KhoanMucChungTu kmChungTu in DanhSachKhoanMuc)
                            {
                                // Every receipt line is compared with every transfer line, so n
                                // transfer lines and m receipt lines mean n×m checks. Several
                                // receipt lines pointing to the same transfer line all take its
                                // values. Receipt lines that match no transfer line keep theirs.
                                foreach (KhoanMucChungTu kmNhap in ct.DanhSachKhoanMuc)
                                {
                                    kmct = kmNhap;
                                    if (kmct.KhoanMucChungTuGocID != kmChungTu.KhoanMucChungTuID)
                                        continue;
                                    kmct.VatTuHangHoa1ID = kmChungTu.VatTuHangHoa1ID;
                                    kmct.Value1 = kmChungTu.Value1;
                                    kmct.Value2 = kmChungTu.Value2;
                                    kmct.Value3 = kmChungTu.Value3;
                                    kmct.Value4 = kmChungTu.Value3;
                                    kmct.Text5 = kmChungTu.Text5;
                                    kmct.ThuTuKhoanMucTrongChungTu = kmChungTu.ThuTuKhoanMucTrongChungTu;
                                }
                            }
                            // The receipt total is rebuilt from all its lines, changed or not, at
                            // the receipt's own rate. Example: lines of 50 and 70 at rate 1 give
                            // SoTienNT and SoTienQD 120.
                            ct.SoTienNT = 0;
                            foreach (KhoanMucChungTu kmNhap in ct.DanhSachKhoanMuc)
                            {
                                ct.SoTienNT += kmNhap.Value3;
                            }
                            ct.SoTienQD = ct.SoTienNT * ct.TyGiaThucTe;
                        }
                    }
                    // Only this voucher is passed to UpdateAndGhiSo. The dependents' new line
                    // values and totals are set on the objects held in DanhSachChungTuPhuThuoc.
                    UpdateAndGhiSo(cmd);
                    break;
                case "HoaDonBanHang":
                case "HangMuaTraLai":
                    // No total is rebuilt for these two types. Dependents are loaded first so that
                    // DinhKhoanButToan, running on the same command, sees the current dependent
                    // list.
                    LoadDanhSachChungTuPhuThuoc(cmd);
                    DinhKhoanButToan(cmd);
                    break;
            }
        }

        public void UpdateTyGia2DB(SqlCommand cmd)
        {
            // Only cash and bank vouchers get a recomputed SoTienQD; for other types the call just
            // reloads the lines.
            LoadKhoanMuc(cmd);
            Lists.LoaiChungTu loaiCT = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID);

            switch (loaiCT.Ma)
            {
                case "PhieuChi":
                case "PhieuThu":
                case "GiayBaoNo":
                case "GiayBaoCo":
                    // SoTienNT is left as it is; only the converted amount is rebuilt before
                    // UpdateAndGhiSo.
                    this.SoTienQD = 0;
                    foreach (DataRow kmChungTu in DanhSachKhoanMuc.DataTable.Rows)
                    {
                        // Only lines with an account and a positive Value1 count. Example: lines
                        // (account set, Value1 100, Value2 2,350,000) and (account set, Value1 0,
                        // Value2 500) give SoTienQD 2,350,000. Value1 is cast straight to decimal,
                        // so a DBNull there on a line with an account throws InvalidCastException.
                        if (kmChungTu["TaiKhoan1ID"] != DBNull.Value && (decimal)kmChungTu["Value1"] > 0)
                        {
                            this.SoTienQD += (decimal)kmChungTu["Value2"];
                        }
                    }
                    UpdateAndGhiSo(cmd);
                    break;
            }
        }
        #endregion

        #region Construct
        /// <summary>
        /// Returns the voucher created by a freshly loaded DanhSachChungTu. Its type is not set
        /// here; the overload below sets it.
        /// </summary>
        public static ChungTu CreateNew()
        {
            DanhSachChungTu ds = new DanhSachChungTu();
            ds.LoadFromDB(string.Format("SELECT * FROM ChungTu WHERE ChungTuID = '{0}'", Guid.Empty));
            ChungTu ctu = ds.CreateNew();
            return ctu;
        }
        public static ChungTu CreateNew(Guid loaiChungTuID)
        {
            DanhSachChungTu ds = new DanhSachChungTu();
            ds.LoadFromDB(string.Format("SELECT * FROM ChungTu WHERE ChungTuID = '{0}'", Guid.Empty));
            ChungTu ctu = ds.CreateNew(); ;
            // Same construction as the parameterless overload, with LoaiChungTuID assigned after
            // creation.
            ctu.LoaiChungTuID = loaiChungTuID;
            return ctu;
        }
        #endregion

        #region check chung tu dang duoc sua boi ai
        public void CheckBeingEditedByOtherUser()
        {
            // This warns only while the voucher is being modified by another user. The SupAdmin
            // check is case-sensitive, while QUANLY and GALDANEX are compared after upper-casing.
            if (this.State == ChungTuState.Modifying && LastEditByUserID != Guid.Empty && LastEditByUserID != CustomSecurity.User.CurUser.ID
                && (CustomSecurity.User.CurUser.UserName != "SupAdmin" && CustomSecurity.User.CurUser.UserName.ToUpper() != "QUANLY" && CustomSecurity.User.CurUser.UserName.ToUpper() != "GALDANEX"))
            {
                // The message names the last editor by looking LastEditByUserID up in UserList. It
                // is raised as GeneralUserError, so the caller's flow stops at this check.
                string msg = string.Format("Chứng từ này đang được sửa bởi {0}", CustomSecurity.UserList.Instance.GetByID(LastEditByUserID).UserName);
                throw new CustomException(msg, ExceptionType.GeneralUserError);
            }
        }
        #endregion

        /// <summary>
        /// Writes each row's So into SoKhongKemSoMay, after CutSoMayWithOutSoChungTu trims it when
        /// StartWithSoMay reports a prefix. Rows need So and ChungTuID columns. Each row is its own
        /// UPDATE with no transaction, so a failure leaves the earlier rows updated. An empty table
        /// opens and closes the connection and changes nothing.
        /// </summary>
        public void UpdateFieldSoKhongKemSoMayIsNull(DataTable dtNeedToUpdate)
        {
            // The FENVIZAKHAITHUE store keeps its voucher numbers unchanged.
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Equals("FENVIZAKHAITHUE"))
                return;

            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlDataAdapter da = new SqlDataAdapter();
                SqlCommand cmd = cnn.CreateCommand();
                foreach (DataRow dr in dtNeedToUpdate.Rows)
                {
                    string soGoc = dr["So"].ToString();
                    if (CommonLib.StartWithSoMay(soGoc))
                        soGoc = CommonLib.CutSoMayWithOutSoChungTu(soGoc);
                    cmd.CommandText = "UPDATE ChungTu SET SoKhongKemSoMay = @SoKhongKemSoMay WHERE ChungTuID = @ChungTuID";
                    // One command serves every row, so its parameters are cleared each time;
                    // otherwise the previous row's parameters would remain in the collection.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@SoKhongKemSoMay", soGoc);
                    cmd.Parameters.AddWithValue("@ChungTuID", dr["ChungTuID"]);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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

        #region Experct Data
        /// <summary>
        /// Runs the check below on its own connection with the usual exception mapping. True means
        /// no mismatch of 1000 or more was found.
        /// </summary>
        public bool CheckSumDinhKhoanButToan() //TT 133 - C131/C331
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                return CheckSumDinhKhoanButToan(cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        public bool CheckSumDinhKhoanButToan(SqlCommand cmd) //TT 133 - C131/C331
        {
            try
            {
                // Sums this voucher's ButToan amounts on accounts with SoHieu 131 or 331, on
                // either side, and compares the sum with SoTienNT. A row comes back only when they
                // differ by at least 1000. Example: SoTienNT 10,000,000 against 9,999,500 posted
                // is a gap of 500, so no row and true; against 9,990,000 the gap is 10,000, so
                // false. The inner join on ThueSuat means a voucher whose ThueSuat1ID matches no
                // tax rate returns no row and passes.
                cmd.CommandText = string.Format(@"SELECT ChungTuID, So, SoTienNT, SUM(GiaTri) GhiCongNo, SoTienNT - SUM(GiaTri) 'SaiSo'   
FROM(  
SELECT A.ChungTuID, A.So, B.NgayGhiSo, A.SoTienNT, B.GiaTri, D.MucThueSuat  
FROM ChungTu A INNER JOIN ButToan B ON A.ChungTuID = B.ChungTuID  
	INNER JOIN TaiKhoan C ON (C.ID = B.TaiKhoanCoID OR C.ID = B.TaiKhoanNoID) 
	INNER JOIN ThueSuat D ON D.ID = A.ThueSuat1ID  
WHERE C.SoHieu IN ('131', '331') AND B.ChungTuID = '{0}' 
GROUP BY A.ChungTuID, A.So, B.NgayGhiSo, A.SoTienNT ,B.GiaTri, D.MucThueSuat  
) as tblFaileInPhaiThu  
GROUP BY tblFaileInPhaiThu.ChungTuID, tblFaileInPhaiThu.So,SoTienNT  
HAVING SoTienNT != SUM(GiaTri) AND ABS(SoTienNT - SUM(GiaTri)) >= 1000 -- Sai 1000 mới check  
", ChungTuID);
                // The reader is closed on both branches before returning, so cmd can run another
                // query afterwards.
                var reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    reader.Close();
                    return false;
                }
                else reader.Close();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            // Reached only when the query returned no row.
            return true;
        }
        #endregion
        /// <summary>
        /// Returns the distinct DienGiai texts of vouchers whose DoiTuongNghiepVu1ID is the given
        /// ID. Any exception, including a failed open, yields null rather than a throw, so callers
        /// must test for null.
        /// </summary>
        public DataTable GetListCommentByDoiTuongNghiepVuID(Guid doiTuongNghiepVuID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandText = string.Format(@"SELECT DISTINCT DienGiai FROM ChungTu 
WHERE DoiTuongNghiepVu1ID = '{0}'", doiTuongNghiepVuID);
                cmd.CommandType = CommandType.Text;
                SqlDataAdapter daDataTable = new SqlDataAdapter();
                daDataTable.SelectCommand = cmd;
                DataTable dtResult = new DataTable();
                daDataTable.Fill(dtResult);
                return dtResult;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// With isChungTuGoc true, counts lines in any voucher whose ChungTuLienQuanID is the given
        /// ID; with false, counts the voucher's own lines. A null or empty result gives 0. Any
        /// exception is rethrown as a plain Exception with the same message.
        /// </summary>
        public static int CountKhoanMucChungTuInDB(Guid ChungTuID, bool isChungTuGoc)
        {
            try
            {
                int soChungTu = 0;
                string sql = "";
                if (isChungTuGoc)
                    sql = string.Format("SELECT COUNT (*) SoChungTu FROM KhoanMucChungTu WHERE ChungTuLienQuanID = '{0}'", ChungTuID);
                else
                    sql = string.Format("SELECT COUNT (*) SoChungTu FROM KhoanMucChungTu WHERE ChungTuID = '{0}'", ChungTuID);
                DataTable dtResult = CommonLib.GetDataBySql(sql);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    soChungTu = CommonLib.convertInt(dtResult.Rows[0]["SoChungTu"]);
                }
                return soChungTu;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Posts one ButToan per line using the header's date, object, TaiKhoan1ID, currency and
        /// rate, together with the line's TaiKhoan1ID, Value1 as the amount, and its VuViec1ID and
        /// YeuToChiPhi1ID.
        /// </summary>
        private void GhiSoButToanPhieuThu(SqlCommand cmd)
        {
            // When no lines are loaded, they are filled through LoadKhoanMuc(), which does not
            // take cmd.
            if (_DanhSachKhoanMuc.Count <= 0)
                LoadKhoanMuc();
            if (Lists.DanhMucTienTe.Instance.GetByID(TienTeID).LaTienHoachToan)
            {
                foreach (KhoanMucChungTu kmct in _DanhSachKhoanMuc)
                {
                    Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID,
                                              kmct.KhoanMucChungTuID, this.DoiTuongNghiepVu1ID,
                                              this.TaiKhoan1ID, kmct.TaiKhoan1ID,
                                              this.TienTeID, this.TyGiaThucTe, kmct.Value1,
                                              this.DienGiai, kmct.VuViec1ID, kmct.YeuToChiPhi1ID);
                }
            }
            else
            {
                foreach (KhoanMucChungTu kmct in _DanhSachKhoanMuc)
                {
                    Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID,
                                              kmct.KhoanMucChungTuID, this.DoiTuongNghiepVu1ID,
                                              this.TaiKhoan1ID, kmct.TaiKhoan1ID,
                                              this.TienTeID, this.TyGiaThucTe, kmct.Value1,
                                              this.DienGiai, kmct.VuViec1ID, kmct.YeuToChiPhi1ID);
                }

            }
        }

        /// <summary>
        /// Fills company data and receipt details into an untyped DataSet, derives the display
        /// fields and opens a preview. Any exception, including ones from the derivation, makes it
        /// return false.
        /// </summary>
        public bool PrintChungTuPhieuThu()
        {
            DataSet dsPhieuThu = new DataSet();
            try
            {
                SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;

                // The connection is never opened here; SqlDataAdapter.Fill opens a closed
                // connection for the call and closes it again.
                cmd.CommandText = @"Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(dsPhieuThu, "ThongTinDoanhNghiep");

                // da keeps cmd as its SelectCommand, so changing cmd's text and parameters makes
                // the next Fill run the detail procedure.
                cmd.CommandText = @"Select_ChiTietPhieuThu";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);

                da.Fill(dsPhieuThu, "ChiTietPhieuThu");
                cnn.Close();
                // The derived fields are filled only when the detail has exactly one row;
                // otherwise the rows reach the report as returned.
                if (dsPhieuThu.Tables["ChiTietPhieuThu"].Rows.Count == 1)
                {
                    // The amount is cast to long, dropping any fraction (1,250,000.75 becomes
                    // 1,250,000), before DocTien builds SoTienBangChu with the row's MaTienTe. A
                    // DBNull in either field throws, and the print returns false.
                    dsPhieuThu.Tables["ChiTietPhieuThu"].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsPhieuThu.Tables["ChiTietPhieuThu"].Rows[0]["SoTienNT"], (string)dsPhieuThu.Tables["ChiTietPhieuThu"].Rows[0]["MaTienTe"]);
                    #region Tong so chung tu goc
                    foreach (DataRow dr in dsPhieuThu.Tables["ChiTietPhieuThu"].Rows)
                    {
                        if (dr["SoHieuChungTuGoc"] == DBNull.Value || (string)dr["SoHieuChungTuGoc"] == "")
                        {
                            dr["TongSoChungTuGoc"] = "";
                        }
                        else
                        {
                            // The number of references in SoHieuChungTuGoc is the comma count plus
                            // one, padded to two digits. "PT01,PT02,PT03" gives "03" and twelve
                            // references give "12"; a null or empty field gives "".
                            int tongSo = 1;
                            string soHieu = (string)dr["SoHieuChungTuGoc"];
                            for (int i = 0; i < soHieu.Length; i++)
                            {
                                if (soHieu[i] == ',')
                                    tongSo++;
                            }
                            if (tongSo < 10)
                                dr["TongSoChungTuGoc"] = "0" + tongSo.ToString();
                            else dr["TongSoChungTuGoc"] = tongSo.ToString();
                        }
                        //Sắp xếp Mã ghi có
                        try
                        {
                            System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.CreateSpecificCulture("el-GR");
                            string soHieuTaiKhoanGhiCo = "";

                            // Only for the FENVIZAKHAITHUE store, ChiTietGhiCo is read as
                            // comma-separated "account:amount" pairs, and each pair becomes one
                            // right-aligned line of SoHieuTaiKhoanGhiCo.
                            if (Lists.DanhMucStore.CheckStoreName("FENVIZAKHAITHUE"))
                            {
                                string chiTietGhiCo = GeneralLibs.CommonLib.ConvertToString(dr["ChiTietGhiCo"]);
                                string[] hangHoaArray = chiTietGhiCo.Split(',');
                                if (hangHoaArray.Length > 0)
                                {
                                    foreach (string soHieuGhiCo in hangHoaArray)
                                    {
                                        string[] toTaiKhoanGhiCo = soHieuGhiCo.Split(':');
                                        if (toTaiKhoanGhiCo.Length > 0)
                                        {
                                            try
                                            {
                                                // A pair without a colon throws on index 1, and the
                                                // empty catch skips that pair. Example:
                                                // "5111:2000000,3331:200000" yields two lines, each
                                                // the account, a colon and the amount right-aligned
                                                // to width 12 by FormatCanhLePhai.
                                                decimal tien = GeneralLibs.CommonLib.ConvertToDecimal(toTaiKhoanGhiCo[1] );
                                                string tienStr = GeneralLibs.CommonLib.FormatCanhLePhai(tien.ToString("### ### ### ###"), 12);
                                                soHieuTaiKhoanGhiCo += string.Format("{0}: {1}\n", toTaiKhoanGhiCo[0], tienStr);
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                    }
                                }
                                dr["SoHieuTaiKhoanGhiCo"] = soHieuTaiKhoanGhiCo;
                                // The debit account gets SoTienQD appended in the same format. An
                                // exception anywhere in this block is swallowed by the outer
                                // catch, and the fields already set on the row stay as they are.
                                dr["SoHieuTaiKhoanGhiNo"] = dr["SoHieuTaiKhoanGhiNo"] + ": " + GeneralLibs.CommonLib.FormatCanhLePhai(GeneralLibs.CommonLib.ConvertToDecimal(dr["SoTienQD"]).ToString("### ### ### ###"), 12);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    #endregion
                }
                ReportTemplates.QuanLyQuy.PhieuThu.RptPhieuThu crpPhieuThu = new ReportTemplates.QuanLyQuy.PhieuThu.RptPhieuThu();
                crpPhieuThu.SetDataSource(dsPhieuThu);

                ReportTemplates.FrmPrintReport view = new ReportTemplates.FrmPrintReport(crpPhieuThu, "Phiếu thu");
                // Show opens the form without blocking, so true means the preview was opened, not
                // that anything was printed.
                view.Show();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region Crystal - PhieuXuatKho
        /// <summary>
        /// Makes one posting for the whole voucher between the header's TaiKhoan1ID and TaiKhoan2ID
        /// for SoTienNT. Guid.Empty stands where the other posting method passes a line ID.
        /// </summary>
        private void GhiSoButToanPhieuXuatKho(SqlCommand cmd)
        {
            Lists.ButToan.InsertToDB(cmd,
                                          this.Ngay, this.ChungTuID, Guid.Empty,
                                          DoiTuongNghiepVu1ID,
                                          TaiKhoan1ID, TaiKhoan2ID,
                                          TienTeID, this.TyGiaThucTe, SoTienNT, DienGiai);
        }

        /// <summary>
        /// Fills the typed dataset's tables one after another from stored procedures keyed on
        /// ChungTuID, and on Kho1ID for the warehouse attributes, then binds them and shows the
        /// preview. A failure is written to Trace and returns false; the connection is closed in
        /// finally.
        /// </summary>
        public bool PrintChungTuPhieuXuatKho()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho ds = new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();

                //Bind Data
                cmd.CommandText = @"Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = @"Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietPhieuXuatKho);

                cmd.CommandText = @"Select_KhoanMucPhieuXuatKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucPhieuXuatKho);
                int bang = ds.KhoanMucPhieuXuatKho.Rows.Count;

                cmd.CommandText = @"Select_ThuocTinhKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ID", Kho1ID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThuocTinhKho);

                cmd.CommandText = @"Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                // Runs the same detail procedure with the same ChungTuID again, this time into
                // MaDoiTuongNghiepVu.
                cmd.CommandText = @"Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.MaDoiTuongNghiepVu);

                string tientehoachtoan = "";

                #region Tien te hoach toan
                // If several currencies have LaTienHoachToan set, the last one in the list
                // supplies the name. With none, an empty name goes to DocTien.
                foreach (Lists.TienTe tt in Lists.DanhMucTienTe.Instance)
                {
                    if (tt.LaTienHoachToan)
                        tientehoachtoan = tt.Ten;
                }
                #endregion

                // Row 0 of the detail must exist; an empty result throws here and the method
                // returns false. SoTienQD is cut to a whole number by the long cast before DocTien
                // builds TongSoTienBangChu.
                ds.ChiTietPhieuXuatKho.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuXuatKho"].Rows[0]["SoTienQD"], tientehoachtoan);
                ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho report = new ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho();
                report.SetDataSource(ds);
                ReportTemplates.FrmPrintReport view = new ReportTemplates.FrmPrintReport(report, "In phiếu xuất kho");
                view.Show();

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                cnn.Close();
                cnn = null;
            }
        }

        #endregion
    }
}
