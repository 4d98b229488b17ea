/*
 * Shows the registered company's pre-sales in a ListaBase, narrowed by the static client, seller,
 * payment-form and date fields of SelecaoFiltroPreVenda. Until a composite filter has been chosen,
 * reading Colecao also sets the date range so that it spans all of the company's pre-sales.
 * Choosing a filter stores it in Filtro, reloads the list and rewrites the filter labels. Deleting
 * a pre-sale first reverses stock for each item, and in real-estate mode resets the product. It
 * then deletes installments, items and the pre-sale and saves. AplicaPesquisa matches the search
 * text against a string joined from several fields.
 */
using Cash.Utilitarios;
using System;
using System.Collections.Generic;
using Titanium.Controles;
using System.Linq;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Movimento.Estoque;

namespace Ralritor.Movimento.PreVenda
{
    public class ListaPreVendas : UserControl, ILista
    {
        #region pesquisa

        private const string Titulo = "Pré-Vendas";
        public RalritorEntidades Contexto;

        /// <summary>
        /// Permission enum value that this screen exposes through ILista.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_PreVendaTL; }
        }

        public static DateTime dataInicialAtual;
        public static DateTime dataFinalAtual;

        private ListaBase hds;
        public ListaBase ListaBaseTela { get => hds; private set => hds = value; }
        /// <summary>
        /// Each read runs a new query and returns a fresh list, so the result reflects the static
        /// filter values at that moment.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                List<ralritor_prevenda> ColecaoVendas = new List<ralritor_prevenda>();

                // Filtro is null until the SelecaoSucesso handler below assigns it. In that state
                // the period becomes the earliest to latest pre-sale date, and the end is raised
                // to today if it is earlier. Example: dates from 01/03 to 10/03 with today 15/03
                // give 01/03 to 15/03. With no pre-sales, both ends are today.
                if (Filtro == null)
                {
                    DateTime dataInicial = DateTime.Today;
                    DateTime dataFinal = DateTime.Today;

                    // The Any check keeps Min and Max from running over an empty set for this
                    // company.
                    if (Contexto.ralritor_prevenda.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        // The ?? fallback to today covers a null Min or Max result, as when every
                        // matching date is null.
                        dataInicial = Contexto.ralritor_prevenda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Min(p => p.data_prevenda) ?? DateTime.Today;
                        dataFinal = Contexto.ralritor_prevenda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_prevenda) ?? DateTime.Today;
                    }

                    SelecaoFiltroPreVenda.DataInicialAtual = dataInicial;
                    SelecaoFiltroPreVenda.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                }

                // A value of 0 for client, seller or payment form turns that condition off. Both
                // date bounds are inclusive, and the highest pre-sale codes come first.
                ColecaoVendas = new List<ralritor_prevenda>(Contexto.ralritor_prevenda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                                                        && (SelecaoFiltroPreVenda.ClienteAtual == 0 || p.codi_relacionamento_cliente == SelecaoFiltroPreVenda.ClienteAtual)
                                                                                        && (SelecaoFiltroPreVenda.VendedorAtual == 0 || p.codi_funcionario_vendedor == SelecaoFiltroPreVenda.VendedorAtual)
														                                && (SelecaoFiltroPreVenda.FormaPagamentoAtual == 0 || p.codi_forma_pagamento == SelecaoFiltroPreVenda.FormaPagamentoAtual)
                                                                                        && (p.data_prevenda >= SelecaoFiltroPreVenda.DataInicialAtual && p.data_prevenda <= SelecaoFiltroPreVenda.DataFinalAtual))
                                                                                  .OrderByDescending(p => p.codi_prevenda));

                return ColecaoVendas;
            }
        }

        private Func<object, bool> hdt;
        public Func<object, bool> Filtro { get => hdt; set => hdt = value; }
        #endregion

        #region construtor
        public ListaPreVendas()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var colunas = new List<System.Windows.Controls.DataGridColumn>
            {
                new ColunaTexto("Pré-venda", new Binding("codi_prevenda"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data", new Binding("data_prevenda") { StringFormat = "{0:d}" }, 0.12, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cliente", new Binding("nome_consumidor"), 0.4, AlinhamentoColuna.Esquerda),
            };
            // The contract column is added only when Login.AtividadeImobiliariaCompraVenda is set.
            // That flag also changes deletion and text search.
            if(Login.AtividadeImobiliariaCompraVenda)
                colunas.Add(new ColunaTexto("Contrato", new Binding("nume_contrato"), 0.1, AlinhamentoColuna.Centro));

            colunas.Add(new ColunaTexto("Forma de Pagamento", new Binding("cash_forma_pagamento.desc_forma_pagamento"), 0.3, AlinhamentoColuna.Esquerda));
            colunas.Add(new ColunaTexto("Valor Bruto", new Binding("valo_bruto") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direita));
            colunas.Add(new ColunaTexto("Desconto", new Binding("valo_desconto") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direita));
            colunas.Add(new ColunaTexto("Valor Líquido", new Binding("valo_liquido") { StringFormat = "{0:n2}" }, 0.13, AlinhamentoColuna.Direita));
            colunas.Add(new ColunaTexto("status", new Binding("situ_prevenda") { Converter = new ConversorSituacaoVenda() }, 0.15, AlinhamentoColuna.Direita));
            
            // Colecao is read here as an argument, so the first query runs during construction and
            // fills the period when no filter has been chosen.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalhePreVenda),
                JanelaPesquisaComposta = new SelecaoFiltroPreVenda(Contexto)
            };

            // Once the composite filter window reports success, its filter is adopted, the list is
            // reloaded and the labels are redrawn from the updated static values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº da Pré-venda", "codi_prevenda", null);
            ListaBaseTela.AdicionaParametroPesquisa("Cliente/Consumidor", "nome_consumidor", null);
            ListaBaseTela.AdicionaParametroPesquisa("Nº do Contrato", "nume_contrato", "D");

            // Titles are added in caption/value pairs. exibeFiltrosAtivos writes to indexes 1, 3,
            // 5 and 7, so these eight calls must keep this order.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Forma Pagamento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);

            // This first call runs after Colecao has set the period, so the period label shows the
            // computed dates.
            exibeFiltrosAtivos();
        }
        #endregion

        #region exibeFiltrosAtivos
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroPreVenda.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroPreVenda.DataInicialAtual == SelecaoFiltroPreVenda.DataFinalAtual) ? "" : " a " + SelecaoFiltroPreVenda.DataFinalAtual.ToShortDateString();

            ListaBaseTela.ObterTituloFiltro(3).Content = (SelecaoFiltroPreVenda.ClienteAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroPreVenda.ClienteAtual).nome_razao_social);
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroPreVenda.ClienteAtual == 0 ? Brushes.DarkGray : Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(5).Content = (SelecaoFiltroPreVenda.VendedorAtual == 0 ? "TODOS" : Contexto.geral_funcionario.First(p => p.codi_funcionario == SelecaoFiltroPreVenda.VendedorAtual).nome_funcionario);
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroPreVenda.VendedorAtual == 0 ? Brushes.DarkGray : Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(7).Content = (SelecaoFiltroPreVenda.FormaPagamentoAtual == 0 ? "TODAS" : Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == SelecaoFiltroPreVenda.FormaPagamentoAtual).desc_forma_pagamento);
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (SelecaoFiltroPreVenda.FormaPagamentoAtual == 0 ? Brushes.DarkGray : Brushes.Green);
        }
        #endregion

        #region excluir
        /// <summary>
        /// Deletes the selected pre-sale. Nothing happens when no pre-sale is selected, when it is
        /// in the "D" state, or when the user declines the confirmation.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (ralritor_prevenda)ListaBaseTela.ItemSelecionado;

            if (item == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Pré-Venda que deseja Excluir.", CorFundo.Amarela);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            else if (item.situ_prevenda == "D")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não posso excluir a Pré-Venda porque já foi registrado o DISTRATO.", CorFundo.Amarela);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            //confirma a exclusao
            if (!MensagemAlerta.ConfirmaExclusao("a Pré-Venda selecionada "))
                return;

            var dataUtilizacao = item.data_prevenda;
            foreach (var _item in item.ralritor_prevenda_item.ToList())
            {
                var quantidade = _item.qtde_produto;
                // A quantity given in the product's packaging unit is converted by units per
                // package. Example: 3 boxes of 12 become 36.
                if (_item.codi_unidade_medida == _item.ralritor_produto.codi_unidade_medida_embalagem)
                    quantidade = _item.qtde_produto * _item.ralritor_produto.qtde_unidade_embalagem;

                // Cost is the unit cost, or 0 when null, times the converted quantity, rounded to
                // 2 places. Example: 1.2371 × 10 gives 12.37. It is passed negated with the
                // pre-sale date, and the company code is passed as 0 unless
                // Login.SeparaEstoquePorEmpresa is set.
                var custo = Math.Round(((_item.cust_unitario ?? 0) * quantidade).Value, 2);

                //atualiza estoque
                GerenciadorEstoqueProdutos.AtualizaEstoque(_item.ralritor_produto, _item.codi_combinacao_grade ?? 0, dataUtilizacao.Value, quantidade.Value, -custo, "PREVENDA", (Login.SeparaEstoquePorEmpresa ? item.codi_empresa : 0).Value, false, "B");

                // In real-estate mode the product's state is set to "D" and its dates are cleared.
                // Its notes record the pre-sale number, the current time and the user name cut to
                // 15 characters. Its exclusive supplier and NCM are set to 0.
                if (Login.AtividadeImobiliariaCompraVenda)
                {
                    _item.ralritor_produto.stat_atual_imovel = "D";
                    _item.ralritor_produto.data_alteracao = null;
                    _item.ralritor_produto.data_preco = null;
                    _item.ralritor_produto.info_adicionais = "EXCLUÍDA A PRÉ-VENDA Nº " + item.codi_prevenda + " " + DateTime.Now.ToString() + " " + Titanium.Utilitarios.TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15);
                    _item.ralritor_produto.codi_fornecedor_exclusivo = 0;
                    _item.ralritor_produto.codi_ncm = 0;
                }
            }

            //itens
            item.ralritor_prevenda_parcela.ToList().ForEach(Contexto.ralritor_prevenda_parcela.DeleteObject);
            // Each child collection is copied with ToList before DeleteObject, because deleting an
            // entity removes it from the navigation collection being walked. Installments and
            // items are deleted before their pre-sale.
            item.ralritor_prevenda_item.ToList().ForEach(Contexto.ralritor_prevenda_item.DeleteObject);
            Contexto.ralritor_prevenda.DeleteObject(item);

            // This one SaveChanges commits the deletions and the product changes made on this
            // context together.
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Pré-Venda excluída com sucesso", CorFundo.Verde);
        }
        #endregion

        #region AplicaPesquisa
        /// <summary>
        /// An empty search box lets every record through.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var textoRemoveAcentos = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var registro = (o as ralritor_prevenda);

            // In real-estate mode the contract number is appended with no separator. Example:
            // pre-sale 15 and contract 7 give "157".
            var codigoString = registro.codi_prevenda.ToString();

            if (Login.AtividadeImobiliariaCompraVenda)
                codigoString += registro.nume_contrato.ToString();

            // Code, consumer name, notes, gross value and net value are joined with "_", giving a
            // string such as "15_MARIA_ENTREGA_100_90".
            var nome = codigoString + "_" + registro.nome_consumidor + "_" + registro.obse_prevenda;
            nome += "_" + registro.valo_bruto.ToString() + "_" + registro.valo_liquido.ToString();
            // Accents are removed from both sides and the text is upper-cased as the search box is.
            // The match can hit any of the fields joined with "_", including the formatted amounts.
            return TrataString.RemoveAcentos(nome).ToUpper().Contains(textoRemoveAcentos);
        }
        #endregion
    }
}
