/*
 * Opens the detail screen for one group of parts and services, or for a new one. The constructor
 * moves the default view of the context's group set to the item to edit, builds the field grid on
 * the same context, and places it inside a DetalheBase host with the title. It then hands the host
 * the context and view before it starts insertion or viewing. The view is kept in a static field,
 * so each new screen replaces it for every instance.
 */
using Titanium;
using Titanium.Utilitarios;
using System.Windows.Controls;
using Titanium.Controles;

namespace Frota.Cadastro.GrupoPecasServicos
{
    /// <summary>
    /// Tela de detalhes para Grupo de Peças e Serviços
    /// </summary>
    public class DetalheGrupoPecaServico : UserControl
    {
        private const string Titulo = "Grupo de Peças e Serviços";

        private GridDetalheGrupoPecaServico detalhe;
        
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;
  
        public DetalheGrupoPecaServico(FrotaEntidades contexto, object itemEdicao)
        {
            View = System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_grupo_peca_servico) as System.Windows.Data.BindingListCollectionView;
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheGrupoPecaServico(contexto);

            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
             
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;

            
            detalheBase.inicializaBanco(contexto, View);
            
            // A null item means a new record, and insertion starts with no prior item; otherwise
            // the given item is opened for viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
