/*
 * Supplies the CNAE field grid that DetalheCnae places in its DetalheBase. It binds to the
 * context's fiscal_cnae collection and adds new rows through that collection's default view. Every
 * save, cancel and edit hook returns true, so no checks are made here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Data.Objects;
using Ralritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Cnae
{
    public partial class GridDetalheCnae : UserControl, IDetalheGrid
    {
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        BindingListCollectionView View;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_CnaeTL; }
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
            // DetalheCnae focuses this description box when inserting, and also when the screen
            // loads in edit mode.
            get { return descricaoCnaeTextBox; }
        }

        public GridDetalheCnae(RalritorEntidades contexto)
        {
            // Unlike the CEST grid, the context itself is not kept; only its fiscal_cnae
            // collection is used.
            this.DataContext = contexto.fiscal_cnae;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends an empty fiscal_cnae and makes it the current item that the bound
            // fields edit.
            fiscal_cnae PrinCnae = (fiscal_cnae)View.AddNew();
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
