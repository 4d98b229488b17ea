/*
 * Runs the editing panel for one freight record from the context's ralritor_transporte_carga
 * collection, bound through a per-instance collection view. On load it turns stored origin and
 * destination municipality codes back into state combo selections, with -1 standing for
 * "EXTERIOR", and then runs the matching lost-focus handler to rebuild each municipality list.
 * AtualizaListaCfop sets two shared code fields from the logged company, the selected carrier and
 * ListaConhecimentoTransporte. The CFOP search popup later reads those fields to pick its item
 * type and filter. calculaTotal keeps valo_total in step with three amount boxes, and
 * AntesDeGravar checks dates, key, CFOP, amounts and duplicates before a save.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.Transportadoras;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ConhecimentoTransporte
{
    /// <summary>
    /// Interaction logic for GridDetalheConhecimentoTransporte.xaml
    /// </summary>
    public partial class GridDetalheConhecimentoTransporte : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context from the constructor, queried for municipalities, carriers and duplicate
        /// freight records.
        /// </summary>
        public RalritorEntidades Contexto;
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_TransporteCargaTL; }
        }

        /// <summary>
        /// Starts empty in the constructor; nothing in this class adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// "E" or the value copied from ListaConhecimentoTransporte by AtualizaListaCfop; the CFOP
        /// search reads it to choose the item type and to filter tipo_entrada_saida.
        /// </summary>
        private string TipoCfopEntradaSaida = "E"; //padrao Entrada
        /// <summary>
        /// One of "E", "I" or "N", recomputed by AtualizaListaCfop; each code selects which CFOP
        /// column (estadual, interestadual, internacional) must be non-null in the search filter.
        /// </summary>
        private string TipoCfopEstadualInter = "I"; //padrao Interestadual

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
            get { return numeConhecimentoTextBox; }
        }

        /// <summary>
        /// DataContext and View are assigned before InitializeComponent, so handlers that fire
        /// while the XAML is built already find View set.
        /// </summary>
        public GridDetalheConhecimentoTransporte(RalritorEntidades contexto)
        {
            this.Contexto = contexto;
            DataContext = contexto.ralritor_transporte_carga;
            ErrosValidacao = new List<string>();
            // The explicit cast throws InvalidCastException if the collection's default view is
            // not a BindingListCollectionView.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // An existing record is being shown, so the state combos are filled from its stored
            // municipality codes.
            if (View.CurrentItem as ralritor_transporte_carga != null)
            {
                var itemAtual = View.CurrentItem as ralritor_transporte_carga;
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_origem))
                {
                    // -1 is the code this class writes for an exterior location, so it maps back
                    // to the "EXTERIOR" state entry.
                    if (itemAtual.codi_municipio_origem == -1)
                        ufComboBoxOrigem.SelectedValue = "EXTERIOR";
                    else
                    {
                        var mun = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_origem);
                        if (mun != null)
                            ufComboBoxOrigem.SelectedValue = mun.esta_municipio;
                    }
                    // Called with null arguments to apply the same visibility and
                    // municipality-list rebuild as when the user leaves the combo.
                    UfOrigemComboBox_OnLostFocus(null, null);
                }

                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_destino))
                {
                    if (itemAtual.codi_municipio_destino == -1)
                        ufDestinoComboBox.SelectedValue = "EXTERIOR";
                    else
                    {
                        var mun = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_destino);
                        if (mun != null)
                            ufDestinoComboBox.SelectedValue = mun.esta_municipio;
                    }
                    UfDestinoComboBox_OnLostFocus(null, null);
                }
            }
            else
            {
                // No current record: hide the exterior and "no state" labels for both origin and
                // destination.
                exteriorOrigemLabel.Visibility = municipioOrigemSemUfLabel.Visibility = Visibility.Collapsed;
                exteriorDestinoLabel.Visibility = municipioDestinoSemUfLabel.Visibility = Visibility.Collapsed;
                AtualizaListaCfop(null, null);
            }
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record and makes it the view's current item, which every other
            // handler reads.
            var itemAtual = (ralritor_transporte_carga)View.AddNew();
            itemAtual.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            itemAtual.data_entrada = itemAtual.data_emissao = DateTime.Today;
            // Amounts start at zero, so the frete and total checks in AntesDeGravar stop a save
            // until real values are typed.
            itemAtual.codi_transportadora = 0;
            itemAtual.valo_adicionais = 0;
            itemAtual.valo_base_calculo = 0;
            itemAtual.valo_desconto = 0;
            itemAtual.valo_frete = 0;
            itemAtual.valo_icms = 0;
            itemAtual.valo_total = 0;
            // The destination state defaults to the logged company's state when that company has a
            // municipality.
            if (Titanium.Login.EmpresaRegistrada.sistema_municipio != null)
                ufDestinoComboBox.SelectedValue = Titanium.Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
        }

        public bool AntesDeGravar()
        {
            // Checks run in order and stop at the first failure, which shows a message, focuses
            // the offending field and returns false; the current item is assumed non-null.
            var itemAtual = View.CurrentItem as ralritor_transporte_carga;
            // Example: emission on the 10th and entry on the 9th is rejected; equal dates pass.
            if (itemAtual.data_emissao > itemAtual.data_entrada)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", data de Emissão não pode ser posterior a data de Entrada ");
                dataEmissaoTextBox.Focus();
                return false;
            }
            // Only when mode_transporte is "57": a null or empty key, or one of 43 characters,
            // fails; 44 or more characters pass.
            if (itemAtual.mode_transporte == "57" &&(string.IsNullOrEmpty(itemAtual.nume_chave) || itemAtual.nume_chave.Length < 44))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", A Chave está incorreta..");
                numeChaveTextBox.Focus();
                return false;
            }
            if (itemAtual.codi_cfop == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessario informar a CFOP");
                numeCfopComboBox.Focus();
                return false;
            }
            // Only exactly zero is rejected; a negative total from a large discount still passes
            // the next check.
            if (itemAtual.valo_frete == 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário informar um VALOR para o FRETE");
                valorFreteTextBox.Focus();
                return false;
            }
            if (itemAtual.valo_total == 0)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é necessário informar um VALOR para o TOTAL");
                valorTotalTextBox.Focus();
                return false;
            }
            //busca se existe nota de transporte com esse numero:

            var notaTransporte = Contexto.ralritor_transporte_carga.FirstOrDefault(
                p => p.nume_conhecimento == itemAtual.nume_conhecimento && p.codi_transportadora == itemAtual.codi_transportadora
                && p.codi_transporte_carga != itemAtual.codi_transporte_carga);
            // A duplicate is another record with the same number and carrier; the id comparison
            // keeps a record being edited from matching itself.
            if (notaTransporte != null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse Conhecimento de Transporte já foi lançado.",CorFundo.Amarelo);
                numeConhecimentoTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// These interface hooks do nothing and return true, so the save, cancel and edit steps go
        /// ahead unchanged.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {

        }

        private void tranportadorPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup list writes the chosen carrier back into tranportadorComboBox through
            // ComboBoxRetornoPesquisa; ShowDialog blocks until it closes.
            var transportadoras = new ListaTransportadoras
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = tranportadorComboBox,
                    TipoComboBoxItem = typeof (TransportadorasItem)
                }
            };
            var pop = new Popup(transportadoras, Window.GetWindow(this));
            pop.ShowDialog();
        }

        private void CfopPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Six combinations of the two code fields map to six item types; a code outside "E",
            // "I" and "N" leaves the type null.
            System.Type tipoCfopBomboItem = null;
            if (TipoCfopEntradaSaida == "E")
            {
                //entrada
                if (TipoCfopEstadualInter == "E")
                {
                    tipoCfopBomboItem = typeof(CfopEntradaEstadualItem);
                }
                if (TipoCfopEstadualInter == "I")
                {
                    tipoCfopBomboItem = typeof(CfopEntradaInterestadualItem);
                }
                if (TipoCfopEstadualInter == "N")
                {
                    tipoCfopBomboItem = typeof(CfopEntradaExteriorItem);
                }
            }
            else
            {
                //saida
                if (TipoCfopEstadualInter == "E")
                {
                    tipoCfopBomboItem = typeof(CfopSaidaEstadualItem);
                }
                if (TipoCfopEstadualInter == "I")
                {
                    tipoCfopBomboItem = typeof(CfopSaidaInterestadualItem);
                }
                if (TipoCfopEstadualInter == "N")
                {
                    tipoCfopBomboItem = typeof(CfopSaidaExteriorItem);
                }
            }
            // The filter lambda reads the fields when it runs, so it uses the codes as they are
            // when the list is refreshed.
            var cfop = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = numeCfopComboBox,
                    TipoComboBoxItem = tipoCfopBomboItem
                },
                Filtro = p => ((fiscal_cfop)p).tipo_entrada_saida == TipoCfopEntradaSaida
                              && (TipoCfopEstadualInter == "E" && ((fiscal_cfop)p).cfop_estadual != null
                                  || (TipoCfopEstadualInter == "I" && ((fiscal_cfop)p).cfop_interestadual != null
                                    || (TipoCfopEstadualInter == "N" && ((fiscal_cfop)p).cfop_internacional != null)))
            };
            // The list is loaded before the popup opens so that the filter is already applied.
            cfop.ListaBaseTela.AtualizaLista(false);
            var pop = new Popup(cfop, Window.GetWindow(this));
            pop.ShowDialog();
        }

        private void NumeChaveTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern matches any non-digit text, and setting Handled discards that typed
            // input, so only digits are typed into the key box.
            var reg = new Regex("[^0-9]+");
            e.Handled = reg.IsMatch(e.Text);
        }

        private void NumeConhecimentoTextBox_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Same digits-only rule for the freight document number.
            var reg = new Regex("[^0-9]+");
            e.Handled = reg.IsMatch(e.Text);
        }

        private void AtualizaListaCfop(object sender, DataTransferEventArgs dataTransferEventArgs)
        {
            // With no current record there is nothing to classify, so the method returns before
            // touching the combo.
            var itemAtual = View.CurrentItem as ralritor_transporte_carga;
            if (itemAtual == null) return;
            // The entry/exit code is taken from a static member of ListaConhecimentoTransporte
            // each time this runs.
            TipoCfopEntradaSaida = ListaConhecimentoTransporte.TipoCfopEntradaSaida;
            // A logged company without a municipality is treated as having an empty UF.
            var ufMinhaEmpresa = Titanium.Login.EmpresaRegistrada.sistema_municipio != null
                                     ? Titanium.Login.EmpresaRegistrada.sistema_municipio.esta_municipio : "";
            // Without a carrier, the carrier's state equals the company's, which gives "E"
            // whenever the company has a state.
            var ufTransp = ufMinhaEmpresa;
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_transportadora))
            {
                // ToList loads every carrier into memory before searching by code.
                var transportadora = Contexto.geral_transportadora.ToList().FirstOrDefault(lst => lst.codi_transportadora == itemAtual.codi_transportadora);
                if (transportadora != null)
                    ufTransp = transportadora.codi_municipio == -1
                                   ? "INTERNACIONAL" //escapar do IF de baixo
                                   : (transportadora.sistema_municipio != null ?
                                     transportadora.sistema_municipio.esta_municipio : "");                
            }
            // Example: company "A" with carrier "A" gives "E"; carrier "B" gives "I"; a carrier
            // with municipality -1 gives "N"; an empty company state never gives "E".
            if (ufMinhaEmpresa != "" && ufMinhaEmpresa == ufTransp)
                TipoCfopEstadualInter = "E";
            else
                if (ufMinhaEmpresa == "INTERNACIONAL" || ufTransp == "INTERNACIONAL")
                    TipoCfopEstadualInter = "N";
            else
                    TipoCfopEstadualInter = "I";
            
            // The current code is saved before the list is replaced and written back afterwards,
            // so swapping ItemsSource cannot leave the record's CFOP cleared.
            short? cfopAtual = itemAtual.codi_cfop;
            var listaCfopPadraoItem = new List<ItemCaixaCombinacao>();
            if (TipoCfopEstadualInter == "E")
                listaCfopPadraoItem = (new CfopEntradaEstadualItem()).ListaItens;
            if (TipoCfopEstadualInter == "I")
                listaCfopPadraoItem = (new CfopEntradaInterestadualItem()).ListaItens;
            if (TipoCfopEstadualInter == "N")
                listaCfopPadraoItem = (new CfopEntradaExteriorItem()).ListaItens;

            // The combo field can still be null while the XAML is being built.
            if (numeCfopComboBox != null)
            {
                numeCfopComboBox.ItemsSource = listaCfopPadraoItem;
                numeCfopComboBox.SelectedValue = cfopAtual;
            }
            itemAtual.codi_cfop = cfopAtual;
        }


        private void calculaTotal(object sender, TextChangedEventArgs e)
        {
            // Runs on text change of the amount boxes, including during load, so it returns early
            // when there is no view or record yet.
            if (View == null || View.CurrentItem == null) return;
            decimal frete = 0;
            decimal adicional = 0;
            decimal desconto = 0;
            // A failed parse leaves the value at 0, so empty or invalid text counts as zero;
            // parsing uses the current culture.
            if ((valorFreteTextBox) != null) decimal.TryParse(valorFreteTextBox.Text, out frete);
            if ((despAdcionaisTextBox) != null) decimal.TryParse(despAdcionaisTextBox.Text, out adicional);
            if ((descontoTextBox) != null) decimal.TryParse(descontoTextBox.Text, out desconto);
            (View.CurrentItem as ralritor_transporte_carga).valo_total = frete + adicional - desconto;
        }

        private void dataEntradaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The sped date text mirrors the entry date each time the entry box loses keyboard
            // focus.
            dataSpedTextBox.Text = dataEntradaTextBox.Text;
        }
        private void UfOrigemComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // With no state chosen, municipality controls are hidden and the "no state" label is
            // shown instead.
            if (municipioOrigemComboBox == null || ufComboBoxOrigem.SelectedValue == null)
            {
                municipioOrigemComboBox.Visibility = municipioOrigemPesquisaButton.Visibility = municipioOrigemLabel.Visibility = Visibility.Collapsed;
                municipioOrigemSemUfLabel.Visibility = Visibility.Visible;
                exteriorOrigemLabel.Visibility = Visibility.Collapsed;
                return;
            }
            var estadoSelecionado = ufComboBoxOrigem.Text;
            // Choosing "EXTERIOR" stores -1 as the origin municipality, hides the municipality
            // controls and moves focus to the CFOP combo.
            if (estadoSelecionado == "EXTERIOR")
            {
                var itemAtual = View.CurrentItem as ralritor_transporte_carga;
                if (itemAtual != null)
                    itemAtual.codi_municipio_origem = -1;
                exteriorOrigemLabel.Visibility = Visibility.Visible;
                municipioOrigemComboBox.Visibility = municipioOrigemPesquisaButton.Visibility = Visibility.Collapsed;
                municipioOrigemSemUfLabel.Visibility = municipioOrigemLabel.Visibility = Visibility.Collapsed;
                numeCfopComboBox.Focus();
            }
            else
            {
                municipioOrigemComboBox.Visibility = municipioOrigemPesquisaButton.Visibility = municipioOrigemLabel.Visibility = Visibility.Visible;
                municipioOrigemSemUfLabel.Visibility = exteriorOrigemLabel.Visibility = Visibility.Collapsed;
                // The selected municipality is kept across the reload; it stays selected only if
                // it also appears in the new state's list.
                var tempSel = municipioOrigemComboBox.SelectedValue;
                municipioOrigemComboBox.ItemsSource = new MunicipiosItem(estadoSelecionado).ListaItens;
                municipioOrigemComboBox.SelectedValue = tempSel;
                if (municipioOrigemComboBox == null)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Shift);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyUp(System.Windows.Forms.Keys.Shift);
                }
                // If the municipality combo does not hold focus, focus returns to the first field
                // of the panel.
                if (!municipioOrigemComboBox.IsFocused)
                    PrimeiroCampo.Focus();
            }
        }

        private void MunicipioOrigemPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufComboBoxOrigem.Text;
            // The search opens only when the typed state text matches an entry in UfItem's list.
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            var municipios = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioOrigemComboBox,
                    TipoComboBoxItem = typeof (MunicipiosItem)
                }
            };
            var pop = new Popup(municipios, Window.GetWindow(this));
            pop.ShowDialog();
            // The list is reloaded for the state after the popup closes, keeping the value the
            // popup placed in the combo.
            var tempSel = municipioOrigemComboBox.SelectedValue;
            municipioOrigemComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioOrigemComboBox.SelectedValue = tempSel;
        }

        /// <summary>
        /// Mirrors the origin handler for the destination controls and codi_municipio_destino.
        /// </summary>
        private void UfDestinoComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (municipioDestinoComboBox == null || ufDestinoComboBox.SelectedValue == null)
            {
                municipioDestinoComboBox.Visibility = municipioDestinoPesquisaButton.Visibility = municipioDestinoLabel.Visibility = Visibility.Collapsed;
                municipioDestinoSemUfLabel.Visibility = Visibility.Visible;
                exteriorDestinoLabel.Visibility = Visibility.Collapsed;
                return;
            }
            var estadoSelecionado = ufDestinoComboBox.Text;
            if (estadoSelecionado == "EXTERIOR")
            {
                var itemAtual = View.CurrentItem as ralritor_transporte_carga;
                if (itemAtual != null)
                    itemAtual.codi_municipio_destino = -1;
                exteriorDestinoLabel.Visibility = Visibility.Visible;
                municipioDestinoComboBox.Visibility = municipioDestinoPesquisaButton.Visibility = Visibility.Collapsed;
                municipioDestinoSemUfLabel.Visibility = municipioDestinoLabel.Visibility = Visibility.Collapsed;
                numeCfopComboBox.Focus();
            }
            else
            {
                municipioDestinoComboBox.Visibility = municipioDestinoPesquisaButton.Visibility = municipioDestinoLabel.Visibility = Visibility.Visible;
                municipioDestinoSemUfLabel.Visibility = exteriorDestinoLabel.Visibility = Visibility.Collapsed;
                var tempSel = municipioDestinoComboBox.SelectedValue;
                municipioDestinoComboBox.ItemsSource = new MunicipiosItem(estadoSelecionado).ListaItens;
                municipioDestinoComboBox.SelectedValue = tempSel;
                if (municipioDestinoComboBox == null)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Shift);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyUp(System.Windows.Forms.Keys.Shift);
                }
                if (!municipioDestinoComboBox.IsFocused)
                    PrimeiroCampo.Focus();
            }
        }

        /// <summary>
        /// Mirrors the origin search, returning the choice into the destination municipality combo.
        /// </summary>
        private void MunicipioDestinoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufDestinoComboBox.Text;
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            var municipios = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioDestinoComboBox,
                    TipoComboBoxItem = typeof (MunicipiosItem)
                }
            };
            var pop = new Popup(municipios, Window.GetWindow(this));
            pop.ShowDialog();
            var tempSel = municipioDestinoComboBox.SelectedValue;
            municipioDestinoComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioDestinoComboBox.SelectedValue = tempSel;
        }
    }
}
