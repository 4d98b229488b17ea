using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Titanium.Cadastro.CentroDeCustos
{
    //Classe de visualização em Grid da tabela, notar que as classes GridDetalhe precisam implementar a interface IDetalheGrid
    public partial class GridDetalheCentroDeCustos : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance and copied from the static DetalheCentroDeCustos.View, so each grid keeps
        /// the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        public GridDetalheCentroDeCustos(TitaniumEntidades contexto)
        {
            DataContext = contexto.cash_centro_custo;
            InitializeComponent();
            this.ErrosValidacao = new List<string>();
            // DetalheCentroDeCustos must have set its static View before this constructor runs,
            // otherwise a null is copied.
            View = DetalheCentroDeCustos.View;
            // Accounting fields stay hidden when the login does not use accounting.
            if (!Login.UtilizaContabilidade) contabilidadeStackPanel.Visibility = Visibility.Collapsed;
        }

        //Substitui a inicialização do detalhebase, necessário para sempre marcar uma empresa por padrão ao criar uma nova conta
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew also makes the new item current in the view, so the bindings edit it.
            var entidade = (cash_centro_custo)View.AddNew();

            // Every new cost centre starts out assigned to the company of the current login.
            entidade.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
        }

        public bool AntesDeGravar()
        {

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, Object item)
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

        public System.Collections.Generic.List<string> ErrosValidacao { get; set; }

        public Enum PermissaoTela => Permissoes.Titanium_Cadastro_CentroDeCustosTL;

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return reduzidoTextBox; } }
    }
}
