/*
 * Keyboard and button entry points for adding items to the current sale, which is
 * `View.CurrentItem`. The preview-key handler sends Insert, plus and Ctrl+Insert to two inclusion
 * routines: one for registered products, opening either a single-item or a several-items window,
 * and one for unregistered items. Both run a chain of early-returning checks (permissions, sale
 * status, edit mode, seller, payment method, date) and then make sure the sale has a daily-cash
 * id, obtaining or opening one through a short-lived Cash context. Only then do they open a modal
 * selection window whose `SelecaoSucesso` handler re-checks the credit limit before adding
 * anything. The single-item and unregistered paths finish each confirmed item through
 * `GravaItemIncluido`, which applies the discount, numbers the sale and saves it.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium.Utilitarios;
using Cash;
using Cash.Movimento;
using Cash.Movimento.CaixaDiario;
using Titanium;
using Titanium.Controles;
using Frota;
using Frota.Movimento;
using Gourmet;
using MouseKeyboardLibrary;
using Ralritor;
using Timer = System.Timers.Timer;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Runs in the preview phase, so it acts before the focused child control sees the key.
        /// `e.Handled` is set only when an action is taken. For a sale whose status is neither "A"
        /// nor "N", Insert and plus stay unhandled and reach the focused control, so a plus typed
        /// into a text box still appears there. `venda` is read without a null check.
        /// </summary>
        private void GridDetalheVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            ralritor_venda venda = (View.CurrentItem as ralritor_venda);

            // Ctrl+Insert leads to the unregistered-item window only when
            // `UtilizaProdutoSevicoNaoCadastrado` is on. With the flag off, Ctrl+Insert falls to
            // the next branch and behaves like plain Insert.
            if (e.Key == Key.Insert && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && UtilizaProdutoSevicoNaoCadastrado)
            {
                e.Handled = true;
                incluirItemNaoCadButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                if (venda.situ_venda == "A" || venda.situ_venda == "N")
                {
                    e.Handled = true;
                    incluirUnicoItemButton_OnClick(null, null);
                }
            }
            else if (e.Key == Key.OemPlus || e.Key == Key.Add)
            {
                if (venda.situ_venda == "A" || venda.situ_venda == "N")
                {
                    e.Handled = true;
                    incluirGrupoItemButton_OnClick(null, null);
                }
            }

            // F6 is a separate `if`, not part of the chain above, and is always marked handled. It
            // acts on the first visible target in this order: aircraft combo, pet animal combo,
            // fuel-reading button, save-quote button. When none is visible, the key is swallowed
            // with no effect.
            if (e.Key == Key.F6)
            {
                e.Handled = true;

                if (aeronaStackPanel.Visibility == Visibility.Visible)
                    aeronaveComboBox.Focus();
                else if (animalPetVetStackPanel.Visibility == Visibility.Visible)
                    animalPetVetComboBox.Focus();
                else if (leituraAbastecimentosButton.Visibility == Visibility.Visible)
                    leituraAbastecimentoButton_OnClick(null, null);
                else if (gravaOrcamentoButton.Visibility == Visibility.Visible)
                    gravaOrcamentoButton_Click(null, null);
            }
        }

        private void incluirUnicoItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            incluirItemUnicoOuGrupoDeItens("U");
        }

        private void incluirGrupoItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            incluirItemUnicoOuGrupoDeItens("G");
        }
        
        /// <summary>
        /// Only "G" is tested below, so any other value takes the single-item window unless the
        /// parameter that disables barcode/F10 inclusion is "S". Each guard returns early after
        /// showing a message. The order matters because later steps assume earlier ones passed; for
        /// example, `formaPagamento` is fetched with `First` only after `Any` confirmed that it
        /// exists.
        /// </summary>
        private void incluirItemUnicoOuGrupoDeItens(string itemUnicoOuGrupo)
        {   
            if (!StatusClienteAprovado())
                return;

            var itemAtual = View.CurrentItem as ralritor_venda;

            // A sale with a pre-sale code above zero is locked against new items only when the
            // company parameter reads exactly "S".
            if (itemAtual.codi_prevenda > 0 && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_BLOQUEAR_ALTERACAO_EM_VENDA_PROVENIENTE_DE_PRE_VENDA_SN) == "S")
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não é permitido incluir itens em Venda proveniente de Pré-venda.",
                    CorFundo.Vermelha);
                return;
            }

            if (!GerenciadorPermissoes.UsuarioAtualPossui(
                Permissoes.Ralritor_Movimento_Venda_IncluirItemNaVendaSN, TipoPermissao.Vendas))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, você não tem Permissão para Incluir itens na Venda.",
                    CorFundo.Amarela);
                return;
            }

            if (itemAtual.situ_venda != "A" && itemAtual.situ_venda != "N")
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, a venda já foi finalizada ou cancelada e seus itens não podem ser alterados.",
                    CorFundo.Vermelha);
                return;
            }

            if (!string.IsNullOrEmpty(itemAtual.obse_venda) && itemAtual.obse_venda.Contains("Comanda:"))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, essa venda está ESTÁ ABERTA no MAPA DE MESAS.",
                    CorFundo.Laranja);
                return;
            }

            // A visible `alterarButton` on the parent `DetalheBase` is taken to mean the record is
            // not in edit mode, so inclusion is refused.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, é necessário entrar em modo de edição para alterar dados da venda.",
                    CorFundo.Vermelha);
                return;
            }

            if (vendedorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, informe o VENDEDOR antes de inserir novos produtos.",
                    CorFundo.Vermelha);
                vendedorTextBox.Focus();
                return;
            }

            // A sale with no attendant code takes the seller's employee code, or 0 when that is
            // null as well.
            if (itemAtual.codi_frentista == 0)
                itemAtual.codi_frentista = itemAtual.codi_funcionario_vendedor ?? 0;

            // Runs the parent form's own validation after the seller check. On failure, focus goes
            // back to the seller combo.
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                vendedorComboBox.Focus();
                return;
            }

            var dataVendaRetroativa = DateTime.MinValue;
            // If the text does not parse, `TryParse` leaves `DateTime.MinValue`. That is earlier
            // than today, so a user without the retroactive permission is stopped here too. For
            // others, the `EstaNullOuMinValue` check further down rejects it, but only when a cash
            // id still has to be obtained.
            var recebeuDataRetroativa = DateTime.TryParse(dataVendaTextBox.Text, out dataVendaRetroativa);

            if (dataVendaRetroativa < DateTime.Today && !GerenciadorPermissoes.UsuarioAtualPossui(
                Permissoes.Ralritor_Movimento_Venda_LancarComDataRetroativaSN, TipoPermissao.Vendas))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, você não tem Permissão para lançar Venda com data RETROATIVA.", CorFundo.Amarela);
                dataVendaTextBox.Focus();
                return;
            }

            var codiFormaPagamento = itemAtual.codi_forma_pagamento;

            // Items cannot be added while installments exist. The simulated F9 key press is sent
            // to whatever has focus before returning.
            if (itemAtual.ralritor_venda_parcela.Any())
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, Já existe Recebimento lançado. \nÉ necessário EXCLUIR o Recebimento antes de INCLUIR novos itens.", CorFundo.Vermelha);

                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                
                return;
            }

            // While adding a new record, `ItemAlterado` is pointed at the sale itself, so the date
            // comparison that follows compares the sale with itself and never blocks.
            if (View.IsAddingNew && ItemAlterado != null)
                ItemAlterado = itemAtual;

            if (ItemAlterado != null && !GerenciadorObjetos.EstaNullOuMinValue(ItemAlterado.data_venda) && itemAtual.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, quando está ALTERANDO a DATA da Venda NÃO é permitido INCLUIR ITENS.", CorFundo.Vermelha);
                return;
            }

            if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Vermelha);
                formaPagamentoComboBox.Focus();
                return;
            }

            var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);

            // A new sale ("N"), or one with no daily-cash id, must be bound to a cash session for
            // the typed date. The Cash context is disposed right after the lookup, and the result
            // is kept in the `CodigoCaixaDiarioControle` field.
            if (itemAtual.situ_venda == "N" || GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_caixa_diario_controle))
            {
                if (GerenciadorObjetos.EstaNullOuMinValue(dataVendaRetroativa))
                {
                    MensagemAlerta.Exibe(
                        $"{Login.UsuarioRegistrado.nome_usuario}, a Data da Venda foi recusada.", CorFundo.Vermelha);
                    return;
                }

                using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                {
                    CodigoCaixaDiarioControle = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contextoCash, 0, dataVendaRetroativa);
                }

                // Any result below 1 rejects the inclusion. Only -3 shows a message; other
                // non-positive results just reset the field to 0 and put focus on the date box.
                if (CodigoCaixaDiarioControle < 1)
                {
                    if (CodigoCaixaDiarioControle == -3)
                        MensagemAlerta.Exibe(
                            $"{Login.UsuarioRegistrado.nome_usuario}, não há Movimento de Caixa ABERTO para vincular a Venda.",
                            CorFundo.Laranja);

                    CodigoCaixaDiarioControle = 0;
                    dataVendaTextBox.Focus();
                    return;
                }

                itemAtual.codi_caixa_diario_controle = CodigoCaixaDiarioControle;
            }

            // Item count taken before the modal window. Together with the comparison after
            // `ShowDialog`, this recalculates promotions only when items were added: 3 before and
            // 5 after triggers `CalculaPromocaoProduto`, while 3 and 3 does not.
            var quantItens = itemAtual.ralritor_venda_item.Count;

            var atividadeEmplacamento =
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Titanium.Parametros.E_ATIVIDADE_EMPLACAMENTO) == "S";

            // The several-items window receives the parsed date, while the single-item window
            // below receives the sale's stored date and the payment method.
            if (itemUnicoOuGrupo == "G" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_DESABILITA_INCLUSAO_DE_ITENS_POR_CODIGO_DE_BARRAS_OU_F10_NA_VENDA_SN) == "S")
            {
                var selecaoVariosItens = new SelecaoVariosItensVenda(Contexto, dataVendaRetroativa)
                {
                    Owner = Window.GetWindow(this)
                };
                // The handler is attached before `ShowDialog` so it is in place for every
                // confirmation the modal window raises.
                selecaoVariosItens.SelecaoSucesso += (sender, args) =>
                {
                    // The credit check applies only to customers flagged "N" for
                    // `pessSemLimiteSN`. `SomaNovaVenda(0, 0)` is called before
                    // `ValidaLimiteCreditoUltrapassado`. `bool.Parse` needs the
                    // "USA-TIPO-CLIENTE-SN" value to read True or False; it picks between the
                    // words "cliente" and "cliente/fornecedor" in the message.
                    if (itemAtual.pessSemLimiteSN == "N")
                    {
                        itemAtual.geral_relacionamento.SomaNovaVenda(0, 0);

                        if (itemAtual.geral_relacionamento.ValidaLimiteCreditoUltrapassado())
                        {
                            MensagemAlerta.Exibe(
                                $"{Login.UsuarioRegistrado.nome_usuario}, limite de crédito do {(bool.Parse(Cash.CashEntidades.ObterValorPadraoParametro(Login.ConexaoStringCash, "USA-TIPO-CLIENTE-SN")) ? "cliente" : "cliente/fornecedor")} excedido.",
                                CorFundo.Vermelha);
                            return;
                        }
                    }

                    // The items are added only here, after the credit check.
                    LancaProdutosSelecionados(itemAtual, selecaoVariosItens);

                    // Memory cleanup and the daily-cash refresh run only after a confirmation that
                    // passed the credit check.
                    GerenciadorMemoria.LimpaLixo();

                    Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.AtualizaCaixaDiario();
                };
                selecaoVariosItens.ShowDialog();
            }
            else
            {
                // `itemAtual.data_venda.Value` assumes the sale already has a date, and a null
                // customer code is passed as 0.
                var selecao = new SelecaoItemVenda(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0, itemAtual.data_venda.Value.Date, itemAtual)
                {
                    Owner = Window.GetWindow(this)
                };
                selecao.SelecaoSucesso += (sender, args) =>
                {
                    if (itemAtual.pessSemLimiteSN == "N")
                    {
                        itemAtual.geral_relacionamento.SomaNovaVenda(0, 0);

                        if (itemAtual.geral_relacionamento.ValidaLimiteCreditoUltrapassado())
                        {
                            MensagemAlerta.Exibe(
                                $"{Login.UsuarioRegistrado.nome_usuario}, limite de crédito do {(bool.Parse(Cash.CashEntidades.ObterValorPadraoParametro(Login.ConexaoStringCash, "USA-TIPO-CLIENTE-SN")) ? "cliente" : "cliente/fornecedor")} excedido.",
                                CorFundo.Vermelha);
                            return;
                        }
                    }

                    // The confirmed item is added and its quantity leaves stock (in base units
                    // when sold by the package), as the pre-sale adds its items.
                    var itemProduto = selecao.ItemAtual;
                    itemAtual.ralritor_venda_item.Add(itemProduto);
                    // Quantity leaving stock, in base units. Selling 2 of a package unit that
                    // holds 12 gives 2 × 12 = 24. Selling 2 in any other unit gives 2 × 1 = 2. A
                    // null quantity counts as 0.
                    var qtdeBaixa = (itemProduto.qtde_produto ?? 0) * (itemProduto.codi_unidade_medida == selecao.Produto.codi_unidade_medida_embalagem ? selecao.Produto.qtde_unidade_embalagem : 1);
                    // Quantity and cost are both negative, because the movement is an outflow.
                    // With a unit cost of 1.50 and 24 base units, the cost is -Math.Round(36.00,
                    // 2) = -36.00. The company code is sent only when stock is kept per company;
                    // otherwise 0 is sent.
                    Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(selecao.Produto, itemProduto.codi_combinacao_grade ?? 0, itemAtual.data_venda.Value.Date, -qtdeBaixa,
                        -Math.Round((itemProduto.cust_unitario ?? 0) * qtdeBaixa, 2), "VENDA", Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0);
                    // A kit's ingredients leave stock with it, as in the several-items path.
                    if (UtilizaBaixaDeInsumosIngredientes)
                        foreach (var itemIngrediente in selecao.Produto.ralritor_produto_composicao_item)
                            Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item), 0, itemAtual.data_venda.Value.Date,
                                -qtdeBaixa * itemIngrediente.qtde_produto, -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (qtdeBaixa * itemIngrediente.qtde_produto), "VENDA", Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0);
                    // The window's fields are cleared only when the save succeeded. After a failed
                    // save, the entry stays on screen.
                    if (GravaItemIncluido(itemAtual, itemProduto.valo_total ?? 0)) selecao.LimparTela();
                    barraRolagemItemFinal();

                    GerenciadorMemoria.LimpaLixo();

                    Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.AtualizaCaixaDiario();
                };
                selecao.ShowDialog();
            }
            
            // Runs after the modal window closes, whichever window was used.
            GerenciadorMemoria.LimpaLixo();

            if (quantItens != itemAtual.ralritor_venda_item.Count)
                CalculaPromocaoProduto();
            
            // Focus goes first to the date box and is then moved on when the grid has items. For
            // real-estate activity it goes to the contract number. If the percentage-discount box
            // is focusable, the value-discount box is focused and an Up key press is simulated.
            // Otherwise it goes to the payment method.
            dataVendaTextBox.Focus();
            
            if (itensVendaDataGrid.Items.Count > 0)
            {
                if (Login.AtividadeImobiliariaCompraVenda)
                {
                    numeroContratoTextBox.Focus();
                }
                else if (percDescontoVendaTextBox.Focusable)
                {
                    valorDescontoVendaTextBox.Focus();
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
                }
                else
                {
                    formaPagamentoComboBox.Focus();
                }
            }
        }

        /// <summary>
        /// Unregistered-item counterpart of the routine above. Differences: no pre-sale lock, a
        /// silent return when the permission is missing, no retroactive-date check, existing
        /// installments deleted instead of refused, no stock movement, and no promotion
        /// recalculation.
        /// </summary>
        private void incluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!StatusClienteAprovado())
                return;

            var itemAtual = View.CurrentItem as ralritor_venda;

            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_IncluirItemNaVendaSN, TipoPermissao.Vendas))
                return;

            if (itemAtual.situ_venda != "A" && itemAtual.situ_venda != "N")
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, a venda já foi finalizada ou cancelada e seus itens não podem ser alterados.",
                    CorFundo.Vermelha);
                return;
            }

            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, é necessário entrar em modo de edição para alterar dados da Venda.",
                    CorFundo.Vermelha);
                return;
            }

            if (vendedorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, Informe o VENDEDOR antes de se inserir novos produtos.",
                    CorFundo.Vermelha);
                vendedorTextBox.Focus();
                return;
            }

            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                vendedorComboBox.Focus();
                return;
            }

            var codiFormaPagamento = itemAtual.codi_forma_pagamento;

            // When adding new and ItemAlterado exists, it is given the current date, so the
            // comparison below cannot block.
            if (View.IsAddingNew && ItemAlterado != null)
                ItemAlterado.data_venda = itemAtual.data_venda;

            if (ItemAlterado != null && !GerenciadorObjetos.EstaNullOuMinValue(ItemAlterado.data_venda) && itemAtual.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.", CorFundo.Vermelha);
                return;
            }

            if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Vermelha);
                formaPagamentoComboBox.Focus();
                return;
            }

            var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);

            // Here the date box is parsed only when a cash id is needed, and an unparsable date
            // ends at the `EstaNullOuMinValue` message.
            if (itemAtual.situ_venda == "N" || GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_caixa_diario_controle))
            {
                var dataVenda = DateTime.MinValue;
                DateTime.TryParse(dataVendaTextBox.Text, out dataVenda);

                if (GerenciadorObjetos.EstaNullOuMinValue(dataVenda))
                {
                    MensagemAlerta.Exibe(
                        $"{Login.UsuarioRegistrado.nome_usuario}, a Data da Venda foi recusada.", CorFundo.Vermelha);
                    return;
                }

                using (var contextoCash = new CashEntidades(Login.ConexaoStringCash))
                {
                    CodigoCaixaDiarioControle = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(contextoCash, 0, dataVenda);
                }

                if (CodigoCaixaDiarioControle < 1)
                {
                    if (CodigoCaixaDiarioControle == -3)
                        MensagemAlerta.Exibe(
                            $"{Login.UsuarioRegistrado.nome_usuario}, não há Movimento de Caixa ABERTO para vincular a Venda.",
                            CorFundo.Laranja);

                    CodigoCaixaDiarioControle = 0;
                    dataVendaTextBox.Focus();
                    return;
                }

                itemAtual.codi_caixa_diario_controle = CodigoCaixaDiarioControle;
            }

            // Existing installments are marked for deletion in the context instead of blocking the
            // add, once all the checks above have passed.
            if (itemAtual.ralritor_venda_parcela.Any())
            {
                // `ToList` takes a copy first, so deleting the rows, which also removes them from
                // the sale's installment collection, does not break the loop. The deletions are
                // only marked in `Contexto` and are written when the sale is saved.
                foreach (var ralritorVendaParcela in itemAtual.ralritor_venda_parcela.ToList())
                    Contexto.ralritor_venda_parcela.DeleteObject(ralritorVendaParcela);
            }

            var selecao = new SelecaoItemNaoCadVenda(itemAtual, Contexto)
            {
                Owner = Window.GetWindow(this)
            };
            // If the credit check fails, the item is not added and the daily cash is not refreshed.
            selecao.SelecaoSucesso += (sender, args) =>
            {
                if (itemAtual.pessSemLimiteSN == "N")
                {
                    itemAtual.geral_relacionamento.SomaNovaVenda(0, 0);

                    if (itemAtual.geral_relacionamento.ValidaLimiteCreditoUltrapassado())
                    {
                        MensagemAlerta.Exibe(
                            $"{Login.UsuarioRegistrado.nome_usuario}, limite de crédito do {(bool.Parse(Cash.CashEntidades.ObterValorPadraoParametro(Login.ConexaoStringCash, "USA-TIPO-CLIENTE-SN")) ? "cliente" : "cliente/fornecedor")} excedido.",
                            CorFundo.Vermelha);
                        return;
                    }
                }

                // Added to the unregistered-item collection, whose total is passed as a plain
                // decimal, unlike the nullable total of registered items.
                itemAtual.ralritor_venda_item_nao_cad.Add(selecao.ItemAtualNaoCad);
                if (GravaItemIncluido(itemAtual, selecao.ItemAtualNaoCad.valo_total)) selecao.LimparTela();

                Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.AtualizaCaixaDiario();
            };
            selecao.ShowDialog();

            dataVendaTextBox.Focus();
            
            if (itensNaoCadVendaDataGrid.Items.Count > 0)
            {
                if (percDescontoVendaTextBox.Focusable)
                    percDescontoVendaTextBox.Focus();
                else
                    formaPagamentoComboBox.Focus();
            }
        }

        /// <summary>
        /// Ends the adding of an item that a selection window confirmed, as the several-items
        /// path does: a sale-level percentage discount takes the item's share, the totals are
        /// redone, a new sale takes the company's next number, and the sale is written.
        /// </summary>
        private bool GravaItemIncluido(ralritor_venda itemAtual, decimal valorTotalItem)
        {
            // A sale-level percentage discount grows by this item's share, rounded to cents. With
            // a 150.00 item at 10%, 15.00 is added to `valo_desconto`. A null or zero percentage
            // leaves the discount unchanged.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.perc_desconto))
                itemAtual.valo_desconto += Math.Round(valorTotalItem * (itemAtual.perc_desconto ?? 0) / 100, 2);

            // Totals are recalculated after the discount change so they include it.
            AtualizaTotais(itemAtual);

            if (itemAtual.situ_venda == "N")
            {
                // Next number within the logged-in company: the highest existing number plus one.
                // The nullable cast makes `Max` give null on an empty set, so the first sale of a
                // company gets 0 + 1 = 1. Numbering happens only once, because the status then
                // moves from "N" to "A".
                itemAtual.nume_venda_empresa = (Contexto.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(q => (int?)q.nume_venda_empresa) ?? 0) + 1;
                itemAtual.situ_venda = "A";
            }

            // The save is delegated to the parent `DetalheBase`, and its result decides whether
            // the caller clears the selection window.
            return TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }
    }
}
