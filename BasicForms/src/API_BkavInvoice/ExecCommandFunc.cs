/*
 * Declares a delegate type for any method that takes two strings and returns a string.
 */
namespace BasicForms.API_BkavInvoice
{
    public delegate string ExecCommandFunc(string BkavPartnerGUID, string EncryptedCommandData);
}
