using Ralritor.Utilitarios;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium;

namespace Ralritor.Movimento.SpedFiscal.CreditosPisCofins
{
    public partial class SelecaoFiltroCreditoPisCofins : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public RalritorEntidades Contexto;
        public static string TipoCreditoPisCofinsAtual;
        public event PropertyChangedEventHandler PropertyChanged;

        public string TipoCreditoPisCofins
        {
            get
            {
                return TipoCreditoPisCofinsAtual;
            }
            set
            {
                TipoCreditoPisCofinsAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("TipoCreditoPisCofins"));
            }
        }
        public Func<Object, Boolean> Filtro
        {
            get
            {
                // The property is read when the predicate runs, so later changes affect filtering;
                // "T" accepts every entry.
                return p => TipoCreditoPisCofins == "T" || (p as fiscal_credito_pis_cofins).tipo_credito == TipoCreditoPisCofins;
            }
        }
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroCreditoPisCofins(RalritorEntidades contexto)
        {
            Contexto = contexto;
            Mouse.OverrideCursor = null;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this instance.
            DataContext = this;
            InitializeComponent();
            tituloSelecaoLabel.Content = ListaCreditosPisCofins.TipoTributo == "C" ? "Créditos Anteriores de Cofins" : "Créditos Anteriores de Pis";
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
            // Without a selection the window stays open and no event is raised.
            if (tipoCreditoComboBox.SelectedValue == null)
            {
                tipoCreditoComboBox.Focus();
                return;
            }
            SelecionadoComSucesso = true;
            SelecaoSucesso(null, null);
            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            tipoCreditoComboBox.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Keeps only list items whose key appears as tipo_credito in the company's entries.
            // The check does not look at tipo_tributo, so entries of either tax count.
            var lstItens = (from p in new TipoCreditoPisCofinsItem().ListaItens
                            where Contexto.fiscal_credito_pis_cofins.Where(q => q.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                .Any(r=>r.tipo_credito == p.chaveCaractere)
                            select p).ToList();

            lstItens.Insert(0, new ItemCaixaCombinacao("T",0, "TODOS"));

            tipoCreditoComboBox.ItemsSource = lstItens;
        }
    }
}
