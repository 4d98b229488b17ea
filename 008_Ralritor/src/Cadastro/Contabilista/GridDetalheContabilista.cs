/*
 * Holds the accountant form fields and implements the IDetalheGrid hooks that DetalheBase calls.
 * Its data context and view are built over the context's fiscal_contabilista set. Every save,
 * cancel and edit hook returns true without checks. The address fields are linked together.
 * Picking a UF fills the municipality list, or marks the address as abroad. Picking a municipality
 * looks up its IBGE code in the Titanium database. A CEP lookup fills the street, district, UF and
 * municipality. Choosing a company copies that company's UF.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using Titanium.Utilitarios;
using sistema_empresa = Titanium.sistema_empresa;

namespace Ralritor.Cadastro.Contabilista
{
    public partial class GridDetalheContabilista : IDetalheGrid
    {
        #region Fields and Properties
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        public RalritorEntidades Contexto;
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ContabilistaTL; }
        }

        /// <summary>
        /// Set to an empty list in the constructor; nothing in this class adds to it.
        /// </summary>
        private List<string> errosValidacao;

        public List<string> ErrosValidacao
        {
            get { return errosValidacao; }
            set { errosValidacao = value; }
        }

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
            get { return contabilistaTextBox; }
        }
        #endregion

        public GridDetalheContabilista(RalritorEntidades contexto)
        {
            Contexto = contexto;

            DataContext = contexto.fiscal_contabilista;

            ErrosValidacao = new List<string>();

            // The view must be taken after DataContext is set, because it is built from that same
            // set.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            InitializeComponent();

        }

        #region Funções

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates a fiscal_contabilista in the view and makes it the current item, so
            // the bound fields edit the new row.
            var item = (fiscal_contabilista)View.AddNew();            
        }

        #region Validações
        /// <summary>
        /// No validation happens here, so this hook never stops a save.
        /// </summary>
        public bool AntesDeGravar()
        {
            return true;
        }
        #endregion
        #region Pós gravação
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }
        #endregion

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

        #endregion

        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ListaMunicipios lis;
            var uf = ufComboBox.Text;
            // Returns early when the typed UF is not one of the UfItem entries, for example when
            // it is empty.
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            // The municipality list opens for that UF as a popup and writes the chosen item into
            // municipioComboBox.
            lis = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof (MunicipiosItem)
                }
            };
            // ShowDialog blocks until the popup closes. Only after that is the IBGE code refreshed
            // for whatever municipality is now selected.
            new Popup(lis, Window.GetWindow(this)).ShowDialog();

            MunicipioComboBox_OnDropDownClosed(null, null);
        }

        private void UfComboBox_OnDropDownClosed(object sender, System.EventArgs e)
        {
            // When no UF is selected, the municipality controls are hidden and the "no UF" label
            // is shown.
            if (municipioComboBox != null && ufComboBox.SelectedValue != null)
            {
                var valueUf = ufComboBox.Text;
                // For "EXTERIOR", the municipality code becomes -1 and only the abroad label stays
                // visible.
                if (valueUf == "EXTERIOR")
                {
                    (View.CurrentItem as fiscal_contabilista).codi_municipio = -1;

                    exteriorLabel.Visibility = Visibility.Visible;
                    municipioSemUfLabel.Visibility = municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;

                }
                else
                {
                    municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Visible;
                    municipioSemUfLabel.Visibility = exteriorLabel.Visibility = Visibility.Collapsed;
 
                    // The municipality list is reloaded for the chosen UF every time the dropdown
                    // closes.
                    municipioComboBox.ItemsSource = new MunicipiosItem(valueUf).ListaItens;

                    if (municipioComboBox == null)
                    {
                        KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Shift);
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        KeyboardSimulator.KeyUp(System.Windows.Forms.Keys.Shift);
                    }

                    municipioComboBox.Focus();
                }

            }
            else
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;
                municipioSemUfLabel.Visibility = Visibility.Visible;
                exteriorLabel.Visibility = Visibility.Collapsed;
            }
        }

        private void MunicipioComboBox_OnDropDownClosed(object sender, System.EventArgs e)
        {
            // Opens a new Titanium context on every call. AsEnumerable pulls the whole
            // sistema_municipio table into memory before filtering it.
            var consOra = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var consultaCodigoIbge = from c in consOra.sistema_municipio.AsEnumerable()
                         where c.codi_municipio.Equals(municipioComboBox.SelectedValue)
                         select c.codi_ibge;
            var codigosIbge = consultaCodigoIbge as string[] ?? consultaCodigoIbge.ToArray();
            // The first matching IBGE code fills the text box. With no match, the box keeps its
            // previous text.
            if (codigosIbge.ToList().Any()) codigoIbgeTextBox.Text = codigosIbge.ToArray()[0];

            contatoTextBox.Focus();
        }

        private void EmpresaComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Does nothing until the view has a current accountant and that accountant has a
            // company code.
            if (View.CurrentItem == null) return;

             sistema_empresa uf;
            var codiEmpresa = (View.CurrentItem as fiscal_contabilista).codi_empresa;
            if (codiEmpresa == null) return;
            {
                // First throws if no sistema_empresa has that code.
                uf = Contexto.sistema_empresa.First(p => p.codi_empresa == codiEmpresa);

                // A company without a municipality sets the UF combo to null.
                if (ufComboBox != null) ufComboBox.SelectedValue = uf.sistema_municipio?.esta_municipio;
            }
        }

        #region Função CEP
        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var contabilista = View.CurrentItem as fiscal_contabilista;
            // The CEP is read from the bound record, so this runs after the binding has pushed the
            // typed value into the entity.
            var retorno = PesquisaWeb.CEP(contabilista.ende_cep);   
 
            // A failed lookup, which returns null, leaves UF and municipality editable. A
            // successful one fills them and locks them.
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = retorno == null;
            if (retorno == null) return;

            contabilista.ende_logradouro = retorno.Logradouro;
            contabilista.ende_bairro = retorno.Bairro;
            ufComboBox.SelectedValue = retorno.Municipio.esta_municipio;

            // The municipality list must be reloaded for the new UF before the municipality is
            // selected below; otherwise the value would not be in the list.
            UfComboBox_OnDropDownClosed(null, null);

            // Set after the UF refresh, so it replaces the -1 that an "EXTERIOR" UF would write.
            contabilista.codi_municipio = retorno.Municipio.codi_municipio;
            municipioComboBox.SelectedValue = retorno.Municipio.codi_municipio;
        }
        #endregion

    }
}
