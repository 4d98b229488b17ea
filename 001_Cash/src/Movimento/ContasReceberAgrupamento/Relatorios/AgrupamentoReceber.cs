/*
 * Turns one receivables grouping record, with its customer and grouped items, into display-ready
 * strings for a printed report. The constructor does all the work in one pass. It formats the
 * header dates, picks the customer's identity documents by person type, and composes one address
 * line and one phone line. It then formats the totals and adds one AgrupamentoReceberItem per
 * grouped item. Nothing is recomputed after construction, so later changes to the entity are not
 * reflected.
 */
using System;
using System.Collections.Generic;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceberAgrupamento.Relatorios
{
    public class AgrupamentoReceber
    {
        /// <summary>
        /// Header values are kept as strings already formatted with the current culture's short
        /// date and number formats, so the report can print them as they are.
        /// </summary>
        public string CodigoAgrupamento;
        public string DataAgrupamento;
        public string emissaoInicial;
        public string emissaoFinal;
        public string vencimentoInicial;
        public string vencimentoFinal;
        public string dataJuros;
        public string vencimentoAgrupamento;
        public string NomeCliente;
        public string NumeCpfCnpj;
        public string NumeRgIe;
        public string Endereco;
        public string telefone;
        public string Observacao;
        public string ValorBruto;
        public string ValorDesconto;
        public string ValorAcrescimo;
        public string ValorLiquido;

        /// <summary>
        /// Detail rows, one per grouped item, in the order the entity's item collection yields
        /// them.
        /// </summary>
        public List<AgrupamentoReceberItem> AgrupamentoReceberItemLista;

        /// <summary>
        /// geral_relacionamento is dereferenced with no null check, so it must be present; only
        /// sistema_municipio is treated as optional.
        /// </summary>
        public AgrupamentoReceber(cash_agrupamento_conta_receber agrupamento)
        {
            CodigoAgrupamento = agrupamento.codi_agrupamento_conta_receber.ToString();
            DataAgrupamento = agrupamento.data_agrupamento.ToShortDateString();
            emissaoInicial = agrupamento.data_emissao_inicial.ToShortDateString();
            emissaoFinal = agrupamento.data_emissao_final.ToShortDateString();

            // Due-date bounds print blank when EstaNullOuMinValue reports true; the other dates
            // are formatted without such a check.
            vencimentoInicial = agrupamento.data_vencimento_inicial.EstaNullOuMinValue() ? "" : agrupamento.data_vencimento_inicial.ToShortDateString();
            vencimentoFinal = agrupamento.data_vencimento_final.EstaNullOuMinValue() ? "" : agrupamento.data_vencimento_final.ToShortDateString();

            dataJuros = agrupamento.data_juros.ToShortDateString();
            vencimentoAgrupamento = agrupamento.data_vencimento.ToShortDateString();
            // A positive code is prefixed with a dash, e.g. code 42 and name "ACME" give
            // "42-ACME"; code 0 gives just "ACME".
            NomeCliente = (agrupamento.geral_relacionamento.codi_relacionamento > 0 ? agrupamento.geral_relacionamento.codi_relacionamento.ToString() + "-" : "") + agrupamento.geral_relacionamento.nome_razao_social;

            // Only "F" and "J" are handled; any other type leaves NumeCpfCnpj and NumeRgIe null
            // rather than empty.
            if (agrupamento.geral_relacionamento.tipo_fisica_juridica == "F")
            {
                NumeCpfCnpj = agrupamento.geral_relacionamento.nume_cpf != null ? agrupamento.geral_relacionamento.nume_cpf.FormataCpf() : "";
                NumeRgIe = agrupamento.geral_relacionamento.nume_rg ?? "";

            }
            if (agrupamento.geral_relacionamento.tipo_fisica_juridica == "J")
            {
                NumeCpfCnpj = agrupamento.geral_relacionamento.nume_cnpj != null ? agrupamento.geral_relacionamento.nume_cnpj.FormataCnpj() : "";
                NumeRgIe = agrupamento.geral_relacionamento.nume_ie ?? "";
            }

            // Example: logradouro "Rua A", empty number, bairro "Centro", city "Lins" / "SP" gives
            // "Rua A,  S/N - Centro - Lins / SP", with a double space before S/N. A null
            // logradouro makes the line start with ", ".
            Endereco = agrupamento.geral_relacionamento.ende_logradouro ?? "";
            Endereco += ", " + (String.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_nume) ? " S/N" : agrupamento.geral_relacionamento.ende_nume);
            // An empty bairro adds a single space, so the city name still stays apart from the
            // number.
            Endereco += String.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_bairro) ? " " : " - " + agrupamento.geral_relacionamento.ende_bairro + " - ";
            if (agrupamento.geral_relacionamento.sistema_municipio != null)
            {
                Endereco += agrupamento.geral_relacionamento.sistema_municipio.nome_municipio;
                Endereco += " / " + agrupamento.geral_relacionamento.sistema_municipio.esta_municipio;
            }
            // The CEP is appended after two spaces only when present, passed through FormataCep.
            if (!string.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_cep))
                Endereco += "  Cep " + agrupamento.geral_relacionamento.ende_cep.FormataCep();

            // The three phones are always joined by single spaces with nulls as empty, so only a
            // primary "1111" yields "1111  ".
            telefone = agrupamento.geral_relacionamento.fone_primario ?? "";
            telefone += " " + (agrupamento.geral_relacionamento.fone_celular ?? "");
            telefone += " " + (agrupamento.geral_relacionamento.fone_secundario ?? "");

            // An empty observation becomes "." instead of a blank.
            Observacao = String.IsNullOrEmpty(agrupamento.obse_documento) ? "." : agrupamento.obse_documento;
            // The gross value uses "n2" and has no currency symbol, while the other three totals
            // use "c" and carry the current culture's currency symbol.
            ValorBruto = String.Format("{0:n2}", agrupamento.valo_documento);
            ValorLiquido = String.Format("{0:c}", agrupamento.valo_liquido);
            ValorDesconto = String.Format("{0:c}", agrupamento.valo_deducao);
            ValorAcrescimo = String.Format("{0:c}", agrupamento.valo_acrescimo);
            int contadorItens = 1;
            AgrupamentoReceberItemLista = new List<AgrupamentoReceberItem>();
            // data_emissao and data_vencimento are read with .Value, so a linked receivable with
            // either date null throws InvalidOperationException and stops construction.
            foreach (cash_agrupamento_conta_receber_item itensAgrupamento in agrupamento.cash_agrupamento_conta_receber_item)
            {
                // The document value comes from the receivable itself, with null as 0. The
                // additions, deductions, amount paid and open amount come from the grouping item.
                AgrupamentoReceberItemLista.Add(new AgrupamentoReceberItem
                {
                    numeroContasReceber = itensAgrupamento.cash_conta_receber.codi_conta_receber.ToString(),
                    dataEmissao = itensAgrupamento.cash_conta_receber.data_emissao.Value.ToShortDateString(),
                    nomeCliente = itensAgrupamento.cash_conta_receber.geral_relacionamento.nome_razao_social,
                    numeroDocumento = itensAgrupamento.cash_conta_receber.nume_documento,
                    valorDocumento = itensAgrupamento.cash_conta_receber.valo_documento ?? 0,
                    dataVencimento = itensAgrupamento.cash_conta_receber.data_vencimento.Value.ToShortDateString(),
                    valorAcrescimos = itensAgrupamento.valo_acrescimo,
                    valorDeducoes = itensAgrupamento.valo_deducao,
                    valorRecParciais = itensAgrupamento.valo_liquidado,
                    valorTotalLiquido = itensAgrupamento.valo_aberto
                });
                contadorItens++;
            }
        }
    }
}
