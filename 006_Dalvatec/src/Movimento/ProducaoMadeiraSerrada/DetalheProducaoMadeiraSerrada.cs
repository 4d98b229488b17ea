using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    /// <summary>
    /// Detail screen for one production entry. It opens in view mode for an existing entry and in
    /// insert mode when no entry is passed.
    /// </summary>
    public class DetalheProducaoMadeiraSerrada : UserControl
    {
        private const string Titulo = "Producao de Madeira Serrada";
        private GridDetalheProducaoMadeiraSerrada detalhe;
        /// <summary>
        /// Static, so every open detail screen shares the last view assigned here. Opening a second
        /// one repoints the first.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        //Solicita ao construtor da classe que monte a Janela de detalhes passando o contexto e o Objeto Selecionado na grid de listagem
        public DetalheProducaoMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
        {
            //Traz a View para o registro em edição. Por exemplo, traz a visão ordenada como está a tela de listagem
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_producao_madeira_serrada);
            // The current item must be set before inicializaBanco receives the view, so the header
            // starts on the entry picked in the list.
            View.MoveCurrentTo(ItemEdicao);
            /*Solicita a criação do grid de detalhe (Conforme Layout) passando o contexto. 
              Este grid apenas será impresso nesta janela (detalhe) */
            detalhe = new GridDetalheProducaoMadeiraSerrada(contexto);
            //solicita a criação do cabeçalho de tela
            detalheBase = new DetalheBase();
            //Insere cabealho de tela dentro desta janela
            this.AddChild(detalheBase);
            //Insere o grid de detalhe nessa janela
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            // Set after the header is added to this control and the grid to the header, so the
            // title is applied to the mounted header.
            detalheBase.Titulo = Titulo;
            //inicializa o cabeçalho de tela passando o contexto e a View
            detalheBase.inicializaBanco(contexto, View);
            /*Caso itemEdicao esteja nullo, iniciará a inclusão de um novo registro. 
              Este objeto vem da tela de listagem*/
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                //Caso o objeto não esteja nullo, iniciará com a visualização do registro.
                detalheBase.iniciaVisualizacao(ItemEdicao);
                //Botão Incluir será invisivel.
                detalheBase.incluirButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
