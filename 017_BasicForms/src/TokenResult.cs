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
    }
}
