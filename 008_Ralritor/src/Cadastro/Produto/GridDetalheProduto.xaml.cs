using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using System.Windows.Threading;
using System.Data.Entity;

namespace Ralritor.Cadastro.Produto
{
    /// <summary>
    /// Interação lógica para GridDetalheProduto.xaml
    /// </summary>
    public partial class GridDetalheProduto : UserControl, Titanium.Controles.IDetalheGrid
    {
        public BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public bool ImportacaoXmlNFe;
        public bool VendeProdutoPorEmbalagem;
        public bool UtilizaControleDeEstoque;
        public static bool UtilizaSpedContribuicoes;
        public decimal QtdeEstoqueInicialAnterior;
        public decimal ValorEstoqueInicialAnterior;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_ProdutoTL;
            }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return codigoBarrasTextBox;
            }
        }

        /// <summary>
        /// Starts empty rather than null, so it can be compared before any NCM value is stored.
        /// </summary>
        public string NumeroNcmAnterior = "";

        public GridDetalheProduto(RalritorEntidades contexto)
        {
            InitializeComponent();
            // Each panel keeps the view taken from DetalheProduto at its own construction.
            View = DetalheProduto.View;
            Contexto = contexto;
            // Binds to the item current at this moment only. If nothing is selected or the item is
            // not a ralritor_produto, the data context becomes null.
            ralritor_produto produto = View.CurrentItem as ralritor_produto;
            this.DataContext = produto;
            // Starts empty for each panel, so errors from earlier panels are not carried over.
            ErrosValidacao = new List<string>();
        }
    }
}
