/*
 * Lists the inactive-product rows of ralritor_produto_inativo in a ListaBase grid, where the user
 * can search, filter, reactivate or delete them. It also registers rules that block deleting
 * lookup records still used by an inactive product. The constructor reads company parameters into
 * static fields, builds the grid columns from them, wires the ListaBase events and finally adds
 * the ListaBase as this control's only child. Colecao supplies the rows and applies Filtro, which
 * the composite-search dialog sets on success just before the list is refreshed and
 * exibeFiltrosAtivos relabels the filter titles. The footer labels are rebuilt on every selection
 * change, and AplicaPesquisa matches a single row against the typed search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralritor.Utilitarios;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data;
using System.Data.Objects;
using System.ServiceProcess;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Windows.Markup;
using System.Security.Cryptography.X509Certificates;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto.Relatorios;

namespace Ralritor.Cadastro.Produto
{
    public sealed class ListaProdutoInativo : UserControl , ILista
    {
        /// <summary>
        /// Static settings are shared by every instance of this list. Each constructor run
        /// overwrites most of them from the registered company's parameters, and the grid, footer
        /// and search code read them back.
        /// </summary>
        public static bool FichaCadastral = false;
        public RalritorEntidades Contexto;
        public static bool EhProcedimentoMedico;
        public static bool UtilizaSpedContribuicoes;
        public static bool UtilizaDescricaoProduto;
        public static bool UtilizaInfoAdicionais;
        /// <summary>
        /// Usa2precos is also forced true whenever three prices are used, so the second-price
        /// column appears in both cases.
        /// </summary>
        public static bool Usa2precos = false, Usa3precos = false;
        public static string DescricaoPreco1 = "Preço 1";
        public static string DescricaoPreco2 = "Preço 2";
        public static string DescricaoPreco3 = "Preço 3";
        public static bool UsuarioVisualizaCusto, UtilizaControleDeEstoque, UtilizaEstoqueDeposito;
        public static string DescricaoBalcao = "Estoque";
        public static bool MostraEstoquePorDescricao, MostraUltimaCompraNaLista, MostraUltimaVendaNaLista;
        /// <summary>
        /// MascaraEstoque is assigned only inside the stock-column branch of the constructor.
        /// </summary>
        public static string MascaraEstoque;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ProdutoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Rows are ordered by barcode. Filtro is a Func, not an expression, so Where binds to the
        /// LINQ to Objects overload. The ordered query therefore runs in full and is filtered
        /// lazily in memory. With no filter, ToList loads the whole table at once.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = Contexto.ralritor_produto_inativo.OrderBy(p => p.codi_barras);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        /// <summary>
        /// A null Filtro means no filtering. It is set only by the composite-search dialog's
        /// success handler.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public string Titulo = "Cadastro Inativo:Produtos,Serviços,Embalagens,Insumos...";

        /// <summary>
        /// A null contexto is replaced by a new context built from the login connection string.
        /// produtoInicial is placed in the search box at the end of the constructor.
        /// </summary>
        public ListaProdutoInativo(RalritorEntidades contexto, string produtoInicial = "")
        {
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            // Each flag is true only when the parameter equals "S". Any other value, including
            // null, reads as false.
            UtilizaSpedContribuicoes = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S";
            UtilizaDescricaoProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_APLICACAO_PRODUTO_SN) == "S";
            UtilizaInfoAdicionais = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_INFORMACOES_ADICIONAIS_PRODUTO_SN) == "S";
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";

            MostraEstoquePorDescricao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MOSTRA_ESTOQUE_AGRUPADO_POR_NOME_E_MARCA_NA_LISTA_DE_PRODUTOS_SN) == "S";
            MostraUltimaCompraNaLista = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MOSTRA_ULTIMA_COMPRA_DO_PRODUTO_NA_LISTA_DE_PRODUTOS_SN) == "S";
            MostraUltimaVendaNaLista = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MOSTRA_ULTIMA_VENDA_DO_PRODUTO_NA_LISTA_DE_PRODUTOS_SN) == "S";

            // Liberacao do usuario para visualizar custos e preços dos itens
            UsuarioVisualizaCusto = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN, TipoPermissao.Sim);
            // Usa3precos is read before Usa2precos because the two-price flag depends on it.
            Usa3precos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
            Usa2precos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S" || Usa3precos;
            DescricaoPreco1 = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_1);
            // Only the first price caption falls back to "UNITÁRIO" when empty. Captions 2 and 3
            // keep whatever value the parameter returns.
            if (string.IsNullOrEmpty(DescricaoPreco1)) DescricaoPreco1 = "UNITÁRIO";
            DescricaoPreco2 = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_2);
            DescricaoPreco3 = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_3);

            // The price format shows two decimals with culture group separators, so 1234.5
            // displays as 1,234.50 under a comma-grouping culture.
            var colunasGridTela = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_barras"),0.17, AlinhamentoColuna.Direita),
                new ColunaTexto("Nome", new Binding("nome_produto"),0.65, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Referência", new Binding("nume_referencia_fabricante"),0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto(DescricaoPreco1, new Binding("prec_unitario1"){StringFormat = "{0:###,##0.00}"},0.12, AlinhamentoColuna.Direita),
            };
            if (Usa2precos) colunasGridTela.Add(new ColunaTexto(DescricaoPreco2, new Binding("prec_unitario2") { StringFormat = "{0:###,##0.00}" }, 0.12, AlinhamentoColuna.Direita));
            if (Usa3precos) colunasGridTela.Add(new ColunaTexto(DescricaoPreco3, new Binding("prec_unitario3") { StringFormat = "{0:###,##0.00}" }, 0.12, AlinhamentoColuna.Direita));
            // The packaging price column formats its value through ConversorPrecoPorEmbalagem
            // instead of a StringFormat.
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S") colunasGridTela.Add(new ColunaTexto("Pr.EMBALAGEM", new Binding("prec_embalagem1") { Converter = new Ralritor.Utilitarios.ConversorPrecoPorEmbalagem() }, 0.13, AlinhamentoColuna.Direita));
            // Stock columns are added only when stock is not split per company and stock control
            // is on. Otherwise UtilizaEstoqueDeposito, DescricaoBalcao and MascaraEstoque keep
            // their initializer values or the values left by an earlier construction.
            if (!Login.SeparaEstoquePorEmpresa && UtilizaControleDeEstoque) // Atualmente nao suportamos estoque por empresa no RALRITOR
            {
                UtilizaEstoqueDeposito = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";
                DescricaoBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
                MascaraEstoque = "{0:n0}";
                // Fractional sales switch the mask from whole numbers to three decimals, so 12.25
                // shows as 12 with the default mask and as 12.250 with this one.
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_FRACIONADO_SN) == "S") MascaraEstoque = "{0:n3}";
                // With a depot, "Loja" becomes "Est.Loja". An empty caption becomes "Estoque"
                // whether or not a depot is used.
                if (!string.IsNullOrEmpty(DescricaoBalcao) && UtilizaEstoqueDeposito) DescricaoBalcao = "Est." + DescricaoBalcao;
                else if (string.IsNullOrEmpty(DescricaoBalcao)) DescricaoBalcao = "Estoque";
                colunasGridTela.Add(new ColunaTexto(DescricaoBalcao, new Binding("qtde_estoque_balcao") { StringFormat = MascaraEstoque }, 0.12, AlinhamentoColuna.Direita));
                // A depot adds two more columns, depot stock and total stock, both using the same
                // mask.
                if (UtilizaEstoqueDeposito)
                {
                    colunasGridTela.Add(new ColunaTexto("DEPÓSITO", new Binding("qtde_estoque_deposito") { StringFormat = MascaraEstoque }, 0.12, AlinhamentoColuna.Direita));
                    colunasGridTela.Add(new ColunaTexto("Est.TOTAL", new Binding("qtde_estoque_total") { StringFormat = MascaraEstoque }, 0.12, AlinhamentoColuna.Direita));
                }
            }
            // Colecao is read here while Filtro is still null, so the grid starts with the whole
            // table, already materialized and ordered by barcode.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasGridTela)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheProdutoInativo),
                JanelaPesquisaComposta = new SelecaoFiltroProduto(Contexto)
            };

            // Filtro is assigned before AtualizaLista, so the next read of Colecao returns the
            // filtered rows. The filter titles are then relabelled from the dialog's current
            // selections.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista();
                exibeFiltrosAtivos();
            };

            // The report, filter, include and delete buttons are all hidden. Reactivation is
            // offered as a separate operation button instead.
            ListaBaseTela.OcultaBotaoRelatorio = ListaBaseTela.OcultaBotaoFiltrar = ListaBaseTela.OcultaBotaoIncluir = ListaBaseTela.OcultaBotaoExcluir = true;
            // The order of these calls fixes the combo box indexes. Index 0, "Código", is the one
            // AplicaPesquisa treats as a barcode search.
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_barras", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome do Produto", "nome_produto", null);
            ListaBaseTela.AdicionaParametroPesquisa("Referência", "nume_referencia_fabricante", null);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Reativar Selecionados", "Ctrl R", ReativarSelecionadosButton_Click);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // Filter titles come in pairs. Even indexes are the black captions, and odd indexes 1,
            // 3, 5, 7 and 9 are the green value labels that exibeFiltrosAtivos fills in.
            ListaBaseTela.AdicionaNovoTituloFiltro("Marca/Fabricante", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Seção", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Depto.", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("NCM", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Unid. Medida", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // Three footer rows are created, indexes 0 to 2, which the selection handler below
            // fills with details of the selected product.
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.DarkBlue);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.Blue);
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.DarkBlue);
            ListaBaseTela.GridPesquisa.SelectionChanged += (o, args) =>
            {
                // All three footer rows are cleared first, so a selection change that adds no item
                // leaves them empty.
                ListaBaseTela.ObterTituloRodape(0).Content = "";
                ListaBaseTela.ObterTituloRodape(1).Content = "";
                ListaBaseTela.ObterTituloRodape(2).Content = "";
                // Only the first added item is described. The cast assumes every grid row is a
                // ralritor_produto_inativo.
                if (args == null || args.AddedItems.Count == 0) { return; }
                var produtoAtual = args.AddedItems[0] as ralritor_produto_inativo;
                ListaBaseTela.ObterTituloRodape(0).Content = "Produto   -> " + produtoAtual.nome_produto;
                if (!string.IsNullOrEmpty(produtoAtual.nume_referencia_fabricante))
                {
                    ListaBaseTela.ObterTituloRodape(0).Content += "  Ref:" + produtoAtual.nume_referencia_fabricante;
                }
                // Rows 1 and 2 are overwritten only when their flag is on. The purchase and sale
                // text below is appended to whatever these rows already hold.
                if (UtilizaDescricaoProduto) ListaBaseTela.ObterTituloRodape(1).Content = "Descrição -> " + produtoAtual.desc_produto;
                if (UtilizaInfoAdicionais) ListaBaseTela.ObterTituloRodape(2).Content = "Info.Adic.-> " + produtoAtual.info_adicionais;
                if (MostraUltimaCompraNaLista)
                {
                    // The last purchase is the item of this product with the highest
                    // codi_entrada_item whose entry has tipo_entrada "C". Its date is read through
                    // .Value, so the entry's data_entrada must be set.
                    ralritor_entrada_produto_item entradaItem = Contexto.ralritor_entrada_produto_item.OrderByDescending(p => p.codi_entrada_item).FirstOrDefault(p=>p.codi_produto == produtoAtual.codi_produto && p.ralritor_entrada_produto.tipo_entrada == "C");
                    if (entradaItem != null)
                    {
                        // The purchase text goes to row 2 when the description line occupies row
                        // 1, and otherwise to row 1. With both flags on, row 2 carries the
                        // additional info, the last purchase and the last sale together.
                        ListaBaseTela.ObterTituloRodape(UtilizaDescricaoProduto ? 2 : 1).Content +=
                            "   Última Entrada: " + entradaItem.ralritor_entrada_produto.data_entrada.Value.ToShortDateString() + "   " + (entradaItem.ralritor_entrada_produto.geral_relacionamento == null ? "" : TrataString.Trunca(entradaItem.ralritor_entrada_produto.geral_relacionamento.nome_razao_social, 30));
                        // The purchase unit price is shown only to users holding the cost and
                        // price visibility permission.
                        if (UsuarioVisualizaCusto)
                            ListaBaseTela.ObterTituloRodape(UtilizaDescricaoProduto ? 2 : 1).Content += " - Preço Un: R$ " + TrataString.FormataDecimais(entradaItem.valo_unitario, 2, 9);
                    }
                }
                if (MostraUltimaVendaNaLista)
                {
                    // The last sale is the item with the highest codi_venda_item whose sale has
                    // situ_venda other than "C". It is always appended to row 2.
                    ralritor_venda_item vendaItem = Contexto.ralritor_venda_item.OrderByDescending(p => p.codi_venda_item).FirstOrDefault(p => p.codi_produto == produtoAtual.codi_produto && p.ralritor_venda.situ_venda != "C");
                    if (vendaItem != null)
                    {
                        ListaBaseTela.ObterTituloRodape(2).Content +=
                            "   Última Venda  : " + vendaItem.ralritor_venda.data_venda.Value.ToShortDateString() + "   " + (TrataString.Trunca(vendaItem.ralritor_venda.nome_consumidor, 30));
                        // The sale price is shown regardless of the cost permission, and a null
                        // unit price prints as 0.
                        ListaBaseTela.ObterTituloRodape(2).Content += " - Preço Un: R$ " + TrataString.FormataDecimais(vendaItem.valo_unitario ?? 0, 2, 9);
                    }
                }
            };

            // The tooltip's wording is only a hint to the user. The actual matching rules are in
            // AplicaPesquisa.
            ListaBaseTela.TextoPesquisaTextBox.ToolTip = "Utilize texto+texto para busca COMPOSTA, ou *texto para buscar apenas 'iniciando com...' ou texto* para 'terminando com...'";
            ListaBaseTela.TextoPesquisaTextBox.Text = produtoInicial;
            // The ListaBase becomes this control's content. Everything above must be configured
            // before it is added.
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Reactivates every row currently in the grid, not just the selected ones, after a count
        /// check and a confirmation.
        /// </summary>
        private void ReativarSelecionadosButton_Click(object sender, RoutedEventArgs e)
        {
            
            // The count is taken from the grid's Items, so it reflects the rows currently shown.
            // More than 100 rows aborts with a warning.
            int quantReativar = ListaBaseTela.GridPesquisa.Items.Cast<ralritor_produto_inativo>().Count();
            if (quantReativar > 100)
            {
                Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", posso reativar apenas 100 Produtos por vez.\nRefine sua pesquisa...");
                return;
            }
            // Answering with the second button cancels, and nothing is reactivated.
            if (Titanium.Controles.MensagemAlerta.Pergunta("Posso REATIVAR os " + quantReativar + " produtos exibidos na Lista ?") == BotaoSelecao.Segundo) return;
            
            List<ralritor_produto_inativo> listaInativos = ListaBaseTela.GridPesquisa.Items.Cast<ralritor_produto_inativo>().ToList();
            int contador = 0;
            foreach (var produtoInativo in listaInativos)
            {
                // Each product is passed to GerenciadorProdutoInativo.ReativarProduto with this
                // list's context, one at a time.
                GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativo);
                contador++;
            }
            Titanium.Controles.MensagemAlerta.Exibe(quantReativar + " produtos foram reativados com sucesso!", CorFundo.Verde);
            // Escape and then F5 are sent as simulated keystrokes to whatever window currently has
            // focus.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
        }

        public void exibeFiltrosAtivos()
        {
            // First needs the id to exist in its table. A nonzero id with no matching row throws
            // InvalidOperationException.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroProduto.MarcaFabricanteAtual == 0 ? "TODAS" : Contexto.geral_marca_fabricante.First(p => p.codi_marca_fabricante == SelecaoFiltroProduto.MarcaFabricanteAtual).nome_marca_fabricante;
            ListaBaseTela.ObterTituloFiltro(1).Foreground = (SelecaoFiltroProduto.MarcaFabricanteAtual == 0 ? Brushes.DarkGray : Brushes.Green);
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroProduto.SecaoProdutoAtual == 0 ? "TODOS" : Contexto.ralritor_secao_estoque.First(p => p.codi_secao_estoque == SelecaoFiltroProduto.SecaoProdutoAtual).nome_secao_estoque;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroProduto.SecaoProdutoAtual == 0 ? Brushes.DarkGray : Brushes.Green);
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroProduto.DepartamentoAtual == 0 ? "TODAS" : Contexto.ralritor_departamento_produto.First(p => p.codi_departamento_produto == SelecaoFiltroProduto.DepartamentoAtual).nome_departamento_produto;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroProduto.DepartamentoAtual == 0 ? Brushes.DarkGray : Brushes.Green);
            ListaBaseTela.ObterTituloFiltro(7).Content = SelecaoFiltroProduto.NcmAtual == 0 ? "TODOS" : Contexto.fiscal_ncm.First(p => p.codi_ncm == SelecaoFiltroProduto.NcmAtual).nume_codigo_ncm;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (SelecaoFiltroProduto.NcmAtual == 0 ? Brushes.DarkGray : Brushes.Green);
            ListaBaseTela.ObterTituloFiltro(9).Content = SelecaoFiltroProduto.UnidadeMedidaAtual == 0 ? "TODOS" : Contexto.geral_unidade_medida.First(p => p.codi_unidade_medida == SelecaoFiltroProduto.UnidadeMedidaAtual).desc_unidade_medida;
            ListaBaseTela.ObterTituloFiltro(9).Foreground = (SelecaoFiltroProduto.UnidadeMedidaAtual == 0 ? Brushes.DarkGray : Brushes.Green);
        }

        /// <summary>
        /// Deletes the selected inactive product only if every registered exclusion rule allows it
        /// and the user confirms.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means no rule objected. Any other text is the blocking reason, shown
            // on a red background.
            string excluir = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (excluir != "")
            {
                Titanium.Controles.MensagemAlerta.Exibe(excluir, CorFundo.Vermelha);
                return;
            }
            string produtoExcluido = (ListaBaseTela.ItemSelecionado as ralritor_produto_inativo).nome_produto;
            if (!MensagemAlerta.ConfirmaExclusao(produtoExcluido)) return;

            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_produto_inativo.DeleteObject((ralritor_produto_inativo)ListaBaseTela.ItemSelecionado);

            // The delete is saved through the ListaBase's context, which is the same context that
            // was passed to it in the constructor.
            ListaBaseTela.Contexto.SaveChanges();
            Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão de " + produtoExcluido + " realizada com sucesso.", CorFundo.Azul);
        }

        /// <summary>
        /// Nova funcção de pesquisa que atende em "tempo real" usando o texto sendo digitado
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty search matches every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            var item = o as ralritor_produto_inativo;

            // Accents are removed and the text is upper-cased, and the candidate text is
            // normalized the same way below, so the comparison ignores case and accents.
            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa).ToUpper();

            // A trailing asterisk keeps the text before it and later uses StartsWith, so "PARAF*"
            // matches names starting with PARAF. A leading asterisk keeps the text after it and
            // uses EndsWith on the name alone.
            bool terminadoCom = textoPesquisa.EndsWith("*");
            bool iniciadoCom = textoPesquisa.StartsWith("*");

            if (terminadoCom) textoPesquisa = textoPesquisa.Split('*')[0];
            else if (iniciadoCom) textoPesquisa = textoPesquisa.Split('*')[1];

            string palavra1 = "", palavra2 = "";
            // "PARAF+INOX" yields the two words PARAF and INOX, which must both appear. The
            // combined text without the plus becomes PARAFINOX.
            if (textoPesquisa.Contains("+"))
            {
                palavra1 = textoPesquisa.Split('+')[0].Trim();
                palavra2 = textoPesquisa.Split('+')[1].Trim();
                textoPesquisa = textoPesquisa.Replace("+", "").Trim();
            }

            // Only the Código search gets special numeric handling. Other indexes fall straight
            // through to the text match.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    long codigoBarras = 0;
                    // Parsing drops leading zeros, so "00123" searches for 123. Non-numeric text
                    // or zero leaves codigoBarras at 0 and falls through to the text match.
                    long.TryParse(textoPesquisa, out codigoBarras);
                    if(codigoBarras > 0)
                    {
                        textoPesquisa = codigoBarras.ToString();
                        // Codes of 13 or more digits are reshaped. Those not starting with 300 are
                        // cut to their first 13 digits, so 78912345678901 becomes 7891234567890.
                        if (textoPesquisa.Length >= 13)
                        {
                            if (textoPesquisa.Substring(0, 3) == "300")
                            {
                                // For 3001234000456, digits 7 to 12 are 000456, which parse to
                                // 456, and the search becomes codes starting with 456.
                                int codi_produto = int.Parse(codigoBarras.ToString().Substring(7, 6));
                                textoPesquisa = codi_produto.ToString();
                                // The reduced code is written back to the ListaBase's search text.
                                ListaBaseTela.TextoPesquisa = textoPesquisa;
                            }
                            else textoPesquisa = codigoBarras.ToString().Substring(0, 13); // limita o codigo de barras em 13 digitos
                        }
                        // A numeric code search is a prefix match on the barcode, and it returns
                        // without looking at the name.
                        return item.codi_barras.ToString().StartsWith(textoPesquisa);
                    }
                    break;
            }

            string nomeRef = item.nome_produto ?? "";
            // Name, reference, description, additional info and barcode are joined with
            // underscores, so a single Contains covers all of them. StartsWith on this string
            // effectively tests the name first.
            nomeRef = (item.nome_produto ?? "") + "_" + (item.nume_referencia_fabricante ?? "") + "_" + (item.desc_produto ?? "") + "_" + (item.info_adicionais ?? "") + "_" + (item.codi_barras.ToString() ?? "");
            nomeRef = TrataString.RemoveAcentos(nomeRef).ToUpper();
            // Two plus-separated words take priority over the asterisk modes. Both words must
            // occur anywhere in the combined text.
            if (!string.IsNullOrEmpty(palavra1) && !string.IsNullOrEmpty(palavra2)) return nomeRef.Contains(palavra1) && nomeRef.Contains(palavra2);
            if (terminadoCom) return nomeRef.StartsWith(textoPesquisa);
            if (iniciadoCom) return TrataString.RemoveAcentos(item.nome_produto ?? "").ToUpper().EndsWith(textoPesquisa);
            return nomeRef.Contains(textoPesquisa);
        }

        #region "->Regras que impedem que o item seja excluido."

        #region Class RegraExclusao
        /// <summary>
        /// Each construction appends seven rules to the shared static
        /// GerenciadorExclusao.RegrasExclusao, covering brand, department, unit of measure,
        /// section, NCM, revenue nature and tax combination. Constructing it again appends another
        /// full set.
        /// </summary>
        public class RegraExclusao : RegraExclusaoCreator
        {
            public RegraExclusao()
            {
                // A single context, created here, is captured by every rule and reused for all
                // their later checks.
                RalritorEntidades contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    // A rule returns an empty string for any item that is not of its type, leaving
                    // the decision to the other rules.
                    if (!(itemAVerificar is geral_marca_fabricante)) return "";

                    var marcaFabricante = itemAVerificar as geral_marca_fabricante;

                    // The loop overwrites the message for each match, so it names only the barcode
                    // of the last product enumerated. No match leaves the message empty.
                    string mensagemRetorno = "";
                    //Marca e fabricante do produto    
                    foreach (var venda in contexto.ralritor_produto_inativo.Where(p => p.codi_marca_fabricante == marcaFabricante.codi_marca_fabricante)) mensagemRetorno = "Marca ou fabricante usada no Cadastro do produto nº " + venda.codi_barras;

                    return mensagemRetorno;
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is ralritor_departamento_produto)) return "";

                    var departamentoProduto = itemAVerificar as ralritor_departamento_produto;

                    string mensagemRetorno = "";
                    //Departamento do produto    
                    foreach (var venda in contexto.ralritor_produto_inativo.Where(p => p.codi_departamento_produto == departamentoProduto.codi_departamento_produto)) mensagemRetorno = "Grupo de produto usado no Cadastro do produto nº " + venda.codi_barras;

                    return mensagemRetorno;
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is Titanium.geral_unidade_medida)) return "";

                    var unidadeMedida = itemAVerificar as Titanium.geral_unidade_medida;

                    // The unit blocks deletion if an inactive product uses it as its packaging,
                    // NF-e or unit measure.
                    IQueryable<ralritor_produto_inativo> retorno =  contexto.ralritor_produto_inativo.Where(p =>
                       p.codi_unidade_medida_embalagem == unidadeMedida.codi_unidade_medida
                     || p.codi_unidade_medida_nfe == unidadeMedida.codi_unidade_medida
                     || p.codi_unidade_medida_unitaria == unidadeMedida.codi_unidade_medida);             

                    // The first match adds the prefix and later matches add ", " and a barcode, so
                    // barcodes 10 and 20 give "...produto nº 10, 20". No match yields an empty
                    // string.
                    return retorno.AsEnumerable().Aggregate("", (current, vendaUnidadeMedida) => current + ((current.Contains("Unidade de Medida usada no Cadastro do produto nº ")? ", " :  "Unidade de Medida usada no Cadastro do produto nº " ) + vendaUnidadeMedida.codi_barras));
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is ralritor_secao_estoque)) return "";

                    var localizacaoEstoque = itemAVerificar as ralritor_secao_estoque;

                    string mensagemRetorno = "";
                    // As with brand, only the last matching product's barcode survives in the
                    // message.
                    foreach (var venda in contexto.ralritor_produto_inativo.Where(p => p.codi_secao_estoque == localizacaoEstoque.codi_secao_estoque)) mensagemRetorno = "Seção usada no Cadastro do produto nº " + venda.codi_barras;

                    return mensagemRetorno;
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is fiscal_ncm)) return "";

                    var fiscalNcm = itemAVerificar as fiscal_ncm;

                    string mensagemRetorno = "";
                    //NCM    
                    foreach (var venda in contexto.ralritor_produto_inativo.Where(p => p.codi_ncm == fiscalNcm.codi_ncm)) mensagemRetorno = "NCM usado no Cadastro do produto nº " + venda.codi_barras;

                    return mensagemRetorno;
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is fiscal_natureza_receita_pis_cofins)) return "";

                    var fiscalNcm = itemAVerificar as fiscal_natureza_receita_pis_cofins;

                    string mensagemRetorno = "";
                    // A revenue nature is blocked when any inactive product references it. The
                    // message names the last match found.
                    foreach (var venda in contexto.ralritor_produto_inativo.Where(p => p.codi_natureza_receita_pis_cofins == fiscalNcm.codi_natureza_receita_pis_cofins)) mensagemRetorno = "Natureza de Receita usada no Cadastro do produto nº " + venda.codi_barras;

                    return mensagemRetorno;
                });
                Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
                {
                    if (!(itemAVerificar is fiscal_st_combinacao)) return "";

                    var itemExitstente = itemAVerificar as fiscal_st_combinacao;

                    string mensagemRetorno = "";
                    // Like the unit rule, this builds a full list: the first match sets the prefix
                    // and later matches append ", " and their barcodes.
                    IQueryable<ralritor_produto_inativo> retorno = contexto.ralritor_produto_inativo.Where(p=>p.codi_combinacao_tributaria == itemExitstente.codi_st_combinacao);
                    foreach (var venda in retorno)
                    {
                        if(mensagemRetorno == "") mensagemRetorno = "Combinação Tributária utilizada no Cadastro de Produtos Cód.Barras :" + venda.codi_barras; else mensagemRetorno += ", " + venda.codi_barras;
                    }

                    return mensagemRetorno;
                });
            }
        }
        #endregion Class RegraExclusao

        #endregion
    }
}
