/*
 * Shows the detail form for one animal service record. It points the shared default view of the
 * context's service set at the record and places the data grid inside a DetalheBase frame. The
 * frame opens in insert mode for a null item and in view mode otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    public class DetalheAtendimentoAnimal : System.Windows.Controls.UserControl
    {
        private GridDetalheAtendimentoAnimal detalhe;
        /// <summary>
        /// Static, so each new detail screen replaces the view that any other reader of View sees.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        public bool ApenasVisualizacao = false;
        private const string Titulo = "Atendimento a Animal";
        public DetalheBase detalheBase;

        public DetalheAtendimentoAnimal(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.ralritor_animal_atendimento);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheAtendimentoAnimal(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                var atendimento = ItemEdicao as ralritor_animal_atendimento;
                // A linked sale adds its number to the title, e.g. record 7 with sale 30 gives
                // "Atendimento a Animal nº 7 - Venda nº 30".
                detalheBase.Titulo += " nº " + atendimento.codi_animal_atendimento + (atendimento.codi_venda.EstaNuloOuZero() ? "" : " - Venda nº " + atendimento.codi_venda);
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // Records tied to a sale keep their view mode here because the edit button is
                // hidden.
                if (!atendimento.codi_venda.EstaNuloOuZero())
                    detalheBase.alterarButton.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
