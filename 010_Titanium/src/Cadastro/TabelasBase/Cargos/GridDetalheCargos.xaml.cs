using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.Cargos
{
    public partial class GridDetalheCargos : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        public TitaniumEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Ambiente_TabelasBasicasTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get { return descricaoCargoTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public GridDetalheCargos(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_cargo;
            InitializeComponent();
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            View = DetalheCargos.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_cargo;
            if (string.IsNullOrWhiteSpace(itemAtual.desc_cargo))
            {
                MensagemAlerta.Exibe("Informe o Cargo / Função.", CorFundo.VERMELHO);
                descricaoCargoTextBox.Focus();
                return false;
            }
            if (Contexto.geral_cargo.Any(p => p.desc_cargo == itemAtual.desc_cargo && p.codi_cargo != itemAtual.codi_cargo))
            {
                MensagemAlerta.Exibe("Esse Cargo já foi Cadastrado !", CorFundo.VERMELHO);
                descricaoCargoTextBox.Focus();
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
            return true;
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
