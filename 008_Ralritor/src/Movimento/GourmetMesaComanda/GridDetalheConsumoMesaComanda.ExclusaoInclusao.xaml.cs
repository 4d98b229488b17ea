/*
 * Removes and adds consumption items on an open table or tab detail screen, and scrolls the item
 * grid to its last row. Removal runs a chain of guards (closed status, edit mode, selection,
 * amounts already received, permission or authorization, user confirmation). It then takes the
 * matching sale item out of the ralritor sale, returns its stock and ingredients through
 * GerenciadorEstoqueProdutos, deletes the tab item, saves through the parent DetalheBase and
 * recomputes totals. The Delete key leads into the same handler. Adding checks the tab
 * identification and payment form before opening the item selection dialog. Contexto holds the
 * gourmet records, while ContextoRalritor holds sales and stock.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Unimake.Business.DFe.Servicos.NFCe;
using TreeHelper = Titanium.Utilitarios.TreeHelper;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class GridDetalheConsumoMesaComanda
    {
        /// <summary>
        /// Each guard stops with its own message, in a fixed order; only when all pass does
        /// anything change in the sale, stock or tab records. A visible alterar button on the
        /// parent DetalheBase is read as the screen not being in edit mode.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            Gourmet.gourmet_mesa_controle itemAtual = View.CurrentItem as Gourmet.gourmet_mesa_controle;
            // Any status containing F is treated as a closed tab.
            if (itemAtual.stat_mesa_controle.Contains("F"))
            {
                MensagemAlerta.Exibe("A Mesa/Comanda já foi Fechada. Seus itens não podem ser alterados.", CorFundo.Vermelha);
            }
            else if (TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe("É necessário entrar em modo de edição para Excluir itens da Mesa/Comanda.",
                    CorFundo.Laranja);
            }
            else if (itensConsumoMesaComandaDataGrid.SelectedCells.Any() == false)
            {
                MensagemAlerta.Exibe("Opa! É Necessario Selecionar o Item que deseja Excluir.", CorFundo.Laranja);
            }
            else
            {
                // Only the row of the first selected cell is used, so with several cells selected
                // just one item is removed.
                Gourmet.gourmet_mesa_controle_item itemSelecionado =
                    itensConsumoMesaComandaDataGrid.SelectedCells.First().Item as Gourmet.gourmet_mesa_controle_item;

                decimal valorRecebido = 0;
                 

                // capturando valor da Mesa/Comanda sem o item selecionado
                decimal ValorBrutoVendaAtual = (itemAtual.valo_liquido ?? 0) - (itemSelecionado.valo_total ?? 0);

                valorRecebido = 0;
                // verificando se exite parcela em ralritor_venda_parcela para não permitir excluir o item da venda que é inferior a parcela lançada
                ContextoRalritor.ralritor_venda_parcela.Where(p => p.codi_venda == itemAtual.codi_venda).ToList().ForEach(p =>
                {
                    valorRecebido += p.valo_parcela ?? 0;
                });

                if (ValorBrutoVendaAtual < valorRecebido)
                {
                    MensagemAlerta.Exibe(
                        "Opa! Como há Parcela/Recebimento lançado, o VALOR DOS itens NÃO PODE ser MENOR que o Valor da Parcela/Recebimento.",
                        CorFundo.Laranja);
                }
                else
                {
                    // If the user lacks the permission, the authorization window opens modally.
                    // Its SelecaoSucesso handler sets the flag from the sender cast to bool.
                    // Closing the window without raising the event leaves the flag false, and the
                    // method returns with no message.
                    bool permiteExcluirItem =
                        GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Consumo_MesaComanda_ExcluirItemDaMesaComandaSN,TipoPermissao.SenhaAutorizacao);

                    if (permiteExcluirItem == false)
                    {
                        AutorizacaoExclusaoItem novaSenhaBreak = new AutorizacaoExclusaoItem(Permissoes.Ralritor_Movimento_Consumo_MesaComanda_ExcluirItemDaMesaComandaSN);
                        novaSenhaBreak.Owner = Window.GetWindow(this);
                        novaSenhaBreak.SelecaoSucesso += delegate(object o, EventArgs args)
                        {
                            permiteExcluirItem = (bool) o;
                        };
                        novaSenhaBreak.ShowDialog();
                    }

                    if (permiteExcluirItem == false)
                    {
                        return;
                    }

                    var rta = MensagemAlerta.Pergunta($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, você confirma a exclusão do Item {itemSelecionado.ralritor_produto.nome_produto} ?");
                    if (rta != BotaoSelecao.Sim)
                        return;

                        try
                        {
                            bool DevePegarDoBanco= false;
                            // atualiza valor do ralritor_venda
                            var venda = ContextoRalritor.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
                            if (venda != null)
                            {
                                // The sale item is found by product, quantity and total rather
                                // than by key, so among identical lines the first match is taken.
                                // If the tab has no linked sale, only the tab item is deleted.
                                var itemVendaAtual = venda.ralritor_venda_item.FirstOrDefault(p => p.valo_total== itemSelecionado.valo_total  && p.qtde_produto == itemSelecionado.qtde_produto && p.codi_produto== itemSelecionado.codi_produto  );

                                if (itemVendaAtual != null)
                                {
                                    // Gross and net are both reduced by the same item total, so
                                    // any discount already on the sale is kept as it was.
                                    venda.valo_bruto -= itemVendaAtual.valo_total;
                                    venda.valo_liquido -= itemVendaAtual.valo_total;


                                    short? CodigoUnidadeCompra = itemVendaAtual.codi_unidade_medida;
                                    decimal? qteVenda = itemVendaAtual.qtde_produto;
                                    // An item sold in the packaging unit is converted to base
                                    // units before it reaches stock. For example, 2 boxes of 12
                                    // give 24.
                                    if (itemVendaAtual.ralritor_produto != null && CodigoUnidadeCompra ==
                                        itemVendaAtual.ralritor_produto.codi_unidade_medida_embalagem)
                                        qteVenda = itemVendaAtual.qtde_produto *
                                                   itemVendaAtual.ralritor_produto.qtde_unidade_embalagem;


                                    // The cost is unit cost times the converted quantity, rounded
                                    // to two places. For example, 1.50 × 24 gives 36.00.
                                    var CustoUnitario = itemVendaAtual.cust_unitario ?? 0;
                                    var CustoTotal = CustoUnitario * qteVenda;
                                    decimal TotalItem = Math.Round(CustoTotal.Value, 2);


                                    // The company code passed is 0 unless stock is kept separately
                                    // per company. The ingredient updates below use the same
                                    // flags.
                                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemVendaAtual.ralritor_produto, 0,
                                        itemAtual.data_abertura.Value,
                                        qteVenda.Value, TotalItem,
                                        "VENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value,false,"B");

                                    // Each composition line is scaled by the sold quantity. For
                                    // example, 24 units × 0.2 gives 4.8 of the ingredient, valued
                                    // at that ingredient's current unit cost.
                                    if (UtilizaBaixaDeInsumosIngredientes && itemVendaAtual.ralritor_produto.ralritor_produto_composicao_item.Any())
                                    {


                                        foreach (var itemIngrediente in itemVendaAtual.ralritor_produto
                                            .ralritor_produto_composicao_item)
                                        {

                                            var _produtoIngrediente = ContextoRalritor.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                                            GerenciadorEstoqueProdutos.AtualizaEstoque(
                                                _produtoIngrediente, 0,
                                                itemAtual.data_abertura.Value,
                                                (qteVenda.Value * itemIngrediente.qtde_produto),
                                                (itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qteVenda.Value * itemIngrediente.qtde_produto)),
                                                "VENDA", (Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false,"B");
                                        }
                                    }

                                    // The deletion is only marked here; it is written when
                                    // ContextoRalritor.SaveChanges runs below.
                                    ContextoRalritor.DeleteObject(itemVendaAtual);
                                }
                                else
                                {
                                    // Returning here leaves the tab item, the sale totals and
                                    // stock unsaved.
                                    MensagemAlerta.Exibe("Opa! Não Localizei esse item na Venda com Qtde e Valor idênticos.\nNão posso excluí-lo.", CorFundo.Laranja);
                                    return;
                                }
                            }
                            // The tab item is deleted in the gourmet context and the parent saves
                            // the tab record. Totals are then recomputed and the ralritor context
                            // is saved last, so a failure at any step goes to the catch without
                            // the success message.
                            Contexto.gourmet_mesa_controle_item.DeleteObject(itemSelecionado);
                            TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).GravaRegistro(true);
                            AtualizaTotaisConsumoMesaComanda();
                            ContextoRalritor.SaveChanges();

                            // When no items remain on the tab, its linked sale is cancelled and
                            // the close button is retitled to release the table.
                            if (itemAtual.gourmet_mesa_controle_item.Any()== false)
                            {
                                CancelaVendaRalritorSemItens(itemAtual);
                                fecharContaButton.Titulo = "Liberar";
                            }
                        }
                        catch (Exception e1)
                        {
                            MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + e1.Message);
                            return;
                        }


                    MensagemAlerta.Exibe("Exclusão efetuada com sucesso.", CorFundo.Verde);
                }
            }
        }

        /// <summary>
        /// Delete is always marked handled so the grid does not remove the row by itself. Deletion
        /// runs only while the current cell is not being edited, and null arguments are passed
        /// because the handler does not read them.
        /// </summary>
        private void itensConsumoMesaComandaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (itensConsumoMesaComandaDataGrid.CelulaSelecionada.IsEditing == false)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Returns true when there is no current record. On false it shows a message and, for
        /// identification problems, focuses the text box. Only the statuses N and A allow changes,
        /// and only a tab without a number needs a text identification.
        /// </summary>
        private bool VerificaIdentificacaoMesaComanda()
        {
            Gourmet.gourmet_mesa_controle itemAtual = View.CurrentItem as Gourmet.gourmet_mesa_controle;
            if (itemAtual == null) return true;

            // The identification comes from the text box when the number panel is collapsed,
            // otherwise from the number label.
            string identificacaoMesa = NumeroMesaComandaStackPanel.Visibility == Visibility.Collapsed
                ? idenMesaComandaTextBox.Text
                : numeroMesaComandaLabel.Content.ToString();
            itemAtual = View.CurrentItem as Gourmet.gourmet_mesa_controle;
            if (itemAtual.stat_mesa_controle != "N" && itemAtual.stat_mesa_controle != "A")
            {
                MensagemAlerta.Exibe("A Mesa/Comanda já foi finalizada ou cancelada e seus itens não podem ser alterados.", CorFundo.Laranja);
                return false;
            }
            else if (itemAtual.nume_mesa_controle == null)
            {
                if (string.IsNullOrWhiteSpace(identificacaoMesa.Trim()))
                {
                    MensagemAlerta.Exibe("Digite uma identificação para Mesa/Comanda!", CorFundo.Laranja);
                    idenMesaComandaTextBox.Focus();
                    return false;
                }

                // The current record is excluded by its code, so keeping its own name is not a
                // conflict. The comparison is trimmed and limited to other tabs without a number.
                if (Contexto.gourmet_mesa_controle
                    .Any(p =>
                            p.codi_mesa_controle != itemAtual.codi_mesa_controle &&
                            p.nume_mesa_controle == null &&
                            p.iden_mesa_controle.Trim() == identificacaoMesa.Trim()
                    ))
                {
                    MensagemAlerta.Exibe($"A Mesa/Comanda {identificacaoMesa} já está em uso no sistema.",
                        CorFundo.Laranja);
                    idenMesaComandaTextBox.Focus();
                    return false;
                }
            }

            return true;
        }
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if ((View.CurrentItem as Gourmet.gourmet_mesa_controle) == null) return;

            // The same identification rules apply before any item can be added.
            if (VerificaIdentificacaoMesaComanda() == false) return;

            string identificacaoMesa = NumeroMesaComandaStackPanel.Visibility == Visibility.Collapsed
                ? idenMesaComandaTextBox.Text
                : numeroMesaComandaLabel.Content.ToString();
            var itemAtual = View.CurrentItem as Gourmet.gourmet_mesa_controle;
            var codiFormaPagamento = itemAtual.codi_forma_pagamento;

            // The payment form must exist before First is called below, which would otherwise
            // throw.
            if (Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento) == false)
            {
                MensagemAlerta.Exibe("Opa ! Selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Laranja);
                formaPagamentoTextBox.Focus();
                return;
            }

            Gourmet.cash_forma_pagamento formaPgto =
                Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);
            // When the client is empty or zero, the payment form's default client is used, or 0 if
            // it has none.
            if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                itemAtual.codi_relacionamento_cliente = 1;
                itemAtual.codi_relacionamento_cliente = formaPgto.codi_cliente_padrao ?? 0;
            }

            // The dialog prices items with the payment form's base price number, defaulting to 1.
            var selecao = new SelecaoItemConsumoMesaComanda(formaPgto.nume_preco_base ?? 1, identificacaoMesa,
                Contexto);
            selecao.Owner = Window.GetWindow(this);

            selecao.SelecaoSucesso += delegate(object o, EventArgs args) { itensConsumoMesaComandaDataGrid.Focus(); };
            selecao.ShowDialog();
            // Focus is moved after the modal dialog closes. When the percentage box is focusable,
            // the value box gets focus and an Up key press is simulated.
            if (percDescontoVendaTextBox.Focusable)
            {
                valorDescontoVendaTextBox.Focus();
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else
            {
                formaPagamentoComboBox.Focus();
            }

            // When the dialog asked to close the account and the tab has a positive net value, the
            // save button gets focus and an F7 key press is simulated.
            if (selecao.FecharConta && itemAtual.valo_liquido > 0)
            {
                TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).gravarButton.Focus();
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
            }
        }

        /// <summary>
        /// Coloca scroll na barra de itens já para apresentar o último ítem, se tivermos seis ou mais
        /// </summary>
        private void barraRolagemItemFinal ()
        {
            // With fewer than six rows nothing scrolls. With eight rows it scrolls to the item at
            // index 7, and UpdateLayout applies the scroll at once.
            int ContaItem = itensConsumoMesaComandaDataGrid.Items.Count;
            if (ContaItem < 6) return;

            itensConsumoMesaComandaDataGrid.ScrollIntoView(itensConsumoMesaComandaDataGrid.Items.GetItemAt(ContaItem - 1));
            itensConsumoMesaComandaDataGrid.UpdateLayout();
        }
    }
}
