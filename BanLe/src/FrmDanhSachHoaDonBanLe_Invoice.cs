/*
 * Lists retail sale invoices and opens them in one of two editor forms, picking the BKAV editor
 * when Lists.DanhMucStore.CheckStoreName("BKAVINVOICE") returns true and the MInvoice editor
 * otherwise. New documents come from _DanhSachChungTu.CreateNew with the document type set in the
 * constructor. Every editor's RequestAddNew is wired back to frm_RequestAddNew, so asking for a
 * new document from inside an editor opens another new editor. An Excel import groups spreadsheet
 * rows into invoices and opens each group in a modal MInvoice editor, but its button is hidden on
 * load.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Vouchers;
namespace BanLe
{
	public partial class FrmDanhSachHoaDonBanLe_Invoice : BasicForms.FrmDanhSachChungTu
	{
        public FrmDanhSachHoaDonBanLe_Invoice()
		{
			InitializeComponent();

            // CreateNew and frm_RequestAddNew both read this document type when they build a new
            // document.
            _DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
		}
		
		/// <summary>
		/// Raised by an open editor; it opens a further new editor and subscribes itself to that
		/// one too, so the chain can repeat for as long as the user keeps asking.
		/// </summary>
		private void frm_RequestAddNew()
		{
			try
			{
                if (Lists.DanhMucStore.CheckStoreName("BKAVINVOICE"))
                {
                    FrmEditHoaDonBanLe_BkavInvoice frm =
                        new FrmEditHoaDonBanLe_BkavInvoice(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew +=
                        new FrmEditHoaDonBanLe_BkavInvoice.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                else
                {
                    FrmEditHoaDonBanLe_MInvoice frm =
                        new FrmEditHoaDonBanLe_MInvoice(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew +=
                        new FrmEditHoaDonBanLe_MInvoice.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		
		/// <summary>
		/// Uses the same editor choice and wiring as frm_RequestAddNew, reached through the base
		/// list form instead of an editor event.
		/// </summary>
		public override void CreateNew()
		{
			try
			{
                if (Lists.DanhMucStore.CheckStoreName("BKAVINVOICE"))
                {
                    FrmEditHoaDonBanLe_BkavInvoice frm =
                        new FrmEditHoaDonBanLe_BkavInvoice(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew +=
                        new FrmEditHoaDonBanLe_BkavInvoice.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                else
                {
                    FrmEditHoaDonBanLe_MInvoice frm =
                        new FrmEditHoaDonBanLe_MInvoice(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew +=
                        new FrmEditHoaDonBanLe_MInvoice.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
			}
			catch (Exception ex)
			{
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		
		protected override void Edit()
		{
			try
			{
				base.Edit();

                // If base.Edit() leaves _ChungTuOpend true, no editor is opened here.
                if (_ChungTuOpend)
                    return;

				// Every selected row is resolved to its document before any form opens, and each
				// gets its own editor; three selected rows open three windows.
				ArrayList rows = new ArrayList();
				
				foreach (int index in gridViewDsChungTu.GetSelectedRows())
				{
					rows.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(index)));
				}

				foreach (ChungTu ctu in rows)
				{
				    if (Lists.DanhMucStore.CheckStoreName("BKAVINVOICE"))
                    {
				        FrmEditHoaDonBanLe_BkavInvoice frm = new FrmEditHoaDonBanLe_BkavInvoice(ctu);
                        frm.RequestAddNew += new FrmEditHoaDonBanLe_BkavInvoice.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frm);
				    }
				    else
				    {
                        FrmEditHoaDonBanLe_MInvoice frm = new FrmEditHoaDonBanLe_MInvoice(ctu);
                        frm.RequestAddNew += new FrmEditHoaDonBanLe_MInvoice.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frm);
				    }
				}
			}
			catch (Exception ex)
			{
                // Only an exception whose message matches this exact text, including the \r\n, is
                // suppressed; all others are shown and logged.
                if (ex.Message != "Cannot access a disposed object.\r\nObject name: 'FrmEditHoaDonBanLe_Invoice'.")
				    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

        private void FrmDanhSachHoaDonBanLe_Invoice_Load(object sender, EventArgs e)
        {
            // Skips the hiding below while the form is shown in the designer.
            if (DesignMode)
                return;

            // Runs on every load, so the import button can't be clicked unless something later
            // makes it visible and enabled again.
            btnReadFromExcel.Visible = btnReadFromExcel.Enabled = false;
        }

        private void barSaoChepPhieu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void btnReadFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                var dtExcel = ImportFromExcel.ImportExcelToDataTable();
                // A missing or empty table stops here with a message.
                if (dtExcel == null || dtExcel.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // A sheet with fewer than 10 columns stops here with no message.
                if (dtExcel.Columns.Count < 10) { return; }
                BasicForms.FrmProgressBar.StartShowProgress();
                try
                {
                    // Column2 identifies an invoice, and Distinct keeps the order in which values
                    // first appear; values A, A, B give two invoices, the first with two rows.
                    var listSaleInvoiceId = (from row in dtExcel.AsEnumerable()
                                             select row.Field<string>("Column2")).Distinct().ToList();
                    foreach (var chungTuId in listSaleInvoiceId)
                    {
                        DataTable dtTemp = dtExcel
                            .AsEnumerable()
                            .Where(row => row.Field<string>("Column2") == chungTuId)
                            .CopyToDataTable();

                        // Every group goes to the MInvoice editor, whatever the store check
                        // returns; ShowDialog blocks, so invoices open one at a time.
                        var frm = new FrmEditHoaDonBanLe_MInvoice(dtTemp);
                        frm.RequestAddNew +=
                            new FrmEditHoaDonBanLe_MInvoice.OnRequestAddNew(frm_RequestAddNew);

                        if (frm.ShowDialog() == DialogResult.OK)
                        {

                        }

                    }

                }
                catch (Exception ex)
                {
                    // A CustomException passes through unchanged, while any other exception is
                    // replaced by a new one carrying only its message, which the outer catch then
                    // shows and logs.
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally { BasicForms.FrmProgressBar.FinishShowProgress(); }
        }
	}
}
