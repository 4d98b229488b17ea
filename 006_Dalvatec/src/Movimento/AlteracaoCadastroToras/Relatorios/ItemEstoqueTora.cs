/*
 * Plain data row with settable properties and no logic, carrying a log's number, registration and
 * write-off dates, species, location and source names, and its measures and volumes.
 */
using System;

namespace Dalvatec.Movimento.AlteracaoCadastroToras.Relatorios
{
    public class ItemEstoqueTora
    {
        public int numeroTora { get; set; }
        public DateTime dataCadastroTora { get; set; }
        public DateTime dataBaixaTora { get; set; }
        public string nomeEspecieMadeira { get; set; }
        public string nomeLocalizacaoTora { get; set; }
        public string nomeMatoExtracao { get; set; }
        /// <summary>
        /// The previous, entries and exits groups each pair a log count with arithmetic and
        /// geometric cubic-meter totals.
        /// </summary>
        public int anteriorToras { get; set; }
        public decimal anteriorMetroCubicoAritmetico { get; set; }
        public decimal anteriorMetroCubicoGeometrico { get; set; }
        public int entradasToras { get; set; }
        public decimal entradasMetroCubicoAritmetico { get; set; }
        public decimal entradasMetroCubicoGeometrico { get; set; }
        public int saidasToras { get; set; }
        public decimal saidasMetroCubicoAritmetico { get; set; }
        public decimal saidasMetroCubicoGeometrico { get; set; }
        /// <summary>
        /// Current count, measures and both volume figures for the row.
        /// </summary>
        public int quantidadeToras { get; set; }
        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal metroCubicoAritmetico { get; set; }
        public decimal metroCubicoGeometrico { get; set; }
    }
}
