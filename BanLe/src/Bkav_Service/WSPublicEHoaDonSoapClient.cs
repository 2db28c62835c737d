/*
 * Calls the ExecCommand and ExecuteCommand operations of the WSPublicEHoaDon SOAP service through
 * WCF. Each operation has a request and a response message contract whose wrapper and body members
 * fix the element names, the namespace and the order on the wire. The client builds a
 * BasicHttpBinding with raised limits. Its endpoint either comes from the caller or, with the
 * parameterless constructor, is read from the Config row with code LinkBkavInvoice. Each public
 * string method wraps its arguments in a request and sends it through the matching explicit
 * interface member to the channel. It then returns the single result string.
 */
using System;
using System.Data.SqlClient;
using System.ServiceModel;
using GeneralLibs;

namespace BanLe.Bkav_Service
{
    [MessageContract(WrapperName = "ExecCommand", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ExecCommandRequest
    {
        /// <summary>
        /// Order sets the position of each element in the body: partnerGUID first, then
        /// CommandData.
        /// </summary>
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string partnerGUID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string CommandData;

        /// <summary>
        /// WCF needs a parameterless constructor to build message contracts when it reads or writes
        /// them.
        /// </summary>
        public ExecCommandRequest() { }

        public ExecCommandRequest(string partnerGUID, string CommandData)
        {
            this.partnerGUID = partnerGUID;
            this.CommandData = CommandData;
        }
    }

    [MessageContract(WrapperName = "ExecCommandResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ExecCommandResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string ExecCommandResult;

        public ExecCommandResponse() { }

        public ExecCommandResponse(string ExecCommandResult)
        {
            this.ExecCommandResult = ExecCommandResult;
        }
    }

    [MessageContract(WrapperName = "ExecuteCommand", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ExecuteCommandRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string partnerGUID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string CommandData;

        public ExecuteCommandRequest() { }

        public ExecuteCommandRequest(string partnerGUID, string CommandData)
        {
            this.partnerGUID = partnerGUID;
            this.CommandData = CommandData;
        }
    }

    [MessageContract(WrapperName = "ExecuteCommandResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ExecuteCommandResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string ExecuteCommandResult;

        public ExecuteCommandResponse() { }

        public ExecuteCommandResponse(string ExecuteCommandResult)
        {
            this.ExecuteCommandResult = ExecuteCommandResult;
        }
    }

    /// <summary>
    /// Client SOAP 1.1 của dịch vụ hóa đơn điện tử Bkav (WSPublicEHoaDon). Địa chỉ dịch vụ lấy từ
    /// cấu hình của chương trình (bảng Config, mã LinkBkavInvoice), không lấy từ app.config.
    /// </summary>
    public partial class WSPublicEHoaDonSoapClient : ClientBase<WSPublicEHoaDonSoap>, WSPublicEHoaDonSoap
    {
        public const string MaCauHinhDiaChi = "LinkBkavInvoice";

        /// <summary>
        /// The database is queried before the base client exists. A missing or blank address throws
        /// CustomException from here, and no client is created.
        /// </summary>
        public WSPublicEHoaDonSoapClient()
            : base(TaoBinding(), new EndpointAddress(DocDiaChiDichVu()))
        {
        }

        /// <summary>
        /// Uses the given address as is and skips the Config lookup.
        /// </summary>
        public WSPublicEHoaDonSoapClient(string diaChi)
            : base(TaoBinding(), new EndpointAddress(diaChi))
        {
        }

        private static BasicHttpBinding TaoBinding()
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            // Raises the 64 KB default so that large responses are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            // Lifts the reader's 8192-character string limit as well. Otherwise a long result
            // string would fail even under the raised message size.
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            // Sending may take up to two minutes before a timeout, instead of the one-minute
            // default.
            binding.SendTimeout = TimeSpan.FromMinutes(2);
            return binding;
        }

        /// <summary>Đọc địa chỉ dịch vụ Bkav trong bảng Config của cơ sở dữ liệu.</summary>
        private static string DocDiaChiDichVu()
        {
            string diaChi = null;
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                // TOP 1 without ORDER BY: if several rows share the code, the database decides
                // which value is returned.
                SqlCommand cmd = new SqlCommand("SELECT TOP 1 GiaTri FROM Config WHERE Ma = @Ma", cn);
                cmd.Parameters.AddWithValue("@Ma", MaCauHinhDiaChi);
                object giaTri = cmd.ExecuteScalar();
                // No row returns null and a NULL column returns DBNull, and both leave diaChi
                // null. A value that is present is trimmed, so text made only of spaces becomes
                // empty.
                if (giaTri != null && giaTri != DBNull.Value) diaChi = giaTri.ToString().Trim();
            }
            if (string.IsNullOrEmpty(diaChi))
                throw new CustomException("Chưa cấu hình địa chỉ dịch vụ hóa đơn điện tử Bkav (Config: " + MaCauHinhDiaChi + ").");
            return diaChi;
        }

        ExecCommandResponse WSPublicEHoaDonSoap.ExecCommand(ExecCommandRequest request)
        {
            // Channel is the proxy that ClientBase opens for the configured endpoint. Faults and
            // timeouts surface here as exceptions.
            return Channel.ExecCommand(request);
        }

        public string ExecCommand(string partnerGUID, string CommandData)
        {
            // The cast is needed to reach the explicit interface member, because this public
            // method has the same name but different parameters.
            ExecCommandResponse response = ((WSPublicEHoaDonSoap)this).ExecCommand(new ExecCommandRequest(partnerGUID, CommandData));
            return response.ExecCommandResult;
        }

        ExecuteCommandResponse WSPublicEHoaDonSoap.ExecuteCommand(ExecuteCommandRequest request)
        {
            return Channel.ExecuteCommand(request);
        }

        public string ExecuteCommand(string partnerGUID, string CommandData)
        {
            ExecuteCommandResponse response = ((WSPublicEHoaDonSoap)this).ExecuteCommand(new ExecuteCommandRequest(partnerGUID, CommandData));
            return response.ExecuteCommandResult;
        }
    }
}
