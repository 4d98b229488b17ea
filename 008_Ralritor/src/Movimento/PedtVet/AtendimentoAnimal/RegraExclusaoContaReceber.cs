/*
 * Blocks deleting an animal or product that an animal attendance record still references. Creating
 * this class registers two checks with the shared deletion manager. Each check returns an empty
 * string when the object is another type or is unused, and otherwise returns a message citing an
 * attendance number.
 */
using System.Data;
using System.Linq;
using System.Windows;
using Titanium;
using Ralritor;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    public class RegraExclusaoContaReceber : RegraExclusaoCreator
    {
        public RegraExclusaoContaReceber()
        {
            GerenciadorExclusao.RegrasExclusao.Add(AnimalUsado);
            GerenciadorExclusao.RegrasExclusao.Add(ProdutoUsado);
        }

        static string AnimalUsado(object itemAVerificar)
        {
            if (!(itemAVerificar is ralritor_animal)) return ("");
            ralritor_animal cadastro = itemAVerificar as ralritor_animal;

            string msg;
            msg = "";

            // Each match overwrites msg instead of appending, so with two linked attendances the
            // message names only the last one enumerated.
            foreach (var item in (PropriedadeStatic.EntidadeRalritor().ralritor_animal_atendimento.Where(p => p.codi_animal == cadastro.codi_animal)))
                msg = "Este Animal está vinculado ao Atendimento nº " + item.codi_animal_atendimento + ".\n";
            return (msg);
        }

        static string ProdutoUsado(object itemAVerificar)
        {
            if (!(itemAVerificar is ralritor_produto)) return ("");
            ralritor_produto cadastro = itemAVerificar as ralritor_produto;

            string msg;
            msg = "";

            // Same rule as for animals, matching attendances on the product code.
            foreach (var item in (PropriedadeStatic.EntidadeRalritor().ralritor_animal_atendimento.Where(p => p.codi_produto == cadastro.codi_produto)))
                msg = "Este Produto está vinculado ao Atendimento nº " + item.codi_animal_atendimento + ".\n";
            return (msg);
        }
    }
}
