/*
 * Holds one row of a report on inspection documents: an entry code with its entry and next-due
 * dates, a vehicle or machine code and name, and a document name, code and observation. Each
 * property only reads and writes its own private field, with no checks, so strings stay null and
 * dates stay DateTime.MinValue until they are set.
 */
using System;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria.Relatorios
{
    public class ItemDocumentoVistoria
    {
        private int _codigoLancamento;
        private DateTime _dataLancamento;
        private DateTime _dataProximoVencimento;
        /// <summary>
        /// The vehicle/machine and document codes are short, unlike the int codigoLancamento, so
        /// each holds at most 32767.
        /// </summary>
        private short _codigoVeiculoMaquina;
        private string _nomeVeiculoMaquina;
        private string _nomeDocumentoVistoria;
        private short _codigoDocumentoVitoria;
        private string _observacaoDocumentoVistoria;

        public int codigoLancamento
        {
            get { return _codigoLancamento; }
            set { _codigoLancamento = value; }
        }

        public DateTime dataLancamento
        {
            get { return _dataLancamento; }
            set { _dataLancamento = value; }
        }

        public DateTime dataProximoVencimento
        {
            get { return _dataProximoVencimento; }
            set { _dataProximoVencimento = value; }
        }

        public short codigoVeiculoMaquina
        {
            get { return _codigoVeiculoMaquina; }
            set { _codigoVeiculoMaquina = value; }
        }

        public string nomeVeiculoMaquina
        {
            get { return _nomeVeiculoMaquina; }
            set { _nomeVeiculoMaquina = value; }
        }

        public string nomeDocumentoVistoria
        {
            get { return _nomeDocumentoVistoria; }
            set { _nomeDocumentoVistoria = value; }
        }

        public short codigoDocumentoVitoria
        {
            get { return _codigoDocumentoVitoria; }
            set { _codigoDocumentoVitoria = value; }
        }

        public string observacaoDocumentoVistoria
        {
            get { return _observacaoDocumentoVistoria; }
            set { _observacaoDocumentoVistoria = value; }
        }
    }
}
