// Stand-in for PayGo's TEF library (PGWebLib), a card-payment billing service that can't be had here: no terminal or
// server answers, so it confirms and approves nothing; each call answers with a failure code.
using PayGoWebLib.Enums;

namespace PayGoWebLib
{
    public static class Interop
    {
        /// <summary>Answer of every call: the payment service is not there, so nothing is done or paid.</summary>
        public const int PWRET_SEM_SERVICO = -2000;

        /// <summary>Confirms or undoes a pending transaction: with no payment service, nothing is resolved.</summary>
        public static int PW_iConfirmation(uint confirmacao, string numeroRequisicao, string referenciaLocal, string referenciaExterna, string estabelecimentoVirtual, string sistemaAutorizador)
        {
            return PWRET_SEM_SERVICO;
        }

        /// <summary>Starts a transaction of the given operation: with no payment service, none starts.</summary>
        public static int PW_iNewTransac(byte operacao)
        {
            return PWRET_SEM_SERVICO;
        }

        /// <summary>Adds a parameter to the transaction: with no transaction started, nothing is added.</summary>
        public static int PW_iAddParam(E_PWINFO parametro, string valor)
        {
            return PWRET_SEM_SERVICO;
        }

        /// <summary>Runs the transaction: with no payment service, nothing is authorised or paid.</summary>
        public static int PW_iExecTransac()
        {
            return PWRET_SEM_SERVICO;
        }

        /// <summary>Shows a message on the PIN pad: with no terminal there, nothing is shown.</summary>
        public static int PW_iPPDisplay(string mensagem)
        {
            return PWRET_SEM_SERVICO;
        }
    }
}
