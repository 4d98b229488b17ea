/*
 * Provides the ICMS NF field grid that DetalheIcmsNf hosts, and gives the frame the view, the
 * field panel, the first field to focus and a validation-error list. It binds to the context's
 * fiscal_st_icms_nf set and uses that set's default view, so it edits the item that view has as
 * current. New rows are created through that view. The save, cancel and edit hooks return true
 * without any checks.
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

namespace Ralritor.Cadastro.TabelasFiscais.IcmsNf
{
    public partial class GridDetalheIcmsNf : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        private BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; }


        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return codigoTextBox; } }

        public GridDetalheIcmsNf(RalritorEntidades contexto)
        {
            // This is set before InitializeComponent so the XAML bindings resolve against the
            // entity set from the outset.
            this.DataContext = contexto.fiscal_st_icms_nf;

            InitializeComponent();

            this.ErrosValidacao = new List<string>();

            // Shares the default view that DetalheIcmsNf positioned, so the current item is common
            // to both. The field is per instance, so each grid keeps its own.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts a pending new item on the shared view and makes it current, so the bound
            // fields show the blank record.
            fiscal_st_icms_nf Dados = (fiscal_st_icms_nf)View.AddNew();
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
