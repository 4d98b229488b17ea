using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Ambiente.Empresa
{
    /// <summary>
    /// Tela de detalhe das Empresas/Filiais; a View é posicionada antes de criar a grade, que a lê
    /// </summary>
    public class DetalheEmpresa : UserControl
    {
        private const string Titulo = "Empresa/Filial";

        private GridDetalheEmpresa detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheEmpresa(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.sistema_empresa);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheEmpresa(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null) detalheBase.iniciaInsercao(null);
            else detalheBase.iniciaVisualizacao(ItemEdicao);
        }
    }
}
