/*
 * Flat record holding one row of a vehicle/machine maintenance report: entry number; vehicle,
 * driver, supplier and service names and description; date; hour/km reading; document number;
 * note; quantity and cost figures; and trip, cubic-metre and revenue amounts. It has no logic, so
 * every value comes from whoever fills it.
 */
using System;

namespace Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios
{
    public class ItemManutencaoVeiculoMaquina
    {
        public int numeroLancamento { get; set; }

        public string nomeVeiculoMaquina { get; set; }

        public string nomeMotorista { get; set; }

        public string nomeFornecedor { get; set; }

        public string nomeServico { get; set; }

        public string descricaoServico { get; set; }

        public DateTime dataManutencao { get; set; }

        public decimal horaKmAtual { get; set; }

        public string numeDocumento { get; set; }

        public string observacao { get; set; }

        public decimal quantidade { get; set; }

        public decimal custoUnitario { get; set; }

        public decimal custoTotal { get; set; }

        public decimal qtdeViagens { get; set; }

        public decimal qtdeMetrosCubicos { get; set; }

        public decimal valorReceita { get; set; }
    }
}
