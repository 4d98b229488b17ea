using System;
using System.Linq;
using System.Text;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Prints the store-credit booklet of a sale: one slip per instalment in store credit
    /// (payment method 6), with the customer, the sale, the instalment's number of the total, its
    /// due date and value, on the access point's ticket printer installed in Windows.
    /// </summary>
    public class GeradorCarneCrediario
    {
        private readonly ralritor_venda VendaAtual;
        private readonly RalritorEntidades Contexto;

        public GeradorCarneCrediario(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            VendaAtual = vendaAtual;
            Contexto = contexto;
        }

        /// <summary>
        /// The model (parameter E_MODELO_CARNE_CREDIARIO) chooses the booklet's layout; this
        /// version holds one plain layout, printed for every model above zero.
        /// </summary>
        public void ImprimeCarneCrediario(int modelo)
        {
            var parcelas = VendaAtual.ralritor_venda_parcela.Where(p => p.nume_modalidade == (short)Cash.Utilitarios.TipoMeioDePagamento.CarneLoja).OrderBy(p => p.nume_parcela).ToList();
            if (modelo <= 0 || parcelas.Count == 0) return;

            var impressora = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
            if (String.IsNullOrEmpty(impressora)) return;

            var cliente = VendaAtual.geral_relacionamento == null ? VendaAtual.nome_consumidor : VendaAtual.geral_relacionamento.nome_razao_social;
            var texto = new StringBuilder();
            var numero = 1;
            foreach (var parcela in parcelas)
            {
                texto.AppendLine(Login.EmpresaRegistrada.nome_razao_social);
                texto.AppendLine("CARNE CREDIARIO - VENDA " + VendaAtual.nume_venda_empresa);
                texto.AppendLine("CLIENTE: " + cliente);
                texto.AppendLine("PARCELA " + numero++ + "/" + parcelas.Count + "  VENCIMENTO " + String.Format("{0:d}", parcela.data_vencimento));
                texto.AppendLine("VALOR R$ " + String.Format("{0:n2}", parcela.valo_parcela));
                texto.AppendLine("----------------------------------------");
            }
            if (!RawPrinterHelper.SendStringToPrinter(impressora, TrataString.RemoveAcentos(texto.ToString(), "\n")))
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível imprimir o Carnê na impressora " + impressora + ".", CorFundo.Vermelho);
        }
    }
}
