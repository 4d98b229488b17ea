/*
 * Opens the employee detail screen on one record. The shared static View is taken from the default
 * view of geral_funcionario and moved to the item. The employee field grid is then placed inside a
 * generic DetalheBase frame, and the frame is bound to the context and view before insert or view
 * mode starts.
 */
using Titanium.Controles;
using System.Windows.Data;
using System.Windows.Controls;

namespace Titanium.Cadastro.Funcionarios
{
    public class DetalheFuncionarios : UserControl
    {
        private const string Titulo = "Funcionário";
        private GridDetalheFuncionarios detalhe = null;
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;
        public DetalheFuncionarios(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.geral_funcionario);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheFuncionarios(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item starts insert mode, so MoveCurrentTo(null) above leaves no current
            // record; any other item opens in view mode.
            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
