using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.MarcasFabricantes
{
    /// <summary>
    /// Tela de detalhe das marcas e fabricantes.
    /// </summary>
    public class DetalheMarcasFabricantes : UserControl
    {

        //Variável da pagina de controle de criação da tela de cadastro.
        private const string Titulo = "Marca ou Fabricante";//Título que será exibido na tela.

        //Seu controle de detalhe acrescentado.
        private GridDetalheMarcasFabricantes detalhe;

        //View que será usado pelo banco de dados.
        public static BindingListCollectionView View;

        //O centro base do sistema.
        private DetalheBase detalheBase;

        /// <summary>
        /// Construtor padrão da tela
        /// </summary>
        /// <param name="ItemEdicao">O item que entrará no campo de edição.</param>
        /// <param name="contexto">Contexto criado com as entidades</param>
        public DetalheMarcasFabricantes(TitaniumEntidades contexto, object ItemEdicao)
        {
            //Organiza a lista com as marcas.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_marca_fabricante);
            // Must precede building the grid so CurrentItem already points at the edited item.
            // With null the current position is left unchanged.
            View.MoveCurrentTo(ItemEdicao);

            //Inicia o controle de detalhe das marcas.
            detalhe = new GridDetalheMarcasFabricantes(contexto);

            //Cria um detalhe base e adiciona ele na tela.
            detalheBase = new DetalheBase();
            // The base is added before the grid is inserted so the detail fields sit inside its
            // data area.
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Informa o titulo na tela.
            detalheBase.Titulo = Titulo;

            //Inicializa os botões para criação,visualização ou edição na tela.
            detalheBase.inicializaBanco(contexto, View);
            // A null item means insert mode and the new row is created through the grid's
            // InicializaNovo; otherwise the item is shown read-only first.
            if (ItemEdicao == null)
                //Cria o novo item na tela.
                detalheBase.iniciaInsercao(null);
            else
                //Vizualiza o item
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
