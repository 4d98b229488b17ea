using System.Collections.Generic;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Choice list for the product promotion type, keyed by the letter that tipo_promocao stores:
    /// A, F or Q, with the texts that ConversorTipoPromocaoProduto shows for them.
    /// </summary>
    public class TipoPromocaoProdutoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoPromocaoProdutoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao { chaveCaractere = "A", texto = "Agrupamento x em x" },
                new ItemCaixaCombinacao { chaveCaractere = "F", texto = "Forma Pagto/Cliente" },
                new ItemCaixaCombinacao { chaveCaractere = "Q", texto = "Quantidade a partir" }
            };
        }
    }
}
