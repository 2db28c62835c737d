/*
 * Lists issued e-invoices from M_INVOICEAPI for one invoice symbol and date range, and downloads
 * the PDF of the focused invoice. Load fills the symbol passed to the constructor and sets the
 * range from the first of the month to today. Both buttons get their token through LayToken.
 * LayToken caches the token in LocalSettings.TokenMInvoice, so only the first call logs in with
 * the stored credentials. Rows go into a DataTable bound to the grid, and the grid's hidden "id"
 * column supplies the GUID for the download.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace BanLe.InvoiceForm
{
    /// <summary>
    /// Danh sách hóa đơn điện tử đã phát hành trên dịch vụ hóa đơn (M-Invoice) theo ký hiệu hóa
    /// đơn và khoảng ngày; tải bản PDF của hóa đơn đang chọn. Dùng tài khoản hóa đơn điện tử trong
    /// cấu hình (LocalSettings.UserNameInvoice, PasswordInvoice, ma_dvcs).
    /// </summary>
    public partial class FrmDanhSachInvoice : FrmClose
    {
        /// <summary>
        /// This symbol comes from the caller, with null stored as "". It is only copied into the
        /// text box on Load; the search reads the text box.
        /// </summary>
        private string _KyHieuHoaDon;

        public FrmDanhSachInvoice(string kyHieuHoaDon)
        {
            InitializeComponent();
            _KyHieuHoaDon = kyHieuHoaDon ?? "";
        }

        private void FrmDanhSachInvoice_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            txtKyHieu.Text = _KyHieuHoaDon;
            // On the 17th of a month, for example, the range runs from the 1st to the 17th.
            dtTuNgay.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtDenNgay.DateTime = DateTime.Today;
        }

        private string LayToken()
        {
            // A cached token is reused without any check. This form never clears it.
            if (!string.IsNullOrEmpty(LocalSettings.TokenMInvoice)) return LocalSettings.TokenMInvoice;
            string token = M_INVOICEAPI.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
            // Both "error" and an empty result count as failure. The exception stops the click
            // handler, whose catch shows the message, and nothing is cached.
            if (token == "error" || string.IsNullOrEmpty(token))
                throw new CustomException("Không lấy được token của dịch vụ hóa đơn điện tử. Hãy kiểm tra tài khoản hóa đơn điện tử trong cấu hình.");
            LocalSettings.TokenMInvoice = token;
            return token;
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                // The check runs before the wait cursor is set. The finally block still resets the
                // cursor either way.
                if (txtKyHieu.Text.Trim() == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa có ký hiệu hóa đơn");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                // The end date becomes 23:59:59 of that day (date + 1 day − 1 second), so invoices
                // issued during the last day are included. The start date is cut to midnight.
                List<MInvoiceMaxInfo> ds = M_INVOICEAPI.GetListInvoiceMaxInfo(LayToken(), dtTuNgay.DateTime.Date,
                    dtDenNgay.DateTime.Date.AddDays(1).AddSeconds(-1), txtKyHieu.Text.Trim());
                // Column names match the invoice fields so that grid columns can be found by these
                // names below.
                DataTable dt = new DataTable("Invoice");
                dt.Columns.Add("id", typeof(string));
                dt.Columns.Add("khieu", typeof(string));
                dt.Columns.Add("shdon", typeof(int));
                dt.Columns.Add("tdlap", typeof(DateTime));
                dt.Columns.Add("ten", typeof(string));
                dt.Columns.Add("mst", typeof(string));
                dt.Columns.Add("tgtttbso", typeof(decimal));
                dt.Columns.Add("tthai", typeof(string));
                // A null list leaves the table empty. A missing number or total is stored as
                // DBNull.Value.
                if (ds != null)
                    foreach (InvoiceMaxInfo inv in ds)
                        dt.Rows.Add(inv.id, inv.khieu, (object)inv.shdon ?? DBNull.Value, inv.tdlap, inv.ten, inv.mst,
                            (object)inv.tgtttbso ?? DBNull.Value, inv.tthai);
                gridControlInvoice.DataSource = dt;
                // the grid makes its columns itself when it gets its data: they are named and formatted on the first view
                if (gridViewInvoice.Columns.Count == 0 || gridViewInvoice.Columns["id"].Visible)
                {
                    // The columns are rebuilt from the table. "id" is hidden but kept in each row
                    // for the PDF download. Once "id" is hidden, later searches skip this block
                    // and keep the captions.
                    gridViewInvoice.PopulateColumns();
                    gridViewInvoice.Columns["id"].Visible = false;
                    gridViewInvoice.Columns["khieu"].Caption = "Ký hiệu";
                    gridViewInvoice.Columns["shdon"].Caption = "Số hóa đơn";
                    gridViewInvoice.Columns["tdlap"].Caption = "Ngày lập";
                    gridViewInvoice.Columns["ten"].Caption = "Người mua";
                    gridViewInvoice.Columns["mst"].Caption = "Mã số thuế";
                    gridViewInvoice.Columns["tgtttbso"].Caption = "Tổng tiền";
                    gridViewInvoice.Columns["tthai"].Caption = "Trạng thái";
                    // All columns are read-only, so the grid is only for viewing and selection.
                    foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewInvoice.Columns)
                        col.OptionsColumn.AllowEdit = false;
                    FrmBase.FormatNumberInGridView(gridViewInvoice);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnTaiPDF_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow row = gridViewInvoice.GetFocusedDataRow();
                Guid id;
                // There must be a focused row whose hidden "id" parses as a GUID. Otherwise the
                // user is warned and nothing is downloaded.
                if (row == null || !Guid.TryParse(Convert.ToString(row["id"]), out id))
                {
                    FrmWarning.Show("Thông báo", "Hãy chọn một hóa đơn");
                    return;
                }
                // The token is fetched only after a valid row is found.
                M_INVOICEAPI.DownloadInvoicePDF(LayToken(), id);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
