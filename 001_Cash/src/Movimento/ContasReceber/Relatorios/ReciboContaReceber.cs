/*
 * Fills the public fields of a payment receipt for accounts receivable, working from either a
 * single receivable's receipt record or a group receipt record. Both constructors follow the same
 * path. They fill in customer identity, a one-line address and a phone string. They then branch on
 * the numeric modality code to set the payment-form text, the amount received, a TOTAL or PARCIAL
 * flag and an authentication line taken from the first linked cash, cheque or bank entry. Last,
 * they derive the amounts, the history text, the write-off label and the amount in words from
 * those results.
 */
using System;
using System.Linq;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber.Relatorios
{
	/// <summary>
	/// The type has no methods. Callers read the public fields once a constructor has filled them.
	/// </summary>
	public class ReciboContaReceber {
		/// <summary>
		/// Holds prefixed text, "LCR Nº " plus the code or "AGR.Nº " plus the code, rather than the
		/// bare key.
		/// </summary>
		public String codigoContaReceber;
		public String dataContaReceber;
		public String nomeCliente;
		/// <summary>
		/// Stays null when tipo_fisica_juridica is neither "F" nor "J", because neither branch then
		/// runs. numeRgIe behaves the same way.
		/// </summary>
		public String numeCpfCnpj;
		public String numeRgIe;
		public String endereco;
		public String telefone;
		public decimal valorOriginal;
		public decimal valorDeducoes;
		public decimal valorAcrescimos;
		/// <summary>
		/// Computed here as original plus additions minus deductions. It is not copied from the
		/// stored valo_liquido.
		/// </summary>
		public decimal valorTotalLiquido;
		/// <summary>
		/// Stays 0 when the modality code matches no branch.
		/// </summary>
		public decimal valorRecebido;
		public DateTime dataVencimento;
		public DateTime dataRecebimento;
		public String historico;
		/// <summary>
		/// Null when no branch matches or the branch finds no linked entry.
		/// </summary>
		public String autenticacao;
		public String formaDoRecebimento;
		public String numeroDocumento;

		public String baixaTotalParcial;

		public String valorPorExtenso;

		/// <summary>
		/// Builds the receipt for a single receivable. The record must reference a receivable with
		/// a relationship record, and data_recebimento, data_vencimento and data_emissao must have
		/// values, or .Value throws.
		/// </summary>
		public ReciboContaReceber(cash_conta_receber_recebimento recebimentoContaReceber) {
			var conta = recebimentoContaReceber.cash_conta_receber;
			codigoContaReceber = "LCR Nº " + conta.codi_conta_receber.ToString().Trim();
			this.numeroDocumento = conta.nume_documento;

			this.nomeCliente = conta.geral_relacionamento.nome_razao_social;

			if (conta.geral_relacionamento.tipo_fisica_juridica == "F") {
				this.numeCpfCnpj = conta.geral_relacionamento.nume_cpf != null ? TrataString.FormataCpf(conta.geral_relacionamento.nume_cpf, false) : "";
				this.numeRgIe = conta.geral_relacionamento.nume_rg ?? "";
			}

			if (conta.geral_relacionamento.tipo_fisica_juridica == "J") {
				this.numeCpfCnpj = conta.geral_relacionamento.nume_cnpj != null ? TrataString.FormataCnpj(conta.geral_relacionamento.nume_cnpj, false) : "";
				this.numeRgIe = conta.geral_relacionamento.nume_ie ?? "";
			}

			this.endereco = (conta.geral_relacionamento.ende_logradouro ?? "");
			// Example: logradouro "Rua A", empty number and bairro "Centro" give "Rua A,  S/N -
			// Centro - ", with two spaces before S/N. The city and "/ UF" follow that.
			this.endereco = this.endereco + ", " + (string.IsNullOrEmpty(conta.geral_relacionamento.ende_nume) ? " S/N" : conta.geral_relacionamento.ende_nume);
			this.endereco = this.endereco + (string.IsNullOrEmpty(conta.geral_relacionamento.ende_bairro) ? " " : " - " + conta.geral_relacionamento.ende_bairro + " - ");
			if (conta.geral_relacionamento.sistema_municipio != null) {
				this.endereco = this.endereco + conta.geral_relacionamento.sistema_municipio.nome_municipio;
				this.endereco = this.endereco + " / " + conta.geral_relacionamento.sistema_municipio.esta_municipio;
			}

			// The CEP is appended only when present, set off by two spaces.
			if (!string.IsNullOrEmpty(conta.geral_relacionamento.ende_cep))
				this.endereco = this.endereco + "  Cep " + TrataString.FormataCep(conta.geral_relacionamento.ende_cep);

			// The three phones are joined with single spaces, so a missing phone leaves its
			// separator spaces in the string.
			this.telefone = conta.geral_relacionamento.fone_primario ?? "";
			this.telefone = this.telefone + " " + (conta.geral_relacionamento.fone_celular ?? "");
			this.telefone = this.telefone + " " + (conta.geral_relacionamento.fone_secundario ?? "");

			this.dataRecebimento = recebimentoContaReceber.data_recebimento.Value;
			this.dataVencimento = conta.data_vencimento.Value;

			// The default stays PARCIAL unless the branch taken finds the received amount reaches
			// the stored net value.
			string isTotalOuParcial = "PARCIAL";

			if (recebimentoContaReceber.nume_modalidade == 1) {
				this.formaDoRecebimento = "EM DINHEIRO";
				this.valorRecebido = recebimentoContaReceber.valo_recebimento.Value;
				// Compares against the stored valo_liquido, not the valorTotalLiquido computed
				// later. With valo_liquido 100, receiving 100 gives TOTAL and receiving 99.99
				// gives PARCIAL.
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Only the first linked cash-journal entry is used for the authentication text.
				var cd = recebimentoContaReceber.cash_caixa_diario.FirstOrDefault();
				if (cd != null)
					this.autenticacao = "Caixa Diário Nº " + cd.codi_caixa_diario_controle + " Lançto " + cd.codi_caixa_diario;
			} else if (recebimentoContaReceber.nume_modalidade == 5 || recebimentoContaReceber.nume_modalidade == 4) {
				this.formaDoRecebimento = "EM CHEQUE";
				this.valorRecebido = recebimentoContaReceber.valo_recebimento.Value;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Only the first cheque is cited, and its data_vencimento must have a value or
				// .Value throws.
				var cheque = recebimentoContaReceber.cash_cheque_recebido.FirstOrDefault();
				if (cheque != null)
					this.autenticacao = "Cheque Nº " + cheque.nume_cheque + " bom para " + cheque.data_vencimento.Value.ToShortDateString();
			} else if (recebimentoContaReceber.nume_modalidade == 13 || recebimentoContaReceber.nume_modalidade == 15
				|| recebimentoContaReceber.nume_modalidade == 21 || recebimentoContaReceber.nume_modalidade == 17) {
				// Codes 13, 15, 21 and 17 share this branch. The two checks below replace the text
				// with "DE PIX" for 15 and 21 and with the boleto wording for 17.
				this.formaDoRecebimento = "DE CRÉDITO EM CONTA";
				if (recebimentoContaReceber.nume_modalidade == 15 || recebimentoContaReceber.nume_modalidade == 21)
					this.formaDoRecebimento = "DE PIX";
				if (recebimentoContaReceber.nume_modalidade == 17)
					this.formaDoRecebimento = "DE LIQUIDAÇÃO DE BOLETO";
				this.valorRecebido = recebimentoContaReceber.valo_recebimento.Value;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// When a bank entry exists, its cash_banco_caixa is dereferenced without a null
				// check.
				var ccpagmto = recebimentoContaReceber.cash_conta_corrente.FirstOrDefault();
				if (ccpagmto != null)
					this.autenticacao = ccpagmto.cash_banco_caixa.nome_banco_caixa + " Lançto " + ccpagmto.codi_conta_corrente;

			} else if (recebimentoContaReceber.nume_modalidade == 2 || recebimentoContaReceber.nume_modalidade == 19) {
				this.formaDoRecebimento = "DE CARTÃO DE DÉBITO";
				this.valorRecebido = recebimentoContaReceber.valo_recebimento.Value;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// The card branches cite the receivable's own code instead of a linked payment
				// entry.
				cash_conta_receber ccr = recebimentoContaReceber.cash_conta_receber;
				if (ccr != null)
					this.autenticacao = " Lançto Conta Receber " + ccr.codi_conta_receber;
			} else if (recebimentoContaReceber.nume_modalidade == 3 || recebimentoContaReceber.nume_modalidade == 20) {
				this.formaDoRecebimento = "DE CARTÃO DE CRÉDITO";
				this.valorRecebido = recebimentoContaReceber.valo_recebimento.Value;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				cash_conta_receber ccr = recebimentoContaReceber.cash_conta_receber;
				if (ccr != null)
					this.autenticacao = " Lançto Conta Receber " + ccr.codi_conta_receber;
			}

			// Reassigns the same value already set above.
			this.dataRecebimento = recebimentoContaReceber.data_recebimento.Value;
			this.valorOriginal = conta.valo_documento ?? 0;
			// Additions sum entries of type A, J, M and S, and deductions sum D and U; other types
			// count in neither. Example: document 100, J 2, M 1 and D 5 give a net of 98.
			this.valorAcrescimos = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "A" || p.tipo_dedu_acres == "J" ||
			p.tipo_dedu_acres == "M" || p.tipo_dedu_acres == "S").Sum(q => q.valo_dedu_acres);
			this.valorDeducoes = conta.cash_conta_receber_dedu_acres.Where(p => p.tipo_dedu_acres == "D" || p.tipo_dedu_acres == "U").Sum(q => q.valo_dedu_acres);
			this.valorTotalLiquido = (this.valorOriginal + this.valorAcrescimos) - this.valorDeducoes;

			// A null obse_documento adds nothing after "Obs./Histórico:", since string
			// concatenation treats null as empty.
			this.historico = "Referente ao PAGAMENTO " + isTotalOuParcial + " DO LANÇAMENTO DE CONTAS A RECEBER " + this.codigoContaReceber +
			" de  " + conta.data_emissao.Value.ToShortDateString() + " com VENCIMENTO em " + conta.data_vencimento.Value.ToShortDateString() +
			", cujo valor Total é de  " + String.Format("{0:c}", conta.valo_liquido) + ".\nObs./Histórico:" + conta.obse_documento;

			// The NF number is appended only if the observation text does not already contain it
			// as a substring. For example, nume_nfe 123 is skipped when the observation holds
			// "1234".
			if (conta.nume_nfe > 0 && !(conta.obse_documento ?? "").Contains(conta.nume_nfe.ToString()))
				this.historico += " NF " + conta.nume_nfe;

			this.baixaTotalParcial = "BAIXA " + isTotalOuParcial;

			// A TOTAL receipt spells out the computed net, not the amount received. With a net of
			// 98 and 100 received, the words say 98; a PARCIAL receipt spells out the received
			// amount.
			this.valorPorExtenso = "****(" + Titanium.Utilitarios.ConverteValorPorExtenso.MoedaPorExtenso(isTotalOuParcial == "TOTAL" ? this.valorTotalLiquido : this.valorRecebido) + ")****";

		}

		/// <summary>
		/// Builds the receipt for a group of receivables. Its dates and amounts are read without
		/// .Value, and the customer, address and phone steps match the single-receivable
		/// constructor.
		/// </summary>
		public ReciboContaReceber(cash_agrupamento_conta_receber_recebimento recebimentoAgrupContaReceber) {
			var conta = recebimentoAgrupContaReceber.cash_agrupamento_conta_receber;
			codigoContaReceber = "AGR.Nº " + conta.codi_agrupamento_conta_receber.ToString().Trim();
			// Adds a second prefix, so code 7 yields "AGR-AGR.Nº 7".
			this.numeroDocumento = "AGR-" + codigoContaReceber;
			this.nomeCliente = conta.geral_relacionamento.nome_razao_social;

			if (conta.geral_relacionamento.tipo_fisica_juridica == "F") {
				this.numeCpfCnpj = conta.geral_relacionamento.nume_cpf != null ? TrataString.FormataCpf(conta.geral_relacionamento.nume_cpf, false) : "";
				this.numeRgIe = conta.geral_relacionamento.nume_rg ?? "";
			}

			if (conta.geral_relacionamento.tipo_fisica_juridica == "J") {
				this.numeCpfCnpj = conta.geral_relacionamento.nume_cnpj != null ? TrataString.FormataCnpj(conta.geral_relacionamento.nume_cnpj, false) : "";
				this.numeRgIe = conta.geral_relacionamento.nume_ie ?? "";
			}

			this.endereco = (conta.geral_relacionamento.ende_logradouro ?? "");
			this.endereco = this.endereco + ", " + (string.IsNullOrEmpty(conta.geral_relacionamento.ende_nume) ? " S/N" : conta.geral_relacionamento.ende_nume);
			this.endereco = this.endereco + (string.IsNullOrEmpty(conta.geral_relacionamento.ende_bairro) ? " " : " - " + conta.geral_relacionamento.ende_bairro + " - ");
			if (conta.geral_relacionamento.sistema_municipio != null) {
				this.endereco = this.endereco + conta.geral_relacionamento.sistema_municipio.nome_municipio;
				this.endereco = this.endereco + " / " + conta.geral_relacionamento.sistema_municipio.esta_municipio;
			}

			if (!string.IsNullOrEmpty(conta.geral_relacionamento.ende_cep))
				this.endereco = this.endereco + "  Cep " + TrataString.FormataCep(conta.geral_relacionamento.ende_cep);

			this.telefone = conta.geral_relacionamento.fone_primario ?? "";
			this.telefone = this.telefone + " " + (conta.geral_relacionamento.fone_celular ?? "");
			this.telefone = this.telefone + " " + (conta.geral_relacionamento.fone_secundario ?? "");

			this.dataRecebimento = recebimentoAgrupContaReceber.data_recebimento;
			this.dataVencimento = conta.data_vencimento;

			// The same TOTAL or PARCIAL rule applies, compared against the group's stored
			// valo_liquido.
			string isTotalOuParcial = "PARCIAL";

			if (recebimentoAgrupContaReceber.nume_modalidade == 1) {
				this.formaDoRecebimento = "EM DINHEIRO";
				this.valorRecebido = recebimentoAgrupContaReceber.valo_recebimento;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Only the first linked cash-journal entry is cited.
				var cd = recebimentoAgrupContaReceber.cash_caixa_diario.FirstOrDefault();
				if (cd != null)
					this.autenticacao = "Caixa Diário Nº " + cd.codi_caixa_diario_controle + " Lançto " + cd.codi_caixa_diario;
			} else if (recebimentoAgrupContaReceber.nume_modalidade == 5 || recebimentoAgrupContaReceber.nume_modalidade == 4) {
				this.formaDoRecebimento = "EM CHEQUE";
				this.valorRecebido = recebimentoAgrupContaReceber.valo_recebimento;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Only the first cheque is cited, and its due date must have a value.
				var cheque = recebimentoAgrupContaReceber.cash_cheque_recebido.FirstOrDefault();
				if (cheque != null)
					this.autenticacao = "Cheque Nº " + cheque.nume_cheque + " bom para " + cheque.data_vencimento.Value.ToShortDateString();
			} else if (recebimentoAgrupContaReceber.nume_modalidade == 13 || recebimentoAgrupContaReceber.nume_modalidade == 15
				|| recebimentoAgrupContaReceber.nume_modalidade == 21 || recebimentoAgrupContaReceber.nume_modalidade == 17) {
				this.formaDoRecebimento = "DE CRÉDITO EM CONTA";
				if (recebimentoAgrupContaReceber.nume_modalidade == 15 || recebimentoAgrupContaReceber.nume_modalidade == 21)
					this.formaDoRecebimento = "DE PIX";
				if (recebimentoAgrupContaReceber.nume_modalidade == 17)
					this.formaDoRecebimento = "DE LIQUIDAÇÃO DE BOLETO";
				this.valorRecebido = recebimentoAgrupContaReceber.valo_recebimento;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// When a bank entry exists, its cash_banco_caixa is dereferenced without a null
				// check.
				var ccpagmto = recebimentoAgrupContaReceber.cash_conta_corrente.FirstOrDefault();
				if (ccpagmto != null)
					this.autenticacao = ccpagmto.cash_banco_caixa.nome_banco_caixa + " Lançto " + ccpagmto.codi_conta_corrente;

			} else if (recebimentoAgrupContaReceber.nume_modalidade == 2 || recebimentoAgrupContaReceber.nume_modalidade == 19) {
				this.formaDoRecebimento = "DE CARTÃO DE DÉBITO";
				this.valorRecebido = recebimentoAgrupContaReceber.valo_recebimento;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Here cash_conta_receber is a collection. The text cites the first receivable
				// only when the collection is non-null and non-empty.
				var ccr = recebimentoAgrupContaReceber.cash_conta_receber;
				if (ccr != null && ccr.Any())
					this.autenticacao = " Lançto Conta Receber " + ccr.First().codi_conta_receber;
			} else if (recebimentoAgrupContaReceber.nume_modalidade == 3 || recebimentoAgrupContaReceber.nume_modalidade == 20) {
				this.formaDoRecebimento = "DE CARTÃO DE CRÉDITO";
				this.valorRecebido = recebimentoAgrupContaReceber.valo_recebimento;
				if (this.valorRecebido >= conta.valo_liquido)
					isTotalOuParcial = "TOTAL";
				// Same rule as the debit-card branch: the first receivable in the group is cited,
				// if any.
				var ccr = recebimentoAgrupContaReceber.cash_conta_receber;
				if (ccr != null && ccr.Any())
					this.autenticacao = " Lançto Conta Receber " + ccr.First().codi_conta_receber;
			}

			this.dataRecebimento = recebimentoAgrupContaReceber.data_recebimento;

			// Amounts come from the group's stored totals rather than from summing addition or
			// deduction entries.
			this.valorOriginal = conta.valo_documento;
			this.valorAcrescimos = conta.valo_acrescimo;
			this.valorDeducoes = conta.valo_deducao;
			this.valorTotalLiquido = (this.valorOriginal + this.valorAcrescimos) - this.valorDeducoes;

			// Unlike the single-receivable text, no observation or NF number is appended.
			this.historico = "Referente ao PAGAMENTO " + isTotalOuParcial + " DO AGRUPAMENTO DE CONTAS A RECEBER " + this.codigoContaReceber +
			" de  " + conta.data_agrupamento.ToShortDateString() + " com VENCIMENTO em " + conta.data_vencimento.ToShortDateString() +
			", cujo valor Total é de  " + String.Format("{0:c}", conta.valo_liquido);

			// Adds " DE AGRUPAMENTO" so the label tells group write-offs apart from single ones.
			this.baixaTotalParcial = "BAIXA " + isTotalOuParcial + " DE AGRUPAMENTO";

			// Same rule as the single-receivable case: a TOTAL receipt spells out the net total,
			// and a PARCIAL one spells out the received amount.
			this.valorPorExtenso = "****(" + Titanium.Utilitarios.ConverteValorPorExtenso.MoedaPorExtenso(isTotalOuParcial == "TOTAL" ? this.valorTotalLiquido : this.valorRecebido) + ")****";

		}
	}
}
