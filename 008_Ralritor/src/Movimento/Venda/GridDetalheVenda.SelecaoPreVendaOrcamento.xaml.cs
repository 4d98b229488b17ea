/*
 * Three click handlers fill the pick lists that link a sale to a pre-sale, a finished workshop
 * service order or a finished budget, all read through the shared Contexto. Each handler shows its
 * own panel, collapses the other two and builds a list of ItemCaixaCombinacao with a key-0 "not
 * informed" entry at the top. The pre-sale and budget lists keep today's records only when
 * ListaVendas.AbertaModoLancamento is true, and otherwise list all matching records. Both also
 * re-add the currently chosen record if the filter dropped it. The service order list leaves out
 * orders already used by a finished sale and marks those orders "U" on the context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interação lógica para GridDetalheVenda.xam
    /// </summary>
    public partial class GridDetalheVenda : UserControl, Titanium.Controles.IDetalheGrid
    {
        /// <summary>
        /// Fills the pre-sale combo and keeps any pre-sale that was already selected.
        /// </summary>
        private void SelecionarPreVendaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The handler does nothing unless its button is visible, so calling it while the
            // button is hidden leaves the panels unchanged.
            if (selecionarPreVendaButton.Visibility != Visibility.Visible)
                return;
            orcamentoStackPanel.Visibility = Visibility.Collapsed;
            ordemServicoStackPanel.Visibility = Visibility.Collapsed;
            preVendaStackPanel.Visibility = Visibility.Visible;
            // The pre-sale label takes the budget button's visibility.
            preVendaLabel.Visibility = selecionarOrcamentoButton.Visibility;
            var prevendaExiste = Contexto.ralritor_prevenda.Any();
            // In launch mode the existence check is narrowed to pre-sales dated today, so if there
            // are none the list holds only the placeholder.
            if (prevendaExiste && ListaVendas.AbertaModoLancamento)
            {
                //prevendaExiste: só filtrar pelos orçamentos de hoje caso não seja alteração
                prevendaExiste = Contexto.ralritor_prevenda.Any(p => p.data_prevenda == DateTime.Today);
            }

            var itens = new List<ItemCaixaCombinacao>();
            if (prevendaExiste)
            {
                // Outside launch mode every pre-sale is listed, with no date filter.
                if (!ListaVendas.AbertaModoLancamento)
                    itens = (new PrevendaItem(p => true, "")).ListaItens;
                else
                    itens = (new PrevendaItem(p => p.data_prevenda == DateTime.Today, "")).ListaItens;
            }
            // The key-0 entry sits at index 0 and stands for no pre-sale.
            itens.Insert(0, new ItemCaixaCombinacao(null, 0, "Não Informada"));

            //prevVenda selecionado
            var codigoPrevendaSelecionada = 0;
            // A non-numeric selected value leaves the code at 0, which skips the re-add below.
            if (preVendaComboBox.SelectedValue != null)
                int.TryParse(preVendaComboBox.SelectedValue.ToString(), out codigoPrevendaSelecionada);

            // The selected pre-sale may be missing from the filtered list, for example pre-sale 57
            // from yesterday in launch mode. It is then loaded by its code and inserted at index
            // 0, ahead of the placeholder, so the selection can still be shown.
            if (codigoPrevendaSelecionada > 0 && !itens.Exists(p => p.chaveInteira == codigoPrevendaSelecionada))
            {
                var orc = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == codigoPrevendaSelecionada);
                if (orc != null)
                {
                    // When nome_consumidor is null, the name falls back to the related record's
                    // nome_razao_social in parentheses, or to an empty string when there is no
                    // related record.
                    var nomeConsumidor = orc.nome_consumidor ?? (orc.geral_relacionamento != null && orc.nome_consumidor != orc.geral_relacionamento.nome_razao_social ? " (" + orc.geral_relacionamento.nome_razao_social + ") " : "") ?? "";
                    var texto = nomeConsumidor + " - " + orc.data_prevenda.Value.ToShortDateString() + " Nº " + orc.codi_prevenda.ToString() +
                                        " : R$ " + string.Format("{0:n2}", orc.valo_liquido ?? 0);
                    itens.Insert(0, new ItemCaixaCombinacao() { chaveInteira = codigoPrevendaSelecionada, texto = texto });
                }
            }

            // Replacing ItemsSource can change the selection, so the previous value is saved and
            // set again after the new list is bound.
            var selectedValueBkp = preVendaComboBox.SelectedValue;

            preVendaComboBox.ItemsSource = itens;
            preVendaComboBox.SelectedValue = selectedValueBkp;

            preVendaComboBox.IsEnabled = true;
            preVendaComboBox.IsEditable = true;
            preVendaComboBox.Focus();
        }

        /// <summary>
        /// Lists finished ("F") workshop service orders that no finished sale has used yet.
        /// </summary>
        private void selecionarOrdemServicoOficinaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (selecionarOrdemServicoOficinaButton.Visibility != Visibility.Visible)
                return;
            orcamentoStackPanel.Visibility = Visibility.Collapsed;
            preVendaStackPanel.Visibility = Visibility.Collapsed;
            ordemServicoStackPanel.Visibility = Visibility.Visible;

            //OS de Oficina
            var itemExiste = Contexto.ralritor_o_s_oficina.Any(p => p.situ_ordem_servico_oficina == "F");
            var lista = new List<ItemCaixaCombinacao>();
            if (itemExiste)
            {
                // Each listed order is checked against the sales one at a time, so the number of
                // queries grows with the number of finished orders.
                lista = (new OrdemServicoOficinaItem(p => p.situ_ordem_servico_oficina == "F", "")).ListaItens;
                var ordensNaoUsadas = new List<ItemCaixaCombinacao>();
                foreach (var item in lista)
                {
                    var codigoOrdemServico = item.chaveInteira;
                    // A finished service order already referenced by a finished sale is left out
                    // of the list and marked "U" with the code of the sale that used it. The change is only
                    // made on the tracked entity; nothing is saved in this method.
                    var vendaUsada = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_ordem_servico_oficina == codigoOrdemServico && p.situ_venda == "F");
                    if (vendaUsada != null)
                    {
                        var ordem_servico = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == codigoOrdemServico);
                        if (ordem_servico != null)
                        {
                            ordem_servico.situ_ordem_servico_oficina = "U";
                            ordem_servico.codi_venda = vendaUsada.codi_venda;
                        }
                    }
                    else
                    {
                        ordensNaoUsadas.Add(item);
                    }
                }

                // Only the unused orders are shown; the ones marked "U" above stay changed in the
                // context until something else saves it.
                lista = ordensNaoUsadas;

            }
            lista.Insert(0, new ItemCaixaCombinacao(null, 0, "Não Informada"));

            ordemServicoOficinaComboBox.ItemsSource = lista;
            // Unlike the other two lists, this one does not restore the earlier choice and always
            // resets to the placeholder.
            ordemServicoOficinaComboBox.SelectedIndex = 0;

            ordemServicoOficinaComboBox.IsEnabled = true;
            ordemServicoOficinaComboBox.IsEditable = true;
            ordemServicoOficinaComboBox.Focus();
        }

        /// <summary>
        /// Fills the budget combo with finished ("F") budgets of the logged-in company,
        /// Login.EmpresaRegistrada.
        /// </summary>
        private void SelecionarOrcamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (selecionarOrcamentoButton.Visibility != Visibility.Visible)
                return;
            orcamentoStackPanel.Visibility = Visibility.Visible;
            ordemServicoStackPanel.Visibility = Visibility.Collapsed;
            preVendaStackPanel.Visibility = Visibility.Collapsed;

            //Orçamento de Venda
            var prevendaExiste = false;
            // Any exception from the existence query is swallowed, so the flag stays false and the
            // combo gets only the placeholder.
            try
            {
                prevendaExiste = Contexto.ralritor_orcamento.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                                               && p.situ_orcamento == "F");
            }
            catch (Exception)
            {
            }

            var itens = new List<ItemCaixaCombinacao>();
            if (prevendaExiste)
            {
                //prevendaExiste: só filtrar pelos orçamentos de hoje caso não seja alteração

                if (!ListaVendas.AbertaModoLancamento)
                {
                    itens = (new OrcamentoItem(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.situ_orcamento == "F", "")).ListaItens;
                }
                else
                {
                    // In launch mode only budgets dated today are offered, with the same company
                    // and status rules as the other branch.
                    itens = (new OrcamentoItem(p => p.data_orcamento == DateTime.Today && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.situ_orcamento == "F", "")).ListaItens;
                }
                
            }
            itens.Insert(0, new ItemCaixaCombinacao(null, 0, "Não Informado"));

            //preOrcamento selecionado
            var codigoOrcamentoSelecionado = 0;
            if (orcamentoComboBox.SelectedValue != null)
                int.TryParse(orcamentoComboBox.SelectedValue.ToString(), out codigoOrcamentoSelecionado);

            // As with pre-sales, a selected budget that the filter left out is loaded again,
            // without the company or status filter, and placed at the top.
            if (codigoOrcamentoSelecionado > 0 && !itens.Exists(p => p.chaveInteira == codigoOrcamentoSelecionado))
            {
                var orc = Contexto.ralritor_orcamento.FirstOrDefault(p => p.codi_orcamento == codigoOrcamentoSelecionado);
                if (orc != null)
                {
                    var nomeConsumidor = orc.nome_consumidor ?? (orc.geral_relacionamento != null && orc.nome_consumidor != orc.geral_relacionamento.nome_razao_social ? " (" + orc.geral_relacionamento.nome_razao_social + ") " : "") ?? "";
                    var texto = nomeConsumidor + " - " + orc.data_orcamento.Value.ToShortDateString() + " Nº " + orc.codi_orcamento.ToString() +
                                        " : R$ " + string.Format("{0:n2}", orc.valo_liquido ?? 0);
                    itens.Insert(0, new ItemCaixaCombinacao() { chaveInteira = codigoOrcamentoSelecionado, texto = texto });
                }
            }

            // The selection is saved before the rebind and set again afterwards, so the earlier
            // choice stays selected.
            var selectedValueBkp = orcamentoComboBox.SelectedValue;

            orcamentoComboBox.ItemsSource = itens;
            orcamentoComboBox.SelectedValue = selectedValueBkp;

            orcamentoComboBox.IsEnabled = true;
            orcamentoComboBox.IsEditable = true;
            orcamentoComboBox.Focus();
        }
    }
}
