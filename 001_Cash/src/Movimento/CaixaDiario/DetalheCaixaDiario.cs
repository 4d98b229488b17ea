/*
 * Builds the detail screen for one daily cash entry. It first checks that the current daily cash
 * is open, then filters the entity set into a collection view and stores it in the shared View.
 * That view and the context are bound to a base detail control that hosts the entry grid. The
 * screen then opens in insert mode for a new entry, or in view mode for an existing one.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using System.Data.Objects;

namespace Cash.Movimento.CaixaDiario
{
    public sealed class DetalheCaixaDiario : UserControl
    {
        private const string Titulo = "Caixa Diário ";
        /// <summary>
        /// Static, so each new instance replaces the view set by the previous one.
        /// </summary>
        public static BindingListCollectionView View;

        public DetalheCaixaDiario(CashEntidades contexto, object itemEdicao)
        {
            // Evita alteração sendo que o caixa está fechado.
            bool podeAlterarDados = (SelecaoFiltroCaixaDiario.StatusCaixaDiarioAtual == "A");
            // New entries are refused when the cash is closed, but existing ones can still be
            // viewed; the early return leaves the control empty.
            if (!podeAlterarDados && itemEdicao == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Caixa Diário NÃO ESTÁ ABERTO.", CorFundo.Vermelho, 0);
                return;
            }
            // Fim Evita alteração sendo que o caixa está fechado.

            if (itemEdicao != null)
            {
                var codigoItemEdicao = (itemEdicao as cash_caixa_diario).codi_caixa_diario;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario == codigoItemEdicao));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario == 0));

            var grid = new GridDetalheCaixaDiario(contexto);

            DetalheBase detalhe = new DetalheBase();
            AddChild(detalhe);

            detalhe.GridDetalheDados.Children.Add(grid);
            detalhe.Titulo = Titulo;
            // Must run after View is assigned above.
            detalhe.inicializaBanco(contexto, View);

            if (itemEdicao == null)
                detalhe.iniciaInsercao(null);
            else
            {
                if (podeAlterarDados)
                    podeAlterarDados = !((itemEdicao as cash_caixa_diario).tipo_origem_movimento > 3 && (itemEdicao as cash_caixa_diario).tipo_origem_movimento != (short)TipoCaixaDiario.SUPRIMENTO && (itemEdicao as cash_caixa_diario).tipo_origem_movimento != (short)TipoCaixaDiario.LANCAMENTO_MANUAL);

                detalhe.iniciaVisualizacao(itemEdicao);
                if (!podeAlterarDados)
                    detalhe.alterarButton.Visibility = Visibility.Hidden;
            }
        }
    }
}
