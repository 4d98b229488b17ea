/*
 * Handles the outcome of an NF-e transmission in the selection window. It copies a returned
 * authorization protocol onto the invoice, maps the status code and message text to the invoice's
 * situation and a user message kept in Resultado, collects error lines, and releases the selected
 * certificate. TratarStatusSit writes to the NFe passed to it, while AplicaProtocoloTransmitida
 * writes to the window's NFe field.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography.X509Certificates;

using Unimake.Business.DFe.Servicos;
using Unimake.Business.DFe.Xml.NFe;
using Unimake.Business.DFe.Utility;
using Titanium;
using Cash;
using Frota;
using Gourmet;
using System.Xml.Serialization;
using Unimake.Business.DFe.Servicos.NFe;
using Ralritor;
using Microsoft.Win32;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoTransmissaoNFe.xaml
    /// </summary>
    public partial class SelecaoTransmissaoNFe : Window
    {
        /// <summary>
        /// Event handler that resets the selected certificate, releasing its resources; it does
        /// nothing when no certificate was chosen.
        /// </summary>
        void LiberaCertificado(object sender, EventArgs e)
        {
            if (CertificadoSelecionado != null)
                CertificadoSelecionado.Reset();
        }

        private void AplicaProtocoloTransmitida(Unimake.Business.DFe.Servicos.NFe.ConsultaProtocolo consultaSit)
        {
            // Fields are copied only when a protocol came back and its receipt time parses;
            // otherwise the invoice is left untouched.
            if (consultaSit.Result.ProtNFe != null && DateTime.TryParse(consultaSit.Result.ProtNFe.InfProt.DhRecbto.ToString(), out DateTime dhRecbto))
            {
                NFe.protNFe_infProt_dhRecbto = dhRecbto;
                // Exit time becomes the receipt's time of day at whole seconds, so 14:05:09.734
                // gives 14:05:09.
                NFe.ide_hSaiEnt = TimeSpan.Parse(dhRecbto.ToString("HH:mm:ss"));
                NFe.protNFe_infProt_nProt = consultaSit.Result.ProtNFe.InfProt.NProt;
                NFe.protNFe_infProt_chNFe = consultaSit.Result.ProtNFe.InfProt.ChNFe;
                NFe.protNFe_infProt_digVal = consultaSit.Result.ProtNFe.InfProt.DigVal;
                NFe.ide_dEmi = dhRecbto;
            }
        }

        private void AddErro(string msg)
        {
            erros.Add("ERRO: " + msg);
        }

        private void TratarStatusSit(int statusSit, string resultado, dynamic NFe)
        {
            // This check comes first, so a cancellation message wins even over status 100.
            if (resultado.ToUpper().Contains("CANCELADA NA BASE DE DADOS DA SEFAZ"))
            {
                NFe.situ_nfe = "CANCELADA";
            }
            else if (statusSit == 100)     // 100 - Autorizado, 
            {
                NFe.situ_nfe = "TRANSMITIDA";
                resultado = "NF-e Transmitida com Sucesso.";
            }
            else if (statusSit == 101)     // Cancelado, 
            {
                NFe.situ_nfe = "CANCELADA";
                resultado = "Esta NF-e JÁ FOI CANCELADA.";
            }
            else if (resultado.Contains("(114)"))
            {
                // Protocol data is cleared and the emission type is set to "1" before the access
                // key is rebuilt; the situation is left unchanged.
                NFe.protNFe_infProt_chNFe = "";
                NFe.protNFe_infProt_nProt = "";
                NFe.protNFe_infProt_digVal = "";
                NFe.protNFe_infProt_dhRecbto = null;
                NFe.ide_tpEmis = "1";
                GeradorNFe.MontaChave(NFe);
                resultado += "\n\nVou retirar a Contingência desta NF-e. Tente transmití-la novamente.";
            }
            else if ((statusSit == 301) ||  // 301 - Uso Denegado: Irregularidade fiscal do emitente 
                     (statusSit == 302) ||  // 302 - Uso Denegado: Irregularidade fiscal do destinatario 
                     (resultado.ToUpper().Contains("DENEGADA")))
            {
                NFe.situ_nfe = "DENEGADA";
                // Any status other than 301 is reported as the recipient's irregularity, including
                // a message containing DENEGADA with another status.
                resultado = "Nota Fiscal Denegada por Irregularidade do " + (statusSit == 301 ? "EMITENTE" : "DESTINATÁRIO");
            }
            else
            {
                resultado = "NF-e NÃO Transmitida.\n\n" + resultado;
            }

            Resultado = resultado;
        }
    }
}
