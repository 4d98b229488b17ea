/*
 * Turns an invoice into a stock entry of pesticides and fertilizers in the separate Frota
 * database, and handles events for the invoice detail grid. The static method finds the supplier,
 * builds the entry header from the invoice totals and then one item per invoice line, updating
 * stock for each item before a single save on the Frota context. The event handlers act on
 * View.CurrentItem, the invoice being edited, and read or write through the shared Contexto. The
 * two checkbox handlers set or clear a flag on every invoice line and then ask the parent
 * DetalheBase to save.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Data.Objects.SqlClient;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor;
using Cash;
using Cash.VendaRalritor;
using Frota;
using Frota.Movimento.DefensivoFertilizante;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Lógica interna para GridDetalheNotaFiscal.xaml
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Posts one stock entry for the given invoice in the Frota database. Only one SaveChanges
        /// is done on the Frota database, at the end of the method.
        /// </summary>
        public static void LancaEntradaDefensivoFertilizante(fiscal_nfe notaFiscal)
        {
            // Frota work goes through this context, which is separate from Contexto. The entry and
            // its items are added to it only near the end, so they are written only by the
            // SaveChanges there.
            using (FrotaEntidades contextoFrota = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                try
                {
                    frota_entrada_defensivo_fertilizante entradaDefensivoFertilizante = new frota_entrada_defensivo_fertilizante
                    {
                        codi_nf_entrada = notaFiscal.codi_nfe
                    };
                    // TipoNotaFiscal is read from a static member. "T" takes the issuer
                    // relationship from the invoice, "E" looks it up, and any other value leaves
                    // codi_relacionamento unset.
                    if (ListaNotasFiscais.TipoNotaFiscal == "T")
                    {
                        entradaDefensivoFertilizante.codi_relacionamento = notaFiscal.codi_relacionamento_emitente;
                    }
                    else if (ListaNotasFiscais.TipoNotaFiscal == "E")
                    {
                        // The lookup first tries an exact CNPJ. Only if that finds nothing does it
                        // take the first record whose corporate or trade name contains the issuer
                        // name.
                        geral_relacionamento relacionamentoNota = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == notaFiscal.ide_emit_cnpj) ??
                                                                  Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains(notaFiscal.ide_emit_xNome) || p.nome_fantasia.Contains(notaFiscal.ide_emit_xNome));
                        if (relacionamentoNota == null)
                        {
                            // The new record is typed "CF" and "J" and marked active.
                            // nume_codigo_reduzido is the current maximum plus one, so a maximum
                            // of 41 gives 42, or 1 when every value is null.
                            relacionamentoNota = new geral_relacionamento
                            {
                                nome_fantasia = notaFiscal.ide_emit_xNome,
                                nome_razao_social = notaFiscal.ide_emit_xNome,
                                nume_cnpj = notaFiscal.ide_emit_cnpj,
                                obse_adicionais = "Cadastro Automático para lançtos no Almoxarifado " + DateTime.Now.ToShortDateString(),
                                codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                                tipo_relacionamento = "CF",
                                tipo_fisica_juridica = "J",
                                data_cadastro = DateTime.Today,
                                nume_codigo_reduzido = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido) == null ? 1 : (short?)(Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido) + 1),
                                stat_ativo = true,
                                stat_restricao = false,
                                esta_civil = "N",
                                codi_municipio = notaFiscal.ide_emit_codi_municipio
                            };
                            // The new record is added to Contexto and saved at once, so its
                            // codi_relacionamento is set when read below.
                            Contexto.geral_relacionamento.AddObject(relacionamentoNota);
                            // This save is on Contexto, not the Frota context, so the new
                            // relationship stays even if the stock entry later fails or returns
                            // early.
                            Contexto.SaveChanges();
                        }
                        entradaDefensivoFertilizante.codi_relacionamento = relacionamentoNota.codi_relacionamento;
                    }
                    entradaDefensivoFertilizante.data_entrada = notaFiscal.ide_dSaiEnt;
                    // Concatenating with an empty string turns the number into text and yields an
                    // empty string when it is null.
                    entradaDefensivoFertilizante.nume_documento = notaFiscal.ide_nNF + "";
                    entradaDefensivoFertilizante.hist_lancamento = "Lançto AUTOMÁTICO da NF nº " + notaFiscal.ide_nNF + " em " + DateTime.Today.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " por " + Login.UsuarioRegistrado.nome_usuario;
                    entradaDefensivoFertilizante.obse_entrada = TrataString.Trunca(notaFiscal.ide_cont_xJust, 150);
                    entradaDefensivoFertilizante.valo_total_produto = entradaDefensivoFertilizante.valo_liquido = notaFiscal.total_ICMSTot_vProd ?? 0;
                    entradaDefensivoFertilizante.valo_total_frete = notaFiscal.total_ICMSTot_vFrete ?? 0;
                    entradaDefensivoFertilizante.valo_total_desconto = notaFiscal.total_ICMSTot_vDesc ?? 0;
                    entradaDefensivoFertilizante.valo_liquido = entradaDefensivoFertilizante.valo_liquido + (entradaDefensivoFertilizante.valo_total_frete - entradaDefensivoFertilizante.valo_total_desconto);
                    entradaDefensivoFertilizante.situ_entrada = "O";
                    foreach (fiscal_nfe_item fiscalNfeItem in notaFiscal.fiscal_nfe_item)
                    {
                        decimal valorUnitario = fiscalNfeItem.valo_unitario ?? 0;
                        // The line value is unit value times invoice quantity, rounded to 2
                        // decimals. A null unit value counts as zero, and a null quantity makes
                        // the total zero.
                        decimal total = Math.Round((valorUnitario * fiscalNfeItem.qtde_item) ?? 0, 2);
                        decimal temp = total;
                        // Frete is shared out by the item's share of the product total. Example:
                        // item 30.00 of product 120.00 with frete 12.00 adds 3.00. A zero product
                        // total shares out nothing.
                        temp = temp + (entradaDefensivoFertilizante.valo_total_produto == 0 ? 0 : ((total / entradaDefensivoFertilizante.valo_total_produto) * entradaDefensivoFertilizante.valo_total_frete ?? 0));
                        // Desconto is shared out the same way as frete. Item 30 of product 120
                        // with desconto 4 subtracts 1, and the result is rounded on the next line.
                        temp = temp - (entradaDefensivoFertilizante.valo_total_produto == 0 ? 0 : ((total / entradaDefensivoFertilizante.valo_total_produto) * entradaDefensivoFertilizante.valo_total_desconto ?? 0));
                        temp = Math.Round(temp, 2);
                        // The header is not saved yet, so this key copies its initial value. The
                        // item is tied to the header by adding it to the header's item collection
                        // below. The stock quantity is qtde_entrada_unitaria when it is set and
                        // non-zero, otherwise the invoice quantity.
                        frota_entrada_defensivo_fertilizante_item entradaDefensivoFertilizanteItem = new frota_entrada_defensivo_fertilizante_item
                        {
                            codi_entrada_defensivo_fertilizante = entradaDefensivoFertilizante.codi_entrada_defensivo_fertilizante,
                            codi_defensivo_fertilizante = fiscalNfeItem.codi_defensivo_fertilizante ?? 0,
                            qtde_entrada = GerenciadorObjetos.EstaNuloOuZero(fiscalNfeItem.qtde_entrada_unitaria) ? fiscalNfeItem.qtde_item ?? 0 : fiscalNfeItem.qtde_entrada_unitaria ?? 0,
                            valo_unitario = fiscalNfeItem.valo_unitario ?? 0,
                            valo_total = temp
                        };
                        // Quando a qtd de entrada no estoque for diferente da quantidade do item da nota fiscal é necessário converter os dados
                        if (fiscalNfeItem.qtde_entrada_unitaria > 0 && fiscalNfeItem.qtde_entrada_unitaria != fiscalNfeItem.qtde_item)
                        {
                            // This keeps the line value while changing the unit. Unit 10.00 for 3
                            // invoice units entered as 12 stock units gives 2.5, rounded to 4
                            // decimals.
                            entradaDefensivoFertilizanteItem.valo_unitario =
                                Math.Round(((entradaDefensivoFertilizanteItem.valo_unitario * fiscalNfeItem.qtde_item) / fiscalNfeItem.qtde_entrada_unitaria).Value, 4);
                        }
                        // A null product code or one missing from Frota ends the whole method at
                        // the check below.
                        frota_defensivo_fertilizante defensivoFertilizante = contextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == fiscalNfeItem.codi_defensivo_fertilizante);
                        if (defensivoFertilizante == null)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Defensivo/Fertilizante " + fiscalNfeItem.nume_codigo_barras_produto +
                                                 " não está Cadastrado e nem Associado a nenhum Defensivo/Fertilizante cadastrado. Não será possível gerar a Entrada no Estoque.",
                                                 CorFundo.Vermelho);
                            // Leaves before SaveChanges, so no entry is saved for this invoice, not
                            // even the items already handled.
                            return;
                        }
                        entradaDefensivoFertilizante.frota_entrada_defensivo_fertilizante_item.Add(entradaDefensivoFertilizanteItem);
                        // Stock moves by the stock quantity and by the item value, including its
                        // share of frete and desconto. A null entry date or quantity makes .Value
                        // throw, which lands in the catch.
                        GerenciadorEstoqueDefensivoFertilizante.AtualizaEstoque(contextoFrota, entradaDefensivoFertilizanteItem.codi_defensivo_fertilizante ?? 0,
                                                                                entradaDefensivoFertilizante.data_entrada.Value, entradaDefensivoFertilizanteItem.qtde_entrada.Value,
                                                                                entradaDefensivoFertilizanteItem.valo_total.Value, "ENTRADA");
                    }
                    contextoFrota.frota_entrada_defensivo_fertilizante.AddObject(entradaDefensivoFertilizante);
                    // The entry number shown in the success message is read after this save.
                    contextoFrota.SaveChanges();
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a ENTRADA DE DEFENSIVO/FERTILIZANTE nº " + entradaDefensivoFertilizante.codi_entrada_defensivo_fertilizante + " foi GRAVADA com sucesso.",
                                         CorFundo.Verde);
                }
                catch (Exception ex)
                {
                    // Any exception from either database is shown to the user and not rethrown, so
                    // the caller gets no sign of failure.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível gerar a Entrada no Estoque: " + ex.Message, CorFundo.Vermelho);
                }
            }
        }

        private void checkBoxColuna_Checked(object sender, RoutedEventArgs e)
        {
            fiscal_nfe item = View.CurrentItem as fiscal_nfe;
            // ToList copies the lines before the loop. After the flag is set on each line, the
            // parent DetalheBase saves with true.
            foreach (fiscal_nfe_item fiscalNfeItem in item.fiscal_nfe_item.ToList())
                fiscalNfeItem.stat_estim_simp_mt = true;
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        /// <summary>
        /// Mirrors the Checked handler: it clears the flag on every line and then saves.
        /// </summary>
        private void checkBoxColuna_Unchecked(object sender, RoutedEventArgs e)
        {
            fiscal_nfe item = View.CurrentItem as fiscal_nfe;
            foreach (fiscal_nfe_item fiscalNfeItem in item.fiscal_nfe_item.ToList())
                fiscalNfeItem.stat_estim_simp_mt = false;
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        /// <summary>
        /// Up moves focus back, while Down, Return and Tab move it forward. Marking the key handled
        /// stops the checkbox or grid from acting on it as well.
        /// </summary>
        private void checkBoxColuna_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var elementoFoco = e.OriginalSource as UIElement;
            if (e.Key == Key.Up)
            {
                elementoFoco.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                // Marcar como Handled já que não queremos que a próxima ação do botão seja feita
                e.Handled = true;
            }
            if (e.Key == Key.Down || e.Key == Key.Return || e.Key == Key.Tab)
            {
                elementoFoco.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                e.Handled = true;
            }
        }

        private void VisualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
            fiscal_nfe itemAtual = View.CurrentItem as fiscal_nfe;
            // A sale matches when either its NF-e code or its NFC-e code equals this invoice's
            // code, and the first match is used.
            ralritor_venda venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe || p.codi_nfce == itemAtual.codi_nfe);
            if (venda == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa NF não está vinculada a nenhuma venda", CorFundo.Amarelo);
                return;
            }
            // The sale opens with a new context on the Cash connection and with this control's
            // window as owner.
            GridDetalheVendaRalritor.CarregaExibeVendaRalritor(venda.codi_venda, new CashEntidades(Login.ConexaoStringCash), Window.GetWindow(this));
        }

        private void DataSpedTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Since && binds before ||, the date is reset when data_sped is before ide_dSaiEnt, or
            // on a new record whose data_sped is still today. A new invoice dated yesterday
            // therefore gets yesterday.
            fiscal_nfe itemAtual = View.CurrentItem as fiscal_nfe;
            // Forçar a data SPED ser a data saída/entrada
            if (itemAtual.data_sped < itemAtual.ide_dSaiEnt || View.IsAddingNew && itemAtual.data_sped == DateTime.Today)
                itemAtual.data_sped = itemAtual.ide_dSaiEnt;
        }

        /// <summary>
        /// Runs when the recipient combo writes its value back to the source. For a recipient of
        /// type "J", it copies stat_nf_consumo to stat_retirada_balcao. An empty recipient, a
        /// missing record or another type leaves the flag as it was.
        /// </summary>
        private void relacionamentoDestinatarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            fiscal_nfe itemAtual = View.CurrentItem as fiscal_nfe;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario))
                return;
            geral_relacionamento relacionamentoNota = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
            if (relacionamentoNota == null || relacionamentoNota.tipo_fisica_juridica != "J")
                return;
            itemAtual.stat_retirada_balcao = relacionamentoNota.stat_nf_consumo;
        }
    }
}
