using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Classe que cria a collection de Ordens de Serviço Oficina para uso nas caixas de combinação onde o usuário pode digitar procurando o item.
    /// </summary>
    public class OrdemServicoOficinaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public OrdemServicoOficinaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
        }

        /// <summary>
        /// Cria a collection de itens para um combo de pesquisa dinâmica.
        /// </summary>
        /// <param name="filtro">Parâmetro de filtro.</param>
        /// <param name="primeiroItem">Qual texto aparecerá como primeiro item do combo.</param>
        public OrdemServicoOficinaItem(Expression<Func<ralritor_o_s_oficina, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            //cria os nomes para pesquisa, referente aeronave e cliente
            using (RalritorEntidades dc = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                //O.S. no caixa não aparece na pesquisa para cobrança, venda ou fechamento
                var os = from p in dc.ralritor_o_s_oficina
                         where p.situ_ordem_servico_oficina == "F"
                         select p;

                var ordens = (from p in os.Where(filtro)
                              orderby p.codi_ordem_servico_oficina descending
                              select p).AsNoTracking().ToList();

                foreach (var ordem in ordens)
                {
                    var descricaoOs = "";

                    // An aircraft takes precedence over a vehicle. If an order has both codes,
                    // only the aircraft's prefix and maker are shown. If neither is set, the text
                    // starts directly with the person.
                    if (!GerenciadorObjetos.EstaNuloOuZero(ordem.codi_aeronave))
                        descricaoOs += ordem.ralritor_aeronave.pref_aeronave + " " + ordem.ralritor_aeronave.fabr_aeronave + " ";
                    else if (!GerenciadorObjetos.EstaNuloOuZero(ordem.codi_veiculo_cliente))
                        descricaoOs += TrataString.FormataPlacaVeiculo(ordem.ralritor_veiculo_cliente.plac_veiculo) + " " + ordem.ralritor_veiculo_cliente.ralritor_veiculo_modelo.mode_veiculo + " ";

                    // The consumer name wins over the client. The client name is added in
                    // parentheses only when there is no consumer name.
                    descricaoOs += ordem.nome_consumidor ?? (ordem.geral_relacionamento != null && ordem.nome_consumidor != ordem.geral_relacionamento.nome_razao_social ? " (" + ordem.geral_relacionamento.nome_razao_social + ") " : "") ?? "";

                    // The number shown is the yearly order number, not the key. The key stored
                    // below is the order code.
                    descricaoOs += " - " + ordem.data_ordem_servico_oficina.Value.ToShortDateString() +
                        " Nº " + ordem.nume_o_s_anual + " : R$ " + string.Format("{0:n2}", ordem.valo_liquido);
                    ListaItens.Add(new ItemCaixaCombinacao { chaveInteira = ordem.codi_ordem_servico_oficina, texto = descricaoOs });
                }
            }

            // The leading entry is inserted last, so it stays first regardless of the sort order.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
