/*
 * Turns a payables grouping entity and its related party into display-ready strings for a report,
 * then copies each grouped payable into an AgrupamentoPagarItem row. All the work happens in the
 * constructor, which reads geral_relacionamento and the item collection, so both must be loaded
 * and geral_relacionamento must be non-null. Item rows keep decimals, while the header holds only
 * formatted text.
 */
using System.Collections.Generic;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagarAgrupamento.Relatorios
{
    public class AgrupamentoPagar
    {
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
        public List<AgrupamentoPagarItem> AgrupamentoPagarItemLista;

        public AgrupamentoPagar(cash_conta_pagar_agrupamento agrupamento)
        {
            CodigoAgrupamento = agrupamento.codi_conta_pagar_agrupamento.ToString();
            DataAgrupamento = agrupamento.data_agrupamento.ToShortDateString();
            emissaoInicial = agrupamento.data_emissao_inicial.ToShortDateString();
            emissaoFinal = agrupamento.data_emissao_final.ToShortDateString();
            vencimentoInicial = agrupamento.data_vencimento_inicial.ToShortDateString();
            vencimentoFinal = agrupamento.data_vencimento_final.ToShortDateString();
            dataJuros = agrupamento.data_juros.ToShortDateString();
            vencimentoAgrupamento = agrupamento.data_vencimento.ToShortDateString();

            // The code prefix is added only when it is positive: code 15 with name "ACME" gives
            // "15-ACME", and code 0 gives just "ACME".
            NomeCliente = (agrupamento.geral_relacionamento.codi_relacionamento > 0 ? agrupamento.geral_relacionamento.codi_relacionamento + "-" : "") + agrupamento.geral_relacionamento.nome_razao_social;

            // Only the types "F" and "J" are handled, so any other type leaves NumeCpfCnpj and
            // NumeRgIe null rather than empty; a null CPF or CNPJ becomes an empty string instead
            // of being formatted.
            if (agrupamento.geral_relacionamento.tipo_fisica_juridica == "F")
            {
                NumeCpfCnpj = agrupamento.geral_relacionamento.nume_cpf != null ? TrataString.FormataCpf(agrupamento.geral_relacionamento.nume_cpf) : "";
                NumeRgIe = agrupamento.geral_relacionamento.nume_rg ?? "";
            }

            if (agrupamento.geral_relacionamento.tipo_fisica_juridica == "J")
            {
                NumeCpfCnpj = agrupamento.geral_relacionamento.nume_cnpj != null ? TrataString.FormataCnpj(agrupamento.geral_relacionamento.nume_cnpj) : "";
                NumeRgIe = agrupamento.geral_relacionamento.nume_ie ?? "";
            }

            // A missing number reads "S/N": for "Rua A" with no number in district "Centro" the
            // text is "Rua A,  S/N - Centro - ". Then "City / UF" is appended only when the
            // municipality is loaded, and "  Cep" with the formatted postal code only when one is
            // present.
            Endereco = agrupamento.geral_relacionamento.ende_logradouro ?? "";
            Endereco = Endereco + ", " + (string.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_nume) ? " S/N" : agrupamento.geral_relacionamento.ende_nume);
            Endereco += (string.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_bairro) ? " " : " - " + agrupamento.geral_relacionamento.ende_bairro + " - ");

            if (agrupamento.geral_relacionamento.sistema_municipio != null)
            {
                Endereco += agrupamento.geral_relacionamento.sistema_municipio.nome_municipio;
                Endereco = Endereco + " / " + agrupamento.geral_relacionamento.sistema_municipio.esta_municipio;
            }

            if (!string.IsNullOrEmpty(agrupamento.geral_relacionamento.ende_cep))
                Endereco = Endereco + "  Cep " + TrataString.FormataCep(agrupamento.geral_relacionamento.ende_cep);

            // The three phones are joined with single spaces and nulls become empty, so missing
            // numbers leave extra spaces: null, "9999" and null give " 9999 ".
            telefone = agrupamento.geral_relacionamento.fone_primario ?? "";
            telefone = telefone + " " + (agrupamento.geral_relacionamento.fone_celular ?? "");
            telefone = telefone + " " + (agrupamento.geral_relacionamento.fone_secundario ?? "");


            // An empty note is shown as "." rather than left blank.
            Observacao = string.IsNullOrEmpty(agrupamento.obse_documento) ? "." : agrupamento.obse_documento;
            // The gross value uses "n2", with no currency symbol, while the other totals use "c",
            // the current culture's currency format.
            ValorBruto = $"{agrupamento.valo_documento:n2}";
            ValorLiquido = $"{agrupamento.valo_liquido:c}";
            ValorDesconto = $"{agrupamento.valo_deducao:c}";
            ValorAcrescimo = $"{agrupamento.valo_acrescimo:c}";

            AgrupamentoPagarItemLista = new List<AgrupamentoPagarItem>();
            // Each row takes the number, dates, party name and document value from the linked
            // cash_conta_pagar, and the additions, deductions, partial payments and open value
            // from the item itself. Dates use plain ToString, so they include the time, and a null
            // document value becomes 0.
            foreach (cash_conta_pagar_agrupamento_item item in agrupamento.cash_conta_pagar_agrupamento_item)
            {
                AgrupamentoPagarItemLista.Add(new AgrupamentoPagarItem()
                {
                    numeroContasPagar = item.cash_conta_pagar.codi_conta_pagar.ToString(),
                    dataEmissao = item.cash_conta_pagar.data_emissao.ToString(),
                    nomeCliente = item.cash_conta_pagar.geral_relacionamento.nome_razao_social,
                    numeroDocumento = item.cash_conta_pagar.nume_documento,
                    valorDocumento = item.cash_conta_pagar.valo_documento ?? 0,
                    dataVencimento = item.cash_conta_pagar.data_vencimento.ToString(),
                    valorAcrescimos = item.valo_acrescimo,
                    valorDeducoes = item.valo_deducao,
                    valorRecParciais = item.valo_liquidado,
                    valorTotalLiquido = item.valo_aberto
                });
            }
        }
    }

    /// <summary>
    /// Row shape for the report's item list, filled by the AgrupamentoPagar constructor.
    /// </summary>
    public class AgrupamentoPagarItem
    {
        public string numeroContasPagar { get; set; }
        public string dataEmissao { get; set; }
        public string nomeCliente { get; set; }
        public string numeroDocumento { get; set; }
        public string dataVencimento { get; set; }
        public decimal valorDocumento { get; set; }
        public decimal valorAcrescimos { get; set; }
        public decimal valorDeducoes { get; set; }
        public decimal valorRecParciais { get; set; }
        public decimal valorTotalLiquido { get; set; }
    }
}
