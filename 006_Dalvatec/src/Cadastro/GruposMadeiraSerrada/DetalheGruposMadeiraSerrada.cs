/*
 * Builds the detail screen for a dalvatec_grupo_madeira_serrada record inside a DetalheBase frame
 * and decides where keyboard focus goes. Focus goes to the first field for a new record, or to the
 * alter button when viewing one. Focus is set right after the frame starts, and again by two
 * Loaded handlers once the control is shown.
 */
#pragma warning disable 1591

using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.GruposMadeiraSerrada
{
    public class DetalheGruposMadeiraSerrada : UserControl
    {
        const string Titulo = "Grupos de Madeira Serrada";
        GridDetalheGruposMadeiraSerrada detalhe;
        /// <summary>
        /// Set as in the other detail screens, but this grid takes the same default view by itself,
        /// so the grid does not depend on this static.
        /// </summary>
        public static BindingListCollectionView View;
        DetalheBase detalheBase;

        /// <summary>
        /// Cria uma nova janela de detalhe.
        /// </summary>
        /// <param name="contexto">Banco de dados</param>
        /// <param name="ItemEdicao">Item a ser editado</param>
        public DetalheGruposMadeiraSerrada(DalvatecEntidades contexto, object ItemEdicao)
        {
            //Preparação da tela
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_grupo_madeira_serrada);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheGruposMadeiraSerrada(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Chooses focus on load by whether the frame is in editing mode.
            this.Loaded += (e, o) =>
            {
                if (detalheBase.EstaEditando)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
            };
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null item starts insertion with the cursor in the first field. Otherwise the item
            // is shown with focus on the alter button.
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao();
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.alterarButton.Focus();
            }

            // Loaded handlers run in the order they were added, so this one runs last. Its choice,
            // based only on whether an item was passed, is the focus that remains when the two
            // handlers differ.
            this.Loaded += (e, o) =>
            {
                if (ItemEdicao == null)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
            };

        }
    }
}
