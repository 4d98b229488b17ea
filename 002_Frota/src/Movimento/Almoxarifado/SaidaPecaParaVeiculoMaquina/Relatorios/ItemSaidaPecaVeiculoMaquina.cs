/*
 * Flat row type for the report: one object per issued part of one entry. RelatorioWindow copies
 * values into it from the entry and its item, and the list of rows becomes the report's data
 * source.
 */
using System;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios
{
    public class ItemSaidaPecaVeiculoMaquina
    {
        /// <summary>
        /// Holds the entry code, so every item row of the same entry repeats the same number.
        /// </summary>
        public int numeroLancamento { get; set; }
        public string origemLancamento { get; set; }
        public string nomeDestinacao { get; set; }
        public string nomeFuncionario { get; set; }
        public string nomeVeiculoMaquina { get; set; }
        public DateTime dataSaidaPeca { get; set; }
        public int numeroItem { get; set; }
        public string codigoPecaReposicao { get; set; }
        public string nomePecaReposicao { get; set; }
        public string nomeMotorista { get; set; }
        public string numeDocumento { get; set; }
        /// <summary>
        /// Set to 0 when the entry has no reading, so rows never carry a null value here.
        /// </summary>
        public decimal horaKmAtual { get; set; }
        public decimal quantidadePeca { get; set; }
        public decimal custoUnitario { get; set; }
        public decimal custoTotal { get; set; }
        public string observacaoLancamento { get; set; }
        public string nomeEntreguePor { get; set; }
        public string nomeRecebidoPor { get; set; }
    }
}
