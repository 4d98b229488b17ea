/*
 * Provides the field panel that DetalheBase shows for one record. Through IDetalheGrid it gives
 * the shell the first field to focus, the field container, the view, the error list and the
 * screen's permission. Its data context is the context's record set, and its view is copied from
 * the detail screen's static View once InitializeComponent has run. InicializaNovo adds a record
 * through the view, while the save, cancel and alteration hooks return true and the end and key
 * hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins
{
    public partial class GridDetalheNaturezaReceitaPisCofins : UserControl, IDetalheGrid
	{
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor. The constructor
        /// copies it from DetalheNaturezaReceitaPisCofins.View, so that field must be assigned
        /// before this grid is built.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get
            {
                // Uses the same permission value as the list screen for this table.
                return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;
            }
        }

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get
            {
                return descricaoNaturezaTextBox;
            }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public List<TitaniumButton> BotoesOperacoesLista { get; set; }

		public GridDetalheNaturezaReceitaPisCofins(RalritorEntidades contexto )
		{
            Contexto = contexto;
            this.DataContext = Contexto.fiscal_natureza_receita_pis_cofins;
            // Starts empty; nothing in this class adds to it.
            ErrosValidacao = new List<string>();

			this.InitializeComponent();
            View = DetalheNaturezaReceitaPisCofins.View;
		}


        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds a new record to the view's source, starts a pending add and makes that
            // record the view's current item.
            fiscal_natureza_receita_pis_cofins item = (fiscal_natureza_receita_pis_cofins)View.AddNew();

            fiscal_natureza_receita_pis_cofins itemPrevioObj = (fiscal_natureza_receita_pis_cofins)itemPrevio;

            if (itemPrevioObj != null)
                item = itemPrevioObj;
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

        public void ExecutaKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
