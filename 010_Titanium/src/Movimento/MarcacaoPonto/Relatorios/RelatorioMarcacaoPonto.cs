/*
 * Holds one time-clock entry as a flat row for the time-sheet report. RelatorioWindow fills one
 * instance per stored punch record and passes the list to the report as its data source.
 */
using System;

namespace Titanium.Movimento.MarcacaoPonto.Relatorios
{
    public class RelatorioMarcacaoPonto
    {
        public int codigoMarcacaoPonto { get; set; }
        public int codigoFuncionario { get; set; }
        public string nomeFuncionario { get; set; }
        public string dataMarcacaoPonto { get; set; }
        /// <summary>
        /// A missing punch is stored in these four fields as 00:00, not null.
        /// </summary>
        public TimeSpan horaEntrada { get; set; }
        public TimeSpan horaSaidaAlmoco { get; set; }
        public TimeSpan horaRetornoAlmoco { get; set; }
        public TimeSpan horaFinalExpediente { get; set; }
        public string observacaoMarcacaoPonto { get; set; }
        public string totalMinutosEntradaAtrasado { get; set; }
        public string totalMinutoEntradaAlmocoAtrasado { get; set; }
        public string TotalMinutoBancoHorasEntrada { get; set; }
        public string TotalMinutoBancoHorasEntradaAlmoco { get; set; }
        public string TotalSaidaAlmoco { get; set; }
    }
}
