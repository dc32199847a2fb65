/*
 * Items of the SMTP connection security combo box (cmbSSLTLS: 0 無し, 1 SSL/TLS, 2 STARTTLS),
 * the same numbers PCData.SSLTSL holds.
 */
namespace AnalysisMD
{
    public enum SslTlsType
    {
        SSL = 1,
        TSL = 2,
    }
}
