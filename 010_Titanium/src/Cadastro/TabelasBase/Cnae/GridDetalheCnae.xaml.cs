using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.Cnae
{
    public partial class GridDetalheCnae : System.Windows.Controls.UserControl, IDetalheGrid
    {
        #region Propriedades
        /// <summary>
        /// Per instance, so each instance returns its own view from
        /// ViewAtual.
        /// </summary>
        System.Windows.Data.BindingListCollectionView View;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_CnaeTL; }
        }

        private System.Collections.Generic.List<string> _ErrosValidacao;
        /// <summary>
        /// Guarda as mensagens de erros geradas pela classe Validações.
        /// </summary>
        public System.Collections.Generic.List<string> ErrosValidacao
        {
            get { return _ErrosValidacao; }
            set { _ErrosValidacao = value; }
        }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public System.Windows.Controls.Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public System.Windows.UIElement PrimeiroCampo
        {
            get { return descricaoCnaeTextBox; }
        }
        #endregion
        #region Construtores
        /// <summary>
        /// DataContext must be set before InitializeComponent so the nume_cnae and desc_cnae
        /// bindings resolve against the entity set on load.
        /// </summary>
        public GridDetalheCnae(TitaniumEntidades contexto)
        {
            #region Preparação do Contexto
            this.DataContext = contexto.fiscal_cnae;
            #endregion

            InitializeComponent();
            ErrosValidacao = new List<string>();
            
            // The cast assumes the default view of fiscal_cnae is a BindingListCollectionView; any
            // other view type throws here.
            View = (System.Windows.Data.BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Gera instância de nova entidade e realiza inclusão no modelo de viewer.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts a new fiscal_cnae into this instance's view and makes it current; itemPrevio
            // is not used.
            var item = (fiscal_cnae)View.AddNew();
        }

        /// <summary>
        /// Save, cancel and edit hooks always return true, so they never block the base detail
        /// screen.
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

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {            
        }
        #endregion
    }
}
