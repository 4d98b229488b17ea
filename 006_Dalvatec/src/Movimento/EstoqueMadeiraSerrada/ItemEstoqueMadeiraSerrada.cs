/*
 * Carries one sawn-timber stock entry as settable properties with no logic or validation: text
 * labels, piece counts, cubic-metre volumes, piece dimensions and two integer codes.
 */
using System;

namespace Dalvatec.Movimento.EstoqueMadeiraSerrada
{
    public class ItemEstoqueMadeiraSerrada
    {
        public String nomeEspecieMadeira { get; set; }
        public String nomeMadeiraSerrada { get; set; }
        public String nomeComprimento { get; set; }
        public String nomeLargura { get; set; }
        public String nomeEspessura { get; set; }
        public String nomePatioEstoque { get; set; }
        /// <summary>
        /// Nothing here ties the initial, production, output and final counts together; any balance
        /// between them is up to the code that fills them.
        /// </summary>
        public Int32 quantidadePecaInicial { get; set; }
        public Int32 quantidadePecaProducao { get; set; }
        public Int32 quantidadePecaSaida { get; set; }
        public Int32 quantidadePecaFinal { get; set; }
        public Decimal metroCubicoInicial { get; set; }
        public Decimal metroCubicoProducao { get; set; }
        public Decimal metroCubicoSaida { get; set; }
        public Decimal metroCubicoFinal { get; set; }
        /// <summary>
        /// These numeric dimensions are separate from the text labels above, and nothing keeps the
        /// two in agreement.
        /// </summary>
        public decimal comprimentoPeca { get; set; }
        public decimal larguraPeca { get; set; }
        public decimal espessuraPeca { get; set; }
        public int codigoEspecie { get; set; }
        public int codigoMadeiraSerrada { get; set; }
    }
}
