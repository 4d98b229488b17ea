/*
 * Builds a detail screen over the contexto.frota_manutencao collection: the shared default view is
 * positioned on the item passed in, a GridDetalheSaidaPecaParaVeiculoMaquina is placed inside a
 * DetalheBase, and the base is bound to the context and view. A null item starts insertion; any
 * other item opens in visualization mode.
 */
using Titanium;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    public class DetalheManutencaoVeiculoMaquina : UserControl
    {
        private const string Titulo = "Saída de Peças do Almoxarifado para Veículos/Maquinário";

        #region Atributos

        private GridDetalheSaidaPecaParaVeiculoMaquina detalhe;
        /// <summary>
        /// Static, so every new instance replaces the view seen by all code that reads it.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private Titanium.Controles.DetalheBase detalheBase;

        #endregion

        public DetalheManutencaoVeiculoMaquina(FrotaEntidades contexto, object itemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.frota_manutencao);
            // Positions the default view's current item on the record being edited before
            // DetalheBase receives the view.
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheSaidaPecaParaVeiculoMaquina(contexto);


            detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // The view must already be positioned and the grid added before the base is
            // initialized.
            detalheBase.inicializaBanco(contexto, View);
            // A null item selects insert mode; any other item opens that record for viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
