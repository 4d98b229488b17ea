/*
 * Creating a Dados object sets situ_entrada_peca to "O" on every spare-part entry record where it
 * is null and saves the change, using a short-lived context that is disposed afterwards.
 */
using System.Linq;

namespace Frota
{
    public class Dados
    {
        public Dados()
        {

            using (var Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {

                if (Contexto.frota_entrada_peca_reposicao.Where(p => p.situ_entrada_peca == null).Any())
                {
                    Contexto.frota_entrada_peca_reposicao.Where(p => p.situ_entrada_peca == null).ToList().ForEach(q => q.situ_entrada_peca = "O");

                    Contexto.SaveChanges();

                }
            }
        }
    }
}
