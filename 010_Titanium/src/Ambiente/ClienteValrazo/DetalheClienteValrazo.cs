/*
 * Opens a detail editor for one record of the contexto.sistema_clientepacto set. It positions that
 * set's default collection view on the given item and places a GridDetalheClienteValrazo inside a
 * DetalheBase frame. It then starts the frame in insert mode when no item is passed, or in view
 * mode on that item.
 */
namespace Titanium.Ambiente.ClienteValrazo
{
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using System.Windows;
	using System.Windows.Controls;
  using System.Windows.Data;
  using Titanium;
	using Titanium.Utilitarios;

	public class DetalheClienteValrazo : UserControl
  {
    private const string Titulo = "Cliente Valrazo";
    private GridDetalheClienteValrazo detalhe;
    public BindingListCollectionView View;
    private Titanium.Controles.DetalheBase detalheBase;

    public DetalheClienteValrazo(TitaniumEntidades contexto, object ItemEdicao)
    {
      // The cast throws InvalidCastException if the default view of this set is not a
      // BindingListCollectionView.
      this.View = (BindingListCollectionView) CollectionViewSource.GetDefaultView((object) contexto.sistema_clientepacto);
      this.View.MoveCurrentTo(ItemEdicao);
      this.detalhe = new GridDetalheClienteValrazo(contexto);
      this.detalheBase = new Titanium.Controles.DetalheBase();
      this.AddChild((object) this.detalheBase);
      this.detalheBase.GridDetalheDados.Children.Add((UIElement) this.detalhe);
      this.detalheBase.Titulo = "Cliente Valrazo";
      // The view is moved to ItemEdicao before it is handed over here, so the frame receives it
      // already positioned on the record being shown.
      this.detalheBase.inicializaBanco(contexto, this.View);
      if (ItemEdicao == null)
        this.detalheBase.iniciaInsercao((object[]) null);
      else
        this.detalheBase.iniciaVisualizacao(ItemEdicao);
    }
  }
}
