/*
 * Builds the invoice list screen for one kind of note, chosen by the constructor's type code: "S"
 * for outgoing, "T" for incoming issued by third parties, and "E" for incoming issued by the
 * company itself. The constructor sets up a shared ListaBase control with grid columns, search
 * fields, filter labels, footer labels and action buttons, all of which depend on that code. Each
 * time the list refreshes, the ListaAtualizada handler rewrites the filter labels and the footer
 * totals from the rows currently in the grid. The button handlers read the selected grid row and
 * work through the single Contexto opened here, then refresh the list.
 */
#pragma warning disable 1591

namespace Ralritor.Movimento.NotaFiscal {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Data;
    using Titanium.Utilitarios;
    using Titanium.Controles;
    using System.Linq;
    using Titanium;
    using System.Linq.Expressions;
    
    
    public sealed partial class ListaNotasFiscais : System.Windows.Controls.UserControl, Titanium.Controles.ILista{
        
        /// <summary>
        /// tipoNotaFiscal is stored before anything else runs, because the title, columns, search
        /// fields, footer labels and buttons all branch on TipoNotaFiscal.
        /// </summary>
        public ListaNotasFiscais(string tipoNotaFiscal) {
            Titulo = "";
            
            TipoNotaFiscal = tipoNotaFiscal;
            // The title only tells "S" apart from everything else, so any code other than "S" or
            // "T" gets the "Emissão Própria" entry title. The model suffix is added only for
            // outgoing notes with model "55" or "65".
            Titulo = TipoNotaFiscal == "S" ? "Notas Fiscais de Saída" : "Notas Fiscais de Entrada - " + (TipoNotaFiscal == "T" ? "Emitida por Terceiros" : "Emissão Própria");
            if (TipoNotaFiscal == "S")
            {
                if (ModeloNotaFiscal == "55") Titulo = Titulo + " (NF-e)";
                else if (ModeloNotaFiscal == "65") Titulo = Titulo + " (NFC-e)";
            }
            // A single context with a 480-second command timeout is shared by the list, the detail
            // screen type and every dialog opened from the buttons. Changes saved in one place go
            // through this same context.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor) {CommandTimeout = 480};
            // The company counts as an issuer if at least one fiscal_emissor_nf row carries its
            // codi_empresa. The result only decides whether the include button is disabled further
            // down.
            bool empresaNaoEmiteNotasFiscais = !Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            
            // The "S" parameter value is compared literally, so any other value, including a
            // missing one, turns this off.
            UtilizaValidadeProduto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_UTILIZA_CONTROLE_DE_VALIDADE_DE_PRODUTOS_SN) == "S";
            // Column positions matter, because columns are later removed by index: 0 Número, 1
            // Modelo, 2 Série, 3 Emissão, 4 Saída/Entrada, 5 Hora, 6 Remetente, 7 Destinatário, 8
            // Valor Líquido, 9 Situação.
            var colunasGrid = new List<System.Windows.Controls.DataGridColumn> {
                new ColunaTexto("Número", new Binding("ide_nNF"),0.08,AlinhamentoColuna.Direita),
                new ColunaTexto("Modelo", new Binding("ide_mod") { Converter = new Ralritor.Utilitarios.ConversorModeloNotaFiscal() }, 0.09, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Série", new Binding("ide_serie"),0.05,AlinhamentoColuna.Esquerda),

                new ColunaTexto("Emissão",new Binding("ide_dEmi") { StringFormat = "{0:d}"},0.13,AlinhamentoColuna.Esquerda),
                new ColunaTexto(TipoNotaFiscal == "S" ? "Saída" : "Entrada", new Binding("ide_dSaiEnt") { StringFormat = "{0:d}"},0.13,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Hora", new Binding("ide_hSaiEnt"),0.07,AlinhamentoColuna.Esquerda),

                new ColunaTexto("Remetente",new Binding("ide_emit_xNome"),0.5),
                new ColunaTexto("Destinatário",new Binding("ide_dest_xNome"),0.5),

                new ColunaTexto("Valor Líquido",new Binding("total_ICMSTot_vNF"){StringFormat = "{0:###,###,##0.00}"},0.12,AlinhamentoColuna.Direita),

                new ColunaTexto("Situação da Nota", new Binding("situ_nfe"),0.15, AlinhamentoColuna.Direita)
            };
            // For "S" or "E" the Remetente column at index 6 is dropped, so Destinatário is shown.
            // For "T" the Manifestação column is appended at the end first; removing index 7
            // afterwards still hits Destinatário, because the append does not shift earlier
            // positions.
            if ("SE".Contains(TipoNotaFiscal))
                colunasGrid.RemoveAt(6);
            else if (TipoNotaFiscal == "T")
            {
                colunasGrid.Add(new ColunaTexto("Manifestação", new Binding("protNFe_infProt_chNFe") { Converter = new Ralritor.Utilitarios.ConversorManifestacaoNFeSimNao() }, 0.10, AlinhamentoColuna.Esquerda));
                colunasGrid.RemoveAt(7);
            }
            // The filter window opens before the first load because
            // AbrePrimeiroJanelaPesquisaComposta is true. Its "PERIODO-ATIVO" argument is passed
            // to SelecaoFiltroNotaFiscal as given.
            ListaBaseTela = new Titanium.Controles.ListaBase(Titulo, Contexto, Colecao, colunasGrid) {
                                                                                                         TipoTelaDetalhe = typeof(DetalheNotaFiscal),
                                                                                                         JanelaPesquisaComposta = new SelecaoFiltroNotaFiscal("PERIODO-ATIVO"),
                                                                                                         TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                                                                                                         AbrePrimeiroJanelaPesquisaComposta = true
                                                                                                     };
            // A confirmed filter is copied into Filtro before the reload. atualizaTotaisRodape
            // reads Filtro to choose between the "Total Geral" and "Total Filtrado" captions.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
            };
            // WPF DataGrid can reuse row containers, so every branch sets both brushes. Without
            // the final else, a reused row would keep the red or gray colors of the note it showed
            // before.
            ListaBaseTela.GridPesquisa.LoadingRow += delegate(object o, DataGridRowEventArgs args) {
                if (args == null) return;
                var nfe = args.Row.DataContext as fiscal_nfe;
                if (nfe != null && nfe.situ_nfe == "EM CONTINGÊNCIA")
                {
                    args.Row.Background = System.Windows.Media.Brushes.Red;
                    args.Row.Foreground = System.Windows.Media.Brushes.White;
                }
                else if (nfe != null && nfe.situ_nfe == "CANCELADA")
                {
                    args.Row.Background = System.Windows.Media.Brushes.White;
                    args.Row.Foreground = System.Windows.Media.Brushes.DarkGray;
                }
                else
                {
                    args.Row.Background = System.Windows.Media.Brushes.White;
                    args.Row.Foreground = System.Windows.Media.Brushes.Black;
                }
            };
            // When the company is not an issuer, the include button is grayed out and shows a top
            // tooltip with the reason. Ctrl+K on the list shows the same message for 3 seconds and
            // marks the key as handled.
            if (empresaNaoEmiteNotasFiscais)
            {
                var msg = "Para incluir Notas Fiscais, a empresa " + Login.EmpresaRegistrada.nome_razao_social + " deve estar cadastrada como emissora de notas fiscais.";
                this.ListaBaseTela.incluirButton.IsEnabled = false;
                this.ListaBaseTela.incluirButton.ToolTip = new System.Windows.Controls.ToolTip {Content = msg};
                (this.ListaBaseTela.incluirButton.ToolTip as ToolTip).Visibility = Visibility.Visible;
                (this.ListaBaseTela.incluirButton.ToolTip as ToolTip).Placement = System.Windows.Controls.Primitives.PlacementMode.Top;
                this.ListaBaseTela.incluirButton.Opacity = 0.5;
                ListaBaseTela.PreviewKeyDown += (sender, e) => {
                    if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.K)
                    {
                        MensagemAlerta.Exibe(msg, CorFundo.Azul_Claro, 3);
                        e.Handled = true;
                        return;
                    }
                };
            }

            // Search fields are registered in this order; "D" and "A" are passed through to
            // ListaBase as given, and null is passed for the others.
            ListaBaseTela.AdicionaParametroPesquisa("Nº NF", "ide_nNF", "D");
            // Entry types search by issuer name, and outgoing notes search by recipient name. Both
            // use ide_dSaiEnt for the date.
            if ("ET".Contains(TipoNotaFiscal))
            {
                ListaBaseTela.AdicionaParametroPesquisa("Data Entrada", "ide_dSaiEnt", null);
                ListaBaseTela.AdicionaParametroPesquisa("Emitente", "ide_emit_xNome", null);
            }
            else
            {
                ListaBaseTela.AdicionaParametroPesquisa("Data Saída", "ide_dSaiEnt", null);
                ListaBaseTela.AdicionaParametroPesquisa("Destinatário", "ide_dest_xNome", null);
            }
            ListaBaseTela.AdicionaParametroPesquisa("Data de Emissão", "ide_dEmi", null);

            ListaBaseTela.AdicionaParametroPesquisa("Chave ", "protNFe_infProt_chNFe", "A");

            // Deletion of the selected row is delegated to ListaBaseExcluiSelecionado, which
            // ListaBase raises.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            
            
            // Filter titles are addressed by position later: slot 1, in magenta, receives the date
            // range and slot 3, in green, receives the situation text from exibeFiltrosAtivos.
            // These four calls must stay first and in this order.
            ListaBaseTela.AdicionaNovoTituloFiltro("Data de " + (TipoNotaFiscal == "S" ? "SAÍDA:" : "ENTRADA:"), null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Situação:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // A fifth, fixed label is added only for the known type codes. Any other code gets
            // none.
            if (TipoNotaFiscal == "S")
                ListaBaseTela.AdicionaNovoTituloFiltro("DESTINATÁRIO: TODOS", null, Brushes.Green);
            else if ("ET".Contains(TipoNotaFiscal))
                ListaBaseTela.AdicionaNovoTituloFiltro("REMETENTE: TODOS", null, Brushes.Green);

            // The three footer labels become positions 0, 1 and 2, which atualizaTotaisRodape
            // overwrites with the totals, the deductions and the net result.
            ListaBaseTela.AdicionaNovoTituloRodape("Total NF");
            ListaBaseTela.AdicionaNovoTituloRodape("ET".Contains(TipoNotaFiscal) ? "(-)Devoluções" : "(-)Canceladas");
            ListaBaseTela.AdicionaNovoTituloRodape(" = ");


            // Third-party notes get no issuing operations, since the company does not transmit,
            // print, cancel or void them.
            if (TipoNotaFiscal != "T")
            {
                ListaBaseTela.AdicionaNovoBotaoOperacao("Clona NF", "Ctrl L", ClonarNfeButton_OnClick);
                ListaBaseTela.AdicionaNovoBotaoOperacao("Transmite", "Ctrl T", TransmitirNfeButton_OnClick);
                ListaBaseTela.AdicionaNovoBotaoOperacao("Impr.DANFE", "Ctrl D", DanfeButton_OnClick);
                ListaBaseTela.AdicionaNovoBotaoOperacao("Cancela", "Ctrl K", CancelarNfeButton_OnClick);
                ListaBaseTela.AdicionaNovoBotaoOperacao("Inutiliza", "Ctrl I", InutilizacaoButton_OnClick);

                // The contingency button's caption is fixed from the parameter's value at
                // construction. ContigenciaButton_OnClick reads the parameter again when clicked,
                // so it decides correctly even if the caption is out of date.
                if (ModeloNotaFiscal == "55")
                {
                    var emissaoContingenciaAtiv = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";
                    ListaBaseTela.AdicionaNovoBotaoCabecalho((emissaoContingenciaAtiv ? "Desativar" : "Ativar") + " Contingência", "Ctrl G", ContigenciaButton_OnClick);
                    ListaBaseTela.AdicionaNovoBotaoCabecalho("CC-e", "Ctrl R", TransmitirCCeButton_OnClick);
                }
                // The ChkDuplex header button is added only for the login "SUP01", and only on
                // non-third-party lists.
                if (Login.UsuarioRegistrado.logi_usuario == "SUP01")
                    ListaBaseTela.AdicionaNovoBotaoCabecalho("ChkDuplex", "Ctrl U", ChkDuplexButton_OnClick);
            }

            // XML import is offered on "S" and "T" lists for the listed system names. "FARMS" is
            // matched after removing hyphens and uppercasing, so "Farms" and "F-ARMS" both
            // qualify.
            if ("ST".Contains(TipoNotaFiscal) && (Login.NomeSistema == "Ralritor" || Login.NomeSistema == "Dalvatec" || Login.NomeSistema == "G-Doc" || Login.NomeSistema.Replace("-","").ToUpper() == "FARMS"))
            {
                ListaBaseTela.AdicionaNovoBotaoCabecalho("ImportarXML", "Ctrl X", ImportarXmlButton_OnClick);
            }

            // Botão para manifestação de destinatário (Confirmação da Operação)
            if (TipoNotaFiscal == "T" && GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.E_ATIVAR_MANIFESTACAO_DFE_SN) == "S")
            {
                // The parameter is read for Login.ClienteValrazo, not for the registered company,
                // unlike the other parameters here.
                ListaBaseTela.AdicionaNovoBotaoOperacao("Manifestar", "Ctrl M" , ManifestarConfirmacaoButton_OnClick);
            }

            // After every reload, both the filter labels and the footer totals are recomputed from
            // what the grid now holds.
            ListaBaseTela.ListaAtualizada += delegate {
                this.exibeFiltrosAtivos();
                this.atualizaTotaisRodape();
            };
            // ListaBaseTela becomes the content of this control, so it holds every piece of the UI
            // configured above.
            this.AddChild(ListaBaseTela);

        }
        
        /// <summary>
        /// Registers a confirmation-of-operation manifestation for the selected third-party note
        /// through SelecaoTransmissaoNFe, then records it locally in
        /// fiscal_manifestacao_destinatario.
        /// </summary>
        private void ManifestarConfirmacaoButton_OnClick(object sender, RoutedEventArgs e) {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhuma NF-e Selecionada.");
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            var fiscalNfe = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;
            // Only a full 44-character access key can be manifested; shorter or missing keys
            // return silently with no message.
            if (string.IsNullOrEmpty(fiscalNfe.protNFe_infProt_chNFe) || fiscalNfe.protNFe_infProt_chNFe.Length < 44) return;

            // A "No" answer cancels without a message.
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso manifestar a Confirmação da Operação agora ?") == Titanium.Controles.BotaoSelecao.Nao_NoCancel) return;

            // The dialog is owned by the window that contains this control, so it stays modal over
            // the list.
            var janelaManifestacao = new SelecaoTransmissaoNFe(fiscalNfe, Contexto, AcaoNfe.MANIFESTACAODFE, null, 0, 0, null, true, Ralritor.Utilitarios.TipoManifestacaoNFe.Confirmacao, null) { Owner = Window.GetWindow(this) };

            try {
                janelaManifestacao.ShowDialog();
                // A "Duplicidade de evento" reply is treated like success, so the local record
                // still gets written when the event was already registered. A null Resultado would
                // throw at Contains and end up in the catch.
                if (janelaManifestacao.Resultado == "Sucesso" || janelaManifestacao.Resultado.Contains("Duplicidade de evento"))
                {
                    // One local record is kept per access key: it is reused if found, otherwise
                    // created from the note's fields. The issuer document is the CNPJ when
                    // present, otherwise the CPF.
                    fiscal_manifestacao_destinatario manifestacaoDestinatario = Contexto.fiscal_manifestacao_destinatario.FirstOrDefault(p => p.chav_nfe == fiscalNfe.protNFe_infProt_chNFe);
                    if (manifestacaoDestinatario == null)
                    {
                        manifestacaoDestinatario = new fiscal_manifestacao_destinatario();
                        manifestacaoDestinatario.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                        manifestacaoDestinatario.chav_nfe = fiscalNfe.protNFe_infProt_chNFe;
                        manifestacaoDestinatario.data_emissao = fiscalNfe.ide_dEmi;
                        manifestacaoDestinatario.data_inclusao = DateTime.Now;
                        manifestacaoDestinatario.data_manifestacao = DateTime.Now;
                        manifestacaoDestinatario.nume_nfe = fiscalNfe.ide_nNF;
                        manifestacaoDestinatario.seri_nfe = fiscalNfe.ide_serie;
                        manifestacaoDestinatario.valo_nfe = fiscalNfe.total_ICMSTot_vNF ?? 0;
                        manifestacaoDestinatario.cnpj_cpf_emitente = !string.IsNullOrEmpty(fiscalNfe.ide_emit_cnpj) ? fiscalNfe.ide_emit_cnpj : fiscalNfe.ide_emit_cpf;
                        manifestacaoDestinatario.nome_razao_social_emitente = fiscalNfe.ide_emit_xNome;
                        Contexto.fiscal_manifestacao_destinatario.AddObject(manifestacaoDestinatario);
                    }
                    // For an existing record, the manifestation date is refreshed only on a true
                    // success, so a duplicate reply keeps the earlier date.
                    if (janelaManifestacao.Resultado == "Sucesso") manifestacaoDestinatario.data_manifestacao = DateTime.Now;
                    // The status is set to 2 in both accepted cases, then saved and the list
                    // reloaded with true.
                    manifestacaoDestinatario.situ_manifestacao = 2;
                    Contexto.SaveChanges();
                    ListaBaseTela.AtualizaLista(true);
                }
                else
                    MensagemAlerta.Exibe(janelaManifestacao.Resultado);
            }
            catch (Exception ex) {
                // Any failure in the dialog, the query or SaveChanges is reported here and leaves
                // the list as it was.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível registrar a manifestação: " + ex.Message, CorFundo.Vermelho_Claro);
            }
        }


        /// <summary>
        /// Fills filter slot 1 with the selected period, taken from static fields on
        /// SelecaoFiltroNotaFiscal rather than from Filtro.
        /// </summary>
        private void exibeFiltrosAtivos() {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroNotaFiscal.DataInicialAtual.ToShortDateString();
            // When the start and end dates are equal, only one date is shown; otherwise the text
            // reads "start a end", with both in short date format. Slot 3 always reads "TODAS".
            ListaBaseTela.ObterTituloFiltro(1).Content = ListaBaseTela.ObterTituloFiltro(1).Content + (SelecaoFiltroNotaFiscal.DataInicialAtual == SelecaoFiltroNotaFiscal.DataFinalAtual ? "" : " a " + SelecaoFiltroNotaFiscal.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = "TODAS";

        }
        public void atualizaTotaisRodape() {
            var notas = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Count();
            // Summing nullable decimals skips null values and returns 0 for an empty grid, so
            // .Value has a value even when no rows are loaded.
            var notasSoma = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Sum(p => p.total_ICMSTot_vNF).Value;
            // Filtro is still null until a filter has been confirmed in the selection window.
            var statusLinha1 = (Filtro == null ? "Total Geral      :" : "Total Filtrado   :");
            statusLinha1 = statusLinha1 + "       " + (string.Format("{0:n0}", notas) + " Notas Fiscais");
            statusLinha1 = statusLinha1 + "      = Valor R$: " + (string.Format("{0:n2}", notasSoma));
            var statusLinha2 = "";
            var statusLinha3 = "Total NF Vendas  : ";
            int notasDevolvidas;
            decimal notasDevolvidasSoma;

            // For entry types, the deduction also counts notes whose cfop_estadual contains "202",
            // besides cancelled and denied notes. A CFOP-matching note that is also cancelled is
            // counted only once, because the conditions are joined with OR.
            if ("ET".Contains(TipoNotaFiscal))
            {
                notasDevolvidas = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Count(p => (p.fiscal_cfop != null && p.fiscal_cfop.cfop_estadual.Contains("202")) || (p.situ_nfe == "CANCELADA") || (p.situ_nfe == "DENEGADA"));
                notasDevolvidasSoma = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Where(p => (p.fiscal_cfop != null && p.fiscal_cfop.cfop_estadual.Contains("202")) || (p.situ_nfe == "CANCELADA") || (p.situ_nfe == "DENEGADA")).Sum(p => p.total_ICMSTot_vNF).Value;
                statusLinha2 = "(-) " + (string.Format("{0:n0}", notasDevolvidas) + " Cancelamentos/Devoluções");
                statusLinha2 = statusLinha2 + "      = Valor R$: " + (string.Format("{0:n2}", notasDevolvidasSoma));
                statusLinha3 = "Total NF Compras: ";
            }
            else
            {
                // Outgoing notes deduct only the CANCELADA and DENEGADA situations.
                notasDevolvidas = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Count(p => (p.situ_nfe == "CANCELADA") || (p.situ_nfe == "DENEGADA"));
                notasDevolvidasSoma = ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe>().Where(p => (p.situ_nfe == "CANCELADA") || (p.situ_nfe == "DENEGADA")).Sum(p => p.total_ICMSTot_vNF).Value;
                statusLinha2 = "(-) " + (string.Format("{0:n0}", notasDevolvidas) + " Canceladas");
                statusLinha2 = statusLinha2 + "      = Valor R$: " + (string.Format("{0:n2}", notasDevolvidasSoma));
            }
            
            // The net count and value are simple differences, so they depend on the deduction
            // using exactly the same row set for both its count and its sum.
            statusLinha3 = statusLinha3 + "       " + (string.Format("{0:n0}", notas - notasDevolvidas) + " Notas Fiscais");
            statusLinha3 = statusLinha3 + "      = Valor R$: " + (string.Format("{0:n2}", notasSoma - notasDevolvidasSoma));

            // Footer positions 0, 1 and 2 match the order in which the constructor added them.
            ListaBaseTela.ObterTituloRodape(0).Content = statusLinha1;
            ListaBaseTela.ObterTituloRodape(1).Content = statusLinha2;
            ListaBaseTela.ObterTituloRodape(2).Content = statusLinha3;
        }

        /// <summary>
        /// Opens the revenue-nature selection dialog modally over this window, sharing Contexto.
        /// </summary>
        private void NaturezaReceitaPisCofinsButton_Click(object sender, RoutedEventArgs e) {
            var selecaoNaturezaReceitaPisCofins = new SelecaoNaturezaReceitaPisCofins(Contexto){Owner = Window.GetWindow(this)};
            selecaoNaturezaReceitaPisCofins.ShowDialog();
        }

        /// <summary>
        /// Toggles the contingency parameter, choosing the direction from its current stored value
        /// and not from the button caption. Each direction asks for confirmation with Yes/No
        /// buttons.
        /// </summary>
        private void ContigenciaButton_OnClick(object sender, RoutedEventArgs e) {
            var emissaoContingenciaAtiv = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN) == "S";
            if (emissaoContingenciaAtiv && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente DESATIVAR a Transmissão em Contigência ?", CorFundo.Vermelho_Claro, Titanium.Controles.BotoesVisiveis.Sim_Nao) == Titanium.Controles.BotaoSelecao.Sim_NoOk)
            {
                // After the parameter is written, the parameter list is reloaded through a new
                // TitaniumEntidades connection, so later reads see the new value.
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN, "N");
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));
                MensagemAlerta.Exibe("Ok ! Emissão em Contingência desativada.", CorFundo.Verde_Claro);
                // After the message, Escape, Enter and F9 key presses are simulated, in that
                // order.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }
            else if (!emissaoContingenciaAtiv && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você quer realmente ATIVAR a Transmissão em Contigência ?", CorFundo.Vermelho_Claro, Titanium.Controles.BotoesVisiveis.Sim_Nao) == Titanium.Controles.BotaoSelecao.Sim_NoOk)
            {
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_ATIVAR_EMISSAO_DE_NFE_EM_CONTINGENCIA_NO_SVC_RS_SN, "S");
                Login.CarregaListaParametros(new TitaniumEntidades(Login.ConexaoStringTitanium));
                MensagemAlerta.Exibe("Ok ! Emissão em Contingência ativada.", CorFundo.Verde_Claro);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Enter);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }
        }

        /// <summary>
        /// Opens the correction-letter list for the selected note. It stops with a message, in
        /// order, when nothing is selected, the model is not "55", the list holds third-party
        /// notes, or the note is not "TRANSMITIDA".
        /// </summary>
        private void TransmitirCCeButton_OnClick(object sender, RoutedEventArgs e) {
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhuma NF-e Selecionada.", CorFundo.Vermelho_Claro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            fiscal_nfe nfe = (fiscal_nfe) ListaBaseTela.GridPesquisa.SelectedItem;
            if (nfe.ide_mod != "55")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada não é uma NF-e.", CorFundo.Vermelho_Claro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if (TipoNotaFiscal == "T")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível emitir cartas de correção para NF-e de terceiros.", CorFundo.Vermelho_Claro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if (nfe.situ_nfe != "TRANSMITIDA")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a NF-e ainda não foi TRANSMITIDA e não possui cartas de correção.", CorFundo.Vermelho_Claro);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            // After a successful selection in the correction-letter window, the list reloads with
            // false, the same way as after a filter change.
            var janelaDeSelecaoCartasCorrecao = new SelecaoCartaDeCorrecaoLista(nfe, Contexto) {Owner = Window.GetWindow(this)};
            janelaDeSelecaoCartasCorrecao.SelecaoSucesso += (o, args) => {
                ListaBaseTela.AtualizaLista(false);
            };
            janelaDeSelecaoCartasCorrecao.ShowDialog();

        }
    }
}
