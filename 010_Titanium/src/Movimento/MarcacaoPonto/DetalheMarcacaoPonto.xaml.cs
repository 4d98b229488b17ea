/*
 * Wraps the marking-edit grid in the shared DetalheBase frame and opens it on one
 * geral_marcacao_ponto record. The collection's default view is positioned on the record before
 * DetalheBase receives it, so the frame starts on that record. A null record starts an insert
 * instead.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Titanium.Movimento.MarcacaoPonto
{
    public class DetalheMarcacaoPonto : UserControl
    {



        private const string Titulo = "Marcação de Ponto";
        private readonly GridDetalheMarcacaoPonto detalhe;
        /// <summary>
        /// Static, so every instance shares it and each new detail screen overwrites it with its
        /// own view.
        /// </summary>
        public static BindingListCollectionView View;
        private readonly DetalheBase detalheBase;


        public DetalheMarcacaoPonto(TitaniumEntidades contexto,  object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_marcacao_ponto);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheMarcacaoPonto(contexto);

            // The grid is placed in the frame's data panel before inicializaBanco and the mode
            // switch run.
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // Null means a new marking, so insertion starts; anything else opens that record for
            // viewing.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }

 

     
    }
}
