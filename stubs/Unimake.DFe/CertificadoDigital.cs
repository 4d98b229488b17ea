// Stand-in for Unimake.Security.Platform's CertificadoDigital: finds the digital certificate for signing in the
// current user's certificate store, by key or through Windows' selection dialog.
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Unimake.Security.Platform
{
    public class CertificadoDigital
    {
        /// <summary>The certificate whose serial number or thumbprint is the given key; throws when none is installed.</summary>
        public X509Certificate2 BuscarCertificadoDigital(string chave)
        {
            var procurada = (chave ?? "").Replace(" ", "").ToUpperInvariant();
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                var certificado = store.Certificates.Cast<X509Certificate2>().FirstOrDefault(c =>
                    string.Equals(c.SerialNumber, procurada, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(c.Thumbprint, procurada, StringComparison.OrdinalIgnoreCase));
                if (certificado == null)
                    throw new Exception("Certificado digital " + chave + " não encontrado no repositório do usuário.");
                return certificado;
            }
        }

        /// <summary>Lets the user pick one of the installed certificates; null when the choice is cancelled.</summary>
        public X509Certificate2 AbrirTelaSelecao()
        {
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                var escolhidos = X509Certificate2UI.SelectFromCollection(store.Certificates, "Certificado digital",
                    "Selecione o certificado digital", X509SelectionFlag.SingleSelection);
                return escolhidos.Count > 0 ? escolhidos[0] : null;
            }
        }
    }
}
