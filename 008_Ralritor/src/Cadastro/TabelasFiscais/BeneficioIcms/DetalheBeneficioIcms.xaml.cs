using Titanium.Controles;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ralritor.Cadastro.TabelasFiscais.BeneficioIcms {
    public sealed class DetalheBeneficioIcms : UserControl {
        private readonly GridDetalheBeneficioIcms detalhe;
        private readonly DetalheBase detalheBase;
        public static string Titulo = "Benefício Fiscal do ICMS";

        public DetalheBeneficioIcms(RalritorEntidades contexto, object itemEdicao) {
            // The default view must be positioned on the item being edited before the grid, which
            // takes the same view, is built and handed to DetalheBase.
            var view = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_beneficio_icms);
            view.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheBeneficioIcms(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, view);

            if (itemEdicao == null) {
                // Titulo is static and is only changed after it has been assigned to detalheBase,
                // so the insert title shows on later screens, and viewing never sets it back.
                Titulo = "Inclusão de Benefício Fiscal de ICMS";
                detalheBase.iniciaInsercao(null);
            } else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
