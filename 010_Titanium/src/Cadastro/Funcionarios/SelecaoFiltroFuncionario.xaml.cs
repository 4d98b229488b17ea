/*
 * A filter dialog lets the user pick an employee status and a cost centre. The chosen values are
 * stored in static properties, so they outlive this window instance and other code can read them.
 * The constructor fills both combo boxes. Escape and F9 act as cancel and confirm. Confirming sets
 * a success flag, raises the selection event and hides the window instead of closing it, so it can
 * be shown again.
 */
using System;
using System.Windows;
using System.ComponentModel;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Windows.Input;
using System.Collections.Generic;

namespace Titanium.Cadastro.Funcionarios
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroFuncionario.xaml
    /// </summary>
    public partial class SelecaoFiltroFuncionario : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// These are static, so every instance of this window reads and writes one shared
        /// selection, and the values persist after the window is hidden.
        /// </summary>
        public static short CentroDeCustosAtual { get; set; }
        public static string StatusAtual { get; set; }

        public TitaniumEntidades Contexto;

        /// <summary>
        /// Código do centro de custos selecionado.
        /// </summary>
        public short CodigoCentroDeCustos
        {
            get
            {
                return CentroDeCustosAtual;
            }
            set
            {
                CentroDeCustosAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoMarcaFabrincante"));
            }
        }

        public string StatusFuncionario
        {
            get
            {
                return StatusAtual;
            }
            set
            {
                StatusAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("StatusFuncionario"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// The predicate accepts any object, so this window excludes no rows.
        /// </summary>
        public Func<object, bool> Filtro { get { return new Func<object, bool>(p => true); } }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroFuncionario(TitaniumEntidades contexto)
        {
            // Clears any cursor override, so the window shows the normal pointer.
            Mouse.OverrideCursor = null;

            // Set before InitializeComponent so the XAML bindings resolve against this window from
            // the start.
            this.DataContext = this;
            Contexto = contexto;

            InitializeComponent();

            (statusFuncionarioComboBox.ItemsSource as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            (statusFuncionarioComboBox.ItemsSource as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao("N", 0, "NÃO DESLIGADOS"));
            statusFuncionarioComboBox.SelectedIndex = 0;

            //Campo com a lista de centro de custos.
            centroDeCustosComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo > 0, "TODOS").ListaItens;
            centroDeCustosComboBox.SelectedIndex = 0;

            // Runs on every activation, so reshowing the hidden window puts focus back in the
            // cost-centre box.
            Activated += (sender, args) => { centroDeCustosComboBox.Focus(); };
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Passing nulls works because neither click handler reads its arguments.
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
            // Hide keeps the instance and its selections, so the caller can still read the success
            // flag.
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1.0;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before the event, so handlers already see a successful selection.
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            this.Hide();
        }

    }
}
