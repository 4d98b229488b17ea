/*
 * Plain data holder of public fields; only nRec and tMed get explicit starting values.
 */
using Ralritor.Movimento.NotaFiscal.Transmissor.Components;
using System;

namespace Ralritor.Movimento.NotaFiscal.Transmissor
{
    public class ReciboCons
    {
        public string nRec = string.Empty;
        public int tMed = 0;
        /// <summary>
        /// Never initialized, so it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime dPedRec;
        public TipoAplicativo Servico;
        public string versao;
        public string mod;

    }
}
