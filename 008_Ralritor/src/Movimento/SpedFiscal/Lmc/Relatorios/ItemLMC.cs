/*
 * Holds one flat record of data with only auto-properties and no logic: a product name and date,
 * opening and closing figures for tank slots 1 to 6 plus totals, three entry slots that each pair
 * an invoice string with a tank number and a quantity, eight nozzle slots, and running totals.
 * Each numbered slot is its own property rather than an array element, so supporting more tanks or
 * nozzles means adding properties and updating every reader and writer of this class. Nothing here
 * computes or checks a total against its parts.
 */
namespace Ralritor.Movimento.SpedFiscal.Lmc.Relatorios
{
    using System;
    
    public class ItemLMC
    {
        public string nomeProduto { get; set; }

        public DateTime dataMovimento { get; set; }

        public decimal estoqueAberturaTanque1 { get; set; }

        public decimal estoqueAberturaTanque2 { get; set; }

        public decimal estoqueAberturaTanque3 { get; set; }

        public decimal estoqueAberturaTanque4 { get; set; }

        public decimal estoqueAberturaTanque5 { get; set; }

        public decimal estoqueAberturaTanque6 { get; set; }

        /// <summary>
        /// estoqueAberturaTotal is stored on its own, so setting a tank property never changes it.
        /// </summary>
        public decimal estoqueAberturaTotal { get; set; }

        public decimal estoqueFechamentoTanque1 { get; set; }

        public decimal estoqueFechamentoTanque2 { get; set; }

        public decimal estoqueFechamentoTanque3 { get; set; }

        public decimal estoqueFechamentoTanque4 { get; set; }

        public decimal estoqueFechamentoTanque5 { get; set; }

        public decimal estoqueFechamentoTanque6 { get; set; }

        public decimal estoqueFechamentoTotal { get; set; }

        public string notaFiscalEntrada1 { get; set; }

        /// <summary>
        /// tanqueEntrada1 is Int16, so it holds at most 32767. An entry slot that is never set
        /// keeps 0 for its tank and quantity and null for its invoice string.
        /// </summary>
        public Int16 tanqueEntrada1 { get; set; }

        public decimal qtdeEntrada1 { get; set; }

        public string notaFiscalEntrada2 { get; set; }

        public Int16 tanqueEntrada2 { get; set; }

        public decimal qtdeEntrada2 { get; set; }

        public string notaFiscalEntrada3 { get; set; }

        public Int16 tanqueEntrada3 { get; set; }

        public decimal qtdeEntrada3 { get; set; }

        public decimal qtdeEntradaTotal { get; set; }

        public decimal volumeDisponivel { get; set; }

        /// <summary>
        /// numeroBico properties default to 0 when never set. A 0 can therefore mean either an
        /// unused slot or nozzle number 0, and this class cannot tell them apart.
        /// </summary>
        public Int16 numeroBico1 { get; set; }
        public Int16 numeroBico2 { get; set; }
        public Int16 numeroBico3 { get; set; }
        public Int16 numeroBico4 { get; set; }
        public Int16 numeroBico5 { get; set; }
        public Int16 numeroBico6 { get; set; }
        public Int16 numeroBico7 { get; set; }
        public Int16 numeroBico8 { get; set; }

        /// <summary>
        /// numeroTanqueBico values are strings, while the tanqueEntrada properties are Int16.
        /// Matching a nozzle's tank against an entry's tank therefore needs a conversion.
        /// </summary>
        public string numeroTanqueBico1 { get; set; }
        public string numeroTanqueBico2 { get; set; }
        public string numeroTanqueBico3 { get; set; }
        public string numeroTanqueBico4 { get; set; }
        public string numeroTanqueBico5 { get; set; }
        public string numeroTanqueBico6 { get; set; }
        public string numeroTanqueBico7 { get; set; }
        public string numeroTanqueBico8 { get; set; }

        public decimal aberturaBico1 { get; set; }
        public decimal aberturaBico2 { get; set; }
        public decimal aberturaBico3 { get; set; }
        public decimal aberturaBico4 { get; set; }
        public decimal aberturaBico5 { get; set; }
        public decimal aberturaBico6 { get; set; }
        public decimal aberturaBico7 { get; set; }
        public decimal aberturaBico8 { get; set; }

        public decimal fechamentoBico1 { get; set; }
        public decimal fechamentoBico2 { get; set; }
        public decimal fechamentoBico3 { get; set; }
        public decimal fechamentoBico4 { get; set; }
        public decimal fechamentoBico5 { get; set; }
        public decimal fechamentoBico6 { get; set; }
        public decimal fechamentoBico7 { get; set; }
        public decimal fechamentoBico8 { get; set; }

        public decimal afericaoBico1 { get; set; }
        public decimal afericaoBico2 { get; set; }
        public decimal afericaoBico3 { get; set; }
        public decimal afericaoBico4 { get; set; }
        public decimal afericaoBico5 { get; set; }
        public decimal afericaoBico6 { get; set; }
        public decimal afericaoBico7 { get; set; }
        public decimal afericaoBico8 { get; set; }

        public decimal vendaBico1 { get; set; }
        public decimal vendaBico2 { get; set; }
        public decimal vendaBico3 { get; set; }
        public decimal vendaBico4 { get; set; }
        public decimal vendaBico5 { get; set; }
        public decimal vendaBico6 { get; set; }
        public decimal vendaBico7 { get; set; }
        public decimal vendaBico8 { get; set; }

        /// <summary>
        /// qtdeVendaTotal and valorVendaTotal are independent values. Neither is summed here from
        /// vendaBico1 through vendaBico8.
        /// </summary>
        public decimal qtdeVendaTotal { get; set; }

        public decimal valorVendaTotal { get; set; }

        public decimal valorAcumuladoMes { get; set; }

        public decimal estoqueEscritural { get; set; }

        public decimal estoqueFechamento { get; set; }
        
        public decimal qtdePerdaGanho { get; set; }

        /// <summary>
        /// observacao stays null, not an empty string, if it is never assigned.
        /// </summary>
        public string observacao { get; set; }
    }
}
