using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.MotoristaOperador
{
    /// <summary>
    /// Tela de detalhe dos motoristas e operadores.
    /// </summary>
    public class DetalheMotoristaOperadorExtracaoMadeira : UserControl
    {

        //Variável da pagina de controle de criação da tela de cadastro.
        private const string Titulo = "Motorista/Operador";//Título que será exibido na tela.

        //Seu controle de detalhe acrescentado.
        private GridDetalheMotoristaOperador detalhe;

        //View que será usado pelo banco de dados.
        public static BindingListCollectionView View;

        //O centro base do sistema.
        private DetalheBase detalheBase;

        /// <summary>
        /// Construtor padrão da tela
        /// </summary>
        /// <param name="ItemEdicao">O item que entrará no campo de edição.</param>
        /// <param name="contexto">Contexto criado com as entidades</param>
        public DetalheMotoristaOperadorExtracaoMadeira(TitaniumEntidades contexto, object ItemEdicao)
        {
            //Organiza a lista com os motoristas.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_motorista_operador);
            // Positioned before the grid is built, because the grid takes this same view and reads
            // CurrentItem from it.
            View.MoveCurrentTo(ItemEdicao);

            //Inicia o controle de detalhe dos motoristas.
            detalhe = new GridDetalheMotoristaOperador(contexto);

            //Cria um detalhe base e adiciona ele na tela.
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Informa o titulo na tela.
            detalheBase.Titulo = Titulo;

            //Inicializa os botões para criação,visualização ou edição na tela.
            detalheBase.inicializaBanco(contexto, View);
            // Null starts an insertion; any other object opens the existing record for viewing.
            if (ItemEdicao == null)
                //Cria o novo item na tela.
                detalheBase.iniciaInsercao(null);
            else
                //Vizualiza o item
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
