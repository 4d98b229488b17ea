/*
 * Holds one flat report row pairing a load's data with one of its logs. Launch, extraction area,
 * vehicle, totals, freight and status describe the load. Number, species, dimensions and volumes
 * describe the individual log.
 */
using System;

namespace Dalvatec.Movimento.TransporteToras.Relatorios
{
    public class ItemToraDaCarga
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codigoMatoExtracao { get; set; }
        public string nomeMatoExtracao { get; set; }
        public string veiculoMaquina { get; set; }
        public decimal quantidadeToras { get; set; }
        public decimal mCubicoAritmeticoCarga { get; set; }
        public decimal mCubicoGeometricoCarga { get; set; }
        public decimal freteMetroCubico { get; set; }
        public decimal freteTotal { get; set; }
        public string statusCarga { get; set; }

        /// <summary>
        /// The fields from here down describe the single log in this row. The fields above it are
        /// load-level values.
        /// </summary>
        public int numeroTora { get; set; }
        public string nomeEspecie { get; set; }
        public decimal comprimentoTora { get; set; }
        public decimal alturaTora { get; set; }
        public decimal larguraTora { get; set; }
        public decimal raioTora { get; set; }
        public decimal mCubicoAritmetico { get; set; }
        public decimal mCubicoGeometrico { get; set; }
    }
}
