/*
 * Builds the coupon detail screen. It points the shared view at the coupon set and at the item
 * being edited. It places the field grid inside a DetalheBase frame and hands that frame the
 * context and view. Then it opens the frame in insert mode when no item was given, or in view mode
 * otherwise.
 */
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.CupomSorteio
{
    public class DetalheCupomSorteio : UserControl
    {
        private const string Titulo = "Cupom de Sorteio";
        private readonly GridDetalheCupomSorteio detalhe;
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;
        
        public DetalheCupomSorteio(RalritorEntidades contexto, object ItemEdicao)
        {
            // View is static, so each new detail screen replaces the view held by any earlier one.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.ralritor_cupom_sorteio);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheCupomSorteio(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            //Verifica se é inserção. Se não é seta os campos partir do objeto vindo da lista
            if (ItemEdicao == null)
            {
                // The quantity entry is shown only when inserting; the grid's AntesDeGravar reads
                // it to decide how many coupons to create in one save.
                detalhe.qtdeCuponsStackPanel.Visibility = Visibility.Visible;
                detalheBase.iniciaInsercao();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }

    }
}
