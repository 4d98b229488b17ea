/*
 * Hosts the detail screen for one mapa bomba record inside a DetalheBase control, which this
 * control adds as its only child. The constructor points the shared static View at the context's
 * mapa bomba set and moves it to the given item. It then nests a GridDetalheMapaBomba built on the
 * same context and hands the context and View to DetalheBase. With no item it starts insertion;
 * otherwise it starts viewing that item.
 */
namespace Ralritor.Movimento.MapaBomba
{
    using Cash.Movimento.CaixaDiario;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Titanium;
    using Titanium.Utilitarios;

    public sealed class DetalheMapaBomba : UserControl
    {
        private const string Titulo = "Mapa de Bombas";

        private readonly GridDetalheMapaBomba detalhe;

        /// <summary>
        /// Static, so every new instance overwrites it and all instances share the view of the last
        /// one built.
        /// </summary>
        public static BindingListCollectionView View;

        private readonly Titanium.Controles.DetalheBase detalheBase;

        /// <summary>
        /// Inicializa um novo objeto da classe DetalheMapaBomba
        /// </summary>
        /// <param name="contexto">
        /// Contexto da edição atual
        /// </param>
        /// <param name="ItemEdicao">
        /// Item selecionado para edição atual
        /// </param>
        public DetalheMapaBomba(RalritorEntidades contexto, object ItemEdicao)
        {
            // The explicit cast throws if the set's default view is not a
            // BindingListCollectionView.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_mapa_bomba);
            View.MoveCurrentTo(ItemEdicao);
            this.detalhe = new GridDetalheMapaBomba(contexto);
            this.detalheBase = new Titanium.Controles.DetalheBase();
            AddChild(detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);
            this.detalheBase.Titulo = Titulo;
            this.detalheBase.FechaAposInsercao = true;
            this.detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
            {
                this.detalheBase.iniciaInsercao();
            }
            else
            {
                this.detalheBase.iniciaVisualizacao(ItemEdicao);
                // A null caixa code is checked as 0. The test needs both a status other than "A"
                // and at least one item, and it assumes ItemEdicao is a ralritor_mapa_bomba, since
                // the as-cast gives null otherwise.
                if ((GerenciadorCaixaDiario.VerificarStatusCaixa((ItemEdicao as ralritor_mapa_bomba).codi_caixa_diario_controle ?? 0) != "A") && (ItemEdicao as ralritor_mapa_bomba).ralritor_mapa_bomba_item.Any())
                {
                    // Only the alter button is hidden; the record still opens for viewing.
                    if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_AlterarMapaDeBombaDeCaixaFechadoSN))
                        this.detalheBase.alterarButton.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
