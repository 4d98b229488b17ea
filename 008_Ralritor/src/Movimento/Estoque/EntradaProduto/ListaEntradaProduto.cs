/*
 * Lists a company's product stock entries in a grid for a chosen date range and lets the user
 * search, filter and cancel them. The constructor builds the grid on ListaBase, sharing one
 * RalritorEntidades context with it and with the SelecaoFiltroEntradaProduto filter window.
 * Colecao runs the query, and the first time it runs it seeds the window's static date, supplier
 * and destination values, which the query and the filter labels then read. Cancelling an entry
 * reverses its stock for each item, marks it "C", reopens any linked purchase order and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Globalization;
using Ralritor.Utilitarios;


namespace Ralritor.Movimento.Estoque.EntradaProduto
{
    /// <summary>
    /// Lista de Entradas de Produto
    /// </summary>
    public sealed class ListaEntradaProduto : UserControl, ILista
    {
        #region Atributos

        /// <summary>
        /// Passed to ListaBase as the heading of the screen.
        /// </summary>
        private const string Titulo = "Entradas de Produtos";

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_EntradaTL; }
        }
        /// <summary>
        /// Created in the constructor and shared with ListaBase and the filter window, so entities
        /// loaded in one are tracked by the same context.
        /// </summary>
        public RalritorEntidades Contexto;
        

        /// <summary>
        /// Flag usada para exibir a lista inicial de produtos já filtrada
        /// </summary>
        public static bool UtilizaEstoqueDeposito;

        #endregion

        #region Propriedades
         
        /// <summary>
        /// Set once in the constructor and added as this control's only child.
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }


        public IEnumerable<object> Colecao 
        { 
            get 
            {
                if (Filtro == null)
                {
                    // Defaults are the first day of the current month through today; ultimaEntrada
                    // stays today when the company has no entries at all.
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), ultimaEntrada = DateTime.Today;

                    //se não houver lançamentos no mês atual para essa empresa, sugiro a data da última entrada de produtos como data inicial
                    if (Contexto.ralritor_entrada_produto.Any(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        // When nothing is dated on or after the first of this month, the start
                        // falls back to the latest entry date. For example, if the last entry was
                        // made some weeks before the month began, the list opens from that day
                        // rather than showing an empty month.
                        if (!Contexto.ralritor_entrada_produto.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Any(p => p.data_entrada >= dataInicial))
                            dataInicial = Contexto.ralritor_entrada_produto.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_entrada).Value;
                        
                        //e a data final, teoricamente será a data discalada na máquina
                        var ultimaDataInformada = Contexto.ralritor_entrada_produto.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_entrada);
                        // A latest date before today becomes today. If every data_entrada is null,
                        // the lifted comparison is false, the result is null, and ?? keeps today.
                        ultimaEntrada = (ultimaDataInformada < DateTime.Today ? DateTime.Today : ultimaDataInformada) ?? ultimaEntrada;
                    }

                    // Defaults are written only while no composite filter is set, so a filter
                    // chosen in the window keeps its own values on later refreshes.
                    SelecaoFiltroEntradaProduto.DataInicialAtual = dataInicial;
                    SelecaoFiltroEntradaProduto.DataFinalAtual = ultimaEntrada < DateTime.Today ? DateTime.Today : ultimaEntrada;
                    SelecaoFiltroEntradaProduto.FornecedorAtual = 0;
                    SelecaoFiltroEntradaProduto.EstoqueBalcaoDepositoAtual = "T";
                }

                // Every query is limited to the company when stock is separated by company, and to
                // the current date range. Newest entries come first, with ties ordered by entry
                // number.
                var colecaoLinq = from p in Contexto.ralritor_entrada_produto
                                    where (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) &&
                               p.data_entrada >= SelecaoFiltroEntradaProduto.DataInicialAtual && p.data_entrada <= SelecaoFiltroEntradaProduto.DataFinalAtual
                                  orderby p.data_entrada descending, p.codi_entrada descending
                                  select p;

                // Without a filter, the rows are loaded at once. With one, the Func is applied as
                // LINQ to Objects over the date-range rows when they are enumerated, not in the
                // database.
                return Filtro == null ? colecaoLinq.ToList() : colecaoLinq.Where(Filtro);
            }
        }


        /// <summary>
        /// Filtro do LinQ a ser aplicado na pesquisa customizada...
        /// </summary>
        public Func<object, bool> Filtro { get; set; }


        /// <summary>
        /// Propriedade utilizada para recuperar a Entrada que está sendo exibida na tela de Detalhe
        /// </summary>
        public static ralritor_entrada_produto EntradaProdutoAtual { get; set; }

        #endregion Propriedades


        #region Construtor

        /// <summary>
        /// ListaEntradaProduto
        /// </summary>
        public ListaEntradaProduto()
        {
            // Read before the columns are built because it decides whether the Destino column
            // exists and whether the filter window opens first.
            UtilizaEstoqueDeposito = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";
            // Must be created before Colecao is read at the ListaBase construction, since the
            // query uses it.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            var listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new System.Windows.Data.Binding("codi_entrada"),0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Data", new System.Windows.Data.Binding("data_entrada") {StringFormat = "{0:d}"},0.12),
                new ColunaTexto("Documento/Nf", new System.Windows.Data.Binding("nume_documento_entrada"),0.2),
                new ColunaTexto("Fornecedor", new System.Windows.Data.Binding("geral_relacionamento.nome_razao_social"),0.3),
                new ColunaTexto("Observação", new System.Windows.Data.Binding("obse_entrada_produto"),0.2),
                new ColunaTexto("Valor Produtos", new System.Windows.Data.Binding("valo_total_produto"){StringFormat = "c2"}, 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Desconto", new System.Windows.Data.Binding("valo_total_desconto"){StringFormat = "c2"}, 0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor Líquido", new System.Windows.Data.Binding("valo_total_liquido"){StringFormat = "c2"}, 0.15, AlinhamentoColuna.Centro),
                new ColunaTexto("Status", new System.Windows.Data.Binding("situ_entrada_produto") {Converter = new Frota.Utilitarios.ConversorStatusEntradaPeca()}, 0.1)
            };

            // The destination column exists only when deposit stock is in use. Its values pass
            // through ConversorEstoqueBalcaoDeposito.
            if (UtilizaEstoqueDeposito)
                listaColunas.Add(new ColunaTexto("Destino", new System.Windows.Data.Binding("esto_balcao_deposito") { Converter = new ConversorEstoqueBalcaoDeposito() }, 0.1));

            // Colecao is read here with Filtro still null, which also sets the default period that
            // exibeFiltrosAtivos shows at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheEntrada),
                JanelaPesquisaComposta = new SelecaoFiltroEntradaProduto(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = UtilizaEstoqueDeposito
        };

            // Filtro is copied before AtualizaLista so the refreshed list runs with the new
            // filter, and the labels are updated after that.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso +=
                (o, args) =>
                    {
                        Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                        ListaBaseTela.AtualizaLista();
                        exibeFiltrosAtivos();
                    };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento_entrada");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");
            // Date search is the default. AplicaPesquisa switches on this index, so the order of
            // the four entries above matters.
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;

            // These labels sit at indices 0 to 5. Indices 1, 3 and 5 are the blank value labels
            // that exibeFiltrosAtivos fills with period, supplier and destination.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Destino:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);

            

            // The grid's delete action is routed to cancellation; entries are not removed from the
            // table.
            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            AddChild(ListaBaseTela);

            // Needs the labels added above and the defaults set by Colecao.
            exibeFiltrosAtivos();
        }

        #endregion Construtores


        #region Métodos da tela

        /// <summary>
        /// Esse método atualiza labels com os filtros ativos no momento
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            // A single day shows one date. Otherwise " a " and the end date are appended to the
            // same label.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEntradaProduto.DataInicialAtual.ToShortDateString();
            var labelDataFinal = ListaBaseTela.ObterTituloFiltro(1);
            labelDataFinal.Content += SelecaoFiltroEntradaProduto.DataInicialAtual == SelecaoFiltroEntradaProduto.DataFinalAtual ? "" : " a " + SelecaoFiltroEntradaProduto.DataFinalAtual.ToShortDateString();
            // Supplier 0 means no supplier filter. A nonzero code must exist in
            // geral_relacionamento, because First is used for the lookup.
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroEntradaProduto.FornecedorAtual == 0 ? "TODOS" : 
                       Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroEntradaProduto.FornecedorAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroEntradaProduto.FornecedorAtual == 0 ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(5).Content = new ConversorEstoqueBalcaoDeposito().Convert(SelecaoFiltroEntradaProduto.EstoqueBalcaoDepositoAtual, typeof(string), null, null);
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroEntradaProduto.EstoqueBalcaoDepositoAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }

        /// <summary>
        /// Cancela a entrada selecionada, estornando do estoque os seus itens
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            var itemAtual = (ralritor_entrada_produto)ListaBaseTela.ItemSelecionado;
            // "C" marks a cancelled entry. Cancelling it again would reverse its stock a second
            // time.
            if (itemAtual.situ_entrada_produto == "C")
            {
                MensagemAlerta.Exibe(string.Format("{0}, essa Entrada já está CANCELADA.", Login.UsuarioRegistrado.nome_usuario), corFundo: CorFundo.Erro);
                return;
            }

            // Entries linked to an NF de Entrada (codi_nf_entrada > 0) are refused here.
            if (itemAtual.codi_nf_entrada > 0)
            {
                MensagemAlerta.Exibe(String.Format("{0}, essa Entrada foi gerada AUTOMATICAMENTE pela NF de Entrada {1}.", Login.UsuarioRegistrado.nome_usuario, itemAtual.nume_documento_entrada), corFundo: CorFundo.Erro);
                return;
            }

            // The second button, "Não", aborts before any stock is touched.
            if (MensagemAlerta.Pergunta("Confirma o Cancelamento da Entrada nº " + itemAtual.codi_entrada + " ?", CorFundo.Atencao, BotoesVisiveis.SimNao) == BotaoSelecao.Segundo)
                return;


            var data = itemAtual.data_entrada;
            var iens = itemAtual.ralritor_entrada_produto_item;
            // This value is positive when the net total exceeds the products total. That extra is
            // spread over the items below when no item carries tax values.
            var diferencaValorTotal = itemAtual.valo_total_liquido - itemAtual.valo_total_produto;

            // If any item carries ICMS credit, ICMS ST or IPI, every item uses its own charges and
            // taxes instead of the proportional share.
            bool icmsSTouIPI = (itemAtual.ralritor_entrada_produto_item.Any(p => p.valo_icms_credito > 0 || p.valo_icms_substituicao > 0 || p.valo_ipi > 0));

            bool checarIntegridadeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S";

            foreach (var i in iens)
            {
                Decimal qtdeEstocar = i.qtde_produto;

                // somente verifico se as unidades de entrada e de estoque do produto é diferente se produto de entrada e estoque for o mesmo essa condição afeta o calculo da quantidade updatada no estoque
                if (i.codi_unidade_medida_entrada == i.ralritor_produto.codi_unidade_medida_embalagem)
                    qtdeEstocar = i.qtde_produto * i.ralritor_produto.qtde_unidade_embalagem;

                decimal valorItem = i.valo_total;

                // Proportional case: an item worth 100 in an entry with 400 in products and a
                // difference of 20 gets 100 + round(100/400 × 20, 2) = 105.
                if(icmsSTouIPI)
                    valorItem += i.valo_seguros + i.valo_outras + i.valo_ipi + i.valo_icms_substituicao - i.valo_desconto - i.valo_icms_credito;
                else if (diferencaValorTotal > 0 && itemAtual.valo_total_produto > 0)
                    valorItem += Math.Round((i.valo_total / itemAtual.valo_total_produto) * diferencaValorTotal, 2);

                // Runs before each stock update unless the parameter set to "S" disables it.
                if (checarIntegridadeEstoque)
                    GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(i.ralritor_produto, i.codi_combinacao_grade ?? 0, itemAtual.codi_empresa.Value);

                // Negative quantity and value reverse what the entry added. The company is 0 when
                // stock is not separated by company.
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                    i.ralritor_produto, i.codi_combinacao_grade ?? 0, data.Value, -qtdeEstocar, -valorItem, "ENTRADA",
                    Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa.Value : (short)0, false, itemAtual.esto_balcao_deposito);
            }

            itemAtual.situ_entrada_produto = "C";
            // The previous observation text is replaced, not kept.
            itemAtual.obse_entrada_produto = string.Format("*CANCELADA {0} por {1}", DateTime.Now, Login.UsuarioRegistrado.nome_usuario);

            // A linked purchase order goes back to "A" so it can be received again. A missing
            // order is skipped.
            if (itemAtual.codi_pedido_compra > 0)
            {
                var pedido = Contexto.ralritor_pedido_compra.FirstOrDefault(p => p.codi_pedido_compra == itemAtual.codi_pedido_compra);
                if(pedido != null) 
                    pedido.situ_pedido_compra = "A";
            }

            // Status, observation and purchase order changes are persisted here in one
            // SaveChanges.
            ListaBaseTela.Contexto.SaveChanges();
            Titanium.Controles.MensagemAlerta.Exibe(string.Format("{0}, Lançamento de Entrada CANCELADO com sucesso", Login.UsuarioRegistrado.nome_usuario), corFundo: CorFundo.Atencao);
        }

        /// <summary>
        /// Método que deve ser hidratado para que o botão "Lista" possa executar um método de pesquisa, esse método deve
        /// conter a lógica da pesquisa
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty search box matches every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var item = o as ralritor_entrada_produto;
            var texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, caracterExcecao: null);
            // The base string joins code, document and supplier name with "_". For entry 45,
            // document "NF9" and supplier "X", it is "45_NF9_X".
            var strValores = item.codi_entrada.ToString(CultureInfo.InvariantCulture) + "_" + item.nume_documento_entrada + "_" + 
                             (item.geral_relacionamento == null ? "" : item.geral_relacionamento.nome_razao_social);

            int i;

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0://codi_entrada ou num documento ou nome do cliente ou data em formato de texto
                    // Numeric nonzero text searches only the base string, so "45" matches codes,
                    // documents or names containing 45. Any other text also gets the document and
                    // the date text appended.
                    int.TryParse(texto, out i);

                    if (i != 0) break;

                    strValores += "_" + item.nume_documento_entrada;
                    strValores += "_" + item.data_entrada.ToString();

                    break;

                case 1://data

                    // The date is formatted with the current culture, so typed dates match only in
                    // that format.
                    strValores += "_" + item.data_entrada.ToString();

                    break;

                case 2://nume_documento_entrada

                    strValores += "_" + item.nume_documento_entrada;

                    break;
            }

            // Accents are removed from both sides, and the text is upper-cased as the search box
            // is. Index 3, supplier, falls through to the base string, which already holds the
            // supplier name.
            return TrataString.RemoveAcentos(strValores, caracterExcecao: null).ToUpper().Contains(texto);
        }
        #endregion
    }
}
