/*
 * Builds the items for a colored group combo box. It opens its own context from the login
 * connection string, reads every contact group ordered by name, and turns each group's hex color
 * text into a `Brush`. Any exception ends the loading and leaves `ListaItens` holding the groups
 * added so far, or none.
 */
using Titanium;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium.Controles;

namespace Titanium.Cadastro.Agenda
{
    public class GrupoContatoItem
    {
        public List<ItemCorCaixaCombinacao> ListaItens { get; set; }

        public GrupoContatoItem()
        {
            try
            {
                this.ListaItens = new List<ItemCorCaixaCombinacao>();
                var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
                // The query is deferred and runs against the database only when the `foreach`
                // enumerates it.
                var qtd = contexto.geral_contato_grupo.OrderBy(p => p.nome_contato_grupo);

                foreach (var grupo in qtd)
                {
                    // `BrushConverter` throws on a color string it cannot parse, which stops the
                    // loop through the `catch`.
                    this.ListaItens.Add(new ItemCorCaixaCombinacao()
                    {
                        chaveNumerica = grupo.codi_contato_grupo,
                        nomeGrupo = grupo.nome_contato_grupo,
                        corGrupo = new BrushConverter().ConvertFromString(grupo.hexa_cor_grupo) as Brush
                    });
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// One combo entry: the group's numeric key, its name and the brush made from its color.
    /// </summary>
    public class ItemCorCaixaCombinacao
    {
        public short chaveNumerica { get; set; }
        public string nomeGrupo { get; set; }
        public Brush corGrupo { get; set; }
    }
}
