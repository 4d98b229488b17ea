/*
 * Builds the contact detail screen around the contact with `ItemEdicao`, or around a new contact
 * when it is null. It points the shared default view of the context's `geral_contato` set at that
 * item and places a `GridDetalheAgenda` inside a `DetalheBase`. It then hands the context and view
 * to the base and starts either insertion or viewing. Focus is set once in the constructor and
 * again on `Loaded`. On `Loaded`, contacts whose `tipo_pessoa` is not "A" lose the alter button.
 */
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Titanium.Controles;
using System.Windows.Data;
using System.Data.Entity;

namespace Titanium.Cadastro.Agenda
{
    public class DetalheAgenda : UserControl
    {
        private const string Titulo = "Contato";

        private GridDetalheAgenda detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAgenda(TitaniumEntidades contexto, object ItemEdicao)
        {
            // This is the same default view that `GridDetalheAgenda` takes from the same
            // collection, so the base, the grid and this static field all share one current item.
            View = CollectionViewSource.GetDefaultView(contexto.geral_contato) as BindingListCollectionView;

            // Makes `ItemEdicao` the current item, so that bindings on the view show it.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheAgenda(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;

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

            // Repeats the focus choice after the control is in the visual tree, since the
            // constructor's `Focus` calls run before it is loaded.
            this.Loaded += ((d, e) => 
            {
                if (ItemEdicao == null)
                    detalhe.PrimeiroCampo.Focus();
                else
                {
                    // `AntesDeGravar` in `GridDetalheAgenda` writes "A" before saving, so contacts
                    // saved through this screen keep the alter button. Any other value removes
                    // that button, and focus goes to cancel instead.
                    if ((ItemEdicao as geral_contato).tipo_pessoa == "A")
                        detalheBase.alterarButton.Focus();
                    else
                    {
                        detalheBase.GridAcoes.Children.Remove(detalheBase.alterarButton);
                        detalheBase.cancelarButton.Focus();
                    }
                }
            });
        }

    }
}
