/*
 * Connects this sales-invoice edit form to an e-invoice service reached through M_INVOICE.
 * POSTDataToServer builds an Invoice_Upload from the form's controls and grid rows, gets a token
 * and uploads the invoice. When the reply starts with "OK", it stores that reply in
 * ChungTu.ThongTinHoaDonServer, both in the database and on _ChungTu. The update and PDF-download
 * handlers read that stored string back through SplitThongTinHoaDonServer, so they need an earlier
 * successful upload. Other handlers open an invoice list, look up a tax code, and print a receipt
 * voucher from the document's accounts and amounts.
 */
using BanLe.InvoiceForm;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Microsoft.Office.Interop.Excel;
using QuanLyKho;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
    {
        /// <summary>
        /// Sends the current form as one invoice. The save button passes "1" with an empty number,
        /// and the update button passes "2" with the number recovered from the stored server reply.
        /// </summary>
        private void POSTDataToServer(string editmode,string inv_invoiceNumber)
        {
            string inv_seri = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue);
            // An empty series stops here, before any token request or upload.
            if (inv_seri == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;
            }
            try
            {
                Invoice_Upload inp = new Invoice_Upload();
                inp.inv_invoiceIssuedDate = CommonLib.DateTimeForJson(dateNgay.DateTime);
                inp.inv_invoiceSeries = CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue);
                inp.inv_invoiceNumber = CommonLib.convertInt(inv_invoiceNumber);
                inp.so_benh_an = _ChungTu.SoKhongKemSoMay;
                inp.cccdan = CommonLib.ConvertToString(txtCCCD.EditValue);
                inp.inv_currencyCode = "VND";
                inp.inv_exchangeRate = 1;
                inp.inv_paymentMethodName = "TM/CK";
                inp.inv_buyerDisplayName = txtHoTenBN.Text;
                inp.ma_dt = "";
                inp.inv_buyerLegalName = CommonLib.ConvertToString(txtCty.EditValue);
                inp.inv_buyerTaxCode = CommonLib.ConvertToString(txtMST.EditValue);
                inp.inv_buyerAddressLine = CommonLib.ConvertToString(txtDiaChi.EditValue);
                inp.inv_buyerEmail = CommonLib.ConvertToString(txtEmail.EditValue);
                inp.buyerIdentityCard = "";
                inp.buyerTel = txtSDTBN.Text;
                inp.sobaomat = "";
                inp.inv_buyerBankAccount = CommonLib.ConvertToString(txtSTK.EditValue);
                inp.inv_buyerBankName = CommonLib.ConvertToString(txtNganHang.EditValue);
                inp.amount_to_word = "";

                // Header totals come from the NT text boxes and are rounded to whole units,
                // independently of the per-line sums built below.
                inp.inv_TotalAmount = Math.Round(CommonLib.ConvertToDecimal(txtSoTienNT.EditValue),0);
                inp.inv_discountAmount = 0;
                inp.inv_vatAmount = Math.Round(CommonLib.ConvertToDecimal(txtTienVatNT.EditValue),0);
                inp.inv_TotalAmountWithoutVat = Math.Round(CommonLib.ConvertToDecimal(txtTienHangNT.EditValue),0);

                inp.key_api = _ChungTu.ChungTuID.ToString();

                List<ItemDetail> details = new List<ItemDetail>();

                int stt_rec0 = 1;
                // A grid row whose VatTuHangHoa1ID resolves to no catalog item is skipped.
                // stt_rec0 advances only for kept rows, so rows A, unknown, B are numbered "1" and
                // "2".
                foreach (DataRow row in this._GridDataSouce.Rows)
                {
                    VatTuHangHoa vtHH = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(row["VatTuHangHoa1ID"]));
                    string value7 = CommonLib.ConvertToString(row["Text1"]);
                    int thue = 0;
                    // Text1 equal to "KCT" sends tax code -1; any other row sends the rate in
                    // Value10.
                    if (value7 == "KCT") thue = -1;
                    else thue = CommonLib.convertInt(row["Value10"]);   // Thuế suất
          
                    if (vtHH != null)
                    {
                        ItemDetail item = new ItemDetail();
                        item.tchat = 1;
                        item.stt_rec0 = (stt_rec0++).ToString();
                        item.inv_itemCode = "";
                        item.inv_itemName = vtHH.Ten;
                        item.inv_unitCode = vtHH.DonViTinh;
                        item.inv_quantity = CommonLib.ConvertToDecimal(row["Value1"]);
                        // The unit price is rounded to one decimal, but the line total uses the
                        // unrounded Value6. For example, Value6 10.26 and quantity 3 give a price
                        // of 10.3 and a total of 30.78, rounded to 31.
                        item.inv_unitPrice = Math.Round(CommonLib.ConvertToDecimal(row["Value6"]), 1);
                        item.inv_discountPercentage = 0;
                        item.inv_discountAmount = 0;
                        item.inv_TotalAmountWithoutVat = Math.Round(CommonLib.ConvertToDecimal(row["Value6"]) * CommonLib.ConvertToDecimal(row["Value1"]), 0);
                        item.ma_thue = thue;
                        // VAT is the per-unit gap between Value4 and Value6 times the quantity.
                        // For example, (12.1 - 11) * 2 = 2.2, rounded to 2.
                        item.inv_vatAmount = Math.Round((CommonLib.ConvertToDecimal(row["Value4"]) - CommonLib.ConvertToDecimal(row["Value6"])) * CommonLib.ConvertToDecimal(row["Value1"]), 0);
                        item.inv_TotalAmount = Math.Round(CommonLib.ConvertToDecimal(row["Value5"]), 0);
                        item.inv_vatRateDeduction = "0";
                        item.inv_vatAmountDeduction = 0;

                        details.Add(item);
                    }
                }
                // All lines go into the data list of a single Details element.
                inp.details = new Details[]
                {
                    new Details()
                    {
                        data =details
                    }
                };

                // The request carries editmode and a one-element invoice list.
                Root_Upload root = new Root_Upload()
                {
                    editmode = editmode,

                    data = new List<Invoice_Upload>() { inp }
            };

                // A fresh token is requested on every send and cached in
                // LocalSettings.TokenMInvoice. The literal "error" marks failure and ends the
                // send.
                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (token != "error")
                  LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
                string a=M_INVOICE.UploadInvoice(token, root);
                // In auto-post mode, messages use MessageBoxEx with a 15000 timeout, and the form
                // closes whether or not the upload succeeded.
                if (_AutoPostInvoice)
                {
                    if (!a.StartsWith("OK"))
                        MessageBoxEx.Show(a, 15000u);
                    else
                    {
                        // Single quotes in the reply are doubled so that it fits inside the N'...'
                        // literal.
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", a.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        // Updating the in-memory copy lets the update and PDF buttons on this form
                        // use the new reply without reloading the document.
                        _ChungTu.ThongTinHoaDonServer = a;
                        MessageBoxEx.Show("Đã gửi thông tin thành công.", 15000u);
                    }
                    Close();
                }
                else
                {
                    if (!a.StartsWith("OK"))
                        MessageBox.Show(a);
                    else
                    {
                        string sql = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", a.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(sql);
                        _ChungTu.ThongTinHoaDonServer = a;
                        MessageBox.Show("Đã gửi thông tin thành công.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures reach the calling button handler, which shows and logs them.
                throw ex;
            }
        }
        /// <summary>
        /// Splits the stored reply on " |;| ". With at least four parts, index 0 is ignored and
        /// parts 1–3 become the id, security code and invoice number. For example, "OK |;| abc |;|
        /// 123 |;| 45" gives id "abc" and number "45". With fewer parts the fields stay unset, and
        /// a null input throws on Split.
        /// </summary>
        private ThongTonHoaDonServer SplitThongTinHoaDonServer(string thongTinHoaDonServer)
        {
            try
            {
                ThongTonHoaDonServer _ThongTinServer = new ThongTonHoaDonServer();
                string[] ss = thongTinHoaDonServer.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (ss.Length >= 4)
                {
                    _ThongTinServer.hoadon68_id = ss[1];
                    _ThongTinServer.sobaomat = ss[2];
                    _ThongTinServer.inv_invoiceNumber = ss[3];
                }
                return _ThongTinServer;
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void btnDSinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // The list form is opened filtered by the currently selected invoice series.
                FrmDanhSachInvoice f = new FrmDanhSachInvoice(CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue));
                f.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }      
        }   
        private void btnSaveInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                POSTDataToServer("1", "");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnCapNhatInvioce_Click(object sender, EventArgs e)
        {
            try
            {
                // The invoice number sent with the update comes only from the reply saved by an
                // earlier successful upload.
                ThongTonHoaDonServer ThongTinServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                POSTDataToServer("2", ThongTinServer.inv_invoiceNumber);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void btnDownPDFInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block closes the progress window even when the token check returns
                // early.
                FrmProgressBar.StartShowProgress("Đang tải file");

                string token = M_INVOICE.GetToken(LocalSettings.UserNameInvoice, LocalSettings.PasswordInvoice, LocalSettings.ma_dvcs);
                if (token != "error")
                    LocalSettings.TokenMInvoice = token;
                else
                {
                    MessageBox.Show("Lỗi khi lấy token");
                    return;
                }
             // The stored server id is converted to a Guid to identify the PDF to download.
             ThongTonHoaDonServer ThongTinServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                M_INVOICE.DownloadInvoicePDF(token, CommonLib.ConvertToGuid(ThongTinServer.hoadon68_id));
            }
            catch (Exception ex)
            {
                // An HTTP 417 error is recognised by its exact message text and reported as an
                // invoice missing on the tax server. Every other error is logged.
                if(ex.Message=="The remote server returned an error: (417) Expectation Failed.")
                    MessageBox.Show("Hóa đơn không có trên Server thuế.");
                else
                    FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally 
            {
                FrmProgressBar.FinishShowProgress();
            }

        }
        private void btnTraCuuMST_Click(object sender, EventArgs e)
        {
            try
            { 
                FrmProgressBar.StartShowProgress("Đang tra cứu MST.");
                // Spaces are removed before the lookup, and the cleaned code stays in the text
                // box.
                txtMST.Text=txtMST.Text.Replace(" ", "");
                MaSoThue_Minvoice_Info a= M_INVOICE.TraCuuMST( txtMST.Text);
                // The company name and address boxes are overwritten with the lookup result.
                txtCty.EditValue = a.ten_cty; 
                txtDiaChi.Text = a.dia_chi;    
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
        /// Gathers account codes, amounts, customer and currency details from _ChungTu, then prints
        /// a receipt voucher for this sale.
        /// </summary>
        private void btnTaoPhieuThu_Click(object sender, EventArgs e)
        {
            try
            {
                #region Get thông tin phiếu thu
                // Each catalog lookup has an empty catch, so a missing account, customer or
                // currency leaves its empty or default value instead of stopping the print.
                string SoTK_No = "";
                try
                { SoTK_No = DanhMucTaiKhoan.Instance.GetByID(this._ChungTu.TaiKhoan1ID).SoHieu; }
                catch (Exception)
                { }
                Guid _TaiKhoan4ID = this._ChungTu.TaiKhoan4ID;
                // With no revenue account on the document, the account configured for the property
                // "DoanhThuBanHangVaCungCapDichVu" is used instead.
                if (_TaiKhoan4ID == Guid.Empty)
                {
                    try
                    { _TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu"); }
                    catch (Exception)
                    { }
                }
                string SoTK_Co_1 = "";
                try
                { SoTK_Co_1 = DanhMucTaiKhoan.Instance.GetByID(_TaiKhoan4ID).SoHieu; }
                catch (Exception)
                { }
                string SoTK_Co_2 = "";
                try
                { SoTK_Co_2 = DanhMucTaiKhoan.Instance.GetByID(this._ChungTu.TaiKhoan2ID).SoHieu; }
                catch (Exception)
                { }


                decimal SoTienNo = this._ChungTu.Value1;
                decimal SoTienCo = this._ChungTu.Value7;
                // The total adds the rounded amounts, while the NoCo entries keep the unrounded
                // ones. For example, 100.4 and 50.6 give a total of 100 + 51 = 151, but entries
                // "X:100.4,Y:50.6".
                decimal SoTien = (System.Math.Round(SoTienNo) + System.Math.Round(SoTienCo));
                string NoCo = "";
                // NoCo lists "account:amount" pairs joined by commas. A pair is left out when its
                // account is empty or its amount is zero.
                if (SoTK_Co_1 != "" && SoTienNo != 0)
                    NoCo = NoCo + SoTK_Co_1 + ":" + SoTienNo;
                if (SoTK_Co_2 != "" && SoTienCo != 0)
                {
                    if (NoCo != "")
                        NoCo = NoCo + ",";
                    NoCo = NoCo + SoTK_Co_2 + ":" + SoTienCo;
                }
                string TKNoOCo = SoTK_Co_1;
                // TKNoOCo joins both credit accounts with a comma and two spaces, whatever their
                // amounts.
                if (SoTK_Co_2 != "")
                    TKNoOCo = TKNoOCo + (TKNoOCo != "" ? ",  " : "") + SoTK_Co_2;

                string MaKh = "";
                string DiaChi = "";
                DoiTuongNghiepVu _doituong;
                try
                {
                    _doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    if (_doituong != null)
                    {
                        MaKh = _doituong.Ma;
                        DiaChi = _doituong.DiaChi;
                    }
                }
                catch (Exception)
                { }
                // The person shown as receiving the money is taken from the patient name box.
                string NguoiNhanTien = this.txtHoTenBN.Text;
                // "VND" remains the currency code if the currency lookup fails.
                string MaTienTe = "VND";
                try
                {
                    MaTienTe =  DanhMucTienTe.Instance.GetByID(this._ChungTu.TienTeID).Ma ;
                }
                catch (Exception)
                {
                }
                // The voucher number is the document number with a "PT" prefix. The plain document
                // number is also passed as the last argument.
                string SoChungTu = "PT" + _ChungTu.So;
                #endregion
               
                _ChungTu.PrintPhieuThuTuHoaDonBan(SoChungTu, _ChungTu.Ngay.Date, SoTK_No, NoCo, TKNoOCo, SoTien, MaTienTe, _ChungTu.TyGiaThucTe, MaKh, NguoiNhanTien, DiaChi, txtLyDo.Text,_ChungTu.So);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
