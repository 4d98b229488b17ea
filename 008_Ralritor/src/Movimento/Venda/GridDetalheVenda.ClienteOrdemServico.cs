/*
 * Handles the customer, workshop service order, pre-sale and quote fields of the sale detail grid,
 * all working on the sale in View.CurrentItem through the shared Contexto. Leaving the customer
 * field restores button shortcuts, greets a birthday customer, reprices the sale's items and, for
 * fuel stations, rebuilds the list of authorized people. Leaving the service order field either
 * copies that order's header and items into the sale or, when no order is set, strips the items it
 * brought in. The search buttons open modal popups whose results land in a combo box, and then run
 * the matching selection handler.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Undoes clienteComboBox_GotFocus, which set every shortcut to "?"; here seven of those
        /// eight buttons get their letters back before any status check can return early.
        /// </summary>
        private void clienteComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            vendedorButton.Atalho        = "V";
            frentistaButton.Atalho       = "F";
            nfeButton.Atalho             = "N";
            espelhoButton.Atalho         = "E";
            ticketButton.Atalho          = "T";
            nfceButton.Atalho            = "c";
            rastrearFinanceiroButton.Atalho = "R";

            var itemAtual = View.CurrentItem as ralritor_venda;
            // Sales with status "F" or "C" keep their prices and skip everything below. An empty
            // status also returns here, since every string contains the empty string.
            if ("FC".Contains(itemAtual.situ_venda)) return;

            int codigoRelacionamento = 0;
            // TryParse leaves 0 when the text is not a number, so free text never reaches the
            // birthday check. The parsed number only gates the check; the customer read below
            // comes from the sale's bound customer code.
            Int32.TryParse(clienteTextBox.Text, out codigoRelacionamento);
            if (codigoRelacionamento > 10)
            {
                geral_relacionamento clienteSelecionado = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);

                // Only individuals ("F") with a real birth date count, and years up to 1900 are
                // treated as filler dates. Birth date and today are compared as "MMdd", so the
                // year is ignored: a birth on 7 March gives "0307", which matches on any 7 March.
                if (clienteSelecionado != null       && clienteSelecionado.tipo_fisica_juridica == "F"
                    && !clienteSelecionado.data_nascimento.EstaNullOuMinValue()
                    && clienteSelecionado.data_nascimento.Value.Year > 1900
                    && clienteSelecionado.data_nascimento.Value.ToString("MMdd") == DateTime.Today.ToString("MMdd"))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", tem ANIVERSARIANTE na área !\nParabéns " + clienteSelecionado.nome_razao_social);
                }
            }

            var dataHoraAtual = DateTime.Now;
            // Checked once, before the item loop: if no promotion of type "F" is active right now,
            // AplicaRegraPrecoPromocao is skipped for every item.
            var temPromocaoComNovoPreco =
                Contexto.ralritor_promocao_produto.Any(p => p.tipo_promocao == "F"
                                                         && p.data_hora_inicio <= dataHoraAtual
                                                         && p.data_hora_final >= dataHoraAtual);

            // May be null when the sale's payment code has no match; it is passed to the pricing
            // calls as it is.
            var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento
                                                                                   == itemAtual.codi_forma_pagamento);
            // Sales built from a quote keep their item prices, so for them only the shortcut reset
            // and birthday greeting above take effect.
            if (itemAtual.codi_orcamento != 0) return;

            // Captured before repricing so that, after the loop, any change in item discounts can
            // be detected.
            var valorDesontoDosItensAntes = itemAtual.ralritor_venda_item.Sum(p => p.valo_desconto);

            foreach (var itemVendaRalritor in itemAtual.ralritor_venda_item)
            {
                // Items whose price was typed by hand keep their price, discount and total.
                if (itemVendaRalritor.stat_preco_manual.EhVerdadeiro())
                    continue;

                // Clears both discount fields before the base price is reloaded, so an earlier
                // discount does not carry over to the new price.
                itemVendaRalritor.valo_desconto = itemVendaRalritor.perc_desconto = 0;
                itemVendaRalritor.valo_unitario = GerenciadorProdutos.PrecoOriginalDoProduto(itemVendaRalritor.ralritor_produto, itemVendaRalritor.codi_unidade_medida ?? 0, formaPagamento);

                // For items sold by piece length the unit price becomes a price per piece: 2.50
                // per meter with a 4 m piece gives 10.00.
                if (itemVendaRalritor.comp_peca_metro > 0)
                    itemVendaRalritor.valo_unitario = itemVendaRalritor.valo_unitario * itemVendaRalritor.comp_peca_metro;

                // The discount was just zeroed, so this is the rounded price times quantity unless
                // the promotion step changes it: 10.00 × 3 gives 30.00.
                itemVendaRalritor.valo_total = Math.Round((decimal)(itemVendaRalritor.valo_unitario * itemVendaRalritor.qtde_produto), 2) -
                                             itemVendaRalritor.valo_desconto;

                if (!temPromocaoComNovoPreco)
                    continue;

                // A missing customer is passed as code 0, and a missing or minimum sale date falls
                // back to today.
                AplicaRegraPrecoPromocao(Contexto,
                                                formaPagamento,
                        (itemAtual.codi_relacionamento_cliente ?? 0),
                        (!itemAtual.data_venda.EstaNullOuMinValue() ? itemAtual.data_venda.Value.Date : DateTime.Today),
                        (itemVendaRalritor.codi_produto ?? 0),
                        itemVendaRalritor);
            }

            // If any item discount changed, say items held 5.00 of discount before and 0 now, the
            // sale-level discount and percentage are cleared. When the sums match, the header
            // discount is kept.
            if (valorDesontoDosItensAntes != itemAtual.ralritor_venda_item.Sum(p => p.valo_desconto))
            {
                itemAtual.valo_desconto = 0;
                itemAtual.perc_desconto = 0;
            }

            // Recomputes the sale totals from the repriced items; this runs whether or not any
            // price changed.
            AtualizaTotais(itemAtual);
            // Fuel stations get an authorized-person list that always starts with "O MESMO",
            // followed by up to five non-empty names stored on the customer.
            if (AtividadePostoCombustivel)
            {
                var listaAutorizados = new List<ItemCaixaCombinacao>()
                {
                    new ItemCaixaCombinacao()
                    {
                        texto = "O MESMO"
                    }
                };
                if (!itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
                {
                    var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento ==
                        itemAtual.codi_relacionamento_cliente);
                    if (!String.IsNullOrEmpty(relacionamento.nome_autorizado1))
                        listaAutorizados.Add(new ItemCaixaCombinacao()
                        {
                            texto = relacionamento.nome_autorizado1
                        });
                    if (!String.IsNullOrEmpty(relacionamento.nome_autorizado2))
                        listaAutorizados.Add(new ItemCaixaCombinacao()
                        {
                            texto = relacionamento.nome_autorizado2
                        });
                    if (!String.IsNullOrEmpty(relacionamento.nome_autorizado3))
                        listaAutorizados.Add(new ItemCaixaCombinacao()
                        {
                            texto = relacionamento.nome_autorizado3
                        });
                    if (!String.IsNullOrEmpty(relacionamento.nome_autorizado4))
                        listaAutorizados.Add(new ItemCaixaCombinacao()
                        {
                            texto = relacionamento.nome_autorizado4
                        });
                    if (!String.IsNullOrEmpty(relacionamento.nome_autorizado5))
                        listaAutorizados.Add(new ItemCaixaCombinacao()
                        {
                            texto = relacionamento.nome_autorizado5
                        });
                }
                // The list is rebuilt on each exit from the customer field, and the selection is
                // reset to "O MESMO" even if another name was picked before.
                autorizadoComboBox.ItemsSource = listaAutorizados;
                autorizadoComboBox.Text = "O MESMO";
            }
        }
        
        /// <summary>
        /// Copies the chosen order code into the sale right away. The null checks cover events
        /// raised before the view or control is ready, and a value that does not parse is stored as
        /// 0.
        /// </summary>
        private void ordemServicoOficinaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View != null
                && View.CurrentItem != null
                && ordemServicoOficinaComboBox != null
                && ordemServicoOficinaComboBox.SelectedValue != null)
            {
                int codigo;
                Int32.TryParse(ordemServicoOficinaComboBox.SelectedValue.ToString(), out codigo);
                (View.CurrentItem as ralritor_venda).codi_ordem_servico_oficina = codigo;
            }
        }

        /// <summary>
        /// When an order is set, any quote or pre-sale link is cleared first, and their own focus
        /// handlers are run to undo what they loaded. The order's data then replaces the sale's
        /// header and items. When no order is set, items that came from an order are removed. The
        /// sale is numbered the first time, and totals are always recomputed at the end.
        /// </summary>
        private void ordemServicoOficinaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda;

            if (!itemAtual.codi_ordem_servico_oficina.EstaNuloOuZero())
            {
                if (!itemAtual.codi_orcamento.EstaNuloOuZero())
                {
                    // The order code is held and zeroed around the quote handler call, so that
                    // handler runs with both codes at zero. It is then restored for the lookup
                    // below.
                    var codigoOrdemServicoSelecionada = itemAtual.codi_ordem_servico_oficina;
                    itemAtual.codi_orcamento = 0;
                    itemAtual.codi_ordem_servico_oficina = 0;
                    orcamentoComboBox_LostKeyboardFocus(null, null);
                    itemAtual.codi_ordem_servico_oficina = codigoOrdemServicoSelecionada;
                }
                if (!itemAtual.codi_prevenda.EstaNuloOuZero())
                {
                    itemAtual.codi_prevenda = 0;
                    prevendaComboBox_LostKeyboardFocus(null, null);
                }

                // If the code matches no order, nothing is copied and the item lists are left
                // alone, but the numbering step below still runs.
                var ordemServicoOficina = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == itemAtual.codi_ordem_servico_oficina);

                if (ordemServicoOficina != null)
                {
                    // The aircraft now comes from the order, so its controls are locked. They are
                    // unlocked only in the else branch below.
                    aeronaveButton.defineEditavel(false);
                    aeronaveComboBox.defineEditavel(false);
                    aeronavePesquisaButton.defineEditavel(false);

                    // Header values, including the totals, are taken from the order as they are,
                    // not recomputed; AtualizaTotais at the end then works from the copied items.
                    itemAtual.codi_relacionamento_cliente = ordemServicoOficina.codi_relacionamento_cliente;
                    itemAtual.codi_aeronave               = ordemServicoOficina.codi_aeronave;
                    itemAtual.codi_forma_pagamento        = ordemServicoOficina.codi_forma_pagamento;
                    itemAtual.nome_consumidor             = ordemServicoOficina.nome_consumidor;
                    itemAtual.codi_funcionario_vendedor   = ordemServicoOficina.codi_funcionario_vendedor;
                    itemAtual.valo_bruto                  = ordemServicoOficina.valo_bruto;
                    itemAtual.valo_custo_venda            = ordemServicoOficina.valo_custo_ordem_servico_oficina;
                    itemAtual.valo_desconto               = ordemServicoOficina.valo_desconto;
                    itemAtual.perc_desconto               = ordemServicoOficina.perc_desconto;
                    itemAtual.valo_liquido                = ordemServicoOficina.valo_liquido;
                    // The note starts with the vehicle plate and model, or with the aircraft
                    // prefix and model plus a trailing space, or empty. The order's own note is
                    // then appended. Both the vehicle and aircraft branches copy the order's
                    // vehicle code.
                    if (ordemServicoOficina.ralritor_veiculo_cliente != null)
                    {
                        itemAtual.obse_venda = ordemServicoOficina.ralritor_veiculo_cliente.plac_veiculo.FormataPlacaVeiculo() + " " + ordemServicoOficina.ralritor_veiculo_cliente.ralritor_veiculo_modelo.mode_veiculo;
                        itemAtual.codi_veiculo_cliente = ordemServicoOficina.codi_veiculo_cliente;
                    }
                    else if (ordemServicoOficina.ralritor_aeronave != null)
                    {
                        itemAtual.obse_venda = ordemServicoOficina.ralritor_aeronave.pref_aeronave + " " + ordemServicoOficina.ralritor_aeronave.mode_aeronave + " ";
                        itemAtual.codi_veiculo_cliente = ordemServicoOficina.codi_veiculo_cliente;
                    }
                    else
                    {
                        itemAtual.obse_venda = "";
                        itemAtual.codi_veiculo_cliente = null;
                    }
                    itemAtual.obse_venda += ordemServicoOficina.obse_ordem_servico_oficina;

                    // Loops over a copy made by ToList, so deleting entities does not change the
                    // collection being enumerated. Items tied to a fuel reading survive the swap.
                    if (itemAtual.ralritor_venda_item.Count > 0)
                        foreach (var itemCad in itemAtual.ralritor_venda_item.ToList())
                        {
                            if (itemCad.codi_leitura_abastecimento > 0)
                                continue;
                            Contexto.ralritor_venda_item.DeleteObject(itemCad);
                        }

                    // Order items marked cost-only are not sold and are not copied.
                    var listaOsItensCad = ordemServicoOficina.ralritor_o_s_oficina_item.Where(p => !p.stat_somente_custo).ToList();

                    foreach (var piOsOfi in listaOsItensCad)
                    {
                        ralritor_venda_item vendaItem = new ralritor_venda_item()
                        {
                            codi_combinacao_grade  = piOsOfi.codi_combinacao_grade,
                            codi_produto           = piOsOfi.codi_produto,
                            codi_unidade_medida    = piOsOfi.codi_unidade_medida,
                            cust_unitario          = piOsOfi.cust_unitario,
                            geral_unidade_medida   = piOsOfi.geral_unidade_medida,
                            perc_desconto          = piOsOfi.perc_desconto,
                            qtde_produto           = piOsOfi.qtde_produto,
                            ralritor_produto          = piOsOfi.ralritor_produto,
                            valo_desconto          = piOsOfi.valo_desconto,
                            valo_total             = piOsOfi.valo_total,
                            valo_unitario          = piOsOfi.valo_unitario,
                            stat_preco_manual      = piOsOfi.stat_preco_manual
                        };
                        // Charges on the sale are the sum of the product's four percentages: ICMS
                        // 18, federal 4, ISSQN 0 and commission 3 give 25.
                        vendaItem.perc_encargos_sobre_venda = (piOsOfi.ralritor_produto.perc_icms_venda 
                            + piOsOfi.ralritor_produto.perc_imposto_federal 
                            + piOsOfi.ralritor_produto.perc_issqn
                            + piOsOfi.ralritor_produto.perc_comissao_venda);
                        itemAtual.ralritor_venda_item.Add(vendaItem);
                    }

                    // Unregistered items have no exception: every one is deleted before the
                    // order's unregistered items are copied in.
                    if (itemAtual.ralritor_venda_item_nao_cad.Count > 0)
                        foreach (var itemCad in itemAtual.ralritor_venda_item_nao_cad.ToList())
                        {
                            Contexto.ralritor_venda_item_nao_cad.DeleteObject(itemCad);
                        }

                    var listaOsItensNaoCad = ordemServicoOficina.ralritor_o_s_oficina_item_nao_cad.ToList();

                    foreach (var piOsOfi in listaOsItensNaoCad)
                    {
                        ralritor_venda_item_nao_cad vendaItemNaoCad = new ralritor_venda_item_nao_cad()
                        {
                            desc_produto_servico   = piOsOfi.desc_produto_servico,
                            codi_unidade_medida    = piOsOfi.codi_unidade_medida,
                            cust_unitario          = piOsOfi.cust_unitario,
                            geral_unidade_medida   = piOsOfi.geral_unidade_medida,
                            perc_desconto          = piOsOfi.perc_desconto,
                            qtde_produto           = piOsOfi.qtde_produto,
                            valo_desconto          = piOsOfi.valo_desconto,
                            valo_total             = piOsOfi.valo_total,
                            valo_unitario          = piOsOfi.valo_unitario
                        };
                        itemAtual.ralritor_venda_item_nao_cad.Add(vendaItemNaoCad);
                    }
                }

                // A new sale ("N") gets the next number for the logged company and moves to status
                // "A". If the highest number is 41 the sale gets 42, and with no sales the null
                // max falls back to 0, giving 1.
                if (itemAtual.situ_venda == "N")
                {
                    itemAtual.nume_venda_empresa = (Contexto.ralritor_venda.Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).Max(q => (int?)q.nume_venda_empresa) ?? 0) + 1;
                    itemAtual.situ_venda = "A";
                }

            }
            else
            {                
                // With no order set, registered items from a fuel reading or with origin "O" or
                // "M" are kept and the rest are deleted. All unregistered items are deleted.
                if (itemAtual.ralritor_venda_item.Count > 0)
                    foreach (var itemCad in itemAtual.ralritor_venda_item.ToList())
                    {
                        if (itemCad.codi_leitura_abastecimento > 0)
                            continue;
                        if (itemCad.orig_lancamento == "O" || itemCad.orig_lancamento == "M")
                            continue;
                        Contexto.ralritor_venda_item.DeleteObject(itemCad);
                    }
                if (itemAtual.ralritor_venda_item_nao_cad.Count > 0)
                    foreach (var itemCad in itemAtual.ralritor_venda_item_nao_cad.ToList())
                    {
                        Contexto.ralritor_venda_item_nao_cad.DeleteObject(itemCad);
                    }

                // Aircraft controls are unlocked only when the aircraft panel is shown.
                if (aeronaStackPanel.Visibility == Visibility.Visible)
                {
                    aeronaveButton.defineEditavel(true);
                    aeronaveComboBox.defineEditavel(true);
                    aeronavePesquisaButton.defineEditavel(true);
                }
            }
            AtualizaTotais(itemAtual);
            barraRolagemItemFinal();
        }

        /// <summary>
        /// After the search popup closes, the order list is rebuilt. Orders that a finished sale
        /// already references are marked "U" and linked to that finished sale, then dropped from
        /// the list.
        /// </summary>
        private void ordemServicoOficinaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Ralritor.Movimento.OrdemServicoOficina.ListaOrdemServicoOficina()
                {
                    ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = ordemServicoOficinaComboBox,
                    TipoComboBoxItem = typeof(OrdemServicoOficinaItem)
                }
            };
            var janela = new Popup(lista, Window.GetWindow(this));

            janela.ShowDialog();

            // The selection is saved before ItemsSource is replaced, since replacing the list
            // would lose it; it is put back at the end.
            var codigoVendaSelecionado = ordemServicoOficinaComboBox.SelectedValue;

            // Reloads the order list with the filter on status "F"; each entry is then checked
            // against finished sales.
            var ordensServicoEmEdicao = new OrdemServicoOficinaItem(p => p.situ_ordem_servico_oficina == "F", "Não Informada");
            var ordensServicoItens = ordensServicoEmEdicao.ListaItens;

            var ordensServicoRealmenteEditaveis = new List<ItemCaixaCombinacao>();
            foreach (ItemCaixaCombinacao ordemServicoItemCombo in ordensServicoItens)
            {
                var codigoOrdemServico = ordemServicoItemCombo.chaveInteira;

                if (Contexto.ralritor_venda.Any(p => p.codi_ordem_servico_oficina == codigoOrdemServico && p.situ_venda == "F"))
                {
                    var ordemServicoReferenciada = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == codigoOrdemServico);
                    if (ordemServicoReferenciada != null)
                    {
                        ordemServicoReferenciada.situ_ordem_servico_oficina = "U";
                        ordemServicoReferenciada.codi_venda = Contexto.ralritor_venda.First(p => p.codi_ordem_servico_oficina == codigoOrdemServico && p.situ_venda == "F").codi_venda;
                    }
                }
                else
                {
                    ordensServicoRealmenteEditaveis.Add(ordemServicoItemCombo);
                }
            }

            // The "Não Informada" entry is put first after the loop, so it is never checked
            // against sales.
            ordensServicoRealmenteEditaveis.Insert(0, new ItemCaixaCombinacao(null, 0, "Não Informada"));
            ordensServicoItens = ordensServicoRealmenteEditaveis;

            ordemServicoOficinaComboBox.ItemsSource = ordensServicoItens;
            ordemServicoOficinaComboBox.SelectedValue = codigoVendaSelecionado;
        }

        /// <summary>
        /// ShowDialog blocks until the popup closes, which writes its choice into preVendaComboBox.
        /// The selection handler is then called with null arguments, so it must not rely on sender
        /// or event data.
        /// </summary>
        private void preVendaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Ralritor.Movimento.PreVenda.ListaPreVendas()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = preVendaComboBox,
                    TipoComboBoxItem = typeof(PrevendaItem)
                }
            };
            var janela = new Popup(lista, Window.GetWindow(this));

            janela.ShowDialog();
            SelecionarPreVendaButton_OnClick(null, null);
        }

        /// <summary>
        /// Same flow as the pre-sale search: a modal popup fills orcamentoComboBox, then the quote
        /// selection handler runs with null arguments.
        /// </summary>
        private void orcamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Ralritor.Movimento.Orcamento.ListaOrcamento()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = orcamentoComboBox,
                    TipoComboBoxItem = typeof(OrcamentoItem)
                }
            };
            var janela = new Popup(lista, Window.GetWindow(this));

            janela.ShowDialog();

            SelecionarOrcamentoButton_OnClick(null, null);
        }

        /// <summary>
        /// Opening the dropdown on focus lets the user pick an order with the keyboard without a
        /// click.
        /// </summary>
        private void ordemServicoOficinaComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ordemServicoOficinaComboBox.IsDropDownOpen = true;
        }
        private void prevendaComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            preVendaComboBox.IsDropDownOpen = true;
        }
        private void orcamentoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            orcamentoComboBox.IsDropDownOpen = true;
        }
        /// <summary>
        /// The cancel button of the enclosing DetalheBase is dimmed to 0.3 while the sale's
        /// financial records are traced, and set back to full opacity afterwards.
        /// </summary>
        private void rastrearFinanceiroButton_Click(object sender, RoutedEventArgs e)
        {
            var detelheBase = this.TryFindParent<DetalheBase>();
            detelheBase.cancelarButton.Opacity = 0.3;
            var venda = View.CurrentItem as ralritor_venda;
            Cash.VendaRalritor.GridDetalheVendaRalritor.RastrearFinanceiroVendaRalritor(venda.codi_venda);
            detelheBase.cancelarButton.Opacity = 1;
        }

        /// <summary>
        /// While the customer field has focus, eight buttons get "?" as shortcut;
        /// clienteComboBox_LostFocus restores seven of them.
        /// </summary>
        private void clienteComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorButton.Atalho = nfeButton.Atalho = frentistaButton.Atalho = espelhoButton.Atalho = ticketButton.Atalho = nfceButton.Atalho = rastrearFinanceiroButton.Atalho = observacoesButton.Atalho = "?";
        }

        /// <summary>
        /// When focus moves onto focarFormaPagamentoButton, it is sent on to the payment method
        /// combo box.
        /// </summary>
        private void ticketFrentistaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == focarFormaPagamentoButton) formaPagamentoComboBox.Focus();
        }
    }
}
