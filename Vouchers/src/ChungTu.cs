/*
 * Posts journal entries and prints reports for several voucher kinds on the ChungTu partial class.
 * The private GhiSoButToan methods take a SqlCommand from the caller and write entries through
 * ButToan.InsertToDB. They read header fields (accounts, currency, rate, amounts) along with the
 * line items in _DanhSachKhoanMuc or the dependent vouchers in _DanhSachChungTuPhuThuoc, and
 * several skip posting when DinhKhoan is false. Some Print methods run stored procedures into
 * datasets, add an amount in words with CommonLib.DocTien, and open a FrmPrintReport window
 * non-modally; others call print methods on each dependent voucher. Three posting methods share
 * one rule that picks Value1 or SoTienNT and can reset Value5 to zero, so posting can change this
 * object's state.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient ;

using Lists;
using GeneralLibs;

using DevExpress.XtraReports.UI;
using ReportTemplates;
using ReportTemplates.KeToanNganHang.BaoNo;
using ReportTemplates.BanHang.HoaDonBanDichVu;
using ReportTemplates.MuaHang.HoaDonMuaHang;

using CrystalDecisions.CrystalReports.Engine;
using System.Runtime.InteropServices;

namespace Vouchers
{
    public partial class ChungTu
    {
        private DanhSachChungTu _DanhSachChungTu;
        /// <summary>
        /// Line items of this voucher; the posting methods that loop over it write one or more
        /// entries per item, so its contents at posting time decide which entries exist.
        /// GhiSoButToanGiayBaoCo reloads it through LoadKhoanMuc when it is empty.
        /// </summary>
        protected DanhSachKhoanMucChungTu _DanhSachKhoanMuc;
        /// <summary>
        /// Dependent vouchers whose accounts and SoTienNT the return postings copy into entries of
        /// this voucher; those loops run without any DinhKhoan check.
        /// </summary>
        private DanhSachChungTu _DanhSachChungTuPhuThuoc;
        private DanhSachChungTu _DanhSachChungTuLienQuan;
        private OnDaGhiSoButToan _OnDaGhiSoButToan;

        #region Hàm ghi sổ bút toán hàng bán giảm giá
        /// <summary>
        /// Posts two entries per line item, both tagged with the item's KhoanMucChungTuID: the
        /// goods amount Value2 with TaiKhoan2ID and TaiKhoan1ID, then a VAT entry with TaiKhoan3ID
        /// and TaiKhoan1ID. Nothing is written when DinhKhoan is false, and an empty line-item list
        /// writes nothing.
        /// </summary>
        private void GhiSoButToanHangBanGiamGia(SqlCommand cmd)
        {
            if (!DinhKhoan) return;
            foreach (KhoanMucChungTu khoanMuc in _DanhSachKhoanMuc)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, khoanMuc.KhoanMucChungTuID, DoiTuongNghiepVu1ID,
                    TaiKhoan2ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, khoanMuc.Value2, DienGiai);
                // The VAT amount is the item's Value4 multiplied by MucThueSuat of the header
                // ThueSuat1ID as stored, so the stored rate's scale sets the amount's scale; this
                // overload also carries the invoice text, the partner's MaSoThue, Text2, So, the
                // item's VatTuHangHoa1ID and Value2 as the taxed base.
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, khoanMuc.KhoanMucChungTuID, DoiTuongNghiepVu1ID,
                    TaiKhoan3ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, khoanMuc.Value4 * DanhMucThueSuat.Instance.GetByID(ThueSuat1ID).MucThueSuat,
                    "VAT hóa đơn" + So, TenNguoiThucHien, DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, Text2, So, Ngay, khoanMuc.VatTuHangHoa1ID,
                    khoanMuc.Value2, ThueSuat1ID);
            }
        }
        #endregion

        /// <summary>
        /// Loads the rows of Select_ChiTietGiayUyNhiemChi for this ChungTuID and shows them in the
        /// RptGiayUyNhiemChi report. Every exception, including a failed connection, ends in the
        /// outer catch and returns false, so callers only ever see true or false.
        /// </summary>
        public Boolean PrintChungTuHangBanGiamGia()
        {
            DataSet dsChiTietGiayUyNhiemChi = new DataSet();
            try
            {
                SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                // A failed Open is rethrown as CustomException, which the outer catch then turns
                // into a false return.
                try
                {
                    cn.Open();
                }
                catch (Exception e)
                {
                    cn = null;
                    throw new CustomException("Không thể kết nối được đến cơ sở dữ liệu");
                }
                SqlCommand cmd = new SqlCommand("Select_ChiTietGiayUyNhiemChi", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                // When at least one row comes back, the first row's SoTienBangChu is filled from
                // SoTienNT and DienGiaiTienTe. The (long) cast drops the fraction, so 1,250.75 is
                // read as 1,250. A SoTienNT value that is not a boxed decimal makes the unboxing
                // throw, and the method returns false.
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dsChiTietGiayUyNhiemChi, "ChiTietGiayUyNhiemChi");
                cn.Close();

                //Thêm đoạn viết bằng chữ
                if (dsChiTietGiayUyNhiemChi.Tables[0].Rows.Count > 0)
                {
                    // Số tiền viết bằng chữ (chỉ đúng nếu là đồng Việt Nam)
                    dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["SoTienNT"], (string)dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["DienGiaiTienTe"]);
                }
                RptGiayUyNhiemChi rpt = new RptGiayUyNhiemChi();
                rpt.SetDataSource(dsChiTietGiayUyNhiemChi);
                FrmPrintReport frm = new FrmPrintReport(rpt, "Giấy ủy nhiệm chi");
                // Show returns at once, so true means the window opened, not that anything was
                // printed.
                frm.Show();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region Hàm ghi sổ bút toán giấy báo có
        /// <summary>
        /// Posts one entry per line item with the header TaiKhoan1ID and the item's TaiKhoan1ID,
        /// amount Value2, plus the item's VuViec1ID and YeuToChiPhi1ID. No DinhKhoan gate applies
        /// here, so entries are written whenever there are line items.
        /// </summary>
        private void GhiSoButToanGiayBaoCo(SqlCommand cmd)
        {
            // Loads line items if none are held yet, so the caller need not load them first; if
            // LoadKhoanMuc finds none, the loops below write nothing.
            if (_DanhSachKhoanMuc.Count <= 0) LoadKhoanMuc();
            if (DanhMucTienTe.Instance.GetByID(TienTeID).LaTienHoachToan )
            {
                foreach (KhoanMucChungTu khoanMuc in _DanhSachKhoanMuc)
                {
                    ButToan.InsertToDB(cmd, Ngay, ChungTuID,
                        khoanMuc.KhoanMucChungTuID, DoiTuongNghiepVu1ID, TaiKhoan1ID, khoanMuc.TaiKhoan1ID,
                         TienTeID, TyGiaThucTe, khoanMuc.Value2, DienGiai, khoanMuc.VuViec1ID, khoanMuc.YeuToChiPhi1ID);
                }            
            }
            else
            {
                foreach (KhoanMucChungTu khoanMuc in _DanhSachKhoanMuc)
                {
                    ButToan.InsertToDB(cmd, Ngay, ChungTuID,
                        khoanMuc.KhoanMucChungTuID, DoiTuongNghiepVu1ID, TaiKhoan1ID, khoanMuc.TaiKhoan1ID,
                        TienTeID, TyGiaThucTe, khoanMuc.Value2, DienGiai, khoanMuc.VuViec1ID, khoanMuc.YeuToChiPhi1ID);
                }            
            }
        }
        #endregion
        #region Hàm ghi sổ bút toán Phiếu phân bổ phí mua vật tư
        /// <summary>
        /// Per line item, posts Value6 with the item's TaiKhoan1ID and the header TaiKhoan1ID. It
        /// then posts a VAT entry of Value10 with the item's TaiKhoan3ID and its TaiKhoan1ID,
        /// passing Value6 as the taxed base and Text1 as the extra text. Nothing is posted when
        /// DinhKhoan is false.
        /// </summary>
        private void GhiSoButToanPhieuPhanBoPhiMuaNguyenVatLieu(SqlCommand cmd)
        {
            if (!DinhKhoan) return;
            foreach (KhoanMucChungTu currentKhoanMucChungTu in _DanhSachKhoanMuc)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, currentKhoanMucChungTu.TaiKhoan1ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, currentKhoanMucChungTu.Value6,
                    DienGiai, currentKhoanMucChungTu.VuViec1ID, currentKhoanMucChungTu.YeuToChiPhi1ID);
                // The VAT amount here is the stored Value10 itself, not a product of a base and
                // the rate.
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, currentKhoanMucChungTu.TaiKhoan3ID, currentKhoanMucChungTu.TaiKhoan1ID, TienTeID, TyGiaThucTe, currentKhoanMucChungTu.Value10,
                    "VAT hóa đơn" + So, TenNguoiThucHien, DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, Text1, So, Ngay, currentKhoanMucChungTu.VatTuHangHoa1ID,
                   currentKhoanMucChungTu.Value6, ThueSuat1ID);
            }
        }
        #endregion
        
        /// <summary>
        /// Runs the same query, amount-in-words step and RptGiayUyNhiemChi report as
        /// PrintChungTuHangBanGiamGia, and likewise turns any exception into false.
        /// </summary>
        public Boolean PrintChungTuPhieuPhanBoPhiMuaNguyenVatLieu()
        {
            DataSet dsChiTietGiayUyNhiemChi = new DataSet();
            try
            {
                SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                try
                {
                    cn.Open();
                }
                catch (Exception e)
                {
                    cn = null;
                    throw new CustomException("Không thể kết nối được đến cơ sở dữ liệu");
                }
                SqlCommand cmd = new SqlCommand("Select_ChiTietGiayUyNhiemChi", cn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(dsChiTietGiayUyNhiemChi, "ChiTietGiayUyNhiemChi");
                cn.Close();

                //Thêm đoạn viết bằng chữ
                if (dsChiTietGiayUyNhiemChi.Tables[0].Rows.Count > 0)
                {
                    // Số tiền viết bằng chữ (chỉ đúng nếu là đồng Việt Nam)
                    dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["SoTienNT"], (string)dsChiTietGiayUyNhiemChi.Tables[0].Rows[0]["DienGiaiTienTe"]);
                }
                RptGiayUyNhiemChi rpt = new RptGiayUyNhiemChi();
                rpt.SetDataSource(dsChiTietGiayUyNhiemChi);
                FrmPrintReport frm = new FrmPrintReport(rpt, "Giấy ủy nhiệm chi");
                frm.Show();

                return true;            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region Hàm ghi sổ bút toán hàng mua trả lại
        /// <summary>
        /// Posts a purchase return in three parts: entries for matching dependent vouchers, the
        /// main amount with TaiKhoan1ID and TaiKhoan4ID, and a VAT entry with TaiKhoan1ID and
        /// TaiKhoan2ID only while Value5 stays positive. No DinhKhoan gate applies.
        /// </summary>
        private void GhiSoButToanHangMuaTraLai(SqlCommand cmd)
        {
            foreach (ChungTu item in _DanhSachChungTuPhuThuoc )
            {
                // Only dependents whose type ID matches the type looked up by code PhieuXuatKho
                // are posted, and the lookup runs again on every iteration. Each such entry uses
                // the dependent's TaiKhoan1ID for both account arguments and its SoTienNT as
                // amount, with an empty line-item ID.
                if (item.LoaiChungTuID == DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID )
                {
                    ButToan.InsertToDB (cmd,Ngay , ChungTuID,Guid.Empty ,DoiTuongNghiepVu1ID,
                        item.TaiKhoan1ID ,item.TaiKhoan1ID ,TienTeID ,TyGiaThucTe ,item.SoTienNT ,DienGiai); 
                }
            }
            // Picks the main amount. With Value5 zero, SoTienNT is posted. With Value5 nonzero but
            // the rate missing or zero, Value5 is set to 0 on this object and SoTienNT is posted.
            // Otherwise Value1 is posted. Example: Value5 50 with a rate of 0 posts SoTienNT,
            // leaves Value5 at 0 and skips the VAT entry below.
            decimal value1 = Value1;
            try
            {
                if (Value5 == 0)
                    value1 = SoTienNT;
                else
                {
                    Lists.ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(ThueSuat1ID);
                    if ((thueSuat == null) || (thueSuat.MucThueSuat == 0))
                    {
                        Value5 = 0;
                        value1 = SoTienNT;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the rate lookup is ignored, and posting continues with
                // whatever value1 holds at that point.
                ;
            }
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID,
                TaiKhoan1ID, TaiKhoan4ID, TienTeID, TyGiaThucTe, value1, DienGiai);
            // Value5 is read again here, after the block above may have zeroed it; the VAT entry
            // passes the field Value1, not the local value1, as the taxed base.
            if (Value5 > 0)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID,TaiKhoan1ID, TaiKhoan2ID, TienTeID, TyGiaThucTe, Value5,
                    "VAT hóa đơn" + So, TenNguoiThucHien, DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, 
                    Text1, So, Ngay, Guid.Empty, Value1, ThueSuat1ID);
            }
        }
        #endregion

        /// <summary>
        /// Returns false only for an unsaved voucher (empty ChungTuID). Otherwise it prints the
        /// return-goods issue slip of each dependent voucher and returns true, even when there are
        /// none.
        /// </summary>
        public Boolean PrintChungTuHangMuaTraLai()
        {
            if (ChungTuID == Guid.Empty) return false;
            Store store;
            foreach (ChungTu chungTu in DanhSachChungTuPhuThuoc)
            {
                store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                chungTu.PrintPhieuXuatKhoTraLaiHang();
            }
            return true;
        }
        #region Hàm ghi sổ bút toán Phiếu bù trừ công nợ
        /// <summary>
        /// Posts one entry per line item with the item's TaiKhoan1ID and TaiKhoan2ID, amount
        /// Value1. It uses the overload that takes both DoiTuongNghiepVu1ID and
        /// DoiTuongNghiepVu2ID, so the offset names two partners. Nothing is written when DinhKhoan
        /// is false.
        /// </summary>
        private void GhiSoButToanPhieuBuTruCongNo(SqlCommand cmd)
        {
            if (!DinhKhoan) return;
            foreach (KhoanMucChungTu currentKhoanMucChungTu in _DanhSachKhoanMuc)
            {
                if (DinhKhoan)
                {
                    ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, DoiTuongNghiepVu2ID,
                        currentKhoanMucChungTu.TaiKhoan1ID, currentKhoanMucChungTu.TaiKhoan2ID, TienTeID, TyGiaThucTe, currentKhoanMucChungTu.Value1,
                       DienGiai, currentKhoanMucChungTu.VuViec1ID, currentKhoanMucChungTu.YeuToChiPhi1ID);
                }
            }
        }

        #endregion
        /// <summary>
        /// Prints with the PrintChungTuPhieuKeToan layout and returns its result unchanged.
        /// </summary>
        public Boolean PrintChungTuPhieuBuTruCongNo()
        {
            return PrintChungTuPhieuKeToan();
        }
        /// <summary>
        /// Fills the typed order dataset from four stored procedures in turn, writes the amount in
        /// words and shows the order report. The connection is never opened here:
        /// SqlDataAdapter.Fill opens a closed connection and closes it again for each fill. A
        /// SqlException is rethrown as CustomException with the translated message, and any other
        /// exception propagates as is. Finally closes the connection in both cases.
        /// </summary>
        public Boolean PrintChungTuPhieuDatHang()
        {            
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cn.CreateCommand();
                SqlDataAdapter da = null;
                ReportTemplates.MuaHang.PhieuDatHang.DsPhieuDatHang ds = new ReportTemplates.MuaHang.PhieuDatHang.DsPhieuDatHang();

                // Bảng thông tin doanh nghiệp
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                // The one command object is reused for every procedure, so clearing parameters
                // first means each procedure receives only the parameters added after its own
                // Clear.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietPhieuDatHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietPhieuDatHang);

                cmd.CommandText = "Select_KhoanMucPhieuDatHang";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucPhieuDatHang);

                int iRowCountKhoanMuc = ds.KhoanMucPhieuDatHang.Rows.Count;
                // Nguoi tao

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);
                // Takes the name of the currency flagged LaTienHoachToan. If several are flagged,
                // the last one enumerated wins; if none is, the words are built with an empty
                // currency name.
                String tenTienTeHoachToan = "";
                foreach (TienTe item in DanhMucTienTe.Instance)
                {
                    if (item.LaTienHoachToan)
                        tenTienTeHoachToan = item.Ten;
                }
                // SoTienQD is truncated by the (long) cast before conversion. If the detail
                // procedure returned no rows, Rows[0] throws an exception that is not a
                // SqlException, so it reaches the caller without being wrapped.
                ds.ChiTietPhieuDatHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuDatHang"].Rows[0]["SoTienQD"], tenTienTeHoachToan);

                

                ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang rpt = new ReportTemplates.MuaHang.PhieuDatHang.RptPrintDsPhieuDatHang();
                rpt.SetDataSource(ds);
                FrmPrintReport frm = new FrmPrintReport(rpt,"In phiếu đặt hàng");
                // The window is shown non-modally and finally closes the connection right after;
                // the report reads the filled dataset, not the connection.
                frm.Show();

                return true;
                
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            finally
            {
                cn.Close();
                cn = null;
            }
        }
        /// <summary>
        /// Posts a sales return in three parts. First comes one entry per dependent voucher of any
        /// type, with its TaiKhoan2ID and TaiKhoan1ID and its SoTienNT. Then the main amount is
        /// posted with TaiKhoan4ID and TaiKhoan1ID. Last comes VAT with TaiKhoan2ID and TaiKhoan1ID
        /// while Value5 stays positive. No DinhKhoan gate applies.
        /// </summary>
        private void GhiSoButToanHangBanTraLai(SqlCommand cmd)
        {
            foreach (ChungTu item in _DanhSachChungTuPhuThuoc)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, item.TaiKhoan2ID, item.TaiKhoan1ID, TienTeID, TyGiaThucTe, item.SoTienNT, DienGiai); 
            }
            // Uses the same amount rule as the purchase return: SoTienNT when there is no usable
            // VAT, Value1 otherwise, with Value5 zeroed on this object when the rate is missing or
            // zero.
            decimal value1 = Value1;
            try
            {
                if (Value5 == 0)
                    value1 = SoTienNT;
                else
                {
                    Lists.ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(ThueSuat1ID);
                    if ((thueSuat == null) || (thueSuat.MucThueSuat == 0))
                    {
                        Value5 = 0;
                        value1 = SoTienNT;
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID,
                TaiKhoan4ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, value1, DienGiai);
            // This VAT entry passes 0 as the taxed-base argument, where the purchase postings pass
            // Value1.
            if (Value5 > 0)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan2ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, Value5,
                    "VAT hóa đơn" + So, TenNguoiThucHien,DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, 
                    Text1, So, Ngay, Guid.Empty, 0 , ThueSuat1ID);

            }
        }

        /// <summary>
        /// Works like PrintChungTuHangMuaTraLai but prints each dependent's return-goods receipt
        /// slip; false only for an unsaved voucher.
        /// </summary>
        public Boolean PrintChungTuHangBanTraLai()
        {
            if (ChungTuID == Guid.Empty) return false;
            Lists.Store store;
            foreach (ChungTu chungTu in DanhSachChungTuPhuThuoc)
            {

                store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                chungTu.PrintPhieuNhapKhoTraLaiHang();

            }
            return true; 
        }
        #region Hàm ghi sổ bút toán hoa don ban dich vu
        /// <summary>
        /// Per line item, posts up to three entries that pair the header TaiKhoan1ID with the
        /// item's accounts. These are revenue Value7 with TaiKhoan3ID, VAT of Value7 times the
        /// header rate with TaiKhoan4ID, and a discount of Value10 when it is positive. Nothing is
        /// written when DinhKhoan is false.
        /// </summary>
        private void GhiSoButToanHoaDonBanDichVu(SqlCommand cmd)
        {
            if (!DinhKhoan) return;
            foreach (KhoanMucChungTu currentKhoanMucChungTu in _DanhSachKhoanMuc)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, TaiKhoan1ID, currentKhoanMucChungTu.TaiKhoan3ID, TienTeID, TyGiaThucTe, currentKhoanMucChungTu.Value7,
                    DienGiai, currentKhoanMucChungTu.VuViec1ID, currentKhoanMucChungTu.YeuToChiPhi1ID);
                // The rate comes from the header ThueSuat1ID, so every line uses the same rate
                // even though it is looked up once per item; Value7 is also passed as the taxed
                // base.
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, TaiKhoan1ID, currentKhoanMucChungTu.TaiKhoan4ID, TienTeID, TyGiaThucTe,
                    currentKhoanMucChungTu.Value7 * DanhMucThueSuat.Instance.GetByID(ThueSuat1ID).MucThueSuat, "VAT hóa đơn" + So, TenNguoiThucHien, DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, 
                    Text1, So, Ngay, currentKhoanMucChungTu.VatTuHangHoa1ID, currentKhoanMucChungTu.Value7,  ThueSuat1ID);
                if (currentKhoanMucChungTu.Value10 > 0)
                {
                    // The discount entry puts the item's TaiKhoan5ID first and the header
                    // TaiKhoan1ID second; a zero or negative Value10 writes nothing.
                    ButToan.InsertToDB(cmd, Ngay, ChungTuID, currentKhoanMucChungTu.KhoanMucChungTuID, DoiTuongNghiepVu1ID, 
                        currentKhoanMucChungTu.TaiKhoan5ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, currentKhoanMucChungTu.Value10,
                       "Chiết khấu hóa đơn " + So, currentKhoanMucChungTu.VuViec1ID, currentKhoanMucChungTu.YeuToChiPhi1ID);
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds an untyped DataSet with three named tables, sets the amount in words from
        /// TongTienThanhToanNT and MaTienTe, and shows the service-invoice report. Any exception,
        /// including a missing detail row or a total that is not a decimal, is written to Trace and
        /// returns false; finally closes the connection.
        /// </summary>
        public Boolean PrintChungTuHoaDonBanDichVu()
        {
            if (ChungTuID == Guid.Empty) return false;            
            SqlConnection cn;
            SqlDataAdapter da;

            cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cn.CreateCommand();
				da = null;			
                DataSet dsChungTu = new DataSet(); 

                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(dsChungTu, "ThongTinDoanhNghiep");

                // Lấy ra chi tiết hóa đơn
                cmd.CommandText = "Select_ChiTietHoaDonBanDichVu";
                // CommandType stays StoredProcedure from the first query because the same command
                // object is reused; only the parameters are reset.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(dsChungTu, "ChiTietHoaDonBanDichVu");

                // Lấy ra khoản mục hóa đơn bán dịch vụ
                cmd.CommandText = "Select_KhoanMucHoaDonBanDichVu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(dsChungTu, "KhoanMucHoaDonBanDichVu");
               
                // Số tiền viết bằng chữ
                dsChungTu.Tables["ChiTietHoaDonBanDichVu"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsChungTu.Tables["ChiTietHoaDonBanDichVu"].Rows[0]["TongTienThanhToanNT"], (string)dsChungTu.Tables["ChiTietHoaDonBanDichVu"].Rows[0]["MaTienTe"]);

                RptHoaDonBanDichVu rpt = new RptHoaDonBanDichVu();
                rpt.SetDataSource(dsChungTu);
                FrmPrintReport frm = new FrmPrintReport(rpt,"In hóa đơn bán");
                frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                cn.Close();
                cn = null;
            }            
        }
        #region Hàm ghi sổ bút toán Hóa đơn Mua Hàng
        /// <summary>
        /// Posts a purchase invoice as a header-level main entry with TaiKhoan4ID and TaiKhoan1ID,
        /// plus a VAT entry of Value5 with TaiKhoan2ID and TaiKhoan1ID. It posts regardless of
        /// DinhKhoan and writes no per-line entries.
        /// </summary>
        private void GhiSoButToanHoaDonMuaHang(SqlCommand cmd)
        {
            // Uses the same amount rule as the return postings, so posting can zero Value5 on this
            // object as a side effect.
            decimal value1 = Value1;
            try
            {
                if (Value5 == 0)
                    value1 = SoTienNT;
                else
                {
                    Lists.ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(ThueSuat1ID);
                    if ((thueSuat == null) || (thueSuat.MucThueSuat == 0))
                    {
                        Value5 = 0;
                        value1 = SoTienNT;
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
            ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan4ID, TaiKhoan1ID,
                TienTeID, TyGiaThucTe, value1, DienGiai);
            if (Value5 > 0)
            {
                ButToan.InsertToDB(cmd, Ngay, ChungTuID, Guid.Empty, DoiTuongNghiepVu1ID, TaiKhoan2ID, TaiKhoan1ID, TienTeID, 
                    TyGiaThucTe, Value5, "VAT hóa đơn" + So, TenNguoiThucHien, 
                    DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, 
                    Text1, So, Ngay, Guid.Empty, Value1, ThueSuat1ID);
            }
        }
        #endregion
       
        #region Hàm in hóa đơn mua hàng
        /// <summary>
        /// Prints each dependent voucher through its own PrintChungTu; false only for an unsaved
        /// voucher.
        /// </summary>
        public Boolean PrintChungTuPhieuNhapKhoHoaDonMuaHang()
        {
            if (ChungTuID == Guid.Empty) return false;
            foreach (ChungTu chungTu in DanhSachChungTuPhuThuoc)
            {
                chungTu.PrintChungTu();
            }
            return true;
        }
        /// <summary>
        /// Fills a purchase dataset and a sales dataset side by side, since the layout chosen later
        /// reads one or the other. Each da.Fill call runs the query again for its own target table.
        /// Exceptions are written to Trace and return false; finally closes the connection.
        /// </summary>
        public Boolean PrintChungTuHoaDonMuaHang()
        {
            if (ChungTuID == Guid.Empty) return false;
            SqlConnection cn;
            SqlDataAdapter da;
            ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang ds;
            ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang dsBanHang;

            cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cn.CreateCommand();
                da = null;
                ds = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();
                dsBanHang = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();

                // Thông tin công ty
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);
                da.Fill(dsBanHang.ThongTinDoanhNghiep);

                //Chi tiet hoa don hoa don mua hang
                cmd.CommandText = "Select_ChiTietHoaDonMuaHang";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietHoaDonMuaHang);
                // Both detail tables need a row, because the amount-in-words lines below read
                // Rows[0] of each; an empty result ends in the catch with false.
                da.Fill(dsBanHang.ChiTietHoaDonBanHang);

                // Số tiền viết bằng chữ
                ds.ChiTietHoaDonMuaHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonMuaHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonMuaHang.Rows[0]["MaTienTe"]);
                // Each dataset gets its own words field, built from the fraction-dropped
                // TongTienThanhToanNT and MaTienTe.
                dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)dsBanHang.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);

                // Lay ra cac khoan muc hoa don mua hang
                String querySelect = String.Format("SELECT B.Ma " +
								", B.Ten " +
								",B.DonViTinh " +
								",CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi " +
								",A.Value1 SoLuong " +
								",A.Value2 DonGia " +
								",A.Value3 ThanhTien " +
								" ,A.Value6 DonGiaThanhToan " +
								",A.Value7 ThanhTienThanhToan " +
								",A.Value8 ChietKhau " +
								",A.Value12 DonGiaBanLe " +
								",A.Value13 ThanhTienBanLe " +
                                ",A.Text1 GhiChu " +
								",A.Value4 DonGiaChuaThue " +
								",A.Value5 ThanhTienChuaThue  " +
								",A.Value10 VAT " + 
                                ",A.SoLo " +
                                "FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  " +
						        "INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 " +
                                "WHERE C.ChungTuGocID = @ChungTuID " + 
                                "ORDER BY A.ThuTuKhoanMucTrongChungTu ASC ", ChungTuID);
		        // The text query selects the line items of every voucher whose ChungTuGocID is
		        // this voucher, ordered by ThuTuKhoanMucTrongChungTu. It binds @ChungTuID from the
		        // parameter still on the command after the detail query, so the parameters must
		        // not be cleared before this step.
		        cmd.CommandText = querySelect;
                cmd.CommandType = CommandType.Text;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonMuaHang);
                da.Fill(dsBanHang.KhoanMucHoaDonBanHang);

                // Nguoi tao
                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // User data is filled only into the purchase dataset, so the tax-summary layout
                // gets none.
                da.Fill(ds.User);

                // The layout is chosen by text contained in the upper-cased current store name.
                // One match gets its own purchase layout and a second match gets the sales-dataset
                // layout with a tax summary. Every other store gets RptPrintHoaDonMuaHang.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    RptPrintHoaDonMuaHang_WelleRen2016 rptWelleRen = new RptPrintHoaDonMuaHang_WelleRen2016();
                    rptWelleRen.SetDataSource(ds);
                    FrmPrintReport frmWelleRen = new FrmPrintReport(rptWelleRen, "In hóa đơn mua");
                    frmWelleRen.Show();
                }
                else
                {
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("LANRIRIA")) // hóa đơn mẫu có thuế
                    {
                        // Sums line items into buckets keyed by the VAT column (0, 5 and 10),
                        // taking tax per row as ThanhTienThanhToan minus ThanhTienChuaThue; rows
                        // with any other VAT value reach no bucket and no total. Example: a VAT 10
                        // row with 1,000 before tax and 1,100 paid, plus a VAT 0 row of 500, gives
                        // TienHangThue10 1,000, Thue10 100, TienHangKhongThue 500,
                        // TongTienHangChuaThue 1,500 and TongTienVAT 100.
                        decimal tienHangKhongThue =0, tienHangThue5  =0, tienHangThue10  =0, thue5  =0, thue10  =0, tongTienHangChuaThue  =0, tongTienVAT  =0;
                        foreach(DataRow row in dsBanHang.KhoanMucHoaDonBanHang.Rows)
                        {
                            if (CommonLib.ConvertToDecimal(row["VAT"]) == 0 )
                            {
                                tienHangKhongThue = tienHangKhongThue + CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(row["VAT"]) == 5)
                            {
                                tienHangThue5 = tienHangThue5 + CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                                thue5 = thue5 + CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(row["VAT"]) == 10)
                            {
                                tienHangThue10 = tienHangThue10 + CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                                thue10 = thue10 + CommonLib.ConvertToDecimal(row["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(row["ThanhTienChuaThue"]);
                            }
                        }
                        tongTienHangChuaThue = tienHangKhongThue + tienHangThue5 + tienHangThue10;
                        tongTienVAT = thue5 + thue10;
                        // The totals go into the first detail row, which is the row the tax layout
                        // reads.
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = tienHangKhongThue;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = tienHangThue5;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = tienHangThue10;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = thue5;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = thue10;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = tongTienVAT;
                        dsBanHang.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = tongTienHangChuaThue;

                        ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue rptTinhThue = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue();
                        rptTinhThue.SetDataSource(dsBanHang);
                        FrmPrintReport frmTinhThue = new FrmPrintReport(rptTinhThue, "In hóa đơn mua hàng - mẫu có thuế");
                        frmTinhThue.Show();
                    }
                    else 
                    {

                        RptPrintHoaDonMuaHang rpt = new RptPrintHoaDonMuaHang();
                        rpt.SetDataSource(ds);
                        FrmPrintReport frm = new FrmPrintReport(rpt, "In hóa đơn mua");
                        frm.Show();
                    }
                }

                // True means a report window was opened.
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                cn.Close();
                cn = null;
            }

        }
        #endregion
    }
}
