/*
 * Builds the detail screen for frota_usuario_almoxarifado records by hosting the
 * UsuarioAlmoxarifado fields grid inside a DetalheBase. It moves the set's default view onto the
 * item being edited and gives the context and view to DetalheBase. It starts an insert when no
 * item is passed; otherwise it shows the item in view mode.
 */
using System.Windows;
using System.Windows.Controls;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.UsuarioAlmoxarifado
{
    public class DetalheUsuarioAlmoxarifado : UserControl
    {
        private const string Titulo = "Usuários do Almoxarifado";
        private UsuarioAlmoxarifado detalhe;
        /// <summary>
        /// Static and shared by all instances; each constructor replaces it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        public DetalheUsuarioAlmoxarifado(FrotaEntidades contexto, object itemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_usuario_almoxarifado);
            // Done before the grid is built, so the grid's own GetDefaultView call sees a view
            // already positioned on this item.
            View.MoveCurrentTo(itemEdicao);
            detalhe = new UsuarioAlmoxarifado(contexto);
            detalheBase = new Titanium.Controles.DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
            }
        }
    }
}
