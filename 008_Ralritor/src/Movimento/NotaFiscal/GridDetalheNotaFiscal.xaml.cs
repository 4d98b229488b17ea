/*
 * A WPF user control that edits one NF-e record in a detail grid, exposing its view, field panel,
 * permission and validation list through IDetalheGrid. The constructor stores the entity context
 * in a static field, binds the control to the current item of the shared detail view, and picks
 * the first field to focus from the note type set in ListaNotasFiscais.
 */
namespace Ralritor.Movimento.NotaFiscal
{
    using BarcodeLib;
    using Cash;
    using Frota;
    using Gma.QrCodeNet.Encoding;
    using Gma.QrCodeNet.Encoding.Windows.Render;
    using Gourmet;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Web;
    using Titanium.Controles;
    using Media = System.Windows.Media;
    using Imaging = System.Windows.Media.Imaging;
    using Shapes = System.Windows.Shapes;
    using MySql.Data.MySqlClient;
    using System.Linq.Expressions;
    using Unimake.Business.DFe.Servicos;


    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Static, so each new instance replaces the context that every other instance reads.
        /// </summary>
        public static RalritorEntidades Contexto;

        private System.Windows.Data.BindingListCollectionView View;

        public Enum PermissaoTela
        {
            get
            {
                return Ralritor.Permissoes.Ralritor_Movimento_NotaFiscalTL;
            }
        }

        public List<string> ErrosValidacao
        {
            get; set;
        }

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
            get; set;
        }

        private bool EstaIncluindo;

        string TipoCfopEntradaSaida = "?";
        string TipoCfopEstadualInter = "?";
        string DestPessoaFisicaJuridica = "F";

        /// <summary>
        /// Static, so one value is shared by every open form.
        /// </summary>
        public static short NumeroPrecoBase;

        public static bool UtilizaBuscaPorReferencia { get; set; }
        public static bool UtilizaUnidadeMedidaDistintaNfe { get; set; }
        public static bool UtilizaNumeroDePedidoCompraCliente { get; set; }

        public GridDetalheNotaFiscal(RalritorEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            // Per instance, so each form keeps the detail view set when it was built.
            View = DetalheNotaFiscal.View;

            // The "as" cast yields null when there is no current item or it is not a fiscal_nfe,
            // leaving the bindings empty.
            var NotaFiscal = View.CurrentItem as fiscal_nfe;
            DataContext = NotaFiscal;

            // "T" selects modeloNfComboBox, "S" selects operacaoPresencialComboBox, and any other
            // value, null included, selects cfopComboBox.
            PrimeiroCampo = ListaNotasFiscais.TipoNotaFiscal == "T" ? modeloNfComboBox : ListaNotasFiscais.TipoNotaFiscal == "S" ? operacaoPresencialComboBox : cfopComboBox;

            // Starts empty rather than null, so callers can add errors without a null check.
            ErrosValidacao = new List<string>();
        }
    }
}
