/*
 * Builds the purchase-order list screen on top of ListaBase, with grid columns, search parameters,
 * filter labels and a cancel action. The constructor creates the context, reads Colecao once to
 * feed the grid, and wires the composite filter window. A successful selection in that window
 * stores its filter, reloads the list and refreshes the labels. AplicaPesquisa tests one order
 * against the typed search text according to the chosen search parameter. The delete button is
 * retitled and rerouted so that it marks the selected order as cancelled.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Media;
using Ralritor.Movimento.Estoque.PedidoCompra.Relatorios;
using System.Globalization;

#endregion

namespace Ralritor.Movimento.Estoque.PedidoCompra
{
    public sealed partial class ListaPedidoCompra : UserControl, ILista
    {
        #region Inicio

        public ListaPedidoCompra()
        {
            
            // Must come before the ListaBase construction, because reading Colecao there queries
            // through this context.
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            // Widths are fractions of the grid width; the status column shows situ_pedido_compra
            // through a converter rather than as its raw code.
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new Binding("codi_pedido_compra"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data", new Binding("data_pedido_compra"){StringFormat = "{0:d}"}, 0.11, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento/Nf", new Binding("nume_documento_pedido_compra"), 0.18, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Valor Produtos", new Binding("valo_total_produto"){StringFormat = "c2"}, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Desconto", new Binding("valo_total_desconto"){StringFormat = "c2"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Líquido", new Binding("valo_total_liquido"){StringFormat = "c2"}, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Status", new Binding("situ_pedido_compra") { Converter = new ConversorStatusPedidoERomaneio() }, 0.2, AlinhamentoColuna.Esquerda)
            };

            // Colecao is read here while Filtro is still null, so it also stores the default date
            // window in SelecaoFiltroPedidoCompra before the labels are first shown.
            ListaBaseTela = new ListaBase(Titulo,
                Contexto,
                Colecao,
                colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalhePedidoCompra),
                JanelaPesquisaComposta = new SelecaoFiltroPedidoCompra()
            };
            // On success, the window's filter replaces Filtro, the list reloads, and the labels
            // are rebuilt from the static current values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            // The order of these four parameters sets the indexes 0 to 3 that AplicaPesquisa
            // switches on; index 1 makes Data the initial choice.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_pedido_compra");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_pedido_compra");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento_pedido_compra");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;
            // Each fixed caption is followed by an empty value slot, so slots 1, 3 and 5 hold the
            // period, supplier and status that exibeFiltrosAtivos fills.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", frente: Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:", frente: Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", frente: Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);

            // The delete action is replaced by cancellation, which changes only the order's
            // status.
            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            this.AddChild(ListaBaseTela);

            // Shows the default window that Colecao stored during construction.
            exibeFiltrosAtivos();
        }


        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroPedidoCompra.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroPedidoCompra.DataInicialAtual == SelecaoFiltroPedidoCompra.DataFinalAtual ? "" : " a " + SelecaoFiltroPedidoCompra.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroPedidoCompra.FornecedorAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroPedidoCompra.FornecedorAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroPedidoCompra.FornecedorAtual == 0 ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(5).Content = "TODOS";
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroPedidoCompra.StatusPedidoCompraAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }

        #endregion

        #region Cancela Pedido Selecionado

        /// <summary>
        /// Shows a red alert and returns focus to the search box when nothing is selected or when
        /// the order is already delivered ("E") or cancelled ("C"). Otherwise, after a yes answer,
        /// it sets the status to "C" and saves.
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            var pedidoSelecionado = ListaBaseTela.GridPesquisa.SelectedItem as ralritor_pedido_compra;

            if (pedidoSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Pedido de Compra que deseja cancelar.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (pedidoSelecionado.situ_pedido_compra == "E")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Pedido já foi ENTREGUE.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (pedidoSelecionado.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse PEDIDO já está CANCELADO.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (MensagemAlerta.Pergunta("Confirma o cancelamento do PEDIDO selecionado?", CorFundo.Azul, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;

            // Cancela              
            pedidoSelecionado.situ_pedido_compra = "C";
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. PEDIDO " + pedidoSelecionado.codi_pedido_compra + " cancelado com sucesso.",
                CorFundo.Azul);
        }

        #endregion

        #region Aplica Pesquisa

        /// <summary>
        /// Returns whether one grid row matches the search text; blank search text matches every
        /// row.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // A condição da pesquisa é validada e retorna a linha para ser alimentada se verdadeiro

            var pedido = o as ralritor_pedido_compra;

            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // The order number starts the searched string, and cases 1 to 3 append the chosen
            // field after an underscore. Example: code 123 with document NF55 gives "123_NF55".
            var dataPesquisa = pedido.codi_pedido_compra.ToString(CultureInfo.InvariantCulture);

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {

                case 0:

                    // A nonzero number searches the order number alone. Text, or 0, instead builds
                    // the string from the supplier name, document and date, dropping the order
                    // number. Example: "ACME" parses to 0, so the searched string is "ACME
                    // LTDA_NF55_" followed by the date.
                    int.TryParse(pesquisa, out int nota);

                    if (nota == 0)
                    {
                        // Caso seja pesquisa somente por nome, adiciono o nome do fornecedor na linha a ser pesquisada
                        dataPesquisa = pedido.geral_relacionamento.nome_razao_social;

                        dataPesquisa += "_" + pedido.nume_documento_pedido_compra;
                        dataPesquisa += "_" + pedido.data_pedido_compra;
                    }
                    break;
                case 1:
                    dataPesquisa += "_" + pedido.data_pedido_compra;
                    break;
                case 2:
                    dataPesquisa += "_" + pedido.nume_documento_pedido_compra;
                    break;
                case 3:
                    if (pedido.geral_relacionamento != null)
                        dataPesquisa += "_" + pedido.geral_relacionamento.nome_razao_social;
                    break;
            }

            // Accents are removed from both sides so that searches ignore accents, and the text is
            // upper-cased as the search box is.
            dataPesquisa = TrataString.RemoveAcentos(dataPesquisa).ToUpper();

            // Contains is a case-sensitive substring test, so a search for 12 also matches order
            // 123.
            return (dataPesquisa.Contains(pesquisa));
        }
        
        #endregion
    }
}
