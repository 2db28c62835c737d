/*
 * Connects the retail invoice edit form to the M-Invoice e-invoice service. It fills the
 * invoice-series and payment-method combos, then builds an upload payload from the form's header
 * fields and the rows of _GridDataSouce. It posts that payload with a freshly fetched token and
 * keeps the server's reply on the voucher and in the ChungTu table. The update and PDF-download
 * handlers later split that stored reply to get the server invoice id and invoice number. The
 * create and update handlers pick the NQ-deduction upload path or the normal one from
 * chkGiamDoanhThuTheoNQ.
 */
using BasicForms;
using CustomControls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Vouchers;
using BanLe.InvoiceForm;
using KhuyenMai;
using BanHang;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        #region declaration

        public delegate void OnRequestAddNew();

        public delegate void OnVoucherChanged(ChungTu chungTu);

        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// Fetches a token and caches it in LocalSettings.TokenMInvoice, then binds the series list
        /// to cmbKyHieuHoaDonInvoice. A token failure returns from the whole method, so the
        /// payment-method block below is also skipped. An exception in the series block is shown
        /// and logged, and the payment-method block still runs.
        /// </summary>
        private void FillDataKyHieuHoaDon()
        {
            try
            {
                // GetToken signals failure by returning the literal "error" rather than throwing,
                // so the result is compared against that text.
                String tokenCode = M_INVOICEAPI.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (tokenCode != "error")
                    LocalSettings.TokenMInvoice = tokenCode;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }

                List<KyHieuHoaDonMInvoice> lst = null;
                try
                {
                    // A failing series fetch is swallowed on purpose here; the null it leaves is
                    // replaced with an empty list below, so the combo can still offer the default
                    // series.
                    lst = M_INVOICEAPI.GetListKyHieuHoaDon(tokenCode);
                }
                catch (Exception)
                {
                }

                if (lst == null) lst = new List<KyHieuHoaDonMInvoice>();
                // Builds a series entry from Config.KyHieuHoaDonMacDinh so the configured default
                // can be picked even when the server returns nothing.
                KyHieuHoaDonMInvoice kyHieuMacDinh = new KyHieuHoaDonMInvoice();
                kyHieuMacDinh.khhdon = Config.KyHieuHoaDonMacDinh;

                if (lst != null || !lst.Contains(kyHieuMacDinh))
                    lst.Add(kyHieuMacDinh);

                if (lst != null)
                {
                    DataTable dt = CommonLib.ListToDataTable<KyHieuHoaDonMInvoice>(lst);
                    this.cmbKyHieuHoaDonInvoice.DataSource = dt.DefaultView;
                    this.cmbKyHieuHoaDonInvoice.DisplayColumn = "khhdon";
                    this.cmbKyHieuHoaDonInvoice.ValueColumn = "khhdon";
                    this.cmbKyHieuHoaDonInvoice.AddVisibleColumn("khhdon", "Ký hiệu");
                    // A non-empty locally saved default series wins. Otherwise a series is chosen
                    // by matching the current year.
                    if (LocalSettings.KyHieuHoaDonMacDinh != "")
                    {
                        _KyHieuHoaDonSelected = LocalSettings.KyHieuHoaDonMacDinh;
                        this.cmbKyHieuHoaDonInvoice.EditValue = _KyHieuHoaDonSelected;
                    }
                    else
                    {
                        // Takes the last two digits of the year, e.g. 2025 gives "25", so a series
                        // such as "1C25TAA" matches while "1C24TAA" does not.
                        string yearText = DateTime.Now.Year.ToString().Substring(2, 2);
                        // The loop does not break, so when several series contain the year text
                        // the last matching row is the one left selected.
                        foreach (DataRow row in dt.Rows)
                        {
                            if (CommonLib.ConvertToString(row["khhdon"]).Contains(yearText))
                            {
                                _KyHieuHoaDonSelected = CommonLib.ConvertToString(row["khhdon"]);
                                this.cmbKyHieuHoaDonInvoice.EditValue = _KyHieuHoaDonSelected;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            //Hiển thị phương thức thanh toán
            try
            {
                // The payment methods are a fixed three-row table built in memory. "TM/CK" is
                // preselected so the upload's empty-value check passes by default.
                DataTable dtPTTT = new DataTable();
                dtPTTT.Columns.Add("PTTT", typeof(string));
                dtPTTT.Rows.Add("TM/CK");
                dtPTTT.Rows.Add("Tiền mặt");
                dtPTTT.Rows.Add("Chuyển khoản");
                this.cmbPTTT.DataSource = dtPTTT.DefaultView;
                this.cmbPTTT.DisplayColumn = "PTTT";
                this.cmbPTTT.ValueColumn = "PTTT";
                this.cmbPTTT.AddVisibleColumn("PTTT", "PTTT");
                this.cmbPTTT.EditValue = "TM/CK";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// Uploads the current voucher as an invoice that carries the NQ revenue-reduction fields.
        /// editmode is "1" to create and "2" to update. shdon is empty on create and, on update, is
        /// the invoice number parsed from the stored server reply. Validation failures show a
        /// message and return without calling the service. Exceptions reach the button handlers,
        /// which show and log them.
        /// </summary>
        private void POSTDataToServer_GiamTheoNQ(string editmode, string shdon)
        {

            // The series and payment method are required fields of the payload, so the focus is
            // moved to whichever combo is empty.
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;
            }

            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return;
            }
            // For the store matched by CheckStoreName, only these accounts may post. "SupAdmin"
            // must match exactly, while "admin" is accepted in any letter case because of ToUpper.
            if (DanhMucStore.CheckStoreName("THENAME"))
            {
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.UserName.ToUpper() == "ADMIN")
                {
                }
                else
                {
                    MessageBox.Show("Cửa hàng TheName chỉ cho tài khoản Admin đẩy lên thuế, tài khoản này không phải Admin nên không đẩy thành công. NQ");
                    return;
                }
            }
            try
            {
                //Begin Upload data to server
                MInvoice_Upload minvoice = new MInvoice_Upload();
                // The issue date comes from the form's date editor and is formatted for JSON by
                // DateTimeForJson.
                minvoice.inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime);
                minvoice.inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue);
                minvoice.inv_invoiceNumber = CommonLib.convertInt(shdon); ;
                // so_benh_an carries the voucher number without the machine number.
                minvoice.so_benh_an = _ChungTu.SoKhongKemSoMay;
                minvoice.inv_currencyCode = "VND";
                minvoice.inv_exchangeRate = 1;
                minvoice.inv_paymentMethodName = CommonLib.ConvertToString(cmbPTTT.EditValue);
                minvoice.inv_buyerDisplayName = cmbTenKH.Text;
                minvoice.ma_dt = "";
                minvoice.inv_buyerLegalName = CommonLib.ConvertToString(txtCty.EditValue);//Kết hợp với trường inv_buyerTaxCode
                minvoice.inv_buyerTaxCode = CommonLib.ConvertToString(txtMST.EditValue);
                minvoice.inv_buyerAddressLine = CommonLib.ConvertToString(txtDiaChi.EditValue);
                minvoice.inv_buyerEmail = CommonLib.ConvertToString(txtEmail.EditValue);
                minvoice.buyerIdentityCard = "";
                minvoice.buyerTel = txtSDT.Text;
                minvoice.sobaomat = "";
                minvoice.inv_buyerBankAccount = CommonLib.ConvertToString(txtSTK.EditValue);
                minvoice.inv_buyerBankName = CommonLib.ConvertToString(txtNganHang.EditValue);
                minvoice.amount_to_word = "";
                minvoice.inv_TotalAmount = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                minvoice.inv_discountAmount = 0;
                minvoice.inv_vatAmount = CommonLib.ConvertToDecimal(txtTienThue.EditValue);
                minvoice.inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(txtTienChuaThue.EditValue);
                // key_api carries the local ChungTuID, which ties the server invoice to this
                // voucher.
                minvoice.key_api = _ChungTu.ChungTuID.ToString();
                // Both reduction fields take the same amount from txtTienGiam, converted to int.
                // isDeductionNQ43 marks the payload as using this reduction.
                minvoice.tlptdoanhthu20 = CommonLib.convertInt(txtTienGiam.EditValue);
                minvoice.tgtck20 = CommonLib.convertInt(txtTienGiam.EditValue);
                minvoice.isDeductionNQ43 = true;

                #region details
                List<MItemDetail> lstDetails = new List<MItemDetail>();

                int stt_rec0 = 1;
                int thueHang;
                // Builds one detail line per grid row. A row whose VatTuHangHoa1ID is not found in
                // the item catalog is skipped, and because stt_rec0 only advances for added lines,
                // the line numbers stay consecutive.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    var vt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));
                    string percentVat = CommonLib.ConvertToString(row["Text1"]);
                    thueHang = 0;
                    // Text1 holding "KCT" is sent as tax code -1. Any other row uses the integer
                    // from Value10.
                    if (percentVat == "KCT")
                        thueHang = -1;
                    else
                        thueHang = CommonLib.convertInt(row["Value10"]);


                    if (vt != null)
                    {
                        MItemDetail itemDetail;
                        itemDetail = new MItemDetail()
                        {
                            tchat = 1,
                            stt_rec0 = (stt_rec0++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = vt.Ten,
                            inv_unitCode = vt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = CommonLib.ConvertToDecimal(row["Value4"]),
                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(row["Value4"]) * CommonLib.ConvertToDecimal(row["Value1"]),
                            ma_thue = thueHang,
                            inv_vatAmount = (CommonLib.ConvertToDecimal(row["Value6"]) - CommonLib.ConvertToDecimal(row["Value4"])) * CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_TotalAmount = CommonLib.ConvertToDecimal(row["Value7"]),
                            inv_vatRateDeduction = 0,
                            inv_vatAmountDeduction = 0
                        };
                        lstDetails.Add(itemDetail);
                    }
                }

                // All lines go into one Details object, wrapped in a one-element array for the
                // payload.
                Details details = new Details() { data = lstDetails };

                #endregion details



                minvoice.details = new Details[] { details };

                // The root wraps exactly one invoice in its data list.
                MRoot_Upload jsonStr = new MRoot_Upload()
                {
                    editmode = editmode, //Nếu truyền 1 thì có nghĩa là thêm mới, nếu truyền 2 thì có nghĩa là sửa.
                    //Ngoài ra, nếu truyền 2 hay 4 thì lấy giá trị của mahieu và soseri có trong dữ liệu JSON để 
                    //cập nhật/xóa cho những hóa đơn đã tạo thành công trước đó.
                    data = new List<MInvoice_Upload>() { minvoice }

                };

                //Lay token
                String tokenCode = M_INVOICEAPI.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                // A second token is fetched right before the upload and cached again, so the post
                // does not depend on the token from when the form was loaded.
                if (tokenCode != "error")
                    LocalSettings.TokenMInvoice = tokenCode;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                // The service answers with a string; a reply starting with "OK" means success, and
                // anything else is treated as the error text to show the user.
                string resultUploadInvoice = M_INVOICEAPI.UploadInvoice(tokenCode, jsonStr);
                // In auto-post mode the form closes after the attempt whether or not it succeeded.
                // Errors are shown in MessageBoxEx with 15000 passed as its second argument,
                // instead of a modal box.
                if (_AutoPostInvoice)
                {
                    if (!resultUploadInvoice.StartsWith("OK"))
                        MessageBoxEx.Show(resultUploadInvoice, 15000);
                    else
                    {
                        // The reply is kept both on the in-memory voucher and in
                        // ChungTu.ThongTinHoaDonServer. The update and PDF handlers later split it
                        // with SplitThongTinHoaDonServer.
                        _ChungTu.ThongTinHoaDonServer = resultUploadInvoice;
                        // Single quotes in the reply are doubled so the text can sit inside the
                        // N'...' SQL literal.
                        string sqlUpdate = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", resultUploadInvoice.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sqlUpdate);
                    }

                    this.Close();
                    return;
                }

                if (!resultUploadInvoice.StartsWith("OK"))
                    MessageBox.Show(resultUploadInvoice);
                else
                {
                    // Interactive mode saves the reply the same way as auto-post mode, but
                    // confirms success with a dialog and leaves the form open.
                    _ChungTu.ThongTinHoaDonServer = resultUploadInvoice;
                    string sqlUpdate = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", resultUploadInvoice.Replace("'", "''"), _ChungTu.ChungTuID);
                    CommonLib.RunSQLNonQuery(sqlUpdate);
                    MessageBox.Show("Đã gửi thông tin thành công.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return;
        }

        /// <summary>
        /// Same payload and posting flow as POSTDataToServer_GiamTheoNQ, but without the reduction
        /// fields. For the store matched by CheckStoreName, posting is refused for every user, not
        /// only for non-admin accounts.
        /// </summary>
        private void POSTDataToServer_Normal(string editmode, string shdon)
        {


            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;
            }

            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return;
            }
            // Unlike the NQ path, no account check is made here: a match on this store always
            // stops the upload.
            if (DanhMucStore.CheckStoreName("THENAME"))
            {
                MessageBox.Show("TheName: Đẩy lên thuế bị tạm dừng tại máy này");
                return;
            }

            try
            {
                #region Begin Upload data to server
                MInvoice_Upload minvoice = new MInvoice_Upload();
                minvoice.inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime);
                minvoice.inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue);
                minvoice.inv_invoiceNumber = CommonLib.convertInt(shdon); ;
                minvoice.so_benh_an = _ChungTu.SoKhongKemSoMay;
                minvoice.inv_currencyCode = "VND";
                minvoice.inv_exchangeRate = 1;
                minvoice.inv_paymentMethodName = CommonLib.ConvertToString(cmbPTTT.EditValue);
                minvoice.inv_buyerDisplayName = cmbTenKH.Text;
                minvoice.ma_dt = "";
                minvoice.inv_buyerLegalName = CommonLib.ConvertToString(txtCty.EditValue);//Kết hợp với trường inv_buyerTaxCode
                minvoice.inv_buyerTaxCode = CommonLib.ConvertToString(txtMST.EditValue);
                minvoice.inv_buyerAddressLine = CommonLib.ConvertToString(txtDiaChi.EditValue);
                minvoice.inv_buyerEmail = CommonLib.ConvertToString(txtEmail.EditValue);
                minvoice.buyerIdentityCard = "";
                minvoice.buyerTel = txtSDT.Text;
                minvoice.sobaomat = "";
                minvoice.inv_buyerBankAccount = CommonLib.ConvertToString(txtSTK.EditValue);
                minvoice.inv_buyerBankName = CommonLib.ConvertToString(txtNganHang.EditValue);
                minvoice.amount_to_word = "";
                minvoice.inv_TotalAmount = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                minvoice.inv_discountAmount = 0;
                minvoice.inv_vatAmount = CommonLib.ConvertToDecimal(txtTienThue.EditValue);
                minvoice.inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(txtTienChuaThue.EditValue);
                minvoice.key_api = _ChungTu.ChungTuID.ToString();
                #endregion

                #region details
                List<MItemDetail> lstDetails = new List<MItemDetail>();

                int stt_rec0 = 1;
                int thueHang;
                // Uses the same line rules as the NQ path: catalog misses are skipped, "KCT" gives
                // tax code -1, amounts are derived from Value1, Value4 and Value6, and the total
                // comes from Value7.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    var vt = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));
                    string percentVat = CommonLib.ConvertToString(row["Text1"]);
                    thueHang = 0;
                    if (percentVat == "KCT")
                        thueHang = -1;
                    else
                        thueHang = CommonLib.convertInt(row["Value10"]);


                    if (vt != null)
                    {
                        MItemDetail itemDetail;
                        itemDetail = new MItemDetail()
                        {
                            tchat = 1,
                            stt_rec0 = (stt_rec0++).ToString(),
                            inv_itemCode = "",
                            inv_itemName = vt.Ten,
                            inv_unitCode = vt.DonViTinh,
                            inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_unitPrice = CommonLib.ConvertToDecimal(row["Value4"]),
                            inv_discountPercentage = 0,
                            inv_discountAmount = 0,
                            inv_TotalAmountWithoutVat = CommonLib.ConvertToDecimal(row["Value4"]) * CommonLib.ConvertToDecimal(row["Value1"]),
                            ma_thue = thueHang,
                            inv_vatAmount = (CommonLib.ConvertToDecimal(row["Value6"]) - CommonLib.ConvertToDecimal(row["Value4"])) * CommonLib.ConvertToDecimal(row["Value1"]),
                            inv_TotalAmount = CommonLib.ConvertToDecimal(row["Value7"]),
                            inv_vatRateDeduction = 0,
                            inv_vatAmountDeduction = 0
                        };
                        lstDetails.Add(itemDetail);
                    }
                }

                Details details = new Details() { data = lstDetails };


                #endregion

                minvoice.details = new Details[] { details };

                MRoot_Upload dataJsonStr = new MRoot_Upload()
                {
                    editmode = editmode, //Nếu truyền 1 thì có nghĩa là thêm mới, nếu truyền 2 thì có nghĩa là sửa.
                    //Ngoài ra, nếu truyền 2 hay 4 thì lấy giá trị của mahieu và soseri có trong dữ liệu JSON để 
                    //cập nhật/xóa cho những hóa đơn đã tạo thành công trước đó.
                    data = new List<MInvoice_Upload>() { minvoice }

                };
                //Lay token
                String tokenCode = M_INVOICEAPI.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (tokenCode != "error")
                    LocalSettings.TokenMInvoice = tokenCode;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                // Reply handling matches the NQ path: an "OK" prefix means success, the reply is
                // saved to the voucher and the database, and auto-post mode closes the form.
                string resultUploadInvoice = M_INVOICEAPI.UploadInvoice(tokenCode, dataJsonStr);
                if (_AutoPostInvoice)
                {
                    if (!resultUploadInvoice.StartsWith("OK"))
                        MessageBoxEx.Show(resultUploadInvoice, 15000);
                    else
                    {
                        _ChungTu.ThongTinHoaDonServer = resultUploadInvoice;
                        string sqlUpdate = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", resultUploadInvoice.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sqlUpdate);
                    }

                    this.Close();
                    return;
                }

                if (!resultUploadInvoice.StartsWith("OK"))
                    MessageBox.Show(resultUploadInvoice);
                else
                {
                    _ChungTu.ThongTinHoaDonServer = resultUploadInvoice;
                    string sqlUpdate = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", resultUploadInvoice.Replace("'", "''"), _ChungTu.ChungTuID);
                    CommonLib.RunSQLNonQuery(sqlUpdate);
                    MessageBox.Show("Đã gửi thông tin thành công.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return;
        }

        /// <summary>
        /// Parses the stored server reply, whose parts are joined by " |;| ". Part 0 is ignored,
        /// and parts 1, 2 and 3 become hoadon68_id, sobaomat and shdon. For example, "OK |;| A |;|
        /// B |;| 15" yields id "A", code "B" and number "15".
        /// </summary>
        private MinvoiceThongTonHoaDonServer SplitThongTinHoaDonServer(string thongTinHoaDonServer)
        {
            try
            {
                MinvoiceThongTonHoaDonServer obj = new MinvoiceThongTonHoaDonServer();

                // A null reply throws here and is rethrown unchanged to the caller's handler.
                string[] arr = thongTinHoaDonServer.Split(new[] { " |;| " }, StringSplitOptions.None);
                // With fewer than four parts the object is returned with its fields left at their
                // defaults.
                if (arr.Length < 4) return obj;

                obj.hoadon68_id = arr[1];
                obj.sobaomat = arr[2];
                obj.shdon = arr[3];
                return obj;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the invoice list non-modally, filtered by the series currently selected in the
        /// combo.
        /// </summary>
        private void btnDSinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDanhSachInvoice frm = new FrmDanhSachInvoice(CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue));
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Creates a new invoice: editmode "1" with no invoice number. The reduction checkbox
        /// chooses which payload is built.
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
        /// Updates an existing invoice: editmode "2" with the invoice number taken from the stored
        /// reply. If that reply has fewer than four parts, the default shdon of the parsed object
        /// is sent.
        /// </summary>
        private void btnCapNhatInvioce_Click(object sender, EventArgs e)
        {
            try
            {
                MinvoiceThongTonHoaDonServer thongTinHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);

                if (chkGiamDoanhThuTheoNQ.Checked)
                    POSTDataToServer_GiamTheoNQ("2", thongTinHoaDonServer.shdon);
                else
                    POSTDataToServer_Normal("2", thongTinHoaDonServer.shdon);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Downloads the PDF of the invoice whose server id is part 1 of the stored reply. The
        /// outer finally closes the progress bar even when a token failure returns early.
        /// </summary>
        private void btnDownPDFInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    FrmProgressBar.StartShowProgress("Đang tải file");
                    //Lay token
                    String tokenCode = M_INVOICEAPI.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                    if (tokenCode != "error")
                        LocalSettings.TokenMInvoice = tokenCode;
                    else
                    {
                        MessageBox.Show("Lỗi khi lấy token");
                        return;
                    }
                    MinvoiceThongTonHoaDonServer thongTinHoaDonServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                    // The id text is converted to a Guid before the download call.
                    M_INVOICEAPI.DownloadInvoicePDF(tokenCode, CommonLib.ConvertToGuid(thongTinHoaDonServer.hoadon68_id));
                }
                catch (Exception ex)
                {
                    // The HTTP 417 reply is recognised only by its exact exception message and is
                    // reported as the invoice not being on the tax server. Any other error is
                    // shown and logged.
                    if (ex.Message == "The remote server returned an error: (417) Expectation Failed.")
                        MessageBox.Show("Hóa đơn không có trên Server thuế.");
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Looks up a company by tax code and fills the company name and address fields. Spaces are
        /// removed from the entered code first, and the cleaned text is written back to the field.
        /// </summary>
        private void btnTraCuuMST_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    FrmProgressBar.StartShowProgress("Đang tra cứu MST.");
                    txtMST.Text = txtMST.Text.Replace(" ", "");
                    MaSoThueInfo objMaSoThue = null;
                    objMaSoThue = M_INVOICEAPI.TraCuuMST(txtMST.Text);
                    // If the lookup returns null, dereferencing it throws. That exception is
                    // caught below and shown, and the fields keep their old values.
                    txtCty.EditValue = objMaSoThue.ten_cty;
                    txtDiaChi.Text = objMaSoThue.dia_chi;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Adds the goods chosen in FrmChonHang, for the warehouse in cmbKho, as new lines on the
        /// first dependent voucher. This requires DanhSachChungTuPhuThuoc to have at least one
        /// entry. Each line gets the item id, the chosen quantity in Value1 and the list price in
        /// Value12.
        /// </summary>
        private void btnChooseHang_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    FrmChonHang frm = new FrmChonHang(CommonLib.ConvertToGuid(cmbKho.EditValue));
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (frm._DtSelected.Rows.Count > 0)
                        {
                            var chungTu0 = this._ChungTu.DanhSachChungTuPhuThuoc[0];
                            foreach (DataRow row in frm._DtSelected.Rows)
                            {
                                DataRow newRow = chungTu0.DanhSachKhoanMuc.DataTable.NewRow();
                                var hangHoa = DanhMucVatTuHangHoa.GetByMa(row["Ma"].ToString());
                                decimal soLuong = CommonLib.ConvertToDecimal(row["SoLuongBan"]);
                                newRow["VatTuHangHoa1ID"] = hangHoa.ID;
                                newRow["Value1"] = soLuong;
                                newRow["Value12"] = hangHoa.GiaBia;
                                //Kiểm tra thuế có phải là thuế chuỗi
                                if (hangHoa.PhanTramThue != "")
                                    newRow["Text1"] = hangHoa.PhanTramThue;
                                else
                                    newRow["Value10"] = CommonLib.ConvertToDecimal(hangHoa.PhanTramThue1);

                                chungTu0.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Applies the chosen tax-rate text to the Text1 column of every grid row, so choosing
        /// "KCT" makes every line upload with tax code -1. The change is ignored while the form is
        /// Modifying or Saved, and when the value is empty.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Modifying ||
                    _EditState == EditState.Saved) return;
                string ThueSuatText = CommonLib.ConvertToString(cmbThueSuat.EditValue);
                if (ThueSuatText == "") return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    row["Text1"] = ThueSuatText;
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, with no dialog, because this runs from a combo
                // value-change event.
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        #region Code cũ

        /// <summary>
        /// Reloads DanhMucVatTuHangHoa.Instance from the database. The upload loops look up items
        /// through this same Instance by id.
        /// </summary>
        private static void bz()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }

        #endregion
    }
}
