/*
 * Registers, on construction, a deletion check that reports each table or tab item still using the
 * product being deleted. The lambda added to GerenciadorExclusao.RegrasExclusao returns empty text
 * for other objects or unused products, and otherwise one message per matching item naming its
 * table identifier.
 */
using Gourmet;
using System;
using System.Linq;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Windows.Controls;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Without a Gourmet connection string, no rule is added.
            if (String.IsNullOrEmpty(Login.ConexaoStringGourmet)) return;

            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is ralritor_produto)) return "";

                var produto = (itemAVerificar as ralritor_produto);
                string resultado = "";

                var consultaItens = (from p in new GourmetEntidades(Login.ConexaoStringGourmet).gourmet_mesa_controle_item
                                     where p.codi_produto == produto.codi_produto
                                     select p).ToList();

                foreach (var itemProduto in consultaItens)
                {
                    // A new context is opened per item, and First throws if the item's table row
                    // is missing. Messages are joined with no separator.
                    string numMesa = (from p in new GourmetEntidades(Login.ConexaoStringGourmet).gourmet_mesa_controle
                                      where p.codi_mesa_controle == itemProduto.codi_mesa_controle
                                      select p).First().iden_mesa_controle;
                    resultado += "PRODUTO usado no  Consumo de Mesa/Comanda " + numMesa;
                }

                return resultado;
            });
        }
    }
}
