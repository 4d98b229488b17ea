/*
 * Turns a stored quote entity into a printable mirror made entirely of preformatted strings. The
 * EspelhoOrcamento constructor reads the quote and its linked client, payment method, salesperson,
 * items, unregistered items and installments, and fills its header fields with text. It then
 * builds one EspelhoOrcamentoItem row per item, numbering registered items first and continuing
 * the same count through the unregistered ones. OrcamentoItem is a separate flat row that keeps
 * header and item values together, with numbers and dates left as typed values instead of text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ralritor.Movimento.Orcamento.Relatorios
{
    public class EspelhoOrcamento
    {
        public string CodigoOrcamentoCampo = "";
        /// <summary>
        /// Holds the client's reduced code, or 0 when the code is null. The constructor uses it to
        /// decide how the client name and consumer name are ordered.
        /// </summary>
        public int CodigoClienteCampo = 0;

        public string NomeClienteCampo = "";
        public string NumeCpfCnpjCampo = "";
        public string NumeRgIeCampo = "";
        public string FormaPagamentoCampo = "";
        public string DataHoraVendaCampo = "";
        public string NomeVendedorCampo = "";
        public string ObservacaoCampo = "";
        public string ValorBrutoCampo = "";
        public string ValorDescontoCampo = "";
        public string PercDescontoCampo = "";
        public string ValorLiquidoCampo = "";
        public string SituacaoCampo = "";
        public string ParcelasCampo = "";
        public string ValorPagoCampo = "";

        /// <summary>
        /// Filled only by the constructor, with registered items first and unregistered items after
        /// them.
        /// </summary>
        public List<EspelhoOrcamentoItem> EspelhoOrcamentoItemLista;

        /// <summary>
        /// Expects geral_relacionamento, cash_forma_pagamento and geral_funcionario to be loaded.
        /// It also expects data_orcamento and hora_orcamento to have values, because .Value throws
        /// InvalidOperationException when they are empty.
        /// </summary>
        public EspelhoOrcamento(ralritor_orcamento Orcamento)
        {
            CodigoOrcamentoCampo = Orcamento.codi_orcamento.ToString();

            NomeClienteCampo = Orcamento.geral_relacionamento.nome_razao_social;
            CodigoClienteCampo = Orcamento.geral_relacionamento.nume_codigo_reduzido ?? 0 ;

            // A consumer name is added only when it is not already contained in the registered
            // name; Contains is case-sensitive here. The else belongs to the inner if. With code 5
            // the result is "Consumer / Registered", and with code 20 it is "Registered /
            // Consumer".
            if (!string.IsNullOrEmpty(Orcamento.nome_consumidor) &&
                !Orcamento.geral_relacionamento.nome_razao_social.Contains(Orcamento.nome_consumidor))
                if (CodigoClienteCampo < 11)
                    NomeClienteCampo = Orcamento.nome_consumidor + " / " + Orcamento.geral_relacionamento.nome_razao_social; 
                else
                    NomeClienteCampo = Orcamento.geral_relacionamento.nome_razao_social + " / " + Orcamento.nome_consumidor;
            // The code suffix is appended in every case. For example, "Maria / Loja X" with code 5
            // becomes "Maria / Loja X (Cód.5)".
            NomeClienteCampo = NomeClienteCampo + " (Cód." + (Orcamento.geral_relacionamento.nume_codigo_reduzido ?? 0) + ")";

            // Type "F" fills CPF and RG, and type "J" fills CNPJ and IE. Any other type, or a null
            // number, leaves the field as an empty string.
            if (Orcamento.geral_relacionamento.tipo_fisica_juridica == "F" &&
                Orcamento.geral_relacionamento.nume_cpf != null)
                NumeCpfCnpjCampo = Titanium.Utilitarios.TrataString.FormataCpf(Orcamento.geral_relacionamento.nume_cpf,
                                                                                               false);
            if (Orcamento.geral_relacionamento.tipo_fisica_juridica == "F" &&
                Orcamento.geral_relacionamento.nume_rg != null)
                NumeRgIeCampo = Orcamento.geral_relacionamento.nume_rg;

            if (Orcamento.geral_relacionamento.tipo_fisica_juridica == "J" &&
                Orcamento.geral_relacionamento.nume_cnpj != null)
                NumeCpfCnpjCampo = Titanium.Utilitarios.TrataString.FormataCnpj(Orcamento.geral_relacionamento.nume_cnpj,
                                                                                                false);
            if (Orcamento.geral_relacionamento.tipo_fisica_juridica == "J" &&
                Orcamento.geral_relacionamento.nume_ie != null)
                NumeRgIeCampo = Orcamento.geral_relacionamento.nume_ie;

            FormaPagamentoCampo = Orcamento.cash_forma_pagamento.desc_forma_pagamento;

            // The short date uses the current culture, followed by the time value's default text.
            DataHoraVendaCampo = Orcamento.data_orcamento.Value.ToShortDateString() + " " + Orcamento.hora_orcamento.Value.ToString();
            NomeVendedorCampo = Orcamento.geral_funcionario.nome_funcionario;
            ObservacaoCampo = Orcamento.obse_orcamento ?? "";

            // Only the situation value is given to the converter; the other arguments are null.
            // The result is then turned into text with ToString.
            SituacaoCampo = (new Cash.Utilitarios.ConversorSituacaoVenda()).Convert(Orcamento.situ_orcamento, null, null, null).ToString();


            // The "c" format writes the amount as currency in the current culture.
            ValorBrutoCampo = string.Format("{0:c}", Orcamento.valo_bruto);
            ValorLiquidoCampo = string.Format("{0:c}", Orcamento.valo_liquido);
            // A null discount yields an empty field rather than a zero amount, and the percentage
            // below follows the same rule.
            ValorDescontoCampo = Orcamento.valo_desconto == null ? "" : string.Format("{0:c}", Orcamento.valo_desconto);
            PercDescontoCampo = Orcamento.perc_desconto == null ? "" : string.Format("{0:n2}", Orcamento.perc_desconto);

            // This counter is shared by both loops, so with three registered items the first
            // unregistered item is numbered 4.
            int numeroItem = 1;

            EspelhoOrcamentoItemLista = new List<EspelhoOrcamentoItem>();


            foreach (ralritor_orcamento_item Produto in Orcamento.ralritor_orcamento_item)
            {
                // The " X <length> m" suffix is added only when EstaNuloOuZero returns false for
                // comp_peca_metro.
                string descProduto = Produto.ralritor_produto.nome_produto +
                    (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(Produto.comp_peca_metro) ? " X " + Produto.comp_peca_metro + " m" : "");
                // Extra info goes on a new line when the description is longer than 30 characters;
                // otherwise it is joined with a space.
                if (!string.IsNullOrEmpty(Produto.info_adicionais))
                    descProduto += (descProduto.Length > 30 ? "\n" : " ")  + Produto.info_adicionais;

                // QuantidadeCampo compares the quantity with its own value rounded to 3, 2, 1 and
                // 0 places, and picks the first format that keeps the fraction. For 1.2345,
                // rounding to 3 places changes the value, so it shows with n4. For 2.5, only
                // rounding to 0 places changes it (to 2), so it shows with n1. A whole number like
                // 3 shows with n0. Quantities with more than four decimals are shown rounded to
                // four.
                EspelhoOrcamentoItem Item = new EspelhoOrcamentoItem()
                {
                    NumeroProdutoCampo = numeroItem.ToString(),
                    CodigoProdutoCampo = Produto.ralritor_produto.codi_barras.ToString(),
                    NomeProdutoCampo = descProduto,
                    MarcaFabricante = Produto.ralritor_produto.geral_marca_fabricante != null ? Produto.ralritor_produto.geral_marca_fabricante.nome_marca_fabricante : "",
                    UnidadeMedidaCampo = Produto.geral_unidade_medida == null ? "" : Produto.geral_unidade_medida.unid_medida,
                    QuantidadeCampo = Produto.qtde_produto
                          - System.Math.Round((decimal)Produto.qtde_produto, 3) != 0 ? string.Format("{0:n4}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round((decimal)Produto.qtde_produto, 2) != 0 ? string.Format("{0:n3}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round((decimal)Produto.qtde_produto, 1) != 0 ? string.Format("{0:n2}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round((decimal)Produto.qtde_produto, 0) != 0 ? string.Format("{0:n1}", Produto.qtde_produto) :
                          string.Format("{0:n0}", Produto.qtde_produto),
                    PercDescontoCampo = Produto.perc_desconto == null ? "" : string.Format("{0:n2}", (Produto.perc_desconto ?? 0)),
                    ValorUnitarioCampo = string.Format("{0:c}", Produto.valo_unitario),
                    ValorDescontoCampo = Produto.valo_desconto == null ? "" : string.Format("{0:c}", Produto.valo_desconto),
                    ValorTotalCampo = string.Format("{0:c}", Produto.valo_total)
                };


                // Each row is added in the order that Orcamento.ralritor_orcamento_item
                // enumerates.
                EspelhoOrcamentoItemLista.Add(Item);

                numeroItem++;
            }

            // Unregistered items have no product code or brand. Their amounts use a fixed pattern
            // with no currency symbol. The "%" pattern multiplies the value by 100, so 0.05 prints
            // as "5.00%". A null argument makes string.Format leave that field empty.
            foreach (ralritor_orcamento_item_nao_cad Produto in Orcamento.ralritor_orcamento_item_nao_cad)
            {
                EspelhoOrcamentoItemLista.Add(new EspelhoOrcamentoItem()
                {
                    NumeroProdutoCampo = numeroItem.ToString(),
                    NomeProdutoCampo = Produto.desc_produto_servico,
                    UnidadeMedidaCampo = Produto.geral_unidade_medida == null ? "" : Produto.geral_unidade_medida.unid_medida,
                    QuantidadeCampo = Produto.qtde_produto
                          - System.Math.Round(Produto.qtde_produto, 3) != 0 ? string.Format("{0:n4}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round(Produto.qtde_produto, 2) != 0 ? string.Format("{0:n3}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round(Produto.qtde_produto, 1) != 0 ? string.Format("{0:n2}", Produto.qtde_produto) :
                          Produto.qtde_produto - System.Math.Round(Produto.qtde_produto, 0) != 0 ? string.Format("{0:n1}", Produto.qtde_produto) :
                                                                                                            string.Format("{0:n0}", Produto.qtde_produto),
                    PercDescontoCampo = string.Format("{0:###,###,##0.00%}", Produto.perc_desconto),
                    ValorUnitarioCampo = string.Format("{0:###,###,##0.00}", Produto.valo_unitario),
                    ValorDescontoCampo = string.Format("{0:###,###,##0.00}", Produto.valo_desconto),
                    ValorTotalCampo = string.Format("{0:###,###,##0.00}", Produto.valo_total)
                });


                // Keeps the numbering going after the registered items.
                numeroItem++;
            }

            // Adds up every installment; with no installments Sum returns 0, which is shown as a
            // zero currency amount.
            ValorPagoCampo = string.Format("{0:c}", Orcamento.ralritor_orcamento_parcela.Sum(p => p.valo_parcela));
        }
    }

    /// <summary>
    /// A single display row for the report. Every value arrives already formatted by the
    /// EspelhoOrcamento constructor, and CodigoProdutoCampo and MarcaFabricante stay null for
    /// unregistered items.
    /// </summary>
    public class EspelhoOrcamentoItem
    {
        public string NumeroProdutoCampo { get; set; }
        public string CodigoProdutoCampo { get; set; }
        public string NomeProdutoCampo { get; set; }
        public string MarcaFabricante { get; set; }
        public string QuantidadeCampo { get; set; }
        public string ValorUnitarioCampo { get; set; }
        public string ValorDescontoCampo { get; set; }
        public string PercDescontoCampo { get; set; }
        public string ValorTotalCampo { get; set; }
        public string UnidadeMedidaCampo { get; set; }

    }

    /// <summary>
    /// A flat row that repeats the quote header on each item line. Amounts and the date stay typed,
    /// so the consumer of the row does its own formatting; PercDesconto is the only item percentage
    /// kept as text.
    /// </summary>
    public class OrcamentoItem
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string formaPagamento { get; set; }
        public string nomeVendedor { get; set; }
        public decimal valorBrutoVenda { get; set; }
        public decimal valorDescontoVenda { get; set; }
        public decimal percentualDescontoVenda { get; set; }
        public decimal valorLiquidoVenda { get; set; }
        public string observacaoOrcamento { get; set; }
        public string NumeroProdutoCampo { get; set; }
        public string CodigoProdutoCampo { get; set; }
        public string NomeProdutoCampo { get; set; }
        public decimal Quantidade { get; set; }
        public decimal ValorUnitario { get; set; }
        public decimal ValorDesconto { get; set; }
        public string PercDesconto { get; set; }
        public decimal ValorTotal { get; set; }
        public string UnidadeMedida { get; set; }
        public decimal ValorLiquido { get; set; }

    }
}
