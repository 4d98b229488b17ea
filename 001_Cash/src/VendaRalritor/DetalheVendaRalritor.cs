using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Cash.VendaRalritor
{
    /// <summary>
    /// Detail screen of one sale of the point of sale, shown read-only with its items.
    /// </summary>
    public class DetalheVendaRalritor : UserControl
    {
        private const string Titulo = "Venda";

        /// <summary>One line of the sale's item grid.</summary>
        public class ItemVendido
        {
            public string numeroCodigoBarras { get; set; }
            public string nomeProduto { get; set; }
            public string unidadeMedida { get; set; }
            public decimal qtdeVendida { get; set; }
            public decimal valorUnitario { get; set; }
            public decimal valorBruto { get; set; }
            public decimal valorDesconto { get; set; }
            public decimal percentualDesconto { get; set; }
            public decimal valorLiquido { get; set; }
        }

        /// <summary>One step of an instalment's financial trace, with the balance still to receive after it.</summary>
        public class ItemRastroParcela
        {
            public DateTime? dataMovimento { get; set; }
            public string historico { get; set; }
            public decimal valorMovimento { get; set; }
            public decimal saldoAReceber { get; set; }
        }

        public static BindingListCollectionView View;

        private readonly DetalheBase detalheBase;

        public DetalheVendaRalritor(CashEntidades contexto, ralritor_venda venda, List<Object> listaItensVendidos)
        {
            var codigo = venda.codi_venda;
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_venda.Where(x => x.codi_venda == codigo));
            View.MoveCurrentTo(venda);

            var detalhe = new GridDetalheVendaRalritor(contexto, View, listaItensVendidos);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            detalheBase.iniciaVisualizacao(venda);
            // A sale is only looked at here: it is changed at the point of sale.
            detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            detalheBase.cancelarButton.Focus();
        }
    }
}
