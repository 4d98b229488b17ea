/*
 * Handles sale-detail grid events: ticket and payment-form checks when the payment combo gains
 * focus, importing pending pump readings, printing the sale contract, promissory notes and
 * electronic-payment receipts, the discount-field lock, and button shortcut letters around the
 * observation box. Each handler reads the sale through View.CurrentItem, so it acts on whichever
 * sale the view currently points at. The pump-reading button first runs CarregarLeiturasDaBomba
 * and then moves focus based on the ticket text. The Ctrl+P key handler in the parcels grid reuses
 * the receipt button's click handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash;
using Cash.Utilitarios;
using Cash.Movimento.ContasReceber.Relatorios;
using CrystalDecisions.CrystalReports.Engine;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Movimento.Venda.Relatorios;
using Ralritor.Movimento.Venda.LeituraAbastecimento;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Runs whenever the payment combo gets focus, so it serves as the exit check for the
        /// frentista ticket field when the company is a fuel station.
        /// </summary>
        private void formaPagamentoComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Login.AtividadePostoCombustivel)
            {
                var itemAtual = View.CurrentItem as ralritor_venda;
                // Zero or negative tickets are refused and focus goes back to the ticket box,
                // skipping the combo refresh below.
                if (itemAtual.nume_ticket_frentista <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nº recusado para Ticket do Frentista", CorFundo.Erro);
                    ticketFrentistaTextBox.Focus();
                    return;
                }
                // Looks for any other sale (different codi_venda) with the same ticket number; the
                // current sale itself never counts as a duplicate.
                var vendaDuplicada = Contexto.ralritor_venda.FirstOrDefault(p => p.nume_ticket_frentista == itemAtual.nume_ticket_frentista && p.codi_venda != itemAtual.codi_venda);
                if (vendaDuplicada != null && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                    ", esse Ticket já foi lançado em " + vendaDuplicada.data_venda.Value.ToShortDateString() + 
                    "\nConfirma a Duplicidade ?",CorFundo.Erro) == BotaoSelecao.Nao)
                {
                    // There is no return here, unlike the zero-ticket case, so the combo refresh
                    // below still runs after focus is sent back.
                    ticketFrentistaTextBox.Focus();
                }
            }

            if (formaPagamentoComboBox.IsReadOnly == false)
            {
                // Replacing ItemsSource clears the selection, so the value is saved first and put
                // back afterwards; if the saved form is now inactive it is not in the new list,
                // and WPF leaves the combo with no selection.
                var selectedValue = formaPagamentoComboBox.SelectedValue;
                // Reloads only forms with stat_inativa false, so forms made inactive since the
                // last load no longer appear for new choices.
                formaPagamentoComboBox.ItemsSource = new FormasPagamentoItem(p => p.stat_inativa == false)
                    .ListaItens;
                formaPagamentoComboBox.SelectedValue = selectedValue;
            }
        }

        public void CarregarLeiturasDaBomba()
        {
            // Pending readings are loaded before the date check, so the query runs even when the
            // date check then refuses.
            var leiturasBomba = SelecaoLeituraAbastecimento
                .CarregarAbastecimentoPendente(Contexto);

            var itemAtual = View.CurrentItem as ralritor_venda;
            // While a new sale is being added and ItemAlterado is set, it is pointed at the
            // current item, so the date comparison below compares the item with itself and does
            // not block.
            if(View.IsAddingNew && ItemAlterado != null)
                ItemAlterado = itemAtual;

            // For an edited sale, a current date whose day differs from ItemAlterado's stored date
            // blocks adding items. A missing or min-value stored date skips the check.
            if (ItemAlterado != null && !GerenciadorObjetos.EstaNullOuMinValue(ItemAlterado.data_venda) && itemAtual.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Venda NÃO é permitido INCLUIR ITENS.", CorFundo.Erro);
                return;
            }

            // With no pending readings nothing opens and no message is shown.
            if (leiturasBomba.Count <=0)
            {
                return;
            }
            // The dialog gets the pending readings, the current sale and the shared context.
            var selecaoLeituraAbastecimento = new SelecaoLeituraAbastecimento(leiturasBomba, itemAtual,Contexto);
            selecaoLeituraAbastecimento.SelecaoSucesso += (s, e) =>
            {
            };
            selecaoLeituraAbastecimento.ShowDialog();
        }

        private void leituraAbastecimentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            CarregarLeiturasDaBomba();

            int ticketFrentista = 0;
            // Dots are removed first so a formatted number such as "1.234" parses as 1234; text
            // that cannot be parsed leaves 0, which sends focus back to the ticket box.
            int.TryParse(ticketFrentistaTextBox.Text.Replace(".", ""), out ticketFrentista);
            if (ticketFrentista == 0) ticketFrentistaTextBox.Focus(); else formaPagamentoComboBox.Focus();
        }
        private void contratoDeVendaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var parametroModeloContratoVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_DO_CONTRATO_DE_VENDA);

            // Default report with no Crystal class. Only the "VELVIVEX" branch replaces it; every
            // other model returns before the report is used.
            RelatorioBase relatorioContratoVenda = new RelatorioBase("Contrato de Venda", "", null);

            var empresaContratada = "";
            // The null-conditional stops the whole chain when the company has no municipality,
            // leaving just "/".
            var cidadeContratada = Login.EmpresaRegistrada.sistema_municipio?.nome_municipio.ToUpper() + "/" + Login.EmpresaRegistrada.sistema_municipio?.esta_municipio;
            // This is a substring test, so any model name that contains "VELVIVEX" takes this
            // branch and gets the ContratoVelviVex layout.
            if (parametroModeloContratoVenda.Contains("VELVIVEX"))
            {
                // Swaps in the ContratoVelviVex report class, which the table bindings below
                // require.
                relatorioContratoVenda = new RelatorioBase("Contrato de Venda", "", new ContratoVelviVex());
                // Builds the contracted-party clause from company data, with the CNPJ formatted
                // and the address complement inserted only when present.
                empresaContratada = Login.EmpresaRegistrada.nome_razao_social + ", pessoa jurídica de direito privado, " +
                        "devidamente inscrita no CNPJ/MF sob o nº " + TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false) + ", com sede à " +
                        Login.EmpresaRegistrada.ende_logradouro + ", nº " + Login.EmpresaRegistrada.ende_numero;
                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.ende_complemento))
                {
                    empresaContratada = empresaContratada + " - " + Login.EmpresaRegistrada.ende_complemento;
                }
                empresaContratada = empresaContratada + " - Bairro " + Login.EmpresaRegistrada.ende_bairro + ", na cidade de " + cidadeContratada + ", CEP " + TrataString.FormataCep(Login.EmpresaRegistrada.ende_cep);
            }
            else
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Modelo de Contrato " + parametroModeloContratoVenda + " não está implementado no sistema", CorFundo.Comum);
                return;
            }

            var venda = (View.CurrentItem as ralritor_venda);
            // The report's tables take lists, so the single sale is wrapped in a one-element
            // TicketVenda list.
            var TicketVendaLista = new List<TicketVenda>()
            {
                new TicketVenda(venda, false)
            };
            // Gives day, month name and year, e.g. day 5 produces "5 de " with no zero padding,
            // and the month number is converted to its name by ConversorMesExtenso.
            var dataDoContrato = venda.data_venda.Value.Day + " de " + new ConversorMesExtenso().MesPorExtenso((short)venda.data_venda.Value.Month) + " de "+ venda.data_venda.Value.Year;

            relatorioContratoVenda.FonteDeDadosLocal = true;
            if (parametroModeloContratoVenda == "ELVILIX TARUMA1")
            {
            }
            else
            {
                // Table 0 gets the sale header list and table 1 the item list of that same ticket;
                // the binding follows the table order of the Crystal layout.
                relatorioContratoVenda.ClasseRelatorio.Database.Tables[0].SetDataSource(TicketVendaLista);
                relatorioContratoVenda.ClasseRelatorio.Database.Tables[1].SetDataSource(TicketVendaLista[0].TicketVendaItemLista);
            }

            // These parameter names must match the ones defined in the report layout.
            relatorioContratoVenda.DefineParametro("dataDoContrato", dataDoContrato);
            relatorioContratoVenda.DefineParametro("empresaContratada", empresaContratada);
            relatorioContratoVenda.DefineParametro("cidadeContratada", cidadeContratada);

            // The Report instance is not kept; building it is what hands off the prepared report.
            new Report(relatorioContratoVenda, true, false);
        }

        private void notaPromissoriaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var venda = View.CurrentItem as ralritor_venda;
            List<Cash.Movimento.ContasReceber.DadosDuplicataMercantil> ListaDuplicataMercantil = new List<Cash.Movimento.ContasReceber.DadosDuplicataMercantil>();
            // Only parcels already linked to a receivable are considered, and the list is copied
            // before the loop.
            foreach (var contasReceber in venda.ralritor_venda_parcela.Where(p => p.cash_conta_receber != null).ToList())
            {
                // Only CarneLoja parcels become promissory notes; all other modalities are
                // skipped.
                if (contasReceber.nume_modalidade != (short)TipoMeioDePagamento.CarneLoja)
                {
                    continue;
                }
                cash_conta_receber receber = contasReceber.cash_conta_receber;
                Cash.Movimento.ContasReceber.DadosDuplicataMercantil DadosDuplicata = new Cash.Movimento.ContasReceber.DadosDuplicataMercantil()
                {
                    NumeroFatura = receber.nume_documento,
                    RazaoSocialEmitente = Login.EmpresaRegistrada.nome_razao_social,
                    PracaPagamento = Login.EmpresaRegistrada.sistema_municipio?.nome_municipio + "/" + Login.EmpresaRegistrada.sistema_municipio?.esta_municipio,
                    CnpjEmitente = TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false),
                    DataEmissao = receber.data_emissao.Value,
                    DataVencimento = receber.data_vencimento.Value,
                    ValorDuplicata = (receber.valo_documento ?? 0)
                };
                DadosDuplicata.ValorPorExtenso = "(" + ConverteValorPorExtenso.MoedaPorExtenso(DadosDuplicata.ValorDuplicata) + ")";
                // Pads the written amount with " ***" until it reaches at least 209 characters: i
                // is reset to the length after each append and then incremented. E.g. length 200
                // becomes 204, then 208, then 212, and the loop stops.
                for (int i = 0; i < 210; i++)
                {
                    DadosDuplicata.ValorPorExtenso += " ***";
                    i = DadosDuplicata.ValorPorExtenso.Length;
                }

                // Without a linked customer, the note keeps only issuer and amount data and the
                // debtor fields stay unset.
                if (venda.geral_relacionamento != null)
                {
                    DadosDuplicata.NomeSacado = venda.geral_relacionamento.nome_razao_social;
                    DadosDuplicata.EnderecoSacado = (venda.geral_relacionamento.ende_logradouro ?? "") + " " + venda.geral_relacionamento.ende_nume + " - " + venda.geral_relacionamento.ende_bairro;
                    DadosDuplicata.CepSacado = TrataString.FormataCep(venda.geral_relacionamento.ende_cep);
                    if (venda.geral_relacionamento.sistema_municipio != null)
                    {
                        DadosDuplicata.MunicipioSacado = venda.geral_relacionamento.sistema_municipio.nome_municipio;
                        DadosDuplicata.UfSacado = venda.geral_relacionamento.sistema_municipio.esta_municipio;
                    }
                    // Primary phone is used first, then the mobile, otherwise empty.
                    DadosDuplicata.FoneSacado = venda.geral_relacionamento.fone_primario ?? venda.geral_relacionamento.fone_celular ?? "";
                    // A filled CNPJ takes priority; otherwise the CPF is formatted.
                    if (!string.IsNullOrEmpty(venda.geral_relacionamento.nume_cnpj))
                        DadosDuplicata.CnpjCpfSacado = TrataString.FormataCnpj(venda.geral_relacionamento.nume_cnpj, false);
                    else
                        DadosDuplicata.CnpjCpfSacado = TrataString.FormataCpf(venda.geral_relacionamento.nume_cpf, false);
                    // UfSacado is set only when the customer has a municipality, so without one
                    // the IE is copied unformatted.
                    if ("MT".Equals(DadosDuplicata.UfSacado))
                        DadosDuplicata.InscEstadualSacado = TrataString.FormataIeMt(venda.geral_relacionamento.nume_ie, false);
                    else
                        DadosDuplicata.InscEstadualSacado = venda.geral_relacionamento.nume_ie;
                }

                ListaDuplicataMercantil.Add(DadosDuplicata);
            }


            // An empty list means no parcel qualified, so no report is built.
            if (!ListaDuplicataMercantil.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Essa venda não possui parcela na modalidade A PRAZO/CREDIÁRIO.", CorFundo.Comum);
                return;
            }
            else
            {
                var relatorioDuplicata = new RelatorioBase("Nota Promissória", "", new NotaPromissoria()) { FonteDeDadosLocal = true };
                relatorioDuplicata.ClasseRelatorio.Database.Tables[0].SetDataSource(ListaDuplicataMercantil);
                // Parameters are cleared before numeroViasPorPagina is set to "1", leaving that
                // single value.
                relatorioDuplicata.Parametros.Clear();
                relatorioDuplicata.DefineParametro("numeroViasPorPagina", "1");
                new Report(relatorioDuplicata, true, false);
            }
        }

        private void valorDescontoVendaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Read-only mode skips the toggle, so loading a saved sale does not change the percent
            // field.
            if (valorDescontoVendaTextBox.IsReadOnly)
                return;
            decimal valor = 0;
            decimal.TryParse(valorDescontoVendaTextBox.Text, out valor);
            // Any nonzero value discount locks the percent field, so the two discount kinds are
            // not both entered; text that cannot be parsed counts as 0 and unlocks it.
            percDescontoVendaTextBox.defineEditavel(valor == 0);
        }

        private void ObservacaoVendaTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The chained assignment gives every listed button the same "?" shortcut while the
            // observation box has focus.
            vendedorButton.Atalho = 
                nfeButton.Atalho = 
                    frentistaButton.Atalho = 

                        espelhoButton.Atalho = 
                            ticketButton.Atalho = 
                                nfceButton.Atalho = 
                                    rastrearFinanceiroButton.Atalho = 
                                        observacoesButton.Atalho = "?";
        }

        private void ObservacaoVendaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Restores the letter shortcuts of the buttons listed below once keyboard focus leaves
            // the observation box.
            vendedorButton.Atalho = "V";
            frentistaButton.Atalho = "F";

            nfeButton.Atalho = "N";
            espelhoButton.Atalho = "E";
            ticketButton.Atalho = "T";
            nfceButton.Atalho = "c";
            rastrearFinanceiroButton.Atalho = "R";
        }

        private void imprimirComprovanteButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A selected cell is required because the parcel is taken from the row of the first
            // selected cell.
            if (!itensParcelasDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Opa! É necessario selecionar a Parcela para imprimir o Comprovante.", CorFundo.Comum);
                return;
            }

            var parcela = itensParcelasDataGrid.SelectedCells.First().Item as ralritor_venda_parcela;
            var venda = View.CurrentItem as ralritor_venda;
            string strReg = "";
            // Builds the receipt header line: terminal and operator names are cut to 12
            // characters, with "???" or "????" when missing, and the NFC-e and NF-e parts appear
            // only when those numbers are nonzero.
            strReg = "PDV:" + (venda.sistema_ponto_de_acesso != null  ? TrataString.Trunca(venda.sistema_ponto_de_acesso.nome_ponto_de_acesso, 12) : "???")
                   + "  Oper.:" + (venda.geral_funcionario != null ? TrataString.Trunca(venda.geral_funcionario.nome_funcionario, 12) : "????")
                   + "  Venda:" + venda.nume_venda_empresa
                   + (GerenciadorObjetos.EstaNuloOuZero(venda.nume_nfce) ? "" : "  NFC-e:" + venda.nume_nfce)
                   + (GerenciadorObjetos.EstaNuloOuZero(venda.nume_nfe) ? "" : "  NF-e:" + venda.nume_nfe);

            // The parcel's NSU identifies which electronic transaction's receipt is printed.
            GerenciadorTef.ImprimirComprovanteMeioEletronico(strReg,parcela.nume_nsu_meio_eletronico);
        }

        private void ItensParcelasDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P in the parcels grid prints the receipt; marking the key as handled first
            // stops the grid from processing it too.
            if (e.Key == Key.P && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                // Null arguments are fine because the click handler reads neither sender nor event
                // args.
                imprimirComprovanteButton_OnClick(null,null);
            }
        }
    }
}
