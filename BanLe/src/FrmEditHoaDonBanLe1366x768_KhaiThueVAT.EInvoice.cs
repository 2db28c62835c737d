/*
 * Fills the e-invoice controls of the retail invoice form and sends the voucher to the M_INVOICE
 * service. FillDataKyHieuHoaDon binds the invoice-series and payment-method combos. The two
 * POSTDataToServer methods read those combos, the buyer fields and the _GridDataSouce rows, fetch
 * a token, upload one invoice, and on a reply starting with "OK" store the reply in
 * ChungTu.ThongTinHoaDonServer and in _ChungTu. The update and PDF buttons later read that stored
 * reply back through SplitThongTinHoaDonServer to get the invoice number and server id. The
 * remaining methods fill customer and company lookup combos from earlier retail invoices and
 * recompute totals when a checkbox changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using BasicForms;
using CustomControls;
using Lists;
using CustomSecurity;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT : FrmBase
    {
        #region Properties
        /// <summary>
        /// Binds the series combo to LocalSettings.KyHieuHoaDonTable and picks a default, then
        /// builds the payment-method combo. The two parts sit in separate try blocks, so a failure
        /// while binding the series still lets the payment combo load. If the table is null the
        /// series combo stays unbound and empty, and both upload methods will then stop at their
        /// empty-series check.
        /// </summary>
        private void FillDataKyHieuHoaDon()
        {
            try
            {
                if (LocalSettings.KyHieuHoaDonTable != null)
                {
                    cmbKyHieuHoaDonInvoice.DataSource = LocalSettings.KyHieuHoaDonTable.DefaultView;

                    cmbKyHieuHoaDonInvoice.DisplayColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.ValueColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.AddVisibleColumn("khhdon", "Ký hiệu");

                    // Errors while choosing the default are swallowed here, so the combo stays
                    // bound but may have no selection and no message is shown.
                    try
                    {
                        if (LocalSettings.KyHieuHoaDonMacDinh != "")
                        {
                            cmbKyHieuHoaDonInvoice.EditValue = LocalSettings.KyHieuHoaDonMacDinh;
                        }
                        else
                        {
                            // With no configured default, the first series whose khhdon contains
                            // the two-digit current year is chosen; for example "yy" giving "24"
                            // builds the filter khhdon LIKE '%24%'.
                            string YearCurrent = System.DateTime.Now.ToString("yy");
                            string filter = string.Format("khhdon LIKE '%{0}%'", YearCurrent);
                            // Select returns matches in table order and only the first is used;
                            // with no match nothing is selected.
                            DataRow[] dtRows = LocalSettings.KyHieuHoaDonTable.Select(filter);
                            if (dtRows.Length > 0)
                            {
                                string KyHieuHoaDonMacDinh_tmp = dtRows[0]["khhdon"].ToString();
                                cmbKyHieuHoaDonInvoice.EditValue = KyHieuHoaDonMacDinh_tmp;
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }


            // Value and display use the same column, so EditValue is the text itself, and that
            // text is what the upload sends as inv_paymentMethodName.
            try
            {
                DataTable dttmp = new DataTable();
                dttmp.Columns.Add("PTTT", typeof(string));
                dttmp.Rows.Add("TM/CK");
                dttmp.Rows.Add("Tiền mặt");
                dttmp.Rows.Add("Chuyển khoản");
                cmbPTTT.DataSource = dttmp.DefaultView;

                cmbPTTT.DisplayColumn = "PTTT";
                cmbPTTT.ValueColumn = "PTTT";
                cmbPTTT.AddVisibleColumn("PTTT", "PTTT");
                cmbPTTT.EditValue = "TM/CK";

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion



        private delegate void ReloadVatTuHangHoaCallBack(FrmProgressBar form);

        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// Reloads the catalogue singleton whose GetByID the upload methods use to resolve item
        /// names and units for grid rows.
        /// </summary>
        private static void LoadVatTuHangHoaFromDB()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }

        /// <summary>
        /// Uploads the voucher with amounts rounded; editmode is passed through unchanged into
        /// Root_Upload. The header puts the same txtTongSoTien value in both inv_TotalAmount and
        /// inv_TotalAmountWithoutVat with a zero VAT amount, so header totals come from the
        /// textbox, not from the sum of the items.
        /// </summary>
        private void POSTDataToServer_Normal(string editmode, string inv_invoiceNumber)
        {
            // Both checks run before any network call and return without throwing, so the caller's
            // catch is not reached and nothing is uploaded.
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {

                System.Windows.Forms.MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;                
            }
            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                System.Windows.Forms.MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return;
            }

            try
            {
                // Math.Round with no mode rounds half to even, so a total of 12344.5 is sent as
                // 12344 and 12345.5 as 12346. key_api carries the local ChungTuID.
                Invoice_Upload invoice = new Invoice_Upload
                {
                    inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime),
                    inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue),
                    inv_invoiceNumber = (long)CommonLib.convertInt(inv_invoiceNumber),
                    so_benh_an=_ChungTu.SoKhongKemSoMay,
                    inv_currencyCode = "VND",
                    inv_exchangeRate = 1,
                    inv_paymentMethodName = CommonLib.ConvertToString(cmbPTTT.EditValue),

                    inv_buyerDisplayName = cmbTenKH.Text,
                    ma_dt="",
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
                    inv_TotalAmount = Math.Round(CommonLib.ConvertToDecimal(txtTongSoTien.EditValue), 0),
                    inv_discountAmount = 0,
                    inv_vatAmount = 0,
                    inv_TotalAmountWithoutVat = Math.Round(CommonLib.ConvertToDecimal(txtTongSoTien.EditValue), 0),
                    key_api = _ChungTu.ChungTuID.ToString()

                };


                List<ItemDetail> items = new List<ItemDetail>();

                // stt is only incremented inside the item initializer, so rows that are skipped
                // take no number; if rows 1 and 3 resolve and row 2 does not, the items get "1"
                // and "2".
                int stt = 1;
                //all Item
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    VatTuHangHoa ivt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));

                    // A Text1 of exactly "KCT" maps to tax code -1; any other value takes the
                    // integer in Value10.
                    string VATText = CommonLib.ConvertToString(row["Text1"]);
                    int VAT = 0;
                    if (VATText == "KCT")
                        VAT = -1;
                    else
                        VAT = CommonLib.convertInt(row["Value10"]);

                    // Rows whose VatTuHangHoa1ID is not found in the catalogue produce no item but
                    // still count in the textbox total used by the header.
                    if (ivt != null)
                    {
                        // Value1 is quantity, Value6 unit price before tax, Value4 the per-unit
                        // price the VAT formula subtracts Value6 from, and Value5 the line total.
                        // For example Value1=2, Value6=10000, Value4=10800 and Value5=21600 give
                        // 20000 before tax, (10800-10000)*2 = 1600 VAT and 21600 total. The unit
                        // price keeps one decimal, the other amounts none.
                        ItemDetail item = new ItemDetail
                        {
                            tchat=1,
                            stt_rec0 = (stt++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = ivt.Ten,
                            inv_unitCode = ivt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = Math.Round(CommonLib.ConvertToDecimal(row["Value6"]), 1),

                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = Math.Round(CommonLib.ConvertToDecimal(row["Value6"]) * CommonLib.ConvertToDecimal(row["Value1"]),0),
                            ma_thue = VAT,
                            inv_vatAmount = Math.Round((CommonLib.ConvertToDecimal(row["Value4"]) - CommonLib.ConvertToDecimal(row["Value6"])) * CommonLib.ConvertToDecimal(row["Value1"]),0),
                            inv_TotalAmount = Math.Round(CommonLib.ConvertToDecimal(row["Value5"]), 0),

                            inv_vatRateDeduction = "0",
                            inv_vatAmountDeduction = 0
                        };
                        items.Add(item);
                    }
                }

                // All items go into a single Details element of the invoice.
                invoice.details = new Details[] { new Details { data = items } };

                // The payload always holds exactly one invoice.
                Root_Upload root_file = new Root_Upload
                {
                    editmode = editmode,//1
                    data = new List<Invoice_Upload>()
                };

                root_file.data.Add(invoice);

                // A new token is requested on each upload; the string "error" is the failure
                // signal. The token is cached in LocalSettings.TokenMInvoice, but the upload below
                // uses the local value.
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);

                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }

                // Success is judged only by the reply text starting with "OK"; any other reply is
                // shown to the user as is.
                string result = M_INVOICE.UploadInvoice(token, root_file);

                // In auto-post mode messages use MessageBoxEx with a 15000 argument and the form
                // closes after the attempt whether or not it succeeded; otherwise standard boxes
                // are used and the form stays open.
                if (_AutoPostInvoice == true)
                {
                    if (!result.StartsWith("OK"))
                        MessageBoxEx.Show(result, 15000);
                    else
                    {
                        // Single quotes in the reply are doubled so it fits inside the N'...'
                        // literal. The in-memory _ChungTu is updated too, so the update and PDF
                        // buttons see the new value without reloading.
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBoxEx.Show("Đã gửi thông tin thành công.",15000);
                    }
                    this.Close();
                }
                else
                {
                    if (!result.StartsWith("OK"))
                        MessageBox.Show(result);
                    else
                    {
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBox.Show("Đã gửi thông tin thành công.");
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from building, the token request or the upload goes on to the
                // button handler, which shows and logs it.
                throw ex;
            }
        }
        /// <summary>
        /// Same validation, token, upload and save steps as POSTDataToServer_Normal, but no value
        /// is rounded: a unit price of 10000.25 is sent as is, where the other method sends
        /// 10000.2. The header also carries txtTienGiam, converted to an integer, in both
        /// tlptdoanhthu20 and tgtck20, and sets isDeductionNQ43 to true. The item rows are built by
        /// the same rules as in the other method.
        /// </summary>
        private void POSTDataToServer_GiamTheoNQ(string editmode, string inv_invoiceNumber)
        {
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {

                System.Windows.Forms.MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;                
            }
            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                System.Windows.Forms.MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return;
            }

            try
            {
                Invoice_Upload invoice = new Invoice_Upload
                {
                    inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime),
                    inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue),
                    inv_invoiceNumber = (long)CommonLib.convertInt(inv_invoiceNumber),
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
                    isDeductionNQ43 = true
                };


                List<ItemDetail> items = new List<ItemDetail>();

                int stt = 1;
                //all Item
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    VatTuHangHoa ivt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));

                    string VATText = CommonLib.ConvertToString(row["Text1"]);
                    int VAT = 0;
                    if (VATText == "KCT")
                        VAT = -1;
                    else
                        VAT = CommonLib.convertInt(row["Value10"]);

                    if (ivt != null)
                    {
                        ItemDetail item = new ItemDetail
                        {
                            tchat = 1,
                            stt_rec0 = (stt++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = ivt.Ten,
                            inv_unitCode = ivt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = CommonLib.ConvertToDecimal(row["Value6"]),

                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(row["Value6"]) * CommonLib.ConvertToDecimal(row["Value1"]),
                            ma_thue = VAT,
                            inv_vatAmount = (CommonLib.ConvertToDecimal(row["Value4"]) - CommonLib.ConvertToDecimal(row["Value6"])) * CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_TotalAmount = CommonLib.ConvertToDecimal(row["Value5"]),

                            inv_vatRateDeduction = "0",
                            inv_vatAmountDeduction = 0
                        };
                        items.Add(item);
                    }
                }

                invoice.details = new Details[] { new Details { data = items } };

                Root_Upload root_file = new Root_Upload
                {
                    editmode = editmode,//1
                    data = new List<Invoice_Upload>()
                };

                root_file.data.Add(invoice);

                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);

                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }

                string result = M_INVOICE.UploadInvoice(token, root_file);

                if (_AutoPostInvoice == true)
                {
                    if (!result.StartsWith("OK"))
                        MessageBoxEx.Show(result, 15000);
                    else
                    {
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", result.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = result;
                        MessageBoxEx.Show("Đã gửi thông tin thành công.",15000);
                    }
                    this.Close();
                }
                else
                {
                    if (!result.StartsWith("OK"))
                        MessageBox.Show(result);
                    else
                    {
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
        /// Splits the stored server reply on the exact separator " |;| " and reads parts 1 to 3 as
        /// hoadon68_id, sobaomat and inv_invoiceNumber; part 0 is ignored. For example "a |;| b |;|
        /// c |;| d" gives id "b", sobaomat "c" and number "d". With fewer than four parts the
        /// returned object has none of these fields set. A null input throws when Split is called,
        /// and the rethrow lets the calling button report it.
        /// </summary>
        private ThongTonHoaDonServer SplitThongTinHoaDonServer(string thongTinHoaDonServer)
        {
            try
            {
                ThongTonHoaDonServer thongTonHoaDonServer = new ThongTonHoaDonServer();

                string[] thongTinHoaDonSeverArr = thongTinHoaDonServer.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (thongTinHoaDonSeverArr.Length >= 4)
                {
                    thongTonHoaDonServer.hoadon68_id = thongTinHoaDonSeverArr[1];
                    thongTonHoaDonServer.sobaomat = thongTinHoaDonSeverArr[2];
                    thongTonHoaDonServer.inv_invoiceNumber = thongTinHoaDonSeverArr[3];
                }

                return thongTonHoaDonServer;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Other Events
        /// <summary>
        /// Opens the invoice list window without blocking this form, filtered by the series
        /// currently selected.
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

        #region Invoice buttons
        /// <summary>
        /// The checkbox chooses which upload variant runs. An empty invoice number is passed
        /// because a new invoice has none yet.
        /// </summary>
        private void btnSaveInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkGiamDoanhThuTheoNQ.Checked == true)
                    POSTDataToServer_GiamTheoNQ("1", ""); //1 là mode thêm mới
                else
                    POSTDataToServer_Normal("1", ""); //1 là mode thêm mới
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The invoice number comes from the reply saved by a previous upload. If that reply has
        /// fewer than four parts, the number field is left unset when passed to the upload.
        /// </summary>
        private void btnCapNhatInvioce_Click(object sender, EventArgs e)
        {
            try
            {
                ThongTonHoaDonServer thongTonHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);

                if (chkGiamDoanhThuTheoNQ.Checked == true)
                    POSTDataToServer_GiamTheoNQ("2", thongTonHoaDonServer.inv_invoiceNumber); //2 là mode cập nhật
                else
                    POSTDataToServer_Normal("2", thongTonHoaDonServer.inv_invoiceNumber); //2 là mode cập nhật
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Other Buttons
        /// <summary>
        /// Shows a progress window, gets a token, and downloads the PDF using the server id parsed
        /// from the stored reply. The return after a token failure still runs the finally block, so
        /// the progress window is always closed.
        /// </summary>
        private void btnDownPDFInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tải file");

                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);

                if (token != "error") LocalSettings.TokenMInvoice = token;
                else
                {
                    System.Windows.Forms.MessageBox.Show("Lỗi khi lấy token");
                    return;
                }

                ThongTonHoaDonServer thongTonHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);

                M_INVOICE.DownloadInvoicePDF(token, CommonLib.ConvertToGuid(thongTonHoaDonServer.hoadon68_id));
            }
            catch (Exception ex)
            {
                // The exception message is compared as exact text; only that 417 message gets the
                // specific box, and every other error is logged.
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
        /// Spaces are removed from the tax code before the lookup, and the cleaned value is written
        /// back to the textbox. The company name and address fields are overwritten with the lookup
        /// result, and any failure, including an empty result, goes to the logged error path.
        /// </summary>
        private void btnTraCuuMST_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tra cứu MST.");

                txtMST.Text = txtMST.Text.Replace(" ", "");
                MaSoThue_Minvoice_Info remove_minvoice = M_INVOICE.TraCuuMST(txtMST.Text);

                txtCty.EditValue = remove_minvoice.ten_cty;
                txtDiaChi.Text = remove_minvoice.dia_chi;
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
        #endregion
        #endregion

        /// <summary>
        /// Fills the customer combo with distinct name and phone pairs taken from earlier vouchers
        /// whose type code is 'HoaDonBanLe' and whose name is not empty. The ID column joins name
        /// and phone with ' | ', so the same name with two phones appears as two rows. Under SQL
        /// Server's default null handling, a null phone makes that row's ID null.
        /// </summary>
        private void SetDatasourceToCmbTenKH()
        {
            try
            {
                string sql = string.Format(
@"SELECT DISTINCT HoTenBenhNhan, DiaChi_DienThoaiBenhNhan, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan ID 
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the company search combo from the Text1 and Text2 columns of earlier retail
        /// vouchers in the same way, keyed by name ' | ' tax code. Rows with an empty Text1 are
        /// left out.
        /// </summary>
        private void SetDatasourceToCmbTimKiem()
        {
            try
            {
                string sql = string.Format(
@"SELECT DISTINCT Text1 Cty, Text2 MST, Text1 + ' | ' + Text2 ID 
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Totals are recomputed only while creating or modifying a voucher, so toggling the box on
        /// a saved voucher being viewed leaves its totals unchanged.
        /// </summary>
        private void chkGiamTongTien_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                FillTongCong();
                FillTongCong();
            }
        }
    }
}
