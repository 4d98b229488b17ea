using System.Windows.Controls;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Cadastro.Produto;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {
        /// <exclude />
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Ralritor;component/movimento/notafiscal/relatorios/relatoriowindowasync.xaml", System.UriKind.Relative);

#line 1 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);

#line default
#line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:

#line 5 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    ((Ralritor.Movimento.NotaFiscal.Relatorios.RelatorioWindowAsync)(target)).Activated += new System.EventHandler(this.RelatorioWindow_Activated);

#line default
#line hidden

#line 5 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    ((Ralritor.Movimento.NotaFiscal.Relatorios.RelatorioWindowAsync)(target)).Deactivated += new System.EventHandler(this.RelatorioWindow_Deactivated);

#line default
#line hidden

#line 5 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    ((Ralritor.Movimento.NotaFiscal.Relatorios.RelatorioWindowAsync)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.Window_PreviewKeyDown);

#line default
#line hidden
                    break;
                case 2:
                    this.painelGeral = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 3:
                    this.gerarRelatorioButton = ((Titanium.Controles.TitaniumButton)(target));

#line 19 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.gerarRelatorioButton.Click += new System.Windows.RoutedEventHandler(this.gerarRelatorioButton_Click);

#line default
#line hidden
                    break;
                case 4:
                    this.sairButton = ((Titanium.Controles.TitaniumButton)(target));

#line 20 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.sairButton.Click += new System.Windows.RoutedEventHandler(this.sairButton_Click);

#line default
#line hidden
                    break;
                case 5:
                    this.selecaoRelatorioListBox = ((System.Windows.Controls.ListBox)(target));

#line 23 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.selecaoRelatorioListBox.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.SelecaoRelatorioListBox_OnPreviewKeyDown);

#line default
#line hidden

#line 23 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.selecaoRelatorioListBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.selecaoRelatorioListBox_SelectionChanged);

#line default
#line hidden
                    break;
                case 6:
                    this.periodoStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 7:
                    this.dataInicialTextBox = ((Titanium.Controles.TextBoxMascarada)(target));
                    break;
                case 8:
                    this.dataFinalTextBox = ((Titanium.Controles.TextBoxMascarada)(target));
                    break;
                case 9:
                    this.entradaOuSaidaStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 10:
                    this.operacaoEntradaRadioButton = ((Titanium.Controles.RadioButton)(target));

#line 41 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.operacaoEntradaRadioButton.Checked += new System.Windows.RoutedEventHandler(this.operacaoEntradaRadioButton_Checked);

#line default
#line hidden
                    break;
                case 11:
                    this.operacaoSaidaRadioButton = ((Titanium.Controles.RadioButton)(target));

#line 42 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.operacaoSaidaRadioButton.Checked += new System.Windows.RoutedEventHandler(this.operacaoSaidaRadioButton_Checked);

#line default
#line hidden
                    break;
                case 12:
                    this.operacaoTodasRadioButton = ((Titanium.Controles.RadioButton)(target));

#line 43 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.operacaoTodasRadioButton.Checked += new System.Windows.RoutedEventHandler(this.operacaoTodasRadioButton_Checked);

#line default
#line hidden
                    break;
                case 13:
                    this.nfEntradaStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 14:
                    this.emissaoTerceirosRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 15:
                    this.emissaoPropriaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 16:
                    this.emissaoTodasRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 17:
                    this.nfSaidaStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 18:
                    this.nfeRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 19:
                    this.nfceRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 20:
                    this.nfeNceTdasRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 21:
                    this.situacaoNFStackPanel = ((System.Windows.Controls.WrapPanel)(target));
                    break;
                case 22:
                    this.situacaoTransmitidaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 23:
                    this.situacaoContingenciaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 24:
                    this.situacaoGravadaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 25:
                    this.situacaoImportadaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 26:
                    this.situacaoCanceladaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 27:
                    this.situacaoDenegadaRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 28:
                    this.situacaoTodasRadioButton = ((Titanium.Controles.RadioButton)(target));
                    break;
                case 29:
                    this.cfopComboBox = ((Titanium.Controles.ComboBox)(target));
                    break;
                case 30:
                    this.cfopPesquisaButton = ((Titanium.Controles.PesquisaButton)(target));

#line 119 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.cfopPesquisaButton.Click += new System.Windows.RoutedEventHandler(this.cfopPesquisaButton_Click);

#line default
#line hidden
                    break;
                case 31:
                    this.relacionamentoStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 32:
                    this.fornecedorClienteLabel = ((System.Windows.Controls.Label)(target));
                    break;
                case 33:
                    this.relacionamentoComboBox = ((Titanium.Controles.ComboBox)(target));
                    break;
                case 34:
                    this.fornecedorPesquisaButton = ((Titanium.Controles.PesquisaButton)(target));

#line 127 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.fornecedorPesquisaButton.Click += new System.Windows.RoutedEventHandler(this.cfopPesquisaButton_Click);

#line default
#line hidden
                    break;
                case 35:
                    this.produtoStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 36:
                    this.produtoTextBox = ((Titanium.Controles.TextBox)(target));

#line 132 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.produtoTextBox.LostKeyboardFocus += new System.Windows.Input.KeyboardFocusChangedEventHandler(this.produtoTextBox_LostKeyboardFocus);

#line default
#line hidden
                    break;
                case 37:
                    this.produtoComboBox = ((Titanium.Controles.ComboBox)(target));

#line 133 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.produtoComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.produtoComboBox_SelectionChanged);

#line default
#line hidden
                    break;
                case 38:
                    this.produtoPesquisaButton = ((Titanium.Controles.PesquisaButton)(target));

#line 134 "..\..\..\..\Movimento\NotaFiscal\Relatorios\RelatorioWindowAsync.xaml"
                    this.produtoPesquisaButton.Click += new System.Windows.RoutedEventHandler(this.produtoButton_Click);

#line default
#line hidden
                    break;
                case 39:
                    this.ocorrenciasTextBox = ((Titanium.Controles.TextBox)(target));
                    break;
                case 40:
                    this.totalizaPorUnidadeMedidaStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 41:
                    this.totalizaUnidadeMedidaCheckBox = ((Titanium.Controles.CheckBox)(target));
                    break;
                case 42:
                    this.progressoStackPanel = ((System.Windows.Controls.StackPanel)(target));
                    break;
                case 43:
                    this.statusAtualLabel = ((System.Windows.Controls.Label)(target));
                    break;
                case 44:
                    this.progressoProgressBar = ((System.Windows.Controls.ProgressBar)(target));
                    break;
                case 45:
                    this.progressoLabel = ((System.Windows.Controls.Label)(target));
                    break;
                case 46:
                    this.carregandoOperacaoParalelaImage = ((System.Windows.Controls.Image)(target));
                    break;
                case 47:
                    this.tempoDecorridoLabel = ((System.Windows.Controls.Label)(target));
                    break;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }

        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.ReportClass classeRelatorio = null;

            switch (((ItemListBox)selecaoRelatorioListBox.SelectedItem).codigo)
            {
                case 10:
                    classeRelatorio = new rel_SaidasStatusImpressao();
                    break;
            }

            var situacaoSelecionada = situacaoTodasRadioButton.IsChecked.GetValueOrDefault()
                                      ? "*"
                                      : situacaoTransmitidaRadioButton.IsChecked.GetValueOrDefault()
                                            ? "T"
                                            : situacaoContingenciaRadioButton.IsChecked.GetValueOrDefault()
                                                  ? "P"
                                                  : situacaoGravadaRadioButton.IsChecked.GetValueOrDefault()
                                                        ? "A"
                                                        : situacaoImportadaRadioButton.IsChecked.GetValueOrDefault()
                                                              ? "0"
                                                              : situacaoCanceladaRadioButton.IsChecked.GetValueOrDefault()
                                                                    ? "C"
                                                                    : situacaoDenegadaRadioButton.IsChecked.GetValueOrDefault()
                                                                          ? "D"
                                                                          : "*";

            var entradaOuSaida = operacaoTodasRadioButton.IsChecked.GetValueOrDefault()
                                 ? "*"
                                 : operacaoEntradaRadioButton.IsChecked.GetValueOrDefault()
                                       ? "E"
                                       : "S";

            string tipoEmissaoEntrada = emissaoTodasRadioButton.IsChecked.GetValueOrDefault()
                                            ? "*"
                                            : emissaoPropriaRadioButton.IsChecked.GetValueOrDefault()
                                                  ? "P"
                                                  : "T";

            var modeloNfSaida = nfeNceTdasRadioButton.IsChecked.GetValueOrDefault()
                                    ? "*"
                                    : nfeRadioButton.IsChecked.GetValueOrDefault()
                                          ? "55"
                                          : "65";

            var cfopSelecionada = (short)(((ICollection<fiscal_cfop>)cfopComboBox.ItemsSource).Count(p => p.codi_cfop == 0) > 0 ? ((ItemCaixaCombinacao)cfopComboBox.SelectedItem).codigo : 0);

            var relacionamentoSelecionado = (short)(((ICollection<Titanium.geral_relacionamento>)relacionamentoComboBox.ItemsSource).Count(p => p.codi_relacionamento == 0) > 0 ? ((ItemCaixaCombinacao)relacionamentoComboBox.SelectedItem).codigo : 0);

            DateTime.TryParse(dataInicialTextBox.Text, out DateTime dataInicial);
            System.DateTime.TryParse(dataFinalTextBox.Text, out DateTime dataFinal);

            string ocorrenciasItens = ocorrenciasTextBox.Text;

            int.TryParse(produtoComboBox.SelectedValue.ToString(), out var produtoSelecionado);

            var geradorRelatorio = this;

            DoWorkEventHandler chamaRelatorio = delegate(object o, DoWorkEventArgs args)
            {
                geradorRelatorio.TarefaAtualModificada += delegate
                {
                    RelatorioWorker.ReportProgress(geradorRelatorio.PercentualProgresso, geradorRelatorio.TarefaAtual);
                    if (!RelatorioWorker.CancellationPending) return;
                    args.Cancel = true;
                    OperacaoAsyncCancelada = true;
                };

                var retorno = geradorRelatorio.CarregaDadosRelatorio(dataInicial, dataFinal, situacaoSelecionada, entradaOuSaida,
                                                tipoEmissaoEntrada, modeloNfSaida, cfopSelecionada, relacionamentoSelecionado, ocorrenciasItens, produtoSelecionado);
                if (retorno == "Sucesso")
                    args.Result = true;
                else
                {
                    args.Result = geradorRelatorio.ErroOcorrido == null ? retorno : geradorRelatorio.ErroOcorrido;
                    geradorRelatorio.GeracaoRptEmAndamento = false;
                }
            };

            RunWorkerCompletedEventHandler executarAposGerarRelatorio = delegate(object o, RunWorkerCompletedEventArgs args)
            {
                if (args.Cancelled)
                    return;

                if (args.Result is Exception)
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
                    return;
                }
                if (args.Result is bool)
                {
                    if (!ListaNFiscais.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelha, 0);
                        return;
                    }

                    //I. Informa os recordsets que serao utilizados no relatorio
                    classeRelatorio.Database.Tables[0].SetDataSource(ListaNFiscais);
                    relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(ListaUnidadesDeMedida);

                    //II. Atribui os parametros solicitados no REPORT
                    relatorio.Parametros.Clear();
                    string filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
                    filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
                    filtroRelatorio = filtroRelatorio + " - Situação NF:" + situacaoSelecionada;
                    if (entradaOuSaida == "*")
                    {
                        filtroRelatorio += "\nENTRADA e SAÍDAS - ";
                        filtroRelatorio += tipoEmissaoEntrada == "*" ? "Emissão Própria e de Terceiros" : tipoEmissaoEntrada == "T" ? "Somente Emissão de Terceiros" : "Somente Emissão Própria";
                        filtroRelatorio += " / ";
                        filtroRelatorio += modeloNfSaida == "*" ? "NFe + NFCe" : modeloNfSaida == "65" ? "Somente NFCe" : "Somente NFe";
                    }
                    else
                    {
                        filtroRelatorio = filtroRelatorio + "\n" + (entradaOuSaida == "E" ? "ENTRADA - " + (tipoEmissaoEntrada == "*" ? "Emissão Própria e de Terceiros" : tipoEmissaoEntrada == "T" ? "Somente Emissão de Terceiros" : "Somente Emissão Própria") : "SAÍDA - " + (modeloNfSaida == "*" ? "NFe + NFCe" : modeloNfSaida == "65" ? "Somente NFCe" : "Somente NFe"));
                    }
                    filtroRelatorio = filtroRelatorio + " - CFOP:" + cfopComboBox.Text;
                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

                    relatorio.DefineParametro("entradaOuSaida", entradaOuSaida == "E" ? "ENTRADA" : "SAÍDA");

                    relatorio.DefineParametro("totalizaPorUnidadeMedida", TotalizaPorUnidadeMedida);

                    //III. Indica que o relatorio acessara SQLs locais dentro do RPT
                    relatorio.FonteDeDadosLocal = (true);

                    //IV. Abre um Relatorio Report
                    new Report(relatorio, true);


                    progressoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (args.Result is string)
                {
                    MessageBox.Show(args.Result.ToString());
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);

                }
                GerenciadorMemoria.LimpaLixo();

            };

            ExecutarAcaoAsyncWindow(chamaRelatorio, executarAposGerarRelatorio);
        }

        private void cfopPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Type comboBoxItemType = null;
            if (TipoCfopEntradaSaida == "E")
                comboBoxItemType = typeof(CfopEntradaItem);
            else
                comboBoxItemType = typeof(CfopSaidaItem);

            var cfop = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopComboBox,
                    TipoComboBoxItem = comboBoxItemType
                },
                Filtro = p => (p as fiscal_cfop).tipo_entrada_saida == TipoCfopEntradaSaida
            };
            cfop.ListaBaseTela.AtualizaLista();
            new Popup(cfop, GetWindow(this)).ShowDialog();

        }

        private void operacaoEntradaRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (cfopComboBox == null) return;
            nfEntradaStackPanel.Visibility = Visibility.Visible;
            nfSaidaStackPanel.Visibility = Visibility.Hidden;

            List<ItemCaixaCombinacao> cfopItens = new CfopEntradaItem().ListaItens;
            cfopItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            cfopComboBox.ItemsSource = cfopItens;

            cfopComboBox.SelectedIndex = 0;
            fornecedorClienteLabel.Content = "Fornecedor / Emitente";
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            relacionamentoComboBox.SelectedIndex = 0;


        }

        private void operacaoSaidaRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (cfopComboBox == null) return;
            nfEntradaStackPanel.Visibility = Visibility.Hidden;
            nfSaidaStackPanel.Visibility = Visibility.Visible;

            List<ItemCaixaCombinacao> cfopItens = new CfopSaidaItem().ListaItens;
            cfopItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            cfopComboBox.ItemsSource = cfopItens;
            cfopComboBox.SelectedIndex = 0;
            fornecedorClienteLabel.Content = "Cliente / Destinatário";
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            relacionamentoComboBox.SelectedIndex = 0;
        }

        private void operacaoTodasRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            nfSaidaStackPanel.Visibility =
                nfEntradaStackPanel.Visibility = Visibility.Visible;
        }

        private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int codigoProduto;
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null) return;
            int.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);

            if (codigoProduto <= 0) return;
            using (var ralritorEntidades = new RalritorEntidades(Login.ConexaoStringRalritor))
                produtoTextBox.Text =
                    ralritorEntidades.ralritor_produto.First(p => p.codi_produto == codigoProduto).codi_barras.ToString();
        }
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {

            var listaProduto = new ListaProduto(null, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.LstProdutos, TipoPermissao.PesquisaRapida)
                }
            };
            ListaProduto.TipoProdutoMercadoria = "*";

            new Popup(listaProduto, GetWindow(this)).ShowDialog();
            var produtoAtual = produtoComboBox.SelectedValue;

            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "*", "TODOS").ListaItens;
            produtoComboBox.SelectedValue = produtoAtual;
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (ValidarProduto()) return;
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Código de Produto não localizado ou Inativo.", CorFundo.Vermelha, 0);
        }

        private bool ValidarProduto()
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.SelectedIndex = 0;
                return true;
            }

            long codigoBarras = 0;


            long.TryParse(produtoTextBox.Text, out codigoBarras);

            using (var ralritor = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var produtoConsultado = ralritor.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);
                if (produtoConsultado == null) return false;

                produtoComboBox.Text = produtoConsultado.nome_produto;
            }
            return true;
        }
        
    }
}
