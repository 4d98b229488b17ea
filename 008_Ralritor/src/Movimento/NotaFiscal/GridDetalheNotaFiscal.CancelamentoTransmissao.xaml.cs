/*
 * Handles the invoice detail screen's events for cancelling, transmitting and correction letters,
 * plus a few field-level reactions. Every handler works on the invoice that is current in View and
 * on the shared Contexto, and each action checks the invoice's model (ide_mod), status and type
 * before opening its dialog. Cancelling first looks for a linked active sale, a receivables
 * grouping held in a separate Cash database, and a stock output. Transmitting can adjust and save
 * the NFC-e dates, then builds the key and opens the transmission dialog, and it re-runs itself
 * when that dialog's result text asks for a retry.
 */
using Cash;
using Gourmet;
using Microsoft.Win32;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Utilitarios;
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    ///     Interaction logic for GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Freight, insurance and other-expense edits each recompute the invoice totals once the
        /// binding has written the new value back to its source.
        /// </summary>
        private void FreteTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisNotaFiscal();
        }

        private void SegurosTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisNotaFiscal();
        }

        private void OutrasDespesasTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisNotaFiscal();
        }

        private void cancelamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;

            // Only an invoice whose status is exactly "TRANSMITIDA" may be cancelled; any other
            // status stops here.
            if (itemAtual.situ_nfe != "TRANSMITIDA")
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", é possível cancelar SOMENTE Notas Fiscais TRANSMITIDAS.", CorFundo.Vermelho);
                cancelamentoButton.Focus();
                return;
            }

            // Models 55 and 65 go through the linked-record checks and the cancellation dialog.
            // Any other model only gets a yes/no confirmation and then the refresh below.
            if (itemAtual.ide_mod == "55" || itemAtual.ide_mod == "65")
            {
                // A sale counts as linked when either its codi_nfe or its codi_nfce equals this
                // invoice's code, and only when its situ_venda is not "C".
                var venda = Contexto.ralritor_venda.FirstOrDefault(p => (p.codi_nfe == itemAtual.codi_nfe || p.codi_nfce == itemAtual.codi_nfe) && p.situ_venda != "C");

                // Zero stands for "no receivables grouping found", because the test below checks
                // for a value greater than zero.
                var codigoAgrupamento = 0;

                if (venda != null)
                {
                    // NOTA FISCAL PODE SER CANCELADA, MAS O CONTAS A RECEBER DO CASH NÃO PODE SER CANCELADO ANTES
                    using (var contextoCash = new CashEntidades(Titanium.Login.ConexaoStringCash))
                    {                        
                        // This query runs in its own Cash context, which the using block opens and
                        // disposes, apart from Contexto. Only the grouping's number is kept.
                        var agrupamentoConta = contextoCash.cash_agrupamento_conta_receber.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe);

                        if (agrupamentoConta != null)
                            codigoAgrupamento = agrupamentoConta.codi_agrupamento_conta_receber;
                    }

                    if (codigoAgrupamento > 0)
                    {
                        // If the sale came from a receivables grouping, choosing the second button
                        // aborts the cancellation; any other answer goes on to the stock-output
                        // check.
                        if (
                            MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                                    ", essa NF-e foi gerada a partir do Agrupamento de Contas a Receber nº " +
                                                    codigoAgrupamento + "\nVocê quer mesmo cancelá-la ?", CorFundo.Amarelo) ==
                            BotaoSelecao.Segundo)
                            return;                        
                    }
                    else
                    {
                        // When the user holds this permission, they are asked to confirm with the
                        // sale number. When the check returns false, no question is asked and the
                        // flow simply falls through to the stock-output check.
                        if (Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_CancelarNotaFiscalSemCancelarVendaSN, TipoPermissao.Sim,
                        Window.GetWindow(this), false, false))
                        {
                            if (MensagemAlerta.Pergunta(Titanium.Login.UsuarioRegistrado.nome_usuario + ", essa NF foi gerada a partir da VENDA nº " + venda.nume_venda_empresa + "\nVocê quer mesmo cancelá-la ?", CorFundo.Amarelo) == BotaoSelecao.Segundo)
                                return;
                        }                        
                    }
                }

                // A stock output that still points at this invoice blocks the cancellation until
                // that output is deleted.
                var saida = Contexto.ralritor_saida_produto.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe);

                if (saida != null)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", só posso cancelar a NF-e\ndepois que a SAÍDA DO ESTOQUE nº " + saida.codi_saida + " for excluída.", CorFundo.Vermelho);
                    cancelamentoButton.Focus();
                    return;
                }

                // The actual cancellation happens inside this modal dialog, which shares Contexto
                // with the grid.
                var selecaoCancelmento = new SelecaoNotaFiscalCancelamento(itemAtual, Contexto) { Owner = Window.GetWindow(this) };
                selecaoCancelmento.SelecaoSucesso += (o, args) => { };
                selecaoCancelmento.ShowDialog();

                cancelamentoButton.Focus();
            }
            else if (MensagemAlerta.Pergunta("Confirma o cancelamento da Nota Fiscal selecionada?", CorFundo.Roxo) == BotaoSelecao.Segundo)
                return;

            // Both paths end here. StoreWins reloads the invoice from the database and overwrites
            // its in-memory values, so the status check below sees what was saved.
            Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem as fiscal_nfe);

            // The cancellation panel is shown only when the reloaded status is "CANCELADA". A
            // dialog closed without cancelling leaves it hidden.
            if (itemAtual.situ_nfe == "CANCELADA")
                cancelamentoStackPanel.Visibility = Visibility.Visible;
        }

        private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;

            // Each test in this chain shows its own message and returns focus to the button, and
            // only an invoice that passes all four reaches the transmission dialog.
            if (itemAtual.ide_mod != "55" && itemAtual.ide_mod != "65")
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada não é uma NF-e.", CorFundo.Vermelho);
                transmitirButton.Focus();
            }
            else if (ListaNotasFiscais.TipoNotaFiscal == "T")
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Nota Fiscal selecionada é de Terceiros ou não foi emitida pela empresa atual.", CorFundo.Vermelho);
                transmitirButton.Focus();
            }
            else if (!"GRAVADA_EM CONTINGÊNCIA_TRANSMITIDA".Contains(itemAtual.situ_nfe))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", só é possível transmitir Notas Fiscais na situação GRAVADAS, TRANSMITIDAS ou EM CONTINGÊNCIA.", CorFundo.Vermelho);
                transmitirButton.Focus();
            }
            else if (itemAtual.tipo_ind_emit == "1")
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", não é possível transmitir NF emitida por Terceiros.", CorFundo.Vermelho);
                transmitirButton.Focus();
            }
            else
            {
                // Only NFC-e (model 65) invoices that are not yet transmitted get their dates and
                // time rewritten before transmission.
                if (itemAtual.ide_mod == "65" && !itemAtual.situ_nfe.Equals("TRANSMITIDA"))
                {
                    // sempre que NFC-e for transmitir, vai corrigir a data para hoje, evitando erro ao emitir último dia do mês.
                    if (((DateTime)itemAtual.ide_dEmi).ToString("yyyyMM") == DateTime.Today.ToString("yyyMM"))
                        itemAtual.ide_dSaiEnt = itemAtual.ide_dEmi = itemAtual.data_sped = DateTime.Today;

                    // The seconds are dropped, so 14:35:52 is stored as 14:35.
                    itemAtual.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                    // The new dates and time are saved before the key is built and the dialog
                    // opens, so both work from the updated invoice.
                    Contexto.SaveChanges();
                }                

                // The key is built here on every attempt, including retries started by the code
                // below.
                GeradorNFe.MontaChave(itemAtual);

                var selecaoGeracaoXml = new SelecaoTransmissaoNFe(itemAtual, Contexto, AcaoNfe.TRANSMITIR)
                {
                    Owner = Window.GetWindow(this)
                };

                // The Closed handler and the code after ShowDialog share this flag, so only one of
                // them starts a retry.
                var transmissaoReiniciada = false;

                selecaoGeracaoXml.Closed += delegate
                {
                    try
                    {
                        selecaoGeracaoXml.Resultado.Length.ToString();
                    }
                    catch (Exception) { }

                    // Result texts containing either retry phrase make the whole handler run again
                    // with null arguments. That repeats every validation and opens a new dialog.
                    if (selecaoGeracaoXml.Resultado != null &&
                        (selecaoGeracaoXml.Resultado.Contains("Vou tentar localizá-la no Mês Anterior.") ||
                         selecaoGeracaoXml.Resultado.Contains("transmitir novamente")))
                    {
                        transmissaoReiniciada = true;
                        transmitirButton_OnClick(null, null);                        
                    }
                };

                try
                {
                    // Any exception thrown while the dialog runs is reported with its message, and
                    // the handler returns without attempting a retry.
                    selecaoGeracaoXml.ShowDialog();
                }
                catch (Exception exception)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", ocorreu um erro ao processar a transmissão: " + exception.Message, CorFundo.Vermelho);
                    return;
                }

                // The same result is checked again after ShowDialog returns, so a retry starts
                // from here only when the Closed handler has not already started one.
                if (!transmissaoReiniciada && selecaoGeracaoXml.Resultado != null &&
                    (selecaoGeracaoXml.Resultado.Contains("Vou tentar localizá-la no Mês Anterior.") ||
                     selecaoGeracaoXml.Resultado.Contains("transmitir novamente")))
                    transmitirButton_OnClick(null, null);
            }
        }

        private void cartasCorrecaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;

            // Correction letters apply only to model 55. Model 65 gets a specific message, and
            // every other model gets a generic one.
            if (itemAtual.ide_mod != "55")
            {
                MensagemAlerta.Exibe(itemAtual.ide_mod == "65" ? "A Nota Fiscal ao Consumidor Eletrônica não possui cartas de correção." : "A Nota Fiscal selecionada não é uma NF-e.", CorFundo.Vermelho);
                transmitirButton.Focus();
            }
            else if (ListaNotasFiscais.TipoNotaFiscal == "T")
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", não é possível emitir cartas de correção para NF-e de terceiros.", CorFundo.Vermelho);
                cartasCorrecaoButton.Focus();
            }
            else if (!itemAtual.situ_nfe.Equals("TRANSMITIDA"))
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a NF-e ainda não foi TRANSMITIDA e não possui cartas de correção.", CorFundo.Vermelho);
                cartasCorrecaoButton.Focus();
            }
            else
            {
                // The correction-letter list opens as a modal dialog over the current invoice and
                // uses the shared Contexto.
                var selecaoGeracaoXml = new SelecaoCartaDeCorrecaoLista(View.CurrentItem as fiscal_nfe, Contexto)
                {
                    Owner = Window.GetWindow(this)
                };
                selecaoGeracaoXml.SelecaoSucesso += delegate
                {
                };
                selecaoGeracaoXml.ShowDialog();
            }
        }

        private void relacionamentoRemetenteButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup opens a relationship list built with 'T', which writes its choice back
            // into the sender combo box.
            var popupInterno = new ListaRelacionamentos('T')
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoRemetenteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem),}
            };

            var popup = new Popup(popupInterno, Window.GetWindow(this));
            popup.ShowDialog();
            // If nothing was picked in the popup, the invoice's current issuer relationship code
            // is kept instead.
            var codigoAtual = popupInterno.ListaBaseTela.ItemSelecionado != null
                ? ((geral_relacionamento)popupInterno.ListaBaseTela.ItemSelecionado).codi_relacionamento
                : (View.CurrentItem as fiscal_nfe).codi_relacionamento_emitente;
           
            // The list is rebuilt with only active relationships whose type contains "F". The code
            // captured above is then set again on the new list.
            relacionamentoRemetenteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
            relacionamentoRemetenteComboBox.SelectedValue = codigoAtual;

        }

        private void TipoRemetenteComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Although the handler is named for the sender, it reads the destination type combo
            // box.
            if (tipoDestinatarioComboBox.SelectedValue == null)
                return;
                        
            // "E" shows the company panel and "R" shows the relationship panel. Any other value
            // leaves both panels as they were.
            switch (tipoDestinatarioComboBox.SelectedValue.ToString())
            {
                case "E":
                    empresaDestinatarioStackPanel.Visibility = Visibility.Visible;
                    relacionamentoDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "R":
                    empresaDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                    relacionamentoDestinatarioStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }
        private void cfopComboBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (cfopComboBox.SelectedItem == null)
                return;

            // The rest of the handler runs only when focus moves to a TitaniumButton, a grid cell,
            // a navigation button or a WPF CheckBox.
            if (!(e.NewFocus is TitaniumButton) && !(e.NewFocus is DataGridCell) && !(e.NewFocus is NavegacaoButton) && !(e.NewFocus is System.Windows.Controls.CheckBox))
                return;

            // Focus moving to a Titanium CheckBox or to the counter-pickup check box is excluded
            // even though it passed the test above.
            if (e.NewFocus is Titanium.Controles.CheckBox || e.NewFocus == retiradaBalcaoCheckBox)
                return;

            // An invoice with no items starts a new item through the include-item handler instead
            // of updating existing items.
            if (itensNotaFiscalDataGrid.Items.Count == 0)
                incluirItemButton_OnClick(null, null);
            else // perguntar se todas as outra CFOTS existentes no NotaFiscalItem tambem serão alteradas
            {
                var cfopSelecionado = (cfopComboBox.SelectedItem as ItemCaixaCombinacao).chaveNumerica;

                var notaAtual = View.CurrentItem as fiscal_nfe;
                                
                // For type "S", the characters at positions 1–3 of the CFOP text are matched
                // against the list. For example, "5405" yields "405", which matches, so existing
                // items are left unchanged. The text needs at least four characters for this
                // substring.
                if (ListaNotasFiscais.TipoNotaFiscal == "S" && "405_604_102".Contains(cfopComboBox.Text.Substring(1, 3)))
                {
                    // se nota fiscal de entrada, cfop de entrada 1403, 2403, 3403, a alteração será feita somente no item, pois movimenta a ST interna dos itens em ambas empresas
                }
                else
                    if (cfopSelecionado > 0 && !notaAtual.fiscal_nfe_item.All(p => p.codi_cfop == cfopSelecionado))
                    {
                        if (MensagemAlerta.Pergunta("Posso atribuir a CFOP " + cfopComboBox.Text.Substring(0, 4) + " para TODOS os itens dessa NFe ?", CorFundo.Amarelo) == BotaoSelecao.Primeiro)
                        {
                            foreach (var item in notaAtual.fiscal_nfe_item)
                                item.codi_cfop = cfopSelecionado;
                        }
                    }

                // Simulated Tab and Right Arrow key presses move the keyboard on after the CFOP
                // handling.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Right);
            }
        }
    }
}
