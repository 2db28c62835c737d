/*
 * Sends the retail sale being edited to the invoice web service through `remoteCommand`, and adds
 * the form's invoice buttons. On success it stores the returned invoice GUID on the voucher.
 * `POSTDataToServer` checks the form, then calls `DoCreateInvoice`. That calls
 * `GetListInvoiceDataWS`, which serialises what `PrepareInvoiceData` builds from the form fields
 * and `_GridDataSouce`. The stored `ThongTinHoaDonServer` text is split again by
 * `SplitThongTinHoaDonServer` when the PDF is downloaded, so the two must keep the same " |;| "
 * layout. Other handlers look up a tax code, add goods lines, apply one tax rate to every line and
 * open the invoice list.
 */
using BanHang.QuyetToanThue.DauNam;
using BasicForms;
using BasicForms.API_BkavInvoice;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using GeneralLibs;
using Lists;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : BasicForms.FrmBase
    {
        #region Properties

        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(Vouchers.ChungTu chungTu);
        /// <summary>
        /// Matches the signature of `ReloadDanhMucVatTuHangHoa`, so that method can be passed where
        /// this delegate type is expected.
        /// </summary>
        private delegate void dlReloadDanhMuc();
        #endregion

        /// <summary>
        /// Shared by the save and update buttons, which pass the service command code in `cmdType`;
        /// any exception is rethrown to their handlers, which show and log it.
        /// </summary>
        private void POSTDataToServer(int cmdType)
        {
            // Both checks stop before any service call, putting focus on the empty field so the
            // user can fill it and press the button again.
            if (CommonLib.ConvertToString(txtKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                txtKyHieuHoaDonInvoice.Focus();
                return;
            }
            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return;
            }

            // The current time formatted as day, month, four-digit year, hours, minutes and
            // seconds, with the space and colons removed, gives a 14-digit number. A day below 10
            // starts with zero and drops to 13 digits once parsed as long. Two posts within the
            // same second get the same ID.
            long invoicePartnerID = long.Parse(DateTime.Now.ToString("ddMMyyyy HH:mm:ss").Replace(" ", "").Replace(":", ""));
            string ThongBao, sGUID;

            try
            {
                sGUID = null;
                ThongBao = DoCreateInvoice(out sGUID, cmdType, invoicePartnerID);

                // A non-empty message means the service or a conversion step failed; nothing is
                // written to the database in that case.
                if (ThongBao.Length > 0)
                {
                    BasicForms.FrmWarning.Show("Thông báo lỗi", "Có lỗi: " + ThongBao);
                    return;
                }

                if (_AutoPostInvoice)
                {
                    if (sGUID == null || sGUID == "")
                        MessageBoxEx.Show("GUID của Hóa đơn vừa được tạo: " + sGUID, 15000);
                    else
                    {
                        // Stored layout is "OK", GUID, empty field, partner ID, joined by " |;| ";
                        // `SplitThongTinHoaDonServer` reads it back by position.
                        var thongTinHoaDonServer = ("OK |;| " + sGUID + " |;|  |;| " + invoicePartnerID);
                        // Single quotes in the text are doubled so they stay literal inside the
                        // N'...' SQL string.
                        string SQLString = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", thongTinHoaDonServer.Replace("'", "''"), _ChungTu.ChungTuID);
                        CommonLib.RunSQLNonQuery(SQLString);
                        // The in-memory voucher is updated as well, so a PDF download in the same
                        // session reads the new value without reloading.
                        this._ChungTu.ThongTinHoaDonServer = thongTinHoaDonServer;

                        MessageBoxEx.Show("GUID của Hóa đơn vừa được tạo: " + sGUID, 15000);
                    }

                    // With auto-post on, the form closes right after the message; otherwise it
                    // stays open and shows the GUID in a warning box.
                    this.Close();

                }
                else
                {
                    if (sGUID == null || sGUID == "")
                        MessageBoxEx.Show("GUID của Hóa đơn vừa được tạo: " + sGUID, 15000);
                    else
                    {
                        var thongTinHoaDonServer = ("OK |;| " + sGUID + " |;|  |;| " + invoicePartnerID);
                        string SQLString = string.Format("UPDATE ChungTu SET ThongTinHoaDonServer = N'{0}' WHERE ChungTuID = '{1}'", thongTinHoaDonServer.Replace("'", "''"), _ChungTu.ChungTuID);
                        this._ChungTu.ThongTinHoaDonServer = thongTinHoaDonServer;
                        CommonLib.RunSQLNonQuery(SQLString);

                        FrmWarning.Show("Thông báo", "GUID của Hóa đơn vừa được tạo: " + sGUID);
                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
        /// <summary>
        /// Returns an empty string on success, otherwise the error text; `sGUID` gets the GUIDs of
        /// all invoices the service accepted, joined by ";".
        /// </summary>
        private string DoCreateInvoice(out string sGUID, int cmdType, long partnerInvoiceID)
        {
            string ThongBao = "";
            sGUID = null;
            // The partner credentials are copied from `Config` before every call, so configuration
            // changes take effect on the next post.
            remoteCommand.BkavPartnerGUID = Config.UserNameInvoice;
            remoteCommand.BkavPartnerToken = Config.LinkAPIINvoice;

            string listInvoiceDataWS;

            // Produce the data to be sent to the service.
            ThongBao = GetListInvoiceDataWS(cmdType, out  listInvoiceDataWS, partnerInvoiceID);

            if (ThongBao.Length > 0)
                return ThongBao;
            // Call the service and process result.
            Result result = null;
            // `result` is filled by reference; its `Object` holds the serialised list of
            // per-invoice results parsed below.
            ThongBao = remoteCommand.TransferCommandAndProcessResult(
                cmdType, listInvoiceDataWS, ref result);
            if (ThongBao.Length > 0)
                return ThongBao;

            // Procces this result.
            List<InvoiceResult> listInvoiceResult = null;
            ThongBao = Convertor.StringToObject<List<InvoiceResult>>(
                false, Convert.ToString(result.Object), ref listInvoiceResult);
            if (ThongBao.Length > 0)
                return ThongBao;

            // Example: results (Status 0, GUID A) and (Status 1, MessLog "X") give `sGUID` = "A"
            // and a return of "; X". The caller sees a non-empty message, shows an error and does
            // not store A.
            foreach (InvoiceResult ivResult in listInvoiceResult)
            {
                if (ivResult.Status == 0)
                    sGUID += string.IsNullOrEmpty(sGUID) ? ivResult.InvoiceGUID.ToString() : (";" + ivResult.InvoiceGUID.ToString());
                else
                    ThongBao += "; " + ivResult.MessLog;
            }

            return ThongBao;
        }

        /// <summary>
        /// Callers treat a non-empty return from `Convertor.ObjectToString` as an error; on success
        /// `listInvoiceDataWS` holds the serialised request body.
        /// </summary>
        private string GetListInvoiceDataWS(int commandType, out string listInvoiceDataWS, long partnerInvoiceID)
        {
            listInvoiceDataWS = null;
            List<InvoiceDataWS> listInvoiceDataWSList = null;
            PrepareInvoiceData(commandType, out listInvoiceDataWSList, partnerInvoiceID);
            return Convertor.ObjectToString(false, listInvoiceDataWSList, ref listInvoiceDataWS);
        }

        /// <summary>
        /// Always produces a list with exactly one `InvoiceDataWS`: one header built from the form
        /// fields and one detail per grid row whose product is found.
        /// </summary>
        private void PrepareInvoiceData(int commandType, out List<InvoiceDataWS> listInvoiceDataWS, long partnerInvoiceID)
        {
            listInvoiceDataWS = new List<InvoiceDataWS>();

            //InvoiceWS item là obj chứng từ.
            InvoiceWS listInvoiceWS = new InvoiceWS();
            listInvoiceWS.InvoiceTypeID = 1;
            // Invoice and signing dates are both the moment of posting, not the voucher date.
            listInvoiceWS.InvoiceDate = DateTime.Now;

            listInvoiceWS.BuyerName = CommonLib.ConvertToString(cmbTenKH.Text);
            listInvoiceWS.BuyerTaxCode = CommonLib.ConvertToString(txtMST.Text);
            listInvoiceWS.BuyerUnitName = CommonLib.ConvertToString(txtCty.Text);
            listInvoiceWS.BuyerAddress = CommonLib.ConvertToString(txtDiaChi.Text);
            // Account and bank are joined with " - ", so when both fields are empty the value is
            // just " - ".
            listInvoiceWS.BuyerBankAccount = CommonLib.ConvertToString(txtSTK.Text + " - " + txtNganHang.Text);
            // The payment method chosen in `cmbPTTT` is only checked for presence in
            // `POSTDataToServer`; the header always carries `PayMethodID` 3.
            listInvoiceWS.PayMethodID = 3;
            listInvoiceWS.ReceiveTypeID = 1;
            listInvoiceWS.ReceiverEmail = CommonLib.ConvertToString(txtEmail.Text);
            listInvoiceWS.ReceiverMobile = CommonLib.ConvertToString(txtSDT.Text);
            listInvoiceWS.ReceiverAddress = "";
            listInvoiceWS.ReceiverName = "";
            listInvoiceWS.Note = "";
            listInvoiceWS.BillCode = txtSo.Text;

            listInvoiceWS.CurrencyID = "VND";
            listInvoiceWS.ExchangeRate = 1;

            listInvoiceWS.InvoiceStatusID = 1;
            listInvoiceWS.SignedDate = DateTime.Now;
            listInvoiceWS.InvoiceNo = 0;
            listInvoiceWS.InvoiceForm = "1";
            // The serial comes from the text the user chose, the same field `POSTDataToServer`
            // requires to be non-empty.
            listInvoiceWS.InvoiceSerial = txtKyHieuHoaDonInvoice.Text;


            // InvoiceDetailsWS item là obj chứng từ chi tiết.
            List<InvoiceDetailsWS> lsInvoiceDetailsWS = new List<InvoiceDetailsWS>();
            InvoiceDetailsWS Item_ct = null;

            foreach (DataRow dtr in _GridDataSouce.Rows)
            {
                // `VatTuHangHoa1ID` is resolved through the cached product catalog; rows whose ID
                // is not found are left off the invoice.
                VatTuHangHoa vTemp = DanhMucVatTuHangHoa.Instance.GetByID(CommonLib.ConvertToGuid(dtr["VatTuHangHoa1ID"]));
                string TaxRateCode = CommonLib.ConvertToString(dtr["Text1"]);
                //TaxRateID trên Service Fill là số Int thiếu chữ đ trả về invoive : 1->0,  2->5, 3->10, 4->KCT, 5-> KKKNT


                int iTaxRateID_ForService = 0;
                int iTaxRateName_ForService = 0;
                if (TaxRateCode == "KCT")
                {
                    iTaxRateID_ForService = 4;
                    iTaxRateName_ForService = -1;
                }

                else if (TaxRateCode == "KKK")
                {
                    iTaxRateID_ForService = 5;
                    iTaxRateName_ForService = -2;
                }
                else
                {
                    // Rows without a "KCT" or "KKK" code use the numeric rate in `Value10`,
                    // converted to an integer. Any rate other than 0, 5 or 10, such as 8, falls to
                    // `TaxRateID` 6.
                    decimal TaxRate = CommonLib.convertInt(dtr["Value10"]);
                    if (TaxRate == 0)
                    {
                        iTaxRateID_ForService = 1;
                        iTaxRateName_ForService = 0;
                    }
                    else if (TaxRate == 5)
                    {
                        iTaxRateID_ForService = 2;
                        iTaxRateName_ForService = 5;
                    }
                    else if (TaxRate == 10)
                    {
                        iTaxRateID_ForService = 3;
                        iTaxRateName_ForService = 10;
                    }
                    else
                    {
                        iTaxRateID_ForService = 6;
                        iTaxRateName_ForService = -4;
                    }
                }
                if (vTemp != null)
                {

                    Item_ct = new InvoiceDetailsWS();
                    Item_ct.ItemName = vTemp.Ten;


                    Item_ct.UnitName = vTemp.DonViTinh;
                    // Math.Round to 0 decimals rounds halves to even, so a quantity of 2.5 is sent
                    // as 2.
                    Item_ct.Qty = Math.Round(double.Parse(dtr["Value1"].ToString()), 0);
                    Item_ct.Price = Math.Round(double.Parse(dtr["Value4"].ToString()), 0);

                    // The amount is computed from the unrounded price and quantity. Price 1000.4 ×
                    // quantity 3 gives 3001, not 1000 × 3.
                    Item_ct.Amount = Math.Round(double.Parse(dtr["Value4"].ToString()) * double.Parse(dtr["Value1"].ToString()), 0);


                    Item_ct.TaxRateID = iTaxRateID_ForService;
                    // Tax per line is quantity times the difference between `Value6` and `Value4`.
                    // Example: quantity 2, `Value6` 110, `Value4` 100 gives 20.
                    Item_ct.TaxAmount = Math.Round(double.Parse(dtr["Value1"].ToString()) *
                        (double.Parse(dtr["Value6"].ToString()) - double.Parse(dtr["Value4"].ToString())));

                    Item_ct.IsDiscount = false;
                    Item_ct.IsIncrease = null;
                    Item_ct.ItemTypeID = 0;
                    Item_ct.UserDefineDetails = "";


                    lsInvoiceDetailsWS.Add(Item_ct);
                }

            }



            InvoiceDataWS Item = new InvoiceDataWS();
            Item.Invoice = listInvoiceWS;
            Item.ListInvoiceDetailsWS = lsInvoiceDetailsWS;
            Item.PartnerInvoiceID = partnerInvoiceID;

            // The voucher ID goes along as the partner's string key, beside the time-based numeric
            // `PartnerInvoiceID`.
            Item.PartnerInvoiceStringID = _ChungTu.ChungTuID.ToString();

            listInvoiceDataWS.Add(Item);
        }


        /// <summary>
        /// Reads back the layout written by `POSTDataToServer`. "OK |;| G |;|  |;| 123" splits into
        /// "OK", "G", "" and "123", so `hoadon68_id` = G, `sobaomat` = "" and `shdon` = 123. With
        /// fewer than four parts, the fields keep their defaults.
        /// </summary>
        private MinvoiceThongTonHoaDonServer SplitThongTinHoaDonServer(string thongTinHoaDonServer)
        {
            try
            {
                MinvoiceThongTonHoaDonServer minvoiceThongTonHoaDonServer = new MinvoiceThongTonHoaDonServer();
                string[] splitStr = thongTinHoaDonServer.Split(new string[] { " |;| " }, StringSplitOptions.None);
                if (splitStr.Length >= 4)
                {
                    minvoiceThongTonHoaDonServer.hoadon68_id = splitStr[1];
                    minvoiceThongTonHoaDonServer.sobaomat = splitStr[2];
                    minvoiceThongTonHoaDonServer.shdon = splitStr[3];
                }
                return minvoiceThongTonHoaDonServer;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens the invoice list form without a dialog, passing the currently selected serial,
        /// which may be empty.
        /// </summary>
        private void btnDSinvoice_Click(object sender, EventArgs e)
        {
            try
            {
                string txtKyHieuHoaDon = CommonLib.ConvertToString(txtKyHieuHoaDonInvoice.EditValue);
                BanLe.InvoiceForm.FrmDanhSachInvoice frm = new InvoiceForm.FrmDanhSachInvoice(txtKyHieuHoaDon);
                frm.Show();
            }
            catch (Exception ex)
            {

                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Posts the current form as a new invoice with command code 110.
                POSTDataToServer(110);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCapNhatInvioce_Click(object sender, EventArgs e)
        {
            try
            {
                BasicForms.MinvoiceThongTonHoaDonServer thongTinServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                // Runs the same build-and-post path as saving, but with command code 200.
                POSTDataToServer(200);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnDownPDFInvoice_Click(object sender, EventArgs e)
        {
            try
            {

                BasicForms.FrmProgressBar.StartShowProgress("Đang tải file");
                BasicForms.MinvoiceThongTonHoaDonServer thongTinServer = SplitThongTinHoaDonServer(_ChungTu.ThongTinHoaDonServer);
                string ThongBao = "";

                BasicForms.API_BkavInvoice.Result result = null;

                // Command 808 is sent with the stored invoice GUID; the result object deserialises
                // to `InvoiceDataFileBase64` with the PDF as Base64 text.
                ThongBao = remoteCommand.TransferCommandAndProcessResult(808,
                    thongTinServer.hoadon68_id, ref result);
                if (ThongBao.Length > 0)
                {
                    BasicForms.FrmWarning.Show("Lỗi", "Có lỗi: " + ThongBao);
                    return;
                }

                InvoiceDataFileBase64 objInvoiceDataFile = null;

                // Process result.
                ThongBao = Convertor.StringToObject<InvoiceDataFileBase64>(
                    false, Convert.ToString(result.Object), ref objInvoiceDataFile);
                if (ThongBao.Length > 0)
                {
                    BasicForms.FrmWarning.Show("Thông báo", ThongBao);
                }
                var dateChucTu = DateTime.Now;

                // Files go under the program's root folder in PDF_Invoice, which is created on
                // first use.
                string FolderToSavePDF = GeneralLibs.CommonLib.ThuMucGoc + "\\" + "PDF_Invoice" + "\\";
                if (!System.IO.Directory.Exists(FolderToSavePDF))
                    System.IO.Directory.CreateDirectory(FolderToSavePDF);

                // `shdon` holds the partner ID stored at post time, so each PDF is named after
                // that number.
                string PathPDF = FolderToSavePDF + thongTinServer.shdon +".pdf";

                System.IO.File.WriteAllBytes(PathPDF, Convert.FromBase64String(objInvoiceDataFile.PDF));

                // The "/select," argument opens Explorer with the saved file highlighted.
                string argument = "/select,"  + PathPDF;
                System.Diagnostics.Process.Start("explorer.exe", argument);

            }
            catch (Exception ex)
            {
                // This exact English exception text is the only case turned into the "invoice not
                // on the tax server" message; other errors are shown and logged.
                if (ex.Message == "The remote server returned an error: (417) Expectation Failed.")
                    MessageBox.Show("Hóa đơn không có trên Server thuế.");
                else
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnTraCuuMST_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress("Đang tra cứu MST.");

                // Spaces are removed from the tax code in the text box itself before the lookup,
                // so the cleaned value stays on the form.
                txtMST.Text = txtMST.Text.Replace(" ", "");
                MaSoThueInfo thongTinMSNN = M_INVOICEAPI.TraCuuMST(txtMST.Text);
                // Company name and address are overwritten with the lookup result; other buyer
                // fields are left as they are.
                txtCty.EditValue = thongTinMSNN.ten_cty;
                txtDiaChi.Text = thongTinMSNN.dia_chi;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnChooseHang_Click(object sender, EventArgs e)
        {
            try
            {
                // The picker receives the warehouse selected in `cmbKho`.
                var frm = new InvoiceForm.FrmChonHang(CommonLib.ConvertToGuid(cmbKho.EditValue));
                var rs = frm.ShowDialog();
                if (rs == DialogResult.OK)
                {
                    if (frm._DtSelected.Rows.Count > 0)
                    {
                        // New lines go into the first dependent voucher's line table, not into
                        // `_ChungTu` itself.
                        ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        foreach (System.Data.DataRow dtrRow in frm._DtSelected.Rows)
                        {
                            DataRow dtr = chungTu.DanhSachKhoanMuc.DataTable.NewRow();
                            VatTuHangHoa item = DanhMucVatTuHangHoa.GetByMa(dtrRow["Ma"].ToString());
                            decimal soluong = CommonLib.ConvertToDecimal(dtrRow["SoLuongBan"]);

                            dtr["VatTuHangHoa1ID"] = item.ID;
                            dtr["Value1"] = soluong;
                            dtr["Value12"] = item.GiaBia;
                            // A text tax code such as "KCT" goes into `Text1`, otherwise the
                            // numeric rate goes into `Value10`. `PrepareInvoiceData` reads them in
                            // that same order.
                            if (item.PhanTramThue != "")
                                dtr["Text1"] = item.PhanTramThue;
                            else
                                dtr["Value10"] = CommonLib.ConvertToDecimal(item.PhanTramThue1);
                            chungTu.DanhSachKhoanMuc.DataTable.Rows.Add(dtr);

                        }


                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the voucher is being modified or is already saved, and when the
                // selection is empty. This keeps existing line rates from being overwritten.
                if (_EditState == EditState.Modifying || _EditState == EditState.Saved)
                    return;
                string selectedValue = CommonLib.ConvertToString(cmbThueSuat.EditValue);
                if (selectedValue == "")
                    return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    // Every grid row gets the selected value in `Text1`, which
                    // `PrepareInvoiceData` checks before the numeric rate.
                    dr["Text1"] = selectedValue;

                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, not shown to the user.
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        private static void ReloadDanhMucVatTuHangHoa()
        {
            // Reloads the shared product catalog from the database, so later `GetByID` lookups see
            // new or changed products.
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }
    }
}
