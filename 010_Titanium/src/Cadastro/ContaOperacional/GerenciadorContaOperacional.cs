using System.Collections.Generic;
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional
{
    /// <summary>
    /// Classe responsável pelo controle e gerenciamento das informações contidas no banco
    /// para os registros de cadastro de conta operacional.
    /// </summary>
    public class GerenciadorContaOperacional
    {
        /// <summary>
        /// A snapshot of every account is taken at construction, so later database changes are not
        /// seen by ObterPai.
        /// </summary>
        List<cash_conta_operacional> Contas;
        public GerenciadorContaOperacional()
        {
            using (var context = new TitaniumEntidades(Login.ConexaoStringTitanium))
                Contas = context.cash_conta_operacional.ToList();
        }

        /// <summary>
        /// Obtêm o objeto pai de acordo com o nível solicitado.
        /// </summary>
        /// <param name="conta">Dados da conta operacional</param>
        /// <param name="nivel">Nível atual da conta</param>
        public cash_conta_operacional ObterPai(cash_conta_operacional conta,short nivel)
        {
            // For a level other than 1, 2 or 3 an empty new account is returned instead of null.
            cash_conta_operacional retorno = new cash_conta_operacional();
            switch (nivel)
            {
                case 1:
                    retorno = Contas.FirstOrDefault(p => p.nume_nivel_primeiro == conta.nume_nivel_primeiro && p.nume_nivel_segundo.EstaNuloOuZero());
                    //Se atribui este valor para que se com a sintética de niveis 2 e/ou 3 não cadastrado, terá inicialmente sua nomeclatura, por exemplo
                    //1.1.01.01, passará a configurar da seguinte forma: 1.1 (Sintética NÃO CADASTRADA).01.01,
                    //Em seguida escolherá qual será a sintética a ser utilizada.
                    if (retorno == null)
                    {
                        // When the parent is missing, the account passed in is itself renamed and
                        // has its level cleared, so the caller's object is changed and handed back
                        // as a placeholder, shown as 1.1 (Sintética NÃO CADASTRADA).01.01.
                        retorno = conta;
                        retorno.nome_conta_operacional = "Conta Sintética NÃO CADASTRADA";
                        retorno.nume_nivel_segundo = 0;
                    }
                    break;
                case 2:
                    retorno = Contas.FirstOrDefault(p => p.nume_nivel_primeiro == conta.nume_nivel_primeiro && p.nume_nivel_segundo == conta.nume_nivel_segundo && p.nume_nivel_terceiro.EstaNuloOuZero());
                    if (retorno == null)
                    {
                        retorno = conta;
                        retorno.nome_conta_operacional = "Conta Sintética NÃO CADASTRADA";
                        retorno.nume_nivel_terceiro = 0;
                    }
                    break;
                case 3:
                    retorno = Contas.FirstOrDefault(p => p.nume_nivel_primeiro == conta.nume_nivel_primeiro && p.nume_nivel_segundo == conta.nume_nivel_segundo && p.nume_nivel_terceiro == conta.nume_nivel_terceiro && p.nume_nivel_quarto == 0);
                    if (retorno == null)
                    {
                        retorno = conta;
                        retorno.nome_conta_operacional = "Conta Sintética NÃO CADASTRADA";
                        retorno.nume_nivel_quarto = 0;
                    }
                    break;
            }

            return retorno;
        }
    }
}
