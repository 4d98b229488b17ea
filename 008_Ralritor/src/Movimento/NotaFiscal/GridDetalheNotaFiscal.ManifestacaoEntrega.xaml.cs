/*
 * Handles buttons and focus on the detail grid's current electronic invoice (fiscal_nfe). Each
 * handler reads View.CurrentItem and works through the shared Contexto, either opening a modal
 * dialog owned by this window or editing the invoice in place. The delivery place and transit
 * guide dialogs, like the discount reset, end in AtualizaTotaisNotaFiscal. The confirmation
 * handler instead saves a recipient manifestation record and asks the owning list to reselect and
 * reload.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        private void manifestarConfirmacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var notaFiscalAtual = View.CurrentItem as fiscal_nfe;
            // Only access keys of at least 44 characters go on; an empty or shorter key returns
            // silently without opening the dialog.
            if (string.IsNullOrEmpty(notaFiscalAtual.protNFe_infProt_chNFe) || (notaFiscalAtual.protNFe_infProt_chNFe.Length < 44)) return;
            // Opens the transmission dialog in manifestation mode with type Confirmacao; its
            // Resultado string decides everything after it closes.
            var selecao = new SelecaoTransmissaoNFe(notaFiscalAtual, Contexto, AcaoNfe.MANIFESTACAODFE, null, 0, 0, null, true, TipoManifestacaoNFe.Confirmacao, null)
                          {
                Owner = Window.GetWindow(this)
                          };
            try
            {
                selecao.ShowDialog();
                // A duplicate-event reply counts as success, so the local record is still created
                // or updated when the event was already registered.
                if (selecao.Resultado == "Sucesso" || selecao.Resultado.Contains("Duplicidade de evento"))
                {
                    // Looking up by access key first makes repeated confirmations reuse one row
                    // instead of adding another.
                    var manifestacaoDestinatario = Contexto.fiscal_manifestacao_destinatario.FirstOrDefault(p => p.chav_nfe == notaFiscalAtual.protNFe_infProt_chNFe);
                    if (manifestacaoDestinatario == null)
                    {
                        // A missing total becomes 0, and the emitter's CPF is used only when its
                        // CNPJ is empty.
                        manifestacaoDestinatario = new fiscal_manifestacao_destinatario
                        {
                            codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa,
                            chav_nfe = notaFiscalAtual.protNFe_infProt_chNFe,
                            data_emissao = notaFiscalAtual.ide_dEmi,
                            data_inclusao = DateTime.Now,
                            data_manifestacao = DateTime.Now,
                            nume_nfe = notaFiscalAtual.ide_nNF,
                            seri_nfe = notaFiscalAtual.ide_serie,
                            valo_nfe = notaFiscalAtual.total_ICMSTot_vNF ?? 0,
                            cnpj_cpf_emitente = string.IsNullOrEmpty(notaFiscalAtual.ide_emit_cnpj) ? notaFiscalAtual.ide_emit_cpf : notaFiscalAtual.ide_emit_cnpj,
                            nome_razao_social_emitente = notaFiscalAtual.ide_emit_xNome
                        };
                        Contexto.fiscal_manifestacao_destinatario.AddObject(manifestacaoDestinatario);
                    }
                    // The date is refreshed only on a fresh success; on a duplicate reply an
                    // existing record keeps its earlier date.
                    if (selecao.Resultado == "Sucesso") manifestacaoDestinatario.data_manifestacao = DateTime.Now;
                    manifestacaoDestinatario.situ_manifestacao = 2;
                    // One save covers both a newly added row and changes to an existing one.
                    Contexto.SaveChanges();

                    // Only the first ListaBase under the owner window gets this invoice selected
                    // and is flagged to reload; with none, nothing happens.
                    if (Window.GetWindow(this).Owner.FindChildren<ListaBase>().Any())
                    {
                        Window.GetWindow(this).Owner.FindChildren<ListaBase>().First().ItemSelecionado = notaFiscalAtual;
                        Window.GetWindow(this).Owner.FindChildren<ListaBase>().First().ForcaAtualizacaoLista = true;
                    }
                }
                else MensagemAlerta.Exibe(selecao.Resultado, CorFundo.Vermelho, 0);
            }
            // A dialog that closed itself in its constructor has shown its own error, and ShowDialog
            // then throws; only errors after a successful confirmation are shown here.
            catch (Exception ex) { if (selecao.Resultado == "Sucesso" || selecao.Resultado.Contains("Duplicidade de evento")) MensagemAlerta.Exibe(ex.Message, CorFundo.Vermelho, 0); }
        }

        private void localEntregaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            var selecao = new SelecaoLocalEntregaNotaFiscal(itemAtual, Contexto) {Owner = Window.GetWindow(this)};
            // Totals are recomputed only when the dialog raises SelecaoSucesso; closing it
            // otherwise leaves them unchanged.
            selecao.SelecaoSucesso += delegate { AtualizaTotaisNotaFiscal(); };
            selecao.ShowDialog();
        }

        private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            foreach (var itens in itemAtual.fiscal_nfe_item)
            {
                itens.valo_desconto = 0;
                // The line total is unit price times quantity, rounded to 2 places with decimal's
                // default to-even rounding: 3 × 1.335 = 4.005 becomes 4.00.
                itens.valo_total = Math.Round((decimal)(itens.valo_unitario * itens.qtde_item),2);
            }
            // The header discount is cleared too, so the recomputed totals carry no discount.
            itemAtual.total_ICMSTot_vDesc = 0;
            AtualizaTotaisNotaFiscal();
        }

        private void cpfCnpjTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving the CPF/CNPJ box toward retiradaBalcaoCheckBox or guiaDeTransitoButton sends
            // focus to the CFOP combo instead, skipping them; any other target keeps focus.
            if (e.NewFocus != null)
            {
                var newFocus = e.NewFocus as System.Windows.Controls.CheckBox;
                if (newFocus != null)
                {
                    if (newFocus.Name == "retiradaBalcaoCheckBox")
                        cfopComboBox.Focus();
                }
                else
                {
                    var botaoFocado = e.NewFocus as TitaniumButton;
                    if (botaoFocado != null && botaoFocado.Name == "guiaDeTransitoButton")
                        cfopComboBox.Focus();
                }
            }
        }

        private void GuiaDeTransitoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_nfe;
            var selecao = new SelecaoGuiaDeTransito(itemAtual, Contexto) {Owner = Window.GetWindow(this)};
            // As with the delivery place dialog, totals change only on SelecaoSucesso.
            selecao.SelecaoSucesso += delegate { AtualizaTotaisNotaFiscal(); };
            selecao.ShowDialog();
        }
    }
}
