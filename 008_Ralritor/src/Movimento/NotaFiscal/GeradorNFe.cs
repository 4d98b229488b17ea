/*
 * Part of a class that keeps one shared entity context and a result string as static state visible
 * to every caller.
 */
using System;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class GeradorNFe
    {
        /// <summary>
        /// Created once when the class is first used; every caller then shares this same instance.
        /// </summary>
        public static RalritorEntidades Contexto = new RalritorEntidades();

        private static String resultadoGeracaoNFe;
        public static String ResultadoGeracaoNFe
        {
            get { return resultadoGeracaoNFe; }
            set { resultadoGeracaoNFe = value; }
        }
    }
}
