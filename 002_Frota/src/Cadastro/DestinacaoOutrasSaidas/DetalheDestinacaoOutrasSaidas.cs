/*
 * Opens the destination detail screen. It positions the default view on the item to edit and
 * places the edit grid inside a DetalheBase. With no item it starts insert mode; with an item it
 * starts view mode and hides the include button.
 */
using System.Windows.Data;
using Titanium.Controles;


namespace Frota.Cadastro.DestinacaoOutrasSaidas
{
    public class DetalheDestinacaoOutrasSaidas : System.Windows.Controls.UserControl
    {
        #region Variáveis

        private const string Titulo = "Destinação de Outras Saidas Peças/Combustíveis";
        GridDetalheDestinacaoOutrasSaidas detalhe;

        /// <summary>
        /// Static, so each new screen replaces the view that every other instance sees.
        /// </summary>
        public static BindingListCollectionView View;

        DetalheBase detalheBase;

        #endregion

        #region Inicializador


	public DetalheDestinacaoOutrasSaidas(FrotaEntidades contexto, object itemEdicao)
	{
		View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_destinacao_outra_saida);
		// Done before the grid is built, so the grid's view, which is this same default view,
		// already has the item as current.
		View.MoveCurrentTo(itemEdicao);
                    
		detalhe = new GridDetalheDestinacaoOutrasSaidas(contexto);
		detalheBase = new DetalheBase();
		AddChild(detalheBase);
		detalheBase.GridDetalheDados.Children.Add(detalhe);
		detalheBase.Titulo = Titulo;
		detalheBase.TamanhoFonteTituloDetalheBase(16);
                    
		detalheBase.inicializaBanco(contexto, View);

		if (itemEdicao == null)
		{
			detalheBase.iniciaInsercao(null);
		}
		else
		{
			detalheBase.iniciaVisualizacao(itemEdicao);
			detalheBase.incluirButton.Visibility = System.Windows.Visibility.Collapsed;
		}
	} 

        #endregion
    }
}
