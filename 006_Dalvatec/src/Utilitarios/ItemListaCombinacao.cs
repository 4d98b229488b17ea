/*
 * Builds the item lists that combo boxes bind to, as `Titanium.Controles.ItemCaixaCombinacao`
 * entries, either from Entity Framework tables or from fixed letter-coded values. Each class
 * exposes `ListaItens` and fills it completely in its constructor, so callers build an instance
 * and read the property. The database constructors open a `DalvatecEntidades` context on
 * `Login.ConexaoStringDalvatec`, read one table, sort it, and copy a key and a caption into each
 * entry before the context is disposed. Most classes offer a `Func` filter overload, and several
 * of those can put a caller-supplied leading entry at index 0. The fixed lists use letter keys in
 * `chaveCaractere` and never touch the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using MySql.Data.MySqlClient;
using System.Windows.Controls;
using Titanium;

namespace Dalvatec.Utilitarios
{
    /// <summary>
    /// Lot list: each entry carries `codi_lote_extracao` in `chaveNumerica` and the lot name in
    /// `texto`, sorted by name in every overload.
    /// </summary>
    public class LoteExtracaoItem
    {
        /// <summary>
        /// Created empty at the start of every constructor, so a query with no rows leaves an empty
        /// list rather than null; if the query throws, the constructor throws and no instance is
        /// returned.
        /// </summary>
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public LoteExtracaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            // One short-lived context per constructor. Only copied scalar values (key and name)
            // are kept in the entries, so nothing here depends on the context after the using
            // block disposes it.
            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // `OrderBy` on the `DbSet` composes an `IQueryable`, so the sort runs in SQL and
                // rows are streamed as the loop reads them.
                foreach (dalvatec_lote_extracao lote in entidade.dalvatec_lote_extracao.OrderBy(p => p.nome_lote_extracao))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = lote.codi_lote_extracao,
                            texto = lote.nome_lote_extracao
                        });
                }
            }
        }
        /// <summary>
        /// Lots still open for extraction: the `Where` here is a lambda on `IQueryable`, so unlike
        /// the `Func` overload it is translated to SQL, and an end date of NULL or
        /// `DateTime.MinValue` both count as not ended.
        /// </summary>
        public LoteExtracaoItem(string somenteAtivos)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_lote_extracao lote in entidade.dalvatec_lote_extracao
                        .Where(p => p.data_final_extracao == DateTime.MinValue || p.data_final_extracao == null)
                        .OrderBy(p => p.nome_lote_extracao))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = lote.codi_lote_extracao,
                            texto = lote.nome_lote_extracao
                        });
                }
            }
        }
        public LoteExtracaoItem(Func<dalvatec_lote_extracao, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // The filter is a Func, not an Expression, so Where binds to Enumerable: the whole
                // dalvatec_lote_extracao table is loaded and filtered in memory. The same holds in
                // every constructor here that takes a Func filter.
                var ordenar = entidade.dalvatec_lote_extracao.Where(filtro).OrderBy(p => p.nome_lote_extracao);

                foreach (dalvatec_lote_extracao lote in ordenar)
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = lote.codi_lote_extracao,
                            texto = lote.nome_lote_extracao
                        });
                }

                // The leading entry is added only when the filter kept at least two rows: with 0
                // or 1 lots the list stays as read, so a single lot is shown alone. With 3 lots
                // and a non-empty `primeiroItem` the list ends with 4 entries.
                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    // Inserting at index 0 moves every lot one position down, so lot entries
                    // occupy indexes 1..n when the leading entry is present.
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Extraction-area list: `codi_mato_extracao` as `chaveNumerica`, `nome_mato_extracao` as
    /// `texto`, sorted by name.
    /// </summary>
    public class MatoExtracaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// `p =&gt; true` keeps every row and null skips the leading entry, so this gives the full
        /// table sorted by name through the filter overload.
        /// </summary>
        public MatoExtracaoItem() : this(p => true, null)
        {
        }

        /// <summary>
        /// Same leading-entry rule as the lot list: the extra caption appears only when more than
        /// one area passes the filter.
        /// </summary>
        public MatoExtracaoItem(Func<dalvatec_mato_extracao, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_mato_extracao mato in entidade.dalvatec_mato_extracao.Where(filtro).OrderBy(p => p.nome_mato_extracao))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = mato.codi_mato_extracao,
                            texto = mato.nome_mato_extracao
                        });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Wood species list: `codi_especie_madeira` as `chaveNumerica`, `nome_especie_madeira` as
    /// `texto`, sorted by name; all three constructors end in the filter overload.
    /// </summary>
    public class EspecieMadeiraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        /// <summary>
        /// Delegates with a pass-all predicate and no leading entry, giving every species.
        /// </summary>
        public EspecieMadeiraItem() : this(p => true, null)
        {
        }

        /// <summary>
        /// As in LoteExtracaoItem, the argument only picks this overload: species whose extraction
        /// has not ended (end date NULL or DateTime.MinValue).
        /// </summary>
        public EspecieMadeiraItem(string somenteAtivos)
            : this(p => p.data_final_extracao == DateTime.MinValue || p.data_final_extracao == null, null)
        {
        }

        /// <summary>
        /// Every species constructor ends here, so this is the only place to change how species
        /// entries are built.
        /// </summary>
        public EspecieMadeiraItem(Func<dalvatec_especie_madeira, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_especie_madeira especie in entidade.dalvatec_especie_madeira.Where(filtro).OrderBy(p => p.nome_especie_madeira))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = especie.codi_especie_madeira,
                            texto = especie.nome_especie_madeira
                        });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Sawn-wood list with a single unfiltered constructor: `codi_madeira_serrada` as
    /// `chaveNumerica`, sorted by `nome_madeira_serrada` in SQL.
    /// </summary>
    public class MadeiraSerradaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public MadeiraSerradaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_madeira_serrada madeira in entidade.dalvatec_madeira_serrada.OrderBy(p => p.nome_madeira_serrada))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = madeira.codi_madeira_serrada,
                            texto = madeira.nome_madeira_serrada
                        });
                }
            }
        }
    }

    /// <summary>
    /// Sawn-wood group list with a single unfiltered constructor: `codi_grupo_madeira_serrada` as
    /// `chaveNumerica`, sorted by group name in SQL.
    /// </summary>
    public class GruposMadeiraSerradaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public GruposMadeiraSerradaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_grupo_madeira_serrada grupo in entidade.dalvatec_grupo_madeira_serrada.OrderBy(p => p.nome_grupo_madeira_serrada))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = grupo.codi_grupo_madeira_serrada,
                            texto = grupo.nome_grupo_madeira_serrada
                        });
                }
            }
        }
    }

    /// <summary>
    /// Log-cutter list built from `dalvatec_cortador_tora`. The parameterless and string overloads
    /// sort by code, while the filter overload sorts by name, so the same cutters can appear in a
    /// different order depending on the constructor used.
    /// </summary>
    public class CortadorExtracaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public CortadorExtracaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Sorted by `codi_cortador_tora`, not by name, unlike the other parameterless
                // lists in this file.
                foreach (dalvatec_cortador_tora cortador in entidade.dalvatec_cortador_tora.OrderBy(p => p.codi_cortador_tora))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = cortador.codi_cortador_tora,
                            texto = cortador.nome_cortador_tora
                        });
                }
            }
        }
        /// <summary>
        /// Cutters whose `data_final_atividade` is NULL or `DateTime.MinValue`, filtered in SQL and
        /// still sorted by code.
        /// </summary>
        public CortadorExtracaoItem(string somenteAtivos)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_cortador_tora cortador in entidade.dalvatec_cortador_tora
                        .Where(p => p.data_final_atividade == DateTime.MinValue || p.data_final_atividade == null)
                        .OrderBy(p => p.codi_cortador_tora))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = cortador.codi_cortador_tora,
                            texto = cortador.nome_cortador_tora
                        });
                }
            }
        }
        /// <summary>
        /// Filter overload sorted by `nome_cortador_tora`; the leading entry follows the same
        /// more-than-one-row rule as the other filter overloads.
        /// </summary>
        public CortadorExtracaoItem(Func<dalvatec_cortador_tora, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var ordenar = entidade.dalvatec_cortador_tora.Where(filtro).OrderBy(p => p.nome_cortador_tora);

                foreach (dalvatec_cortador_tora cortador in ordenar)
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = cortador.codi_cortador_tora,
                            texto = cortador.nome_cortador_tora
                        });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Log storage yard list: `codi_patio_estoque_tora` as `chaveNumerica`, sorted by yard name in
    /// both overloads.
    /// </summary>
    public class PatioEstoqueToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public PatioEstoqueToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_patio_estoque_tora patio in entidade.dalvatec_patio_estoque_tora.OrderBy(p => p.nome_patio_estoque_tora))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = patio.codi_patio_estoque_tora,
                            texto = patio.nome_patio_estoque_tora
                        });
                }
            }
        }
        /// <summary>
        /// The filter and sort run in memory over the whole yard table; the optional leading entry
        /// needs at least two yards to be added.
        /// </summary>
        public PatioEstoqueToraItem(Func<dalvatec_patio_estoque_tora, bool> filtro, string primeiroItem = null)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var ordenar = entidade.dalvatec_patio_estoque_tora.Where(filtro).OrderBy(p => p.nome_patio_estoque_tora);

                foreach (dalvatec_patio_estoque_tora patio in ordenar)
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = patio.codi_patio_estoque_tora,
                            texto = patio.nome_patio_estoque_tora
                        });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Sawn-wood storage yard list with a single unfiltered constructor, sorted by yard name in
    /// SQL.
    /// </summary>
    public class PatioEstoqueMadeiraSerradaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public PatioEstoqueMadeiraSerradaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_patio_estoque_madeira_serrada patio in 
                    entidade.dalvatec_patio_estoque_madeira_serrada.OrderBy(p => p.nome_patio_estoque_madeira_serrada))
                {
                    ListaItens.Add(
                        new Titanium.Controles.ItemCaixaCombinacao()
                        {
                            chaveNumerica = patio.codi_patio_estoque_madeira_serrada,
                            texto = patio.nome_patio_estoque_madeira_serrada
                        });
                }
            }
        }
    }

    /// <summary>
    /// Log-load list built from `dalvatec_transporte_tora`. The key goes in `chaveInteira`, not
    /// `chaveNumerica`, so a caller must read that property to get the selected load's code.
    /// Entries are sorted by load code.
    /// </summary>
    public class CargaToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public CargaToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // The list is read fully before building the text, because the caption goes
                // through the dalvatec_mato_extracao and geral_veiculo_maquina navigations while the
                // context is still open.
                List<dalvatec_transporte_tora> lista =
                   entidade.dalvatec_transporte_tora.OrderBy(p => p.codi_transporte_tora).ToList();

                foreach (dalvatec_transporte_tora ot in lista)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveInteira = ot.codi_transporte_tora,
                        texto = string.Format("{0} {1} {2}",
                        ot.codi_transporte_tora,
                        ot.data_transporte_tora.Value.ToShortDateString(),
                        ot.dalvatec_mato_extracao.nome_mato_extracao + " - " + ot.geral_veiculo_maquina.desc_veiculo_maquina)
                    });
                }
            }
        }
        /// <summary>
        /// Loads for an edit screen, where `codigoCargaEdicao` is the load being edited and
        /// `statusCarga` selects which other loads appear.
        /// </summary>
        public CargaToraItem(int codigoCargaEdicao, string statusCarga)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                List<dalvatec_transporte_tora> lista =
                   entidade.dalvatec_transporte_tora
                   .Where(p => p.codi_transporte_tora == codigoCargaEdicao || statusCarga == "T" || p.stat_transporte_tora == statusCarga)
                   .OrderBy(p => p.codi_transporte_tora).ToList();

                foreach (dalvatec_transporte_tora ot in lista)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveInteira = ot.codi_transporte_tora,
                        texto = string.Format("{0} {1} {2}",
                        ot.codi_transporte_tora,
                        ot.data_transporte_tora.Value.ToShortDateString(),
                        ot.dalvatec_mato_extracao.nome_mato_extracao + " - " + ot.geral_veiculo_maquina.desc_veiculo_maquina)
                    });
                }
            }
        }
    }

    /// <summary>
    /// Sawmill production list: `codi_serraria_producao` as `chaveNumerica`, sorted by name.
    /// </summary>
    public class SerrariaProducaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public SerrariaProducaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_serraria_producao serraria in entidade.dalvatec_serraria_producao.OrderBy(p => p.nome_serraria_producao))
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveNumerica = serraria.codi_serraria_producao,
                        texto = serraria.nome_serraria_producao
                    });
                }
            }
        }
        /// <summary>
        /// Here `primeiroItem` has no default, so callers must pass it, possibly null; null or
        /// empty means no leading entry.
        /// </summary>
        public SerrariaProducaoItem(Func<dalvatec_serraria_producao, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // `ToList` reads and sorts every matching row in memory before the entries are
                // built.
                var serraria = entidade.dalvatec_serraria_producao.Where(filtro).OrderBy(p => p.nome_serraria_producao).ToList();

                foreach (dalvatec_serraria_producao serr in serraria)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveNumerica = serr.codi_serraria_producao,
                        texto = serr.nome_serraria_producao
                    });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }

    /// <summary>
    /// Production shift list: `codi_turno_producao` as `chaveNumerica`, sorted by shift name.
    /// </summary>
    public class TurnoProducaoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public TurnoProducaoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                foreach (dalvatec_turno_producao turno in entidade.dalvatec_turno_producao.OrderBy(p => p.nome_turno_producao))
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveNumerica = turno.codi_turno_producao,
                        texto = turno.nome_turno_producao
                    });
                }
            }
        }
        /// <summary>
        /// Same shape as the sawmill filter overload: a required `primeiroItem`, in-memory filter
        /// and sort, and a leading entry only when at least two shifts remain.
        /// </summary>
        public TurnoProducaoItem(Func<dalvatec_turno_producao, bool> filtro , string primeiroItem)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var turno = entidade.dalvatec_turno_producao.Where(filtro).OrderBy(tn => tn.nome_turno_producao).ToList();

                foreach (dalvatec_turno_producao tr in turno)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveNumerica = tr.codi_turno_producao,
                        texto = tr.nome_turno_producao
                    });
                }

                if (!string.IsNullOrEmpty(primeiroItem) && ListaItens.Count > 1)
                {
                    ListaItens.Insert(0, new Titanium.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
                }
            }
        }
    }
    
    /// <summary>
    /// Wholesale order list keyed by `codi_pedido_venda_atacado` in `chaveInteira`, sorted by the
    /// customer's `nome_razao_social` read through `geral_relacionamento`.
    /// </summary>
    public class PedidoVendaAtacadoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public PedidoVendaAtacadoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                List<dalvatec_pedido_venda_atacado> lista =
                   entidade.dalvatec_pedido_venda_atacado.OrderBy(p => p.geral_relacionamento.nome_razao_social).ToList();

                foreach (dalvatec_pedido_venda_atacado ped in lista)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveInteira = ped.codi_pedido_venda_atacado,
                        texto = string.Format("{0} - Ped. No. {1} de {2}",
                        ped.geral_relacionamento.nome_razao_social,
                        ped.nume_pedido_venda,
                        ped.data_pedido_venda.Value.ToShortDateString())
                    });
                }
            }
        }
        /// <summary>
        /// With a `Func` filter, both the filter and the sort by customer name run in memory. The
        /// sort reads `geral_relacionamento` for each order while the context is still open.
        /// </summary>
        public PedidoVendaAtacadoItem(Func<dalvatec_pedido_venda_atacado, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                List<dalvatec_pedido_venda_atacado> lista =
                   entidade.dalvatec_pedido_venda_atacado.Where(filtro).OrderBy(p => p.geral_relacionamento.nome_razao_social).ToList();

                foreach (dalvatec_pedido_venda_atacado ped in lista)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveInteira = ped.codi_pedido_venda_atacado,
                        texto = string.Format("{0} - Ped. No. {1} de {2}",
                        ped.geral_relacionamento.nome_razao_social,
                        ped.nume_pedido_venda,
                        ped.data_pedido_venda.Value.ToShortDateString())
                    });
                }
            }
        }
    }

    /// <summary>
    /// Retail sale list from `ralritor_venda`: `codi_venda` in `chaveInteira`, sorted by sale code
    /// in SQL.
    /// </summary>
    public class VendaVarejoItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public VendaVarejoItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();

            using (DalvatecEntidades entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                List<ralritor_venda> lista =
                    entidade.ralritor_venda
                       .AsNoTracking()
                       .OrderBy(p => p.codi_venda)
                       .ToList();

                foreach (ralritor_venda ot in lista)
                {
                    ListaItens.Add(
                    new Titanium.Controles.ItemCaixaCombinacao()
                    {
                        chaveInteira = ot.codi_venda,
                        texto = string.Format("{0} de {1} - {2}",
                        ot.codi_venda,
                        ot.data_venda.Value.ToShortDateString(),
                        ot.geral_relacionamento?.nome_razao_social)
                    });
                }
            }
        }
    }

    /// <summary>
    /// Fixed log status list with no database access: keys M, N, P, B in `chaveCaractere`. Callers
    /// compare the selected `chaveCaractere`, not the text.
    /// </summary>
    public class StatusToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public StatusToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            // "NO MATO " and "BAIXADA " carry a trailing space, so all four captions are eight
            // characters long.
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "M", texto = "NO MATO " });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "N", texto = "TRÂNSITO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "P", texto = "NO PÁTIO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BAIXADA " });
        }
    }

    /// <summary>
    /// Fixed log origin list: "E" and "C" in `chaveCaractere`; "COMPRA  " is padded with two spaces
    /// to eight characters.
    /// </summary>
    public class OrigemToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public OrigemToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "E", texto = "EXTRAÇÃO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "C", texto = "COMPRA  " });
        }
    }

    /// <summary>
    /// Fixed log write-off type list: "S" and "O" keys; "OUTRAS  " is padded to eight characters,
    /// like "SERRAGEM".
    /// </summary>
    public class TipoBaixaToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoBaixaToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "S", texto = "SERRAGEM" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "O", texto = "OUTRAS  " });
        }
    }

    /// <summary>
    /// Fixed transport status list with the "N" and "P" entries and captions of `StatusToraItem`.
    /// "T", used by `CargaToraItem` to mean any status, is not one of its keys.
    /// </summary>
    public class StatusTransporteToraItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public StatusTransporteToraItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "N", texto = "TRÂNSITO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "P", texto = "NO PÁTIO" });
        }
    }

    /// <summary>
    /// Fixed sales-order status list: "P", "C" and "E" keys. These captions are not padded, and
    /// "CARREGANDO" is ten characters long.
    /// </summary>
    public class StatusPedidoVendaItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public StatusPedidoVendaItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "P", texto = "PENDENTE" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CARREGANDO" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "E", texto = "EMBARCADO" });
        }
    }

    /// <summary>
    /// Fixed freight charging basis list: "M" shows "m³" and "T" shows "TONELADA", with the letter
    /// in `chaveCaractere`.
    /// </summary>
    public class TipoCobrancaFreteItem
    {
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoCobrancaFreteItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>();
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "M", texto = "m³" });
            ListaItens.Add(new Titanium.Controles.ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TONELADA" });
        }
    }
}
