/*
 * Registers a delete rule that reports species still linked to breeds. For any item other than a
 * species it returns empty text. For a species it joins one sentence per linked breed, so breeds A
 * and B give two sentences back to back, and the list screens treat that non-empty text as a
 * refusal.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PetVet.RacaAnimal
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            RalritorEntidades Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                ralritor_animal_especie itemExistente;
                if (!(itemAVerificar is ralritor_animal_especie)) return "";
                else itemExistente = itemAVerificar as ralritor_animal_especie;

                var especieVinculadas = Contexto.ralritor_animal_raca.Where(p => p.codi_animal_especie == itemExistente.codi_animal_especie);

                string retorno = especieVinculadas.AsEnumerable().Aggregate("", (current, itemVerificado) => current + ("Espécie vinculada à Raça " + itemVerificado.nome_raca + "."));
                return retorno;
            });
        }
    }
}
