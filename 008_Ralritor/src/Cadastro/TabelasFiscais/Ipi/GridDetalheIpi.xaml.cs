/*
 * Supplies the IPI field grid that DetalheIpi hosts, bound to the context's fiscal_st_ipi
 * collection. New rows are added through the collection's default view. Every hook accepts the
 * action unchanged, so saves get no extra validation here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Data.Objects;
using System.Data.SqlClient;
using Ralritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Ipi
{
    public partial class GridDetalheIpi : UserControl, IDetalheGrid
    {
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        /// <summary>
        /// Uses the same tax-situation permission as the CEST and CFOP screens.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; }
        }
 
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            // DetalheIpi focuses this code box when inserting, and also when the screen loads in
            // edit mode.
            get { return codigoTextBox; }
        }

        public GridDetalheIpi(RalritorEntidades contexto)
        {
            // DataContext is set before InitializeComponent, so the two text boxes' bindings
            // resolve against the current row.
            this.DataContext = contexto.fiscal_st_ipi;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // This is the same default view of fiscal_st_ipi that DetalheIpi has just moved to the
            // row being shown, because WPF keeps one default view per source.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends an empty fiscal_st_ipi and makes it the current item.
            fiscal_st_ipi NewIpi = (fiscal_st_ipi)View.AddNew();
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
            return true; //proceguir com a ação de cancelar
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        } 
    }
}
