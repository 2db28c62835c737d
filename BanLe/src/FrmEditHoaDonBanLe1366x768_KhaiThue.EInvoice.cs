/*
 * Builds and sends this retail-invoice form's data to the e-invoice service through the M_INVOICE
 * helper, and fills the buyer fields from earlier HoaDonBanLe vouchers in the ChungTu table.
 * SetDatasourceToCmbTimKiem and SetDatasourceToCmbTenKH load lookup lists whose ID values are " |
 * "-joined strings. Picking a company in cmbTimKiem re-queries the newest matching voucher and
 * spreads its stored invoice text over the buyer controls through SetThongTinKH. The save and
 * update buttons both go through one of two POSTDataToServer methods, which fetch a token, upload,
 * and on an "OK" reply write the reply into ChungTu.ThongTinHoaDonServer. The PDF download and the
 * update button later parse that stored text with SplitThongTinHoaDonServer, so an upload has to
 * succeed before either of them can find the invoice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using DevExpress.XtraEditors.Repository;
using CustomControls;
using Vouchers;
using DevExpress.XtraGrid.Columns;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : BasicForms.FrmBase
    {
        /// <summary>
        /// Reacts to a company being picked in the search combo by copying buyer details from the
        /// most recent HoaDonBanLe voucher with the same company and tax code. All errors are
        /// swallowed, so a failed lookup leaves the fields as they were.
        /// </summary>
        private void cmbTimKiem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The visible text is checked, but the query uses EditValue, which is the "Cty |
                // MST" ID built in SetDatasourceToCmbTimKiem.
                if (cmbTimKiem.Text.Trim() == "")
                    return;
                // The WHERE clause rebuilds the same "Text1 | Text2" string as the combo's ID
                // column, so only exact matches are found. ORDER BY Ngay DESC with TOP 1 takes the
                // newest one, and single quotes are doubled so the value stays inside the N''
                // literal.
                string sql = string.Format(@"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan TenKH 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE Text1 + ' | ' + Text2 = N'{0}'
ORDER BY A.Ngay DESC ", CommonLib.ConvertToString(cmbTimKiem.EditValue).Replace("'", "''"));
                System.Data.DataTable dt = CommonLib.GetDataBySql(sql);
                // If no voucher matches, nothing is changed.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // TenKH uses the same "name | contact" format as the ID column of cmbTenKH, so
                    // assigning it selects the matching entry in that list.
                    string tenKH = CommonLib.ConvertToString(dt.Rows[0]["TenKH"]);
                    if (tenKH != "")
                        cmbTenKH.EditValue = tenKH;
                    else
                        cmbTenKH.EditValue = null;
                    string thongTinHoaDon = CommonLib.ConvertToString(dt.Rows[0]["ThongTinHoaDon"]);
                    string cty = CommonLib.ConvertToString(dt.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(dt.Rows[0]["MST"]);
                    // Passing false keeps the current invoice series and payment method; only the
                    // buyer fields are overwritten.
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Spreads a stored " |;| "-separated invoice-info string over the buyer controls. The
        /// first four parts go to address, bank account, bank name and email. Parts five and six go
        /// to the series and payment-method combos, but only when changeKyHieu is true. A null
        /// thongTinHoaDon throws on Split and is rethrown to the caller.
        /// </summary>
        private void SetThongTinKH(string thongTinHoaDon, string cty, string mst, bool changeKyHieu)
        {
            try
            {
                string[] ttHoaDon = thongTinHoaDon.Split(new string[] { " |;| " }, StringSplitOptions.None);
                // At least six parts are required even when changeKyHieu is false. For example,
                // "addr |;| acct |;| bank |;| mail |;| series |;| pay" splits into six parts,
                // while a four-part string falls through to the clearing branch.
                if (ttHoaDon.Length >= 6)
                {
                    int i = 0;
                    txtDiaChi.EditValue = ttHoaDon[i++];
                    txtSTK.EditValue = ttHoaDon[i++];
                    txtNganHang.EditValue = ttHoaDon[i++];
                    txtEmail.EditValue = ttHoaDon[i++];
                    if (changeKyHieu)
                    {
                        cmbKyHieuHoaDonInvoice.EditValue = ttHoaDon[i++];
                        cmbPTTT.EditValue = ttHoaDon[i++];
                    }
                    txtCty.EditValue = cty;
                    txtMST.EditValue = mst;
                }
                else
                {
                    // On too few parts, every buyer field is cleared, including company and tax
                    // code, so stale data from a previous pick does not stay on the form.
                    txtDiaChi.EditValue = "";
                    txtSTK.EditValue = "";
                    txtNganHang.EditValue = "";
                    txtEmail.EditValue = "";
                    if (changeKyHieu)
                    {
                        cmbKyHieuHoaDonInvoice.EditValue = "";
                        cmbPTTT.EditValue = "";
                    }
                    txtCty.EditValue = null;
                    txtMST.EditValue = null;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reloads both lookup lists, so buyers saved by other vouchers since the form opened
        /// become selectable.
        /// </summary>
        private void btnReloadKH_Click(object sender, EventArgs e)
        {
            try
            {
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Binds the invoice-series combo to the cached series table and picks a default, then
        /// binds a fixed payment-method list. The two parts sit in separate try blocks, so a
        /// failure in the series setup does not stop the payment list from loading.
        /// </summary>
        private void FillDataKyHieuHoaDon()
        {
            try
            {
                // With no cached series table, the series combo is left unbound and gets no
                // default.
                if (LocalSettings.KyHieuHoaDonTable != null)
                {
                    cmbKyHieuHoaDonInvoice.DataSource = LocalSettings.KyHieuHoaDonTable.DefaultView;
                    cmbKyHieuHoaDonInvoice.DisplayColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.ValueColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.AddVisibleColumn("khhdon", "Ký hiệu");

                    // Errors while choosing a default are swallowed so the binding above still
                    // stands.
                    try
                    {
                        if (LocalSettings.KyHieuHoaDonMacDinh != "")
                        {
                            cmbKyHieuHoaDonInvoice.EditValue = LocalSettings.KyHieuHoaDonMacDinh;
                        }
                        else
                        {
                            // Without a configured default, the first series whose code contains
                            // the last two digits of the current year is chosen. If none contains
                            // them, the combo stays empty and the upload checks will ask the user
                            // to choose one.
                            string yy = DateTime.Now.ToString("yy");
                            string filter = string.Format("khhdon LIKE '%{0}%'", yy);
                            System.Data.DataRow[] rows = LocalSettings.KyHieuHoaDonTable.Select(filter);
                            if (rows.Length > 0)
                            {
                                string khhdon = rows[0]["khhdon"].ToString();
                                cmbKyHieuHoaDonInvoice.EditValue = khhdon;
                            }
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            // The payment-method list is built in memory, and "TM/CK" is preselected, so the
            // payment check in the upload methods passes unless the user clears it.
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("PTTT", typeof(string));
                dt.Rows.Add("TM/CK");
                dt.Rows.Add("Tiền mặt");
                dt.Rows.Add("Chuyển khoản");
                cmbPTTT.DataSource = dt.DefaultView;
                cmbPTTT.DisplayColumn = "PTTT";
                cmbPTTT.ValueColumn = "PTTT";
                cmbPTTT.AddVisibleColumn("PTTT", "PTTT");
                cmbPTTT.EditValue = "TM/CK";
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Uploads the current voucher as one invoice with editmode and invoice number passed by
        /// the caller: btnSaveInvoice passes "1" and an empty number, btnCapNhatInvioce passes "2"
        /// and the number parsed from the stored server reply. Missing series or payment method
        /// aborts with a message before anything is sent. Exceptions are rethrown to the button
        /// handler, which logs them.
        /// </summary>
        private void POSTDataToServer_Normal(string editmode, string inv_invoiceNumber)
        {
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            { MessageBox.Show("Cần chọn Ký hiệu hóa đơn."); cmbKyHieuHoaDonInvoice.Focus(); return; }
            else if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            { MessageBox.Show("Cần chọn Phương thức thanh toán."); cmbPTTT.Focus(); return; }
            try
            {
                // The header total comes from txtTongSoTien and is sent both as the total and as
                // the total without VAT, with VAT and discount set to zero at header level; the
                // per-line VAT is carried in the details instead.
                Invoice_Upload invoice_UploadItem = new Invoice_Upload()
                {
                    inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime),
                    inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue),
                    inv_invoiceNumber = CommonLib.convertInt(inv_invoiceNumber),
                    so_benh_an = _ChungTu.SoKhongKemSoMay,
                    inv_currencyCode = "VND",
                    inv_exchangeRate = 1,
                    inv_paymentMethodName = CommonLib.ConvertToString(cmbPTTT.EditValue),
                    inv_buyerDisplayName = cmbTenKH.Text,
                    ma_dt = "",
                    inv_buyerLegalName = CommonLib.ConvertToString(txtCty.EditValue),
                    inv_buyerTaxCode = CommonLib.ConvertToString(txtMST.EditValue),
                    inv_buyerAddressLine = CommonLib.ConvertToString(txtDiaChi.EditValue),
                    inv_buyerEmail = CommonLib.ConvertToString(txtEmail.EditValue),
                    buyerIdentityCard = "",
                    buyerTel = txtSDT.Text,
                    sobaomat = "",
                    inv_buyerBankAccount = CommonLib.ConvertToString(txtSTK.EditValue),
                    inv_buyerBankName = CommonLib.ConvertToString(txtNganHang.EditValue),
                    amount_to_word = "",
                    inv_TotalAmount = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue),
                    inv_discountAmount = 0,
                    inv_vatAmount = 0,
                    inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue),
                    key_api = _ChungTu.ChungTuID.ToString(),
                };

                List<ItemDetail> lstItemDetail = new List<ItemDetail>();
                int stt = 1;
                // One detail per grid row. Rows whose item ID is not found in the item catalogue
                // are skipped, and because stt++ runs only inside the initializer, skipped rows do
                // not leave gaps in the line numbers.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));
                    string tsuat = CommonLib.ConvertToString(row["Text1"]);
                    int ma_thue = 0;
                    // A tax-rate text of "KCT" is sent as tax code -1; any other row sends the
                    // integer in Value10.
                    if (tsuat == "KCT")
                        ma_thue = -1;
                    else
                        ma_thue = CommonLib.convertInt(row["Value10"]);
                    // Line amounts are derived from the row: without-VAT amount = Value4 × Value1,
                    // and VAT = (Value6 − Value4) × Value1. For example, Value4 = 100, Value6 =
                    // 110 and Value1 = 3 give 300 without VAT and 30 VAT, while the line total is
                    // taken directly from Value7.
                    if (vt != null)
                    {
                        ItemDetail itemDetail = new ItemDetail()
                        {
                            tchat = 1,
                            stt_rec0 = (stt++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = vt.Ten,
                            inv_unitCode = vt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = CommonLib.ConvertToDecimal(row["Value4"]),
                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(row["Value4"]) * CommonLib.ConvertToDecimal(row["Value1"]),
                            ma_thue = ma_thue,
                            inv_vatAmount = (CommonLib.ConvertToDecimal(row["Value6"]) - CommonLib.ConvertToDecimal(row["Value4"])) * CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_TotalAmount = CommonLib.ConvertToDecimal(row["Value7"]),
                            inv_vatRateDeduction = "0",
                            inv_vatAmountDeduction = 0,
                        };
                        lstItemDetail.Add(itemDetail);
                    }
                }
                // All lines are wrapped in a single Details entry, and the root carries exactly
                // one invoice.
                invoice_UploadItem.details = new Details[] { new Details() { data = lstItemDetail } };
                Root_Upload root = new Root_Upload()
                {
                    editmode = editmode,
                    data = new List<Invoice_Upload>() { invoice_UploadItem },
                };

                // get token
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                // GetToken reports failure with the string "error" rather than an exception. A
                // good token is also cached in LocalSettings.TokenMInvoice before the upload.
                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                // A reply starting with "OK" counts as success; anything else is shown to the user
                // as the error text.
                string result = M_INVOICE.UploadInvoice(token, root);
                // In auto-post mode, messages use MessageBoxEx with a 15000 argument, and the form
                // is closed whether the upload succeeded or not.
                if (_AutoPostInvoice)
                {
                    if (!result.StartsWith("OK"))
                        MessageBoxEx.Show(result, 15000);
                    else
                    {
                        // cập nhật thông tin vào TK
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBoxEx.Show("Đã gửi thông tin thành công.", 15000);
                    }
                    this.Close();
                }
                else
                {
                    // Outside auto-post mode, plain message boxes are used and the form stays
                    // open.
                    if (!result.StartsWith("OK"))
                        MessageBox.Show(result);
                    else
                    {
                        // cập nhật thông tin vào TK
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBox.Show("Đã gửi thông tin thành công.");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same upload as POSTDataToServer_Normal, with the same checks, line building, token
        /// handling and saving of the reply. The only difference is that the invoice also flags the
        /// NQ43 revenue deduction.
        /// </summary>
        private void POSTDataToServer_GiamTheoNQ(string editmode, string inv_invoiceNumber)
        {
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            { MessageBox.Show("Cần chọn Ký hiệu hóa đơn."); cmbKyHieuHoaDonInvoice.Focus(); return; }
            else if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            { MessageBox.Show("Cần chọn Phương thức thanh toán."); cmbPTTT.Focus(); return; }
            try
            {
                Invoice_Upload invoice_UploadItem = new Invoice_Upload()
                {
                    inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime),
                    inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue),
                    inv_invoiceNumber = CommonLib.convertInt(inv_invoiceNumber),
                    so_benh_an = _ChungTu.SoKhongKemSoMay,
                    inv_currencyCode = "VND",
                    inv_exchangeRate = 1,
                    inv_paymentMethodName = CommonLib.ConvertToString(cmbPTTT.EditValue),
                    inv_buyerDisplayName = cmbTenKH.Text,
                    ma_dt = "",
                    inv_buyerLegalName = CommonLib.ConvertToString(txtCty.EditValue),
                    inv_buyerTaxCode = CommonLib.ConvertToString(txtMST.EditValue),
                    inv_buyerAddressLine = CommonLib.ConvertToString(txtDiaChi.EditValue),
                    inv_buyerEmail = CommonLib.ConvertToString(txtEmail.EditValue),
                    buyerIdentityCard = "",
                    buyerTel = txtSDT.Text,
                    sobaomat = "",
                    inv_buyerBankAccount = CommonLib.ConvertToString(txtSTK.EditValue),
                    inv_buyerBankName = CommonLib.ConvertToString(txtNganHang.EditValue),
                    amount_to_word = "",
                    inv_TotalAmount = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue),
                    inv_discountAmount = 0,
                    inv_vatAmount = 0,
                    inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue),
                    key_api = _ChungTu.ChungTuID.ToString(),
                    tlptdoanhthu20 = CommonLib.convertInt(txtTienGiam.EditValue),
                    tgtck20 = CommonLib.convertInt(txtTienGiam.EditValue), 
                    isDeductionNQ43 = true,
                };

                List<ItemDetail> lstItemDetail = new List<ItemDetail>();
                int stt = 1;
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));
                    string tsuat = CommonLib.ConvertToString(row["Text1"]);
                    int ma_thue = 0;
                    if (tsuat == "KCT")
                        ma_thue = -1;
                    else
                        ma_thue = CommonLib.convertInt(row["Value10"]);
                    if (vt != null)
                    {
                        ItemDetail itemDetail = new ItemDetail()
                        {
                            tchat = 1,
                            stt_rec0 = (stt++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = vt.Ten,
                            inv_unitCode = vt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = CommonLib.ConvertToDecimal(row["Value4"]),
                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(row["Value4"]) * CommonLib.ConvertToDecimal(row["Value1"]),
                            ma_thue = ma_thue,
                            inv_vatAmount = (CommonLib.ConvertToDecimal(row["Value6"]) - CommonLib.ConvertToDecimal(row["Value4"])) * CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_TotalAmount = CommonLib.ConvertToDecimal(row["Value7"]),
                            inv_vatRateDeduction = "0",
                            inv_vatAmountDeduction = 0,
                        };
                        lstItemDetail.Add(itemDetail);
                    }
                }
                invoice_UploadItem.details = new Details[] { new Details() { data = lstItemDetail } };
                Root_Upload root = new Root_Upload()
                {
                    editmode = editmode,
                    data = new List<Invoice_Upload>() { invoice_UploadItem },
                };

                // get token
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                string result = M_INVOICE.UploadInvoice(token, root);
                if (_AutoPostInvoice)
                {
                    if (!result.StartsWith("OK"))
                        MessageBoxEx.Show(result, 15000);
                    else
                    {
                        // cập nhật thông tin vào TK
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBoxEx.Show("Đã gửi thông tin thành công.", 15000);
                    }
                    this.Close();
                }
                else
                {
                    if (!result.StartsWith("OK"))
                        MessageBox.Show(result);
                    else
                    {
                        // cập nhật thông tin vào TK
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBox.Show("Đã gửi thông tin thành công.");
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parses the stored server reply into its parts. The first part is ignored, and parts two
        /// to four become the invoice id, security code and invoice number. With fewer than four
        /// parts, an object with unset fields is returned, and a null input throws on Split and is
        /// rethrown.
        /// </summary>
        private ThongTonHoaDonServer SplitThongTinHoaDonServer(string thongTinHoaDonServer)
        {
            try
            {
                ThongTonHoaDonServer result = new ThongTonHoaDonServer();
                string[] infoHoaDon = thongTinHoaDonServer.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (infoHoaDon.Length >= 4)
                {
                    result.hoadon68_id = infoHoaDon[1];
                    result.sobaomat = infoHoaDon[2];
                    result.inv_invoiceNumber = infoHoaDon[3];
                }
                return result;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Opens the invoice list filtered by the series currently selected on this form, as a
        /// separate non-modal window.
        /// </summary>
        private void btnDSinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                InvoiceForm.FrmDanhSachInvoice frm = new InvoiceForm.FrmDanhSachInvoice(CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue));
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Creates a new invoice on the server; the checkbox chooses whether the NQ43 deduction
        /// variant is used.
        /// </summary>
        private void btnSaveInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkGiamDoanhThuTheoNQ.Checked)
                    POSTDataToServer_GiamTheoNQ("1", "");
                else
                    POSTDataToServer_Normal("1", "");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sends an update for an invoice already uploaded, reusing the invoice number from the
        /// saved server reply. If the voucher has no saved reply, SplitThongTinHoaDonServer throws
        /// and the error is logged.
        /// </summary>
        private void btnCapNhatInvioce_Click(object sender, EventArgs e)
        {
            try
            {
                ThongTonHoaDonServer thongTinHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                if (chkGiamDoanhThuTheoNQ.Checked)
                    POSTDataToServer_GiamTheoNQ("2", thongTinHoaDonServer.inv_invoiceNumber);
                else
                    POSTDataToServer_Normal("2", thongTinHoaDonServer.inv_invoiceNumber);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Downloads the PDF of the uploaded invoice by the id stored in the voucher's server
        /// reply. The progress window is closed in finally, which also runs after the early return
        /// on a token error.
        /// </summary>
        private void btnDownPDFInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tải file");

                // get token
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                ThongTonHoaDonServer thongTinHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                // The id string is converted with ConvertToGuid before the call.
                M_INVOICE.DownloadInvoicePDF(token, CommonLib.ConvertToGuid(thongTinHoaDonServer.hoadon68_id));
            }
            catch (Exception ex)
            {
                // This exact English exception text is mapped to a "not on the tax server"
                // message. Any other wording, for example from a different system language, goes
                // to the general error notifier instead.
                if (ex.Message == "The remote server returned an error: (417) Expectation Failed.")
                    MessageBox.Show("Hóa đơn không có trên Server thuế.");
                else
                    FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Looks up a tax code and fills in company name and address from the result. Spaces are
        /// removed from the entered code first, and the cleaned code is written back to the box.
        /// </summary>
        private void btnTraCuuMST_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tra cứu MST.");
                txtMST.Text = txtMST.Text.Replace(" ", "");
                MaSoThue_Minvoice_Info mst = M_INVOICE.TraCuuMST(txtMST.Text);
                txtCty.EditValue = mst.ten_cty;
                txtDiaChi.Text = mst.dia_chi;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Loads distinct buyer name/contact pairs from HoaDonBanLe vouchers that have a non-empty
        /// name. The value column is "name | contact", which is the same format
        /// cmbTimKiem_EditValueChanged assigns, so that assignment selects an entry here.
        /// </summary>
        private void SetDatasourceToCmbTenKH()
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT HoTenBenhNhan, DiaChi_DienThoaiBenhNhan, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan ID 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE ISNULL(HoTenBenhNhan, '') <> '' 
");
                DataTable dt = CommonLib.GetDataBySql(sql);
                cmbTenKH.DataSource = dt.DefaultView;
                cmbTenKH.DisplayColumn = "HoTenBenhNhan";
                cmbTenKH.ValueColumn = "ID";
                cmbTenKH.PopupWidth = 550;
                cmbTenKH.PopupHeight = 297;
                cmbTenKH.AddVisibleColumn("HoTenBenhNhan", "Họ tên");
                cmbTenKH.AddVisibleColumn("DiaChi_DienThoaiBenhNhan", "SĐT");
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Loads distinct company/tax-code pairs from HoaDonBanLe vouchers that have a non-empty
        /// company. The ID "Text1 | Text2" is what cmbTimKiem_EditValueChanged matches on, so the
        /// two formats must stay the same.
        /// </summary>
        private void SetDatasourceToCmbTimKiem()
        {
            try
            {
                string sql = string.Format(@"SELECT DISTINCT Text1 Cty, Text2 MST, Text1 + ' | ' + Text2 ID 
FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
WHERE ISNULL(Text1, '') <> '' 
");
                DataTable dt = CommonLib.GetDataBySql(sql);
                cmbTimKiem.DataSource = dt.DefaultView;
                cmbTimKiem.DisplayColumn = "Cty";
                cmbTimKiem.ValueColumn = "ID";
                cmbTimKiem.PopupWidth = 550;
                cmbTimKiem.PopupHeight = 297;
                cmbTimKiem.AddVisibleColumn("Cty", "Tên cty");
                cmbTimKiem.AddVisibleColumn("MST", "Mã số thuế");
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Totals are recalculated only while the voucher is being created or modified. In other
        /// states, toggling the checkbox does not change the displayed totals.
        /// </summary>
        private void chkGiamTongTien_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
            {
                this.FillTongCong();
                this.FillTongCong();
            }
        }

        /// <summary>
        /// Releases the designer component container before the base form disposes itself; this
        /// only happens on explicit disposal, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
