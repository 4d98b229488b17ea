/*
 * Holds the data of a stock transfer for reporting. One class carries both the header (transfer
 * code, date, customer, document, cost/gross/net totals, notes) and the per-product item lines,
 * and a header instance lists its items as further instances of the same class. Item values are
 * kept as strings, while header values keep their int, short, DateTime and decimal types. Every
 * member is a plain get/set property over a backing field, with no checks or conversion.
 */
using System;
using System.Collections.Generic;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios {
    /// <summary>
    /// Nothing in the class separates the two roles. Any instance exposes both header and item
    /// members, and any member left unassigned keeps its default: null for strings, 0 for numbers
    /// and DateTime.MinValue for the date.
    /// </summary>
    public class TransferenciaEstoqueItem {
        #region Itens
        /// <summary>
        /// Item quantities and money amounts are held as text, so this class does no parsing,
        /// rounding or arithmetic on them; whatever text is assigned is exactly what is read back.
        /// </summary>
        private String numeroProduto_;
        private String codigoProduto_;
        private String nomeProduto_;
        private String quantidade_;
        private String valorUnitario_;
        private String valorTotal_;
        private String unidadeMedida_;
        private String valorLiquido_;
        private String valorCusto_;
        private String lucroBruto_;
        private String porcMargemContribuicao_;
        #endregion

        #region Cabecalho
        private int codigoTransferencia_;
        private DateTime dataTransferencia_;
        /// <summary>
        /// Stored as short, so a customer code must fit between -32,768 and 32,767; a wider value
        /// has to be narrowed before it can be assigned.
        /// </summary>
        private short codiCliente_;
        private String nomeCliente_;
        private String tipoTransferencia_;
        private String numeDocumento_;
        /// <summary>
        /// Unlike the item amounts, the header totals keep decimal precision rather than being
        /// stored as text.
        /// </summary>
        private decimal valorCustoVenda_;
        private decimal valorBrutoVenda_;
        private decimal valorLiquidoVenda_;
        private String observacaoTransferencia_;

        /// <summary>
        /// Never initialised here, so TransferenciaEstoqueItens returns null until a list is
        /// assigned; code that adds items must set a list first.
        /// </summary>
        private List<TransferenciaEstoqueItem> transferenciaEstoqueItens_;
        #endregion

        #region Itens
        public String NumeroProduto {
            get { return numeroProduto_; }
            set { numeroProduto_ = value; }
        }
        public String CodigoProduto {
            get { return codigoProduto_; }
            set { codigoProduto_ = value; }
        }
        public String NomeProduto {
            get { return nomeProduto_; }
            set { nomeProduto_ = value; }
        }
        public String Quantidade {
            get { return quantidade_; }
            set { quantidade_ = value; }
        }
        public String ValorUnitario {
            get { return valorUnitario_; }
            set { valorUnitario_ = value; }
        }
        public String ValorTotal {
            get { return valorTotal_; }
            set { valorTotal_ = value; }
        }
        public String UnidadeMedida {
            get { return unidadeMedida_; }
            set { unidadeMedida_ = value; }
        }
        public String ValorLiquido {
            get { return valorLiquido_; }
            set { valorLiquido_ = value; }
        }
        public String ValorCusto {
            get { return valorCusto_; }
            set { valorCusto_ = value; }
        }
        public String LucroBruto {
            get { return lucroBruto_; }
            set { lucroBruto_ = value; }
        }
        public String PorcMargemContribuicao {
            get { return porcMargemContribuicao_; }
            set { porcMargemContribuicao_ = value; }
        }
        #endregion

        #region Cabecalho        
        public int codigoTransferencia {
            get { return codigoTransferencia_; }
            set { codigoTransferencia_ = value; }
        }
        public DateTime dataTransferencia {
            get { return dataTransferencia_; }
            set { dataTransferencia_ = value; }
        }
        public short codiCliente {
            get { return codiCliente_; }
            set { codiCliente_ = value; }
        }
        public String nomeCliente {
            get { return nomeCliente_; }
            set { nomeCliente_ = value; }
        }
        public String tipoTransferencia {
            get { return tipoTransferencia_; }
            set { tipoTransferencia_ = value; }
        }
        public String numeDocumento {
            get { return numeDocumento_; }
            set { numeDocumento_ = value; }
        }
        public decimal valorCustoVenda {
            get { return valorCustoVenda_; }
            set { valorCustoVenda_ = value; }
        }
        public decimal valorBrutoVenda {
            get { return valorBrutoVenda_; }
            set { valorBrutoVenda_ = value; }
        }
        public decimal valorLiquidoVenda {
            get { return valorLiquidoVenda_; }
            set { valorLiquidoVenda_ = value; }
        }
        public String observacaoTransferencia {
            get { return observacaoTransferencia_; }
            set { observacaoTransferencia_ = value; }
        }
        /// <summary>
        /// The setter keeps the reference it is given, so later changes to that list show through
        /// this property and the other way round.
        /// </summary>
        public List<TransferenciaEstoqueItem> TransferenciaEstoqueItens {
            get { return transferenciaEstoqueItens_; }
            set { transferenciaEstoqueItens_ = value; }
        }
        #endregion
    }
}
