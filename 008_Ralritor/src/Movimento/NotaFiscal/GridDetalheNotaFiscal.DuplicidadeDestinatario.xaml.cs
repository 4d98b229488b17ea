/*
 * Supports the invoice detail screen by finding duplicate invoice numbers, steering keyboard focus
 * after the recipient field, hiding item-grid columns, and opening dialogs for referenced
 * documents and installments. The duplicate check searches fiscal_nfe first and falls back to
 * fiscal_nfe_arquivo only when nothing matches there. Its filter and its reaction both depend on
 * ListaNotasFiscais.TipoNotaFiscal. Most handlers treat View.CurrentItem as the fiscal_nfe being
 * edited and share the Contexto object context, so saving from a dialog saves the whole context.
 */
#region

using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Movimento.NotaFiscal {
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid {
        /// <summary>
        /// Returns true when another record for the registered company has the same number, model
        /// and series. With type "T" the match must also be a "T" record from the same emitter;
        /// otherwise any non-"T" record counts. A "T" duplicate only shows an alert. Any other
        /// duplicate offers to take the issuer's next series and number. True is returned whether
        /// or not the user accepts.
        /// </summary>
        private static bool DuplicidadeNfe(fiscal_nfe itemAtual) {
            var numeroNfChecar = itemAtual.ide_nNF;
            fiscal_nfe_arquivo notaArquivo = null;
            fiscal_nfe nota = null;
            var dataAnterior = "";

            // Excluding itemAtual's own codi_nfe stops the record being edited from matching
            // itself; the query runs only at FirstOrDefault.
            var notas = Contexto.fiscal_nfe.Where(p => p.ide_nNF == numeroNfChecar && p.codi_nfe != itemAtual.codi_nfe && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.ide_mod == itemAtual.ide_mod &&
                                                       p.ide_serie == itemAtual.ide_serie);
            if (ListaNotasFiscais.TipoNotaFiscal == "T") {
                nota = notas.FirstOrDefault(p => p.codi_relacionamento_emitente == itemAtual.codi_relacionamento_emitente && p.tipo_nfe_entrada_saida == "T");
            } else {
                nota = notas.FirstOrDefault(p => p.tipo_nfe_entrada_saida != "T");
            }

            if (nota != null) {
                // Keeping the first 10 characters drops the time part of the DateTime text for a
                // culture whose short date is 10 characters long.
                dataAnterior = TrataString.Trunca(nota.ide_dEmi.ToString(), 10);
            } else {
                var notasArquivo = Contexto.fiscal_nfe_arquivo.Where(p => p.ide_nNF == numeroNfChecar && p.codi_nfe != itemAtual.codi_nfe && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                                                          p.ide_mod == itemAtual.ide_mod && p.ide_serie == itemAtual.ide_serie);
                if (ListaNotasFiscais.TipoNotaFiscal == "T") {
                    notaArquivo = notasArquivo.FirstOrDefault(p => p.codi_relacionamento_emitente == itemAtual.codi_relacionamento_emitente && p.tipo_nfe_entrada_saida == "T");
                } else {
                    notaArquivo = notasArquivo.FirstOrDefault(p => p.tipo_nfe_entrada_saida != "T");
                }

                // An archived match without a date still counts as a duplicate, but the message
                // then shows an empty date.
                if (notaArquivo !=null  && notaArquivo.ide_dEmi.HasValue) {
                    dataAnterior = TrataString.Trunca(notaArquivo.ide_dEmi.ToString(), 10);
                }
            }

            if (nota == null && notaArquivo == null) return false;

            if (ListaNotasFiscais.TipoNotaFiscal == "T") {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já existe uma Nota Fiscal desse Fornecedor com mesmo número, série e modelo emitida em " + dataAnterior);
            } else if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", esse nº de Nota Fiscal já foi utilizado em " + dataAnterior + "\nVocê quer utilizar o próximo nº disponível ?") == BotaoSelecao.Sim) {
                // StoreWins reloads the issuer rows from the database, so the next number reflects
                // saved values rather than cached ones.
                Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
                var emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                // Null issuer values fall back to series "1" and number 1; for any model other
                // than "55" or "65" the invoice is left unchanged.
                if (ListaNotasFiscais.ModeloNotaFiscal == "55") {
                    itemAtual.ide_serie = emissor.nume_serie_nfe ?? "1";
                    itemAtual.ide_nNF = emissor.nume_proxima_nfe ?? 1;
                } else if (ListaNotasFiscais.ModeloNotaFiscal == "65") {
                    itemAtual.ide_serie = emissor.nume_serie_nfce ?? "1";
                    itemAtual.ide_nNF = emissor.nume_proxima_nfce ?? 1;
                }
            }
            return true;
        }

        private void relacionamentoDestinatario_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
            // The CFOP list is refreshed on every focus loss, even when focus leaves the
            // application and NewFocus is null.
            AtualizaListaCfop(null, null);

            if (e.NewFocus == null) return;

            if (e.NewFocus is System.Windows.Controls.TextBox) {
                var caixaTexto = e.NewFocus as System.Windows.Controls.TextBox;
                if (caixaTexto.Name == "PART_EditableTextBox") {
                    // For model 65 with no CFOP yet, two simulated Tab presses move focus onward
                    // past the next field.
                    if (ListaNotasFiscais.ModeloNotaFiscal == "65" && ((View.CurrentItem as fiscal_nfe).codi_cfop ?? null) == null) {
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    }
                } else if (caixaTexto.Name == "cpfTextBox" && !cpfTextBox.Focusable || caixaTexto.Name == "cnpjTextBox" && !cnpjTextBox.Focusable) {
                    cfopComboBox.Focus();
                }

            } else {
                var button = e.NewFocus as TitaniumButton;
                if (button != null && button.Name == "localEntregaButton") cfopComboBox.Focus();
                else {
                    if (e.NewFocus == retiradaBalcaoCheckBox) cfopComboBox.Focus();
                }
            }

        }

        private void ItensNotaFiscalDataGrid_OnLoaded(object sender, RoutedEventArgs e) {
            if (View.CurrentItem == null) return;
            if (((fiscal_nfe) View.CurrentItem).situ_nfe == "IMPORTADA") {
                // Imported invoices lose the last grid column and the parent's include button, so
                // items cannot be added or changed.
                itensNotaFiscalDataGrid.Columns[itensNotaFiscalDataGrid.Columns.Count() - 1].Visibility = Visibility.Collapsed;
                this.TryFindParent<DetalheBase>().incluirButton.Visibility = Visibility.Collapsed;
            }
            // Index 3 assumes the validity column's position in the column order.
            if (!ListaNotasFiscais.UtilizaValidadeProduto) itensNotaFiscalDataGrid.Columns[3].Visibility = Visibility.Collapsed;
        }

        private void nfReferenciadaButton_OnClick(object sender, RoutedEventArgs e) {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            var selecaoDocReferenciado = new SelecaoDocReferenciado(itemAtual, Contexto) {Owner = Window.GetWindow(this)};
            // After the dialog closes, pending row edits and new rows in its grid are committed
            // before the shared context is saved; a missing grid or view skips the save.
            selecaoDocReferenciado.Closed += (o, args) => {
                var origem = selecaoDocReferenciado.documentosDataGrid;
                if (origem == null) return;
                origem.CommitEdit(DataGridEditingUnit.Row, true);
                var view = CollectionViewSource.GetDefaultView(origem.ItemsSource) as BindingListCollectionView;
                if (view == null) return;
                view.CommitNew();
                view.CommitEdit();
                Contexto.SaveChanges();
                Contexto.AcceptAllChanges();
            };
            selecaoDocReferenciado.ShowDialog();
        }

        private void DetalharParcelasButton_OnClick(object sender, RoutedEventArgs e) {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            var selecaoParcelas = new SelecaoParcelasNotaFiscal(itemAtual, Contexto) {Owner = Window.GetWindow(this)};
            selecaoParcelas.ShowDialog();

            var codigoSemPagamento = 90;

            // Only "S" invoices with at least one modality are checked, and any modality coded 90
            // exempts them. Example: total 100 with modalities 60 and 30 sums to 90, none is 90,
            // so the alert shows.
            var faturasValidas = !(ListaNotasFiscais.TipoNotaFiscal == "S" && itemAtual.fiscal_nfe_modalidade_pagamento.Any() && itemAtual.total_ICMSTot_vNF != itemAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade) &&
                                   itemAtual.fiscal_nfe_modalidade_pagamento.All(p => p.nume_modalidade != codigoSemPagamento));

            if (!faturasValidas) {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Valor das Faturas/Duplicatas está diferente do Valor Total da NF-e.");
            }
        }

        private void tipoDestinatarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e) {
            var notaFiscal = View.CurrentItem as fiscal_nfe;
            // "R" shows the relationship panel and resets the sender combo to its first item; any
            // other value shows the company panel and refreshes the CFOP list.
            if (notaFiscal.tipo_destinatario == "R") {
                empresaDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                relacionamentoDestinatarioStackPanel.Visibility = Visibility.Visible;
                relacionamentoRemetenteComboBox.SelectedIndex = 0;
            } else {
                empresaDestinatarioStackPanel.Visibility = Visibility.Visible;
                relacionamentoDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                AtualizaListaCfop(null, null);
            }
        }
    }
}
