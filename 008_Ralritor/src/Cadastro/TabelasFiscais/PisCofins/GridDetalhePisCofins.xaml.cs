/*
 * Edit grid for PIS/COFINS tax-situation records, bound directly to the context's
 * fiscal_st_pis_cofins set. The constructor fixes the data context, and the default collection
 * view taken from it is what ViewAtual exposes and what InicializaNovo adds to. All the save,
 * cancel and edit hooks return true without checks.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Permissoes;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofins
{
    public partial class GridDetalhePisCofins : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; }
        }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;

        public List<string> ErrosValidacao { get; set; }

        public GridDetalhePisCofins(RalritorEntidades contexto)
        {
            // Set before InitializeComponent so the XAML bindings resolve against the entity set
            // as soon as they load.
            DataContext = contexto.fiscal_st_pis_cofins;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            // The cast requires the default view of the entity set to be a
            // BindingListCollectionView; any other view type throws InvalidCastException here.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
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
            get { return codigoTextBox; }
        }


        public void InicializaNovo(object itemPrevio)
        {
            // AddNew starts an add transaction on the view, so the new entity becomes the view's
            // pending add item.
            fiscal_st_pis_cofins item = (fiscal_st_pis_cofins)View.AddNew();
        }

        /// <summary>
        /// These hooks always return true and AlteracaoEncerrada does nothing.
        /// </summary>
        public bool AntesDeGravar() { return true; }

        public bool DepoisDeGravar(bool isInsercao, object item) { return true; }

        public bool AoCancelar() { return true; }

        public bool AoAlterarOuIncluir() { return true; }

        public void AlteracaoEncerrada() { }
    }
}
