/*
 * Lists purchase orders within a date period, cancels a selected order, and matches rows against
 * the free-text search. The period lives in static fields of the selection window. Colecao fills
 * them with defaults the first time it runs, and exibeFiltrosAtivos reads them to draw the filter
 * labels. When a composite search succeeds, its predicate is copied into Filtro, the list is
 * refreshed and the labels are redrawn. The base list's delete button is relabelled and rewired to
 * cancel orders instead.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Controles;
using Titanium;
using Titanium.Utilitarios;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
    public class ListaPedidoCompraDefensivoFertilizante : UserControl, ILista
    {
        private const string Titulo = "Pedidos de Compras - Defensivos e Fertilizantes";
        public FrotaEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Frota_Movimento_Entrada_Defensivo_FertilizanteTL;
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var filtro = Filtro;

                // Seleção de filtros 
                if (filtro == null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    var dataFinal = DateTime.Today;

                    if (Contexto.frota_pedido_compra_defensivo_fertilizante.Any())
                    {
                        if (!Contexto.frota_pedido_compra_defensivo_fertilizante.Any(p => p.data_pedido_compra >= dataInicial))
                            dataInicial = Contexto.frota_pedido_compra_defensivo_fertilizante.Max(p => p.data_pedido_compra).Value;

                        dataFinal = Contexto.frota_pedido_compra_defensivo_fertilizante.Max(p => p.data_pedido_compra) ?? dataFinal;
                    }

                    SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual = dataInicial;
                    SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                    SelecaoFiltroPedidoCompraDefensivoFertilizante.FornecedorAtual = 0;
                }

                // Only the period is applied here. Any other criteria reach the list through
                // Filtro.
                var consulta = Contexto.frota_pedido_compra_defensivo_fertilizante.Where(p =>
                    p.data_pedido_compra >= SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual &&
                    p.data_pedido_compra <= SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual
                ).OrderByDescending(p => p.data_pedido_compra).ThenByDescending(p => p.codi_pedido_compra_defensivo_fertilizante);

                IEnumerable<object> lista;
                // Without a filter the result is materialised into a list. With one, the filter
                // predicate runs in memory over the query rows each time the sequence is
                // enumerated.
                if (filtro == null) lista = consulta.ToList();
                else lista = consulta.Where(filtro);
                return lista;
            }
        }

        /// <summary>
        /// Set from the selection window's predicate when a composite search succeeds. While it is
        /// null, Colecao recomputes the default period.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaPedidoCompraDefensivoFertilizante()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            List<DataGridColumn> listaColunasGrid = new List<DataGridColumn> {
                new ColunaTexto("Lançto Nº", new Binding("codi_pedido_compra_defensivo_fertilizante"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data", new Binding("data_pedido_compra"){StringFormat = "d"}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Vencimento", new Binding("data_vencimento_pedido"){StringFormat = "d"}, 0.1),
                new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.2),
                new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.3),
                new ColunaTexto("Vlr Produtos", new Binding("valo_total_produto"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Vlr Frete", new Binding("valo_total_frete"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("Vlr Descontos", new Binding("valo_total_desconto"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("TOTAL LÍQUIDD", new Binding("valo_liquido"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                new ColunaTexto("observação", new Binding("obse_pedido_compra"), 0.3),
                new ColunaTexto("Status", new Binding("situ_pedido_compra") {Converter = new ConversorStatusPedidoERomaneio()}, 0.25)
            };

            // Colecao is read here while Filtro is still null, so the default period is stored
            // before exibeFiltrosAtivos runs at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunasGrid)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalhePedidoCompra),
                JanelaPesquisaComposta = new SelecaoFiltroPedidoCompraDefensivoFertilizante(Contexto)
            };

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            //Adicionar as opções de pesquisa no campo ParametroPesquisaComboBox relacionando
            //o Nome do filtro com o caminho para leitura por meio de REFLECTION.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_pedido_compra");
            // The search code case (index 1) in AplicaPesquisa corresponds to this second
            // parameter.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_pedido_compra_defensivo_fertilizante");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");

            // Titles 0 and 2 are fixed captions. Titles 1 and 3 are the value labels that
            // exibeFiltrosAtivos rewrites.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta); // SEQUENCIAL 1
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, null); // SEQUENCIAL 3

            // The delete action is repurposed: it marks the order as cancelled and keeps the row.
            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            // Shows a single date when the start and end of the period are equal, otherwise "start
            // a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            var periodo = ListaBaseTela.ObterTituloFiltro(1);
            periodo.Content += SelecaoFiltroPedidoCompraDefensivoFertilizante.DataInicialAtual == SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual ? "" : " a " + SelecaoFiltroPedidoCompraDefensivoFertilizante.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroPedidoCompraDefensivoFertilizante.FornecedorAtual == 0 ? "TODOS" :
                Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroPedidoCompraDefensivoFertilizante.FornecedorAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroPedidoCompraDefensivoFertilizante.FornecedorAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        /// <summary>
        /// The checks run in order: no selection, fully delivered ("F"), already cancelled ("C"),
        /// then any item with a delivered quantity above zero. Only an order that passes every
        /// check gets status "C", and the change is saved through the base list's context.
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            var pedido = ListaBaseTela.GridPesquisa.SelectedItem as frota_pedido_compra_defensivo_fertilizante;
            if (pedido == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario+", selecione o Pedido de Compra que deseja cancelar.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else if (pedido.situ_pedido_compra == "F")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Pedido já foi TOTALMENTE ENTREGUE.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else if (pedido.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este PEDIDO já está CANCELADO.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else if (pedido.frota_pedido_compra_defensivo_fertilizante_item.Any(p => p.qtde_entregue > 0))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este PEDIDO já foi ENTREGUE PARCIALMENTE.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                pedido.situ_pedido_compra = "C";
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Pedido de Compra nº " + pedido.codi_pedido_compra_defensivo_fertilizante + " Cancelado com sucesso", CorFundo.Informacao);
            }
        }

        /// <summary>
        /// Search text that is empty or only whitespace matches every row. Otherwise both the row
        /// text and the search text have accents removed, and a row matches when its text contains
        /// the search text. The string.Contains comparison is case-sensitive.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Remove os acentos das letras
            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var pedidoAtual = o as frota_pedido_compra_defensivo_fertilizante;
            // By default the row text is "supplier_document_date". A missing supplier contributes
            // an empty prefix, so any entered text can match the supplier, the document or the
            // date.
            var textoPesquisado = pedidoAtual.geral_relacionamento == null ? "" : pedidoAtual.geral_relacionamento.nome_razao_social;

            textoPesquisado += "_" + pedidoAtual.nume_documento;
            // The nullable date is concatenated with its default culture formatting, which
            // includes the time part.
            textoPesquisado += "_" + pedidoAtual.data_pedido_compra;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    {
                        // Pesquisa por código
                        int codigoDigitado;
                        // Example: typing "12" replaces the row text with the order code, so codes
                        // 12, 112 and 120 all match. Typing "0" or a non-number leaves the parsed
                        // value at 0 and keeps the combined text.
                        Int32.TryParse(textoPesquisa, out codigoDigitado);

                        if (codigoDigitado > 0)
                            textoPesquisado = pedidoAtual.codi_pedido_compra_defensivo_fertilizante.ToString();
                    }
                    break;
                // Index 2, and any index without a case such as 3, keeps the combined
                // supplier/document/date text.
                case 2:
                    break;
            }

            return TrataString.RemoveAcentos(textoPesquisado).Contains(textoPesquisa);
        }
    }
}
