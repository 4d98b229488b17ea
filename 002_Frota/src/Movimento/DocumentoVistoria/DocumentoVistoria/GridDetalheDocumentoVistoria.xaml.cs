/*
 * The field grid shown inside the document and inspection detail screen. It exposes the hooks and
 * properties of `IDetalheGrid`: the permission, the validation errors, the current view, the field
 * container and the first field to focus. New records get today's date and the logged-in company.
 * The save, cancel and edit hooks return true unconditionally. Two buttons open lookup popups that
 * write the choice back into their combos.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Cadastro.DocumentacaoVistoria;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria
{
    /// <summary>
    /// Interaction logic for GridDetalheDocumentoVistoria.xaml
    /// </summary>
    public partial class GridDetalheDocumentoVistoria : UserControl, IDetalheGrid
    {
        /// <summary>
        /// The view is per instance, so each grid keeps the view set by its own constructor;
        /// Contexto is static, so the last created grid's context is shared by every instance.
        /// </summary>
        BindingListCollectionView View;
        /// <summary>
        /// Assigned on each construction and never read in the code shown here.
        /// </summary>
        public static FrotaEntidades Contexto;
        public static frota_movimentacao_documento ItemAlterado;

        public Enum PermissaoTela => Permissoes.Frota_Movimento_DocumentacaoVistoriaTL;
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => dataOcorrenciaTextBox;
        public GridDetalheDocumentoVistoria(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // The collection is set as `DataContext` before `InitializeComponent`, so the XAML
            // bindings resolve against it.
            DataContext = contexto.frota_movimentacao_documento;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Taken from the `DataContext` set above, so this grid edits the same collection its
            // bindings display.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// `itemPrevio` is ignored. `AddNew` appends the record and makes it the current one in the
        /// view, and then the defaults are set on it.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var addNew = (frota_movimentacao_documento)View.AddNew();
            addNew.data_movimentacao_documento = DateTime.Today;
            addNew.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
        }

        /// <summary>
        /// The save, cancel and edit hooks add no checks, so `ErrosValidacao` stays empty.
        /// </summary>
        public bool AntesDeGravar()
        {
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
        /// <summary>
        /// Opens the vehicle and machine list as a modal popup, and the selection is returned into
        /// `veiculoMaquinaComboBox`.
        /// </summary>
        private void VeiculoMaquinaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Titanium.Cadastro.VeiculosMaquinasImobilizado.ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                    TipoComboBoxItem = typeof(Titanium.Utilitarios.VeiculoMaquinaItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
        /// <summary>
        /// Opens the document and inspection type list, and the selection is returned into
        /// `documentoVistoriaComboBox`.
        /// </summary>
        private void DocumentoVistorianaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaDocumentacaoVistoria()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = documentoVistoriaComboBox,
                    TipoComboBoxItem = typeof(DocumentoVistoriaItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
    }
}
