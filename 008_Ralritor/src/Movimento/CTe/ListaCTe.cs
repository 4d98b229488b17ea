/*
 * Shows the logged-in company's CT-e records as a WPF list screen built on ListaBase, with actions
 * to transmit, print the DACTE, cancel, delete and toggle contingency emission. The constructor
 * opens a static entity context and passes it and the Colecao result to ListaBase. It also defines
 * the columns, row colours, filter and footer labels, and the header and operation buttons.
 * Colecao reads the emission-date range from the static dates on SelecaoFiltroCTe and, while no
 * filter is set, computes that range first. The composite search window supplies Filtro. The click
 * handlers work on the grid's selected fiscal_cte through the same shared context.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Movimento.CTe.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CTe
{
    public class ListaCTe : UserControl, ILista
    {
        /// <summary>
        /// Set in the constructor and passed to ListaBase as the screen title.
        /// </summary>
        private readonly string Titulo;

        /// <summary>
        /// Returns a fixed value from Permissoes as required by the ILista contract.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_CTeTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// With no filter it first computes a default range, then runs the date query and
        /// materializes it with ToList. With a filter it returns the query with Filtro applied,
        /// unevaluated.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Default range: if the company has any CT-e issued since January 1 of the current
                // year, the start is that January 1. Otherwise the start is the latest emission
                // date it has. The end is the latest emission date, capped at today.
                if (Filtro == null)
                {
                    // definir periodo pela data de emissão
                    var dataInicial = new DateTime(DateTime.Today.Year, 1, 1);
                    DateTime dataFinal;
                    if (Contexto.fiscal_cte.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        dataInicial = Contexto.fiscal_cte.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_dEmi >= dataInicial).Any()
                            ? dataInicial
                            : Contexto.fiscal_cte.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.ide_dEmi).Value;
                        // Falls back to today when the maximum emission date comes back null.
                        dataFinal = Contexto.fiscal_cte.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.ide_dEmi) ?? DateTime.Today;
                    }
                    else
                        dataFinal = DateTime.Today;
                    SelecaoFiltroCTe.DataInicialAtual = dataInicial;
                    // Caps the end at today, so a record dated in the future does not push the
                    // range forward.
                    SelecaoFiltroCTe.DataFinalAtual = dataFinal < DateTime.Today ? dataFinal : DateTime.Today;
                }

                // The upper bound is exclusive and one day past the final date, so a final date of
                // the 10th keeps records up to 23:59 of the 10th whatever their time part.
                var fimDataFinal = SelecaoFiltroCTe.DataFinalAtual.Date.AddDays(1);
                var Lista =
                    Contexto.fiscal_cte.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                        && p.ide_dEmi >= SelecaoFiltroCTe.DataInicialAtual
                        && p.ide_dEmi < fimDataFinal).OrderByDescending(p => p.codi_cte);

                // Filtro is a Func rather than an expression, so Where binds to LINQ to Objects:
                // all rows in the date range are fetched, then filtered in memory.
                return Filtro == null ? Lista.ToList() : Lista.Where(Filtro);
            }
        }

        /// <summary>
        /// Replaced by the composite search window's filter whenever a selection succeeds.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// Shared by Colecao and every handler here; each new ListaCTe replaces it, so all
        /// instances use the most recently created context.
        /// </summary>
        public static RalritorEntidades Contexto;
        /// <summary>
        /// True only when the company parameter reads exactly "S"; recomputed on every
        /// construction.
        /// </summary>
        public static bool AtividadePrestadorServicoDeFrete;

        public ListaCTe()
        {
            Titulo = "Conhecimentos de Transporte Eletrônico (CT-e)";

            AtividadePrestadorServicoDeFrete = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ATIVAR_EMISSAO_DE_CTE_PARA_SERVICO_DE_TRANSPORTE_PROPRIO) == "S";
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            Contexto.CommandTimeout = 480; // Ampliando o time out pois as vezes leva mais que os 30s padrão para entregar os dados

            // Inclusion is allowed only when the company has a row in fiscal_emissor_nf; this
            // result drives the block further down.
            var permiteIncluir = Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            // Each column binds to a fiscal_cte property; "{0:d}" is a short date, "{0:n0}" a
            // number with no decimals, "{0:c2}" currency with two decimals.
            var colunas = new List<DataGridColumn>
                              {
                                  new ColunaTexto("Número", new Binding("ide_nCT"), 0.08, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Série", new Binding("ide_serie"), 0.05, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Emissão", new Binding("ide_dEmi")
                                                                    {
                                                                        StringFormat = "{0:d}"
                                                                    }, 0.12),
                                  new ColunaTexto("Hora", new Binding("ide_hEmi"), 0.10),
                                  new ColunaTexto("Remetente", new Binding("ide_rem_xNome"), 0.50),
                                  new ColunaTexto("Destinatario", new Binding("ide_dest_xNome"), 0.30),
                                  new ColunaTexto("Peso Bruto(Kg)", new Binding("tot_qBruto") { StringFormat = "{0:n0}" }, 0.12, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Peso Líquido(Kg)", new Binding("tot_qLiquido") { StringFormat = "{0:n0}" }, 0.12, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Valor da Carga", new Binding("tot_vCarga") {StringFormat = "{0:c2}" }, 0.12, AlinhamentoColuna.Direita),
                                  new ColunaTexto("Situação do CT-e", new Binding("situ_cte"), 0.15, AlinhamentoColuna.Esquerda)
                              };

            // Reading Colecao here runs its getter with Filtro still null, which sets the default
            // dates on SelecaoFiltroCTe before exibeFiltrosAtivos reads them.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheCTe),
                JanelaPesquisaComposta = new SelecaoFiltroCTe(),
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync)
            };

            // On a successful composite search the window's filter becomes Filtro, the list is
            // asked to refresh, and the header labels are rewritten.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            //evento disparado para mudar a cor das linhas da tabela de Acordo com a Situação do CT-e
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                // The row's DataContext is the fiscal_cte shown; ct is null for any other object
                // and then falls to the default colours.
                var ct = args.Row.DataContext as fiscal_cte;

                // GRAVADO rows turn red and CANCELADO rows dark gray. Any other status sets both
                // brushes explicitly, so a row that was coloured before goes back to black on
                // white.
                if (ct != null && ct.situ_cte == "GRAVADO")
                    args.Row.Foreground = Brushes.Red;

                else if (ct != null && ct.situ_cte == "CANCELADO")
                    args.Row.Foreground = Brushes.DarkGray;

                else
                {
                    args.Row.Background = Brushes.White;
                    args.Row.Foreground = Brushes.Black;
                }
            };

            AddChild(ListaBaseTela);

            // Without an emitter row the include button is disabled, shown half-transparent and
            // given a tooltip with the reason.
            if (permiteIncluir == false)
            {
                var mensagem = (string.Format("Para incluir CT-e, a empresa {0} deve estar cadastrada como emissora de Dcoumentos Fiscais.", Login.EmpresaRegistrada.nome_razao_social));
                ListaBaseTela.incluirButton.IsEnabled = false;

                ListaBaseTela.incluirButton.ToolTip = new ToolTip { Content = mensagem };
                ((ToolTip)(ListaBaseTela.incluirButton.ToolTip)).Visibility = Visibility.Visible;
                ((ToolTip)(ListaBaseTela.incluirButton.ToolTip)).Placement = System.Windows.Controls.Primitives.PlacementMode.Top;

                ListaBaseTela.incluirButton.Opacity = 0.5;

                // Insert is intercepted before it propagates, shows the same message and is marked
                // handled.
                ListaBaseTela.PreviewKeyDown += (o, args) =>
                {
                    if (args.Key == Key.Insert)
                    {
                        MensagemAlerta.Exibe(mensagem, CorFundo.Amarela);
                        args.Handled = true;
                    }
                };
            }

            // Deleting goes through ListaBaseExcluiSelecionado, which applies the status and
            // numbering rules.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The order of filter labels sets their indexes: 1 is the date range (magenta) and 3
            // the status value (green). exibeFiltrosAtivos writes to those two indexes.
            ListaBaseTela.AdicionaNovoTituloFiltro("Data de Emissão");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Situação:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("DESTINATÁRIO: TODOS", null, Brushes.Green);

            ListaBaseTela.AdicionaParametroPesquisa("Nº CTe", "ide_nCT");

            ListaBaseTela.AdicionaNovoTituloRodape("Total CT-e");
            ListaBaseTela.AdicionaNovoTituloRodape("(-)Cancelados");
            ListaBaseTela.AdicionaNovoTituloRodape(" = ");

            bool parametroAtivaContingencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";
            // The label reflects the parameter at construction time only; the click handler reads
            // the parameter again rather than trusting the label.
            ListaBaseTela.AdicionaNovoBotaoCabecalho((parametroAtivaContingencia ? "Desativar" : "Ativar") + " Contingência", "Ctrl G", ContigenciaButton_OnClick);

            ListaBaseTela.AdicionaNovoBotaoOperacao("Transmitir", "Ctrl T", TransmitirCTeButton_OnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("DACTE", "Ctrl D", DacteButton_OnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Cancelamento", "Ctrl K", CancelamentoCTeButton_OnClick);

            // Fills the header labels with the dates set while Colecao ran during ListaBase
            // construction.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Reads the current contingency parameter and asks to confirm switching it to the other
        /// state. On yes it writes "S" or "N", reloads Login's parameter list from a new Titanium
        /// context, shows a confirmation, then simulates Escape, Enter and F9 presses. Answering no
        /// changes nothing.
        /// </summary>
        private void ContigenciaButton_OnClick(object sender, RoutedEventArgs e)
        {
            bool parametroAtivaContingencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";

            if (parametroAtivaContingencia && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente DESATIVAR a Transmissão em Contigência ?", CorFundo.Amarela, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN, "N");
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));

                MensagemAlerta.Exibe("Ok ! Emissão em Contingência desativada.", CorFundo.Verde);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }
            else if (!parametroAtivaContingencia && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente ATIVAR a Transmissão em Contigência ?", CorFundo.Amarela, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_CTE_EM_CONTINGENCIA_NO_SVC_RS_SN, "S");
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));

                MensagemAlerta.Exibe("Ok ! Emissão em Contingência ativada.", CorFundo.Verde);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }
        }

        /// <summary>
        /// The date label shows one date when start and end are equal, otherwise "start a end". The
        /// status label is always set to "TODAS".
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            //data de Emissão
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroCTe.DataInicialAtual.ToShortDateString();
            // lb is the same label object just assigned, so += appends to the start date text.
            var lb = ListaBaseTela.ObterTituloFiltro(1);
            lb.Content += (SelecaoFiltroCTe.DataInicialAtual == SelecaoFiltroCTe.DataFinalAtual ? "" : " a " + SelecaoFiltroCTe.DataFinalAtual.ToShortDateString());

            ListaBaseTela.ObterTituloFiltro(3).Content = "TODAS";
        }

        /// <summary>
        /// Needs a selected row; opens the cancellation dialog modally over this window with the
        /// shared context, then returns focus to the search box.
        /// </summary>
        private void CancelamentoCTeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum CT-e Selecionado.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var itemAtual = (fiscal_cte)ListaBaseTela.GridPesquisa.SelectedItem;
            var selecaoCancelamento = new SelecaoCancelamentoCTe(itemAtual, Contexto) { Owner = Window.GetWindow(this) };
            selecaoCancelamento.ShowDialog();

            ListaBaseTela.TextoPesquisaTextBox.Focus();
        }

        private void TransmitirCTeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum CT-e selecionado.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var itemAtual = (fiscal_cte)ListaBaseTela.GridPesquisa.SelectedItem;

            // The status is tested as a substring of the joined text, so "GRAVADO", "EM
            // CONTINGÊNCIA" and "TRANSMITIDO" pass while "CANCELADO" is rejected.
            if (("GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO").Contains(itemAtual.situ_cte) == false)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível transmitir CT-e na situação GRAVADOS, TRANSMITIDOS ou EM CONTINGÊNCIA.", CorFundo.Vermelha);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Any status other than TRANSMITIDO gets a new emission date of today and a time
            // truncated to the minute, and is saved before the key is built. For example, 14:37:52
            // is 877.86 minutes, floored to 877, giving 14:37:00.
            if (itemAtual.situ_cte.Equals("TRANSMITIDO") == false)
            {
                itemAtual.ide_dEmi = DateTime.Today;
                itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                Contexto.SaveChanges();
            }

            // Builds the key from itemAtual after the date change above.
            GridDetalheCTe.MontaChave(itemAtual);

            var selecaoGeracaoXml = new SelecaoTransmissaoCTe(itemAtual, Contexto, AcaoCTe.TRANSMITIR) { Owner = Window.GetWindow(this) };
            // After the dialog closes, a result containing "Sucesso" sets the status to "EM
            // CONTINGÊNCIA" if it also contains "Contingência", otherwise to "TRANSMITIDO", and
            // saves. A null result or any other text leaves the status unchanged.
            selecaoGeracaoXml.Closed += (o, args) =>
            {
                if (selecaoGeracaoXml.Resultado != null && selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                {
                    itemAtual.situ_cte = selecaoGeracaoXml.Resultado.Contains("Contingência") ? "EM CONTINGÊNCIA" : "TRANSMITIDO";
                    Contexto.SaveChanges();
                }
            };

            // Exceptions raised while the dialog runs are caught and discarded, so control returns
            // to the list.
            try
            {
            selecaoGeracaoXml.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Needs a selected row; GeradorDacte receives the record and the shared context and shows
        /// the document.
        /// </summary>
        private void DacteButton_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum CT-e selecionado.", CorFundo.Preta);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            var itemAtual = (fiscal_cte)ListaBaseTela.GridPesquisa.SelectedItem;
            var geradorDacte = new GeradorDacte(itemAtual, Contexto);
            geradorDacte.ExibeDacte();
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemAtual = (fiscal_cte)ListaBaseTela.GridPesquisa.SelectedItem;

            // Blocks deletion when the status is a substring of this joined text, covering
            // TRANSMITIDO, CANCELADO, EM CONTINGÊNCIA and DENEGADO.
            if (("TRANSMITIDO_CANCELADO_EM CONTINGÊNCIA_DENEGADO").Contains(itemAtual.situ_cte))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esso CT-e já foi " + itemAtual.situ_cte + " portanto, não pode ser excluído.", CorFundo.Vermelha);
                return;
            }

            if (MensagemAlerta.ConfirmaExclusao("o CT-e Nº " + itemAtual.ide_nCT) == false)
                return;

            // StoreWins reloads the emitter rows from the database, so the next-number check uses
            // the stored value rather than a cached one.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            var emissorAtual = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            // Numbering rolls back only when the deleted CT-e is the latest issued. If it was 120
            // and the next is 121, the next becomes 120; otherwise the number is not reused.
            int i = emissorAtual.nume_proximo_cte;
            if (i == itemAtual.ide_nCT + 1)
                emissorAtual.nume_proximo_cte = itemAtual.ide_nCT.Value;

            Contexto.fiscal_cte.DeleteObject(itemAtual);

            // One SaveChanges commits the deletion and any emitter number change together.
            Contexto.SaveChanges();
            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", CT-e excluído com sucesso", CorFundo.Violeta);
        }

        /// <summary>
        /// An empty search accepts every record. Otherwise accents are removed from the search
        /// text, and the number and both names are joined with '_', stripped of accents and
        /// uppercased. The record matches if that text contains the search. For example, 57, "José"
        /// and "Ana" give "57_JOSE_ANA", which matches a search of "JOSE".
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true; // aceita real todos os registros

            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var itemAtual = o as fiscal_cte;

            // transforma em string os campos
            var campos = itemAtual.ide_nCT.ToString() + '_' + itemAtual.ide_rem_xNome + '_' + itemAtual.ide_dest_xNome;
            return TrataString.RemoveAcentos(campos).ToUpper().Contains(pesquisa);
        }
    }
}
