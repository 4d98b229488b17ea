/*
 * Holds one report row as plain settable properties with no logic of its own; System is imported
 * only for DateTime.
 */
using System;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao.Relatorios
{
    public class AtendimentoItem
    {

        public int codigoAtendimento { get; set; }
        public string nomeServico { get; set; }
        public string nomeFuncionario { get; set; }
        public string nomeCliente { get; set; }
        public string nomeAnimal { get; set; }
        public DateTime dataAtendimento { get; set; }
        /// <summary>
        /// Times are plain strings kept apart from the DateTime dates, so nothing here checks their
        /// format.
        /// </summary>
        public string horaAtendimento { get; set; }
        public string tipoAtendimento { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset return date reads as DateTime.MinValue.
        /// </summary>
        public DateTime dataRetorno { get; set; }
        public string horaRetorno { get; set; }
        public int codiVenda { get; set; }
        public int codigoProduto { get; set; }
        public string nomeProduto { get; set; }
        public decimal qtdeCreditoProduto { get; set; }
        public decimal qtdeProdutoUsado { get; set; }
        public string observacoAtendimento { get; set; }

    }
}
