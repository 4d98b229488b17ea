/*
 * Supplies the tire-position fields that DetalheBase hosts, exposing them through IDetalheGrid.
 * Its constructor binds the control to the context's position set before InitializeComponent, then
 * keeps that set's default collection view. InicializaNovo adds new positions through that view.
 * The save, cancel and change hooks make no checks and return true, so they never stop the flow
 * that calls them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Titanium.Controles;

namespace Frota.Cadastro.ControlePneu.PosicaoPneu
{
    /// <summary>
    /// Lógica interna para GridDetalhePosicaoPneu.xaml
    /// </summary>
    public partial class GridDetalhePosicaoPneu : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_PosicaoPneuTL; }
        }

        /// <summary>
        /// Starts empty in the constructor, and nothing shown here adds to it.
        /// </summary>
        List<string> erroValidacao;
        public List<string> ErrosValidacao
        {
            get { return erroValidacao; }
            set { erroValidacao = value; }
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
            get { return descricaoPosicaoPneuTextBox; }
        }


        public GridDetalhePosicaoPneu(FrotaEntidades contexto)
        {
            // DataContext is set before InitializeComponent, so the bindings declared in the XAML
            // resolve against the entity set when they are created.
            this.DataContext = contexto.frota_posicao_pneu;
            this.Contexto = contexto;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            // GetDefaultView returns the view WPF keeps for a source object. It is therefore the
            // same view DetalhePosicaoPneu fetched whenever the set property yields the same
            // instance.
            View = CollectionViewSource.GetDefaultView(this.DataContext) as BindingListCollectionView;
        }

        #region Controles do Detalhe

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the entity through the view and makes it the current item, which the
            // bound fields then edit.
            frota_posicao_pneu novoItem = (View.AddNew() as frota_posicao_pneu);
            // Focus moves only when the first field's visibility changes, not at once. Each call
            // subscribes one more handler.
            PrimeiroCampo.IsVisibleChanged += delegate { PrimeiroCampo.Focus(); };
        }

        #endregion

        #region GridEventos
        #region Inserção

        /// <summary>
        /// Returns true without any check, as do the other hooks below.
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

        #endregion
        #endregion

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {

        }

    }
}
