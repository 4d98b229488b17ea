using Titanium;
using Titanium.Utilitarios;

namespace Cash
{
    public partial class CashEntidades
    {
        /// <summary>
        /// The value of a parameter, read by its name for the company in use from the parameters the
        /// login loaded; "False" when it was never set. The connection names the Cash database the
        /// caller works on; the values come from the login's list.
        /// </summary>
        public static string ObterValorPadraoParametro(string conexao, string nomeParametro)
        {
            var valor = Login.ListaParametros == null ? "" : GerenciadorParametros.ObterParametroString(Login.EmpresaRegistrada, nomeParametro);
            return string.IsNullOrEmpty(valor) ? bool.FalseString : valor;
        }
    }
}
