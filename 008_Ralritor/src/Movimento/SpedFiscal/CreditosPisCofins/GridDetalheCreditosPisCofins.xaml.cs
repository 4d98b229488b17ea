using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.SpedFiscal.CreditosPisCofins
{
    /// <summary>
    /// The fields of one adjustment of the ICMS assessment (fiscal_credito_pis_cofins); the available balance is
    /// the total less what earlier periods and this period used.
    /// </summary>
    public partial class GridDetalheCreditosPisCofins : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_SpedContribuicoes_CreditosPisCofinsTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public RalritorEntidades Contexto;

        public GridDetalheCreditosPisCofins(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.fiscal_credito_pis_cofins;
            ErrosValidacao = new List<string>();
            InitializeComponent();
        }

        public void InicializaNovo(object itemPrevio)
        {
            var novoItem = (fiscal_credito_pis_cofins)DetalheCreditosPisCofins.View.AddNew();
            novoItem.codi_empresa = EmpresaRegistrada.codi_empresa;
            novoItem.tipo_tributo = ListaCreditosPisCofins.TipoTributo;
            novoItem.peri_apuracao_credito = DateTime.Today.ToString("MMyyyy");
            novoItem.valo_credito_total = novoItem.valo_utilizado_antes = novoItem.valo_utilizado_periodo = novoItem.valo_saldo_disponivel = 0;
        }

        public bool AntesDeGravar()
        {
            CalculaSaldo();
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

        public BindingListCollectionView ViewAtual
        {
            get { return DetalheCreditosPisCofins.View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return periodoApuracaoTextBox; }
        }

        private void valorTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            CalculaSaldo();
        }

        private void CalculaSaldo()
        {
            var ajuste = DetalheCreditosPisCofins.View.CurrentItem as fiscal_credito_pis_cofins;
            if (ajuste == null) return;
            ajuste.valo_saldo_disponivel = ajuste.valo_credito_total - ajuste.valo_utilizado_antes - ajuste.valo_utilizado_periodo;
        }
    }
}
