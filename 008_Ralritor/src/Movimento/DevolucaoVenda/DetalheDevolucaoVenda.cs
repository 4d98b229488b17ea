using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <summary>
    /// Tela de detalhe da devolução de venda: põe a GridDetalheDevolucaoVenda no DetalheBase, como
    /// as outras telas de movimento (ListaDevolucaoVenda a abre pelo TipoTelaDetalhe).
    /// </summary>
    public class DetalheDevolucaoVenda : UserControl
    {
        const string Titulo = "Devolução de Venda";
        public GridDetalheDevolucaoVenda detalhe;
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        public DetalheDevolucaoVenda(RalritorEntidades contexto, object itemEdicao)
        {
            if (itemEdicao != null)
            {
                var codigo = (itemEdicao as ralritor_devolucao_venda).codi_devolucao_venda;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_devolucao_venda.Where(x => x.codi_devolucao_venda == codigo));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_devolucao_venda.Where(x => x.codi_devolucao_venda == 0));

            detalhe = new GridDetalheDevolucaoVenda(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
