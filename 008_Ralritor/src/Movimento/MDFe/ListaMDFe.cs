/*
 * Lists the logged-in company's MDF-e records in a searchable grid limited to an emission-date
 * range, and hosts the buttons that transmit, print, cancel, close and delete them. The
 * constructor opens one entity context, builds the columns and a ListaBase around them, and wires
 * grid, filter-window and button events to the handlers below. Colecao builds the query from the
 * date range held in static properties of SelecaoFiltroMDFe, filling in a default range when no
 * filter has been chosen. When the filter window succeeds, its Filtro is copied here, the grid is
 * reloaded and the filter labels are rewritten. Every dialog and report receives the same
 * Contexto, so changes they make to the selected record can be saved through it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using SelecaoFiltroMDFe = Ralritor.Movimento.MDFe.SelecaoFiltroMDFe;

namespace Ralritor.Movimento.MDFe
{
    public class ListaMDFe : UserControl, ILista
    {
        /// <summary>
        /// Set once in the constructor and passed to ListaBase as the screen heading.
        /// </summary>
        private readonly string Titulo = "";
        /// <summary>
        /// Public so other code can read it; the transmission, cancellation and DAMDFE code is
        /// handed this same instance, and every SaveChanges here commits through it.
        /// </summary>
        public RalritorEntidades Contexto;

        public System.Enum PermissaoTela => Permissoes.Ralritor_Movimento_MDFeTL;

        /// <summary>
        /// Built in the constructor, so it is null until the constructor finishes. Every handler
        /// reaches the grid, the search box and the filter labels through it.
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }

        // preenche a coleção DataGrid de acordo com as opções selecionadas no filtro da pesquisa
        // lambda expression para filtrar os dados
        public IEnumerable<object> Colecao
        {
            // Builds the grid's rows for the logged-in company. It fills in a default date range
            // only while Filtro is null, then always applies the current range.
            get
            {
                DateTime dataMenorVencimento = DateTime.Today;

                if (Filtro == null) // se nenhum filtro está sendo aplicado
                {
                    // busco o menor vencimento a partir do primeiro dia do ano
                    var dataInicial = new DateTime(DateTime.Today.Year, 1, 1);
                    dataMenorVencimento = DateTime.Today;
                    // With no MDF-e for the company, both bounds stay as set above: the first day
                    // of the current year and today.
                    if (Contexto.fiscal_mdfe.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        // If the company has records but none from this year, the start of the
                        // range moves back to its newest emission date, so the grid is not empty
                        // by default.
                        if (!Contexto.fiscal_mdfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Any(p => p.ide_dEmi >= dataInicial))
                            dataInicial = Contexto.fiscal_mdfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.ide_dEmi).Value;
                        // Max runs over all of the company's records, not just this year's. A
                        // record dated in the future is capped by the comparison two lines below.
                        dataMenorVencimento = Contexto.fiscal_mdfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.ide_dEmi) ?? DateTime.Today;
                    }

                    // These are static members of SelecaoFiltroMDFe, so the default range written
                    // here is what the filter window and exibeFiltrosAtivos read next. For
                    // example, if the newest record is from an earlier year, both bounds become
                    // that day and the label shows a single date.
                    SelecaoFiltroMDFe.DataInicialAtual = dataInicial;
                    SelecaoFiltroMDFe.DataFinalAtual = dataMenorVencimento < DateTime.Today ? dataMenorVencimento : DateTime.Today;

                }

                // Exclusive upper bound at midnight after the final day, so records from any time
                // on the final day are still included.
                var fimDataFinal = SelecaoFiltroMDFe.DataFinalAtual.Date.AddDays(1);
                IEnumerable<object> c = Contexto.fiscal_mdfe
                    .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                    p.ide_dEmi >= SelecaoFiltroMDFe.DataInicialAtual && p.ide_dEmi < fimDataFinal )
                    .OrderByDescending(p => p.codi_mdfe);

                // With a filter, Enumerable.Where keeps the sequence lazy, so the database is
                // queried each time it is enumerated. Without one, ToList runs the query now.
                if (Filtro != null)
                    c = c.Where(Filtro);
                else
                    c = c.ToList();

                return c;
            }
        }

        /// <summary>
        /// Null until the filter window reports success. While it is null, Colecao resets the date
        /// range on every read.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// Builds the whole screen. Colecao is read once when ListaBase is created; at that point
        /// Filtro is null, so the default date range is stored before exibeFiltrosAtivos displays
        /// it at the end.
        /// </summary>
        public ListaMDFe(string tipoMDFe)
        {
            Titulo = "Manifestos de Documento Fiscal Eletrônico (MDF-e)";
            // altero o timeout para a transação
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor) { CommandTimeout = 480 };

            // Checked once at construction. If the company has no emitter row, inclusion is
            // disabled below, and deletion cannot adjust the number sequence.
            bool emissorNaoInformado = (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

            // definição de Alinhamentos
            AlinhamentoColuna AlinharEsquerda = AlinhamentoColuna.Esquerda;
            AlinhamentoColuna AlinharCentro = AlinhamentoColuna.Centro;
            AlinhamentoColuna AlinharDireita = AlinhamentoColuna.Direita;

            // colunas a serem exibidas em ordem
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Número", new Binding("ide_nMDF"), 0.08, AlinharDireita),
                new ColunaTexto("Série", new Binding("ide_serie"), 0.05, AlinharDireita),
                new ColunaTexto("Emissão", new Binding("ide_dEmi") { StringFormat="{0:d}" }, 0.13, AlinharEsquerda),
                new ColunaTexto("Hora", new Binding("ide_hEmi"), 0.07, AlinharEsquerda),
                new ColunaTexto("Emitente", new Binding("ide_emit_xNome"), 0.5, AlinharEsquerda),
                new ColunaTexto("Peso da Carga", new Binding("tot_qCarga"){ StringFormat = "{0:n3}" }, 0.12, AlinharDireita),
                new ColunaTexto("Valor da Carga", new Binding("tot_vCarga"){ StringFormat = "{0:c2}" }, 0.12, AlinharDireita),
                new ColunaTexto("Situação do MDF-e", new Binding("situ_mdfe"), 0.15, AlinharCentro)
            };

            // cria o controle já com a entrada 'Contexto'
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheMDFe),
                JanelaPesquisaComposta = new SelecaoFiltroMDFe(),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync)
            };

            // ação do botão funil da caixa de pesquisa (filtrar)
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                // The filter must be copied before AtualizaLista, because the reload reads
                // Colecao, which applies Filtro.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; // transfere o filtro para o controle
                ListaBaseTela.AtualizaLista(false); // atualiza dados da grid
                exibeFiltrosAtivos();
            };

            // define a cor das linhas da grid de acordo com o status do MDF-e
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                // Only the row foreground changes for the two highlighted statuses. Any other
                // status, or a row without a fiscal_mdfe, gets black on white, so a reused row
                // does not keep earlier colors.
                if (args == null) return;
                var fis_mdf = args.Row.DataContext as fiscal_mdfe;
                if (fis_mdf != null && fis_mdf.situ_mdfe == "GRAVADO" )
                {
                    args.Row.Foreground = Brushes.Red;
                }
                else if (fis_mdf != null && fis_mdf.situ_mdfe == "CANCELADO")
                {
                    args.Row.Foreground = Brushes.DarkGray;
                }
                else
                {
                    args.Row.Background = Brushes.White;
                    args.Row.Foreground = Brushes.Black;
                }
            };

            // inibe operação de inclusão caso não emissor não esteja cadastrado
            if (emissorNaoInformado)
            {
                string mensagem = "Para incluir MDF-e, a empresa " + Login.EmpresaRegistrada.nome_razao_social +
                                  " deve estar cadastrada como emissora de Dcoumentos Fiscais.";
                // The button is dimmed, and a tooltip placed above it gives the reason.
                ListaBaseTela.incluirButton.IsEnabled = false;
                ListaBaseTela.incluirButton.ToolTip = new ToolTip { Content = mensagem };
                ((ToolTip)ListaBaseTela.incluirButton.ToolTip).Visibility = Visibility.Visible;
                ((ToolTip)ListaBaseTela.incluirButton.ToolTip).Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                ListaBaseTela.incluirButton.Opacity = 0.5;
                // simula exibição do tooltip para o usuário
                ListaBaseTela.PreviewKeyDown += (o, args) =>
                {
                    // A disabled button gives no feedback, so the Insert key is caught during the
                    // preview phase, before ListaBase sees it. The message is shown and Handled
                    // stops further routing of the key.
                    if (args.Key == Key.Insert)
                    {
                        MensagemAlerta.Exibe(mensagem, CorFundo.Erro);
                        args.Handled = true;
                    }
                };
            }

            // Deletion is started by ListaBase; ListaBaseExcluiSelecionado performs the checks and
            // the delete.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // atribuição dos titulos dos filtros
            ListaBaseTela.AdicionaNovoTituloFiltro("Data de Emissão");
            // The blank labels added here and two lines below are filled later by
            // exibeFiltrosAtivos through ObterTituloFiltro(1) and ObterTituloFiltro(3).
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Situação:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("DESTINATÁRIO: TODOS", null, Brushes.Green);

            // atribuição das opções de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("Nº NF", "ide_nMDF");

            // atribuição dos titulos da área de rodapé
            ListaBaseTela.AdicionaNovoTituloRodape("Total NF");
            ListaBaseTela.AdicionaNovoTituloRodape("(-)Canceladas");
            ListaBaseTela.AdicionaNovoTituloRodape(" = ");

            // adiciona novo botão customizado no cabeçalho
            bool emissaoMDFeEmContingenciaAtivado = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                        Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";
            // The label reflects the parameter at construction time only; clicking reads the
            // parameter again instead of trusting this text.
            ListaBaseTela.AdicionaNovoBotaoCabecalho((emissaoMDFeEmContingenciaAtivado ? "Desativar" : "Ativar") + " Contingência Off-Line", "Ctrl G", ContigenciaButton_OnClick);

            // adiciona novo botão customizado na área operacional
            ListaBaseTela.AdicionaNovoBotaoOperacao("Transmitir", "Ctrl T", TransmitirMDFeButton_OnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("DAMDFE", "Ctrl D", DamdfeButton_OnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Cancelamento", "Ctrl K", CancelamentoMDFeButton_OnClick);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Encerramento", "Ctrl E", EncerrarMDFeButton_OnClick);

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Toggles the company's contingency-emission parameter between "S" and "N" after a yes/no
        /// confirmation, reloads Login's parameter list, then sends Escape, Return and F9 as
        /// simulated key presses.
        /// </summary>
        private void ContigenciaButton_OnClick(object sender, RoutedEventArgs e)
        {
            //se existe a opção definida como Sim...
            bool emissaoMDFeEmContingenciaAtivado = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";

            // Because of the else-if, answering No to the deactivate question asks nothing else.
            // The activate question appears only when the parameter is not "S".
            if (emissaoMDFeEmContingenciaAtivado && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente DESATIVAR a Transmissão em Contigência ?", CorFundo.Perguntar, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                GerenciadorParametros.DefineParametro(
                    Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN, "N");
                // Reloads Login's parameter list from the Titanium database right after the new
                // value is stored.
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));
                MensagemAlerta.Exibe("Ok ! Emissão em Contingência desativada.", CorFundo.Confirmado);
                
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.Escape);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.Return);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.F9);
            }
            else if (!emissaoMDFeEmContingenciaAtivado && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente ATIVAR a Transmissão em Contigência ?", 
                CorFundo.Perguntar, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                // Mirrors the branch above with "S". Both branches end with the same three
                // simulated keystrokes.
                GerenciadorParametros.DefineParametro(
                    Login.EmpresaRegistrada, Parametros.E_ATIVAR_EMISSAO_DE_MDFE_EM_CONTINGENCIA_NO_SVC_RS_SN, "S");
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));
                MensagemAlerta.Exibe("Ok ! Emissão em Contingência ativada.", CorFundo.Confirmado);
                
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.Escape);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.Return);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(
                    System.Windows.Forms.Keys.F9);
            }
        }

        // exibe os parametros de filtro da pesquisa nos filtros ativos
        private void exibeFiltrosAtivos()
        {
            // data inicial e final
            ListaBaseTela.ObterTituloFiltro(1).Content =
                SelecaoFiltroMDFe.DataInicialAtual.ToShortDateString() +
                (SelecaoFiltroMDFe.DataInicialAtual == SelecaoFiltroMDFe.DataFinalAtual
                    ? ""
                    : " a " + SelecaoFiltroMDFe.DataFinalAtual.ToShortDateString());

            // Todas
            ListaBaseTela.ObterTituloFiltro(3).Content = "TODAS";
        }

        // botão para encerramento do MDF-e
        private void EncerrarMDFeButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Every button handler starts with this selection check: it warns and returns focus to
            // the search box.
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum MDF-e Selecionado.", CorFundo.Aviso);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                var fis_mdfe = (fiscal_mdfe)ListaBaseTela.GridPesquisa.SelectedItem;

                // Opens the shared transmission dialog with the ENCERRAR action. Unlike
                // transmission, nothing is saved here, and exceptions from ShowDialog are ignored.
                SelecaoTransmissaoMDFe geracao = new SelecaoTransmissaoMDFe(fis_mdfe, Contexto, AcaoMDFe.ENCERRAR) {Owner = Window.GetWindow(this) };

                try
                {
                    geracao.ShowDialog();
                }
                catch (Exception)
                {
                }

            }
        }

        // botão para cancelamento do MDF-e
        private void CancelamentoMDFeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum MDF-e Selecionado.", CorFundo.Aviso);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                var fis_mdf = (fiscal_mdfe)ListaBaseTela.GridPesquisa.SelectedItem;

                // Any change the cancellation dialog makes goes through the shared Contexto. Focus
                // returns to the search box afterwards.
                var cancelamento = new SelecaoCancelamentoMDFe(fis_mdf, Contexto) {Owner = Window.GetWindow(this) };
                cancelamento.ShowDialog();
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
        }

        // botão para transmissão do MDF-e
        private void TransmitirMDFeButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum MDF-e selecionado.", CorFundo.Aviso);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                var itemAtual = (fiscal_mdfe)ListaBaseTela.GridPesquisa.SelectedItem;

                // Substring test on one concatenated string, so "GRAVADO", "EM CONTINGÊNCIA" and
                // "TRANSMITIDO" pass silently. Any other status shows a warning and stops before
                // the date update and the transmission dialog.
                if (!"GRAVADO_EM CONTINGÊNCIA_TRANSMITIDO".Contains(itemAtual.situ_mdfe))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse MDF-e está " + itemAtual.situ_mdfe, CorFundo.Aviso);
                    return;
                }
                // no caso de emissão a data de emissão é modificada para a data atual
                // ReSharper disable once InvertIf
                if (!itemAtual.situ_mdfe.Equals("TRANSMITIDO"))
                {
                    // Records that are not yet transmitted get today's date and the current time,
                    // saved before the key is built and the dialog opens.
                    itemAtual.ide_dEmi = DateTime.Today;
                    // The seconds are dropped, so the stored time is rounded down to the minute
                    // (e.g. 14:05:37 becomes 14:05).
                    itemAtual.ide_hEmi = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                    Contexto.SaveChanges();
                }

                // Runs after the date update, so it receives the record with its new emission date
                // and time.
                GridDetalheMDFe.MontaChave(itemAtual);

                // instancia janela para informar senha do certificado e inicia emissão via web
                var selecaoGeracaoXml = new SelecaoTransmissaoMDFe(itemAtual, Contexto, AcaoMDFe.TRANSMITIR) {Owner = Window.GetWindow(this) };
                // On close, a result containing "Sucesso" commits pending changes. If it also
                // contains "Contingência", the status is first set to "EM CONTINGÊNCIA".
                selecaoGeracaoXml.Closed += (o, args) =>
                {
                    if (selecaoGeracaoXml.Resultado != null && 
                        selecaoGeracaoXml.Resultado.Contains("Sucesso"))
                    {
                        if (selecaoGeracaoXml.Resultado.Contains("Contingência")) 
                            itemAtual.situ_mdfe = "EM CONTINGÊNCIA";
                        Contexto.SaveChanges();
                    }
                };

                try
                {
                    // The dialog shows its own errors and closes itself in its constructor when a
                    // check fails; ShowDialog then throws on the closed window, swallowed here.
                    selecaoGeracaoXml.ShowDialog();
                }
                catch (Exception)
                {
                }
            }
        }

        // botão para exibição do damdfe para visualização
        private void DamdfeButton_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum MDF-e selecionado.", CorFundo.Aviso);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
            else
            {
                var fis_mdf = (fiscal_mdfe)ListaBaseTela.GridPesquisa.SelectedItem;
                // Builds the DAMDFE for the selected record with the shared context and shows it;
                // the record's status is not checked here.
                var geradorDamdfe = new Relatorios.GeradorDamdfe(fis_mdf, Contexto);
                geradorDamdfe.ExibeDamdfe();
            }
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Uses the selection ListaBase held when it raised the event.
            var itemAtual = (fiscal_mdfe)ListaBaseTela.GridPesquisa.SelectedItem;

            // Substring test on one concatenated string: statuses such as "TRANSMITIDO",
            // "CANCELADO" or "DENEGADO" block deletion.
            if ("TRANSMITIDO_CANCELADO_TRANSMITIDO_DENEGADO".Contains(itemAtual.situ_mdfe))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse MDF-e já foi " + itemAtual.situ_mdfe + " portanto, não pode ser excluído.", CorFundo.Aviso);
                return;
            }

            if (MensagemAlerta.Pergunta(
                Login.UsuarioRegistrado.nome_usuario + ", Confirma a exclusão do MDF-e Nº " + itemAtual.ide_nMDF + " ?",
                CorFundo.Perguntar, BotoesVisiveis.SimNao) != BotaoSelecao.Sim) return;
            // StoreWins reloads the emitter rows from the database, so the number counter checked
            // below is current rather than cached.
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
            fiscal_emissor_nf fisnf = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            var proximoMDFe = fisnf.nume_proximo_mdfe;
            // Gives the number back only when this record was the last one issued. For example,
            // with next number 124, deleting 123 sets it to 123, while deleting 120 leaves 124.
            if (proximoMDFe == itemAtual.ide_nMDF + 1)  // ... se for a essa a sequencia, diminui 1
                fisnf.nume_proximo_mdfe = itemAtual.ide_nMDF.Value;

            Contexto.fiscal_mdfe.DeleteObject(itemAtual);
            // A single SaveChanges commits both the deletion and any counter change.
            Contexto.SaveChanges();

            ListaBaseTela.AtualizaLista(false);
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", MDF-e excluído com sucesso", CorFundo.Auxiliar);
        }

        #region aplica pesquisa

        /// <summary>
        /// Search predicate: the typed text, with accents removed, must appear inside the record's
        /// MDF-e number. An empty search matches every record.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var fis_mdfe = o as fiscal_mdfe;

            // ReSharper disable once PossibleNullReferenceException
            var item = fis_mdfe.ide_nMDF.ToString();

            // Substring match, so "12" matches 12, 112 and 1203. A record with no number gives an
            // empty string and never matches a non-empty search.
            return item.Contains(pesquisa);
        }

        #endregion
    }
}
