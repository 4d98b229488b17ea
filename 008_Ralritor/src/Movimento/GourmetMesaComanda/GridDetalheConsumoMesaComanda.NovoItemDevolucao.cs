using System.Data.Entity;
using System.Linq;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using Gourmet;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Cash;
using Ralritor.Movimento.Estoque;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class GridDetalheConsumoMesaComanda : UserControl, IDetalheGrid, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// Row currently selected in the consumption grid; null when nothing is selected or the
        /// selection is not a gourmet_mesa_controle_item.
        /// </summary>
        private gourmet_mesa_controle itemAtual => View.CurrentItem as gourmet_mesa_controle;

        private gourmet_mesa_controle_item itemGridEditado
        {
            get { return itensConsumoMesaComandaDataGrid.SelectedItem as gourmet_mesa_controle_item; }
        }

        /// <summary>
        /// Row being typed into the grid's insert line, not yet a committed selection.
        /// </summary>
        private gourmet_mesa_controle_item itemGridInsercao
        {
            get { return itensConsumoMesaComandaDataGrid.CurrentItem as gourmet_mesa_controle_item; }
        }

        #region Eventos

        /// <summary>
        /// Evento para Atualizar os itens da lista antes da Gravação
        /// </summary>
        /// <param name="selecao"></param>
        private void SelecaoProdutoGourmetNovoItemInserido(SelecaoItemConsumoMesaComanda selecao)
        {
            //Includao o item na entidade de controle de mesa para ser salvo
            this.itemAtual.gourmet_mesa_controle_item.Add(selecao.ItemAtual);

            //Se não tem venda na referência do item, gera a venda de saída correspondente
            var vendaAtual = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            // A tab with no sale yet gets one built from the whole consumption, so the new item is
            // already inside it and must not be added again below.
            if (vendaAtual == null)
            {
                vendaAtual = ConsumoParaVenda(itemAtual, false);
                ContextoRalritor.ralritor_venda.AddObject(vendaAtual);
                // The sale is saved first so its generated codi_venda exists before the tab is
                // linked to it and saved in the other context.
                ContextoRalritor.SaveChanges();
                itemAtual.codi_venda = vendaAtual.codi_venda;
                Contexto.SaveChanges();
            }
            else if(vendaAtual != null) //Inseri um item na venda correspondente
            {
                // An existing sale gets a copy of the new item, with quantity, price, cost and
                // discount taken straight from the consumption row.
                ralritor_venda_item itemVenda = new ralritor_venda_item
                {
                    codi_produto = selecao.ItemAtual.codi_produto,
                    codi_unidade_medida = selecao.ItemAtual.codi_unidade_medida,
                    qtde_produto = selecao.ItemAtual.qtde_produto,
                    valo_unitario = selecao.ItemAtual.prec_unitario,
                    valo_total = selecao.ItemAtual.valo_total,
                    valo_desconto = selecao.ItemAtual.valo_desconto,
                    cust_unitario = selecao.ItemAtual.cust_unitario,
                    perc_desconto = selecao.ItemAtual.perc_desconto,
                    info_adicionais = selecao.ItemAtual.info_adicionais,
                };
                vendaAtual.ralritor_venda_item.Add(itemVenda);
            }

            //Dá Saída no Estoque correspondente
            var un = selecao.ItemAtual.codi_unidade_medida;
            // Assumes the product exists; a missing product makes the package-unit check below
            // throw.
            var itemProduto = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto);

            var qtde = selecao.ItemAtual.qtde_produto;

            //Caso a Unidade de medida do item seja o da embalagem, Multiplica a Qtde de produto pela Qtde Unidade de Embalagem
            if (un == itemProduto.codi_unidade_medida_embalagem)
            {
                // Stock is kept in base units, so a sale by package multiplies out, e.g. 2 boxes
                // of 12 lower stock by 24.
                qtde = selecao.ItemAtual.qtde_produto * itemProduto.qtde_unidade_embalagem;
            }

            // Quantity and value are negated because a sale is an outflow; with stock not split by
            // company the company code falls back to 0.
            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, selecao.DataVenda, -qtde.Value, -selecao.ItemAtual.valo_total.Value, "VENDA",
               (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : null) ?? 0, false, "B");
            
            //Caso o controle de insumos esteja ativo, efetua a baixa dos itens
            if (UtilizaBaixaDeInsumosIngredientes)
            {
                foreach (var itemIngrediente in itemProduto.ralritor_produto_composicao_item)
                {
                    var produtoIngrediente = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);

                    // Each ingredient drops by sold quantity times its recipe amount, e.g. 3
                    // dishes using 0.2 kg lower it by 0.6 kg, valued at current unit cost.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoIngrediente, 0, itemAtual.data_abertura.Value, -qtde.Value * itemIngrediente.qtde_produto, -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtde.Value * itemIngrediente.qtde_produto), "VENDA",
                        (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");
                }
            }

            // Totals are recalculated before saving so the tab and its sale are stored with
            // matching values.
            AtualizaTotaisConsumoMesaComanda();

            ContextoRalritor.SaveChanges();

            //Colocar a MESA/COMANDA com status Abertura antes de Gravar
            itemAtual.stat_mesa_controle = "A";
            // The status is forced to "A" before saving so adding an item always leaves the tab
            // open.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
            fecharContaButton.Titulo = "Fecha a Conta";

            // Reloads the tab from the database so the screen shows the values just saved.
            Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem);
            barraRolagemItemFinal();
        }

        /// <summary>
        /// Returns the selected item: records a return against its sale line, carries its expenses
        /// over, restocks product and ingredients, and removes the consumption row.
        /// </summary>
        private void btnDevolucaoClick(object sender, RoutedEventArgs e)
        {
            // Throws if no row is selected.
            var itemEditado = (gourmet_mesa_controle_item)itensConsumoMesaComandaDataGrid.SelectedItem;

            gourmet_mesa_controle itemAtual = ((gourmet_mesa_controle)View.CurrentItem); //Como estou Usando o do conteúdo acesso direto pela View Atual

            var vendaAtual = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
            // There is no direct link between a consumption row and a sale line, so it is matched
            // by product, quantity, total and notes; with identical lines the first one is taken.
            var itemVendaRalritor = vendaAtual.ralritor_venda_item.FirstOrDefault(p =>
                p.codi_produto == itemEditado.codi_produto &&
                p.qtde_produto == itemEditado.qtde_produto &&
                p.valo_total == itemEditado.valo_total &&
                p.info_adicionais == itemEditado.info_adicionais);

            // Nothing is returned when no matching sale line is found.
            if (itemVendaRalritor == null)
                return;

            var itemDevolucao = itemVendaRalritor.NovaDevolucao();

            // Captured before expenses are added so the confirmation shows item value and expenses
            // separately.
            decimal valorDevolucao = itemDevolucao.valo_total;
            decimal despesasDevolucao = 0;

            //Obter os valores das Despesas de Acordo com os relacionamentos de despesas da Venda
            var despesasVendasRalritor = itemVendaRalritor.ralritor_venda_item_despesa.ToList();
            if (despesasVendasRalritor.Any())
            {
                foreach (var despesaRalritor in despesasVendasRalritor)
                {
                    // Expense details are copied from the expense register, while the amount comes
                    // from what the sale line actually charged.
                    var despesa = ContextoRalritor.ralritor_despesa.FirstOrDefault(p => p.codi_despesa == despesaRalritor.codi_despesa);

                    ralritor_devolucao_item_despesa itemDespesa = new ralritor_devolucao_item_despesa
                    {
                        codi_despesa = despesa.codi_despesa,
                        codi_entidade_responsavel_despesa = despesa.codi_entidade_responsavel_despesa,
                        codi_despesa_composta = despesa.codi_despesa_composta,
                        desc_despesa = despesa.desc_despesa,
                        tipo_valor_despesa = despesa.tipo_valor_despesa,
                        perc_despesa = despesa.perc_despesa,
                        valo_despesa = despesaRalritor.valo_despesa
                    };

                    despesasDevolucao += despesaRalritor.valo_despesa;

                    itemDevolucao.ralritor_devolucao_item_despesa.Add(itemDespesa);
                }
            }

            //---------Obter os valores das Despesas FIM ------------------- //

            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma a devolução do item <" + itemDevolucao.ralritor_produto.nome_produto + "> ?\n" +
                                  "No valor total de " + valorDevolucao.ToString("c2") + "\n" +
                                  "Contendo  " + despesasDevolucao.ToString("c2") + " de Despesas agregadas.\n")
                 != BotaoSelecao.Primeiro)
                return;

            //Atualiza o valor total da devolução com base nas despesas da venda
            itemDevolucao.valo_total = itemDevolucao.valo_total + itemDevolucao.ralritor_devolucao_item_despesa.Sum(p => p.valo_despesa); 

            //Devolução Total Do Item Ralritor
            itemDevolucao.valo_complementar_credito = itemVendaRalritor.valo_total - (itemVendaRalritor.valo_complementar_credito ?? 0);
            // From here on the return only happens if the user confirmed above.
            itemVendaRalritor.ralritor_devolucao_item.Add(itemDevolucao);

            //Dar entrada dos itens no estoque correspondente !!! ATENÇÃO: Qtde deve ser Positivo no Estoque
            var un = itemEditado.codi_unidade_medida;
            var itemProduto = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEditado.codi_produto);

            var qtde = itemEditado.qtde_produto;

            //Caso a Unidade de medida do item seja o da embalagem, Multiplica a Qtde de produto pela Qtde Unidade de Embalagem
            if (un == itemProduto.codi_unidade_medida_embalagem)
            {
                // Same package-to-base-unit conversion as on sale, so a return restocks exactly
                // what the sale removed.
                qtde = itemEditado.qtde_produto * itemProduto.qtde_unidade_embalagem;
            }

            // Quantity and value are positive here because a return is a stock inflow.
            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, itemAtual.data_abertura.Value,
                qtde.Value,
                itemEditado.valo_total.Value, "DEVOLUÇÃO",
                (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0) ?? 0);

            //Apagar o item da venda de consumo
            Contexto.DeleteObject(itemEditado);

            //Caso o controle de insumos esteja ativo, efetua a baixa dos itens
            if (UtilizaBaixaDeInsumosIngredientes)
            {
                foreach (var itemIngrediente in itemProduto.ralritor_produto_composicao_item)
                {
                    var produtoIngrediente = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);

                    // Ingredients are restocked with the same quantity times recipe amount used
                    // when they were taken out.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(produtoIngrediente, 0, itemAtual.data_abertura.Value, qtde.Value * itemIngrediente.qtde_produto, itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtde.Value * itemIngrediente.qtde_produto), "DEVOLUÇÃO", (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value);
                }
            }

            AtualizaTotaisConsumoMesaComanda();
            // One save stores the return and the stock changes together.
            ContextoRalritor.SaveChanges();

            // Reloads the grid so the returned row no longer appears.
            itensConsumoMesaComandaDataGrid.Items.Refresh();

            //Colocar a MESA/COMANDA com status Abertura se não tiver nenhum produto na tabela
            if (Contexto.gourmet_mesa_controle_item.Any())
            {
                itemAtual.stat_mesa_controle = "A";
            }

            // Saving goes through the parent detail screen so its own save rules still apply.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
            fecharContaButton.Titulo = "Fecha a Conta";

            Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem);
            barraRolagemItemFinal();
        }

        #endregion
    }
}
