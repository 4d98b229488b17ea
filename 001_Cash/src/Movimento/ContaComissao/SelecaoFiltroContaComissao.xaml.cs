/*
 * Collects a salesperson/representative code and, on the Farm-S system, a harvest code, then
 * exposes Filtro as a predicate over cash_conta_comissao rows. On each activation it fills in
 * defaults: it simulates Return when the combo has one item, otherwise it selects the
 * representative with the most rows among the 30 latest commission accounts. It also loads the
 * harvest from a user parameter when none is set. Confirm validates, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides; cancel clears the flag and hides.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using KeyboardSimulator = MouseKeyboardLibrary.KeyboardSimulator;
using System.ComponentModel;
using System.Linq.Expressions;


namespace Cash.Movimento.ContaComissao
{
    public partial class SelecaoFiltroContaComissao : INotifyPropertyChanged, IPesquisaComposta
    {
        private readonly CashEntidades Contexto;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static backing field, so the chosen code is shared by every instance and a new dialog
        /// starts with the last selection.
        /// </summary>
        public static short CodigoVendedorRepresentanteAtual;

        public short CodigoVendedorRepresentante
        {
            get { return CodigoVendedorRepresentanteAtual; }
            set
            {
                CodigoVendedorRepresentanteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoVendedorRepresentante"));
            }
        }

        public static short CodigoSafraAtual;

        public short CodigoSafra
        {
            get { return CodigoSafraAtual; }
            set
            {
                CodigoSafraAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoSafra"));
            }
        }

        public Func<object, bool> Filtro
        {
            get
            {
                // A harvest of 0 turns off the harvest test, but the representative must always
                // match. Example: CodigoSafra 0 with representative 5 accepts every row whose
                // codi_vendedor_representante is 5.
                return p => (CodigoSafra == 0 || (p as cash_conta_comissao).codi_safra == CodigoSafra) &&
                            (p as cash_conta_comissao).codi_vendedor_representante == CodigoVendedorRepresentante;
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroContaComissao(CashEntidades contexto)
        {
            Mouse.OverrideCursor = null;

            Contexto = contexto;
            InitializeComponent();
            DataContext = this;

            #region Visibilidade campos por sistema

            // The harvest panel appears only for "Farm-S", the same condition under which
            // confirming requires a harvest.
            safraStackPanel.Visibility = Login.NomeSistema == "Farm-S" ? Visibility.Visible : Visibility.Collapsed;

            #endregion


            // Only representatives with a code above zero are offered.
            vendedorRepresanteComboBox.ItemsSource =
                new VendedoresRepresentantesItem(p => p.codi_vendedor_representante > 0, "").ListaItens;

            Activated += (sender, args) =>
                {
                    // With a single option, a Return key press is simulated instead of choosing a
                    // value here.
                    if (vendedorRepresanteComboBox.Items.Count == 1) KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

                    else if (vendedorRepresanteComboBox.Items.Count > 1)
                    {
                        if (Contexto.cash_conta_comissao.Any())
                        {
                            // The 30 commission accounts with the highest codi_conta_comissao are
                            // the sample used to pick a default.
                            var venda = (from v in contexto.cash_conta_comissao
                                            orderby v.codi_conta_comissao descending
                                            select v).Take(30);

                            var _groupByQuery =
                                    venda.GroupBy(cust => cust.codi_vendedor_representante)
                                        .OrderByDescending(x => x.Count());

                            // The first group is the representative with the most rows in that
                            // sample. Example: if 20 of the 30 belong to 7 and 10 belong to 3,
                            // then 7 is selected.
                            var primeiraLetra = _groupByQuery.First();

                            vendedorRepresanteComboBox.SelectedValue = primeiraLetra.Key;
                        }


                    }

                    if (CodigoSafra == 0)
                    {
                        short codigoSafra = 0;
                        // If the parameter does not parse, TryParse leaves codigoSafra at 0, so
                        // the harvest stays unset.
                        short.TryParse(GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Parametros.safra_referencia_movimento), out codigoSafra);
                        CodigoSafra = codigoSafra;
                    }                    

                    vendedorRepresanteComboBox.Focus();
                };
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A negative index means no representative was chosen.
            if (vendedorRepresanteComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(
                Login.UsuarioRegistrado.nome_usuario +
                ", o Vendedor/Representante não foi selecionado corretamente.", CorFundo.Vermelho);
                vendedorRepresanteComboBox.Focus();
            }
            else if (CodigoSafra == 0 && Login.NomeSistema == "Farm-S")
            {
                MensagemAlerta.Exibe(
                Login.UsuarioRegistrado.nome_usuario +
                ", a Safra não foi selecionada corretamente.", CorFundo.Vermelho);
                safraComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers are notified before the window hides, with null sender and
                // arguments.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void SelecaoFiltroContaComissao_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape behaves as cancel and F9 as confirm.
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
            // The window is hidden rather than closed, so the same instance can be shown again.
            Hide();
        }

        private void SelecaoFiltroContaComissao_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When an owner exists, its opacity is set back to fully opaque on closing.
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
