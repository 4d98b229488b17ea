/*
 * Holds one record as settable auto-properties with no logic or validation; unset strings stay
 * null.
 */
using System;

namespace Frota.Movimento.ControlePneu.Relatorios {
    public class ItemPneuVeiculoMaquina {
        public int     codigoLancamento          { get; set; }
        public DateTime dataLancamento            { get; set; }
        /// <summary>
        /// A short holds only -32768 to 32767, a narrower range than the int codigoLancamento.
        /// </summary>
        public short   codigoVeiculoMaquina       { get; set; }
        public string  nomeVeiculoMaquina         { get; set; }
        public string  nomeMotoristaOperador      { get; set; }
        public string  codigoMotoristaOperador    { get; set; }
        public string  numeroPneu                 { get; set; }
        public bool    statusPenus                { get; set; }
        public string  operacaoPneu               { get; set; }
        public string  observacaoMovimentacaoPneu { get; set; }
        /// <summary>
        /// decimal keeps base-10 amounts exact, so 0.1 plus 0.2 gives 0.3.
        /// </summary>
        public decimal valorOperacao              { get; set; }
    }
}
