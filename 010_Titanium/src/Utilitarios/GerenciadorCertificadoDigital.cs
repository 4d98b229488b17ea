/*
 * Finds X.509 certificates in the current user's personal store and loads them for digital
 * signing, using Windows selection dialogs. SelecionarCertificado narrows the store to
 * certificates valid now that allow digital signatures, lets the user pick one, and keeps it in
 * oCertificado for ExibirCertSel to show. BuscaNome and CarregarCertificadoDigital are static
 * lookups by a key string that fall back to a selection dialog. ErroCertificado turns known error
 * texts into user messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Unimake.Security.Platform;

namespace Titanium.Utilitarios
{
    public class GerenciadorCertificadoDigital
    {
        /// <summary>
        /// Stays null until SelecionarCertificado succeeds, because the private setter is used only
        /// there.
        /// </summary>
        private X509Certificate2 _oCertificado;
        public X509Certificate2 oCertificado
        {
            get { return _oCertificado;}
            private set { _oCertificado = value; }
        }

        public bool SelecionarCertificado()
        {
            X509Certificate2 oX509Certificate2 = new X509Certificate2();
            X509Store store = new X509Store("MY", StoreLocation.CurrentUser);

            store.Open(OpenFlags.OpenExistingOnly);

            X509Certificate2Collection cCC = store.Certificates;
            // FindByTimeValid keeps certificates whose validity period covers this moment;
            // validOnly false skips chain validation.
            X509Certificate2Collection DtValidos = cCC.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            // Filters the already time-filtered set, so the dialog lists only certificates that
            // pass both checks.
            X509Certificate2Collection DataAssinValida = DtValidos.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
            X509Certificate2Collection scollection = X509Certificate2UI.SelectFromCollection(
            DataAssinValida, "Certif(s) Digital(is) disponível(is)", "Selecione o certificado digital para uso no aplicativo", X509SelectionFlag.SingleSelection);

            // An empty result covers both a cancelled dialog and an empty list; oCertificado is
            // then left as it was, so an earlier selection survives.
            if (scollection.Count == 0)
            {
                var Mensagem = "Nenhum certificado digital foi selecionado ou o certificado selecionado está com problemas.";
                MessageBox.Show(Mensagem, "Advertência", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                oX509Certificate2 = scollection[0];
                this.oCertificado = oX509Certificate2;
                return true;
            }
        }

        /// <summary>        
        /// Seleciona um certificado digital já instalado
        /// </summary>
        public static X509Certificate2 BuscaNome(string Nome, Boolean exigeSelecao = true)
        {
            X509Certificate2 certificado = new X509Certificate2();
            // Returns an empty certificate object instead of null, so callers always get an
            // instance, though one with no data.
            if (string.IsNullOrEmpty(Nome))
            {
                return certificado;
            }
            try
            {
                using (X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
                {
                    store.Open(OpenFlags.OpenExistingOnly);
                    X509Certificate2Collection cCC = store.Certificates;
                    X509Certificate2Collection DataAssinValida = cCC.Find(X509FindType.FindByKeyUsage, X509KeyUsageFlags.DigitalSignature, false);
                    // Removes the "CHAVE: " prefix so that only the thumbprint remains for the
                    // search.
                    Nome = Nome.Replace("CHAVE: ", "");
                    X509Certificate2Collection collection = DataAssinValida.Find(X509FindType.FindByThumbprint, Nome, false);
                    X509Certificate2Collection itensColecao = new X509Certificate2Collection();
                    itensColecao.AddRange(collection);
                    // Only a single match is used directly. With no match and exigeSelecao false,
                    // the empty certificate from above is returned.
                    if (itensColecao.Count == 1)
                        certificado = itensColecao[0];
                    else if ((itensColecao.Count == 0) && (exigeSelecao))
                    {
                        X509Certificate2Collection ItensFiltrados = new X509Certificate2Collection();
                        // This fallback scans the whole store, not the key-usage subset. It
                        // accepts any certificate with a private key whose NotBefore..NotAfter
                        // range includes now, with both ends inclusive.
                        foreach (X509Certificate2 Item in store.Certificates)
                        {
                            bool HasPrivateKey = Item.HasPrivateKey;
                            bool isValid = DateTime.Now >= Item.NotBefore && DateTime.Now <= Item.NotAfter;
                            if (HasPrivateKey && isValid)
                            {
                                ItensFiltrados.Add(Item);
                            }
                        }
                        if (ItensFiltrados.Count > 0)
                        {
                            X509Certificate2Collection collection2 = X509Certificate2UI.SelectFromCollection(ItensFiltrados, "Seleção de Certificado Digital", "Escolha um certificado pessoal válido para usar", X509SelectionFlag.SingleSelection);
                            // If the user cancels, the empty certificate is returned.
                            if (collection2.Count > 0)
                            {
                                certificado = collection2[0];
                            }
                        }
                    }
                    store.Close();
                }
                return certificado;
            }
            catch (Exception e)
            {
                // Any exception is only written to the console, and the current value of
                // certificado is returned.
                Console.WriteLine(e.Message);
                return certificado;
            }
        }

        public void ExibirCertSel()
        {
            // Null until a successful SelecionarCertificado call on this instance.
            if (this.oCertificado == null)
            {
                MessageBox.Show("Nenhum certificado foi selecionado.", "Advertência", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                X509Certificate2UI.DisplayCertificate(this.oCertificado);
            }
        }

        /// <summary>
        /// Checks run in order and the first match wins. For example, text containing the SSL/TLS
        /// abort message yields the invalid-certificate message. The expired case keeps the
        /// original text after its own line, and unrecognised text comes back unchanged.
        /// </summary>
        public static string ErroCertificado(string erro)
        {
            if (erro.Contains("Erro: The element 'dest' in namespace 'http://www.portalfiscal.inf.br") ||
                erro.Contains("has invalid child element 'xNome' in namespace 'http://www.portalfiscal.inf.br") ||
                erro.Contains("List of possible elements expected: 'CNPJ, CPF' in namespace 'http://www.portalfiscal.inf.br"))
                return "O Destinatário possui CPF, CNPJ ou Nome inválido ou em branco.";
            else if (erro.Contains("The request was aborted: Could not create SSL/TLS secure channel."))
                return "O Certificado Digital do emissor é inválido ou não está instalado.";
            else if (erro.Contains("vencida."))
                return "O Certificado Digital do emissor está vencido.\n" + erro;
            else
                return erro;
        }

        public static X509Certificate2 CarregarCertificadoDigital(string chaveCertificado)
        {
            X509Certificate2 certificado;
            try
            {
                //Se o certificado for importado será necessário chamar o metedo BuscarCertificadoDigital() informando o chaveCertificado
                certificado = new CertificadoDigital().BuscarCertificadoDigital(chaveCertificado);
            }
            catch (Exception)
            {
                // Any exception from the key lookup opens the library's selection screen, and its
                // result is returned as is.
                certificado = new Unimake.Security.Platform.CertificadoDigital().AbrirTelaSelecao();
            }

            return certificado;
        }
    }
}
