/*
 * Builds the edit screen for one raffle promotion. It takes the default collection view of the
 * context's ralritor_promocao_sorteio set and moves it to the record being edited. It then hosts a
 * GridDetalhePromocaoSorteio inside a DetalheBase and starts it in insert mode for a null item, or
 * view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PromocaoSorteio
{
    public class DetalhePromocaoSorteio : UserControl
    {
        const string Titulo = "Promoção Sorteio";

        private GridDetalhePromocaoSorteio detalhe;
        /// <summary>
        /// Static, so each new detail screen replaces the view stored by the previous one.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalhePromocaoSorteio(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_promocao_sorteio);
                 //Deixa a view na posição do registro a ser editado
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalhePromocaoSorteio(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item means the screen was opened to create a new promotion rather than edit
            // an existing one.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao( null );
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);

        }
    }
}
