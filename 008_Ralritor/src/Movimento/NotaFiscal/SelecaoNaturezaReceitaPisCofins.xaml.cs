namespace Ralritor.Movimento.NotaFiscal {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    
    
    public partial class SelecaoNaturezaReceitaPisCofins : System.Windows.Window, System.ComponentModel.INotifyPropertyChanged {
        
        public RalritorEntidades Contexto;
        
        public static short NaturezaReceitaAtual;
        
        public static short CodigoCstSaidaAtual;
        
        public static System.DateTime DataInicialAtual;
        
        public static System.DateTime DataFinalAtual;
        
        public static int CodigoProdutoAtual;
        
        public static System.ComponentModel.BackgroundWorker AplicaAlteracaoWorker;
        
        public static bool OperacaoAsyncCancelada;
        
        public static System.Exception ErroOcorrido;
        
        public static int PercentualProgresso;
        
        public static System.DateTime HoraInicio;
        
        public static string tarefaAtual;
        
        public short CodigoNaturezaReceita {
            get {
                return NaturezaReceitaAtual;
            }
            set {
                NaturezaReceitaAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoNaturezaReceita"));
            }
        }
        
        public short CodigoCstSaida {
            get {
                return CodigoCstSaidaAtual;
            }
            set {
                CodigoCstSaidaAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoCstSaida"));
            }
        }
        
        public System.DateTime DataInicial {
            get {
                return DataInicialAtual;
            }
            set {
                DataInicialAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataInicial"));
            }
        }
        
        public System.DateTime DataFinal {
            get {
                return DataFinalAtual;
            }
            set {
                DataFinalAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataFinal"));
            }
        }
        
        public int CodigoProduto {
            get {
                return CodigoProdutoAtual;
            }
            set {
                CodigoProdutoAtual = value;
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoProduto"));
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public static string TarefaAtual {
            get {
                return tarefaAtual;
            }
            set {
                tarefaAtual = value;
                TarefaAtualModificada(null, null);
            }
        }
        
        public static event System.EventHandler TarefaAtualModificada;
        
        public SelecaoNaturezaReceitaPisCofins(RalritorEntidades contexto) {
            System.Windows.Input.Mouse.OverrideCursor = null;
            this.DataContext = this;
            Contexto = contexto;
            InitializeComponent();
            progressoStackPanel.Visibility = System.Windows.Visibility.Hidden;
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            carregaListaNaturezaReceita();
        }
        
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            if ((e.Key == System.Windows.Input.Key.Escape)) {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else {
                if ((e.Key == System.Windows.Input.Key.F9)) {
                    aplicarButton_Click(null, null);
                    e.Handled = true;
                }
            }
        }
        
        private void produtoComboBox_GotFocus(object sender, System.Windows.RoutedEventArgs e) {
            if (labelInserirItem.Content.ToString().Contains("Carregando")) {
                produtoComboBox.ItemsSource = new Ralritor.Utilitarios.ProdutoItem(p => (p.tipo_produto != "S"), "", true, false).ListaItens;
            }
            labelInserirItem.Content = "Selecione os campos para filtrar...";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Olive;
            labelInserirItem.Background = System.Windows.Media.Brushes.Transparent;
        }
        
        private void dataInicialTextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e) {
            labelInserirItem.Content = "Selecione os campos para filtrar...";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Olive;
            labelInserirItem.Background = System.Windows.Media.Brushes.Transparent;
        }
        
        private void carregarProdutosButton_OnClick(object sender, System.Windows.RoutedEventArgs e) {
            labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Yellow;
            labelInserirItem.Background = System.Windows.Media.Brushes.Red;
            produtoComboBox.Focusable = true;
            produtoComboBox.Focus();
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
        }
        
        private void produtoButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            Ralritor.Cadastro.Produto.ListaProduto tela = new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "");
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = this.produtoComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem);
            tela.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, Titanium.TipoPermissao.Visualizar);
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
            Titanium.Controles.Popup popup = new Titanium.Controles.Popup(tela, Window.GetWindow(this));
            popup.ShowDialog();
            object produtoRetorno = produtoComboBox.SelectedValue;
            this.produtoComboBox.ItemsSource = new Ralritor.Utilitarios.ProdutoItem(p => (p.tipo_produto != "S"), "TODOS", true, false).ListaItens;
            this.produtoComboBox.SelectedValue = produtoRetorno;
        }
        
        private void cancelarButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            Close();
        }
        
        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
            if ((Owner != null)) {
                Owner.Opacity = 1;
            }
        }
        
        private void aplicarButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            int lanctosAlterados;
            if (((this.naturezaReceitaComboBox.SelectedIndex < 0) 
                        || (this.CodigoNaturezaReceita == 0))) {
                Titanium.Controles.MensagemAlerta.Exibe((Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione a Natureza da Receita para aplicar ao produto selecionado."), Titanium.Controles.CorFundo.Dourado);
                naturezaReceitaComboBox.Focus();
            }
            else {
                if (((this.ValidarProduto() == false) 
                            || (this.CodigoProduto == 0))) {
                    Titanium.Controles.MensagemAlerta.Exibe((Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione o Produto para ajustar."), Titanium.Controles.CorFundo.Dourado);
                    produtoTextBox.Focus();
                }
                else {
                    if (((DataFinal < DataInicial) 
                                || (DataInicial == System.DateTime.MinValue))) {
                        Titanium.Controles.MensagemAlerta.Exibe((Titanium.Login.UsuarioRegistrado.nome_usuario + ", Período Inválido."), Titanium.Controles.CorFundo.Dourado);
                        dataInicialTextBox.Focus();
                    }
                    else {
                        Contexto.CommandTimeout = 480;
                        HoraInicio = System.DateTime.Now;
                        progressoStackPanel.Visibility = System.Windows.Visibility.Visible;
                        lanctosAlterados = 0;
                        AplicaAlteracaoWorker = new System.ComponentModel.BackgroundWorker();
                        AplicaAlteracaoWorker.WorkerReportsProgress = true;
                        AplicaAlteracaoWorker.WorkerSupportsCancellation = true;
                        AplicaAlteracaoWorker.DoWork += delegate(object o, System.ComponentModel.DoWorkEventArgs args) {
                            TarefaAtualModificada += delegate(System.Object o, System.EventArgs args) {
                                AplicaAlteracaoWorker.ReportProgress(0, TarefaAtual);
                            };
                            TarefaAtual = ((((("Agrupando NFs de Saídas emitidas de " + DataInicial.ToShortDateString()) 
                                        + (" a " + (($"{DataFinal.ToShortDateString()}")
                                        + "...|"))))));
                            System.Collections.Generic.List<Ralritor.fiscal_nfe_item> itens = Contexto.fiscal_nfe_item.Where(p => ((((p.fiscal_nfe.ide_dEmi >= ((System.DateTime?)(DataInicial))) 
                                                    && (p.fiscal_nfe.ide_dEmi <= ((System.DateTime?)(DataFinal)))) 
                                                    && (p.codi_produto == ((int?)(CodigoProduto)))) 
                                                    && (p.fiscal_nfe.tipo_nfe_entrada_saida == "S"))).ToList();
                            foreach (Ralritor.fiscal_nfe_item item in itens) {
                                item.codi_natureza_receita_pis_cofins = ((short?)(CodigoNaturezaReceita));
                                item.codi_cst_pis = ((short?)(CodigoCstSaida));
                                item.codi_cst_cofins = ((short?)(CodigoCstSaida));
                            }
                            Contexto.SaveChanges();
                            lanctosAlterados = itens.Count;
                            args.Result = true;
                        };
                        AplicaAlteracaoWorker.ProgressChanged += delegate(object o, System.ComponentModel.ProgressChangedEventArgs args) {
                            statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                            tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                        };
                        AplicaAlteracaoWorker.RunWorkerCompleted += delegate(object o, System.ComponentModel.RunWorkerCompletedEventArgs args) {
                            progressoStackPanel.Visibility = System.Windows.Visibility.Hidden;
                            this.IsEnabled = true;
                            if (((args.Error == null) && (args.Result is bool))) {
                                Titanium.Controles.MensagemAlerta.Exibe((Titanium.Login.UsuarioRegistrado.nome_usuario + (", alteração Aplicada a " 
                                                + (((lanctosAlterados + " itens."))))), Titanium.Controles.CorFundo.Azul);
                                produtoTextBox.Focus();
                            }
                            else {
                                Titanium.Utilitarios.ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao efetuar a cópia de segurança.", null, args.Error);
                                (this.Owner as Titanium.Principal).StatusAtual = "";
                            }
                            AplicaAlteracaoWorker.Dispose();
                        };
                        System.Windows.Input.Keyboard.ClearFocus();
                        this.IsEnabled = false;
                        AplicaAlteracaoWorker.RunWorkerAsync();
                    }
                }
            }
        }
        
        private void Window_Activated(object sender, System.EventArgs e) {
            if ((Owner != null)) {
                Owner.Opacity = 0.7D;
            }
            produtoTextBox.Focus();
        }
        
        private void naturezaReceitaButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins.ListaNaturezaReceitaPisCofins tela = new Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins.ListaNaturezaReceitaPisCofins(Contexto);
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = naturezaReceitaComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.NaturezaReceitaPisCofinsItem);
            Titanium.Controles.Popup popup = new Titanium.Controles.Popup(tela, Window.GetWindow(this));
            popup.ShowDialog();
            carregaListaNaturezaReceita();
        }
        
        private void carregaListaNaturezaReceita() {
            short codigoNaturezaReceita;
            System.Collections.Generic.List<Titanium.Controles.ItemCaixaCombinacao> items;
            if ((CodigoCstSaidaAtual == 0)) {
                return;
            }
            Ralritor.fiscal_st_pis_cofins cstPisCofinsSelecionado = Contexto.fiscal_st_pis_cofins.FirstOrDefault(p => (p.codi_st_pis_cofins == CodigoCstSaidaAtual));
            codigoNaturezaReceita = 0;
            if ((this.naturezaReceitaComboBox.SelectedValue != null)) {
                short.TryParse(this.naturezaReceitaComboBox.SelectedValue.ToString(), out codigoNaturezaReceita);
            }
            items = new Ralritor.Utilitarios.NaturezaReceitaPisCofinsItem(p => (p.fiscal_st_pis_cofins.codi_situacao_tributaria == cstPisCofinsSelecionado.codi_situacao_tributaria), "").ListaItens;
            this.naturezaReceitaComboBox.ItemsSource = items;
            this.naturezaReceitaComboBox.SelectedValue = codigoNaturezaReceita;
        }
        
        private void ComboBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e) {
            carregaListaNaturezaReceita();
        }
        
        private void produtoTextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e) {
            bool localizou = ValidarProduto();
            if (((e.NewFocus == this.produtoComboBox) 
                        || (e.NewFocus == this.confirmarButton))) {
                if ((localizou == false)) {
                    Titanium.Controles.MensagemAlerta.Exibe((Titanium.Login.UsuarioRegistrado.nome_usuario + ", Código de Barras não  localizado ou Inativo."), Titanium.Controles.CorFundo.Dourado);
                }
            }
        }
        
        private bool ValidarProduto() {
            long codiBarrasSemZero;
            Ralritor.ralritor_produto produtoSelecionado;
            long.TryParse(this.produtoTextBox.Text, out codiBarrasSemZero);
            if ((codiBarrasSemZero == 0)) {
                this.CodigoProduto = 0;
                return true;
            }
            this.produtoTextBox.Text = ((codiBarrasSemZero == 0) ? "" : codiBarrasSemZero.ToString());
            if ((this.produtoTextBox.Text.Length > 13)) {
                this.produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);
            }
            produtoSelecionado = Contexto.ralritor_produto.FirstOrDefault(p => (p.codi_barras == codiBarrasSemZero));
            if ((produtoSelecionado == null)) {
                return false;
            }
            this.produtoComboBox.Text = produtoSelecionado.nome_produto;
            this.CodigoProduto = produtoSelecionado.codi_produto;
            return true;
        }
        
        private void produtoComboBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e) {
            if ((e.NewFocus is Titanium.Controles.TitaniumButton)) {
                this.dataInicialTextBox.Focus();
            }
        }
    }
}
