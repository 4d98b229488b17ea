using System;
using System.Collections.Generic;

namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    /// <summary>
    /// One addition of an import document.
    /// </summary>
    public class Adi
    {
        /// <summary>
        /// Número da Adição
        /// </summary>
        public int nAdicao;
        /// <summary>
        /// Número sequencial do item Dentro da Adição
        /// </summary>
        public int nSeqAdi;
        /// <summary>
        /// Cód. do fabricante estrangeiro
        /// </summary>
        public string cFabricante;
        /// <summary>
        /// Valor do desconto por adição
        /// </summary>
        public double vDescDI;
        public string nDraw;

        public Adi()
        {
        }
    }

    /// <summary>
    /// Import document. dDI and dDesemb stay DateTime.MinValue and the enum fields stay at their
    /// zero value until set.
    /// </summary>
    public class DI
    {
        /// <summary>
        /// Número do Documento de Importação
        /// </summary>
        public string nDI;
        /// <summary>
        /// Data do Registro do documento de Importação
        /// </summary>
        public DateTime dDI;
        /// <summary>
        /// Local de desembarço
        /// </summary>
        public string xLocDesemb;
        /// <summary>
        /// Sigla da UF onde ocorreu o desembaraço
        /// </summary>
        public string UFDesemb;
        /// <summary>
        /// Data do desembaraço aduaneiro
        /// </summary>
        public DateTime dDesemb;
        /// <summary>
        /// Código do Exportador (Tabela Expecifica)
        /// </summary>
        public string cExportador;
        public TpcnTipoViaTransp tpViaTransp;
        public double vAFRMM;
        public TpcnTipoIntermedio tpIntermedio;
        public string CNPJ;
        public string UFTerceiro;
        public List<Adi> adi;

        /// <summary>
        /// adi starts as an empty list, never null, so additions can be appended directly.
        /// </summary>
        public DI()
        {
            adi = new List<Adi>();
        }
    }
}
