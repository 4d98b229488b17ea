/*
 * Builds the weighing-ticket detail screen: sets the grid's static View to a filtered set of
 * weighings, then hosts the grid in a DetalheBase shell that opens for insertion or viewing.
 */
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.Pesagem
{
    public class DetalhePesagem : System.Windows.Controls.UserControl
    {
        private const string Titulo = "Ticket de Pesagem";

        #region Componentes
        private GridDetalhePesagem detalhe;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalhePesagem(FrotaEntidades contexto, object itemEdicao)
        {
            // A code above 0 marks an existing record; any other item falls to the code-0 view.
            if (itemEdicao != null && (itemEdicao as frota_pesagem).codi_pesagem > 0)
            {
                frota_pesagem codigoItemEdicao = itemEdicao as frota_pesagem;
                // The shared view holds only the ticket with this code.
                GridDetalhePesagem.View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_pesagem.Where(p => p.codi_pesagem == codigoItemEdicao.codi_pesagem));
                GridDetalhePesagem.View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                GridDetalhePesagem.View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_pesagem.Where(
                                                                                                p => p.codi_pesagem == 0));
            }

            detalhe = new GridDetalhePesagem(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // The shell gets the view assigned above, so that assignment must come first.
            detalheBase.inicializaBanco(contexto, GridDetalhePesagem.View);

            // Mode depends only on null, so a non-null item with code 0 opens for viewing over the
            // code-0 view.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
        #endregion 
    }
}
