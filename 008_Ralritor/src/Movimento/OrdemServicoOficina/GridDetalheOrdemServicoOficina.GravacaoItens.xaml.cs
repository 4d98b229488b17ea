/*
 * Handles the save hooks and item deletions of a workshop service order detail grid. When editing
 * starts and after each save, the IDetalheGrid hooks copy the order date from Contexto into a
 * fresh ItemAlterado. The deletion handlers compare the current date with that copy and refuse to
 * delete while the date is being changed. Each deletion handler checks permission and order state,
 * marks every installment for deletion, reverses stock for registered products and deletes the
 * entity from Contexto. It then recomputes the header totals with AtualizaTotais and saves through
 * the parent DetalheBase. AtualizaTotais ends with VerificaDescontoUsuario, which warns when the
 * discount exceeds the responsible user's limit.
 */
using Cash;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Aeronaves;
using Ralritor.Cadastro.VeiculosClientes;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Interaction logic for GridDetalheOrdemServicoOficina.xaml
    /// </summary>
    public partial class GridDetalheOrdemServicoOficina : System.Windows.Controls.UserControl, IDetalheGrid
    {
        #region IDetalheGrid Members

        /// <summary>
        /// Runs after a save and always returns true. It rebuilds the ItemAlterado date copy so
        /// later deletions compare against the date just saved. For a finalized order it opens the
        /// document selection dialog, then releases the record lock held by the logged user and
        /// runs memory cleanup.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ralritor_o_s_oficina octItemAtual = View.CurrentItem as ralritor_o_s_oficina;
            ItemAlterado = new ralritor_o_s_oficina();
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = octItemAtual.codi_ordem_servico_oficina;
                // Only the date is copied into the new ItemAlterado; the deletion handlers use it
                // to tell whether the order date has changed since this point.
                ralritor_o_s_oficina octItemAlterado = Contexto.ralritor_o_s_oficina.First(p => p.codi_ordem_servico_oficina == codigoItemAtual);
                ItemAlterado.data_ordem_servico_oficina = octItemAlterado.data_ordem_servico_oficina;
            }

            if (octItemAtual.situ_ordem_servico_oficina == "F")
            {
                // The dialog is modal, so the lock release below runs only after it closes.
                new SelecaoDocumentoOSOficina(octItemAtual, Contexto) { Owner = Window.GetWindow(this) }.ShowDialog();
            }

            Trava.LiberaTravas(View.CurrentItem as ralritor_o_s_oficina, UsuarioRegistrado.codi_usuario);
            GerenciadorMemoria.LimpaLixo();
            return true;
        }

        /// <summary>
        /// Checks the order's discount against the perc_desconto_maximo_venda of the responsible
        /// user, where null counts as 0. It returns true at once when no responsible user is set
        /// (null or 0). With pedeSenhaGerente false, an excess only shows a red alert and the
        /// method still returns true. With pedeSenhaGerente true, the method returns whatever the
        /// authorization dialog decides.
        /// </summary>
        private bool VerificaDescontoUsuario(bool pedeSenhaGerente = false)
        {
            ralritor_o_s_oficina itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            short? codigoUsuario = itemAtual.codi_usuario_responsavel;
            if (codigoUsuario == 0 || codigoUsuario == null) return true;

            string mensagemDescontoExtrapola = "";
            decimal percentualDesconto = 0;

            // A new TitaniumEntidades context is created on each call to read the user row.
            TitaniumEntidades tn = new TitaniumEntidades(Login.ConexaoStringTitanium);
            Titanium.sistema_usuario octVendedor = tn.sistema_usuario.First(p => p.codi_usuario == codigoUsuario);
            if (octVendedor != null)
            {
                decimal percMaximoPermitido = octVendedor.perc_desconto_maximo_venda ?? 0;
                percentualDesconto = itemAtual.perc_desconto;
                // First check: the header percentage as typed on the order.
                if (percentualDesconto > percMaximoPermitido)
                {
                    mensagemDescontoExtrapola = "O usuário " + octVendedor.nome_usuario + " não pode conceder descontos na O.S. " +
                        "superiores a " + string.Format("{0:###,##0.00}", percMaximoPermitido) + "%.";
                }

                // Gross is unit price times quantity, and the second sum adds the net item totals,
                // so their difference is the discount given on the items. Only registered items
                // count here, not the unregistered ones.
                var valorBrutoServicos = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_unitario * p.qtde_produto);
                var valorDescontoServicos = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_total);

                // A zero gross avoids division by zero below, but it also returns before any alert
                // from the header check above is shown.
                if (valorBrutoServicos == 0) return true;

                // Example: gross 200 and net 180 give (200 - 180) / 200 * 100 = 10%. With a 5%
                // limit the item message is built.
                percentualDesconto = ((valorBrutoServicos - valorDescontoServicos) / valorBrutoServicos) * 100;
                if (percentualDesconto > percMaximoPermitido)
                {
                    // This message replaces the header message, so only the item-level excess is
                    // reported when both checks fail.
                    mensagemDescontoExtrapola = "O desconto total dos itens da O.S. é igual a " + string.Format("{0:###,##0.0000}", percentualDesconto) + "%. " +
                        "O usuário " + octVendedor.nome_usuario + " não pode conceder descontos na O.S. " +
                        "superiores a " + string.Format("{0:###,##0.00}", percMaximoPermitido) + "%.";
                }

                if (!string.IsNullOrWhiteSpace(mensagemDescontoExtrapola))
                {
                    if (!pedeSenhaGerente)
                        MensagemAlerta.Exibe(mensagemDescontoExtrapola, CorFundo.Vermelho);
                    else
                    {
                        bool resultadoAutorizacaoDesconto = false;
                        AutorizacaoDesconto autorizacaoDesconto;
                        autorizacaoDesconto = new AutorizacaoDesconto(percentualDesconto, percMaximoPermitido);
                        autorizacaoDesconto.Owner = Window.GetWindow(this);
                        // The flag is set only when SelecaoSucesso fires, so closing the dialog
                        // any other way makes the method return false.
                        autorizacaoDesconto.SelecaoSucesso += (p, o) => { resultadoAutorizacaoDesconto = true; };
                        autorizacaoDesconto.ShowDialog();
                        return resultadoAutorizacaoDesconto;
                    }

                    // After the alert, focus moves to the button that zeroes discounts, and the
                    // method falls through to return true.
                    zerarDescontosButton.Focus();
                }
            }
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Prepares an edit or insert and always returns true. When the status combo holds more
        /// than two entries, it is narrowed to "A" and "F" only. The stored order date is copied
        /// into ItemAlterado. FirstOrDefault lets an order not yet in the store keep a null date
        /// copy. Automatic opening of the aircraft and vehicle combos is turned off while editing.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (statusOsComboBox.Items.Count > 2)
            {
                List<ItemCaixaCombinacao> listaSituacoes = new List<ItemCaixaCombinacao>();
                listaSituacoes.Add(new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Em ANDAMENTO" });
                listaSituacoes.Add(new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADA" });
                statusOsComboBox.ItemsSource = listaSituacoes;
            }

            ItemAlterado = new ralritor_o_s_oficina();
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = (View.CurrentItem as ralritor_o_s_oficina).codi_ordem_servico_oficina;
                ralritor_o_s_oficina octItemAlterado = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == codigoItemAtual);
                if (octItemAlterado != null)
                    ItemAlterado.data_ordem_servico_oficina = octItemAlterado.data_ordem_servico_oficina;
                aeronaveComboBox.AbreAoFocar = false;
                veiculoComboBox.AbreAoFocar = false;
            }

            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #endregion

        #region Itens
        /// <summary>
        /// Opens the employee list as a popup that writes the chosen entry into vendedorComboBox.
        /// The geral_funcionario rows are then reloaded with StoreWins, which overwrites local
        /// values with the database values.
        /// </summary>
        private void vendedorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaFuncionarios wdwItens = new ListaFuncionarios() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = vendedorComboBox, TipoComboBoxItem = typeof(FuncionariosItem) } };
            new Popup(wdwItens, Window.GetWindow(this)).ShowDialog();
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.geral_funcionario);
        }

        /// <summary>
        /// Recomputes the order totals from both item collections. Gross adds each item's total
        /// plus its discount. Example: a registered item with total 90 and discount 10, plus an
        /// unregistered item with total 50, gives gross 150, discount 10, percentage round(6.666…,
        /// 2) = 6.67 and net 140.
        /// </summary>
        public void AtualizaTotais()
        {
            ralritor_o_s_oficina itemAtual = View.CurrentItem as ralritor_o_s_oficina;

            itemAtual.valo_bruto = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_total + p.valo_desconto);
            itemAtual.valo_bruto += itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => p.valo_total + p.valo_desconto);

            var valorDesconto = itemAtual.ralritor_o_s_oficina_item.Sum(p => p.valo_desconto);
            valorDesconto += itemAtual.ralritor_o_s_oficina_item_nao_cad.Sum(p => p.valo_desconto);

            // When the items carry discounts, the header discount comes from them and the header
            // discount fields are locked. Otherwise the fields are unlocked and the header's own
            // valo_desconto is kept for the net value.
            if (valorDesconto > 0)
            {
                itemAtual.valo_desconto = valorDesconto;
                itemAtual.perc_desconto = Math.Round(itemAtual.valo_desconto / itemAtual.valo_bruto * 100, 2);
                valorDescontoVendaTextBox.IsEnabled = percDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = true;
            }

            itemAtual.valo_liquido = itemAtual.valo_bruto - itemAtual.valo_desconto;

            valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
            // The result is ignored, so here the check can only show the alert and never blocks.
            VerificaDescontoUsuario();
        }

        /// <summary>
        /// Opens the aircraft list on this same Contexto as a popup, returning the selection into
        /// aeronaveComboBox.
        /// </summary>
        private void AeronavePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaAeronaves wdwItensGrupo = new ListaAeronaves(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = aeronaveComboBox, TipoComboBoxItem = typeof(AeronaveItem) } };
            new Popup(wdwItensGrupo, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Opens the customer vehicle list on this same Contexto as a popup, returning the
        /// selection into veiculoComboBox.
        /// </summary>
        private void VeiculoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaVeiculosClientes wdwItensGrupo = new ListaVeiculosClientes(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = veiculoComboBox, TipoComboBoxItem = typeof(VeiculoClienteItem) } };
            new Popup(wdwItensGrupo, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// The payment method list is built without this Contexto and returns its selection into
        /// formaPagamentoComboBox.
        /// </summary>
        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaFormaPagamento wdwItensGrupo = new ListaFormaPagamento() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = formaPagamentoComboBox, TipoComboBoxItem = typeof(FormasPagamentoItem) } };
            new Popup(wdwItensGrupo, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Ctrl+Insert adds an unregistered item when UtilizaProdutoSevicoNaoCadastrado is set.
        /// Plain Insert, or Ctrl+Insert when that flag is off, adds to the first visible grid,
        /// checked in order: sale items, services to execute, then cost items. Handled keeps the
        /// key from reaching the focused control.
        /// </summary>
        private void GridDetalheOrdemServicoOficina_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && UtilizaProdutoSevicoNaoCadastrado)
            {
                e.Handled = true;
                incluirItemNaoCadButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                if (itensVendaDataGrid.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    incluirItemButton_OnClick(null, null);
                }
                else if (itensServicoExecutarDataGrid.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    incluirServicoExecutarButton_OnClick(null, null);
                }
                else if (itensCustoOSDataGrid.Visibility == Visibility.Visible)
                {
                    e.Handled = true;
                    incluirItemCustoOSButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Deletes the selected registered item. It refuses when the order has become a sale
        /// (codi_venda not 0) or has status "C". It also refuses when the item belongs to a service
        /// to execute, which must be removed from that grid, or when the item is cost only, which
        /// must be removed from the cost grid.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoCadastradoTL, TipoPermissao.Inclusao, Window.GetWindow(this), false, false))
                return;

            ralritor_o_s_oficina itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Ordem de Serviço já virou venda e seus itens não podem ser alterados.", CorFundo.Vermelho);
                return;
            }
            if (itemAtual.situ_ordem_servico_oficina == "C")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta O.S. não está EM ANDAMENTO.", CorFundo.Vermelho);
                return;
            }
            if (!itensVendaDataGrid.SelectedCells.Any())
                return;
            var itemProduto = (itensVendaDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_item);
            if (itemAtual.ralritor_o_s_oficina_servico_executar.Any(p => p.codi_produto == itemProduto.codi_produto))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse SERVIÇO deve ser excluído através da Grade de Serviços a Executar !", CorFundo.Amarelo);
                return;
            }

            if (itemProduto.stat_somente_custo)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse item foi lançado SOMENTE como CUSTO da O.S.\nÉ possível Excluí-lo na Grade de Custo da O.S.", CorFundo.Vermelho);
                return;
            }

            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Tem certeza que deseja excluir o item " + itemProduto.ralritor_produto.nome_produto + "?") == BotaoSelecao.Cancelar)
                return;

            // Deleting is blocked while the order date differs from the copy taken in
            // AoAlterarOuIncluir or DepoisDeGravar.
            if (ItemAlterado != null && itemAtual.data_ordem_servico_oficina.HasValue && (itemAtual.data_ordem_servico_oficina != ItemAlterado.data_ordem_servico_oficina))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",  Quando está ALTERANDO a DATA da O.S. NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }

            // Every installment of the order is marked for deletion together with the item and is
            // removed by the save below.
            if (itemAtual.ralritor_o_s_oficina_parcela.Any())
                foreach (var ope in itemAtual.ralritor_o_s_oficina_parcela.ToList())
                    Contexto.ralritor_o_s_oficina_parcela.DeleteObject(ope);

            try
            {
                // When the item was sold in the product's packaging unit, the quantity is
                // converted to base units. For example, 2 packages of 12 return 24 units to stock.
                short? codigoUnidadeItemLocal = itemProduto.codi_unidade_medida;
                decimal quantidadeBaixar = itemProduto.qtde_produto;
                if (codigoUnidadeItemLocal == itemProduto.ralritor_produto.codi_unidade_medida_embalagem)
                    quantidadeBaixar = itemProduto.qtde_produto * itemProduto.ralritor_produto.qtde_unidade_embalagem;

                // Stock is adjusted for the product and its grade combination (0 when none) on the
                // item's stock-out date. The company code is passed only when stock is kept per
                // company, and 0 otherwise.
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto.ralritor_produto, itemProduto.codi_combinacao_grade ?? 0, itemProduto.data_baixa_estoque.Value,
                    quantidadeBaixar, itemProduto.cust_total, "PREVENDA", (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");

                Contexto.ralritor_o_s_oficina_item.DeleteObject(itemProduto);

                // Totals are recomputed before GravaRegistro, so the header values are saved
                // together with the deletion.
                AtualizaTotais();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
            catch (Exception exception)
            {
                // Any exception from the stock update, the delete or the save is shown here, and
                // the success message is skipped.
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                return;
            }

            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            // Focus goes to the date field, and a simulated Tab then moves it on to the next
            // control.
            dataVendaTextBox.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Deletes the selected unregistered item. It refuses when the order has become a sale or
        /// its status is anything other than "A". An item whose description matches a service to
        /// execute must be removed from that grid. No stock is touched for these items.
        /// </summary>
        private void excluirItemNaoCadButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ProdutoServicoNaoCadastradoTL, TipoPermissao.Inclusao, Window.GetWindow(this), false, false))
                return;

            ralritor_o_s_oficina itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Ordem de Serviço já virou venda e seus itens não podem ser alterados.", CorFundo.Vermelho);
                return;
            }

            if (itemAtual.situ_ordem_servico_oficina != "A")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta O.S. não está EM ANDAMENTO.", CorFundo.Vermelho);
                return;
            }

            if (!itensNaoCadVendaDataGrid.SelectedCells.Any())
                return;
            var itemProduto = (itensNaoCadVendaDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_item_nao_cad);
            if (itemAtual.ralritor_o_s_oficina_servico_executar.Any(p => p.desc_servico == itemProduto.desc_produto_servico))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esse SERVIÇO deve ser excluído através da Grade de Serviços a Executar !", CorFundo.Amarelo);
                return;
            }

            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Tem certeza que deseja excluir o item " + itemProduto.desc_produto_servico + "?") == BotaoSelecao.Cancelar)
                return;

            if (ItemAlterado != null && itemAtual.data_ordem_servico_oficina.HasValue && (itemAtual.data_ordem_servico_oficina != ItemAlterado.data_ordem_servico_oficina))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",  Quando está ALTERANDO a DATA da O.S. NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }

            if (itemAtual.ralritor_o_s_oficina_parcela.Any())
                foreach (var ope in itemAtual.ralritor_o_s_oficina_parcela.ToList())
                    Contexto.ralritor_o_s_oficina_parcela.DeleteObject(ope);

            try
            {
                Contexto.ralritor_o_s_oficina_item_nao_cad.DeleteObject(itemProduto);

                AtualizaTotais();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                return;
            }
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Deletes the selected service to execute together with its linked order item. This
        /// handler checks only the sale link and does not check the order status. The confirmation
        /// is asked before the selected row is read.
        /// </summary>
        private void excluirServicoExecutarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ServicoAExecutarTL, TipoPermissao.Inclusao, Window.GetWindow(this), false, false))
                return;

            ralritor_o_s_oficina itemAtual = View.CurrentItem as ralritor_o_s_oficina;
            if (itemAtual.codi_venda != 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa Ordem de Serviço já virou venda e seus serviços não podem ser alterados.", CorFundo.Vermelho);
                return;
            }

            if (!itensServicoExecutarDataGrid.SelectedCells.Any())
                return;
            if (MensagemAlerta.Pergunta("Atenção ! Esse SERVIÇO será apagado também dos Itens da O.S. Tem certeza que deseja excluí-lo ?") == BotaoSelecao.Cancelar)
                return;

            var itemProduto = (itensServicoExecutarDataGrid.SelectedCells.First().Item as ralritor_o_s_oficina_servico_executar);
            try
            {
                // A service with a product code points to a registered item, matched by
                // codi_produto, and its stock must be reversed. A service without one points to
                // an unregistered item, matched by description.
                if (!GerenciadorObjetos.EstaNuloOuZero(itemProduto.codi_produto))
                {
                    // Only the first registered item with the same product code is removed, with
                    // its stock reversed in the same way as in excluirItemButton_OnClick.
                    ralritor_o_s_oficina_item octItemProduto = itemAtual.ralritor_o_s_oficina_item.FirstOrDefault(p => p.codi_produto == itemProduto.codi_produto);
                    short? codigoUnidadeItemLocal = octItemProduto.codi_unidade_medida;
                    decimal quantidadeBaixar = octItemProduto.qtde_produto;
                    if (codigoUnidadeItemLocal == octItemProduto.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidadeBaixar = octItemProduto.qtde_produto * octItemProduto.ralritor_produto.qtde_unidade_embalagem;

                    GerenciadorEstoqueProdutos.AtualizaEstoque(octItemProduto.ralritor_produto, octItemProduto.codi_combinacao_grade ?? 0, octItemProduto.data_baixa_estoque.Value,
                    quantidadeBaixar, octItemProduto.cust_total, "PREVENDA", (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");

                    Contexto.ralritor_o_s_oficina_item.DeleteObject(octItemProduto);
                }
                else
                {
                    // An unregistered item is matched by its description equal to the service
                    // description.
                    ralritor_o_s_oficina_item_nao_cad octItemProduto = itemAtual.ralritor_o_s_oficina_item_nao_cad.FirstOrDefault(p => p.desc_produto_servico == itemProduto.desc_servico);
                    Contexto.ralritor_o_s_oficina_item_nao_cad.DeleteObject(octItemProduto);
                }


                // The service row is deleted after its linked item, and then the totals are
                // recomputed and the order is saved.
                Contexto.ralritor_o_s_oficina_servico_executar.DeleteObject(itemProduto);

                AtualizaTotais();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
                return;
            }
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
        #endregion
    }
}
