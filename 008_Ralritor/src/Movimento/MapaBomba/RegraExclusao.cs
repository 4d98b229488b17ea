/*
 * Registers a deletion check with GerenciadorExclusao when constructed. For any object that is not
 * a ralritor_bomba_combustivel, the check returns an empty string. For a pump, it lists every mapa
 * de bomba item whose pump code matches. One entity context is created in the constructor and
 * captured by the lambda, so every later check reuses it.
 */
using System.Linq;

using Titanium.Utilitarios;

namespace Ralritor.Movimento.MapaBomba
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            RalritorEntidades contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            GerenciadorExclusao.RegrasExclusao.Add((itemAVerificar) =>
            {
                if (!(itemAVerificar is ralritor_bomba_combustivel))
                    return "";

                ralritor_bomba_combustivel itemExitstente = itemAVerificar as ralritor_bomba_combustivel;

                string mensagem = "";

                //Itens de Mapa de Bomba------------------------------------------------------
                var itensMapaBomba = from p in contexto.ralritor_mapa_bomba_item
                                     where p.codi_bomba_combustivel == itemExitstente.codi_bomba_combustivel
                                     select p;
                          
                // The query is deferred and only runs against the database when this loop
                // enumerates it.
                foreach (var item in itensMapaBomba)
                {
                    // The header text is added once, before the first matching movement; with no
                    // matches the message stays empty.
                    if (mensagem == "")
                    {
                        mensagem += "Bomba de Combustível utilizada no Mapa de Bomba:";
                    }

                    mensagem += "Movimento " + item.codi_mapa_bomba.ToString() + "\n";
                }

                return mensagem;
            });
        }
    }

}
