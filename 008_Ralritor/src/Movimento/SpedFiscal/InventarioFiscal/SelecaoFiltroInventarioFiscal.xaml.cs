/*
 * Collects the cutoff date for a fiscal inventory and resets the product type choice, then reports
 * a confirmed selection through SelecaoSucesso. The date is kept in a static field, so it survives
 * hiding and reopening the window and is shared by every instance. Confirming or cancelling hides
 * the window instead of closing it, and SelecionadoComSucesso tells the caller which one happened.
 * While the window is active the owner is dimmed to half opacity, and hiding or closing restores
 * it.
 */
using Ralritor.Cadastro.Produto;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroInventarioFiscal.xaml
    /// </summary>
    public partial class SelecaoFiltroInventarioFiscal : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Construtor

        public SelecaoFiltroInventarioFiscal()
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            Mouse.OverrideCursor = null;

            DataContext = this;

            // The context is created before InitializeComponent, so it already exists when the
            // XAML bindings first read this window.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            InitializeComponent();

            // Runs after InitializeComponent because it writes to dataFinalTextBox and
            // tipoProdutoComboBox, which are null before then.
            limpaFiltrosButton_Click(null, null);
        }

        #endregion

        #region Propriedades Bindáveis

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static backing field for DataFinal. confirmarButton_Click parses straight into it, which
        /// bypasses the setter and raises no PropertyChanged.
        /// </summary>
        public static DateTime DataFinalAtual;
        public DateTime DataFinal
        {
            get => DataFinalAtual;

            set
            {
                DataFinalAtual = value;

                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }
        public static string CategoriaProdutoAtual;

        public string CategoriaProduto
        {
            get { return CategoriaProdutoAtual; }
            set
            {
                CategoriaProdutoAtual = value;

                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CategoriaProduto)));
            }
        }

        /// <summary>
        /// Ignores its argument and accepts any item once a cutoff date has been set.
        /// </summary>
        public Func<object, bool> Filtro => p => DataFinal != DateTime.MinValue;

        #endregion

        #region Eventos

        public event EventHandler SelecaoSucesso;

        #endregion

        #region Propriedades

        public RalritorEntidades Contexto;

        private bool _selecionadoComSucesso;

        public bool SelecionadoComSucesso
        {
            get { return _selecionadoComSucesso; }
            private set { _selecionadoComSucesso = value; }
        }

        #endregion

        #region Eventos

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    cancelarButton_Click(null, null);
                    break;

                case Key.F9:
                    confirmarButton_Click(null, null);
                    e.Handled = true;
                    break;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            Owner.Opacity = 1;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // When parsing fails, the out argument sets DataFinalAtual to DateTime.MinValue.
            // Filtro then rejects everything until a valid date is entered or the filters are
            // cleared.
            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data informada é inválida.", (CorFundo)2, 0);
                dataFinalTextBox.Focus();
                return;
            }

            if (DataFinalAtual > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final não pode ser Data Futura.", (CorFundo)2, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // Only the last day of a month is accepted. For example, 28/02/2023 passes because
            // DaysInMonth(2023, 2) is 28, but 28/02/2024 fails because 2024 has 29 days in
            // February.
            if (DataFinalAtual.Day != DateTime.DaysInMonth(DataFinalAtual.Year, DataFinalAtual.Month))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Inventário deve ser feito no ÚLTIMO DIA DO MÊS.", (CorFundo)2, 0);
                dataFinalTextBox.Focus();
                return;
            }

            // The flag is set before the event is raised so that handlers can read it.
            SelecionadoComSucesso = true;

            SelecaoSucesso(null, null);

            Owner.Opacity = 1;
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // Keeps a date that was already chosen. Only an unset date gets a default: if today is
            // 10/03/2025, that default is 31/12/2024.
            DataFinal = DataFinal == DateTime.MinValue ? new DateTime((DateTime.Today.AddYears(-1)).Year, 12, 31) : DataFinal;
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            tipoProdutoComboBox.SelectedIndex = 0;

            dataFinalTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, so the owner is dimmed again whenever focus returns
            // to this window.
            Owner.Opacity = .5;

            dataFinalTextBox.Focus();
        }

        #endregion

        /// <summary>
        /// Shows a hint in labelInserirItem while the date box has focus.
        /// </summary>
        private void dataInicialTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            labelInserirItem.Content = "Selecione a Data do inventário para filtrar...";
            labelInserirItem.Foreground = System.Windows.Media.Brushes.Olive;
            labelInserirItem.Background = System.Windows.Media.Brushes.Transparent;
        }
    }
}
