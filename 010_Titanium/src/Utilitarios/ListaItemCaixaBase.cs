using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Base genérica para criação de classes de lista de itens para ComboBox
    /// </summary>
    /// <typeparam name="TEntidade">Tipo da entidade do Entity Framework</typeparam>
    /// <typeparam name="TContexto">Tipo do contexto do banco de dados</typeparam>
    public abstract class ListaItemCaixaBase<TEntidade, TContexto>
        where TEntidade : class
        where TContexto : IDisposable
    {
        #region Propriedades

        private List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get => _listaItens;
            protected set => _listaItens = value;
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Construtor que retorna todos os registros ordenados pelo texto do item
        /// </summary>
        protected ListaItemCaixaBase() : this(null, null)
        {
        }

        /// <summary>
        /// Construtor que retorna registros filtrados e ordenados pelo texto do item.
        /// </summary>
        /// <param name="filtro">Expressão Lambda contendo o filtro da consulta</param>
        /// <param name="primeiroItem">Texto do primeiro item a ser adicionado</param>
        protected ListaItemCaixaBase(Expression<Func<TEntidade, bool>> filtro, string primeiroItem)
        {
            // The context is disposed when the constructor ends. The list is fully materialized
            // inside the block, so nothing is read after disposal.
            using (var contexto = CriarContexto())
            {
                try
                {
                    // Entities are only read to build items, so change tracking is skipped.
                    var query = ObterDbSet(contexto).AsNoTracking();

                    // The filter is an expression and is sent to the database as part of the
                    // query.
                    if (filtro != null) query = query.Where(filtro);

                    // Rows are loaded first. The projection is compiled and run in memory, so it
                    // is never translated to SQL.
                    var entidades = query.ToList();
                    var lista = entidades.Select(ExpressaoProjecao().Compile());
                    // Sorting is done in memory on texto with the default, culture-sensitive
                    // string comparison.
                    var listaFinal = lista.OrderBy(item => item.texto).ToList();

                    ListaItens = listaFinal;

                    // The optional first item has key 0 and is inserted after sorting, so it
                    // always stays on top.
                    if (!string.IsNullOrEmpty(primeiroItem)) ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));
                }
                catch (Exception ex)
                {
                    // Failures inside the query leave an empty list rather than null. An exception
                    // from CriarContexto is outside this try and is not caught here.
                    ExcecaoValrazo.mostrarMensagem(null, null, ex, false);
                    ListaItens = new List<ItemCaixaCombinacao>();
                }
            }
        }

        #endregion

        #region Métodos Abstratos

        /// <summary>
        /// Cria instância do contexto do banco de dados
        /// </summary>
        protected abstract TContexto CriarContexto();

        /// <summary>
        /// Obtém o DbSet da entidade no contexto
        /// </summary>
        protected abstract IQueryable<TEntidade> ObterDbSet(TContexto contexto);

        /// <summary>
        /// Cria a expressão de projeção que converte a entidade em ItemCaixaCombinacao
        /// </summary>
        protected abstract Expression<Func<TEntidade, ItemCaixaCombinacao>> ExpressaoProjecao();

        #endregion
    }
}
