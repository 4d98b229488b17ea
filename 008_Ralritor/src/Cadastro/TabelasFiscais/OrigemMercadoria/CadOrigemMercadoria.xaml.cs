/*
 * Provides the editing grid for merchandise-origin records. It binds to the context's
 * fiscal_st_origem_mercadoria set and keeps that set's default view. New records are added blank
 * through the view, and all save and cancel hooks simply allow the action.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Ralritor.Cadastro.TabelasFiscais.OrigemMercadoria
{
    public partial class GridDetalheOrigemMercadoria : UserControl
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each grid keeps the view of its own context.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return codigoTextBox; } }

        public GridDetalheOrigemMercadoria(RalritorEntidades contexto)
        {
            DataContext = contexto.fiscal_st_origem_mercadoria;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // GetDefaultView returns the view WPF shares for that collection, so other code asking
            // for the same set sees the same current item.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends the record and makes it current; no fields are given defaults.
            fiscal_st_origem_mercadoria origem = (fiscal_st_origem_mercadoria)View.AddNew();
        }
        public bool AntesDeGravar() { return true; }
        public bool DepoisDeGravar(bool isInsercao, object item) { return true; }
        public bool AoCancelar() { return true; }
        public bool AoAlterarOuIncluir() { return true; }
        public void AlteracaoEncerrada() { }
    }
}
