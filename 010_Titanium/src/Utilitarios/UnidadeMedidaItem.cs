/*
 * Supplies combo box items for geral_unidade_medida through the shared base class, which opens the
 * context, loads the filtered rows without tracking, runs the compiled projection in memory and
 * sorts by text. The projection is an expression tree. It sets chaveNumerica from
 * codi_unidade_medida through Convert.ToInt16(short) and sets texto to unid_medida, a hyphen and
 * desc_unidade_medida joined with string.Concat.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class UnidadeMedidaItem : ListaItemCaixaBase<geral_unidade_medida, TitaniumEntidades>
    {
        /// <summary>
        /// No filter and a null first item, so every unit is listed with no leading entry.
        /// </summary>
        public UnidadeMedidaItem() : base(null, null)
        {
        }

        /// <summary>
        /// Unlike the other constructors primeiroItem has no default; null or empty text adds no
        /// leading item.
        /// </summary>
        public UnidadeMedidaItem(Expression<Func<geral_unidade_medida, bool>> filtro, string primeiroItem) : base(filtro, primeiroItem)
        {
        }

        protected override TitaniumEntidades CriarContexto()
        {
            return new TitaniumEntidades(Login.ConexaoStringTitanium);
        }

        protected override IQueryable<geral_unidade_medida> ObterDbSet(TitaniumEntidades contexto)
        {
            return contexto.geral_unidade_medida;
        }

        protected override Expression<Func<geral_unidade_medida, ItemCaixaCombinacao>> ExpressaoProjecao()
        {
            var parametro = Expression.Parameter(typeof(geral_unidade_medida), "x");

            // Converte short para short usando Convert.ToInt16
            var convertMethod = typeof(Convert).GetMethod("ToInt16", new Type[] { typeof(short) });
            var codigoProperty = typeof(geral_unidade_medida).GetMethod("get_codi_unidade_medida");
            var chaveNumericaSetter = typeof(ItemCaixaCombinacao).GetMethod("set_chaveNumerica");
            // Expression.Call requires the property's type to match the short parameter of the
            // selected ToInt16 overload; otherwise building the tree throws ArgumentException.
            var chaveNumericaValue = Expression.Call(null, convertMethod, Expression.Property(parametro, codigoProperty));

            var unidMedidaProperty = typeof(geral_unidade_medida).GetMethod("get_unid_medida");
            var descrUnidMedidaProperty = typeof(geral_unidade_medida).GetMethod("get_desc_unidade_medida");
            var textoSetter = typeof(ItemCaixaCombinacao).GetMethod("set_texto");

            // Concatena unid_medida + "-" + desc_unidade_medida
            var concat1 = Expression.Add(
                Expression.Add(
                    Expression.Property(parametro, unidMedidaProperty),
                    Expression.Constant("-"),
                    typeof(string).GetMethod("Concat", new Type[] { typeof(string), typeof(string) })
                ),
                Expression.Property(parametro, descrUnidMedidaProperty),
                typeof(string).GetMethod("Concat", new Type[] { typeof(string), typeof(string) })
            );

            var construtor = typeof(ItemCaixaCombinacao).GetConstructor(new Type[] { });

            // Example: unid_medida "KG" and desc_unidade_medida "Quilograma" give "KG-Quilograma";
            // string.Concat treats a null part as empty, so a null description gives "KG-".
            var inicializacao = Expression.MemberInit(
                Expression.New(construtor),
                Expression.Bind(chaveNumericaSetter, chaveNumericaValue),
                Expression.Bind(textoSetter, concat1)
            );

            // The lambda takes the same parameter object used in every Property access, which is
            // required for the tree to compile.
            return Expression.Lambda<Func<geral_unidade_medida, ItemCaixaCombinacao>>(inicializacao, parametro);
        }
    }
}
