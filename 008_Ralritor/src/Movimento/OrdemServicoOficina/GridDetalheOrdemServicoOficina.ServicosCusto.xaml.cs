/*
 * Manages the service and cost grids of a workshop service order detail screen, along with the
 * report buttons and focus redirections around them. The order being worked on is always read from
 * View.CurrentItem. Each change path first checks a permission and the order state, then adds,
 * edits or deletes items, adjusts stock where quantities change, and saves through the parent
 * DetalheBase with GravaRegistro(true). The include buttons open selection dialogs whose
 * SelecaoSucesso handlers do the saving, so one dialog can take several entries. The cost toggle
 * button uses its own Titulo text as state to decide which grids to show.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using CrystalDecisions.Shared;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.OrdemServicoOficina.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary> Grid de O.S. de oficina.
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina
    {
        private void itensServicoExecutarDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // The key is marked handled before the editing check, so it stops here in both
                // cases; outside cell editing the exclusion handler is called with null sender and
                // args.
                e.Handled = true;
                if (!itensServicoExecutarDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirServicoExecutarButton_OnClick(null, null);
                }
            }
        }

        private void incluirServicoExecutarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The guards run in order (permission, order already linked to a sale, status other
            // than "A", no seller, parent validity), and any failure returns before the selection
            // dialog is created.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_OrdemServicoOficina_ServicoAExecutarTL,
                TipoPermissao.Incluir, Window.GetWindow(this), false, false)) return;

            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            // A non-zero codi_venda is treated as the order having become a sale, which freezes
            // its services.
            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Ordem de Serviço já virou venda. Seus SERVIÇOS não podem ser alterados.");
                return;
            }

            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta O.S. não está EM ANDAMENTO.");
                return;
            }

            // The seller is read from the combo's SelectedValue rather than from the order, so an
            // empty combo blocks inclusion even if the record holds a seller.
            if (vendedorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Informe o VENDEDOR antes de se inserir novos Serviços.");
                vendedorTextBox.Focus();
                return;
            }
            //Verifica validade atual comparada a antiga, pois se o usuário tiver trocado no combo, via meta+F4, por exemplo, precisa trocar o vendedor na venda atual tb, o que ira acontecer apenas dps de passar por esse ponto aqui
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                vendedorComboBox.Focus();
                return;
            }

            // The dialog gets the order and the shared Contexto, so whatever it builds lives in
            // the same object context that GravaRegistro later saves.
            var selecao = new SelecaoServicoExecutarOSOficina(itemAtual, Contexto)
            {
                Owner = Window.GetWindow(this)
            };
            selecao.SelecaoSucesso += (o, args) =>
            {
                // The service is copied among the order's items, which the sale imports and the
                // totals sum: a registered item when it names a product, a loose one by its
                // description otherwise, as the service grid's edit and deletion find it.
                var servico = selecao.ItemAtualServicoExecutar;
                itemAtual.ralritor_o_s_oficina_servico_executar.Add(servico);
                bool gravado;
                // Example: a service with codi_produto 7 goes through LancaItemIncluido, which
                // returns the saved flag; a service with null or zero codi_produto becomes an
                // item_nao_cad with tipo_produto "S", and this branch recomputes totals and saves
                // by itself.
                if (!GerenciadorObjetos.EstaNuloOuZero(servico.codi_produto))
                    gravado = LancaItemIncluido(itemAtual, new ralritor_o_s_oficina_item { codi_produto = servico.codi_produto, codi_unidade_medida = servico.codi_unidade_medida,
                        qtde_produto = servico.qtde_produto, valo_unitario = servico.valo_unitario, valo_total = servico.valo_total, codi_combinacao_grade = 0, data_baixa_estoque = DateTime.Today });
                else
                {
                    itemAtual.ralritor_o_s_oficina_item_nao_cad.Add(new ralritor_o_s_oficina_item_nao_cad { desc_produto_servico = servico.desc_servico, codi_unidade_medida = servico.codi_unidade_medida,
                        qtde_produto = servico.qtde_produto, valo_unitario = servico.valo_unitario, valo_total = servico.valo_total, tipo_produto = "S" });
                    AtualizaTotais();
                    gravado = TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                }
                // The dialog is cleared only after a successful save, so a failed save leaves the
                // entries on screen for another attempt, and a success lets the same dialog take
                // the next service.
                if (gravado) selecao.LimparTela();
            };
            selecao.ShowDialog();
            dataVendaTextBox.Focus();

            // The else belongs to the inner if, so with rows present focus goes to the discount
            // box when it is focusable, otherwise to the payment form; with an empty grid focus
            // stays on dataVendaTextBox.
            if (itensServicoExecutarDataGrid.Items.Count > 0)
                if (percDescontoVendaTextBox.Focusable) percDescontoVendaTextBox.Focus();
                else formaPagamentoComboBox.Focus();
        }

        private void espelhoServicoExecutarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The loading image is shown and hidden inside this same handler, around the
            // synchronous report construction.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            //Impressão do espelho da venda 
            var relatorioBase = new RelatorioBase("Espelho de Ordem de Serviço", "",
                new EspelhoOsOficinaServicoExecutar())
            {
                FonteDeDadosLocal = true
            };

            // The mirror uses a single ticket with an empty label, and its service list feeds the
            // report's second table.
            var tkview = new List<TicketOrdemServicoOficina> { new TicketOrdemServicoOficina(itemAtual, "") };

            // The data sources are bound by table index, so table 0 must be the ticket header and
            // table 1 the service lines in the report definition.
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(tkview);
            relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(tkview[0].EspelhoOrdemServicoOficinaServicoExecutarLista);
            // The footer text comes from a company-level parameter and is passed to the report as
            // msgRodape.
            relatorioBase.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada,
                Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            
            // The anacCheckBox state is passed straight to Report together with the fixed true
            // argument.
            new Report(relatorioBase, true, TrataBooleano.EhVerdadeiro(anacCheckBox.IsChecked));
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void capaOSButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            //Impressão da capa de OS
            var relatorioBase = new RelatorioBase("Capa da Ordem de Serviço", "",
                new CapaOsOficina())
            {
                FonteDeDadosLocal = true
            };

            // One ticket is added per checked copy, always in the fixed order FINANCEIRO, C.T.M.,
            // OFICINA, ESTOQUE. Example: checking financeiro and oficina prints two covers. With
            // nothing checked the report receives an empty list.
            var tkview = new List<TicketOrdemServicoOficina>();

            if (TrataBooleano.EhVerdadeiro(financeiroCheckBox.IsChecked))
                tkview.Add(new TicketOrdemServicoOficina(itemAtual, "FINANCEIRO"));
            if (TrataBooleano.EhVerdadeiro(ctmCheckBox.IsChecked))
                tkview.Add(new TicketOrdemServicoOficina(itemAtual, "C.T.M."));
            if (TrataBooleano.EhVerdadeiro(oficinaCheckBox.IsChecked))
                tkview.Add(new TicketOrdemServicoOficina(itemAtual, "OFICINA"));
            if (TrataBooleano.EhVerdadeiro(estoqueCheckBox.IsChecked))
                tkview.Add(new TicketOrdemServicoOficina(itemAtual, "ESTOQUE"));
            
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(tkview);
            new Report(relatorioBase, true, TrataBooleano.EhVerdadeiro(anacCheckBox.IsChecked));
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void aeronaveOuVeiculo_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving from this field onto any TitaniumButton sends focus to the status combo
            // instead, so tabbing does not stop on buttons.
            if (e.NewFocus is TitaniumButton) statusOsComboBox.Focus();
        }

        private void dataVendaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same redirection as above: leaving the date onto a TitaniumButton sends focus to the
            // ANAC number box.
            if (e.NewFocus is TitaniumButton) numeroOsAnacTextBox.Focus();
        }

        private void clienteComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // This runs when the binding pushes the combo value to the source, so the client code
            // is read from the bound order rather than from the combo.
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            
            var codigoCliente = itemAtual.codi_relacionamento_cliente;
            if (!GerenciadorObjetos.EstaNuloOuZero(codigoCliente))
            {
                var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento
                                                                    == codigoCliente);
                // The consumer name is overwritten when the client's reduced code is set and at
                // most 10, and otherwise only when the name box is empty. Example: reduced code 5
                // always refills it; reduced code 25 leaves a typed name in place.
                if (cliente != null
                    && ((cliente.nume_codigo_reduzido <= 10 && cliente.nume_codigo_reduzido != null) ||
                    string.IsNullOrEmpty(nomeConsumidorTextBox.Text)))
                {
                    nomeConsumidorTextBox.Text = cliente.nome_razao_social
                        .Trunca(45);
                    // The CNPJ takes precedence over the CPF, and when both are empty the document
                    // box keeps its previous text.
                    if (!string.IsNullOrEmpty(cliente.nume_cnpj))
                        cpfCnpjConsumidorTextBox.Text = cliente.nume_cnpj;
                    else if (!string.IsNullOrEmpty(cliente.nume_cpf))
                        cpfCnpjConsumidorTextBox.Text = cliente.nume_cpf;
                }
            }
        }

        private void custoOSButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The handler does nothing while the button is not visible, and the services grid is
            // collapsed on every click.
            if (custoOSButton.Visibility != Visibility.Visible) return;
            itensServicoExecutarDataGrid.Visibility = Visibility.Collapsed;
            servicoExecutarButton.Titulo = "Serviços a Executar";
            // Showing the cost grid sets the title to "Itens e Serviços", so that title string, or
            // a visible cost grid, means the next click returns to the item grids.
            if (itensCustoOSDataGrid.Visibility == Visibility.Visible || custoOSButton.Titulo.Equals("Itens e Serviços"))
            {
                itensCustoOSDataGrid.Visibility = Visibility.Collapsed;
                custoOSButton.Titulo = "Custo da O.S.";
                itensVendaDataGrid.Visibility = Visibility.Visible;
                if (UtilizaProdutoSevicoNaoCadastrado)
                {
                    itensNaoCadVendaDataGrid.Visibility = Visibility.Visible;

                    // With fewer than 5 items the two heights trade 10 units per missing item.
                    // Example: 2 items give 120-20=100 and 120+20=140; 0 items give 80 and 160; 4
                    // items give 120 each.
                    if (itensVendaDataGrid.Items.Count < 5)
                    {
                        itensVendaDataGrid.Height = 120 - (4 - itensVendaDataGrid.Items.Count) * 10;
                        itensNaoCadVendaDataGrid.Height = 120 + (4 - itensVendaDataGrid.Items.Count) * 10;
                    }
                    else if (itensNaoCadVendaDataGrid.Items.Count > 0)
                    {
                        itensVendaDataGrid.Height = 140;
                        itensNaoCadVendaDataGrid.Height = 120;
                    }
                }
                else
                {
                    itensNaoCadVendaDataGrid.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                itensCustoOSDataGrid.Visibility = Visibility.Visible;
                itensVendaDataGrid.Visibility = Visibility.Collapsed;
                itensNaoCadVendaDataGrid.Visibility = Visibility.Collapsed;
                custoOSButton.Titulo = "Itens e Serviços";
            }
        }

        private void itensCustoOSDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_OrdemServicoOficina_CustoDaOSTL,
                TipoPermissao.Alterar, Window.GetWindow(this), false, false)) return;

            // The edited item comes from the first selected cell, not from the event's row, and
            // the edit is cancelled when no item is found or the order is already linked to a
            // sale.
            var itemEditado = (itensCustoOSDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_item);
            if (itemEditado == null || (View.CurrentItem as ralritor_o_s_oficina).codi_venda != 0)
            {
                e.Cancel = true;
                return;
            }

            var codigoEmpresa = (View.CurrentItem as ralritor_o_s_oficina).codi_empresa;

            var custoDigitado = 0M;
            // The text is parsed with the current culture, and any non-numeric input cancels the
            // edit without a message.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out custoDigitado))
            {
                e.Cancel = true;
                return;
            }

            var header = e.Column.Header.ToString();
            // Quantity can only change here for cost-only items (stat_somente_custo); other items
            // are refused, and a simulated Escape takes the cell out of edit mode.
            if (header == "Quantidade" && !itemEditado.stat_somente_custo)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a QUANTIDADE desse item NÃO pode ser alterada no Custo da OS." +
                                       "\nÉ possível alterá-la na Grade de Itens e Serviços.");
                e.Cancel = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                return;
            }
            // The first test already rejects any negative value, so the header tests only add one
            // further rule: a quantity of 0 is rejected while costs of 0 are accepted.
            if (custoDigitado < 0 || (header == "Quantidade" && custoDigitado <= 0) ||
                (header == "Custo Unitário" && custoDigitado < 0) || (header == "Custo Total" && custoDigitado < 0))
            {
                e.Cancel = true;
                return;
            }

            // qtde changes only in the quantity branch, so the stock adjustment below runs only
            // after a quantity edit, and custo0 keeps the total from before the edit.
            var qtde = itemEditado.qtde_produto;
            var qtdeBase = itemEditado.qtde_produto;
            var custo0 = itemEditado.cust_total;
            var custo = 0M;
            var qtd = 0M;
            switch (header)
            {
                case "Quantidade":
                    var fracionavelQtde = Contexto.ralritor_produto.First(p => p.codi_produto
                                                 == itemEditado.codi_produto).stat_unidade_fracionavel;
                    // For a non-fractional unit the quantity is rounded with Math.Round's default
                    // to-even mode (2.5 becomes 2, 3.5 becomes 4), and a result of 0 is raised to
                    // 1.
                    if (fracionavelQtde == null || !(bool)fracionavelQtde)
                    {
                        custoDigitado = Math.Round(custoDigitado);
                        if (custoDigitado == 0) custoDigitado = 1;
                    }
                    //atribuições abaixo para forçar a alteração automática da propriedade
                    itemEditado.qtde_produto = qtd = custoDigitado;
                    custo = itemEditado.cust_unitario;
                    // This branch sets cust_total from the unit cost, as the two cost branches do.
                    itemEditado.cust_total = custo * qtd;
                    qtde = itemEditado.qtde_produto;
                    break;
                case "Custo Unitário":
                    //atribuições abaixo para forçar a alteração automática da propriedade
                    itemEditado.cust_unitario = custo = custoDigitado;
                    qtd = itemEditado.qtde_produto;
                    itemEditado.cust_total = custo * qtd;
                    break;
                case "Custo Total":
                    itemEditado.cust_total = custoDigitado;
                    // The unit cost is derived from the total and rounded to 4 decimals. Example:
                    // a total of 100 over quantity 3 gives 33.3333.
                    itemEditado.cust_unitario = Math.Round(custoDigitado / itemEditado.qtde_produto, 4);
                    break;
            }

            if (qtdeBase != qtde)
            {
                var qtdeBaseCompara = qtdeBase;
                var qtdeCompara = qtde;
                // When the item's unit is the product's packaging unit, both quantities are
                // converted to base units before comparing. Example: packages of 12 going from 2
                // to 3 compare 24 with 36 and pass 24-36 = -12.
                if (itemEditado.codi_unidade_medida ==
                    itemEditado.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    qtdeBaseCompara = qtdeBase * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                    qtdeCompara = qtde * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                }
                // The stock is kept per company only when SeparaEstoquePorEmpresa is set;
                // otherwise company 0 is passed.
                if (qtdeBaseCompara != qtdeCompara)
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemEditado.ralritor_produto, itemEditado.codi_combinacao_grade ?? 0,
                            itemEditado.data_baixa_estoque.Value, (qtdeBaseCompara - qtdeCompara), custo0,
                            "PREVENDA",
                            (Titanium.Login.SeparaEstoquePorEmpresa ? codigoEmpresa : 0).Value);
            }

            // The record is saved after every accepted edit, including a header that matches none
            // of the switch cases.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        #region Custo da O.S.

        private void itensCustoOSDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same Delete handling as the services grid, routed to the cost item exclusion.
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensCustoOSDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemCustoOSButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemCustoOSButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_OrdemServicoOficina_CustoDaOSTL,
                TipoPermissao.Incluir, Window.GetWindow(this), false, false)) return;

            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta O.S. não está EM ANDAMENTO.");
                return;
            }
            //Verifica validade atual comparada a antiga, pois se o usuário tiver trocado no combo, via meta+F4, por exemplo, precisa trocar o vendedor na venda atual tb, o que ira acontecer apenas dps de passar por esse ponto aqui
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                vendedorComboBox.Focus();
                return;
            }
            // Inclusion is blocked while the order date is being changed: the stored ItemAlterado
            // date differs from the current one, or it is null on a record that is not new.
            if (ItemAlterado != null)
                if ((!View.IsAddingNew && ItemAlterado.data_ordem_servico_oficina == null) || ItemAlterado.data_ordem_servico_oficina !=
                    itemAtual.data_ordem_servico_oficina)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.");
                    return;
                }

            // The payment form may be absent and is then passed as null. A null client code goes
            // in as 0, and the order date must already be set for .Value.
            var forma = Contexto.cash_forma_pagamento
                            .FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);
            var selecao = new SelecaoItemOSOficina(forma, itemAtual.codi_relacionamento_cliente.HasValue
                ? itemAtual.codi_relacionamento_cliente.Value : (short)0, itemAtual.data_ordem_servico_oficina.Value,
                itemAtual, true)
            {
                Owner = Window.GetWindow(this)
            };
            // As with services, the dialog is cleared only when LancaItemIncluido reports success.
            selecao.SelecaoSucesso += (o, args) => { if (LancaItemIncluido(itemAtual, selecao.ItemAtual)) selecao.LimparTela(); };
            selecao.ShowDialog();
            dataVendaTextBox.Focus();

            // The nested else again binds to the inner if: rows present focus discount or payment,
            // and an empty grid keeps focus on the date.
            if (itensCustoOSDataGrid.Items.Count > 0)
                if (percDescontoVendaTextBox.Focusable) percDescontoVendaTextBox.Focus();
                else formaPagamentoComboBox.Focus();
        }

        private void excluirItemCustoOSButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_OrdemServicoOficina_CustoDaOSTL,
                TipoPermissao.Excluir, Window.GetWindow(this), false, false)) return;

            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta O.S. não está EM ANDAMENTO.");
                return;
            }

            // With no selected cell the handler returns silently, and only the first selected cell
            // decides which item is removed.
            if (!itensCustoOSDataGrid.SelectedCells.Any())
                return;
            var item = itensCustoOSDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_item;

            // Only cost-only items are deleted here; items that also belong to the sale must be
            // removed from the items and services grid.
            if (!item.stat_somente_custo)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse item só pode ser excluído através da Grade de Itens e Serviços !", CorFundo.Vermelho, 0);
                return;
            }
            // Choosing the left button of the question is treated as declining the deletion.
            if (
                MensagemAlerta.Pergunta(
                    UsuarioRegistrado.nome_usuario + ", Tem certeza que deseja excluir o item " +
                    item.ralritor_produto.nome_produto + "?") == BotaoSelecao.Esquerda
                ) return;
            
            // Deletion goes ahead when there is no ItemAlterado, the current date is null, or both
            // dates match; otherwise the date-change message is shown.
            if ((ItemAlterado == null || itemAtual.data_ordem_servico_oficina == null ||
                    ItemAlterado.data_ordem_servico_oficina == itemAtual.data_ordem_servico_oficina))
            {
                try
                {
                    // The stock is credited in base units before the row is deleted. Example: 3
                    // packages of 12 pass 36, along with the item's total cost.
                    var codigoUnidadeMedidaPadrao = item.codi_unidade_medida;
                    var qtdeItem = item.qtde_produto;
                    if (codigoUnidadeMedidaPadrao == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeItem = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;
                    GerenciadorEstoqueProdutos.AtualizaEstoque(item.ralritor_produto,
                        item.codi_combinacao_grade ?? 0, item.data_baixa_estoque.Value, qtdeItem,
                        item.cust_total, "PREVENDA",
                        (Titanium.Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value);
                    Contexto.ralritor_o_s_oficina_item.DeleteObject(item);
                    AtualizaTotais();
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                }
                catch (Exception exception)
                {
                    // Any exception in the stock, delete, totals or save steps shows its message
                    // and leaves the handler before the success message.
                    MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                    return;
                }

                // This success message and refocus run only when the try block completed.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", exclusão efetuada com sucesso.", CorFundo.Laranja, 0);
                dataVendaTextBox.Focus();
                // After focus returns to the date box, a simulated Tab moves it on to the next
                // control.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
            else
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",  Quando está ALTERANDO a DATA da O.S. NÃO é permitido EXCLUIR ITENS.");
        }
        #endregion
    }
}
