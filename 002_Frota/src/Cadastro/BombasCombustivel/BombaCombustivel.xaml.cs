using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Frota.Cadastro.BombasCombustivel
{
    /// <summary>
    /// Fields of a fuel pump (frota_bomba_combustivel) in its detail screen.
    /// </summary>
    public partial class GridDetalheBombaCombustivel : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Bomba_CombustivelTL; } }

        public List<string> ErrosValidacao { get; set; }

        private FrotaEntidades Contexto;
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomeBombaCombustivelTextBox; } }

        public GridDetalheBombaCombustivel(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_bomba_combustivel;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            var novo = (frota_bomba_combustivel)View.AddNew();
            novo.data_inicio_atividade = DateTime.Today;
            novo.cust_medio_atual = 0;

            PrimeiroCampo.IsVisibleChanged += (object sender, DependencyPropertyChangedEventArgs args) => PrimeiroCampo.Focus();

            codigoBombaCombustivelLabel.Content = (Contexto.frota_bomba_combustivel.Select(p => p.codi_bomba_combustivel).DefaultIfEmpty<Int16>(0).Max() + 1);
        }

        public bool AntesDeGravar()
        {
            var bombaAtual = View.CurrentItem as frota_bomba_combustivel;

            if (string.IsNullOrWhiteSpace(bombaAtual.nome_bomba_combustivel))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o NOME da Bomba de Combustível.", CorFundo.Vermelho);
                nomeBombaCombustivelTextBox.Focus();
                return false;
            }
            if (Contexto.frota_bomba_combustivel.Any(p => p.nome_bomba_combustivel == bombaAtual.nome_bomba_combustivel && p.codi_bomba_combustivel != bombaAtual.codi_bomba_combustivel))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa BOMBA DE COMBUSTÍVEL já foi CADASTRADA.", CorFundo.Vermelho);
                nomeBombaCombustivelTextBox.Focus();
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
        { }
    }
}
