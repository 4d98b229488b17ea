/*
 * Builds the detail screen for a dalvatec_especie_madeira record. A GridDetalheEspeciesMadeira of
 * fields is placed in a DetalheBase frame, which is bound to the context and opened either for
 * insertion or for viewing the given item.
 */
#pragma warning disable 1591

using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.EspeciesMadeira
{
    public class DetalheEspeciesMadeira : UserControl
    {
        const string Titulo = "Espécies de Madeira";
        GridDetalheEspeciesMadeira detalhe;
        /// <summary>
        /// Static and assigned first, because the grid created next reads it in its constructor.
        /// Each new screen replaces it.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        /// <summary>
        /// Cria uma nova janela de detalhe.
        /// </summary>
        /// <param name="contexto">Banco de dados</param>
        /// <param name="ItemEdicao">Item a ser editado</param>
        public DetalheEspeciesMadeira(DalvatecEntidades contexto, object ItemEdicao)
        {
            //Preparação da tela
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_especie_madeira);
            // Makes the edited item current so the fields show it.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheEspeciesMadeira(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // Null means a new species; otherwise the frame shows the given item.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
