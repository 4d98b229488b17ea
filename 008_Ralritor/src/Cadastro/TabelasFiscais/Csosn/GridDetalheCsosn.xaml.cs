/*
 * Supplies the CSOSN field grid that DetalheCsosn hosts, and gives the frame the view, the field
 * container, the first field to focus and a list for validation errors. It binds to the context's
 * fiscal_st_csosn set and reads that set's default view, so it edits the item the view points at.
 * New records are created through that view. The save, cancel and edit hooks return true without
 * checking or changing the record.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;

namespace Ralritor.Cadastro.TabelasFiscais.Csosn
{
    public partial class GridDetalheCsosn : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        private BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; }


        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return codigoTextBox; } }

        public GridDetalheCsosn(RalritorEntidades contexto)
        {
            // This is set before InitializeComponent so the XAML bindings resolve against the
            // entity set from their first evaluation.
            this.DataContext = contexto.fiscal_st_csosn;

            InitializeComponent();

            this.ErrosValidacao = new List<string>();

            // This gets the default view of the same entity set DetalheCsosn already positioned,
            // so both share one current item. The field is per instance, so each grid keeps its
            // own.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew opens a pending new item on the shared view and makes it current, so the
            // bound fields show the blank record.
            fiscal_st_csosn Dados = (fiscal_st_csosn)View.AddNew();
        }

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

        public void AlteracaoEncerrada() { }
    }
}
