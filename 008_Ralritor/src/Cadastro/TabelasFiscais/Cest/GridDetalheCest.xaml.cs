/*
 * Provides the field grid used to edit one CEST row inside the shared detail frame. The
 * constructor binds it to the context's fiscal_cest collection and that collection's default view.
 * InicializaNovo adds a row to that view. AntesDeGravar rejects a save whose CEST number is
 * already held by another row, while the remaining hooks simply return true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

namespace Ralritor.Cadastro.TabelasFiscais.Cest
{
    public partial class GridDetalheCest : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Kept so AntesDeGravar can query the whole fiscal_cest set for duplicate numbers.
        /// </summary>
        public RalritorEntidades Contexto;
        public List<string> ErrosValidacao { get; set; }
        BindingListCollectionView View;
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
            get { return numeroCestTextBox; }
        }

        public GridDetalheCest(RalritorEntidades contexto)
        {
            Contexto = contexto;
            this.DataContext = contexto.fiscal_cest;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends an empty fiscal_cest to the view and makes it the current item, which
            // the bound fields then edit.
            fiscal_cest PrinCest = (fiscal_cest)View.AddNew();
            //foco no primeiro campo
            PrimeiroCampo.IsVisibleChanged += (sender, args) =>  PrimeiroCampo.Focus() ;
        }

        public bool AntesDeGravar()
        {
            fiscal_cest itemAtual = View.CurrentItem as fiscal_cest;
            // A duplicate is another row with the same nume_cest but a different codi_cest, so the
            // row being edited never matches itself. For example, if codi_cest 5 already holds
            // number X, saving X on any other row returns false with the alert.
            if (Contexto.fiscal_cest.Any(p => p.nume_cest == itemAtual.nume_cest && p.codi_cest != itemAtual.codi_cest))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", CEST já Cadastrado!", CorFundo.Vermelha);
                numeroCestTextBox.Focus();
                return false;
            }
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
