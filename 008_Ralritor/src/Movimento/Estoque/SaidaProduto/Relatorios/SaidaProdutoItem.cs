/*
 * Holds one row of a product-exit report. Item columns are kept as preformatted strings, while the
 * exit columns keep typed values such as dates, codes and decimals.
 */
using Ralritor.Movimento.Estoque.TransferenciaEstoque.Relatorios;
using System;
using System.Collections.Generic;

namespace Ralritor.Movimento.Estoque.SaidaProduto.Relatorios
{
    public class SaidaProdutoItem
    {
        #region Propriedades Produtos

        public string NumeroProduto { get; set; }
        public string CodigoProduto { get; set; }
        public string NomeProduto { get; set; }
        public string Quantidade { get; set; }
        public string ValorUnitario { get; set; }
        public string ValorTotal { get; set; }
        public string UnidadeMedida { get; set; }
        public string ValorLiquido { get; set; }
        public string ValorCusto { get; set; }
        public string LucroBruto { get; set; }
        public string PorcMargemContribuicao { get; set; }
        #endregion

        #region Propriedades Saida
        /// <summary>
        /// Header values are typed rather than strings, so a report can group, sort or sum on them
        /// directly.
        /// </summary>
        public int codigoSaida { get; set; }
        public DateTime dataSaida { get; set; }
        public short codiCliente { get; set; }
        public string nomeCliente { get; set; }
        public string tipoSaida { get; set; }
        public string numeDocumento { get; set; }
        public decimal valorCustoVenda { get; set; }
        public decimal valorBrutoVenda { get; set; }
        public decimal valorLiquidoVenda { get; set; }
        public string observacaoSaida { get; set; }
        #endregion

        #region Propriedade Privada
        private List<SaidaProdutoItem> _SaidaProdutoItens;
        #endregion

        /// <summary>
        /// Self-typed list with no initializer, so it is null until a caller assigns it.
        /// </summary>
        public List<SaidaProdutoItem> SaidaProdutoItens { get => _SaidaProdutoItens; set => _SaidaProdutoItens = value; }
    }
}
