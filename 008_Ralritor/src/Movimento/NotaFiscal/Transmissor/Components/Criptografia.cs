using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Ralritor.Movimento.NotaFiscal.Transmissor.Components
{
    public static class Criptografia
    {
        /// <summary>
        /// Signs the text (an access key) with the certificate's private key, RSA with SHA-1, and returns
        /// the signature in base 64, as the contingency QR code of the MDF-e carries it.
        /// </summary>
        public static string SignWithRSASHA1(X509Certificate2 certificado, string texto)
        {
            using (var rsa = certificado.GetRSAPrivateKey())
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(texto), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
        }
    }
}
