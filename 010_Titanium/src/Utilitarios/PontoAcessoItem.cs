/*
 * Loads sistema_ponto_de_acesso rows into combo-box items keyed by codi_ponto_de_acesso, labelled
 * and sorted by nome_ponto_de_acesso. A second constructor filters the rows and can add a
 * placeholder first.
 */
using System.Data.Entity;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class PontoAcessoItem
    {
        /// <summary>
        /// Backing field for ListaItens. The default constructor fills it directly, while the
        /// filtered constructor goes through the property, with the same result.
        /// </summary>
        private System.Collections.Generic.List<ItemCaixaCombinacao> _ListaItens;
        public System.Collections.Generic.List<ItemCaixaCombinacao> ListaItens
        {
            get { return _ListaItens; }
            set { _ListaItens = value; }
        }

        public PontoAcessoItem()
        {
            _ListaItens = new System.Collections.Generic.List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var lista = dbc.sistema_ponto_de_acesso.AsNoTracking().OrderBy(p => p.nome_ponto_de_acesso).ToList();
                foreach (var item in lista) _ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_ponto_de_acesso, texto = item.nome_ponto_de_acesso });
            }
        }

        /// <summary>
        /// Here filtro is an Expression and not a Func, so Entity Framework can translate it into
        /// SQL.
        /// </summary>
        public PontoAcessoItem(System.Linq.Expressions.Expression<System.Func<sistema_ponto_de_acesso, bool>> filtro, string primeiroItem)
        {
            ListaItens = new System.Collections.Generic.List<ItemCaixaCombinacao>();
            using (var dbc = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Filtering and ordering both run in the database, so only matching rows are
                // fetched.
                var lista = dbc.sistema_ponto_de_acesso.AsNoTracking().Where(filtro).OrderBy(p => p.nome_ponto_de_acesso).ToList();
                foreach (var item in lista)
                {
                    var texto = item.nome_ponto_de_acesso;
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = item.codi_ponto_de_acesso, texto = texto });
                }
            }
            // After the context closes, a keyless placeholder is inserted at index 0 if
            // primeiroItem is not null or empty.
            if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao { texto = primeiroItem });
        }
    }
}
