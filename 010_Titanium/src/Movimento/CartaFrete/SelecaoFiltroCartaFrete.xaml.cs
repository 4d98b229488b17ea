using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;

namespace Titanium.Movimento.CartaFrete
{
    /// <summary>
    /// Período das cartas frete listadas. As datas são estáticas: a ListaCartaFrete as lê ao montar a
    /// coleção e elas valem de uma abertura para a outra; por isso o Filtro aceita todas.
    /// </summary>
    public partial class SelecaoFiltroCartaFrete : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<object, bool> Filtro
        {
            get { return p => true; }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroCartaFrete()
        {
            Mouse.OverrideCursor = null;
            InitializeComponent();
            DataContext = this;
            Activated += (sender, args) => dataInicialTextBox.Focus();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Inicial Inválida:" + dataInicialTextBox.Text + ".", CorFundo.VERMELHO);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Final Inválida:" + dataFinalTextBox.Text + ".", CorFundo.VERMELHO);
                dataFinalTextBox.Focus();
                return;
            }
            if (dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.AMARELO);
                dataInicialTextBox.Focus();
                return;
            }
            DataInicial = dataInicial;
            DataFinal = dataFinal;

            SelecionadoComSucesso = true;
            if (SelecaoSucesso != null)
                SelecaoSucesso(null, null);
            Hide();
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        private void SelecaoFiltroCartaFrete_PreviewKeyDown(object sender, KeyEventArgs e)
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

        private void SelecaoFiltroCartaFrete_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
