namespace BasicForms
{
    /// <summary>
    /// Result of a login-token request; ok flags success, code and message describe the reply.
    /// </summary>
    public class TokenResult
    {
        public string code { get; set; }
        public string message { get; set; }
        public bool ok { get; set; }
        public string token { get; set; }

        /// <summary>
        /// Mã token (tên viết hoa mà một số dịch vụ dùng); cùng giá trị với token.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Token { get { return token; } }
    }
}
