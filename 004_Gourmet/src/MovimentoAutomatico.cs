/*
 * Declares a one-member parameter enum and an IMovimentoAutomatico implementation that returns a
 * fixed message.
 */
using Titanium;

namespace Gourmet
{
    public enum Parametros
    {
        E_UTILIZA_PEDIDO_CONSUMO_SN = 0
    }

    public class MovimentoAutomatico: IMovimentoAutomatico
    {
        /// <summary>
        /// Does no work and returns "Sucesso" on every call.
        /// </summary>
        public string ExecutaMovimento()
        {
            var mensagem = "Sucesso";

            return mensagem;
        }
    }
}
