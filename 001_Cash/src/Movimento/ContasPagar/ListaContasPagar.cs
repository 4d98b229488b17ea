/*
 * A WPF control lists payable bills read through an entity context. The rows are narrowed by
 * filter state held in static members of SelecaoFiltroContasPagar (situation, due-date range and
 * cost centre) and, optionally, by company. The constructor builds the grid columns and the
 * ListaBase host, then wires the filter window's success event so that the list reloads, the
 * filter captions are redrawn and the footer totals are recounted, in that order. Deleting a bill
 * first checks for links that block deletion, then clears any payroll or commission entry it
 * produced, and commits everything in one save. AplicaPesquisa builds one text string per row for
 * the free-text search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Cash.Movimento.ContaComissao;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    public sealed class ListaContasPagar : UserControl, ILista
    {
        const string Titulo = "Contas a Pagar";
        public Enum PermissaoTela => Permissoes.Cash_Movimento_ContasAPagarTL;
        /// <summary>
        /// One context is shared by the list, the filter window and the deletion code, so any
        /// change staged here is seen by all of them until it is saved or refreshed.
        /// </summary>
        public CashEntidades Contexto;
        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        /// <summary>
        /// Each read builds and runs a new query, because the filter values are read again every
        /// time.
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {
                IQueryable<cash_conta_pagar> resultado = Contexto.cash_conta_pagar.AsQueryable();

                // Filtro is set only when a filter selection succeeds, so until then every read
                // resets the static filter to defaults. The date range becomes the earliest and
                // latest due dates of bills with an open balance, and the situation becomes "A
                // PAGAR". If no such bill exists, the date range keeps its previous values.
                if (Filtro == null)
                {
                    var datas = resultado.Where(p => p.valo_aberto > 0 && p.data_vencimento.HasValue).Select(p => p.data_vencimento.Value);
                    if (datas.Any())
                    {
                        SelecaoFiltroContasPagar.DataInicialAtual = datas.Min();
                        SelecaoFiltroContasPagar.DataFinalAtual = datas.Max();
                    }
                    SelecaoFiltroContasPagar.SituacaoAtual = "A PAGAR";
                }
                
                // Bills with no due date never pass the range test, because comparisons against a
                // null date are false. "VENCIDAS" keeps bills with an open balance that were due
                // before today.
                var hoje = DateTime.Today;
                // Any situation text other than the four tested here matches no row.
                resultado = resultado.Where(p =>
                    p.data_vencimento >= SelecaoFiltroContasPagar.DataInicialAtual && p.data_vencimento <= SelecaoFiltroContasPagar.DataFinalAtual
                    && 
                    (
                       SeparaEmpresa==false
                       ||
                       p.codi_empresa==CodigoEmpresa
                    )
                    &&

                    (
                        SelecaoFiltroContasPagar.SituacaoAtual == "TODAS"                        
                        ||
                        (
                          (SelecaoFiltroContasPagar.SituacaoAtual == "A PAGAR" || (SelecaoFiltroContasPagar.SituacaoAtual == "VENCIDAS" && p.data_vencimento < hoje))
                          &&
                          p.valo_aberto > 0
                        )
                        ||
                        (
                          SelecaoFiltroContasPagar.SituacaoAtual == "PAGAS"
                          &&
                          p.valo_aberto==0
                        )
                    )
                );
                
                // A value of zero means no cost-centre filter. Otherwise the ids of bills with an
                // allocation to that centre are loaded into a list first, so the main query can
                // test membership against it.
                if (SelecaoFiltroContasPagar.CentroDeCustoAtual > 0)
                {
                    var listaRateios = Contexto.cash_conta_pagar_rateio.Where(p => p.codi_centro_custo == SelecaoFiltroContasPagar.CentroDeCustoAtual).Select(r => r.codi_conta_pagar).Distinct().ToList();
                    resultado = resultado.Where(p => listaRateios.Contains(p.codi_conta_pagar));
                }

                // ToList runs the query here, ordered by due date; bills with equal dates keep no
                // set order.
                return resultado.OrderBy(p => p.data_vencimento).ToList();
            }
        }

        private Func<object, bool> filtro;
        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so this holds the registered
        /// company's code from the start.
        /// </summary>
        public int CodigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
        public bool SeparaEmpresa = false;

        public ListaContasPagar()
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            // SeparaEmpresa is false only when the parameter is "N"; unset, it stays true. When it
            // is true, the query keeps only bills of CodigoEmpresa.
            SeparaEmpresa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.ContasReceberSepararPorEmpresa) != "N";

            // The column widths are fractions of the grid. The due-date column passes both the due
            // date and the open balance to ContasStatusForegroundConverter, so its text colour
            // depends on the two values together.
            var colunas = new List<DataGridColumn> {
                                                       new ColunaTexto("NºLançto", new Binding("codi_conta_pagar"), 0.07, AlinhamentoColuna.CentroDireita),
                                                       new ColunaTexto("  Emissão  ", new Binding("data_emissao") { StringFormat = "{0:d}" }, 0.12, AlinhamentoColuna.CentroEsquerda),
                                                       new ColunaTexto("Favorecido", new Binding("nome_favorecido"), 0.4),
                                                       new ColunaTexto("NºDocumento", new Binding("nume_documento"), 0.15, AlinhamentoColuna.CentroEsquerda),
                                                       new ColunaTexto("Id.Documento", new Binding("iden_parcela"), 0.15, AlinhamentoColuna.CentroEsquerda),
                                                       new ColunaTexto("Carteira", new Binding("cash_carteira_cobranca.abre_carteira_cobranca"), 0.06, AlinhamentoColuna.CentroEsquerda),
                                                       new ColunaTexto("Valor LÍQUIDO", new Binding("valo_liquido") { StringFormat = "{0:n2}" }, 0.15, AlinhamentoColuna.CentroDireita),
                                                       new ColunaComposta("   Vencimento   ", "data_vencimento", 0, AlinhamentoColuna.CentroEsquerda)
                                                           { 
                                                               BindingTexto = new Binding("data_vencimento") { StringFormat = "{0:d}" },
                                                               BindingFrente = new MultiBinding
                                                               {
                                                                   Bindings = {
                                                                                  new Binding("data_vencimento"),
                                                                                  new Binding("valo_aberto")
                                                                              },
                                                                   Converter =
                                                                       new ContasStatusForegroundConverter()
                                                               }
                                                            },
                                                       new ColunaTexto("Valor PAGO", new Binding("valo_liquidado") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.CentroDireita),
                                                       new ColunaTexto("  A PAGAR ", new Binding("valo_aberto") { StringFormat = "{0:n2}" }, 0.12, AlinhamentoColuna.CentroDireita),
                                                       new ColunaTexto("Status", new Binding("situ_conta"), 0.14, AlinhamentoColuna.CentroEsquerda),
                                                       new ColunaTexto("   Baixa", new Binding("data_pagamento") { Converter = new ConversorDataNulo() }, 0.12, AlinhamentoColuna.CentroEsquerda),

                                                   };

            // Colecao is read here, in the constructor, so the default filter from the null-Filtro
            // branch is already set before exibeFiltrosAtivos runs.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheContasPagar),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                JanelaPesquisaComposta = new SelecaoFiltroContasPagar(Contexto),

            };
            // The totals are summed from the grid's items, so atualizaTotaisRodape must run after
            // AtualizaLista has reloaded them.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
                                                                       {
                                                                           Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                           ListaBaseTela.AtualizaLista(false);
                                                                           exibeFiltrosAtivos();
                                                                           atualizaTotaisRodape();
                                                                       };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The order of these search parameters sets the combo-box indexes that AplicaPesquisa
            // switches on: 0 Vencimento, 1 Favorecido, 2 Emissão, 3 Documento, 4 Baixa, 5
            // Lançamento. Inserting or reordering an entry means changing that switch as well.
            ListaBaseTela.AdicionaParametroPesquisa("Vencimento",          "data_vencimento",      "A");
            ListaBaseTela.AdicionaParametroPesquisa("Favorecido",          "nome_favorecido");
            ListaBaseTela.AdicionaParametroPesquisa("Data de Emissão",     "data_emissao",         "A");
            ListaBaseTela.AdicionaParametroPesquisa("Documento nº",        "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Data de Baixa",       "data_pagamento",       "A");
            ListaBaseTela.AdicionaParametroPesquisa("Lançamento nº",       "codi_conta_pagar");

            // Titles are added in caption/value pairs, so the coloured value labels sit at indexes
            // 1, 3 and 5, where exibeFiltrosAtivos writes them.
            ListaBaseTela.AdicionaNovoTituloFiltro("Situação: ");          ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("com Vencimento de ");  ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Centro de Custos: ");  ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Blue);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprime AP", "CTRL I", APButton_Click, ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.AdicionaNovoBotaoCabecalho("Relacionamentos",   "F9", Relacionamentos_OnClick);

            // exibeFiltrosAtivos does not touch these three footer labels; atualizaTotaisRodape
            // fills them at indexes 0, 1 and 2.
            ListaBaseTela.AdicionaNovoTituloRodape("Total");
            ListaBaseTela.AdicionaNovoTituloRodape("A Pagar");
            ListaBaseTela.AdicionaNovoTituloRodape("Pago");

            AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
            atualizaTotaisRodape();
        }

        /// <summary>
        /// Redraws the three filter value labels from the static filter state; called after
        /// construction and after each successful filter selection.
        /// </summary>
        public void exibeFiltrosAtivos()
        {
            var centroCusto = SelecaoFiltroContasPagar.CentroDeCustoAtual == 0 ? "TODOS" :
                        Contexto.cash_centro_custo.FirstOrDefault(p => p.codi_centro_custo == SelecaoFiltroContasPagar.CentroDeCustoAtual).nome_centro_custo;
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroContasPagar.SituacaoAtual;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroContasPagar.DataInicialAtual.ToString("dd/MM/yyyy") + " até " + SelecaoFiltroContasPagar.DataFinalAtual.ToString("dd/MM/yyyy");
            ListaBaseTela.ObterTituloFiltro(5).Content = centroCusto;
        }

        /// <summary>
        /// Counts only what the grid currently shows, not the whole query. A partly paid bill
        /// counts in both groups. For example, a bill with liquid value 100, paid 40 and open 60
        /// adds 100 to the total, 40 to paid and 60 to open, and adds one to both counts.
        /// </summary>
        public void atualizaTotaisRodape()
        {
            int quantidadePagar = 0;
            int quantidadePago = 0;
            int quantidadeTotal = 0;
            decimal valoPagar = 0;
            decimal valoTotal = 0;
            decimal valoPago = 0;
            foreach (var conta in ListaBaseTela.GridPesquisa.Items.Cast<cash_conta_pagar>())
            {
                quantidadeTotal++;
                valoTotal += conta.valo_liquido ?? 0;

                // A null amount compares as false, so such bills skip the branch; inside the
                // branch a null amount would add zero.
                if (conta.valo_aberto > 0)
                {
                    valoPagar += conta.valo_aberto ?? 0;
                    quantidadePagar++;
                }
                if (conta.valo_liquidado > 0)
                {
                    valoPago += (conta.valo_liquidado) ?? 0;
                    quantidadePago++;
                }
            }
            // Counts use the n0 format and amounts use n2. The two lower lines are left-padded to
            // 20 characters so that their text lines up.
            ListaBaseTela.ObterTituloRodape(0).Content = string.Format("{0:n0}", quantidadeTotal) + " Lançtos Exibidos = Valor R$: " + string.Format("{0:n2}", valoTotal);
            ListaBaseTela.ObterTituloRodape(1).Content = string.Format("{0:n0}", quantidadePago).PadLeft(20, ' ') + " Lançtos PAGOS (Total ou Parcial) = Valor R$: " + string.Format("{0:n2}", valoPago);
            ListaBaseTela.ObterTituloRodape(2).Content = string.Format("{0:n0}", quantidadePagar).PadLeft(20, ' ') + " Lançtos A PAGAR  = Valor R$: " + string.Format("{0:n2}", valoPagar);
        }

        /// <summary>
        /// The as-cast yields null both when nothing is selected and when the selection is not a
        /// bill; either case shows the warning instead of printing.
        /// </summary>
        private void APButton_Click(object sender, RoutedEventArgs e)
        {
            var conta = ListaBaseTela.GridPesquisa.SelectedItem as cash_conta_pagar;
            if (conta == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Conta a Pagar para gerar a AP.", CorFundo.Vermelho);
                return;
            }
            GridDetalheContasPagar.ImprimeAP(conta);
        }

        private void Relacionamentos_OnClick(object sender, RoutedEventArgs e)
        {
            // The relationships list opens as a modal popup owned by this control's window, with
            // no combo box to return a choice into.
            var listaRelacionamentos =
                new ListaRelacionamentos('T') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = null, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            var win = new Popup(listaRelacionamentos, Window.GetWindow(this));
            win.ShowDialog();
        }

        /// <summary>
        /// The blocking checks run in order: payments exist, the bill came from a provision, it is
        /// tied to a payroll period, or a payroll movement points to it. Each check shows its
        /// message, moves focus back to the search box and stops before anything is changed.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (cash_conta_pagar)ListaBaseTela.GridPesquisa.SelectedItem;
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Conta a Pagar para Excluir.", CorFundo.Vermelho);
                return;
            }

            if (itemSelecionado.cash_conta_pagar_pagamento.Any())
            {
                MensagemAlerta.Exibe("A Conta a Pagar selecionada possui pagamentos.\nÉ necessário estornar seus pagamentos antes de excluí-la.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (!itemSelecionado.codi_provisao.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe("Conta a Pagar Provisionada só pode ser excluída na Provisão que a originou.", CorFundo.Vermelho);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            if (itemSelecionado.cash_folha_pagamento_periodo != null && itemSelecionado.cash_folha_pagamento_periodo.Any())
            {
                MensagemAlerta.Exibe("A Conta a Pagar selecionada corresponde a pagamento de saldo de fechamento de período de funcionário.\nÉ necessário acessar a tela de movimentos de funcionários e reverter este fechamento.", CorFundo.Laranja);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            // This check queries the database for payroll movements whose destination is this
            // bill, not only the bill's own navigation collection.
            if (Contexto.cash_folha_pagamento.Any(p => p.codi_conta_pagar_destino == itemSelecionado.codi_conta_pagar))
            {
                MensagemAlerta.Exibe("A Conta a Pagar selecionada foi gerada por um movimento de funcionário.\nAcesse os movimentos de funcionários e estorne-a.", CorFundo.Laranja);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Only the first linked payroll entry is removed. It is detached from the bill and
            // marked for deletion, but nothing is written until SaveChanges below.
            var contaFuncionario = itemSelecionado.cash_folha_pagamento.FirstOrDefault();
            bool ignorarEstornoContaPagar = false;
            if (contaFuncionario != null)
            {
                // Answering No returns before any change is staged for this entry.
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", essa Conta a Pagar gerou um Débito na Ficha de Funcionário que será AUTOMATICAMENTE EXCLUÍDO.\nPosso EXCLUIR o Lançto de Conta Pagar nº " + itemSelecionado.codi_conta_pagar + " ?", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Não) return;
                itemSelecionado.cash_folha_pagamento.Remove(contaFuncionario);
                Contexto.cash_folha_pagamento.DeleteObject(contaFuncionario);
                ignorarEstornoContaPagar = true;
            }

            // Only a commission entry not yet reversed (reversal code zero) is handled. It is
            // unlinked from the bill and its history text is set, cut to 150 characters, before it
            // is passed to GerenciadorContaComissao.GeraEstorno.
            var contaComissao = itemSelecionado.cash_conta_comissao.FirstOrDefault(p => p.codi_conta_comissao_estorno == 0);
            if (contaComissao != null)
            {
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", essa Conta a Pagar gerou um Débito na Conta de Comissão do Vendedor/Representante que será AUTOMATICAMENTE ESTORNADO.\nPosso EXCLUIR o Lançto de Conta Pagar nº " + itemSelecionado.codi_conta_pagar, CorFundo.Vermelho, BotoesVisiveis.SimNao, 0) == BotaoSelecao.Não) return;
                contaComissao.codi_conta_pagar = 0;
                contaComissao.hist_movimento = TrataString.Trunca("LANÇTO CONTA A PAGAR Nº " + itemSelecionado.codi_conta_pagar + " - " + itemSelecionado.obse_documento, 150);
                GerenciadorContaComissao.GeraEstorno(contaComissao);
                ignorarEstornoContaPagar = true;
            }

            // When a payroll or commission question was already answered Yes, the generic
            // confirmation is skipped so the user is not asked twice.
            if (!ignorarEstornoContaPagar && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso EXCLUIR o Lançto de Conta Pagar nº " + itemSelecionado.codi_conta_pagar, CorFundo.Vermelho, BotoesVisiveis.SimNao, 0) == BotaoSelecao.Não) return;
            // The bill's deletion and any payroll or commission changes staged above are committed
            // together by the single SaveChanges call.
            Contexto.cash_conta_pagar.DeleteObject(itemSelecionado);
            try
            {
                Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento excluído com sucesso", CorFundo.Verde);
            }
            catch (Exception ex)
            {
                // The list's reload puts back only the bill; the payroll debit and the commission
                // entry would stay deleted or changed in the shared context for the next save, so
                // all are re-read.
                Contexto.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Deleted | System.Data.EntityState.Modified).ToList()
                    .ForEach(p => Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, p.Entity));
                ExcecaoValrazo.mostrarMensagem("Não foi possível EXCLUIR o Lançamento.", ex: ex);
            }
        }

        /// <summary>
        /// Blank search text lets every row through. Only the search text has its accents removed
        /// here; the row data is built afterwards from the bill's code, payee, document number,
        /// installment id, document value and notes, joined by underscores.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            string pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var r = o as cash_conta_pagar;
            var DadosPesquisa = r.codi_conta_pagar + "_" +
                                   r.nome_favorecido + "_" +
                                   r.nume_documento + "_" +
                                   r.iden_parcela + "_" +
                                   r.valo_documento + "_" +
                                   r.obse_documento;
            // The selected search parameter can add one date to the row text, in short date
            // format, skipping it when that date is null. Index 1 adds nothing beyond the common
            // fields.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    DadosPesquisa += "_" + r.data_vencimento.Value.ToShortDateString();
                    break;
                case 1:
                    break;
                case 2:
                    if (r.data_emissao.HasValue)
                        DadosPesquisa += "_" + r.data_emissao.Value.ToShortDateString();
                    break;
                case 3:
                case 4:
                    if ((o as cash_conta_pagar).data_pagamento != null)
                        DadosPesquisa += "_" + r.data_pagamento.Value.ToShortDateString();
                    break;
                // When the search text parses to a positive number, the row text becomes the bill
                // code alone, so matching is by substring. For example, "12" matches bills 12, 112
                // and 120. Non-numeric text falls back to the combined fields.
                case 5:
                    double.TryParse(pesquisa, out var codigoConta);
                    if (codigoConta > 0)
                        DadosPesquisa = r.codi_conta_pagar.ToString();
                    break;
            }
            // Accents are stripped from both sides before comparing, and the data is upper-cased
            // as the search box is.
            return TrataString.RemoveAcentos(DadosPesquisa).ToUpper().Contains(pesquisa);
        }
    }
}
