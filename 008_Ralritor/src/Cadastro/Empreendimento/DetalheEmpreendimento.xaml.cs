/*
 * Builds the detail screen for an empreendimento record by placing a GridDetalheEmpreendimento
 * inside a DetalheBase frame, with both working on the context's ralritor_departamento_produto
 * set. A null item starts an insertion. Any other item becomes the view's current item and opens
 * for viewing.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Cadastro.Empreendimento;
using Titanium.Controles;

namespace Ralritor.Cadastro.Empreendimento
{
  public class DetalheEmpreendimento : UserControl
  {
    /// <summary>
    /// Static, so each new detail screen replaces the view for every instance.
    /// </summary>
    public static BindingListCollectionView View;

    private const string Titulo = "Empreendimento Imobiliário";
    private GridDetalheEmpreendimento detalhe;
    private Titanium.Controles.DetalheBase detalheBase;

    public DetalheEmpreendimento(RalritorEntidades contexto, object ItemEdicao)
    {
      // GetDefaultView returns one shared view per collection, so this is the same view the grid
      // builds from its DataContext.
      View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_departamento_produto);
      detalhe = new GridDetalheEmpreendimento(contexto);

      detalheBase = new Titanium.Controles.DetalheBase();
      AddChild(detalheBase);
      detalheBase.GridDetalheDados.Children.Add(detalhe);
      detalheBase.Titulo = Titulo;
      detalheBase.inicializaBanco(contexto, View);

      if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
      else
      {
        // Moving current first means the grid's AntesDeGravar and lookups, which read
        // View.CurrentItem, see this item.
        View.MoveCurrentTo(ItemEdicao);
        detalheBase.iniciaVisualizacao(ItemEdicao);
      }
    }
  }
}
