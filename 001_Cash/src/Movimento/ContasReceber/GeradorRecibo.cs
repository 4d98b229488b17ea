/*
 * Prints a payment receipt on a BEMATECH ticket printer, either for one receivable
 * (cash_conta_receber) or for a grouping of receivables (cash_agrupamento_conta_receber),
 * depending on which constructor built the object. Recibo80mmImpressaoDireta checks the printer
 * type and builds the customer header from geral_relacionamento. It then picks the MP2064 or
 * MP2032 driver from Titanium.Login.Versao64Bits and sends the same sequence of lines through it.
 * The receipt sums the recorded payments into three totals by modality and adds a reference line
 * chosen by situ_conta. It ends with the due date, the receipt date and a signature line, then
 * cuts the paper and closes the port.
 */
using System;

namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Holds one source record. Each constructor fills one of the two record fields and leaves the
    /// other null. Every branch of the print method tests ContaReceberAtual first and otherwise
    /// reads AgrupamentoContaReceberAtual without a null check, so the argument passed to either
    /// constructor must not be null.
    /// </summary>
    public class GeradorRecibo
    {
        /// <summary>
        /// Set only by the first constructor. When non-null it takes precedence in every branch of
        /// the print.
        /// </summary>
        private cash_conta_receber ContaReceberAtual;
        /// <summary>
        /// Set only by the second constructor. It is read wherever ContaReceberAtual is null.
        /// </summary>
        private cash_agrupamento_conta_receber AgrupamentoContaReceberAtual;

        private CashEntidades Contexto;
        public string ResultadoGeracaoDanfce { get; set; }

        /// <summary>
        /// Receipt for a single receivable. Its payments come from cash_conta_receber_recebimento
        /// and the receipt number is codi_conta_receber.
        /// </summary>
        public GeradorRecibo(cash_conta_receber contaReceberAtual, CashEntidades contexto)
        {
            ContaReceberAtual = contaReceberAtual;
            Contexto = contexto;
        }

        /// <summary>
        /// Receipt for a grouping. Its payments come from
        /// cash_agrupamento_conta_receber_recebimento and the receipt number is
        /// codi_agrupamento_conta_receber.
        /// </summary>
        public GeradorRecibo(cash_agrupamento_conta_receber agrupamentoAtual, CashEntidades contexto)
        {
            AgrupamentoContaReceberAtual = agrupamentoAtual;
            Contexto = contexto;
        }

        /// <summary>
        /// Prints nothing and shows a red alert unless the printer type returned for "CaixaDiario"
        /// contains BEMATECH. Otherwise the header texts are assembled first, then every line is
        /// written in order through the driver chosen by Versao64Bits. Both driver branches send
        /// the same strings.
        /// </summary>
        public void Recibo80mmImpressaoDireta()
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            // The returned string is matched with Contains, which is case-sensitive, so a name
            // holding "Bematech" in other casing takes the alert path.
            string tipoImpressora = Titanium.Utilitarios.GerenciadorImpressoras.AcionaImpressora("CaixaDiario");
            if (!tipoImpressora.Contains("BEMATECH"))
            {
                Titanium.Controles.MensagemAlerta.Exibe("A impressão Direta foi feita somente em conjunto com Impressora de TICKET BEMATECH", Titanium.Controles.CorFundo.Vermelho);
            }
            else
            {
                // Bitmap printed at the top of the ticket. It is read from the parameter
                // CODIGO_BITMAP_ESPECIAL_COMANDA of Titanium.Login.EmpresaRegistrada.
                string bmpfilename = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.CODIGO_BITMAP_ESPECIAL_COMANDA);

                // Falls through to the grouping's customer when no single receivable is set.
                string nomeCliente = "Cliente " + (ContaReceberAtual != null ? ContaReceberAtual.geral_relacionamento.nome_razao_social : AgrupamentoContaReceberAtual.geral_relacionamento.nome_razao_social);
                string endereco1 = "";

                // Only a null street falls back to NÃO INFORMADO. An empty string prints as empty.
                if (ContaReceberAtual != null) endereco1 = ContaReceberAtual.geral_relacionamento.ende_logradouro ?? "NÃO INFORMADO";
                else if (AgrupamentoContaReceberAtual != null) endereco1 = AgrupamentoContaReceberAtual.geral_relacionamento.ende_logradouro ?? "NÃO INFORMADO";

                // The neighbourhood appears only for a single receivable. For a grouping, the
                // second address line holds just the number.
                string endereco2 = ContaReceberAtual != null ? "Bairro: " + ContaReceberAtual.geral_relacionamento.ende_bairro : "";
                string numeEnder = "";
                if (ContaReceberAtual != null) numeEnder = " Nº: " + ContaReceberAtual.geral_relacionamento.ende_nume; else if (AgrupamentoContaReceberAtual != null) numeEnder = " Nº: " + AgrupamentoContaReceberAtual.geral_relacionamento.ende_nume;
                // Makes two printed lines. For street L, neighbourhood B and number N, a single
                // receivable gives "L\nBairro: B Nº: N" and a grouping gives "L\n Nº: N".
                string endereco = endereco1 + "\n" + endereco2 + numeEnder;

                string telefone = "";
                // Falls back to fone_celular only when fone_primario is exactly "". A null primary
                // phone is kept, and string concatenation later prints it as nothing.
                if (ContaReceberAtual != null) telefone = ContaReceberAtual.geral_relacionamento.fone_primario == "" ? ContaReceberAtual.geral_relacionamento.fone_celular : ContaReceberAtual.geral_relacionamento.fone_primario;
                else if (AgrupamentoContaReceberAtual != null) telefone = AgrupamentoContaReceberAtual.geral_relacionamento.fone_primario == "" ? AgrupamentoContaReceberAtual.geral_relacionamento.fone_celular : AgrupamentoContaReceberAtual.geral_relacionamento.fone_primario;

                // MP2064 is used when Versao64Bits is true. The else branch below repeats the same
                // calls on MP2032, so layout changes must be made in both.
                if (tipoImpressora.Contains("BEMATECH") && Titanium.Login.Versao64Bits)
                {
                    // The bitmap goes out before the shared ticket header, so it is the first
                    // thing on the paper.
                    Titanium.Utilitarios.Impressoras.MP2064.ImprimeBmpEspecial(bmpfilename, -1, 100, 0);
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeCabecalhoTicket(tipoImpressora);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    // The code is left-padded with zeros to seven digits: 42 prints as RECIBO
                    // 0000042. PadLeft never truncates, so a longer code prints whole.
                    if (ContaReceberAtual != null) Titanium.Utilitarios.Impressoras.MP2064.FormataTX("                RECIBO " + ContaReceberAtual.codi_conta_receber.ToString().PadLeft(7, '0') + "\n", 3, 0, 0, 0, 1);
                    else if (AgrupamentoContaReceberAtual != null) Titanium.Utilitarios.Impressoras.MP2064.FormataTX("                RECIBO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber.ToString().PadLeft(7, '0') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX(nomeCliente + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Endereço: " + endereco + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Fone: " + telefone + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("           RECEBEMOS OS VALORES ABAIXO   \n\n", 3, 0, 0, 0, 1);

                    // Totals start at zero, so a record without payments prints 0.00 on every
                    // amount line and in TOTAL.
                    decimal valorEmDinheiro = 0;
                    decimal valorEmCheques = 0;
                    decimal valorEmCredito = 0;
                    // Stays a single space unless a partial-payment loop or a settled status below
                    // sets it. In that case the "Recebido em" line shows a blank date.
                    string dataRecebimento = " ";

                    if (ContaReceberAtual != null) { 
                        foreach (cash_conta_receber_recebimento recebimento in ContaReceberAtual.cash_conta_receber_recebimento)
                    {
                        cash_conta_receber_recebimento conta_recebimento = recebimento;

                        // Modalities 1 and 2 add to the cash total, 5 to cheques and 13 to credit.
                        // Any other modality is in none of them, and so not in TOTAL either.
                        // Example: payments of 100 (modality 1), 50 (modality 2) and 30 (modality
                        // 7) give 150 in cash and 150 in TOTAL.
                        if (conta_recebimento.nume_modalidade == 1 || conta_recebimento.nume_modalidade == 2)
                            {
                            // .Value requires each payment of a single receivable to have
                            // valo_recebimento set. A null value throws InvalidOperationException.
                            valorEmDinheiro += conta_recebimento.valo_recebimento.Value;
                        }
                            else if (conta_recebimento.nume_modalidade == 5)
                            {
                            valorEmCheques += conta_recebimento.valo_recebimento.Value;
                        }
                            else if (conta_recebimento.nume_modalidade == 13)
                            {
                            valorEmCredito += conta_recebimento.valo_recebimento.Value;
                        }

                            // For a partial receipt, each payment overwrites the date. The date
                            // printed is that of the last payment in the collection's enumeration
                            // order.
                            if (ContaReceberAtual.situ_conta == "REC.PARCIAL")
                        {
                            dataRecebimento = String.Format("{0:d}", conta_recebimento.data_recebimento);
                        }
                        }

                    }

                    if (AgrupamentoContaReceberAtual != null) { 
                        // Same sums for a grouping, where valo_recebimento is added without
                        // .Value.
                        foreach (cash_agrupamento_conta_receber_recebimento recebimento in AgrupamentoContaReceberAtual.cash_agrupamento_conta_receber_recebimento)
                  {
                      cash_agrupamento_conta_receber_recebimento conta_recebimento = recebimento;

                      if (conta_recebimento.nume_modalidade == 1 || conta_recebimento.nume_modalidade == 2)
                          valorEmDinheiro += conta_recebimento.valo_recebimento;
                      else if (conta_recebimento.nume_modalidade == 5)
                          valorEmCheques += conta_recebimento.valo_recebimento;
                      else if (conta_recebimento.nume_modalidade == 13)
                          valorEmCredito += conta_recebimento.valo_recebimento;

                      // Same last-payment-wins rule for the grouping's date.
                      if (AgrupamentoContaReceberAtual.situ_conta == "REC.PARCIAL")
                      {
                          dataRecebimento = String.Format("{0:d}", conta_recebimento.data_recebimento);
                      }
                  }
                    }



                    // TOTAL is only the sum of the three printed amounts. It is not read from
                    // valo_documento.
                    decimal ValorTotal = valorEmDinheiro + valorEmCheques + valorEmCredito;

                    // Each label plus its dotted "R$ " padding is 35 characters: 17 + 18 here, 16
                    // + 19 for the next two lines and 5 + 30 for TOTAL, so the amounts start in
                    // the same column. The amount uses the current culture: 1234.5 prints as
                    // 1,234.50 under en-US and 1.234,50 under pt-BR.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("VALOR EM DINHEIRO" + "R$ ".PadLeft(18, '.') + String.Format("{0:###,###,##0.00}", valorEmDinheiro) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("VALOR EM CHEQUES" + "R$ ".PadLeft(19, '.') + String.Format("{0:###,###,##0.00}", valorEmCheques) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("CREDITO EM CONTA" + "R$ ".PadLeft(19, '.') + String.Format("{0:###,###,##0.00}", valorEmCredito) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("TOTAL" + "R$ ".PadLeft(30, '.') + String.Format("{0:###,###,##0.00}", ValorTotal) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                    // Runs after the payment loops so that, for a settled record, the account's
                    // own data_recebimento replaces any date taken from the payments. A status
                    // other than LIQUIDADA or REC.PARCIAL prints no reference line and leaves the
                    // date unchanged.
                    if (ContaReceberAtual != null) {
                        if (ContaReceberAtual.situ_conta == "LIQUIDADA")
                    {
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Referente a QUITAÇÃO DA PARCELA " + ContaReceberAtual.nume_documento + "\n", 1, 0, 0, 0, 0);
                        dataRecebimento = String.Format("{0:d}", ContaReceberAtual.data_recebimento);
                    }
                        else if (ContaReceberAtual.situ_conta == "REC.PARCIAL")
                        {
                        // valo_documento is concatenated with its default ToString, not the
                        // ###,###,##0.00 pattern used for the totals.
                        Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Referente ao PAGAMENTO PARCIAL DA PARCELA " + ContaReceberAtual.nume_documento + " de valor " + ContaReceberAtual.valo_documento + "\n", 1, 0, 0, 0, 0);
                    }
                    }

                    if (AgrupamentoContaReceberAtual != null) { 
                        if (AgrupamentoContaReceberAtual.situ_conta == "LIQUIDADA")
                    {
                            // A grouping is referenced by its own code, while a single receivable
                            // is referenced by nume_documento.
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Referente a QUITAÇÃO DO AGRUPAMENTO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber + "\n", 1, 0, 0, 0, 0);
                        dataRecebimento = String.Format("{0:d}", AgrupamentoContaReceberAtual.data_recebimento);
                    }
                        else if (AgrupamentoContaReceberAtual.situ_conta == "REC.PARCIAL")
                    {
                            Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Referente ao PAGAMENTO PARCIAL DO AGRUPAMENTO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber + " de valor " + AgrupamentoContaReceberAtual.valo_documento + "\n", 1, 0, 0, 0, 0);
                    }
                    }



                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                    // No trailing newline here. The next call ends the line.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("Observação: " + (ContaReceberAtual != null ? ContaReceberAtual.obse_documento : AgrupamentoContaReceberAtual.obse_documento), 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    // {0:d} is the current culture's short date pattern, the same one used for the
                    // receipt date.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("DATA DO VENCIMENTO " + String.Format("{0:d}", ContaReceberAtual != null ? ContaReceberAtual.data_vencimento : AgrupamentoContaReceberAtual.data_vencimento) + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    // Prints the date chosen above, or a blank when no rule set it.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("           Recebido em " + dataRecebimento + " por \n", 2, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    // The underscore stroke follows "por" and is followed by four line feeds
                    // before the cut.
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("             _______________________________________", 1, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                    // The paper is cut only after all text and feeds. The port is closed last, so
                    // nothing may be sent to the printer after it on this path.
                    Titanium.Utilitarios.Impressoras.MP2064.AcionaGuilhotina(0);
                    Titanium.Utilitarios.Impressoras.MP2064.FechaPorta();
                }
                else if (tipoImpressora.Contains("BEMATECH") && !Titanium.Login.Versao64Bits)
                {
                    Titanium.Utilitarios.Impressoras.MP2032.ImprimeBmpEspecial(bmpfilename, -1, 100, 0);
                    Titanium.Utilitarios.GerenciadorImpressoras.ImprimeCabecalhoTicket(tipoImpressora);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    // Only one of these two lines prints, because the constructors set only one
                    // record.
                    if(ContaReceberAtual != null) Titanium.Utilitarios.Impressoras.MP2032.FormataTX("                RECIBO " + ContaReceberAtual.codi_conta_receber.ToString().PadLeft(7, '0') + "\n", 3, 0, 0, 0, 1);
                    if(AgrupamentoContaReceberAtual != null) Titanium.Utilitarios.Impressoras.MP2032.FormataTX("                RECIBO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber.ToString().PadLeft(7, '0') + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX(nomeCliente + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Endereço: " + endereco + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Fone: " + telefone + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("           RECEBEMOS OS VALORES ABAIXO   \n\n", 3, 0, 0, 0, 1);

                    // Same zero start and the same blank default date as the 64-bit branch.
                    decimal valorEmDinheiro = 0;
                    decimal valorEmCheques = 0;
                    decimal valorEmCredito = 0;
                    string dataRecebimento = " ";

                    if (ContaReceberAtual != null) { 
                        foreach (cash_conta_receber_recebimento recebimento in ContaReceberAtual.cash_conta_receber_recebimento)
                    {
                        cash_conta_receber_recebimento conta_recebimento = recebimento;

                        // Same modality rule: 1 and 2 go to cash, 5 to cheques, 13 to credit, and
                        // anything else is left out.
                        if (conta_recebimento.nume_modalidade == 1 || conta_recebimento.nume_modalidade == 2)
                            {
                            valorEmDinheiro += conta_recebimento.valo_recebimento.Value;
                        }
                            else if (conta_recebimento.nume_modalidade == 5)
                            {
                            valorEmCheques += conta_recebimento.valo_recebimento.Value;
                        }
                            else if (conta_recebimento.nume_modalidade == 13)
                            {
                            valorEmCredito += conta_recebimento.valo_recebimento.Value;
                        }

                            // Last payment's date wins for a partial receipt.
                            if (ContaReceberAtual.situ_conta == "REC.PARCIAL")
                        {
                            dataRecebimento = String.Format("{0:d}", conta_recebimento.data_recebimento);
                        }
                        }

                    }

                    if (AgrupamentoContaReceberAtual != null) { 
                        foreach (cash_agrupamento_conta_receber_recebimento recebimento in AgrupamentoContaReceberAtual.cash_agrupamento_conta_receber_recebimento)
                  {
                      cash_agrupamento_conta_receber_recebimento conta_recebimento = recebimento;

                      if (conta_recebimento.nume_modalidade == 1 || conta_recebimento.nume_modalidade == 2)
                          valorEmDinheiro += conta_recebimento.valo_recebimento;
                      else if (conta_recebimento.nume_modalidade == 5)
                          valorEmCheques += conta_recebimento.valo_recebimento;
                      else if (conta_recebimento.nume_modalidade == 13)
                          valorEmCredito += conta_recebimento.valo_recebimento;

                      if (AgrupamentoContaReceberAtual.situ_conta == "REC.PARCIAL")
                      {
                          dataRecebimento = String.Format("{0:d}", conta_recebimento.data_recebimento);
                      }
                  }


                    }

                    // TOTAL again covers only the three summed modalities.
                    decimal ValorTotal = valorEmDinheiro + valorEmCheques + valorEmCredito;

                    // Same 35-character label alignment as the 64-bit branch.
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("VALOR EM DINHEIRO" + "R$ ".PadLeft(18, '.') + String.Format("{0:###,###,##0.00}", valorEmDinheiro) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("VALOR EM CHEQUES" + "R$ ".PadLeft(19, '.') + String.Format("{0:###,###,##0.00}", valorEmCheques) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("CREDITO EM CONTA" + "R$ ".PadLeft(19, '.') + String.Format("{0:###,###,##0.00}", valorEmCredito) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("TOTAL" + "R$ ".PadLeft(30, '.') + String.Format("{0:###,###,##0.00}", ValorTotal) + "\n", 3, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);

                    // A settled status overrides the date collected from the payments here too.
                    if (ContaReceberAtual != null) {
                        if (ContaReceberAtual.situ_conta == "LIQUIDADA")
                    {
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Referente a QUITAÇÃO DA PARCELA " + ContaReceberAtual.nume_documento + "\n", 1, 0, 0, 0, 0);
                            dataRecebimento = String.Format("{0:d}", ContaReceberAtual.data_recebimento);
                    }
                        else if (ContaReceberAtual.situ_conta == "REC.PARCIAL")
                        {
                        Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Referente ao PAGAMENTO PARCIAL DA PARCELA " + ContaReceberAtual.nume_documento + " de valor " + ContaReceberAtual.valo_documento + "\n", 1, 0, 0, 0, 0);
                    }
                    }

                    if (AgrupamentoContaReceberAtual != null) { 
                        if (AgrupamentoContaReceberAtual.situ_conta == "LIQUIDADA")
                    {
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Referente a QUITAÇÃO DO AGRUPAMENTO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber + "\n", 1, 0, 0, 0, 0);
                            dataRecebimento = String.Format("{0:d}", AgrupamentoContaReceberAtual.data_recebimento);
                    }
                        else if (AgrupamentoContaReceberAtual.situ_conta == "REC.PARCIAL")
                    {
                            Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Referente ao PAGAMENTO PARCIAL DO AGRUPAMENTO " + AgrupamentoContaReceberAtual.codi_agrupamento_conta_receber + " de valor " + AgrupamentoContaReceberAtual.valo_documento + "\n", 1, 0, 0, 0, 0);
                    }
                    }

                    

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                    // Ends without a newline. The feed that follows closes the line.
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("Observação: " + (ContaReceberAtual != null ? ContaReceberAtual.obse_documento : AgrupamentoContaReceberAtual.obse_documento), 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("DATA DO VENCIMENTO " + String.Format("{0:d}", ContaReceberAtual != null ? ContaReceberAtual.data_vencimento : AgrupamentoContaReceberAtual.data_vencimento) + "\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("           Recebido em " + dataRecebimento + " por \n", 2, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("             _______________________________________", 1, 0, 0, 0, 1);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);
                    Titanium.Utilitarios.Impressoras.MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                    // Cut, then port close, end the 32-bit path as well.
                    Titanium.Utilitarios.Impressoras.MP2032.AcionaGuilhotina(0);
                    Titanium.Utilitarios.Impressoras.MP2032.FechaPorta();
                }
            }
        }
    }
}
