/*
 * Field panel for a farms_safra record, placed inside DetalheBase through the IDetalheGrid
 * members. The panel binds to the context's farms_safra set and takes that set's default
 * collection view. DetalheBase reaches the panel through ViewAtual, ContainerCampos and
 * PrimeiroCampo. Here the lifecycle hooks accept every step and add nothing. The species button
 * opens a species list as a popup that writes its choice back into the species combo box.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using Xceed.Wpf.Toolkit;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    public partial class GridDetalheSafra : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        public System.Enum PermissaoTela
        {
            get
            {
                // Same permission key as ListaSafras, so the list and the detail are granted
                // together.
                return Permissoes.Titanium_Cadastro_Safras_Especies_SementesTL;
            }
        }

        private List<string> _erros;
        public List<string> ErrosValidacao
        {
            get { return _erros; }
            set { _erros = value; }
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
            get { return nomeTextBox; }
        }
        
        public GridDetalheSafra(TitaniumEntidades contexto)
        {
            DataContext = contexto.farms_safra;
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // the harvest set as soon as they are created.
            InitializeComponent();

            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates a new farms_safra in the view and makes it the current item that the
            // bound fields edit. No defaults are set here.
            var item = (farms_safra)View.AddNew();
        }
        
        public bool AntesDeGravar()
        {
            // Returning true lets DetalheBase go ahead with the save. The other hooks below do the
            // same for their steps.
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
        /// The species list opens as a modal popup. A pick is written into especieComboBox as an
        /// EspecieItem, and this handler stays blocked in ShowDialog until the popup closes.
        /// </summary>
        private void EspecieButton_OnClick(object sender, RoutedEventArgs e)
        {
            var tela = new ListaEspecies();
            tela.ListaBaseTela.AbertaComoPopup = true;
            tela.ListaBaseTela.ComboBoxRetornoPesquisa = especieComboBox;
            tela.ListaBaseTela.TipoComboBoxItem = typeof(EspecieItem);

            new Popup(tela, Window.GetWindow(this)).ShowDialog();
        }
    }
}
