/*
 * Opens a CT-e detail screen: it builds a single-record view over fiscal_cte, hosts GridDetalheCTe
 * inside a DetalheBase frame bound to that view, then starts insertion when no item is given or
 * viewing of the given item otherwise.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using Ralritor.Cadastro.Produto;
using System.Data.SqlClient;
using System.Web;
using Titanium;
using System.Windows.Controls;

namespace Ralritor.Movimento.CTe
{
    public class DetalheCTe : UserControl
    {
        public GridDetalheCTe detalhe;
        /// <summary>
        /// Static, so every new DetalheCTe replaces the view seen by all other code reading it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        public Titanium.Controles.DetalheBase detalheBase;
        public DetalheCTe(RalritorEntidades contexto, Object itemEdicao)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                int codigo = (itemEdicao as fiscal_cte).codi_cte;
                // Filtering by the item's key limits the view to that one record.
                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.fiscal_cte.Where(x => x.codi_cte == codigo));

                // Makes the edited entity the view's current item.
                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                // With no item, the view is queried for code 0 instead.
                View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.fiscal_cte.Where(x => x.codi_cte == 0));
            }

            detalhe = new GridDetalheCTe(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = "Conhecimento de Transporte Eletrônico (CT-e)";
            detalheBase.inicializaBanco(contexto, View, false);

            if (itemEdicao == null)
            {
                // Only new records close the screen once inserted.
                detalheBase.FechaAposInsercao = true;
                detalheBase.iniciaInsercao(null);
            }
            else
            {

                fiscal_cte cte = itemEdicao as fiscal_cte;
                // The n0 format prints the number with the current culture's group separators and
                // no decimals.
                detalheBase.Titulo = "CT-e nº " + String.Format("{0:n0}",cte.ide_nCT);
                detalheBase.iniciaVisualizacao(itemEdicao);  

                // This is a substring test on one joined text, so any status found inside it hides
                // the edit button.
                if ("CANCELADO_ENCERRADO_TRANSMITIDO_DENEGADO".Contains((itemEdicao as fiscal_cte).situ_cte))
                {
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                }
            }

        }

    }
}
