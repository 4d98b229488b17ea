/*
 * Edits one card-brand record in a WPF detail form and implements IDetalheGrid, which exposes the
 * view, the field panel, the first field, the validation list and the hooks for save, cancel and
 * edit. The constructor binds the form to the context's cash_bandeira_cartao set and takes its
 * default collection view; every handler then reads and writes the record through
 * View.CurrentItem. Loading fills four account combo boxes. The rate text boxes show or hide their
 * operational-account panels. Typing a CEP can fill the address, the UF and the municipality,
 * which in turn fills the IBGE code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Cadastro.BandeiraCartao
{
    public partial class GridDetalheBandeiraCartao : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor; ViewAtual and all
        /// handlers read this field.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Kept so municipioComboBox_SelectionChanged can look up the IBGE code in
        /// sistema_municipio.
        /// </summary>
        CashEntidades Contexto;

        public Enum PermissaoTela
        {
            // Permission checked for this screen: the bank-card movement permission from
            // Permissoes.
            get { return Permissoes.Cash_Movimento_BandeiraCartaoTL; }
        }
        
        /// <summary>
        /// Starts empty from the constructor; nothing in this class adds to it, since AntesDeGravar
        /// reports problems through message boxes instead.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        public UIElement PrimeiroCampo
        {
            // The name text box is the field returned for first focus.
            get { return nomeBandeiraCartaoTextBox; }
        }
        public GridDetalheBandeiraCartao(CashEntidades contexto)
        {
            #region Flag inserindo comentario
            // DataContext is set before InitializeComponent so the XAML bindings already see the
            // entity set as they are created.
            this.DataContext = contexto.cash_bandeira_cartao;
            Contexto = contexto;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            // The cast needs the default view to be a BindingListCollectionView, which WPF makes
            // for IBindingList or IListSource sources. AddNew, CurrentItem and the handlers below
            // rely on this type.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(this.DataContext);
            #endregion
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            #region Flag inserindo comentario
            // Replacing ItemsSource drops the current selection, so each combo box's SelectedValue
            // is saved first and restored after its new list is set. The two bank lists keep only
            // tipo_banco_caixa "B", and both operational-account lists keep only
            // tipo_natureza_conta "D"; each list gets the literal "Nenhuma" as its second
            // argument.
            var contaBancariaCartaoDebitoItemSelecionado = contaBancariaCartaoDebitoComboBox.SelectedValue;
            this.contaBancariaCartaoDebitoComboBox.ItemsSource = new BancoCaixaItem(p => p.tipo_banco_caixa == "B","Nenhuma").ListaItens;
            contaBancariaCartaoDebitoComboBox.SelectedValue = contaBancariaCartaoDebitoItemSelecionado;

            var contaBancariaCartaoCreditoItemSelecionado = contaBancariaCartaoCreditoComboBox.SelectedValue;
            this.contaBancariaCartaoCreditoComboBox.ItemsSource = new BancoCaixaItem(p => p.tipo_banco_caixa == "B", "Nenhuma").ListaItens;
            contaBancariaCartaoCreditoComboBox.SelectedValue = contaBancariaCartaoCreditoItemSelecionado;

            var contaOperacionalTaxaDebitoItemSelecionado = contaOperacionalTaxaDebitoComboBox.SelectedValue;
            this.contaOperacionalTaxaDebitoComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "D", "Nenhuma").ListaItens;
            contaOperacionalTaxaDebitoComboBox.SelectedValue = contaOperacionalTaxaDebitoItemSelecionado;

            var contaOperacionalTaxaCreditoItemSelecionado = contaOperacionalTaxaCreditoComboBox.SelectedValue;
            this.contaOperacionalTaxaCreditoComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "D", "Nenhuma").ListaItens;
            contaOperacionalTaxaCreditoComboBox.SelectedValue = contaOperacionalTaxaCreditoItemSelecionado;
            #endregion
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew adds a blank cash_bandeira_cartao to the view and makes it the current item,
            // so CurrentItem in the handlers refers to it from here on.
            var novaBandeira = (cash_bandeira_cartao) View.AddNew();

            // The code label shows "NOVA" because the record has no code yet. Both rates start at
            // 0, so both account panels are hidden, which matches what the LostFocus handlers do
            // for a zero rate.
            codigoBandeiraCartaoLabel.Content = "NOVA";
            novaBandeira.taxa_credito = 0;
            novaBandeira.taxa_debito = 0;

            contaOperacionalCreditoStackPanel.Visibility = contaOperacionalDebitoStackPanel.Visibility = Visibility.Hidden;
        }

        public bool AntesDeGravar()
        {
            #region Flag inserindo comentario
            // The checks run in a fixed order: credit rate, credit account, debit rate, debit
            // account. The first failure shows a message with the user's name, focuses the field
            // at fault and returns false.
            var bandeiraCartao = View.CurrentItem as cash_bandeira_cartao;

            // A valid rate lies in [0, 100). For example, 0 and 99.99 pass, while -1 and 100 are
            // rejected.
            if (bandeiraCartao.taxa_credito < 0 || bandeiraCartao.taxa_credito >= 100)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a taxa de crédito informada não é válida.");

                taxaCreditoTextBox.Focus();

                return false;
            }
            
            // A positive rate needs an operational account to split the rate against.
            // SelectedIndex < 0 means nothing is picked in the combo box. A rate of exactly 0
            // needs no account.
            if (bandeiraCartao.taxa_credito > 0 && contaOperacionalTaxaCreditoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar uma conta operacional para rateio da taxa de crédito.");

                contaOperacionalTaxaCreditoComboBox.Focus();

                return false;
            }

            if (bandeiraCartao.taxa_debito < 0 || bandeiraCartao.taxa_debito >= 100)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a taxa de débito informada não é válida");

                taxaDebitoTextBox.Focus();

                return false;
            }


            if (bandeiraCartao.taxa_debito > 0 && contaOperacionalTaxaDebitoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar uma conta operacional para rateio da taxa de debito.");

                contaOperacionalTaxaDebitoComboBox.Focus();

                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Like AoCancelar and AoAlterarOuIncluir below, this returns true without touching the
        /// record or the controls.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            #region Flag inserindo comentario
            return true;
            #endregion
        }

        public bool AoCancelar()
        {
            #region Flag inserindo comentario
            return true;
            #endregion
        }

        public bool AoAlterarOuIncluir()
        {
            #region Flag inserindo comentario
            return true;
            #endregion
        }
        public void AlteracaoEncerrada()
        {
        }

        private void contaBancariaCartaoDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            // Opens the bank/cash list as a modal popup owned by this window. The row picked there
            // is sent back into the debit bank combo box as a BancoCaixaItem.
            var popup = new Popup(new Cash.Cadastro.BancosCaixa.ListaBancosCaixa
                                      {
                                          ListaBaseTela =
                                              {
                                                  AbertaComoPopup = true,
                                                  ComboBoxRetornoPesquisa = contaBancariaCartaoDebitoComboBox,
                                                  TipoComboBoxItem = typeof (BancoCaixaItem)
                                              } }, Window.GetWindow(this));
            popup.ShowDialog();
            #endregion
        }

        private void contaOperacionalTaxaCreditoButton_Click(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            // Filtro limits the list shown to accounts of nature "D". FiltroComboBoxItem also
            // requires nume_nivel_quarto to be nonzero for the item sent back into the credit-rate
            // combo box.
            var popup = new Popup(new ListaContaOperacional(null)
            {
                Filtro = p => (p as cash_conta_operacional).tipo_natureza_conta == "D",
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalTaxaCreditoComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p=>(p as cash_conta_operacional).nume_nivel_quarto!=0 && (p as cash_conta_operacional).tipo_natureza_conta == "D",
                }
            }, Window.GetWindow(this));
            popup.ShowDialog();
            #endregion
        }

        private void ContaOperacionalTaxaDebitoButtonClick(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            // Same popup as the credit-rate one, with the same two filters, but it returns into
            // the debit-rate combo box.
            var popup = new Popup(new ListaContaOperacional(null)
            {
                Filtro = p => (p as cash_conta_operacional).tipo_natureza_conta == "D",
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalTaxaDebitoComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => (p as cash_conta_operacional).tipo_natureza_conta == "D" && (p as cash_conta_operacional).nume_nivel_quarto != 0,
                }
            }, Window.GetWindow(this));
            popup.ShowDialog();
            #endregion
        }

        private void TaxaDebitoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            var valorDebito = -1m;
            // The panel is shown or hidden only when the text parses: hidden for 0, shown for any
            // other number.
            if (decimal.TryParse(taxaDebitoTextBox.Text, out valorDebito) && contaOperacionalDebitoStackPanel!=null)
                contaOperacionalDebitoStackPanel.Visibility = (valorDebito == 0) ? Visibility.Hidden : Visibility.Visible;
            var bandeiraCartao = View.CurrentItem as cash_bandeira_cartao;
            // A zero debit rate also clears the linked operational account, so a record with no
            // rate keeps no leftover account.
            if (valorDebito == 0)
                bandeiraCartao.codi_conta_operacional_taxa_debito = null;
            #endregion
        }

        private void TaxaCreditoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            var valor = -1m;
            if (decimal.TryParse(taxaCreditoTextBox.Text, out valor) && contaOperacionalCreditoStackPanel!=null)
                contaOperacionalCreditoStackPanel.Visibility = valor == 0 ? Visibility.Hidden : Visibility.Visible;
            var bandeiraCartao = View.CurrentItem as cash_bandeira_cartao;
            // Mirrors the debit handler: a zero credit rate clears
            // codi_conta_operacional_taxa_credito.
            if (valor == 0)
                bandeiraCartao.codi_conta_operacional_taxa_credito = null;
            #endregion
        }

        private void contaBancariaCartaoCreditoButton_Click(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            // Same bank/cash popup as the debit one, but it returns into the credit bank combo
            // box.
            var popup = new Popup(new Cash.Cadastro.BancosCaixa.ListaBancosCaixa
                                      {
                                          ListaBaseTela =
                                              {
                                                  AbertaComoPopup = true,
                                                  ComboBoxRetornoPesquisa =contaBancariaCartaoCreditoComboBox,
                                                  TipoComboBoxItem = typeof (BancoCaixaItem)
                                              } }, Window.GetWindow(this));
            popup.ShowDialog();
            #endregion
        }

        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            #region Flag inserindo comentario
            // The search is only opened when the typed UF text matches the text of a UfItem entry.
            // A null or unknown UF returns without opening anything, because ListaMunicipios is
            // built for that UF.
            string uf = ufComboBox.Text;

            if (uf == null || new Titanium.Utilitarios.UfItem().ListaItens.All(p => p.texto != uf))
                return;
            var popup = new Popup(
                            new Titanium.Cadastro.TabelasBase.Municipios.ListaMunicipios(uf)
                                {
                                    ListaBaseTela =
                                        {
                                            AbertaComoPopup = true,
                                            ComboBoxRetornoPesquisa = municipioComboBox,
                                            TipoComboBoxItem = typeof(Titanium.Utilitarios.MunicipiosItem)
                                        }
                                },
                            Window.GetWindow(this)
                           );
            popup.ShowDialog();
            // Called directly after the popup closes, so the IBGE code box reflects whatever
            // municipality the popup left selected.
            municipioComboBox_SelectionChanged(null, null);
            #endregion
        }

        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            #region Flag inserindo comentario
            // Runs after the binding has written the typed CEP into ende_cep, so the lookup uses
            // the new value.
            var relacionamento = View.CurrentItem as cash_bandeira_cartao;

            var retornoPesquisaWeb = PesquisaWeb.CEP(relacionamento.ende_cep);

            // If the lookup returns nothing, UF and municipality stay enabled for manual entry. On
            // success both are disabled, because the lookup supplies them.
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = retornoPesquisaWeb == null;

            if (retornoPesquisaWeb == null)
                return;

            relacionamento.ende_logradouro = retornoPesquisaWeb.Logradouro;
            relacionamento.ende_bairro = retornoPesquisaWeb.Bairro;
            ufComboBox.SelectedValue = retornoPesquisaWeb.Municipio.esta_municipio;

            // Called directly so the municipality list is reloaded for the new UF before the
            // municipality is selected. If the order were swapped, the SelectedValue set below
            // could miss an item in the old list.
            ufComboBox_SelectionChanged(null,null);

            // The code is written to the entity as well as to the combo box, so the record holds
            // it even while the combo box is disabled.
            relacionamento.codi_municipio = retornoPesquisaWeb.Municipio.codi_municipio;
            municipioComboBox.SelectedValue = retornoPesquisaWeb.Municipio.codi_municipio;
            #endregion
        }

        private void municipioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region Flag inserindo comentario
            // The handler can run while named controls are still unset or nothing is selected, so
            // it returns early in those cases.
            if (codigoIbgeTextBox == null || municipioComboBox.SelectedValue == null)
                return;
            // AsEnumerable makes the filter run in memory over sistema_municipio. Equals compares
            // against the boxed SelectedValue, so both must be the same type for a match.
            var codigoIbge = (from c in Contexto.sistema_municipio.AsEnumerable()
                              where c.codi_municipio.Equals(municipioComboBox.SelectedValue)
                              select c.codi_ibge);

            var codigoIbgeStrings = codigoIbge as string[] ?? codigoIbge.ToArray();
            // Only the first IBGE code found is used. When there is no match, the text box keeps
            // its previous text.
            if (codigoIbgeStrings.ToList().Any())
                codigoIbgeTextBox.Text = codigoIbgeStrings.ToArray()[0];
            #endregion
        }

        private void ufComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            #region Flag inserindo comentario
            // There are three states. "EXTERIOR" sets codi_municipio to -1, shows the exterior
            // label and hides the municipality controls. Any other UF shows the controls and
            // reloads the list for that UF. With no UF selected, the controls are hidden and the
            // label asking for a UF is shown.
            if (municipioComboBox != null && ufComboBox.SelectedValue != null)
            {
                var uf = ufComboBox.SelectedValue.ToString();

                if (uf == "EXTERIOR")
                {
                    (View.CurrentItem as cash_bandeira_cartao).codi_municipio = -1;
                    exteriorLabel.Visibility = Visibility.Visible;

                    municipioPesquisaButton.Visibility = municipioComboBox.Visibility = municipioSemUfLabel.Visibility = municipioLabel.Visibility = Visibility.Hidden;
                }
                else
                {
                    municipioPesquisaButton.Visibility = municipioComboBox.Visibility = municipioLabel.Visibility = Visibility.Visible;
                    municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Hidden;

                    // The list is rebuilt on every UF change, so only municipalities of the chosen
                    // UF can be picked.
                    municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                }
            }
            else
            {
                municipioPesquisaButton.Visibility = municipioComboBox.Visibility = municipioLabel.Visibility = Visibility.Hidden;
                municipioSemUfLabel.Visibility = Visibility.Visible;
                exteriorLabel.Visibility = Visibility.Hidden;
            }
            #endregion
        }
    }
}
