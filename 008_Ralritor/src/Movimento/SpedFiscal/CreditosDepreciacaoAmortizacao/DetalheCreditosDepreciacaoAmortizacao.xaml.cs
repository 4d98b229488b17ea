/*
 * Opens the detail screen for one depreciation/amortization credit record and hosts its field grid
 * inside the DetalheBase frame. The constructor first moves the collection view to the edited
 * item. It then connects the grid to the frame and gives the frame the context and view. Finally
 * it starts an insert when there is no item, or a read-only view of the item otherwise.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Utilitarios;
using System.Windows.Threading;
using System.Data.Objects;
using Cash;
using System.Data.Objects.SqlClient;
using Gourmet;
using Ralritor;

namespace Ralritor.Movimento.SpedFiscal.CreditosDepreciacaoAmortizacao
{
   public class DetalheCreditosDepreciacaoAmortizacao : UserControl
   {

      private const string Titulo = "Crédito sobre Depreciação/Amortização de Bens do Imobilizado";
      private GridDetalheCreditosDepreciacaoAmortizacao detalhe;
      /// <summary>
      /// Static, so each new detail screen replaces the view that every instance sees.
      /// </summary>
      public static BindingListCollectionView View;
      private Titanium.Controles.DetalheBase detalheBase;

      public DetalheCreditosDepreciacaoAmortizacao(RalritorEntidades contexto,Object ItemEdicao)
		{
         View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_cred_depreciacao_amortizacao);
         View.MoveCurrentTo(ItemEdicao);

         this.detalhe = new GridDetalheCreditosDepreciacaoAmortizacao(contexto);
         this.detalheBase = new Titanium.Controles.DetalheBase();
         this.AddChild(this.detalheBase);
         this.detalheBase.GridDetalheDados.Children.Add(detalhe);
         this.detalheBase.Titulo = Titulo;
         this.detalheBase.inicializaBanco(contexto, View);

         if (ItemEdicao == null)
            this.detalheBase.iniciaInsercao(null);
         else
            this.detalheBase.iniciaVisualizacao(ItemEdicao);
      }
   }
}
