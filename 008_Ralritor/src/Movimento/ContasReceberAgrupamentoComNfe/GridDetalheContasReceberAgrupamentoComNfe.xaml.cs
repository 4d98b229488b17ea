using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash;
using Cash.Movimento.ContasReceberAgrupamentoSemNfe;
using Titanium.Controles;

namespace Ralritor.Movimento.ContasReceberAgrupamentoComNfe
{
    /// <summary>
    /// The fields of a receivable group with its NF-e: the grouping itself is the Cash screen's
    /// (GridDetalheContasReceberAgrupamentoSemNfe), over the view of DetalheContasReceberAgrupamentoComNfe,
    /// and the numbers of the NF-e / NFC-e issued for the group are shown below it.
    /// </summary>
    public partial class GridDetalheContasReceberAgrupamentoComNfe : UserControl, IDetalheGrid
    {
        #region Atributos

        private readonly GridDetalheContasReceberAgrupamentoSemNfe agrupamento;

        public Enum PermissaoTela
        {
            get { return Cash.Permissoes.Cash_Movimento_AgrupamentoDeContasAReceberTL; }
        }

        public List<string> ErrosValidacao
        {
            get { return agrupamento.ErrosValidacao; }
            set { agrupamento.ErrosValidacao = value; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return DetalheContasReceberAgrupamentoComNfe.View; }
        }

        public Panel ContainerCampos
        {
            get { return agrupamento.ContainerCampos; }
        }

        public UIElement PrimeiroCampo
        {
            get { return agrupamento.PrimeiroCampo; }
        }

        #endregion

        #region Construtores

        public GridDetalheContasReceberAgrupamentoComNfe(CashEntidades contexto)
        {
            InitializeComponent();
            // The Cash grid reads the view of its own Detalhe: it gets this screen's view.
            DetalheContasReceberAgrupamento.View = DetalheContasReceberAgrupamentoComNfe.View;
            agrupamento = new GridDetalheContasReceberAgrupamentoSemNfe(contexto);
            agrupamentoContentControl.Content = agrupamento;
            DataContext = ViewAtual.CurrentItem;
            agrupamento.DataContextChanged += (sender, args) => DataContext = agrupamento.DataContext;
        }

        #endregion

        #region Metodos

        public void InicializaNovo(object itemPrevio)
        {
            agrupamento.InicializaNovo(itemPrevio);
        }

        public bool AoAlterarOuIncluir()
        {
            return agrupamento.AoAlterarOuIncluir();
        }

        public bool AntesDeGravar()
        {
            return agrupamento.AntesDeGravar();
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return agrupamento.DepoisDeGravar(isInsercao, item);
        }

        public bool AoCancelar()
        {
            return agrupamento.AoCancelar();
        }

        public void AlteracaoEncerrada()
        {
            agrupamento.AlteracaoEncerrada();
        }

        #endregion
    }
}
