/*
 * A WPF dialog that collects a zeroing date and brand, department, section, group, product and
 * stock-sign filters, then runs GerenciadorEstoqueProdutos.ZeraEstoqueBalcao on a
 * BackgroundWorker. Progress from the manager is sent to this window's labels and progress bar,
 * and the outcome decides whether the window closes or shows an error. The dialog dims its Owner
 * while open and restores it on close or cancel. Several handlers use Owner directly, and some
 * cast it to Principal, so the window must be shown with such an owner set.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash;
using Cash.Utilitarios;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Movimento.Estoque.Zeramento
{
    public partial class JanelaZeraEstoque : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static, so every instance of this window reads and writes the same product code through
        /// CodigoProduto.
        /// </summary>
        public static int ProdutoAtual { get; set; }
        public int CodigoProduto
        {
            get => ProdutoAtual;
            set {
                ProdutoAtual = value;
                // The window is its own DataContext, so this notification refreshes any binding on
                // CodigoProduto.
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoProduto"));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A code of 0 lets every item through. With CodigoProduto 15, only ItemEstoqueProduto
        /// items whose codigoProduto is 15 pass.
        /// </summary>
        public Func<object, bool> Filtro => p => CodigoProduto == 0 || (p as ItemEstoqueProduto).codigoProduto == CodigoProduto;

        /// <summary>
        /// Set to true once confirmation passes date validation, and reset to false by cancel.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; } = false;
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Kept as a field so cancel can check IsBusy and request cancellation of the running
        /// zeroing.
        /// </summary>
        public BackgroundWorker EstoqueWorker;
        public RalritorEntidades Contexto;

        public JanelaZeraEstoque()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            InitializeComponent();
            progressoStackPanel.Visibility = Visibility.Collapsed;
            dataZeramentoTextBox.Text = DateTime.Today.ToShortDateString();

            //Setando a ComboBox de Marcas...
            marcaFabricanteComboBox.ItemsSource = new MarcasFabricantesItem(p => p.codi_marca_fabricante > 0, "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;

            //Setando a ComboBox de departamentos...
            departamentoComboBox.ItemsSource = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;

            //Setando a ComboBox de seção...
            secaoProdutoComboBox.ItemsSource = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, "TODAS").ListaItens;
            secaoProdutoComboBox.SelectedIndex = 0;

            //Setando a ComboBox de grupo de produtos...
            grupoProdutoComboBox.ItemsSource = new GrupoProdutoItem(p => p.codi_grupo_produto > 0, "TODOS").ListaItens;
            grupoProdutoComboBox.SelectedIndex = 0;

            // The product list leaves out products whose tipo_produto is "S".
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "S", "TODOS", true, false).ListaItens;
            produtoComboBox.SelectedIndex = 0;

            dataZeramentoTextBox.Focus();
        }
        /// <summary>
        /// Escape routes to cancel and F9 to confirm. Both handlers ignore their arguments, so
        /// passing nulls is enough.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Cancela a operação...
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            // Confirmation is asked only while the worker is running. If the answer is Sim,
            // cancellation is requested and the owner status is cleared. The window closes
            // whatever the answer.
            SelecionadoComSucesso = false;
            if (EstoqueWorker != null && EstoqueWorker.IsBusy)
                if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, Deseja CANCELAR o Zeramento") == BotaoSelecao.Sim) {
                    EstoqueWorker.CancelAsync();
                    ((Principal)Owner).StatusAtual = "";
                }
            Owner.Opacity = 1;
            Close();
        }
        /// <summary>
        /// Restores the owner's opacity on any close path, but only when an owner exists.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Cria as variáveis de Seleção...
            DateTime dataZeramento;
            // Unparsable dates and dates after today are rejected, while today itself is accepted.
            if (!DateTime.TryParse(dataZeramentoTextBox.Text, out dataZeramento) || dataZeramento > DateTime.Today)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data informada é inválida.");
                dataZeramentoTextBox.Focus();
                return;
            }
            // Each combo's SelectedValue is parsed as an int from its text form, including the
            // leading "all" entries.
            int codigoProdutoSelecionado = int.Parse(produtoComboBox.SelectedValue.ToString()),
                codigoMarcaSelecionada = int.Parse(marcaFabricanteComboBox.SelectedValue.ToString()),
                codigoDepartamentoSelecionado = int.Parse(departamentoComboBox.SelectedValue.ToString()),
                codigoGrupoSelecionado = int.Parse(grupoProdutoComboBox.SelectedValue.ToString()),
                codigoSecaoSelecionada = int.Parse(secaoProdutoComboBox.SelectedValue.ToString());
            // Maps the radio buttons to "T" (all) or "N" (negative), and falls back to "P" when
            // neither is checked.
            string estoquePositivoOuNegativo = filtroTodosRadioButton.IsChecked.EhVerdadeiro() ? "T"
                : filtroNegativoRadioButton.IsChecked.EhVerdadeiro() ? "N" : "P";

            SelecionadoComSucesso = true;


            Owner.Opacity = 0.3;
            progressoStackPanel.Visibility = Visibility.Visible;
            DateTime horaInicio = DateTime.Now;
            GerenciadorEstoqueProdutos gerenciadorEstoque = new GerenciadorEstoqueProdutos();
            // The worker is stored both locally, where the closures below capture it, and in
            // EstoqueWorker, where cancel can reach it.
            BackgroundWorker estoqueWorker = EstoqueWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            estoqueWorker.DoWork += delegate (object o, DoWorkEventArgs args)
            {
                // Subscribes inside DoWork so each task change raised during the zeroing goes
                // through ReportProgress, which runs ProgressChanged on the UI thread.
                gerenciadorEstoque.TarefaAtualModificada += delegate
                {
                    estoqueWorker.ReportProgress(gerenciadorEstoque.PercentualProgresso, gerenciadorEstoque.TarefaAtual);
                };

                string resultado = gerenciadorEstoque.ZeraEstoqueBalcao(dataZeramento, estoquePositivoOuNegativo,
                    codigoMarcaSelecionada, codigoDepartamentoSelecionado, codigoGrupoSelecionado, codigoSecaoSelecionada,
                    codigoProdutoSelecionado);
                // Only the exact string "Sucesso" counts as success and yields a bool result.
                // Otherwise the result is the manager's ErroOcorrido when non-null, or else the
                // returned message, and ReprocessaEmAndamento is cleared.
                if (resultado == "Sucesso")
                    args.Result = true;
                else
                {
                    args.Result = (object)gerenciadorEstoque.ErroOcorrido ?? resultado;
                    gerenciadorEstoque.ReprocessaEmAndamento = false;
                }
            };
            estoqueWorker.ProgressChanged += delegate (object o, ProgressChangedEventArgs args)
            {
                ((Principal)Owner).StatusAtual = "Zerando Estoques em segundo plano...";
                // UserState is split on '|': the part before it becomes the status and the part
                // after it the elapsed time. For example, "Zerando|00:01:05" shows "Zerando" and
                // "00:01:05".
                statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
                tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
                progressoLabel.Content = args.ProgressPercentage + "%";
                progressoProgressBar.Value = args.ProgressPercentage;
            };
            estoqueWorker.RunWorkerCompleted += delegate (object o, RunWorkerCompletedEventArgs args)
            {
                ((Principal)Owner).StatusAtual = "";
                // An exception thrown in DoWork, or one passed back as the result, opens the error
                // dialog. A bool means success: the panel is hidden, the time since horaInicio is
                // shown and the window closes. A string is shown in red and leaves the window
                // open, so the user can retry.
                if (args.Error != null || args.Result is Exception)
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Zerar o Estoque.", null, args.Error ?? (Exception)args.Result);
                else if (args.Result is bool)
                {
                    progressoStackPanel.Visibility = Visibility.Collapsed;
                    MensagemAlerta.ExibeTempoDecorrido(horaInicio);
                    Close();
                }
                else if (args.Result is string)
                {
                    MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Vermelho);
                }
                else
                {
                    ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao Zerar o Estoque.", null, (Exception)args.Result);
                }
                // Runs after every outcome branch.
                GerenciadorMemoria.LimpaLixo();
            };
            estoqueWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Runs on every activation, so the owner returns to 0.5 opacity here even after confirm
        /// set it to 0.3.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = 0.5;
            dataZeramentoTextBox.Focus();
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!ValidarProduto())
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Código de Barras não  localizado ou Inativo.");
        }

        /// <summary>
        /// An empty, unparsable or zero entry counts as valid, because it means no product.
        /// Otherwise the text is rewritten as the parsed number, so "00789" becomes "789". The
        /// product is then looked up by barcode, limited to the logged company when
        /// SeparaProdutoPorEmpresa is on, and its name is put in produtoComboBox.
        /// </summary>
        private bool ValidarProduto()
        {
            double.TryParse(produtoTextBox.Text, out double codiBarrasSemZero);
            if (codiBarrasSemZero == 0) return true;
            produtoTextBox.Text = codiBarrasSemZero == 0 ? "" : codiBarrasSemZero.ToString();
            // Truncating to 13 characters changes only the displayed text. The query below still
            // uses the full parsed value.
            if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codiBarrasSemZero.ToString().Substring(0, 13);
            string texto = produtoTextBox.Text.Trim();
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero && (!Login.SeparaProdutoPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));
            if (produto == null) return false;
            produtoComboBox.Text = produto.nome_produto;
            return true;
        }

        /// <summary>
        /// Opens the product list as a popup that writes its choice back into produtoComboBox. The
        /// view button is hidden for users without view permission on the product register.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            ListaProduto tela = new ListaProduto(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            ListaProduto.TipoProdutoMercadoria = "*";
            new Popup(tela, GetWindow(this)).ShowDialog();
            // The value is captured after the popup closes, so the popup's choice survives the
            // reload of the product list.
            var produtoAnterior = produtoComboBox.SelectedValue;
            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "S", "TODOS", true, false).ListaItens;
            produtoComboBox.SelectedValue = produtoAnterior;
        }

    }
}
