/*
 * Lists warehouse purchase orders in a grid hosted by ListaBase. The grid is filtered by a
 * compound search window and a quick-text search, and the user can cancel an order from it. Rows
 * come from Colecao only once the search window's SelecaoSucesso hands a predicate to Filtro. The
 * same handler then refreshes the grid and writes the chosen period, warehouse and supplier into
 * the filter title slots. Cancelling sets status "C" and saves through the context given to
 * ListaBase, while AplicaPesquisa builds a text for each row from the chosen search field and
 * matches the accent-stripped search text against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Binding = System.Windows.Data.Binding;

namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado
{
    public class ListaPedidoCompraAlmoxarifado : UserControl, ILista
    {
        private const string Titulo = "Pedidos de Compras no Almoxarifado";
        /// <summary>
        /// Static, so each new list replaces the context that exibeFiltrosAtivos reads for every
        /// instance; the constructor also copies it into contextoLista, which Colecao queries.
        /// </summary>
        public static FrotaEntidades Contexto;

        private FrotaEntidades contextoLista;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Movimento_Entrada_Peca_ReposicaoTL;
            }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With no predicate yet, an empty list is returned instead of the whole table; at
                // construction Filtro is still null, so the collection handed to ListaBase is this
                // empty list.
                if (Filtro == null) return new List<frota_pedido_compra_almoxarifado>();
                // Filtro is a delegate, not an expression, so Where binds to the in-memory
                // Enumerable overload over the entity set; rows come out with the highest order
                // code first.
                var ColecaoFinal = contextoLista.frota_pedido_compra_almoxarifado.Where(Filtro).OrderByDescending(p => (p as frota_pedido_compra_almoxarifado).codi_pedido_compra_almoxarifado);
                return ColecaoFinal;
            }
        }

        public Func<object, bool> Filtro { get; set; }

        //Construtor: Monta a tela no Codigo, sem a utilização do método padrao "InitializeComponent" do WPF
        public ListaPedidoCompraAlmoxarifado()
        {
            // A new context is opened for each list on the Frota connection string from Login.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            contextoLista = Contexto;
            // Widths are fractions passed to ColunaTexto; the Status column turns the
            // situ_pedido_compra code into text through ConversorStatusPedidoERomaneio.
            var ColunasGrid = new List<DataGridColumn>
                                  {
                                      new ColunaTexto("Lançto Nº", new Binding("codi_pedido_compra_almoxarifado"), 0.1, AlinhamentoColuna.Direita),
                                      new ColunaTexto("Data",      new Binding("data_pedido_compra") {StringFormat = "d"}, 0.13, AlinhamentoColuna.Esquerda),
                                      new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.2, AlinhamentoColuna.Esquerda),
                                      new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.3, AlinhamentoColuna.Esquerda),
                                      new ColunaTexto("Vlr Produtos", new Binding("valo_total_produto"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                                      new ColunaTexto("Vlr Frete", new Binding("valo_total_frete"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                                      new ColunaTexto("Vlr Descontos", new Binding("valo_total_desconto"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                                      new ColunaTexto("TOTAL LÍQUIDD", new Binding("valo_total_liquido"){StringFormat = "c"}, 0.2, AlinhamentoColuna.Direita),
                                      new ColunaTexto("Observação", new Binding("obse_pedido_compra"), 0.3, AlinhamentoColuna.Esquerda),
                                      new ColunaTexto("Status", new Binding("situ_pedido_compra")
                                      {
                                          Converter = new ConversorStatusPedidoERomaneio()
                                      }, 0.3, AlinhamentoColuna.Esquerda)
                                  };
           

            //Cria uma nova tela de Listagem passando como parâmetro o 'Entity Context', a 'Entity Selecionada' e as 'Colunas do Grid'
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, ColunasGrid)
                                { TipoTelaDetalhe = typeof(DetalhePedido), JanelaPesquisaComposta = new SelecaoFiltroPedidoCompraAlmoxarifado(), AbrePrimeiroJanelaPesquisaComposta = true };

            //Assina o evento de Seleção Sucesso da Janela de Pesquisa Composta, para atualizar a Lista Perssonalizada
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (s, e) =>
                                                               {
                                                                   // Order matters: Filtro must be set before
                                                                   // AtualizaLista so Colecao uses the new predicate,
                                                                   // and the title slots are refreshed afterwards from
                                                                   // the values the search window exposes as static
                                                                   // members.
                                                                   Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                   ListaBaseTela.AtualizaLista();
                                                                   exibeFiltrosAtivos();
                                                               };

            //Monta a combobox de parâmentro de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_pedido_compra_almoxarifado");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_pedido_compra");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento_pedido_compra");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");

            // Titles are added as label/value pairs, so the value slots land at indices 1, 3 and
            // 5, which exibeFiltrosAtivos writes; adding or moving a title here shifts those
            // indices.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");

            ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");

            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");

            // The delete action is routed to a cancellation handler and its button is relabelled
            // to match; the row stays in the table with status "C".
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            // A single day shows one short date; when start and end differ, " a " and the final
            // date are appended, so equal dates show only the start date.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroPedidoCompraAlmoxarifado.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content +=
                (SelecaoFiltroPedidoCompraAlmoxarifado.DataInicialAtual == SelecaoFiltroPedidoCompraAlmoxarifado.DataFinalAtual
                     ? ""
                     : " a " + SelecaoFiltroPedidoCompraAlmoxarifado.DataFinalAtual.ToShortDateString());

            ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroPedidoCompraAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;

            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroPedidoCompraAlmoxarifado.FornecedorAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroPedidoCompraAlmoxarifado.FornecedorAtual).nome_razao_social;
        }

        //Evento Exclui Selecionado da ListaBase: após confirmação, marca o pedido selecionado como cancelado
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var pedidoCompraAlmoxarifadoFiltrado = (frota_pedido_compra_almoxarifado)ListaBaseTela.ItemSelecionado;

            // An order already cancelled is rejected with a warning before any confirmation is
            // asked.
            if (pedidoCompraAlmoxarifadoFiltrado.situ_pedido_compra == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Pedido já está CANCELADO.", CorFundo.Amarelo);
                return;
            }

            if (MensagemAlerta.Pergunta("Confirma o CANCELAMENTO dO Pedido nº " +
                                        pedidoCompraAlmoxarifadoFiltrado.codi_pedido_compra_almoxarifado + " ?",
                                        CorFundo.Vermelho, BotoesVisiveis.BotaoSim_BotaoNao) == BotaoSelecao.BotaoNao) return;

            // The observation is replaced, not appended to, by the cancellation stamp with the
            // current time and user name; SaveChanges then runs on ListaBaseTela.Contexto, the
            // context given to ListaBase at construction.
            pedidoCompraAlmoxarifadoFiltrado.situ_pedido_compra = "C";
            pedidoCompraAlmoxarifadoFiltrado.obse_pedido_compra = "*CANCELADO " + DateTime.Now + " por " + Login.UsuarioRegistrado.nome_usuario;
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Pedido nº " +
                                 pedidoCompraAlmoxarifadoFiltrado.codi_pedido_compra_almoxarifado + " excluído com sucesso", CorFundo.Vermelho);
            return;
        }

        //Aplica os filtros da pesquisa rápida em cada item da coleção
        public bool AplicaPesquisa(object o)
        {
            // Blank search text lets every row pass.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var textoPesquisaSemAcento = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            var pedidoCompraAlmoxarifado = (o as frota_pedido_compra_almoxarifado);
            // texto starts as the order code; each field choice below appends to it or replaces
            // it, with parts joined by "_".
            var texto = pedidoCompraAlmoxarifado.codi_pedido_compra_almoxarifado.ToString();

            int numeroPesquisa;
            DateTime dataPedido;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Field 0 (number): text that parses to a non-zero number matches the code alone,
                // so "12" matches codes such as 12 or 120; text that does not parse, or parses to
                // 0, replaces the code with supplier, invoice, date and observation, so "abc"
                // searches those fields and not the code.
                case 0: int.TryParse(textoPesquisaSemAcento, out numeroPesquisa);
                    if (numeroPesquisa == 0)
                    {
                        texto = pedidoCompraAlmoxarifado.geral_relacionamento == null ? "" : pedidoCompraAlmoxarifado.geral_relacionamento.nome_razao_social;
                        texto += "_" + pedidoCompraAlmoxarifado.nota_fiscal.ToString();
                        texto += "_" + pedidoCompraAlmoxarifado.data_pedido_compra.ToString();
                        texto += "_" + pedidoCompraAlmoxarifado.obse_pedido_compra;
                    }
                    break;
                // Field 1 (date): the row's date is appended to the code; if the search text is
                // not a valid date, supplier, invoice and observation are added too, so free text
                // still finds rows.
                case 1: texto += "_" + pedidoCompraAlmoxarifado.data_pedido_compra.ToString();
                    if (!DateTime.TryParse(textoPesquisaSemAcento, out dataPedido))
                    {
                        if (pedidoCompraAlmoxarifado.geral_relacionamento != null)
                            texto += "_" + pedidoCompraAlmoxarifado.geral_relacionamento.nome_razao_social;
                        texto += "_" + pedidoCompraAlmoxarifado.nota_fiscal.ToString();
                        texto += "_" + pedidoCompraAlmoxarifado.obse_pedido_compra;
                    }
                    break;
                // Field 2 matches the code plus nota_fiscal; field 3 matches the code plus the
                // supplier name when one is linked.
                case 2: texto += "_" + pedidoCompraAlmoxarifado.nota_fiscal; break;
                case 3: if (pedidoCompraAlmoxarifado.geral_relacionamento != null) texto += "_" + pedidoCompraAlmoxarifado.geral_relacionamento.nome_razao_social; break;
            }

            // Both sides are stripped of accents, but string.Contains is ordinal, so letter case
            // must match.
            return texto.RemoveAcentos().Contains(textoPesquisaSemAcento);
        }
    }
}
