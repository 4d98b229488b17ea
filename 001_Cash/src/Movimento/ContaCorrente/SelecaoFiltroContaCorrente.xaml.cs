using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Cash.Movimento.ContaCorrente
{
    /// <summary>
    /// The filter of the bank and cash movement list: one account and a period. The choice is
    /// static, so a new entry of the detail screen takes the filtered account, and its date must
    /// lie within the filtered period.
    /// </summary>
    public partial class SelecaoFiltroContaCorrente : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public static short BancoCaixaAtual;
        public static DateTime DataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        public static DateTime DataFinalAtual = DateTime.Today;

        public SelecaoFiltroContaCorrente()
        {
            Mouse.OverrideCursor = null;
            InitializeComponent();
            var contas = GerenciadorContaCorrente.BancosCaixasPermitidos("BC");
            bancoCaixaComboBox.ItemsSource = contas;
            if (BancoCaixaAtual == 0 && contas.Any())
                BancoCaixaAtual = contas[0].chaveNumerica;
            bancoCaixaComboBox.SelectedValue = BancoCaixaAtual;
            Activated += (sender, args) => { bancoCaixaComboBox.Focus(); };
            DataContext = this;
        }

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The entries of the chosen account dated within the period, the whole final day included.</summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                {
                    var movimento = (cash_conta_corrente)p;
                    return movimento.codi_banco_caixa == BancoCaixaAtual &&
                           movimento.data_movimento >= DataInicialAtual && movimento.data_movimento < DataFinalAtual.AddDays(1);
                };
            }
        }

        public event EventHandler SelecaoSucesso;

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (bancoCaixaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Banco ou Caixa.", CorFundo.Amarela, 0);
                bancoCaixaComboBox.Focus();
                return;
            }

            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", data Inicial Inválida:" + dataInicialTextBox.Text + ".", CorFundo.Vermelha, 0);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", data Final Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Vermelha, 0);
                dataFinalTextBox.Focus();
                return;
            }
            if (dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.Amarela, 0);
                dataInicialTextBox.Focus();
                return;
            }

            BancoCaixaAtual = Convert.ToInt16(bancoCaixaComboBox.SelectedValue);
            DataInicial = dataInicial;
            DataFinal = dataFinal;
            SelecaoSucesso?.Invoke(null, null);
            Hide();
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoFiltroContaCorrente_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        private void SelecaoFiltroContaCorrente_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
