using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class MarcasFabricantesItem : ListaItemCaixaBase<geral_marca_fabricante, TitaniumEntidades>
    {
        /// <summary>
        /// Null filter and null first item: every brand is listed and no leading item is added.
        /// </summary>
        public MarcasFabricantesItem() : base(null, null)
        {
        }

        /// <summary>
        /// The default "" for primeiroItem is skipped by the base's IsNullOrEmpty check, so no
        /// leading item is added unless text is given.
        /// </summary>
        public MarcasFabricantesItem(Expression<Func<geral_marca_fabricante, bool>> filtro, string primeiroItem = "") : base(filtro, primeiroItem)
        {
        }

        protected override TitaniumEntidades CriarContexto()
        {
            return new TitaniumEntidades(Login.ConexaoStringTitanium);
        }

        protected override IQueryable<geral_marca_fabricante> ObterDbSet(TitaniumEntidades contexto)
        {
            return contexto.geral_marca_fabricante;
        }

        protected override Expression<Func<geral_marca_fabricante, ItemCaixaCombinacao>> ExpressaoProjecao()
        {
            // Cria a expressão manualmente: x => new ItemCaixaCombinacao { chaveNumerica = x.codi_marca_fabricante, texto = x.nome_marca_fabricante }
            var parametro = Expression.Parameter(typeof(geral_marca_fabricante), "x");

            // The parameterless constructor and the property setters are looked up by name;
            // Expression.Bind accepts a property accessor MethodInfo and binds to that property.
            var construtor = typeof(ItemCaixaCombinacao).GetConstructor(new Type[] { });
            var propriedadeChaveNumerica = typeof(ItemCaixaCombinacao).GetMethod("set_chaveNumerica");
            var propriedadeTexto = typeof(ItemCaixaCombinacao).GetMethod("set_texto");

            var bindChaveNumerica = Expression.Bind(
                propriedadeChaveNumerica,
                Expression.Property(parametro, typeof(geral_marca_fabricante).GetMethod("get_codi_marca_fabricante"))
            );

            var bindTexto = Expression.Bind(
                propriedadeTexto,
                Expression.Property(parametro, typeof(geral_marca_fabricante).GetMethod("get_nome_marca_fabricante"))
            );

            var inicializacao = Expression.MemberInit(
                Expression.New(construtor),
                bindChaveNumerica,
                bindTexto
            );

            // The base compiles this lambda and applies it to entities already loaded by ToList,
            // so it runs in memory rather than being translated into the SQL query.
            return Expression.Lambda<Func<geral_marca_fabricante, ItemCaixaCombinacao>>(inicializacao, parametro);
        }
    }
}
