/*
 * Supplies the editable fields of a seller or representative record to the DetalheBase frame
 * through IDetalheGrid. The frame reads the first field, the current view and the validation error
 * list from it, and calls its hooks around insert, save and cancel. Its view is the default view
 * of the same entity set the detail screen moved, so CurrentItem is the record being shown. On
 * load it restores state, municipality and person-type panels from the record. On save it turns
 * the two check boxes back into the one-letter type code, and validation errors are kept as text
 * built from the label beside each failing field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.VendedoresRepresentantes
{
    public partial class GridDetalheVendedoresRepresentantes : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor; the detail grid
        /// and the detail window both point at the same default view of the entity set.
        /// </summary>
        private BindingListCollectionView View;
        private TitaniumEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_VendedorRepresentantesTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get { return tipoFisicaJuridicaComboBox; }
        }

        public List<TitaniumButton> BotoesOperacoesLista { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public GridDetalheVendedoresRepresentantes(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_vendedor_representante;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<String>();
            // GetDefaultView returns the same view for the same entity set, so this is the view
            // DetalheVendedoresRepresentantes already positioned on the edited item.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var vendedor = View.CurrentItem as geral_vendedor_representante;

            if (vendedor.sistema_municipio != null)
            {
                // A municipality code of -1 marks a foreign address and shows "EXTERIOR";
                // otherwise the state of the linked municipality is selected, and the focus
                // handler is run by hand to load that state's municipality list.
                ufComboBox.SelectedValue = vendedor.codi_municipio == -1 ? "EXTERIOR" : vendedor.sistema_municipio.esta_municipio;
                UfComboBox_OnLostFocus(null, null);
            }

            // Called with null arguments only to make the panels and name label match the stored
            // person type; the handler ignores its arguments.
            TipoFisicaJuridicaComboBoxSelectionChanged(null, null);

            // The boxes show the type: "V" seller, "R" representative, "A" both.
            VendedorCheckBox.IsChecked = vendedor.tipo_vendedor_representante != "R";
            // A null or unexpected code leaves only the seller box checked.
            RepresentanteCheckBox.IsChecked = vendedor.tipo_vendedor_representante == "R" || vendedor.tipo_vendedor_representante == "A";
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts a new item in the shared view, and View.IsAddingNew stays true until it
            // is committed or cancelled, which razaoSocialTextBox_LostFocus relies on.
            var vendedor = (geral_vendedor_representante) View.AddNew();
            vendedor.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            vendedor.tipo_fisica_juridica = "F";
            vendedor.tipo_vendedor_representante = "V";
            VendedorCheckBox.IsChecked = true;
            RepresentanteCheckBox.IsChecked = false;
            vendedor.perc_comissao = 0;
            vendedor.data_cadastro = DateTime.Now.Date;
            try
            {
                // Defaults to the municipality most used by stored records, read through a fresh
                // context so the unsaved new item is not counted; for codes 10, 10, 20 it picks
                // 10, and an empty table makes First throw, so the catch falls back to the
                // company's municipality.
                vendedor.codi_municipio = new TitaniumEntidades(Login.ConexaoStringTitanium).geral_vendedor_representante.ToList().GroupBy(p => p.codi_municipio).OrderByDescending(p => p.Count()).Select(p => p.Key).First();
            }
            catch
            {
                vendedor.codi_municipio = Login.EmpresaRegistrada.codi_municipio;
            }

            // Moves focus to the first field once it becomes visible.
            PrimeiroCampo.IsVisibleChanged += delegate { PrimeiroCampo.Focus(); };
            // Simulates a Return key press at operating-system level, delivered to whatever
            // element has keyboard focus.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Returns true in every case, so it never stops the save; both boxes checked gives "A",
        /// and the representative box alone gives "R".
        /// </summary>
        public bool AntesDeGravar()
        {
            // The boxes give the type; with neither checked it stays a seller.
            (View.CurrentItem as geral_vendedor_representante).tipo_vendedor_representante =
                RepresentanteCheckBox.IsChecked == true ? (VendedorCheckBox.IsChecked == true ? "A" : "R") : "V";
            return true;
        }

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

        public void ExecutaKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Each message is "Campo " plus the content of the Label placed just before the failing
        /// control in its panel, plus the error text. For example, a label "Nome:" and the error
        /// "obrigatório" give "Campo Nome: obrigatório". The loop starts at 1 because the first
        /// child has no label before it, and removal rebuilds the same text so the matching entry
        /// can be taken out.
        /// </summary>
        private void CamposGridError(object sender, ValidationErrorEventArgs e)
        {
            string erro;
            if (e.Action == ValidationErrorEventAction.Added)
            {
                var camposGrid = (e.OriginalSource as Control).Parent as Panel;
                for (int i = 1; i < camposGrid.Children.Count; i++)
                    if (camposGrid.Children[i] == e.OriginalSource)
                    {
                        erro = "Campo " + (camposGrid.Children[i - 1] as Label).Content.ToString() + " " + e.Error.ErrorContent;
                        if (ErrosValidacao == null) ErrosValidacao = new List<String>();
                        ErrosValidacao.Add(erro);
                    }
            }
            else if (e.Action == ValidationErrorEventAction.Removed)
            {
                var camposGrid = (e.OriginalSource as Control).Parent as Panel;
                for (int i = 1; i < camposGrid.Children.Count; i++)
                    if (camposGrid.Children[i] == e.OriginalSource)
                    {
                        erro = "Campo " + (camposGrid.Children[i - 1] as Label).Content.ToString() + " " + e.Error.ErrorContent;

                        ErrosValidacao.Remove(erro);
                    }
            }
        }

        private void TipoFisicaJuridicaComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Returns while the named panels are not yet created, which can happen if the
                // selection changes before the markup finishes loading.
                if (dadosVendedorRepresentanteJuridica == null) return;

                // Index 0 shows the Fisica panel with the "Nome:" label; any other index shows the
                // Juridica panel with "Razão Social:".
                if (tipoFisicaJuridicaComboBox.SelectedIndex == 0)
                {
                    dadosVendedorRepresentanteJuridica.Visibility = Visibility.Collapsed;
                    dadosVendedorRepresentanteFisica.Visibility = Visibility.Visible;

                    nomeRazaoSocialLabel.Content = "Nome:";
                }
                else
                {
                    dadosVendedorRepresentanteJuridica.Visibility = Visibility.Visible;
                    dadosVendedorRepresentanteFisica.Visibility = Visibility.Collapsed;

                    nomeRazaoSocialLabel.Content = "Razão Social:";
                }
            }
            catch
            {
            }
        }

        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // With no state chosen, both the municipality field and the foreign-address label are
            // hidden.
            if (municipioComboBox == null || ufComboBox.SelectedValue == null)
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = Visibility.Collapsed;
                exteriorLabel.Visibility = Visibility.Collapsed;
                return;
            }

            // The combo's displayed text is used both to detect "EXTERIOR" and to load that
            // state's municipalities.
            var ufSelecionado = ufComboBox.Text;

            if (ufSelecionado == "EXTERIOR")
            {
                (View.CurrentItem as geral_vendedor_representante).codi_municipio = -1;
                exteriorLabel.Visibility = Visibility.Visible;
                municipioComboBox.Visibility = Visibility.Collapsed;
                municipioLabel.Visibility = Visibility.Collapsed;
                cepTextBox.Focus();
            }
            else
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = municipioComboBox.Visibility = Visibility.Visible;
                exteriorLabel.Visibility = Visibility.Collapsed;

                // Keeps the chosen municipality across reloading the list; if it is not in the new
                // state's list, nothing stays selected.
                var selected = municipioComboBox.SelectedValue;
                municipioComboBox.ItemsSource = new MunicipiosItem(ufSelecionado).ListaItens;
                municipioComboBox.SelectedValue = selected;

                if (!municipioComboBox.IsFocused)
                    PrimeiroCampo.Focus();
            }
        }

        private void razaoSocialTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Copies the company name into the trade-name field only while a new record is being
            // added, so editing an existing record never overwrites it.
            if (View.IsAddingNew) nomeFantasiaTextBox.Text = razaoSocialTextBox.Text;
        }
    }
}
