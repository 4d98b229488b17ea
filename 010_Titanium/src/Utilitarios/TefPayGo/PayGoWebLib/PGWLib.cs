using System;
using PayGoWebLib;
using PayGoWebLib.Enums;

namespace Titanium.Utilitarios.TefPayGo.PayGoWebLib
{
    /// <summary>
    /// The program's access to PayGo's TEF library (card payments). Each call answers the
    /// library's code: 0 when it did the job.
    /// </summary>
    public class PGWLib
    {
        /// <summary>
        /// Shows the message on the PIN pad.
        /// </summary>
        public int DisplayOnPP(string mensagem)
        {
            return Interop.PW_iPPDisplay(mensagem);
        }

        /// <summary>
        /// Runs the operation named by E_PWOPER (install, configure, admin, sale), with the amount
        /// when one is given.
        /// </summary>
        public int ExecutaTransacao(string operacao, decimal valor)
        {
            var resultado = Interop.PW_iNewTransac((byte)(E_PWOPER)Enum.Parse(typeof(E_PWOPER), operacao));
            if (resultado != 0) return resultado;
            if (valor > 0)
            {
                resultado = Interop.PW_iAddParam(E_PWINFO.PWINFO_TOTAMNT, Math.Round(valor * 100).ToString("0"));
                if (resultado != 0) return resultado;
            }
            return Interop.PW_iExecTransac();
        }
    }
}
