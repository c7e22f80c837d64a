// Stand-in for nsoftware.IPWorksSSL.Https: only the members MelneTro.MonitorServerCertificate uses.
// Get refuses without a valid run-time licence, as the unlicensed component does.
namespace nsoftware.IPWorksSSL
{
    public enum HttpsFollowRedirects { frAlways }
    public enum HttpsAuthSchemes { authBasic }
    public enum CertStoreTypes { cstUser }

    public class Certificate
    {
        public string ExpirationDate { get; internal set; }
        public string EffectiveDate { get; internal set; }
        public string Fingerprint { get; internal set; }
        public string Issuer { get; internal set; }
        public string PublicKey { get; internal set; }
        public string PublicKeyAlgorithm { get; internal set; }
        public int PublicKeyLength { get; internal set; }
        public string SerialNumber { get; internal set; }
        public string SignatureAlgorithm { get; internal set; }
        public string Store { get; internal set; }
        public string StorePassword { get; internal set; }
        public CertStoreTypes StoreType { get; internal set; }
        public string Subject { get; internal set; }
        public string Usage { get; internal set; }
        public string Version { get; internal set; }
    }

    public class Https
    {
        public string RuntimeLicense { get; set; }
        public HttpsFollowRedirects FollowRedirects { get; set; }
        public HttpsAuthSchemes AuthScheme { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public Certificate SSLServerCert { get; private set; }

        /// <summary>
        /// Only the licence check runs, so SSLServerCert stays null here; the IPWorksSSL Https
        /// component fills it with the server's certificate while connecting.
        /// </summary>
        public void Get(string url)
        {
            Licence.Check("IPWorksSSL Https", RuntimeLicense);
        }
    }
}
