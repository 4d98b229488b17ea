/*
 * Provides a window for choosing one ICMS adjustment code, or "T" for all codes, and exposes the
 * matching row predicate as Filtro. The chosen code is kept in a static field, so it survives
 * between window instances and the list screen can read it. Confirming with a selection sets
 * SelecionadoComSucesso and raises SelecaoSucesso. Cancelling or pressing Escape sets it to false.
 * Both paths hide the window rather than close it, so it can be shown again.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.AjusteIcms
{
    public partial class SelecaoFiltroAjusteIcms :
        Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public RalritorEntidades Contexto;

        /// <summary>
        /// Static, so every instance and ListaAjusteIcms share the last chosen code.
        /// </summary>
        public static string CodigoAjusteIcmsAtual;

        public string CodigoAjusteIcms
        {
            get { return CodigoAjusteIcmsAtual; }

            set
            {
                CodigoAjusteIcmsAtual = value;
                // Notifies bindings, since DataContext is this window.
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoAjusteIcms"));
            }
        }

        public Func<object, bool> Filtro
        {
            get
            {
                // The predicate reads CodigoAjusteIcms each time it runs, so it always reflects
                // the current choice. "T" accepts every row; any other value requires an exact
                // match on nume_ajuste_icms.
                return p => CodigoAjusteIcms == "T"
                            || (p as fiscal_ajuste_icms).nume_ajuste_icms == CodigoAjusteIcms;
            }
        }

        private bool _selecionadoComSucesso;
        public bool SelecionadoComSucesso
        {
            get { return _selecionadoComSucesso; }
            private set { _selecionadoComSucesso = value; }
        }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroAjusteIcms(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // Clears any cursor override that is still active when the window is built.
            Mouse.OverrideCursor = null;

            DataContext = this;

            InitializeComponent();

            tituloSelecaoLabel.Content = "Ajustes na Apuração do Icms";
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape cancels and F9 confirms, so the dialog can be driven from the keyboard.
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
            // Restores the owner's opacity when the window closes.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the window stays open and focus returns to the combo box.
            if (codigoAjusteIcmsComboBox.SelectedValue == null)
            {
                codigoAjusteIcmsComboBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Raised before hiding; the list's handler reads Filtro at this point.
            SelecaoSucesso(null, null);

            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            codigoAjusteIcmsComboBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var lst = new TipoAjusteIcmsItem().ListaItens;
            lst.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));

            codigoAjusteIcmsComboBox.ItemsSource = lst;
        }
    }
}
