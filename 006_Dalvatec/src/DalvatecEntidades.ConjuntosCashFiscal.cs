/*
 * Gives the Entity Framework ObjectContext named DalvatecEntidades one typed ObjectSet property
 * per entity set, covering sets whose names start with cash_, contacerta_, farms_ and fiscal_.
 * Every property uses the same lazy pattern. The getter returns its backing field if that field
 * already holds a set. Otherwise it calls CreateObjectSet with the entity set name, stores the
 * result in the field and returns it. The cached sets belong to one context instance. No database
 * work happens in these getters; queries run only when a returned set is enumerated or a query
 * built on it executes.
 */
using MySql.Data.MySqlClient;
using System.Data.Objects;

namespace Dalvatec
{
    public partial class DalvatecEntidades : ObjectContext
    {

        /// <summary>
        /// On the first get the backing field is null, so the ?? branch creates the set and assigns
        /// it. Every later get on the same context skips creation and returns that same instance.
        /// </summary>
        public ObjectSet<cash_conta_corrente_transferencia> cash_conta_corrente_transferencia
        {
            // The string passed to CreateObjectSet must name an entity set in the context's
            // default container, and that set must hold the generic entity type. If either is
            // wrong, the first access throws, and because the assignment never completes, nothing
            // is cached.
            get { return _cash_conta_corrente_transferencia  ?? (_cash_conta_corrente_transferencia = CreateObjectSet<cash_conta_corrente_transferencia>("cash_conta_corrente_transferencia")); }
        }


        /// <summary>
        /// The returned set is bound to this context. Entities read through it are tracked by this
        /// context's ObjectStateManager, so they should not be passed to another DalvatecEntidades
        /// instance without detaching them first.
        /// </summary>
        public ObjectSet<cash_conta_operacional> cash_conta_operacional
        {
            // Renaming the property does not change which set is loaded, because only the string
            // argument and the type parameter decide that. The property name, the string and the
            // type must change together.
            get { return _cash_conta_operacional  ?? (_cash_conta_operacional = CreateObjectSet<cash_conta_operacional>("cash_conta_operacional")); }
        }


        /// <summary>
        /// To insert a row, call AddObject on this set and then SaveChanges on the context.
        /// AddObject alone only marks the entity as Added in memory.
        /// </summary>
        public ObjectSet<cash_conta_pagar> cash_conta_pagar
        {
            // Worked trace: var ctx = new DalvatecEntidades(); a = ctx.cash_conta_pagar finds the
            // field null and creates set S. b = ctx.cash_conta_pagar finds S and returns it, so
            // ReferenceEquals(a, b) is true.
            get { return _cash_conta_pagar  ?? (_cash_conta_pagar = CreateObjectSet<cash_conta_pagar>("cash_conta_pagar")); }
        }


        /// <summary>
        /// The getter never returns null, because it returns either a field that is already
        /// non-null or the set that CreateObjectSet has just built.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento> cash_conta_pagar_agrupamento
        {
            // The cache holds only the set object, not any data. Each enumeration of a query on it
            // sends a new query to the database.
            get { return _cash_conta_pagar_agrupamento  ?? (_cash_conta_pagar_agrupamento = CreateObjectSet<cash_conta_pagar_agrupamento>("cash_conta_pagar_agrupamento")); }
        }


        /// <summary>
        /// With the default MergeOption.AppendOnly, a row already tracked by this context keeps its
        /// in-memory values when it is queried again through this set. It is not overwritten with
        /// database values.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento_item> cash_conta_pagar_agrupamento_item
        {
            get { return _cash_conta_pagar_agrupamento_item  ?? (_cash_conta_pagar_agrupamento_item = CreateObjectSet<cash_conta_pagar_agrupamento_item>("cash_conta_pagar_agrupamento_item")); }
        }


        /// <summary>
        /// Each DalvatecEntidades instance has its own backing fields, so two contexts build
        /// separate sets and track entities independently of each other.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento_pagamento> cash_conta_pagar_agrupamento_pagamento
        {
            get { return _cash_conta_pagar_agrupamento_pagamento  ?? (_cash_conta_pagar_agrupamento_pagamento = CreateObjectSet<cash_conta_pagar_agrupamento_pagamento>("cash_conta_pagar_agrupamento_pagamento")); }
        }


        /// <summary>
        /// LINQ operators applied to this set return IQueryable results. Where, OrderBy and Select
        /// are translated into a single SQL statement when enumerated, rather than being filtered
        /// in memory.
        /// </summary>
        public ObjectSet<cash_conta_pagar_dedu_acres> cash_conta_pagar_dedu_acres
        {
            get { return _cash_conta_pagar_dedu_acres  ?? (_cash_conta_pagar_dedu_acres = CreateObjectSet<cash_conta_pagar_dedu_acres>("cash_conta_pagar_dedu_acres")); }
        }


        /// <summary>
        /// To remove a row, call DeleteObject on this set with a tracked entity. The database row
        /// is deleted only when SaveChanges runs on the owning context.
        /// </summary>
        public ObjectSet<cash_conta_pagar_pagamento> cash_conta_pagar_pagamento
        {
            get { return _cash_conta_pagar_pagamento  ?? (_cash_conta_pagar_pagamento = CreateObjectSet<cash_conta_pagar_pagamento>("cash_conta_pagar_pagamento")); }
        }


        /// <summary>
        /// Attach on this set adds an existing entity in the Unchanged state. The entity's key must
        /// be set, and attaching a second object with the same key as one already tracked throws.
        /// </summary>
        public ObjectSet<cash_conta_pagar_provisao> cash_conta_pagar_provisao
        {
            get { return _cash_conta_pagar_provisao  ?? (_cash_conta_pagar_provisao = CreateObjectSet<cash_conta_pagar_provisao>("cash_conta_pagar_provisao")); }
        }


        /// <summary>
        /// The set is built lazily, so a context that never reads this property never creates it.
        /// Constructing the context does not touch any of these sets.
        /// </summary>
        public ObjectSet<cash_conta_pagar_provisao_rateio> cash_conta_pagar_provisao_rateio
        {
            get { return _cash_conta_pagar_provisao_rateio  ?? (_cash_conta_pagar_provisao_rateio = CreateObjectSet<cash_conta_pagar_provisao_rateio>("cash_conta_pagar_provisao_rateio")); }
        }


        /// <summary>
        /// Related entities can be loaded eagerly by calling Include with a navigation property
        /// path on this set's query. Otherwise they load on access only if lazy loading is enabled
        /// on the context.
        /// </summary>
        public ObjectSet<cash_conta_pagar_rateio> cash_conta_pagar_rateio
        {
            get { return _cash_conta_pagar_rateio  ?? (_cash_conta_pagar_rateio = CreateObjectSet<cash_conta_pagar_rateio>("cash_conta_pagar_rateio")); }
        }


        /// <summary>
        /// After the context is disposed, the cached set stays in the field, but any query through
        /// it throws ObjectDisposedException. The set does not outlive the context that created it.
        /// </summary>
        public ObjectSet<cash_conta_receber> cash_conta_receber
        {
            get { return _cash_conta_receber  ?? (_cash_conta_receber = CreateObjectSet<cash_conta_receber>("cash_conta_receber")); }
        }


        /// <summary>
        /// The entity set name is used as given, with no prefix. CreateObjectSet resolves it
        /// against the context's DefaultContainerName.
        /// </summary>
        public ObjectSet<cash_conta_receber_arquivo> cash_conta_receber_arquivo
        {
            get { return _cash_conta_receber_arquivo  ?? (_cash_conta_receber_arquivo = CreateObjectSet<cash_conta_receber_arquivo>("cash_conta_receber_arquivo")); }
        }


        /// <summary>
        /// Like every property here, the getter holds no lock around the null check and the
        /// assignment.
        /// </summary>
        public ObjectSet<cash_conta_receber_dedu_acres> cash_conta_receber_dedu_acres
        {
            get { return _cash_conta_receber_dedu_acres  ?? (_cash_conta_receber_dedu_acres = CreateObjectSet<cash_conta_receber_dedu_acres>("cash_conta_receber_dedu_acres")); }
        }


        /// <summary>
        /// Changes made to entities obtained here are detected when SaveChanges runs on the
        /// context. This set has no save method of its own.
        /// </summary>
        public ObjectSet<cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get { return _cash_conta_receber_rateio  ?? (_cash_conta_receber_rateio = CreateObjectSet<cash_conta_receber_rateio>("cash_conta_receber_rateio")); }
        }


        /// <summary>
        /// Because the getter caches, code that holds the returned set in a local variable sees the
        /// same object that later property reads return.
        /// </summary>
        public ObjectSet<cash_conta_receber_rateio_arquivo> cash_conta_receber_rateio_arquivo
        {
            get { return _cash_conta_receber_rateio_arquivo  ?? (_cash_conta_receber_rateio_arquivo = CreateObjectSet<cash_conta_receber_rateio_arquivo>("cash_conta_receber_rateio_arquivo")); }
        }


        /// <summary>
        /// Calling ToList on a query from this set materializes every matching row at once. With no
        /// filter, it reads the whole table behind the entity set.
        /// </summary>
        public ObjectSet<cash_conta_receber_recebimento> cash_conta_receber_recebimento
        {
            get { return _cash_conta_receber_recebimento  ?? (_cash_conta_receber_recebimento = CreateObjectSet<cash_conta_receber_recebimento>("cash_conta_receber_recebimento")); }
        }


        /// <summary>
        /// The type parameter fixes the element type, so queries on this set yield only
        /// cash_conta_receber_recebimento_arquivo objects or their derived types.
        /// </summary>
        public ObjectSet<cash_conta_receber_recebimento_arquivo> cash_conta_receber_recebimento_arquivo
        {
            get { return _cash_conta_receber_recebimento_arquivo  ?? (_cash_conta_receber_recebimento_arquivo = CreateObjectSet<cash_conta_receber_recebimento_arquivo>("cash_conta_receber_recebimento_arquivo")); }
        }


        /// <summary>
        /// An entity that is added but not yet saved does not appear in query results from this set
        /// until SaveChanges runs. Those results come from the database, not from the
        /// ObjectStateManager.
        /// </summary>
        public ObjectSet<cash_evento_folha_pagamento> cash_evento_folha_pagamento
        {
            get { return _cash_evento_folha_pagamento  ?? (_cash_evento_folha_pagamento = CreateObjectSet<cash_evento_folha_pagamento>("cash_evento_folha_pagamento")); }
        }


        /// <summary>
        /// The null check compares only the backing field. Once the field is assigned, later
        /// property reads never call CreateObjectSet again for this context.
        /// </summary>
        public ObjectSet<cash_folha_adiantamento> cash_folha_adiantamento
        {
            get { return _cash_folha_adiantamento  ?? (_cash_folha_adiantamento = CreateObjectSet<cash_folha_adiantamento>("cash_folha_adiantamento")); }
        }


        /// <summary>
        /// Detach on this set stops tracking an entity. Later changes to that object are ignored by
        /// SaveChanges unless it is attached again.
        /// </summary>
        public ObjectSet<cash_folha_decimo_terceiro> cash_folha_decimo_terceiro
        {
            get { return _cash_folha_decimo_terceiro  ?? (_cash_folha_decimo_terceiro = CreateObjectSet<cash_folha_decimo_terceiro>("cash_folha_decimo_terceiro")); }
        }


        /// <summary>
        /// The string argument and the property name are identical here, as they are for every set
        /// in this class, so the entity set name can be read directly from the property.
        /// </summary>
        public ObjectSet<cash_folha_pagamento> cash_folha_pagamento
        {
            get { return _cash_folha_pagamento  ?? (_cash_folha_pagamento = CreateObjectSet<cash_folha_pagamento>("cash_folha_pagamento")); }
        }


        /// <summary>
        /// Queries on this set are composed with the context's connection, which opens when a query
        /// executes and not when the set is created.
        /// </summary>
        public ObjectSet<cash_folha_pagamento_periodo> cash_folha_pagamento_periodo
        {
            get { return _cash_folha_pagamento_periodo  ?? (_cash_folha_pagamento_periodo = CreateObjectSet<cash_folha_pagamento_periodo>("cash_folha_pagamento_periodo")); }
        }


        /// <summary>
        /// An entity added through this set can later be found by key with the context's
        /// GetObjectByKey, because both use the same entity set name.
        /// </summary>
        public ObjectSet<cash_instituicao_financeira> cash_instituicao_financeira
        {
            get { return _cash_instituicao_financeira  ?? (_cash_instituicao_financeira = CreateObjectSet<cash_instituicao_financeira>("cash_instituicao_financeira")); }
        }


        /// <summary>
        /// A failed SaveChanges leaves tracked entities from this set in their modified states. The
        /// caller decides whether to retry the save or discard the context.
        /// </summary>
        public ObjectSet<cash_meio_pagamento> cash_meio_pagamento
        {
            get { return _cash_meio_pagamento  ?? (_cash_meio_pagamento = CreateObjectSet<cash_meio_pagamento>("cash_meio_pagamento")); }
        }


        /// <summary>
        /// The first read of any property may also load the context's metadata if it has not been
        /// loaded yet. Later reads skip that work, because the field is already set.
        /// </summary>
        public ObjectSet<cash_meio_pagamento_item> cash_meio_pagamento_item
        {
            get { return _cash_meio_pagamento_item  ?? (_cash_meio_pagamento_item = CreateObjectSet<cash_meio_pagamento_item>("cash_meio_pagamento_item")); }
        }

        /// <summary>
        /// Queries on this set can be made with MergeOption.NoTracking through the set's query
        /// options. Entities returned that way are not tracked and are not saved by SaveChanges.
        /// </summary>
        public ObjectSet<cash_vale_haver> cash_vale_haver
        {
            get { return _cash_vale_haver  ?? (_cash_vale_haver = CreateObjectSet<cash_vale_haver>("cash_vale_haver")); }
        }


        /// <summary>
        /// This contacerta_ set follows the same lazy rule as the cash_ sets. The entity set name
        /// string alone decides which set is bound.
        /// </summary>
        public ObjectSet<contacerta_controle_importacao> contacerta_controle_importacao
        {
            get { return _contacerta_controle_importacao  ?? (_contacerta_controle_importacao = CreateObjectSet<contacerta_controle_importacao>("contacerta_controle_importacao")); }
        }


        /// <summary>
        /// Passing an entity from this set to AddObject on a different set throws, because an
        /// entity type must belong to the entity set it is added to.
        /// </summary>
        public ObjectSet<contacerta_filial_contabil> contacerta_filial_contabil
        {
            get { return _contacerta_filial_contabil  ?? (_contacerta_filial_contabil = CreateObjectSet<contacerta_filial_contabil>("contacerta_filial_contabil")); }
        }


        /// <summary>
        /// Filtering before enumeration keeps the work in SQL. For example,
        /// contacerta_lancamento.Where(x =&gt; ...) sends one query with a WHERE clause.
        /// </summary>
        public ObjectSet<contacerta_lancamento> contacerta_lancamento
        {
            get { return _contacerta_lancamento  ?? (_contacerta_lancamento = CreateObjectSet<contacerta_lancamento>("contacerta_lancamento")); }
        }


        /// <summary>
        /// The getter does not copy or wrap the set. Callers receive the set object itself, and it
        /// is stored in the field.
        /// </summary>
        public ObjectSet<contacerta_plano_de_contas> contacerta_plano_de_contas
        {
            get { return _contacerta_plano_de_contas  ?? (_contacerta_plano_de_contas = CreateObjectSet<contacerta_plano_de_contas>("contacerta_plano_de_contas")); }
        }


        /// <summary>
        /// Count and Any on this set run as SQL aggregate or existence queries. They do not load
        /// the entities into memory.
        /// </summary>
        public ObjectSet<contacerta_saldo_conta> contacerta_saldo_conta
        {
            get { return _contacerta_saldo_conta  ?? (_contacerta_saldo_conta = CreateObjectSet<contacerta_saldo_conta>("contacerta_saldo_conta")); }
        }


        /// <summary>
        /// Keeping the property name identical to the entity set name keeps string-based lookups
        /// consistent with the typed properties, for example ObjectContext.CreateQuery with
        /// "[DalvatecEntidades].farms_aplicacao_aerea".
        /// </summary>
        public ObjectSet<farms_aplicacao_aerea> farms_aplicacao_aerea
        {
            // On the first access the field is null, CreateObjectSet builds the set for
            // farms_aplicacao_aerea, and the field keeps it for every later read on this context.
            get { return _farms_aplicacao_aerea  ?? (_farms_aplicacao_aerea = CreateObjectSet<farms_aplicacao_aerea>("farms_aplicacao_aerea")); }
        }


        public ObjectSet<farms_armazem_externo> farms_armazem_externo
        {
            get { return _farms_armazem_externo  ?? (_farms_armazem_externo = CreateObjectSet<farms_armazem_externo>("farms_armazem_externo")); }
        }


        public ObjectSet<farms_armazem_proprio> farms_armazem_proprio
        {
            get { return _farms_armazem_proprio  ?? (_farms_armazem_proprio = CreateObjectSet<farms_armazem_proprio>("farms_armazem_proprio")); }
        }


        public ObjectSet<farms_boletim_analise> farms_boletim_analise
        {
            // A header and its item set, such as farms_boletim_analise and
            // farms_boletim_analise_item here, are separate ObjectSets. Saving one does not
            // require reading the other's property first.
            get { return _farms_boletim_analise  ?? (_farms_boletim_analise = CreateObjectSet<farms_boletim_analise>("farms_boletim_analise")); }
        }


        public ObjectSet<farms_boletim_analise_item> farms_boletim_analise_item
        {
            get { return _farms_boletim_analise_item  ?? (_farms_boletim_analise_item = CreateObjectSet<farms_boletim_analise_item>("farms_boletim_analise_item")); }
        }


        public ObjectSet<farms_categoria_semente> farms_categoria_semente
        {
            get { return _farms_categoria_semente  ?? (_farms_categoria_semente = CreateObjectSet<farms_categoria_semente>("farms_categoria_semente")); }
        }


        public ObjectSet<farms_colheita_cooperado> farms_colheita_cooperado
        {
            get { return _farms_colheita_cooperado  ?? (_farms_colheita_cooperado = CreateObjectSet<farms_colheita_cooperado>("farms_colheita_cooperado")); }
        }


        public ObjectSet<farms_colheita_cooperado_colheitadeira_item> farms_colheita_cooperado_colheitadeira_item
        {
            // Long type names are repeated three times in each getter: the field, the generic
            // argument and the string. All three must stay in step when the entity is renamed.
            get { return _farms_colheita_cooperado_colheitadeira_item  ?? (_farms_colheita_cooperado_colheitadeira_item = CreateObjectSet<farms_colheita_cooperado_colheitadeira_item>("farms_colheita_cooperado_colheitadeira_item")); }
        }


        public ObjectSet<farms_colheita_propria> farms_colheita_propria
        {
            get { return _farms_colheita_propria  ?? (_farms_colheita_propria = CreateObjectSet<farms_colheita_propria>("farms_colheita_propria")); }
        }


        public ObjectSet<farms_colheita_propria_colheitadeira_item> farms_colheita_propria_colheitadeira_item
        {
            get { return _farms_colheita_propria_colheitadeira_item  ?? (_farms_colheita_propria_colheitadeira_item = CreateObjectSet<farms_colheita_propria_colheitadeira_item>("farms_colheita_propria_colheitadeira_item")); }
        }


        public ObjectSet<farms_cooperado> farms_cooperado
        {
            get { return _farms_cooperado  ?? (_farms_cooperado = CreateObjectSet<farms_cooperado>("farms_cooperado")); }
        }


        public ObjectSet<farms_embarque_grao_comercial> farms_embarque_grao_comercial
        {
            get { return _farms_embarque_grao_comercial  ?? (_farms_embarque_grao_comercial = CreateObjectSet<farms_embarque_grao_comercial>("farms_embarque_grao_comercial")); }
        }


        public ObjectSet<farms_embarque_semente> farms_embarque_semente
        {
            get { return _farms_embarque_semente  ?? (_farms_embarque_semente = CreateObjectSet<farms_embarque_semente>("farms_embarque_semente")); }
        }


        public ObjectSet<farms_embarque_semente_item> farms_embarque_semente_item
        {
            get { return _farms_embarque_semente_item  ?? (_farms_embarque_semente_item = CreateObjectSet<farms_embarque_semente_item>("farms_embarque_semente_item")); }
        }


        public ObjectSet<farms_especie> farms_especie
        {
            get { return _farms_especie  ?? (_farms_especie = CreateObjectSet<farms_especie>("farms_especie")); }
        }


        public ObjectSet<farms_fazenda> farms_fazenda
        {
            // Any property can be read in any order. No property depends on another having been
            // read first, because each guards only its own field.
            get { return _farms_fazenda  ?? (_farms_fazenda = CreateObjectSet<farms_fazenda>("farms_fazenda")); }
        }


        public ObjectSet<farms_fazenda_participacao> farms_fazenda_participacao
        {
            get { return _farms_fazenda_participacao  ?? (_farms_fazenda_participacao = CreateObjectSet<farms_fazenda_participacao>("farms_fazenda_participacao")); }
        }


        public ObjectSet<farms_lote_semente> farms_lote_semente
        {
            get { return _farms_lote_semente  ?? (_farms_lote_semente = CreateObjectSet<farms_lote_semente>("farms_lote_semente")); }
        }


        public ObjectSet<farms_lote_semente_reserva_item> farms_lote_semente_reserva_item
        {
            get { return _farms_lote_semente_reserva_item  ?? (_farms_lote_semente_reserva_item = CreateObjectSet<farms_lote_semente_reserva_item>("farms_lote_semente_reserva_item")); }
        }


        public ObjectSet<farms_pedido_venda> farms_pedido_venda
        {
            // One SaveChanges call saves changes made through several sets, such as
            // farms_pedido_venda and its item and parcela sets, in a single call on the shared
            // context.
            get { return _farms_pedido_venda  ?? (_farms_pedido_venda = CreateObjectSet<farms_pedido_venda>("farms_pedido_venda")); }
        }


        public ObjectSet<farms_pedido_venda_item> farms_pedido_venda_item
        {
            get { return _farms_pedido_venda_item  ?? (_farms_pedido_venda_item = CreateObjectSet<farms_pedido_venda_item>("farms_pedido_venda_item")); }
        }


        public ObjectSet<farms_pedido_venda_parcela> farms_pedido_venda_parcela
        {
            get { return _farms_pedido_venda_parcela  ?? (_farms_pedido_venda_parcela = CreateObjectSet<farms_pedido_venda_parcela>("farms_pedido_venda_parcela")); }
        }


        public ObjectSet<farms_pedido_venda_recebimento> farms_pedido_venda_recebimento
        {
            get { return _farms_pedido_venda_recebimento  ?? (_farms_pedido_venda_recebimento = CreateObjectSet<farms_pedido_venda_recebimento>("farms_pedido_venda_recebimento")); }
        }


        public ObjectSet<farms_peneira> farms_peneira
        {
            get { return _farms_peneira  ?? (_farms_peneira = CreateObjectSet<farms_peneira>("farms_peneira")); }
        }


        public ObjectSet<farms_producao_semente> farms_producao_semente
        {
            get { return _farms_producao_semente  ?? (_farms_producao_semente = CreateObjectSet<farms_producao_semente>("farms_producao_semente")); }
        }


        public ObjectSet<farms_produtor> farms_produtor
        {
            get { return _farms_produtor  ?? (_farms_produtor = CreateObjectSet<farms_produtor>("farms_produtor")); }
        }


        public ObjectSet<farms_produtor_participacao> farms_produtor_participacao
        {
            get { return _farms_produtor_participacao  ?? (_farms_produtor_participacao = CreateObjectSet<farms_produtor_participacao>("farms_produtor_participacao")); }
        }


        public ObjectSet<farms_produtor_participacao_fazenda> farms_produtor_participacao_fazenda
        {
            get { return _farms_produtor_participacao_fazenda  ?? (_farms_produtor_participacao_fazenda = CreateObjectSet<farms_produtor_participacao_fazenda>("farms_produtor_participacao_fazenda")); }
        }


        public ObjectSet<farms_tabela_ardido> farms_tabela_ardido
        {
            // The farms_tabela_ sets follow the identical pattern. Reading one does not create any
            // of the others.
            get { return _farms_tabela_ardido  ?? (_farms_tabela_ardido = CreateObjectSet<farms_tabela_ardido>("farms_tabela_ardido")); }
        }


        public ObjectSet<farms_tabela_avariado> farms_tabela_avariado
        {
            get { return _farms_tabela_avariado  ?? (_farms_tabela_avariado = CreateObjectSet<farms_tabela_avariado>("farms_tabela_avariado")); }
        }


        public ObjectSet<farms_tabela_grao_quebrado> farms_tabela_grao_quebrado
        {
            get { return _farms_tabela_grao_quebrado  ?? (_farms_tabela_grao_quebrado = CreateObjectSet<farms_tabela_grao_quebrado>("farms_tabela_grao_quebrado")); }
        }


        public ObjectSet<farms_tabela_grao_verde> farms_tabela_grao_verde
        {
            get { return _farms_tabela_grao_verde  ?? (_farms_tabela_grao_verde = CreateObjectSet<farms_tabela_grao_verde>("farms_tabela_grao_verde")); }
        }


        public ObjectSet<farms_tabela_impureza> farms_tabela_impureza
        {
            get { return _farms_tabela_impureza  ?? (_farms_tabela_impureza = CreateObjectSet<farms_tabela_impureza>("farms_tabela_impureza")); }
        }


        public ObjectSet<farms_tabela_percevejo> farms_tabela_percevejo
        {
            get { return _farms_tabela_percevejo  ?? (_farms_tabela_percevejo = CreateObjectSet<farms_tabela_percevejo>("farms_tabela_percevejo")); }
        }


        public ObjectSet<farms_tabela_umidade> farms_tabela_umidade
        {
            get { return _farms_tabela_umidade  ?? (_farms_tabela_umidade = CreateObjectSet<farms_tabela_umidade>("farms_tabela_umidade")); }
        }


        public ObjectSet<farms_talhao> farms_talhao
        {
            // Repeated reads in a loop are cheap after the first, because each costs only a field
            // read and a null comparison.
            get { return _farms_talhao  ?? (_farms_talhao = CreateObjectSet<farms_talhao>("farms_talhao")); }
        }


        public ObjectSet<farms_tecnologia_variedade> farms_tecnologia_variedade
        {
            get { return _farms_tecnologia_variedade  ?? (_farms_tecnologia_variedade = CreateObjectSet<farms_tecnologia_variedade>("farms_tecnologia_variedade")); }
        }


        public ObjectSet<farms_termo_conformidade> farms_termo_conformidade
        {
            get { return _farms_termo_conformidade  ?? (_farms_termo_conformidade = CreateObjectSet<farms_termo_conformidade>("farms_termo_conformidade")); }
        }


        public ObjectSet<farms_variedade> farms_variedade
        {
            get { return _farms_variedade  ?? (_farms_variedade = CreateObjectSet<farms_variedade>("farms_variedade")); }
        }


        public ObjectSet<farms_venda_grao_comercial> farms_venda_grao_comercial
        {
            get { return _farms_venda_grao_comercial  ?? (_farms_venda_grao_comercial = CreateObjectSet<farms_venda_grao_comercial>("farms_venda_grao_comercial")); }
        }


        public ObjectSet<farms_venda_grao_comercial_recebimento> farms_venda_grao_comercial_recebimento
        {
            get { return _farms_venda_grao_comercial_recebimento  ?? (_farms_venda_grao_comercial_recebimento = CreateObjectSet<farms_venda_grao_comercial_recebimento>("farms_venda_grao_comercial_recebimento")); }
        }


        public ObjectSet<fiscal_ajuste_icms> fiscal_ajuste_icms
        {
            // The fiscal_ sets are exposed the same way. An entity set name missing from the model
            // makes only this property throw on first use, while other properties keep working.
            get { return _fiscal_ajuste_icms  ?? (_fiscal_ajuste_icms = CreateObjectSet<fiscal_ajuste_icms>("fiscal_ajuste_icms")); }
        }


        public ObjectSet<fiscal_aliquota_icms_interestadual> fiscal_aliquota_icms_interestadual
        {
            get { return _fiscal_aliquota_icms_interestadual  ?? (_fiscal_aliquota_icms_interestadual = CreateObjectSet<fiscal_aliquota_icms_interestadual>("fiscal_aliquota_icms_interestadual")); }
        }


        public ObjectSet<fiscal_beneficio_icms> fiscal_beneficio_icms
        {
            get { return _fiscal_beneficio_icms  ?? (_fiscal_beneficio_icms = CreateObjectSet<fiscal_beneficio_icms>("fiscal_beneficio_icms")); }
        }


        public ObjectSet<fiscal_cest> fiscal_cest
        {
            get { return _fiscal_cest  ?? (_fiscal_cest = CreateObjectSet<fiscal_cest>("fiscal_cest")); }
        }


        public ObjectSet<fiscal_cfop> fiscal_cfop
        {
            get { return _fiscal_cfop  ?? (_fiscal_cfop = CreateObjectSet<fiscal_cfop>("fiscal_cfop")); }
        }


        public ObjectSet<fiscal_cnae> fiscal_cnae
        {
            get { return _fiscal_cnae  ?? (_fiscal_cnae = CreateObjectSet<fiscal_cnae>("fiscal_cnae")); }
        }


        public ObjectSet<fiscal_contabilista> fiscal_contabilista
        {
            get { return _fiscal_contabilista  ?? (_fiscal_contabilista = CreateObjectSet<fiscal_contabilista>("fiscal_contabilista")); }
        }


        public ObjectSet<fiscal_cred_depreciacao_amortizacao> fiscal_cred_depreciacao_amortizacao
        {
            get { return _fiscal_cred_depreciacao_amortizacao  ?? (_fiscal_cred_depreciacao_amortizacao = CreateObjectSet<fiscal_cred_depreciacao_amortizacao>("fiscal_cred_depreciacao_amortizacao")); }
        }


        public ObjectSet<fiscal_credito_pis_cofins> fiscal_credito_pis_cofins
        {
            get { return _fiscal_credito_pis_cofins  ?? (_fiscal_credito_pis_cofins = CreateObjectSet<fiscal_credito_pis_cofins>("fiscal_credito_pis_cofins")); }
        }


        public ObjectSet<fiscal_cte> fiscal_cte
        {
            // Queries can start from fiscal_cte and join to fiscal_cte_nfe through navigation
            // properties if the model defines them. Both sets are still obtained through their own
            // getters.
            get { return _fiscal_cte  ?? (_fiscal_cte = CreateObjectSet<fiscal_cte>("fiscal_cte")); }
        }


        public ObjectSet<fiscal_cte_carta_correcao> fiscal_cte_carta_correcao
        {
            get { return _fiscal_cte_carta_correcao  ?? (_fiscal_cte_carta_correcao = CreateObjectSet<fiscal_cte_carta_correcao>("fiscal_cte_carta_correcao")); }
        }


        public ObjectSet<fiscal_cte_carta_correcao_item> fiscal_cte_carta_correcao_item
        {
            get { return _fiscal_cte_carta_correcao_item  ?? (_fiscal_cte_carta_correcao_item = CreateObjectSet<fiscal_cte_carta_correcao_item>("fiscal_cte_carta_correcao_item")); }
        }


        public ObjectSet<fiscal_cte_nfe> fiscal_cte_nfe
        {
            get { return _fiscal_cte_nfe  ?? (_fiscal_cte_nfe = CreateObjectSet<fiscal_cte_nfe>("fiscal_cte_nfe")); }
        }


        public ObjectSet<fiscal_emissor_nf> fiscal_emissor_nf
        {
            get { return _fiscal_emissor_nf  ?? (_fiscal_emissor_nf = CreateObjectSet<fiscal_emissor_nf>("fiscal_emissor_nf")); }
        }


        public ObjectSet<fiscal_inventario> fiscal_inventario
        {
            get { return _fiscal_inventario  ?? (_fiscal_inventario = CreateObjectSet<fiscal_inventario>("fiscal_inventario")); }
        }


        public ObjectSet<fiscal_lmc> fiscal_lmc
        {
            // This is the last lazy getter in the class, and it behaves exactly like the others: a
            // null field triggers one CreateObjectSet call, and every later read returns the
            // stored set.
            get { return _fiscal_lmc  ?? (_fiscal_lmc = CreateObjectSet<fiscal_lmc>("fiscal_lmc")); }
        }


    }

}
