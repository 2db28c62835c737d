/*
 * Shows a dialog that asks a payment service for a QR payload for one bill and draws it as a QR
 * image. The constructor fixes the amount, bill number and date; Load shows them and makes the
 * first request, and the button repeats it. Each request rereads the service address from the
 * Config table, posts a JSON body with WebClient, checks the reply's code and data fields, and
 * renders data with QRCoder. Any exception goes to FrmExceptionNotifier, and the cursor is
 * restored on every exit.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;

namespace BanLe.VNPAY
{
    /// <summary>
    /// Thanh toán hóa đơn bán lẻ qua VNPAY-QR: gửi yêu cầu tạo mã QR (số hóa đơn, số tiền, thời
    /// điểm) tới dịch vụ VNPAY có địa chỉ trong cấu hình (bảng Config, mã LinkVNPAY) rồi hiện mã
    /// QR nhận về để khách quét.
    /// </summary>
    public partial class FrmEditThanhToanVNPAY : FrmClose
    {
        /// <summary>
        /// The Config row with this Ma holds, in GiaTri, the URL that requests are posted to; the
        /// warning for a missing address also names this key.
        /// </summary>
        public const string MaCauHinhDiaChi = "LinkVNPAY";

        private readonly decimal _SoTien;
        private readonly string _BillNumber;
        private readonly DateTime _Ngay;
        private DevExpress.XtraEditors.LabelControl lblThongTin;
        private PictureBox picQR;
        private DevExpress.XtraEditors.SimpleButton btnTaoQR;

        public FrmEditThanhToanVNPAY(string soTien, string billNumber, DateTime ngay)
        {
            // Both separators are stripped before conversion, so "1,250,000" becomes 1250000 and
            // the text is read as a whole amount.
            _SoTien = CommonLib.ConvertToDecimal((soTien ?? "").Replace(",", "").Replace(".", ""));
            _BillNumber = billNumber ?? "";
            _Ngay = ngay;

            this.lblThongTin = new DevExpress.XtraEditors.LabelControl();
            this.picQR = new PictureBox();
            this.btnTaoQR = new DevExpress.XtraEditors.SimpleButton();
            this.lblThongTin.Location = new Point(12, 12);
            this.lblThongTin.Name = "lblThongTin";
            this.picQR.Location = new Point(12, 40);
            this.picQR.Size = new Size(300, 300);
            this.picQR.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnTaoQR.Text = "Tạo mã QR";
            this.btnTaoQR.Size = new Size(90, 23);
            this.btnTaoQR.Location = new Point(141, 350);
            this.btnTaoQR.Click += btnTaoQR_Click;
            this.ClientSize = new Size(324, 385);
            this.btnClose.Location = new Point(237, 350);
            this.Controls.Add(this.lblThongTin);
            this.Controls.Add(this.picQR);
            this.Controls.Add(this.btnTaoQR);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thanh toán VNPAY";
            this.Load += FrmEditThanhToanVNPAY_Load;
        }

        private void FrmEditThanhToanVNPAY_Load(object sender, EventArgs e)
        {
            // Skips the database and network calls while the form is hosted by the designer.
            if (this.DesignMode) return;
            lblThongTin.Text = string.Format("Hóa đơn {0} - Số tiền {1:#,##0}", _BillNumber, _SoTien);
            // Requests a QR as soon as the form opens; the button only retries with the same
            // values.
            TaoMaQR();
        }

        private void btnTaoQR_Click(object sender, EventArgs e)
        {
            TaoMaQR();
        }

        /// <summary>
        /// The address is read again on every request, so a Config change takes effect without
        /// reopening the form; no matching row and a NULL value both give "".
        /// </summary>
        private static string DocDiaChiDichVu()
        {
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 GiaTri FROM Config WHERE Ma = @Ma", cn);
                cmd.Parameters.AddWithValue("@Ma", MaCauHinhDiaChi);
                object giaTri = cmd.ExecuteScalar();
                return giaTri == null || giaTri == DBNull.Value ? "" : giaTri.ToString().Trim();
            }
        }

        private void TaoMaQR()
        {
            try
            {
                // Checked before any database or network call; unparsable amount text that
                // converts to 0 also stops here.
                if (_SoTien <= 0)
                {
                    FrmWarning.Show("Thông báo", "Số tiền thanh toán phải lớn hơn 0");
                    return;
                }
                string diaChi = DocDiaChiDichVu();
                if (diaChi == "")
                {
                    FrmWarning.Show("Thông báo", "Chưa cấu hình địa chỉ dịch vụ thanh toán VNPAY (Config: " + MaCauHinhDiaChi + ")");
                    return;
                }
                Cursor = Cursors.WaitCursor;
                JObject yeuCau = new JObject();
                yeuCau["billNumber"] = _BillNumber;
                // The bill number doubles as the transaction id, so a retry sends the same id.
                yeuCau["txnId"] = _BillNumber;
                // The cast drops any fraction: 1250000.75 is sent as "1250000".
                yeuCau["amount"] = ((long)_SoTien).ToString();
                yeuCau["ccy"] = "704";
                yeuCau["payDate"] = _Ngay.ToString("yyyyMMddHHmmss");
                string phanHoi;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    phanHoi = client.UploadString(diaChi, "POST", yeuCau.ToString(Formatting.None));
                }
                JObject ketQua = JObject.Parse(phanHoi);
                string code = (string)ketQua["code"];
                string data = (string)ketQua["data"];
                // Only code "00" with non-empty data counts as success; otherwise the reply's
                // message is shown and any earlier QR picture stays.
                if (code != "00" || string.IsNullOrEmpty(data))
                {
                    FrmWarning.Show("Thông báo", "VNPAY không tạo được mã QR: " + (string)ketQua["message"]);
                    return;
                }
                QRCodeGenerator generator = new QRCodeGenerator();
                QRCodeData qrData = generator.CreateQrCode(data, QRCodeGenerator.ECCLevel.Q);
                // GetGraphic(10) draws each module 10 pixels wide; the Zoom size mode scales the
                // result into the 300x300 box.
                picQR.Image = new QRCode(qrData).GetGraphic(10);
            }
            catch (Exception ex)
            {
                // Database, network and JSON failures all end here, leaving the picture unchanged.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The finally block runs on every exit, including the early returns taken before
                // the wait cursor was set.
                Cursor = Cursors.Default;
            }
        }
    }
}
