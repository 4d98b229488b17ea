/*
 * Builds combo-box items for sales, keyed through chaveInteira by codi_venda and labelled with a
 * number, date, consumer name and net value. The parameterless constructor loads the current
 * company's sales with situ_venda F. The filtered constructor takes the caller's expression and
 * can place an extra entry first. Each constructor owns its context for the length of the query.
 */
using Titanium.Controles;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;
using Titanium;

namespace Ralritor.Utilitarios
{
    public class VendaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public VendaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // The query keeps only sales of Login.EmpresaRegistrada with situ_venda F and
                // projects four columns. It has no ordering.
                var lista =
                   context.ralritor_venda.Where(p =>
                        p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                        p.situ_venda == "F").
                        Select(q => new
                        { q.codi_venda, q.data_venda, q.nome_consumidor, q.valo_liquido }).AsNoTracking().ToList();
                // Example: sale 12 with net value 1234.5 reads '12 de <short date> - <consumer> R$
                // 1,234.50'. The date and the n2 number follow the current culture's formats.
                lista.ForEach(p => ListaItens.Add(new ItemCaixaCombinacao()
                {
                    chaveInteira = p.codi_venda,
                    texto = string.Format("{0} de {1} - {2} R$ {3}", p.codi_venda, p.data_venda.Value.ToShortDateString(), p.nome_consumidor, string.Format("{0:n2}", p.valo_liquido))
                }));
            }
        }

        public VendaItem(Expression<System.Func<ralritor_venda, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var lista =
                    context.ralritor_venda.Where(filtro).Select(q => new
                        { q.codi_venda, q.nume_venda_empresa, q.data_venda, q.nome_consumidor, q.valo_liquido }).AsNoTracking().ToList();
                // Here the label starts with nume_venda_empresa, while the key is still
                // codi_venda.
                lista.ForEach(p => ListaItens.Add(new ItemCaixaCombinacao()
                {
                    chaveInteira = p.codi_venda,
                    texto = string.Format("{0} de {1} - {2} R$ {3}", p.nume_venda_empresa, p.data_venda.Value.ToShortDateString(), p.nome_consumidor, string.Format("{0:n2}", p.valo_liquido))
                }));
            }

            // The extra entry goes to index 0; null or empty text adds nothing.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
}
