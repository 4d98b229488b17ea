/*
 * Holds the state of a sale detail grid control that implements IDetalheGrid. The data context,
 * collection view, edited sale record and behaviour switches are static, so every instance shares
 * them. Validation errors, the first field and the remaining flags belong to each control. The
 * properties expose this state through the interface, and ViewAtual returns the shared static
 * view.
 */
using Cash;
using Frota;
using Gourmet;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interação lógica para GridDetalheVenda.xaml
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class GridDetalheVenda : System.Windows.Controls.UserControl, IDetalheGrid
    {
        #region Campos

        /// <summary>
        /// Static, so every instance of the control shares one context; assigning it anywhere
        /// changes it for all of them.
        /// </summary>
        public static RalritorEntidades Contexto;

        /// <summary>
        /// Private to this class; ViewAtual returns it, so every instance reports the same view.
        /// </summary>
        private static BindingListCollectionView View;

        public static bool PermiteAlterarCliente;

        /// <summary>
        /// Starts empty rather than null, so ErrosValidacao can be enumerated before any validation
        /// runs.
        /// </summary>
        private List<string> _errosValidacao = new List<string>();

        private UIElement _primeiroCampo = null;

        public bool PossuiErros;

        public int NumeroMaximoSenhaAtendimento;

        public static ralritor_venda ItemAlterado;

        /// <summary>
        /// The switches in this block are static auto-properties, so each acts as a setting common
        /// to every instance.
        /// </summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }
        public static bool GerarMultiplasParcelasPorModalidade { get; set; }
        public static bool PermiteTotalDasParcelasMaiorQueVenda { get; set; }
        public static bool UtilizaTrocoValeHaver { get; set; }
        public static bool DesabilitaModalidadeDePagamento { get; set; }
        public static bool UtilizaControleDeEstoque { get; set; }
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }
        public static bool UtilizaVendaPorEmbalagem { get; set; }
        public static bool UtilizaBuscaPorReferencia { get; set; }
        public static bool UtilizaPausaParaDigitarQuantidade { get; set; }
        public static bool UtilizaEtiquetaBalanca { get; set; }
        public static bool UtilizaGradeDeProdutos { get; set; }
        public static bool UtilizaNumeroDePedidoCompraCliente { get; set; }
        public static bool UtilizaOrdemServicoOficinaAeronautica { get; set; }
        public static bool UtilizaOrdemServicoOficinaAutomotiva { get; set; }
        public static bool UtilizaProdutoSevicoNaoCadastrado { get; set; }
        #endregion

        #region Propriedades

        public System.Enum PermissaoTela => Permissoes.Ralritor_Movimento_VendaTL;

        /// <summary>
        /// The setter replaces the whole list, so code still holding the old list won't see errors
        /// added through this property afterwards.
        /// </summary>
        public List<string> ErrosValidacao { get => _errosValidacao; set => _errosValidacao = value; }

        public BindingListCollectionView ViewAtual => View;

        /// <summary>
        /// Returns camposGrid, the panel declared in the XAML part of this partial class.
        /// </summary>
        public System.Windows.Controls.Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo { get => _primeiroCampo; set => _primeiroCampo = value; }

        public static bool EstaIncluindoVenda { get; set; }

        #endregion
    }
}
