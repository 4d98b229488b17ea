/*
 * Holds one energy-consumption record as settable properties with no logic, so whatever fills or
 * reads it does any checking or calculation.
 */
using System;

namespace Ralritor.Movimento.SpedFiscal.ConsumoEnergia.Relatorios
{
    public class consumidorEnergiaItem
    {
        public int codigoConsumoEnergia { get; set; }
        public string nomeConsumidor { get; set; }
        public string numeroNf { get; set; }
        public string numeroSerie { get; set; }
        public string numeroSubSerie { get; set; }
        /// <summary>
        /// If never set, both dates keep DateTime.MinValue, not null, because DateTime is a value
        /// type.
        /// </summary>
        public DateTime dataEmissao { get; set; }
        public DateTime dataPagamento { get; set; }
        public string formaPagamento { get; set; }
        public string tipoOperacao { get; set; }
        public string tipoEmitente { get; set; }
        public string tipoConsumo { get; set; }
        public decimal valorConta { get; set; }
        /// <summary>
        /// This is text, unlike the decimal amounts around it, so it must be parsed before any
        /// arithmetic.
        /// </summary>
        public string valorConsumo { get; set; }
        public decimal valorBaseCalculo { get; set; }
        public decimal valorPorcentoIcms { get; set; }
        public decimal valorIcms { get; set; }
        public decimal valorTotal { get; set; }
    }
}
