/*
 * Builds the detail screen for a contact group by placing a GridDetalheGruposContatos inside a
 * generic DetalheBase frame. It hands the frame the entity context and the collection view, then
 * starts insert mode when no item is given or view mode for the given item. Focus goes to the
 * first field when inserting and to the change button otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Titanium.Cadastro.Agenda
{
    public partial class DetalheGruposContatos : UserControl
    {
        private const string Titulo = "Grupo de Contatos";

        private GridDetalheGruposContatos detalhe;

        public static BindingListCollectionView View;

        private Controles.DetalheBase detalheBase;

        public DetalheGruposContatos(TitaniumEntidades contexto, object ItemEdicao)
        {
            // Static, so every construction replaces the view that all instances see; the current
            // item is moved to ItemEdicao before the frame is set up.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_contato_grupo);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheGruposContatos(contexto);

            detalheBase = new Controles.DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Loaded sets focus again once the control is in the visual tree, choosing by the
            // frame's EstaEditando state.
            this.Loaded += (o, args) => { if (detalheBase.EstaEditando) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus(); };

            detalheBase.Titulo = Titulo;
            // The context and view are handed over before insert or view mode is started below.
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.alterarButton.Focus();
            }

            // A second Loaded handler chooses by whether ItemEdicao was null; both handlers run,
            // in the order they were added.
            this.Loaded += (o, args) => { if (ItemEdicao == null) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus(); };
        }

    }
}
