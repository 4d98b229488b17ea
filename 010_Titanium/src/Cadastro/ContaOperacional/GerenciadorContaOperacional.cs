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

        public GerenciadorContaOperacional(List<cash_conta_operacional> contas)
        {
            Contas = contas;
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

        /// <summary>
        /// Completes a new account of the given level before it is saved: a second or third level takes the
        /// number after the highest under its parent (as the fourth level's is found); every level takes its
        /// extended code and its first level's nature.
        /// </summary>
        public void CompletaNovaConta(cash_conta_operacional conta, short nivel)
        {
            if (nivel == 2)
                conta.nume_nivel_segundo = (short)(Contas.Where(p => p.nume_nivel_primeiro == conta.nume_nivel_primeiro).Max(p => p.nume_nivel_segundo ?? 0) + 1);
            if (nivel == 3)
                conta.nume_nivel_terceiro = (short)(Contas.Where(p => p.nume_nivel_primeiro == conta.nume_nivel_primeiro && p.nume_nivel_segundo == conta.nume_nivel_segundo).Max(p => p.nume_nivel_terceiro ?? 0) + 1);
            conta.nume_codigo_extendido = CodigoExtendido(conta);
            conta.tipo_natureza_conta = ObterPai(conta, 1).tipo_natureza_conta;
        }

        /// <summary>
        /// The extended code, first.second.third.fourth, third padded to 2 digits and fourth to 4
        /// (3, 1, 5, 42 gives "3.1.05.0042"); levels that are null or zero are left out.
        /// </summary>
        public static string CodigoExtendido(cash_conta_operacional conta)
        {
            string retorno = conta.nume_nivel_primeiro.ToString();
            if (GerenciadorObjetos.EstaNuloOuZero(conta.nume_nivel_segundo) == false)
                retorno += "." + conta.nume_nivel_segundo;
            if (GerenciadorObjetos.EstaNuloOuZero(conta.nume_nivel_terceiro) == false)
                retorno += "." + conta.nume_nivel_terceiro.ToString().PadLeft(2, '0');
            if (conta.nume_nivel_quarto != 0)
                retorno += "." + conta.nume_nivel_quarto.ToString().PadLeft(4, '0');

            return retorno;
        }
    }
}
