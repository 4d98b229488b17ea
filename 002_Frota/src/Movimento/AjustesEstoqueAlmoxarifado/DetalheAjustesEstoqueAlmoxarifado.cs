/*
 * Opens the detail screen for one stock adjustment. It points the default view of the context's
 * adjustment set at the given item, places the adjustment form inside a generic detail frame, and
 * hands the frame the context and view. A null item starts insertion; otherwise the adjustment
 * type box is locked before the item is shown.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using Frota.Movimento.Almoxarifado;

namespace Frota.Movimento.AjustesEstoqueAlmoxarifado
{
    public class DetalheAjustesEstoqueAlmoxarifado : UserControl
    {
        private const string Titulo = "Ajuste de Estoque do Almoxarifado";
        GridDetalheAjustesEstoqueAlmoxarifado detalhe;
        /// <summary>
        /// Static, so every new detail screen replaces it with its own view.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        public DetalheAjustesEstoqueAlmoxarifado(FrotaEntidades contexto, object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_ajuste_estoque_peca);
            View.MoveCurrentTo(itemEdicao);
            detalhe = new GridDetalheAjustesEstoqueAlmoxarifado(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalhe.tipoAjusteComboBox.IsEnabled = false;
                detalheBase.iniciaVisualizacao(itemEdicao);
            }
        }
    }

}
