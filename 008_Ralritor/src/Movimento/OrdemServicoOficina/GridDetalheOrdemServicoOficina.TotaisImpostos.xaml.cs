/*
 * Recomputes the money and tax totals of the order that View currently points at by summing three
 * child collections: the items, the non-registered items and the services to execute. The gross
 * value comes first, because the net value is derived from it. The ICMS base, exempt,
 * other-expense, ICMS-reduction and tax-substitution totals then follow the same sum-and-add
 * pattern.
 */
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interaction logic for GridDetalheOrdemServicoOficina.xaml
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina : UserControl, IDetalheGrid, INotifyPropertyChanged
    {


        void AtualizaTotais()
        {

            // View.CurrentItem must be a ralritor_o_s_oficina, or the cast throws.
            ralritor_o_s_oficina itemAtual = (ralritor_o_s_oficina)View.CurrentItem;

            // Gross is the sum of valo_total over all three collections; an empty collection adds
            // zero.
            itemAtual.valo_bruto = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_total);

            itemAtual.valo_bruto += itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => p.valo_total);

            itemAtual.valo_bruto += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => p.valo_total);

            // Net is gross minus discount plus expense, e.g. 100 - 10 + 5 = 95. Value throws if
            // valo_desconto or valo_despesa is null.
            itemAtual.valo_liquido = itemAtual.valo_bruto.Value - itemAtual.valo_desconto.Value + itemAtual.valo_despesa.Value;

            // A Sum over decimal? skips null entries and yields zero for an empty collection.
            // Adding the three sums with += therefore gives a non-null total even when some rows
            // lack the value.
            itemAtual.valo_base_icms = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_base_icms) + itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => (decimal?)p.valo_base_icms);
            itemAtual.valo_base_icms += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => (decimal?)p.valo_base_icms);

            itemAtual.valo_isento = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_isento) + itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => (decimal?)p.valo_isento);
            itemAtual.valo_isento += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => (decimal?)p.valo_isento);

            itemAtual.valo_outras_despesas = itemAtual.ralritor_o_s_oficina_item.Sum(p => (decimal?)p.valo_outras_despesas) + itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => (decimal?)p.valo_outras_despesas);
            itemAtual.valo_outras_despesas += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => (decimal?)p.valo_outras_despesas);

            itemAtual.valo_redu_icms = itemAtual.ralritor_o_s_oficina_item.Sum(p => (decimal?)p.valo_redu_icms) + itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => (decimal?)p.valo_redu_icms);
            itemAtual.valo_redu_icms += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => (decimal?)p.valo_redu_icms);

            itemAtual.valo_subs_trib = itemAtual.ralritor_o_s_oficina_item.Sum(p => (decimal?)p.valo_subs_trib) + itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => (decimal?)p.valo_subs_trib);
            itemAtual.valo_subs_trib += itemAtual.ralritor_o_s_oficina_servico_executar.Sum(p => (decimal?)p.valo_subs_trib);
        }
    }
}
