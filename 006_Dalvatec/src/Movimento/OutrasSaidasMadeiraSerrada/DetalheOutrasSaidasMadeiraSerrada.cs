/*
 * Hosts the sawn-timber other-exit grid in a DetalheBase frame. It starts in insert mode when no
 * item is given, and otherwise in view mode with the include button hidden. The shared static View
 * is positioned on the item before anything else reads it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    public class DetalheOutrasSaidasMadeiraSerrada : UserControl
    {
        private const string Titulo = "Outra Saída de Madeira Serrada";
        private GridDetalheOutrasSaidasMadeiraSerrada detalhe;

        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheOutrasSaidasMadeiraSerrada(DalvatecEntidades contexto, Object ItemEdicao)
        {

            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.dalvatec_outra_saida_madeira_serrada);
            View.MoveCurrentTo(ItemEdicao);

            // Order matters here: the grid's constructor copies the static View and totals its
            // current item, so View must already be set and positioned.
            detalhe = new GridDetalheOutrasSaidasMadeiraSerrada(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.incluirButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
