/*
 * Detail panel for a reconciliation grid that edits whatever record is current in the collection
 * view published by DetalheConciliacaoTef.View. The constructor stores the passed context and
 * takes that shared view before building the controls. It then binds the view's current item as
 * the data context. Every lifecycle hook either returns true or does nothing, so this panel never
 * blocks a save, cancel or edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ConciliacaoTef
{
    /// <summary>
    /// Interação lógica para GridDetalheConciliacaoTef
    /// </summary>
    public partial class GridDetalheConciliacaoTef : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view and context set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private CashEntidades Contexto;
        public Enum PermissaoTela => Permissoes.Cash_Movimento_ContasAReceberTL;
        public List<string> ErrosValidacao { get; set; }
        public System.Windows.UIElement PrimeiroCampo { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public System.Windows.Controls.Panel ContainerCampos => camposGrid;

        public GridDetalheConciliacaoTef(CashEntidades contexto)
        {
            Contexto = contexto;

            ErrosValidacao = new List<string>();
            View = DetalheConciliacaoTef.View;

            InitializeComponent();

            // The as cast gives null when there is no current item or when it is not a
            // cash_conciliacao_tef, and the fields then bind to nothing.
            var itemDataContext = View.CurrentItem as cash_conciliacao_tef;
            DataContext = itemDataContext;
        }


        public void InicializaNovo(object itemPrevio)
        {
        }

        public bool AntesDeGravar()
        {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }
    }
}
