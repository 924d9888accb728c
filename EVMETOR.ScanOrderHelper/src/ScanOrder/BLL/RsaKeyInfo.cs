namespace Assistant.ScanOrder.BLL
{
    /// <summary>An RSA key pair as libcloud gives it: modulus and exponents in hex.</summary>
    public class RsaKeyInfo
    {
        public string Modn { get; set; }
        public string PublicKey { get; set; }
        public string PrivateKey { get; set; }
    }
}
