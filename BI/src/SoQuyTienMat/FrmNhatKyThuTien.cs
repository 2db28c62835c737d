/*
 * Shows a period's journal lines in a read-only grid and their total in a digital read-out.
 * Loading the form presets the dates; Xem then adjusts and checks them, fetches rows through the
 * virtual LayNhatKy, binds them, rebuilds and captions the columns and sums GiaTri.
 * FrmNhatKyChiTien overrides only LayNhatKy, so both journals share this flow.
 */
using System;
using System.Data;
using BasicForms;
using GeneralLibs;
using Lists;

namespace BI.SoQuyTienMat
{
    /// <summary>
    /// Cash receipts journal: every posted entry that debits cash (1111) or a bank account (112)
    /// against another account in the chosen period, with the partner, voucher, accounts and
    /// amount (NhatKyThuChi.NhatKyThuTien), and the total received.
    /// </summary>
    public partial class FrmNhatKyThuTien : FrmBase
    {
        public FrmNhatKyThuTien()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The journal lines of the period.
        /// </summary>
        protected virtual DataTable LayNhatKy(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            return NhatKyThuChi.NhatKyThuTien(ngayBatDau, ngayKetThuc);
        }

        private void FrmNhatKy_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            DateTime dd = CommonLib.GetSystemDateTime();
            // Presets the range to the first day of the current month through today: a system date
            // of 17 March gives 1 March to 17 March.
            dtNgayBatDau.DateTime = new DateTime(dd.Year, dd.Month, 1);
            dtNgayKetThuc.DateTime = dd.Date;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime ngayBatDau = dtNgayBatDau.DateTime.Date;
                // The end moves to the last second of its day so that entries later that day
                // count, e.g. 31 March becomes 31 March 23:59:59. A one-day range passes, and the
                // check fails only when the end day is before the start day.
                DateTime ngayKetThuc = dtNgayKetThuc.DateTime.Date.AddDays(1).AddSeconds(-1);
                if (ngayKetThuc < ngayBatDau)
                    throw new CustomException("Ngày kết thúc phải sau ngày bắt đầu", ExceptionType.InvalidInputInfo);

                DataTable dt = LayNhatKy(ngayBatDau, ngayKetThuc);
                grdNhatKy.DataSource = dt;
                // Columns come from whatever the table holds, so captions are set afterwards, and
                // SetCaption skips fields the table lacks.
                gridViewNhatKy.PopulateColumns();
                SetCaption("MaDoiTuong", "Mã đối tượng");
                SetCaption("TenDoiTuong", "Tên đối tượng");
                SetCaption("NgayGhiSo", "Ngày ghi sổ");
                SetCaption("So", "Số chứng từ");
                SetCaption("Ngay", "Ngày");
                SetCaption("DienGiai", "Diễn giải");
                SetCaption("SoHieuTaiKhoanNo", "TK nợ");
                SetCaption("SoHieuTaiKhoanCo", "TK có");
                SetCaption("GiaTri", "Số tiền");
                FormatNumberInGridView(gridViewNhatKy);

                decimal tong = 0;
                // An empty table leaves the total at 0, while a table without a GiaTri column
                // makes the indexer throw and ends in the catch.
                foreach (DataRow row in dt.Rows)
                    tong += CommonLib.ConvertToDecimal(row["GiaTri"]);
                ucDigitalNumberTong.DisplayText = CommonLib.Decimal2Money(tong);
            }
            catch (Exception ex)
            {
                // The date check's CustomException and any data error end here, and nothing is
                // rethrown.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void SetCaption(string fieldName, string caption)
        {
            if (gridViewNhatKy.Columns[fieldName] != null)
                gridViewNhatKy.Columns[fieldName].Caption = caption;
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
