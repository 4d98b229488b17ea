/*
 * Lets the user pick tire status, manufacturer brand and tire type filters in a window and exposes
 * them as a predicate over tire records. The three filter values live in static fields behind
 * notifying properties, so every instance reads and writes the same values and they persist after
 * the window is hidden. Confirming sets the success flag, raises SelecaoSucesso and hides the
 * window, while cancelling only clears the flag and hides it. The constructor and the clear
 * command rebuild the combo box lists from the database and reset each selection to its first
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.Pneus
{
    /// <summary>
    /// Lógica interna para SelecaoFiltroPneus.xaml
    /// </summary>
    public partial class SelecaoFiltroPneus : Window, INotifyPropertyChanged, IPesquisaComposta
    {

        /// <summary>
        /// Static, so the chosen status is shared by all instances of this window and survives
        /// after it is hidden.
        /// </summary>
        public static string StatusAtual;

        public static short MarcaFabricanteAtual;

        public static short TipoPneuAtual;


        public string StatusPneu
        {
            get => StatusAtual;
            set
            {
                StatusAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("StatusPneu"));                
            }
        }

        public short CodigoMarcaFabricante
        {
            get => MarcaFabricanteAtual;
            set
            {
                MarcaFabricanteAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoMarcaFabricante"));
            }
        }

        public short CodigoTipoPneu
        {
            get => TipoPneuAtual;
            set
            {
                TipoPneuAtual = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoTipoPneu"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A record passes only if every active filter matches; "T" for status and 0 for brand or
        /// type mean no filter. For example, status "T", brand 5 and type 0 accept any tire whose
        /// brand code is 5.
        /// </summary>
        public Func<object, bool> Filtro => p =>
        {
            if ((StatusPneu != "T" && (p as frota_pneu).stat_pneu != StatusPneu) ||
                ((CodigoMarcaFabricante != 0 && (p as frota_pneu).codi_marca_fabricante != CodigoMarcaFabricante) ||
                 CodigoTipoPneu != 0 && (p as frota_pneu).codi_tipo_pneu != CodigoTipoPneu))
            {
                return false;
            }

            return true;
        };

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroPneus()
        {
            // Clears any cursor override so the normal cursor shows while the window is open.
            Mouse.OverrideCursor = null;
            // The data context is set before the XAML loads, so bindings resolve against this
            // instance.
            DataContext = this;
            InitializeComponent();
            // Fills the combo boxes and selects their first entries on creation.
            limpaFiltrosButton_Click(null, null);
        }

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
           
            // Alt+F10 reaches WPF as Key.System, so the real key is read from SystemKey.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hides rather than closes, so the same instance and its filters can be shown again.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner to full opacity when the window closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = true;
            // Raised with no sender and no event data.
            SelecaoSucesso?.Invoke(null, null);
            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota);
            // Only positive brand codes are loaded.
            var marcaFabricante = new MarcasFabricantesItem(p => p.codi_marca_fabricante > 0);
            var listaItens = marcaFabricante.ListaItens;
            var listaPneusMarcaFabricante = new List<ItemCaixaCombinacao>();
            foreach (var item in listaItens)
            {
                // Keeps only brands that at least one tire record uses, checked with one query per
                // brand.
                if (frotaEntidades.frota_pneu.Any(p => p.codi_marca_fabricante == item.chaveNumerica))
                    listaPneusMarcaFabricante.Add(item);
            }

            if (listaPneusMarcaFabricante.Count > 1) listaPneusMarcaFabricante.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            else marcaFabricanteComboBox.IsEnabled = false;
            marcaFabricanteComboBox.ItemsSource = listaPneusMarcaFabricante;
            marcaFabricanteComboBox.SelectedIndex = 0;

            var tipoPneu = new TipoPneusItem(p => p.codi_tipo_pneu > 0);
            var listaItensTipoPneus = tipoPneu.ListaItens;
            var listaPneusTipoPneu = new List<ItemCaixaCombinacao>();
            foreach (var item in listaItensTipoPneus)
            {
                // Same rule as for brands: only tire types that some tire uses are listed.
                if (frotaEntidades.frota_pneu.Any(p => p.codi_tipo_pneu == item.chaveNumerica))
                    listaPneusTipoPneu.Add(item);
            }

            if (listaPneusTipoPneu.Count > 1) listaPneusTipoPneu.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            else tipoPneuComboBox.IsEnabled = false;
            tipoPneuComboBox.ItemsSource = listaPneusTipoPneu;
            tipoPneuComboBox.SelectedIndex = 0;

            var statusPneu = new StatusPneuItem().ListaItens;
            // The "T" entry is always added first, matching the status value that Filtro treats as
            // no filter.
            statusPneu.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusPneuComboBox.ItemsSource = statusPneu;
            statusPneuComboBox.SelectedIndex = 0;

            statusPneuComboBox.Focus();
        }
    }
}
