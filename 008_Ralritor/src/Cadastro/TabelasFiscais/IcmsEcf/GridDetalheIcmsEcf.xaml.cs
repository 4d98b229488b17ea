/*
 * Provides the ICMS ECF field grid that DetalheIcmsEcf places in its frame, and exposes the view,
 * the field panel, the first field and a validation-error list to that frame. It binds to the
 * context's fiscal_st_icms_ecf set and takes that set's default view, so it works on whatever item
 * the view has as current. New rows are added through the view. Each save, cancel and edit hook
 * returns true and leaves the record untouched.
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

namespace Ralritor.Cadastro.TabelasFiscais.IcmsEcf
{
    public partial class GridDetalheIcmsEcf : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        private BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; }


        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return codigoTextBox; } }

        public GridDetalheIcmsEcf(RalritorEntidades contexto)
        {
            // Assigned before InitializeComponent so the bindings declared in XAML find the entity
            // set when they are first resolved.
            this.DataContext = contexto.fiscal_st_icms_ecf;

            InitializeComponent();

            this.ErrosValidacao = new List<string>();

            // This is the same default view that DetalheIcmsEcf positioned, so the two share the
            // current item. The field is per instance, so each grid keeps its own.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew starts a pending new item on the shared view and moves the current position
            // to it, so the bound fields display the empty record.
            fiscal_st_icms_ecf Dados = (fiscal_st_icms_ecf)View.AddNew();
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
