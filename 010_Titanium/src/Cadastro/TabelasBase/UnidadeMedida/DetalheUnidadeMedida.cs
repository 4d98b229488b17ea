/*
 * Builds the edit screen for one unit-of-measure record. It positions the shared view on the given
 * record and nests a GridDetalheUnidadeMedida inside a Controles.DetalheBase frame. It then hands
 * that frame the context and the view, and starts insert mode for a null record or view mode
 * otherwise.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Cadastro.TabelasBase.UnidadeMedida
{
    public class DetalheUnidadeMedida : UserControl
    {
        private const string Titulo = "Unidade de Medida";
        private GridDetalheUnidadeMedida detalhe;
        /// <summary>
        /// Static, so every instance shares this one field and each new constructor overwrites what
        /// the previous screen stored.
        /// </summary>
        public static BindingListCollectionView View;
        private Controles.DetalheBase detalheBase;

        public DetalheUnidadeMedida(TitaniumEntidades contexto, Object ItemEdicao)
        {
            // Obtem a instancia atual do BindingListCollectionView e posiciona
            // o item atual na posicao do registro em edicao
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_unidade_medida);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheUnidadeMedida(contexto);
            detalheBase = new Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
