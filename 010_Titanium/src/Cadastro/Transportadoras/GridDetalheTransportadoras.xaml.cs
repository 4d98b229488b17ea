/*
 * Implements the carrier edit form that a detail base screen drives through IDetalheGrid. It
 * prefills new records, checks the state registration before saving and, after a save, mirrors the
 * carrier into a contact in the TRANSPORTADORAS group. The UF combo governs the municipality
 * controls. UfComboBox_OnLostFocus is the shared routine that loading, new-record setup and CEP
 * lookup all call to switch between the foreign, Brazilian and no-UF layouts and to reload the
 * municipality list. Field validation errors are collected as labelled messages in ErrosValidacao,
 * and record access goes through the view's current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Utilitarios.PesquisaWeb;

namespace Titanium.Cadastro.Transportadoras {
    /// <summary>
    /// Lógica interna para Transportadoras.xaml
    /// </summary>
    public partial class GridDetalheTransportadoras : UserControl, IDetalheGrid {
        public Enum PermissaoTela => Permissoes.Titanium_Cadastro_TransportadoresTL;

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Also the focus target after a Brazilian UF is applied.
        /// </summary>
        public UIElement PrimeiroCampo => nomeTransportadoraTextBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Per instance, so each grid keeps the default view of its own context's set, set by its
        /// own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private readonly TitaniumEntidades Contexto;

        public GridDetalheTransportadoras(TitaniumEntidades contexto) {
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // the carrier set as they are created.
            DataContext = contexto.geral_transportadora;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();

            // This is the same default view that the detail screen moved to the edited item, so
            // CurrentItem is that record.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);

            // On load, an existing record gets its UF from its municipality, with -1 read as
            // EXTERIOR, and the layout is refreshed. While adding, the foreign and no-UF labels
            // stay hidden.
            Loaded += (o, args) => {
                if (!View.IsAddingNew) {
                    var item = View.CurrentItem as geral_transportadora;
                    // When codi_municipio is not -1, the UF comes from sistema_municipio; a carrier
                    // with no municipality leaves it empty.
                    ufComboBox.SelectedValue = item.codi_municipio == -1 ? "EXTERIOR" : item.sistema_municipio?.esta_municipio;
                    UfComboBox_OnLostFocus(null, null);
                } else {
                    municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Collapsed;
                }
            };
        }

        /// <summary>
        /// Prefills a record added to the view: the owning company, type J with the type combo
        /// locked, and the company's UF.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            var item = (geral_transportadora) View.AddNew();
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.tipo_transportadora = "J";
            tipoTransportadoraComboBox.IsEnabled = false;
            ufComboBox.SelectedValue = Login.EmpresaRegistrada.sistema_municipio?.esta_municipio;

            try {
                // Picks the municipality most common among saved carriers (codes 10, 10, 20 give
                // 10) and copies the CEP of the first carrier there. With no carriers, First
                // throws and the catch falls back to the company's municipality.
                item.codi_municipio = Contexto.geral_transportadora.GroupBy(p => p.codi_municipio).OrderByDescending(p => p.Count()).Select(p => p.Key).ToList().First();
                item.ende_cep = Contexto.geral_transportadora.First(p => p.codi_municipio == item.codi_municipio).ende_cep;
            } catch {
                item.codi_municipio = Login.EmpresaRegistrada.codi_municipio;
            }

            // Rebuilds the municipality list for the UF just set.
            UfComboBox_OnLostFocus(null, null);
        }

        /// <summary>
        /// An empty registration passes. A non-empty one must validate against the UF currently in
        /// the combo, or saving is blocked.
        /// </summary>
        public bool AntesDeGravar() {
            if (!string.IsNullOrEmpty((View.CurrentItem as geral_transportadora).nume_inscricao_estadual)) {
                var abrevNomeUf = ufComboBox.SelectedValue.ToString();
                var validacaoIe = new ValidaInscricaoEstadual() {
                    AbreviacaoUf = abrevNomeUf
                };

                var teste = validacaoIe.Validate((View.CurrentItem as geral_transportadora).nume_inscricao_estadual, null);

                if (!teste.IsValid) {
                    // Focus moves to UF because the registration is judged against it.
                    MensagemAlerta.Exibe(teste.ErrorContent.ToString(), CorFundo.VERMELHO);
                    ufComboBox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the TRANSPORTADORAS group once and saves it right away, so the First lookup
        /// further down can find it.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item) {
            if (
                !Contexto.geral_contato_grupo.ToList().Exists(
                    p => p.nome_contato_grupo == "TRANSPORTADORAS")) {
                Contexto.geral_contato_grupo.AddObject(new geral_contato_grupo() {
                    nome_contato_grupo = "TRANSPORTADORAS",
                    hexa_cor_grupo = "#FFFFFF00"
                });
                Contexto.SaveChanges();
            }

            geral_contato contato = new geral_contato();
            var transportadora = item as geral_transportadora;

            // Contacts of type R keyed by the carrier code belong to carriers. An existing one is
            // reused; otherwise the new contact built above is filled in.
            if (Contexto.geral_contato.ToList().Exists(
                p => p.tipo_pessoa == "R" && p.codi_pessoa == transportadora.codi_transportadora)) {
                contato = Contexto.geral_contato.First(
                    p => p.tipo_pessoa == "R" && p.codi_pessoa == transportadora.codi_transportadora);
            }

            contato.tipo_pessoa = "R";
            contato.codi_pessoa = transportadora.codi_transportadora;
            contato.sistema_municipio = transportadora.sistema_municipio;
            contato.obse_contato = transportadora.obse_transportadora;
            contato.fone_primario = transportadora.fone_primario;
            contato.fone_secundario = transportadora.fone_secundario;
            contato.fone_celular = transportadora.fone_celular;
            contato.ende_contato = transportadora.ende_transportadora;
            contato.nome_contato = transportadora.nome_transportadora.Trunca(45);
            contato.geral_contato_grupo =
                Contexto.geral_contato_grupo.First(p => p.nome_contato_grupo == "TRANSPORTADORAS");

            // A code of 0 marks a contact not yet stored, so only that case is added. An existing
            // contact is already tracked by the context, and SaveChanges writes its edits.
            if (contato.codi_contato == 0)
                Contexto.geral_contato.AddObject(contato);

            Contexto.SaveChanges();

            return true;
        }

        /// <summary>
        /// These hooks do no work and return true.
        /// </summary>
        public bool AoCancelar() {
            return true;
        }

        public bool AoAlterarOuIncluir() {
            return true;
        }

        public void AlteracaoEncerrada() {
        }

        /// <summary>
        /// Keeps ErrosValidacao in step with binding validation. Each message uses the Label just
        /// before the field in the same panel, so a label Nome and error text X give "Campo Nome
        /// X".
        /// </summary>
        private void CamposGridError(object sender, ValidationErrorEventArgs e) {
            if (e.Action == ValidationErrorEventAction.Added) {
                var parent = (e.OriginalSource as Control).Parent as Panel;
                var children = parent.Children;

                // Starts at 1 because a matched field needs a preceding label.
                for (int i = 1; i < children.Count; i++) {
                    if (children[i]==e.OriginalSource) {
                        var mensagem = "Campo " + (children[i - 1] as Label).Content.ToString() + " " + e.Error.ErrorContent;
                        if (ErrosValidacao == null) ErrosValidacao = new List<string>();
                        ErrosValidacao.Add(mensagem);
                    }
                }
            }else if (e.Action == ValidationErrorEventAction.Removed) {
                // Removal rebuilds the same string, so an entry is dropped only if its label and
                // error text are unchanged. List.Remove drops only the first match.
                var parent = (e.OriginalSource as Control).Parent as Panel;
                var children = parent.Children;
                for (int i = 1; i < children.Count; i++) {
                    if (children[i] == e.OriginalSource) {
                        var mensagem = "Campo " + (children[i - 1] as Label).Content.ToString() + " " + e.Error.ErrorContent;
                        ErrosValidacao.Remove(mensagem);
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 shows the physical-person fields and any other index shows the juridical ones.
        /// Exceptions are swallowed, which leaves the visibility as it was.
        /// </summary>
        private void TipoTransportadoraComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                if (tipoTransportadoraComboBox.SelectedIndex == 0) {
                    dadosTransportadoraJuridica.Visibility = Visibility.Collapsed;
                    dadosTransportadoraFisica.Visibility = Visibility.Visible;
                } else {
                    dadosTransportadoraJuridica.Visibility = Visibility.Visible;
                    dadosTransportadoraFisica.Visibility = Visibility.Collapsed;
                }
            }
            catch {
                // ignored
            }
        }


        /// <summary>
        /// Applies the type layout for the bound value once the control has loaded.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            TipoTransportadoraComboBoxSelectionChanged(null, null);
        }

        /// <summary>
        /// Chooses among three layouts: EXTERIOR, a Brazilian UF, or no UF selected. The UF comes
        /// from the combo's text.
        /// </summary>
        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e) {
            if (municipioComboBox != null && ufComboBox.SelectedValue != null) {
                var item = ufComboBox.Text;
                #region Se O Município Selecionado For Exterior

                // A foreign carrier stores -1 as its municipality.
                if (item == "EXTERIOR") {
                    (View.CurrentItem as geral_transportadora).codi_municipio = -1;

                    exteriorLabel.Visibility = Visibility.Visible;
                    municipioPesquisaButton.Visibility = municipioComboBox.Visibility = Visibility.Collapsed;

                    municipioSemUfLabel.Visibility = Visibility.Collapsed;
                    municipioLabel.Visibility = Visibility.Collapsed;

                    observacoesTextBox.Focus();
                }

                #endregion

                #region Se O Município Selecionado For Brasil

                else {
                    municipioLabel.Visibility = municipioComboBox.Visibility =
                        municipioPesquisaButton.Visibility = Visibility.Visible;

                    municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Collapsed;


                    // Replacing ItemsSource would drop the selection, so the value is kept and
                    // restored. It stays selected only if it appears in the new UF's list.
                    var temp = municipioComboBox.SelectedValue;
                    municipioComboBox.ItemsSource = new MunicipiosItem(item).ListaItens;
                    municipioComboBox.SelectedValue = temp;

                    // Focus returns to the first field unless the municipality combo already has
                    // it.
                    if (!municipioComboBox.IsFocused)
                        PrimeiroCampo?.Focus();
                }

                #endregion
            } else {
                // With no UF, or no municipality combo, only municipioSemUfLabel is shown.
                municipioSemUfLabel.Visibility = Visibility.Visible;
                municipioLabel.Visibility = municipioComboBox.Visibility =
                    municipioPesquisaButton.Visibility = exteriorLabel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Opens the municipality list for the typed UF as a modal popup that writes its choice
        /// into the municipality combo. UF text missing from UfItem's list stops here.
        /// </summary>
        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e) {
            var uf = ufComboBox.Text;

            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;

            var lista = new Cadastro.TabelasBase.Municipios.ListaMunicipios(uf) {
                ListaBaseTela = {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)
                }
            };

            var popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            // After the dialog closes, the list is reloaded from MunicipiosItem for that UF, and
            // the selected value is kept.
            var temp = municipioComboBox.SelectedValue;
            municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioComboBox.SelectedValue = temp;
        }

        /// <summary>
        /// Fires after the CEP binding writes to the record. A null lookup result leaves everything
        /// unchanged.
        /// </summary>
        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e) {
            var resultado = CEP((View.CurrentItem as geral_transportadora).ende_cep);

            if (resultado == null)
                return;

            (View.CurrentItem as geral_transportadora).ende_transportadora = resultado.Logradouro;
            (View.CurrentItem as geral_transportadora).ende_bairro = resultado.Bairro;
            // Sets the UF and rebuilds the list first, then assigns the municipality code last, so
            // the looked-up code wins over anything the UF routine set.
            ufComboBox.SelectedValue = resultado.Municipio.esta_municipio;
            UfComboBox_OnLostFocus(null, null);
            (View.CurrentItem as geral_transportadora).codi_municipio = resultado.Municipio.codi_municipio;
        }

        /// <summary>
        /// Toggling ICMS always clears the state registration so it gets typed again for the new
        /// state; the value the binding brings when a record opens is no toggle.
        /// </summary>
        private void StatIcmsComboBox_OnChecked(object sender, RoutedEventArgs e) {
            if (inscricaoEstadualTextBox == null || View.CurrentItem==null || !statIcmsCheckBox.IsFocused) return;
            (View.CurrentItem as geral_transportadora).nume_inscricao_estadual = "";
            inscricaoEstadualTextBox.Focus();
        }

        /// <summary>
        /// Follows the same rule as the checked handler, but focus stays where it is.
        /// </summary>
        private void StatIcmsComboBox_OnUnchecked(object sender, RoutedEventArgs e) {
            if (inscricaoEstadualTextBox == null || View.CurrentItem == null || !statIcmsCheckBox.IsFocused) return;
            (View.CurrentItem as geral_transportadora).nume_inscricao_estadual = "";
        }
    }
}
