/*
 * Shows the panel only when both a permission check and a parameter check pass, and collapses it
 * otherwise. Each setter refreshes its own flag and then recomputes visibility from both stored
 * flags, so Permissao and Parametro can be set in either order.
 */
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    /// <summary>
    /// Painel que fica visível apenas quando o usuário possui a permissão e o parâmetro informados
    /// </summary>
    public class StackPanel : System.Windows.Controls.StackPanel
    {
        /// <summary>
        /// Both flags start true, so the panel stays visible until a setter finds a check failing.
        /// </summary>
        private bool possuiPermissao = true;

        private bool possuiParametro = true;

        public Permissoes Permissao
        {
            set
            {
                try
                {
                    // If the permission query throws, the exception is swallowed and both the flag
                    // and the visibility stay as they were.
                    this.possuiPermissao = GerenciadorPermissoes.UsuarioAtualPossui(value, TipoPermissao.Sim, null, false, false);
                    this.ModificaVisibilidade(this.possuiPermissao, this.possuiParametro);
                }
                catch
                {
                }
            }
        }

        public Parametros Parametro
        {
            set
            {
                // The first letter of the enum member's name picks where the parameter is read:
                // 'E' the registered company, 'U' the registered user, 'C' sistema_clientepacto.
                // Only "S" counts as enabled; 'D' or any other letter keeps the previous flag.
                switch (value.ToString()[0])
                {
                    case 'E':
                        this.possuiParametro = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, value) == "S";
                        break;
                    case 'U':
                        this.possuiParametro = GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, value) == "S";
                        break;
                    case 'C':
                        this.possuiParametro = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada.sistema_clientepacto, value) == "S";
                        break;
                    case 'D':
                        break;
                }

                this.ModificaVisibilidade(this.possuiPermissao, this.possuiParametro);
            }
        }

        private void ModificaVisibilidade(bool possuiPermissao, bool possuiParametro)
        {
            try
            {
                this.Visibility = possuiPermissao && possuiParametro
                    ? System.Windows.Visibility.Visible
                    : System.Windows.Visibility.Collapsed;
            }
            catch
            {
            }
        }
    }
}
