/*
 * Builds the detail screen for one other-exit record by placing the record's field grid inside a
 * DetalheBase shell. The shell is bound to the collection view over the context's exit records and
 * opens in insertion or viewing mode.
 */
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.OutrasSaidasAlmoxarifado
{
    public class DetalheOutrasSaidasAlmoxarifado : UserControl
    {
        private const string Titulo = "Outra Saída do Almoxarifado";
        GridDetalheOutrasSaidasAlmoxarifado detalhe;
        public static BindingListCollectionView View;

        DetalheBase detalheBase;

        public DetalheOutrasSaidasAlmoxarifado(FrotaEntidades contexto, object itemEdicao)
        {
            // View is static and replaced on every construction. Moving it to itemEdicao makes
            // that record current before DetalheBase is bound to the view.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_outra_saida_almoxarifado);
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheOutrasSaidasAlmoxarifado(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null itemEdicao opens a blank insertion; any other value opens that record for
            // viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
