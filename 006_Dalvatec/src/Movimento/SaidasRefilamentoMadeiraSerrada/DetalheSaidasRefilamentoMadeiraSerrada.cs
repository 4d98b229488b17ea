/*
 * Builds the detail screen for one sawn-wood exit to refilamento. It publishes the table's default
 * collection view in the static View field and moves that view to the edited item. It then places
 * a GridDetalheSaidasRefilamentoMadeiraSerrada inside a DetalheBase. The screen opens in insert
 * mode when no item is given, and in view mode otherwise.
 */
using System.Windows.Controls;
using Titanium.Controles;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada
{
  public partial class DetalheSaidasRefilamentoMadeiraSerrada : UserControl
  {
    private const string Titulo = "Saída de Madeira Serrada para Refilamento";
    private GridDetalheSaidasRefilamentoMadeiraSerrada detalhe;

    public static System.Windows.Data.BindingListCollectionView View;
    private DetalheBase detalheBase;

    public DetalheSaidasRefilamentoMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
    {
      // The grid built below copies this static View in its own constructor, so this assignment
      // must come first.
      View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_saida_madeira_serrada_refilamento);
      View.MoveCurrentTo(ItemEdicao);

      detalhe = new GridDetalheSaidasRefilamentoMadeiraSerrada(contexto);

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
        detalheBase.incluirButton.Visibility = System.Windows.Visibility.Collapsed;
      }
    }
  }
}
