/*
 * Handles events for a service order detail screen whose current order is View.CurrentItem and
 * whose data comes from Contexto. The handlers highlight grid cells, move focus between fields
 * (some by simulated keystrokes), and fill in the client from the chosen aircraft or vehicle. They
 * also reprice items when a promotion is active and print a mirror report. The two grid edit
 * handlers check the typed value and recompute the dependent item fields. They then call
 * AtualizaTotais and save through the parent DetalheBase; a service edit is also copied onto its
 * matching order item.
 */
using MouseKeyboardLibrary;
using Ralritor;
using Ralritor.Movimento.OrdemServicoOficina.Relatorios;
using Ralritor.Movimento.Venda;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;
using Popup = Titanium.Controles.Popup;
using TextBox = System.Windows.Controls.TextBox;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interação lógica para GridDetalheOrdemServicoOficina.xam
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Gives the focused cell a red border. Cells with a white background switch to black with
        /// yellow text and a green-yellow border, and every other cell turns light blue with black
        /// text. The == test compares brush references, so it matches only a background set from
        /// the shared Brushes.White instance, which LostFocus assigns.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.Red;

            if ((sender as DataGridCell).Background == Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
                (sender as DataGridCell).Background = Brushes.Black;
                (sender as DataGridCell).Foreground = Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = Brushes.Black;
                (sender as DataGridCell).Background = Brushes.LightBlue;
            }
        }

        /// <summary>
        /// Undoes GotFocus. A black cell (one that was white before focus) goes back to white, and
        /// any other cell, including the light blue ones, becomes MediumSpringGreen. Text always
        /// ends blue, so a white cell toggles between black and white while the others stay green
        /// after their first focus.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;

            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
            }
            else
            {
                (sender as DataGridCell).Background = Brushes.MediumSpringGreen;
            }
        }


        #region Cliente    

        private void clienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            clienteTextBox.Focus();
        }

        /// <summary>
        /// Opens the relationship list as a popup built with the argument 'C'. The row the user
        /// picks is returned into clienteComboBox as a RelacionamentosItem.
        /// </summary>
        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            var popup = new Popup(listaRelacionamentos, Window.GetWindow(this));
            // ShowDialog blocks this handler until the popup closes.
            popup.ShowDialog();
        }
        #endregion

        #region Vendedores

        private void vendedorComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only when focus moves from the seller combo to dataVendaTextBox, a Return keystroke
            // is simulated through the OS input, so it reaches whichever element then has keyboard
            // focus.
            if (e.NewFocus == dataVendaTextBox)
                KeyboardSimulator.KeyPress(Keys.Return);
        }

        #endregion

        #region Observacao

        private void observacaoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus leaves the note box for a TitaniumButton whose Atalho is "Ctrl D", an F9
            // keystroke is simulated; focus going anywhere else does nothing.
            if ((e.NewFocus is TitaniumButton) && (e.NewFocus as TitaniumButton).Atalho == "Ctrl D")
            {
                KeyboardSimulator.KeyPress(Keys.F9);
                return;
            }
        }
        #endregion

        #region Outros

        private void incluirItemButton_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = true;
        }

        private void vendedorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = true;
        }

        /// <summary>
        /// Runs when the aircraft binding writes back. It copies the aircraft's relationship into
        /// the order as its client.
        /// </summary>
        private void aeronaveComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            var codi_Aeronave = osOficina.codi_aeronave;
            // A null or zero aircraft code leaves the order untouched.
            if (codi_Aeronave == null || codi_Aeronave == 0) return;

            // First throws InvalidOperationException if no aircraft row has this code.
            var aeronave = Contexto.ralritor_aeronave.First(p => p.codi_aeronave == codi_Aeronave);
            // An aircraft without a relationship clears the client code to 0, but nome_consumidor
            // keeps its previous value.
            if (aeronave.codi_relacionamento == null || aeronave.codi_relacionamento == 0)
                osOficina.codi_relacionamento_cliente = 0;
            else
            {
                osOficina.codi_relacionamento_cliente = aeronave.codi_relacionamento;
                // The consumer name comes from the relationship's company name, passed through
                // TrataString.Trunca with 45.
                osOficina.nome_consumidor = TrataString.Trunca(aeronave.geral_relacionamento.nome_razao_social, 45);
            }
        }

        private void veiculoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            var codi_Veiculo = osOficina.codi_veiculo_cliente;
            // FirstOrDefault gives null for an unknown or null vehicle code, and then nothing on
            // the order changes.
            var veiculo = Contexto.ralritor_veiculo_cliente.FirstOrDefault(p => p.codi_veiculo_cliente == codi_Veiculo);
            if (veiculo == null) return;
            // As with the aircraft, a vehicle without a relationship only zeroes the client code,
            // leaving the name and mileage as they were.
            if (veiculo.codi_relacionamento == null || veiculo.codi_relacionamento == 0)
                osOficina.codi_relacionamento_cliente = 0;
            else
            {
                osOficina.codi_relacionamento_cliente = veiculo.codi_relacionamento;
                osOficina.nome_consumidor = TrataString.Trunca(veiculo.geral_relacionamento.nome_razao_social, 45);
                // The current mileage is the larger of the two readings; e.g. movimento 12000 and
                // cadastro 10000 give 12000, and equal readings take cadastro.
                osOficina.veic_km_atual = veiculo.veic_km_movimento > veiculo.veic_km_cadastro
                    ? veiculo.veic_km_movimento
                    : veiculo.veic_km_cadastro;
            }
        }

        private void statusOsComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus going from the status combo to any TitaniumButton is sent to clienteTextBox
            // instead.
            if (e.NewFocus is TitaniumButton)
            {
                clienteTextBox.Focus();
                return;
            }
        }

        private void formaPagamentoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Reuses the payment source-updated handler, calling it with a null sender and null
            // event args.
            FormaPagamentoComboBox_OnSourceUpdated(null, null);
        }

        /// <summary>
        /// Runs only while at least one promotion of type "F" covers the current moment; otherwise
        /// it does nothing. Each registered item is repriced from its product's list price, its
        /// discounts are cleared, and the promotion rule is applied to it. The resulting totals are
        /// then summed.
        /// </summary>
        private void clienteComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            // May be null when the order's payment code matches no payment form; it is passed on
            // to AplicaRegraPrecoPromocao as is.
            var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);

            var dataHoraAtual = DateTime.Now;
            if (Contexto.ralritor_promocao_produto.Any(
                p => p.tipo_promocao == "F" && p.data_hora_inicio <= dataHoraAtual && p.data_hora_final >= dataHoraAtual))
            {
                decimal movimentoGeralSoma = 0;
                foreach (ralritor_o_s_oficina_item item in itemAtual.ralritor_o_s_oficina_item)
                {
                    // The package price is used when the item's unit is the product's package unit
                    // and that price is above 0; otherwise the unit price is used if it is above
                    // 0. If neither price is positive, the item keeps its current valo_unitario.
                    if (item.codi_unidade_medida ==
                        item.ralritor_produto.codi_unidade_medida_embalagem &&
                        item.ralritor_produto.prec_embalagem1 > 0)
                        item.valo_unitario = item.ralritor_produto.prec_embalagem1;
                    else if (item.ralritor_produto.prec_unitario1 > 0)
                        item.valo_unitario = item.ralritor_produto.prec_unitario1;
                    item.perc_desconto = 0;
                    item.valo_desconto = 0;

                    // The total is rebuilt without discount before the promotion rule runs; e.g.
                    // quantity 3 at price 10 gives 30.
                    item.valo_total = item.qtde_produto*item.valo_unitario;

                    // Missing client, date and product values are passed as 0, DateTime.MinValue
                    // and 0. The item itself goes in as ItemAtualOsOficina, so the total summed
                    // below is read after the rule has run.
                    GridDetalheVenda.AplicaRegraPrecoPromocao(
                        Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0,
                        itemAtual.data_ordem_servico_oficina ?? DateTime.MinValue, item.codi_produto ?? 0,
                        null, null, null,ItemAtualOsOficina: item);
                    
                    movimentoGeralSoma += item.valo_total;
                }

                // The sum is compared with valo_liquido as it stood before AtualizaTotais below.
                // Any difference clears the order-level discount value and percentage.
                if (movimentoGeralSoma != itemAtual.valo_liquido)
                {
                    itemAtual.valo_desconto = 0;
                    itemAtual.perc_desconto = 0;
                }
                AtualizaTotais();
            }
        }

        private void clienteComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                // Focus going from the client combo to a button is redirected to the payment
                // combo.
                formaPagamentoComboBox.Focus();
            }
        }

        /// <summary>
        /// Saves the order and shows its mirror report, with a loading image shown until the Report
        /// call returns.
        /// </summary>
        private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
 
            // Totals are recomputed and SaveChanges is called before the report reads the order,
            // so the report shows the values just computed.
            AtualizaTotais();
            Contexto.SaveChanges();
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            var relatorios = new RelatorioBase("Espelho de Ordem de Serviço", "",
                new EspelhoOsOficina(), false)
            {
                FonteDeDadosLocal = true
            };

            // The report is fed a single ticket built from the current order with an empty second
            // argument.
            var espelhoOsOficina = new List<TicketOrdemServicoOficina>() {new TicketOrdemServicoOficina(osOficina,"")};

            // Report table 0 takes the ticket itself and table 1 takes its item list.
            relatorios.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoOsOficina);
            relatorios.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhoOsOficina[0].EspelhoOrdemServicoOficinaItemLista);    
            var tituloOrdemServico = "Ordem de Serviço";

            // The title is "Controle Interno" only when this company parameter is exactly "S", and
            // otherwise stays "Ordem de Serviço".
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S")
                tituloOrdemServico = "Controle Interno";
            relatorios.DefineParametro("tituloOrdemServico", tituloOrdemServico);
            relatorios.DefineParametro("msgRodape",GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada,Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));

            // visualizar Report
            new Report(relatorios, true, false, "", false, "", 1);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }
        #endregion

        private void valorDescontoTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the discount box for any TitaniumButton simulates a Return keystroke.
            if ((e.NewFocus is TitaniumButton))
                KeyboardSimulator.KeyPress(Keys.Return);
        }

        private void OsAnacButton_OnClick(object sender, RoutedEventArgs e)
        {
            numeroOsAnacTextBox.Focus();
        }

        private void StatusOsButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Focusable is set first because Focus does nothing and returns false on an element
            // that cannot take focus.
            statusOsComboBox.Focusable = true;
            statusOsComboBox.Focus();
        }

        /// <summary>
        /// Validates and applies a cell edit in the unregistered items grid. The order must not be
        /// linked to a sale (codi_venda 0), and the value must parse as a non-negative decimal. The
        /// item's quantity, price, discount and total are then kept consistent. Without Alterar
        /// permission it returns before any of this, with no validation or recalculation.
        /// </summary>
        private void ItensNaoCadVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoNaoCadastradoTL,
                TipoPermissao.Alterar, Window.GetWindow(this)))
                return;

            // The edited item is taken from the first selected cell; First throws if no cell is
            // selected, and the cast gives null for a row of another type.
            var itemEditado =
                (from DataGridCellInfo dataGridCellInfo in itensNaoCadVendaDataGrid.SelectedCells
                    select dataGridCellInfo.Item as ralritor_o_s_oficina_item_nao_cad).First();

            var ordemServico = View.CurrentItem as ralritor_o_s_oficina;

            if (itemEditado == null || ordemServico.codi_venda != 0)
            {
                e.Cancel = true;
                return;
            }

            // Items sharing a description with a service to execute are changed only from the
            // services grid, whose edit handler copies its values onto them.
            if (ordemServico.ralritor_o_s_oficina_servico_executar.Any(p => p.desc_servico == itemEditado.desc_produto_servico))
            {
                e.Cancel = true;
                MensagemAlerta.Exibe($"{Titanium.Login.UsuarioRegistrado.nome_usuario}, O valor e Quantidade desse serviço só pode ser alterado através da Grade de Serviços a Executar !", CorFundo.Amarelo);
                return;
            }

            decimal valorEdicao;
            // The edit is cancelled if the text is not a decimal in the current culture.
            if (!decimal.TryParse(((TextBox)e.EditingElement).Text, out valorEdicao))
            {
                e.Cancel = true;
                return;
            }

            var headerColuna = e.Column.Header.ToString();
            // Every negative value is rejected, and so is a quantity of 0.
            if ((valorEdicao < 0) ||
                (headerColuna == "Quantidade" && valorEdicao <= 0) ||
                (headerColuna == "Valor Unitário" && valorEdicao < 0) ||
                (headerColuna == "Valor Total" && valorEdicao < 0))
            {
                e.Cancel = true;
                return;
            }

            decimal valorUnitario = 0;
            decimal qtdeProduto = 0;
            decimal valorDesconto = 0;
            decimal percDesconto = 0;
            switch (headerColuna)
            {
                // E.g. unit 50, existing discount 10, new quantity 4: gross 200, percentage
                // 10*100/200 = 5, total 190.
                case "Quantidade":
                    valorUnitario = itemEditado.valo_unitario;
                    qtdeProduto = itemEditado.qtde_produto = valorEdicao;
                    valorDesconto = itemEditado.valo_desconto;
                    itemEditado.perc_desconto =
                        valorDesconto == 0 ? 0 : (valorDesconto*100/(valorUnitario*qtdeProduto));
                    itemEditado.valo_total = (valorUnitario*qtdeProduto) - valorDesconto;
                    break;
                case "Valor Unitário":
                    // New unit prices above 100000 are rejected, as are prices whose gross would
                    // fall below the existing discount.
                    if (valorEdicao >100000 || ((valorEdicao * itemEditado.qtde_produto) - itemEditado.valo_desconto) < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_unitario = valorUnitario = valorEdicao;
                    qtdeProduto = itemEditado.qtde_produto;
                    valorDesconto = itemEditado.valo_desconto;
                    // A zero discount short-circuits to 0%, so the division runs only when a
                    // discount exists.
                    itemEditado.perc_desconto = valorDesconto == 0 ? 0 : (valorDesconto * 100 / (valorUnitario * qtdeProduto));
                    itemEditado.valo_total = (valorUnitario * qtdeProduto) - valorDesconto;
                    break;
                case "Desconto (R$)":
                    valorUnitario = itemEditado.valo_unitario;
                    qtdeProduto = itemEditado.qtde_produto;

                    // The discount may not exceed the gross value; e.g. unit 20 × quantity 3 = 60,
                    // so a discount of 15 gives 25% and total 45, while 61 is cancelled.
                    if (((valorUnitario * qtdeProduto) - valorEdicao) < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_desconto = valorDesconto = valorEdicao;
                    itemEditado.perc_desconto = valorDesconto == 0 ? 0 : (valorDesconto * 100 / (valorUnitario * qtdeProduto));
                    itemEditado.valo_total = (valorUnitario * qtdeProduto) - valorDesconto;
                    break;
                case "Desconto (%)":
                    valorUnitario = itemEditado.valo_unitario;
                    qtdeProduto = itemEditado.qtde_produto;

                    // Percentages above 100 are rejected. E.g. gross 60 at 25% gives discount 15
                    // and total 45, and the value is not rounded.
                    if (valorEdicao > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.perc_desconto = percDesconto = valorEdicao;
                    itemEditado.valo_desconto = (valorUnitario * qtdeProduto) * (percDesconto/100);
                    itemEditado.valo_total = (valorUnitario * qtdeProduto) - itemEditado.valo_desconto;
                    break;
                case "Valor Total":
                    // The unit price is derived as total divided by quantity and capped at 100000.
                    // E.g. total 90 with quantity 4 gives unit 22.5, and both discounts are
                    // cleared.
                    if (valorEdicao/itemEditado.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_total = valorEdicao;
                    itemEditado.valo_unitario = valorEdicao/itemEditado.qtde_produto;
                    itemEditado.perc_desconto = 0;
                    itemEditado.valo_desconto = 0;
                    break;
            }

            AtualizaTotais();

            // After the totals are recomputed, the order's discount percentage is rebuilt from its
            // discount and gross values to 2 places; e.g. 15 of 400 gives 3.75.
            if (ordemServico.valo_desconto > 0)
                ordemServico.perc_desconto = Math.Round(100 * (ordemServico.valo_desconto / ordemServico.valo_bruto),2);
            
            // The order is saved through the enclosing DetalheBase right after each accepted edit.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        private void ItensNaoCadVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete) return;
            // Delete is marked handled before the editing check. Outside editing it removes the
            // item through excluirItemNaoCadButton_OnClick, called with null arguments.
            e.Handled = true;
            if (itensNaoCadVendaDataGrid.CelulaSelecionada.IsEditing) return;
            excluirItemNaoCadButton_OnClick(null, null);
        }

        /// <summary>
        /// Height 200 marks the zoomed state, with the registered items grid hidden. Unzooming
        /// splits 240 pixels between the two grids by item count capped at 16. E.g. 2 items give
        /// 140 and 100, 0 give 160 and 80, and 16 give 0 and 240.
        /// </summary>
        private void zoomItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (itensNaoCadVendaDataGrid.Height == 200)
            {
                var qtdeItensVenda = Math.Min(itensVendaDataGrid.Items.Count, 16);
                itensNaoCadVendaDataGrid.Height = 120 + ((4 - qtdeItensVenda) * 10);
                itensVendaDataGrid.Height = 120 - ((4 - qtdeItensVenda) * 10);
                itensVendaDataGrid.Visibility = Visibility.Visible;
            }
            else
            {
                itensNaoCadVendaDataGrid.Height = 200;
                itensVendaDataGrid.Visibility = Visibility.Collapsed;
            }
        }

        private void numeroOsAnacTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var osOficina = View.CurrentItem as ralritor_o_s_oficina;
            // Both labels show "/" and the order year; .Value throws InvalidOperationException
            // when the order date is null.
            anoOsAnacLabel.Content = "/" + osOficina.data_ordem_servico_oficina.Value.Year;
            anoOsAnualLabel.Content = "/" + osOficina.data_ordem_servico_oficina.Value.Year;
        }

        private void servicoExecutarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Does nothing while the button is not visible. The cost grid is collapsed on every
            // toggle.
            if (servicoExecutarButton.Visibility != Visibility.Visible) return;

            itensCustoOSDataGrid.Visibility = Visibility.Collapsed;


            // Toggles between the services grid alone and the two item grids; the button title
            // names the view the next click will show.
            if (itensServicoExecutarDataGrid.Visibility == Visibility.Visible)
            {
                itensServicoExecutarDataGrid.Visibility = Visibility.Collapsed;
                itensVendaDataGrid.Visibility = Visibility.Visible;
                itensNaoCadVendaDataGrid.Visibility = Visibility.Visible;
                servicoExecutarButton.Titulo = "Serviços a Executar";
            }

            else
            {
                itensVendaDataGrid.Visibility = Visibility.Collapsed;
                itensNaoCadVendaDataGrid.Visibility = Visibility.Collapsed;
                itensServicoExecutarDataGrid.Visibility = Visibility.Visible;
                itensServicoExecutarDataGrid.Height = 250;
                servicoExecutarButton.Titulo = "Itens e  Serviços";
            }
        }

        /// <summary>
        /// Validates a cell edit in the services grid under the same permission, sale link and
        /// number rules as the unregistered items grid. It has no discount columns and asks the
        /// user to confirm first. The new values are copied onto the matching order item, with a
        /// stock adjustment for registered products.
        /// </summary>
        private void itensServicoExecutarDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {

            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ServicoAExecutarTL,
                TipoPermissao.Alterar, Window.GetWindow(this)))
                return;

            var itemEditado =
                (from DataGridCellInfo dataGridCellInfo in itensServicoExecutarDataGrid.SelectedCells
                    select dataGridCellInfo.Item as ralritor_o_s_oficina_servico_executar).First();

            var ordemServico = View.CurrentItem as ralritor_o_s_oficina;

            if (itemEditado == null || ordemServico.codi_venda != 0)
            {
                e.Cancel = true;
                return;
            }

            // Answering Nao cancels the edit before the value is even parsed.
            if (MensagemAlerta.Pergunta($"Atenção ! O valor desse SERVIÇO será ALTERADO também nos Itens da O.S. Tem certeza que deseja alterar o valor ?",
                    CorFundo.Amarelo) == BotaoSelecao.Nao)
            {
                e.Cancel = true;
                return;
            }

            decimal valorEdicao;
            if (!decimal.TryParse(((TextBox)e.EditingElement).Text, out valorEdicao))
            {
                e.Cancel = true;
                return;
            }

            var headerColuna = e.Column.Header.ToString();
            if ((valorEdicao < 0) ||
                (headerColuna == "Quantidade" && valorEdicao <= 0) ||
                (headerColuna == "Valor Unitário" && valorEdicao < 0) ||
                (headerColuna == "Valor Total" && valorEdicao < 0))
            {
                e.Cancel = true;
                return;
            }

            switch (headerColuna)
            {
                case "Quantidade":
                    itemEditado.qtde_produto = valorEdicao;
                    // E.g. unit 30 and new quantity 3 give total 90.
                    itemEditado.valo_total = itemEditado.valo_unitario * itemEditado.qtde_produto;
                    break;
                case "Valor Unitário":
                    if (valorEdicao > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_unitario = valorEdicao;
                    itemEditado.valo_total = itemEditado.valo_unitario * itemEditado.qtde_produto;
                    break;
                case "Valor Total":
                    // As in the other grid, the unit price is total divided by quantity and may
                    // not exceed 100000.
                    if (valorEdicao / itemEditado.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_total = valorEdicao;
                    itemEditado.valo_unitario = valorEdicao / itemEditado.qtde_produto;
                    break;
            }

            try
            {
                // Services tied to a registered product are mirrored onto the order item with the
                // same product code; the others are mirrored onto the unregistered item sharing
                // the service's description. Both copies get the service's unit price, quantity and total,
                // with discounts cleared.
                if (!itemEditado.codi_produto.EstaNuloOuZero())
                {
                    // The first order item with the service's product code is used; if none
                    // exists, the null access throws and is caught below.
                    var itemProduto =
                        ordemServico.ralritor_o_s_oficina_item.FirstOrDefault(
                            p => p.codi_produto == itemEditado.codi_produto);
                    // The quantity difference is taken before the item is overwritten. E.g. an
                    // item of 5 and a service now at 3 return 2 to stock, while raising the
                    // service to 7 gives -2.
                    var qtdeDevolverAoEstoque = itemProduto.qtde_produto - itemEditado.qtde_produto;
                    itemProduto.valo_total = itemEditado.valo_total;
                    itemProduto.valo_unitario = itemEditado.valo_unitario;
                    itemProduto.qtde_produto = itemEditado.qtde_produto;
                    itemProduto.perc_desconto = 0;
                    itemProduto.valo_desconto = 0;

                    // Devolução de Estoque e Lançamento na Movimentação de Pré-Venda
                    if (qtdeDevolverAoEstoque != 0)

                        Ralritor.Movimento.Estoque.GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto,
                            0, itemProduto.data_baixa_estoque.Value, qtdeDevolverAoEstoque, 0,
                            "PREVENDA", (short) (Titanium.Login.SeparaEstoquePorEmpresa
                                    ? Titanium.Login.EmpresaRegistrada.codi_empresa
                                    : 0),balcaoOuDeposito:"B");
                }
                else // PRODUTO NÃO CADASTRADO
                {
                    // The first unregistered item whose description equals the service description
                    // receives the values; if none matches, the exception is caught below.
                    var itemProdutoNaoCad =
                        ordemServico.ralritor_o_s_oficina_item_nao_cad.FirstOrDefault(
                            p => p.desc_produto_servico == itemEditado.desc_servico);
                    itemProdutoNaoCad.valo_total = itemEditado.valo_total;
                    itemProdutoNaoCad.valo_unitario = itemEditado.valo_unitario;
                    itemProdutoNaoCad.qtde_produto = itemEditado.qtde_produto;
                    itemProdutoNaoCad.perc_desconto = 0;
                    itemProdutoNaoCad.valo_desconto = 0;

                }

                // Totals and saving run inside the try. An exception from a lookup, the stock
                // update or the save is shown in a message box, and the grid edit is not
                // cancelled.
                AtualizaTotais();
                this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
            }

        }
    }
}
