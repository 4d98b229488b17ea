using PayGoWebLib;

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
    }
}
