using System;
using System.Text;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>
    /// Prints the pickup vouchers of a sale, as the table's voucher does: one per unit of each
    /// item, with the sale's number and date and the product, on the access point's ticket
    /// printer installed in Windows.
    /// </summary>
    public class GeradorFichaRetiradaProduto
    {
        private readonly ralritor_venda VendaAtual;
        private readonly RalritorEntidades Contexto;

        public GeradorFichaRetiradaProduto(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            VendaAtual = vendaAtual;
            Contexto = contexto;
        }

        /// <summary>Only model 1 prints; any other value does nothing.</summary>
        public void ImprimeFichaRetirada(int modeloFicha)
        {
            if (modeloFicha != 1) return;

            var impressora = GerenciadorImpressoras.NomeImpressoraTextoInstalada();
            if (String.IsNullOrEmpty(impressora)) return;

            var texto = new StringBuilder();
            foreach (var item in VendaAtual.ralritor_venda_item)
                for (var unidade = 0; unidade < item.qtde_produto; unidade++)
                {
                    texto.AppendLine(Login.EmpresaRegistrada.nome_razao_social);
                    texto.AppendLine("Data: " + String.Format("{0:d}", VendaAtual.data_venda) + " Nº da Venda: " + VendaAtual.nume_venda_empresa);
                    texto.AppendLine("================================================");
                    texto.AppendLine("VALE 01 " + item.ralritor_produto.nome_produto);
                    texto.AppendLine("================================================");
                    texto.AppendLine();
                }
            if (!RawPrinterHelper.SendStringToPrinter(impressora, TrataString.RemoveAcentos(texto.ToString(), "\n")))
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível imprimir a Ficha na impressora " + impressora + ".", CorFundo.Vermelho);
        }
    }
}
