/*
 * Hosts the edit screen for a tire type. It points the entity set's default collection view at the
 * item being edited and places a GridDetalheTipoPneu inside a DetalheBase. It then hands the
 * context and view to DetalheBase before starting either insertion, when no item is given, or
 * viewing of the given item.
 */
using MouseKeyboardLibrary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.TipoPneu
{
    public class DetalheTipoPneu : UserControl
    {
        const string Titulo = "Tipo de Pneu";
        GridDetalheTipoPneu detalhe;
        /// <summary>
        /// Static, so all instances share it and the last one constructed overwrites it.
        /// </summary>
        public static BindingListCollectionView View = null;
        DetalheBase detalheBase = null;


        #region Construtor, Inicializadores

        /// <summary>
        /// Inicializa componentes
        /// </summary>
        public DetalheTipoPneu(FrotaEntidades contexto, object itemEdicao)
        {
            View = CollectionViewSource.GetDefaultView(contexto.frota_tipo_pneu) as BindingListCollectionView;
            // When itemEdicao is null or not in the view, no item is left current.
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheTipoPneu(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            this.detalheBase.GridDetalheDados.Children.Add(detalhe);
            this.detalheBase.Titulo = Titulo;

            // Runs after the grid is placed and before iniciaInsercao or iniciaVisualizacao, so
            // both start against the given context and view.
            detalheBase.inicializaBanco(contexto, View);

            
            if (itemEdicao == null)
                detalheBase.iniciaInsercao();
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }

        #endregion
    }

}
