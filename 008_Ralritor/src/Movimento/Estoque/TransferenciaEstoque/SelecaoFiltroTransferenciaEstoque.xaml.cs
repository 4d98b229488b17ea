/*
 * A filter window that collects a date range and a stock origin for listing stock transfers. Its
 * properties read and write static fields, so the chosen values are shared by all instances and
 * outlive the window. Filtro builds a predicate from the current values each time it is read.
 * Confirming parses both date boxes, sets SelecionadoComSucesso, raises SelecaoSucesso and hides
 * the window, while cancelling only clears the flag and hides it.
 */
#region

using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Windows;
using System.Windows.Input;
using Gourmet;
using Titanium;
using Titanium.Controles;
using Ralritor.Utilitarios;

#endregion

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    public partial class SelecaoFiltroTransferenciaEstoque : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static backing storage for the properties below; confirmarButton_Click also writes these
        /// directly.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static string EstoqueBalcaoDepositoAtual;

        public RalritorEntidades Contexto;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public string EstoqueBalcaoDeposito
        {
            get => EstoqueBalcaoDepositoAtual;
            set
            {
                EstoqueBalcaoDepositoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(EstoqueBalcaoDeposito)));
            }
        }

        /// <summary>
        /// The empty delegate lets the setters invoke PropertyChanged without a null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// An origin of "T" accepts every origin, and both date bounds are inclusive. For example,
        /// with a range of 01/03 to 31/03, a transfer dated 31/03 00:00 passes. Each object passed
        /// in must be a ralritor_transferencia_estoque for the casts to succeed.
        /// </summary>
        public Func<object, bool> Filtro =>
            p => (EstoqueBalcaoDeposito == "T" ||
                    ((ralritor_transferencia_estoque)p).esto_origem == EstoqueBalcaoDeposito)
                 && ((ralritor_transferencia_estoque)p).data_transferencia >= DataInicial
                 && ((ralritor_transferencia_estoque)p).data_transferencia <= DataFinal;

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso = delegate { };

        public SelecaoFiltroTransferenciaEstoque(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // Clears any cursor override so the normal cursor shows while the window is open.
            Mouse.OverrideCursor = null;
            DataContext = this;

            InitializeComponent();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;

                // Escape behaves like the cancel button and F9 like the confirm button, and both
                // keys are marked handled.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity when the window actually closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Antes de validar, atribui as novas propriedades aos objetos principais
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                // TryParse has already written into the static field, bypassing the setter, so no
                // PropertyChanged is raised. On failure the field holds DateTime.MinValue.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Inicial informada é inválida");

                dataInicialTextBox.Focus();

                return;
            }

            // The final date is only parsed once the initial date is valid.
            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data Final informada é inválida");

                dataFinalTextBox.Focus();

                return;
            }

            SelecionadoComSucesso = true;
            // Subscribers are notified with a null sender and null arguments.
            SelecaoSucesso(null, null);

            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            balcaoDepositoComboBox.ItemsSource = new EstoqueBalcaoDepositoItem("TODOS").ListaItens;
            balcaoDepositoComboBox.SelectedIndex = 2;
        }
    }
}
