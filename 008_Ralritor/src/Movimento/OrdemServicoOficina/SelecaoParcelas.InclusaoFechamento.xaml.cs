/*
 * Runs the dialog's add, close and finish actions for a service order's instalment rows. Adding a
 * row first requires every row to be saved, then opens a new row holding the order's unpaid
 * balance. Saving the last row chains another row while a balance remains. Escape, F9 and Insert
 * trigger close, finish and add, and closing differs from finishing only in saving pending rows
 * and setting pagamentoFinalizado.
 */
using System;
using System.Linq;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Ralritor.Movimento;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public partial class SelecaoParcelas
    {
        private void incluirButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Será verificado se os itens que compões a seleção estão gravados, caso contrário será exibido mensagem de aviso
            foreach (var item in parcelasStackPanel.Children)
            {
                // A visible save button marks a row with unsaved edits; the cast assumes every
                // child of the panel is a ParcelaItem.
                if (((ParcelaItem)item).gravarButton.Visibility == System.Windows.Visibility.Visible)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário gravar todas as parcelas antes de incluir uma nova.", CorFundo.Alerta);
                    ((ParcelaItem)item).gravarButton.Focus();
                    return;
                }
            }

            // Balance still to cover, e.g. net 100 with instalments of 40 and 35 gives 25; an
            // overpaid order gives a negative value, which is passed on as 0.
            var valorAbater = OrdemServicoAtual.valo_liquido - OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
            var forma = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == OrdemServicoAtual.codi_forma_pagamento);
            // The modality defaults to 1 when the payment form is not found or has no modality.
            var modalidadeVenda = forma == null ? (short)1 : forma.codi_modalidade_venda ?? 1;

            IncluirParcela(modalidadeVenda, valorAbater > 0 ? valorAbater : 0);
        }

        private void IncluirParcela(short modalidade = 1, decimal valor = 0)
        {
            // The number follows the count of the order's instalments, so with three on the order
            // the new row is number 4; a modality of 0 is stored as 1.
            var parcela = new ralritor_o_s_oficina_parcela
            {
                nume_parcela = (short)(OrdemServicoAtual.ralritor_o_s_oficina_parcela.Count() + 1),
                nume_modalidade = (short)(modalidade != 0 ? modalidade : 1),
                valo_parcela = valor,
                data_vencimento = null,
                codi_cliente = OrdemServicoAtual.codi_relacionamento_cliente,
            };

            var itemParcela = new ParcelaItem(parcela, FormaPagamento, Contexto);
            itemParcela.ParcelaGravada += (o, args) =>
            {
                finalizarButton.Focus();
                AtualizaTotalizadores();
                // Only the last row chains: saving it adds another row for any remaining balance,
                // while saving an earlier row moves focus to the next row's save button.
                if (parcelasStackPanel.Children.IndexOf(itemParcela) == parcelasStackPanel.Children.Count - 1)
                {
                    var saldo = OrdemServicoAtual.valo_liquido -
                                OrdemServicoAtual.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela);
                    if (saldo > 0)
                    {
                        var forma = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == OrdemServicoAtual.codi_forma_pagamento);
                        var modalidadeVenda = forma == null ? (short)1 : forma.codi_modalidade_venda ?? 1;
                        IncluirParcela(modalidadeVenda, saldo);
                    }
                    else
                    {
                        finalizarButton.Focus();
                    }
                }
                else
                {
                    ((ParcelaItem)parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1]).gravarButton.Focus();
                }
            };

            parcelasStackPanel.Children.Add(itemParcela);
            itemParcela.meioDePagamentoComboBox.Focus();
        }

        private void SelecaoParcelas_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Handled) return;

            // Modifier keys such as LeftCtrl or RightCtrl pressed on their own are ignored.
            if (e.Key.ToString().Contains("Ctrl")) return;
            
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                // None of the three handlers reads its sender or arguments, so null is passed for
                // both.
                fecharButton_OnClick(null, null);
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }

            if (e.Key == System.Windows.Input.Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void fecharButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Tells the caller the dialog closed without finishing payment.
            pagamentoFinalizado = false;
            Close();
        }

        private void finalizarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each row still showing its save button is saved through GravarParcela before the
            // dialog reports the payment as finished.
            var parcelasNaoGravadas = parcelasStackPanel.Children.Cast<ParcelaItem>().Where(parcelaItem => parcelaItem.gravarButton.Visibility == System.Windows.Visibility.Visible);

            foreach (var itemParcela in parcelasNaoGravadas)
            {
                itemParcela.GravarParcela();
            }

            pagamentoFinalizado = true;
            Close();
        }
    }
}
