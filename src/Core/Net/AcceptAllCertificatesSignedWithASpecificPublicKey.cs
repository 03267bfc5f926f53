using System.Security.Cryptography.X509Certificates;
using UnityEngine.Networking;

namespace Core.Net
{
    /// <summary>
    /// 证书校验：公钥与 PUB_KEY 相同的证书通过；PUB_KEY 为空时按系统根证书校验证书链
    /// </summary>
    public class AcceptAllCertificatesSignedWithASpecificPublicKey : CertificateHandler
    {
        //固定的服务器公钥(十六进制)，为空则不做固定
        public static string PUB_KEY = "";

        protected override bool ValidateCertificate(byte[] certificateData)
        {
            X509Certificate2 certificate = new X509Certificate2(certificateData);
            if (!string.IsNullOrEmpty(PUB_KEY))
            {
                return certificate.GetPublicKeyString().Equals(PUB_KEY, System.StringComparison.OrdinalIgnoreCase);
            }
            using (X509Chain chain = new X509Chain())
            {
                return chain.Build(certificate);
            }
        }
    }
}
