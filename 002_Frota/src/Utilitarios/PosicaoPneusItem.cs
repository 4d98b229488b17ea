/*
 * Loads every tyre position from frota_posicao_pneu, ordered by description, into ListaItens with
 * codi_posicao_pneu as numeric key and desc_posicao_pneu as text; rows are read without change
 * tracking and the context is disposed once ToList has read them.
 */
using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using System.Data.Entity;

namespace Frota.Utilitarios
{
    public class PosicaoPneusItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public PosicaoPneusItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (FrotaEntidades contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota))
            {
                List<frota_posicao_pneu> lista = contexto.frota_posicao_pneu.OrderBy(p => p.desc_posicao_pneu).AsNoTracking().ToList();
                foreach (frota_posicao_pneu item in lista)
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = item.codi_posicao_pneu, texto = item.desc_posicao_pneu });
            }
        }
    }
}
