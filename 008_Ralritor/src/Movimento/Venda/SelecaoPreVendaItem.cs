/*
 * Holds an integer code and two strings, each read and written through a property that stores and
 * returns its backing field unchanged.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Cash;

namespace Ralritor.Movimento.Venda
{
    public class SelecaoPreVendaItem
    {
        int pCodigo;
        private string pData;
        private string pDados;

        public int Codigo
        {
            get { return this.pCodigo; }
            set { this.pCodigo = value; }
        }

        /// <summary>
        /// Kept as a string with no parsing or format check, so any text, null included, is
        /// accepted.
        /// </summary>
        public string Data
        {
            get { return this.pData; }
            set { this.pData = value; }
        }

        public string Dados
        {
            get { return this.pDados; }
            set { this.pDados = value; }
        }

    }
}
