/*
 * Exposes the tables of one Entity Framework model as typed ObjectSet properties on a single
 * ObjectContext, so callers query and change rows of many entity sets through one change tracker
 * and one connection. All three constructors bind the context to the container named
 * DalvatecEntidades and switch lazy loading on, so related rows load when a navigation property is
 * first read. Each property creates its ObjectSet on first access through CreateObjectSet, stores
 * it in a private field, and returns that stored set on later reads of the same context. Changes
 * made to objects read or added through any of these sets are held by this context until
 * SaveChanges writes them.
 */
namespace Dalvatec
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class DalvatecEntidades : ObjectContext
    {
        /// <summary>
        /// Reads the connection string named DalvatecEntidades from the application configuration. The
        /// second argument is the default entity container name, and every set name passed to
        /// CreateObjectSet below is resolved inside that container.
        /// </summary>
        public DalvatecEntidades()
            : base("name=DalvatecEntidades", "DalvatecEntidades")
        {
            // With lazy loading on, reading a navigation property that is not yet loaded sends its
            // own query at that moment. Walking the navigation properties of many rows in a loop
            // therefore sends one query per row and property. It also needs the context to be
            // undisposed when the property is read. Entities kept after the context is disposed
            // only expose what was already loaded or fetched with Include.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// The string can be a full EntityClient connection string (metadata, provider and provider
        /// connection string) or a "name=" reference into the configuration. The container name is
        /// fixed, so the string's metadata must describe a model that has a container called
        /// DalvatecEntidades.
        /// </summary>
        public DalvatecEntidades(string connectionString)
            : base(connectionString, "DalvatecEntidades")
        {
            // This is set in every constructor, not only the default one, so that reading
            // navigation properties behaves the same however the context was built. With lazy
            // loading off, unloaded collections read as empty and unloaded references read as
            // null. Code that relies on lazy loading would then get those results only for
            // contexts built from a connection string.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses the given EntityConnection instead of creating one, and the caller keeps ownership
        /// of it. Disposing the context does not dispose this connection, so the caller must
        /// dispose it. The connection's metadata has to contain the DalvatecEntidades container
        /// that is passed beside it.
        /// </summary>
        public DalvatecEntidades(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "DalvatecEntidades")
        {
            // If the connection is passed in closed, the context opens it for each query or
            // SaveChanges and closes it again afterwards. If it is already open, the context
            // leaves it open. That lets several operations share one connection, or a transaction
            // the caller began on it, which SaveChanges then uses instead of starting its own.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Reading this property runs no query. The ObjectSet is an IQueryable whose LINQ calls are
        /// turned into SQL and sent only when the result is enumerated. Each enumeration queries
        /// the database again, so caching the set here caches no rows.
        /// </summary>
        public ObjectSet<dalvatec_madeira_serrada> dalvatec_madeira_serrada
        {
            get
            {
                // The null check takes no lock. Like the rest of the ObjectContext, this property
                // must be used from one thread at a time.
                if ((_dalvatec_madeira_serrada == null))
                {
                    // The string must match an entity set name in the DalvatecEntidades container
                    // exactly, including case. If a set is renamed in the model, this literal has
                    // to change with it, or the first access to the property throws.
                    _dalvatec_madeira_serrada = base.CreateObjectSet<dalvatec_madeira_serrada>("dalvatec_madeira_serrada");
                }
                // Later reads return this same instance for the life of the context. Settings
                // placed on the set, such as its MergeOption, therefore stay in effect for every
                // later query made through this property on this context.
                return _dalvatec_madeira_serrada;
            }
        }
        /// <summary>
        /// Stays null until the first read of the property and is never reset afterwards. Each new
        /// DalvatecEntidades instance starts with its own null field and builds its own set.
        /// </summary>
        private ObjectSet<dalvatec_madeira_serrada> _dalvatec_madeira_serrada;
    
        /// <summary>
        /// Rows returned through this set are tracked under the default AppendOnly merge option. If
        /// a row with the same key is already tracked, the query returns the tracked object and
        /// keeps its in-memory values rather than overwriting them with the database values.
        /// </summary>
        public ObjectSet<dalvatec_especie_madeira> dalvatec_especie_madeira
        {
            get
            {
                if ((_dalvatec_especie_madeira == null))
                {
                    // CreateObjectSet checks the type argument as well as the name: it has to
                    // match the entity type the model declares for this set, or the call throws
                    // instead of returning a set.
                    _dalvatec_especie_madeira = base.CreateObjectSet<dalvatec_especie_madeira>("dalvatec_especie_madeira");
                }
                return _dalvatec_especie_madeira;
            }
        }
        private ObjectSet<dalvatec_especie_madeira> _dalvatec_especie_madeira;
    
        public ObjectSet<dalvatec_grupo_madeira_serrada> dalvatec_grupo_madeira_serrada
        {
            get
            {
                if ((_dalvatec_grupo_madeira_serrada == null))
                {
                    _dalvatec_grupo_madeira_serrada = base.CreateObjectSet<dalvatec_grupo_madeira_serrada>("dalvatec_grupo_madeira_serrada");
                }
                // Include on this set returns a new query and leaves the cached set unchanged.
                // Eager-loading paths must therefore be applied at each use, not once on the
                // property.
                return _dalvatec_grupo_madeira_serrada;
            }
        }
        private ObjectSet<dalvatec_grupo_madeira_serrada> _dalvatec_grupo_madeira_serrada;
    
        /// <summary>
        /// Sets prefixed farms_, geral_, sistema_, ralritor_ and cash_ live in the same container as
        /// the dalvatec_ sets. One context can query and save across all of them in a single
        /// SaveChanges call.
        /// </summary>
        public ObjectSet<farms_safra> farms_safra
        {
            get
            {
                if ((_farms_safra == null))
                {
                    _farms_safra = base.CreateObjectSet<farms_safra>("farms_safra");
                }
                return _farms_safra;
            }
        }
        private ObjectSet<farms_safra> _farms_safra;
    
        public ObjectSet<geral_relacionamento> geral_relacionamento
        {
            get
            {
                if ((_geral_relacionamento == null))
                {
                    // Attach on this set puts an object into the context as Unchanged, so
                    // SaveChanges writes only the properties changed after attaching. AddObject
                    // instead marks the object Added and inserts it.
                    _geral_relacionamento = base.CreateObjectSet<geral_relacionamento>("geral_relacionamento");
                }
                return _geral_relacionamento;
            }
        }
        private ObjectSet<geral_relacionamento> _geral_relacionamento;
    
        public ObjectSet<dalvatec_lote_extracao> dalvatec_lote_extracao
        {
            get
            {
                if ((_dalvatec_lote_extracao == null))
                {
                    // DeleteObject on this set marks a tracked object Deleted, and SaveChanges
                    // removes the row. The object must already be tracked by this context, or the
                    // call throws.
                    _dalvatec_lote_extracao = base.CreateObjectSet<dalvatec_lote_extracao>("dalvatec_lote_extracao");
                }
                return _dalvatec_lote_extracao;
            }
        }
        private ObjectSet<dalvatec_lote_extracao> _dalvatec_lote_extracao;
    
        public ObjectSet<dalvatec_mato_extracao> dalvatec_mato_extracao
        {
            get
            {
                if ((_dalvatec_mato_extracao == null))
                {
                    // Objects marked Added through this set are not returned by queries on it
                    // before SaveChanges, because queries read the database. Pending additions can
                    // be found through the context's ObjectStateManager.
                    _dalvatec_mato_extracao = base.CreateObjectSet<dalvatec_mato_extracao>("dalvatec_mato_extracao");
                }
                return _dalvatec_mato_extracao;
            }
        }
        private ObjectSet<dalvatec_mato_extracao> _dalvatec_mato_extracao;
    
        public ObjectSet<dalvatec_serraria_producao> dalvatec_serraria_producao
        {
            get
            {
                if ((_dalvatec_serraria_producao == null))
                {
                    // Two queries for the same key through this set return the same object
                    // instance while the context lives. The context resolves each returned row by
                    // its key against the objects it already tracks.
                    _dalvatec_serraria_producao = base.CreateObjectSet<dalvatec_serraria_producao>("dalvatec_serraria_producao");
                }
                return _dalvatec_serraria_producao;
            }
        }
        private ObjectSet<dalvatec_serraria_producao> _dalvatec_serraria_producao;
    
        public ObjectSet<dalvatec_cadastro_tora> dalvatec_cadastro_tora
        {
            get
            {
                if ((_dalvatec_cadastro_tora == null))
                {
                    // Setting MergeOption.NoTracking on this cached set would keep every later
                    // result from this property out of the change tracker for the rest of the
                    // context's life. Objects returned that way are not saved by SaveChanges.
                    _dalvatec_cadastro_tora = base.CreateObjectSet<dalvatec_cadastro_tora>("dalvatec_cadastro_tora");
                }
                return _dalvatec_cadastro_tora;
            }
        }
        private ObjectSet<dalvatec_cadastro_tora> _dalvatec_cadastro_tora;
    
        public ObjectSet<dalvatec_patio_estoque_tora> dalvatec_patio_estoque_tora
        {
            get
            {
                if ((_dalvatec_patio_estoque_tora == null))
                {
                    // ApplyCurrentValues on this set copies scalar values from a detached object
                    // onto the tracked object with the same key, which must already be in the
                    // context. SaveChanges then writes the changed properties.
                    _dalvatec_patio_estoque_tora = base.CreateObjectSet<dalvatec_patio_estoque_tora>("dalvatec_patio_estoque_tora");
                }
                return _dalvatec_patio_estoque_tora;
            }
        }
        private ObjectSet<dalvatec_patio_estoque_tora> _dalvatec_patio_estoque_tora;
    
        public ObjectSet<dalvatec_cortador_tora> dalvatec_cortador_tora
        {
            get
            {
                if ((_dalvatec_cortador_tora == null))
                {
                    // An object built with new is unknown to the context until it is added or
                    // attached. Setting its properties alone writes nothing.
                    _dalvatec_cortador_tora = base.CreateObjectSet<dalvatec_cortador_tora>("dalvatec_cortador_tora");
                }
                return _dalvatec_cortador_tora;
            }
        }
        private ObjectSet<dalvatec_cortador_tora> _dalvatec_cortador_tora;
    
        public ObjectSet<dalvatec_turno_producao> dalvatec_turno_producao
        {
            get
            {
                if ((_dalvatec_turno_producao == null))
                {
                    // SaveChanges writes the pending inserts, updates and deletes of every set in
                    // one transaction when the caller has not started one. If any statement fails,
                    // none of the changes are committed, and the tracked objects keep their
                    // pending states so the save can be tried again.
                    _dalvatec_turno_producao = base.CreateObjectSet<dalvatec_turno_producao>("dalvatec_turno_producao");
                }
                return _dalvatec_turno_producao;
            }
        }
        private ObjectSet<dalvatec_turno_producao> _dalvatec_turno_producao;
    
        public ObjectSet<dalvatec_extracao_tora> dalvatec_extracao_tora
        {
            get
            {
                if ((_dalvatec_extracao_tora == null))
                {
                    // When the model marks a key as store generated, the value the database
                    // creates is copied back into the added object during SaveChanges. Its key
                    // property is only reliable after that call returns.
                    _dalvatec_extracao_tora = base.CreateObjectSet<dalvatec_extracao_tora>("dalvatec_extracao_tora");
                }
                return _dalvatec_extracao_tora;
            }
        }
        private ObjectSet<dalvatec_extracao_tora> _dalvatec_extracao_tora;
    
        public ObjectSet<dalvatec_entrada_tora> dalvatec_entrada_tora
        {
            get
            {
                if ((_dalvatec_entrada_tora == null))
                {
                    // Reading the items of a header obtained from this set loads them on first
                    // access through lazy loading, which costs one query per header. For many
                    // headers, Include on the query fetches headers and items in one round trip.
                    _dalvatec_entrada_tora = base.CreateObjectSet<dalvatec_entrada_tora>("dalvatec_entrada_tora");
                }
                return _dalvatec_entrada_tora;
            }
        }
        private ObjectSet<dalvatec_entrada_tora> _dalvatec_entrada_tora;
    
        /// <summary>
        /// Header and item tables, such as dalvatec_entrada_tora and dalvatec_entrada_tora_item, are
        /// separate sets. Adding a header here does not add its items. Items reach the database
        /// only if they are added to their own set or attached through a navigation property of an
        /// object this context tracks.
        /// </summary>
        public ObjectSet<dalvatec_entrada_tora_item> dalvatec_entrada_tora_item
        {
            get
            {
                if ((_dalvatec_entrada_tora_item == null))
                {
                    _dalvatec_entrada_tora_item = base.CreateObjectSet<dalvatec_entrada_tora_item>("dalvatec_entrada_tora_item");
                }
                return _dalvatec_entrada_tora_item;
            }
        }
        private ObjectSet<dalvatec_entrada_tora_item> _dalvatec_entrada_tora_item;
    
        public ObjectSet<geral_veiculo_maquina> geral_veiculo_maquina
        {
            get
            {
                if ((_geral_veiculo_maquina == null))
                {
                    _geral_veiculo_maquina = base.CreateObjectSet<geral_veiculo_maquina>("geral_veiculo_maquina");
                }
                return _geral_veiculo_maquina;
            }
        }
        private ObjectSet<geral_veiculo_maquina> _geral_veiculo_maquina;
    
        public ObjectSet<dalvatec_transporte_tora> dalvatec_transporte_tora
        {
            get
            {
                if ((_dalvatec_transporte_tora == null))
                {
                    // Header and item sets are saved in one SaveChanges. The context orders the
                    // inserts so that a header row is written before item rows that point to it
                    // through a relationship the model defines, whatever order the objects were
                    // added in.
                    _dalvatec_transporte_tora = base.CreateObjectSet<dalvatec_transporte_tora>("dalvatec_transporte_tora");
                }
                return _dalvatec_transporte_tora;
            }
        }
        private ObjectSet<dalvatec_transporte_tora> _dalvatec_transporte_tora;
    
        public ObjectSet<dalvatec_transporte_tora_item> dalvatec_transporte_tora_item
        {
            get
            {
                if ((_dalvatec_transporte_tora_item == null))
                {
                    _dalvatec_transporte_tora_item = base.CreateObjectSet<dalvatec_transporte_tora_item>("dalvatec_transporte_tora_item");
                }
                return _dalvatec_transporte_tora_item;
            }
        }
        private ObjectSet<dalvatec_transporte_tora_item> _dalvatec_transporte_tora_item;
    
        public ObjectSet<dalvatec_serragem_tora> dalvatec_serragem_tora
        {
            get
            {
                if ((_dalvatec_serragem_tora == null))
                {
                    // Detach on this set removes an object from tracking without touching the
                    // database. The context forgets its pending changes, related objects stay
                    // tracked, and the object can later be attached to this or another context.
                    _dalvatec_serragem_tora = base.CreateObjectSet<dalvatec_serragem_tora>("dalvatec_serragem_tora");
                }
                return _dalvatec_serragem_tora;
            }
        }
        private ObjectSet<dalvatec_serragem_tora> _dalvatec_serragem_tora;
    
        public ObjectSet<dalvatec_serragem_tora_item> dalvatec_serragem_tora_item
        {
            get
            {
                if ((_dalvatec_serragem_tora_item == null))
                {
                    // Attaching a second object with the key of one already tracked throws at
                    // once. Two added objects with the same key are rejected only by the database
                    // at SaveChanges, because added objects carry temporary keys until then.
                    _dalvatec_serragem_tora_item = base.CreateObjectSet<dalvatec_serragem_tora_item>("dalvatec_serragem_tora_item");
                }
                return _dalvatec_serragem_tora_item;
            }
        }
        private ObjectSet<dalvatec_serragem_tora_item> _dalvatec_serragem_tora_item;
    
        public ObjectSet<dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serrada
        {
            get
            {
                if ((_dalvatec_patio_estoque_madeira_serrada == null))
                {
                    _dalvatec_patio_estoque_madeira_serrada = base.CreateObjectSet<dalvatec_patio_estoque_madeira_serrada>("dalvatec_patio_estoque_madeira_serrada");
                }
                return _dalvatec_patio_estoque_madeira_serrada;
            }
        }
        private ObjectSet<dalvatec_patio_estoque_madeira_serrada> _dalvatec_patio_estoque_madeira_serrada;
    
        public ObjectSet<dalvatec_producao_madeira_serrada> dalvatec_producao_madeira_serrada
        {
            get
            {
                if ((_dalvatec_producao_madeira_serrada == null))
                {
                    _dalvatec_producao_madeira_serrada = base.CreateObjectSet<dalvatec_producao_madeira_serrada>("dalvatec_producao_madeira_serrada");
                }
                return _dalvatec_producao_madeira_serrada;
            }
        }
        private ObjectSet<dalvatec_producao_madeira_serrada> _dalvatec_producao_madeira_serrada;
    
        public ObjectSet<dalvatec_producao_madeira_serrada_item> dalvatec_producao_madeira_serrada_item
        {
            get
            {
                if ((_dalvatec_producao_madeira_serrada_item == null))
                {
                    // Removing an item object from a header's collection only breaks the
                    // relationship in memory. Whether SaveChanges then deletes the row or fails
                    // depends on how the model defines that relationship.
                    _dalvatec_producao_madeira_serrada_item = base.CreateObjectSet<dalvatec_producao_madeira_serrada_item>("dalvatec_producao_madeira_serrada_item");
                }
                return _dalvatec_producao_madeira_serrada_item;
            }
        }
        private ObjectSet<dalvatec_producao_madeira_serrada_item> _dalvatec_producao_madeira_serrada_item;
    
        public ObjectSet<geral_unidade_medida> geral_unidade_medida
        {
            get
            {
                if ((_geral_unidade_medida == null))
                {
                    // An object of this set that many other rows reference is held as one tracked
                    // instance per key. Editing it through one reference changes it for every
                    // object in the context that points to it.
                    _geral_unidade_medida = base.CreateObjectSet<geral_unidade_medida>("geral_unidade_medida");
                }
                return _geral_unidade_medida;
            }
        }
        private ObjectSet<geral_unidade_medida> _geral_unidade_medida;
    
        public ObjectSet<geral_motorista_operador> geral_motorista_operador
        {
            get
            {
                if ((_geral_motorista_operador == null))
                {
                    _geral_motorista_operador = base.CreateObjectSet<geral_motorista_operador>("geral_motorista_operador");
                }
                return _geral_motorista_operador;
            }
        }
        private ObjectSet<geral_motorista_operador> _geral_motorista_operador;
    
        public ObjectSet<dalvatec_pedido_venda_atacado> dalvatec_pedido_venda_atacado
        {
            get
            {
                if ((_dalvatec_pedido_venda_atacado == null))
                {
                    _dalvatec_pedido_venda_atacado = base.CreateObjectSet<dalvatec_pedido_venda_atacado>("dalvatec_pedido_venda_atacado");
                }
                return _dalvatec_pedido_venda_atacado;
            }
        }
        private ObjectSet<dalvatec_pedido_venda_atacado> _dalvatec_pedido_venda_atacado;
    
        public ObjectSet<dalvatec_pedido_venda_atacado_item> dalvatec_pedido_venda_atacado_item
        {
            get
            {
                if ((_dalvatec_pedido_venda_atacado_item == null))
                {
                    _dalvatec_pedido_venda_atacado_item = base.CreateObjectSet<dalvatec_pedido_venda_atacado_item>("dalvatec_pedido_venda_atacado_item");
                }
                return _dalvatec_pedido_venda_atacado_item;
            }
        }
        private ObjectSet<dalvatec_pedido_venda_atacado_item> _dalvatec_pedido_venda_atacado_item;
    
        public ObjectSet<cash_forma_pagamento> cash_forma_pagamento
        {
            get
            {
                if ((_cash_forma_pagamento == null))
                {
                    // AddObject and Attach take in the whole graph reachable through navigation
                    // properties. Related objects that are not yet tracked enter the context in
                    // the same state as the root object.
                    _cash_forma_pagamento = base.CreateObjectSet<cash_forma_pagamento>("cash_forma_pagamento");
                }
                return _cash_forma_pagamento;
            }
        }
        private ObjectSet<cash_forma_pagamento> _cash_forma_pagamento;
    
        public ObjectSet<geral_vendedor_representante> geral_vendedor_representante
        {
            get
            {
                if ((_geral_vendedor_representante == null))
                {
                    // ObjectSet has its own AddObject. Calling it on this property's set and
                    // calling the context's AddObject with the same set name both mark the object
                    // Added in the same way.
                    _geral_vendedor_representante = base.CreateObjectSet<geral_vendedor_representante>("geral_vendedor_representante");
                }
                return _geral_vendedor_representante;
            }
        }
        private ObjectSet<geral_vendedor_representante> _geral_vendedor_representante;
    
        public ObjectSet<sistema_municipio> sistema_municipio
        {
            get
            {
                if ((_sistema_municipio == null))
                {
                    // Count or Any called on this set, or on a LINQ query built from it, runs as
                    // one SQL aggregate on the server. Called after ToList, the same methods first
                    // load and track every row.
                    _sistema_municipio = base.CreateObjectSet<sistema_municipio>("sistema_municipio");
                }
                return _sistema_municipio;
            }
        }
        private ObjectSet<sistema_municipio> _sistema_municipio;
    
        public ObjectSet<dalvatec_romaneio_carga_atacado> dalvatec_romaneio_carga_atacado
        {
            get
            {
                if ((_dalvatec_romaneio_carga_atacado == null))
                {
                    // LINQ queries against this set are translated to SQL, so only methods LINQ to
                    // Entities can translate may appear inside them. Calling an arbitrary C#
                    // method in a Where clause throws when the query runs, not when it is written.
                    _dalvatec_romaneio_carga_atacado = base.CreateObjectSet<dalvatec_romaneio_carga_atacado>("dalvatec_romaneio_carga_atacado");
                }
                return _dalvatec_romaneio_carga_atacado;
            }
        }
        private ObjectSet<dalvatec_romaneio_carga_atacado> _dalvatec_romaneio_carga_atacado;
    
        public ObjectSet<dalvatec_romaneio_carga_atacado_item> dalvatec_romaneio_carga_atacado_item
        {
            get
            {
                if ((_dalvatec_romaneio_carga_atacado_item == null))
                {
                    _dalvatec_romaneio_carga_atacado_item = base.CreateObjectSet<dalvatec_romaneio_carga_atacado_item>("dalvatec_romaneio_carga_atacado_item");
                }
                return _dalvatec_romaneio_carga_atacado_item;
            }
        }
        private ObjectSet<dalvatec_romaneio_carga_atacado_item> _dalvatec_romaneio_carga_atacado_item;
    
        public ObjectSet<geral_transportador> geral_transportador
        {
            get
            {
                if ((_geral_transportador == null))
                {
                    // geral_transportador and geral_transportadora further on are separate sets
                    // with separate types. Objects added to one are never returned by queries on
                    // the other.
                    _geral_transportador = base.CreateObjectSet<geral_transportador>("geral_transportador");
                }
                return _geral_transportador;
            }
        }
        private ObjectSet<geral_transportador> _geral_transportador;
    
        public ObjectSet<dalvatec_confirmacao_tora_patio> dalvatec_confirmacao_tora_patio
        {
            get
            {
                if ((_dalvatec_confirmacao_tora_patio == null))
                {
                    // Refresh on the context with StoreWins reloads tracked objects of this set
                    // from the database and discards their unsaved changes. ClientWins keeps the
                    // local values and marks them to be written by the next SaveChanges.
                    _dalvatec_confirmacao_tora_patio = base.CreateObjectSet<dalvatec_confirmacao_tora_patio>("dalvatec_confirmacao_tora_patio");
                }
                return _dalvatec_confirmacao_tora_patio;
            }
        }
        private ObjectSet<dalvatec_confirmacao_tora_patio> _dalvatec_confirmacao_tora_patio;
    
        public ObjectSet<dalvatec_confirmacao_tora_patio_item> dalvatec_confirmacao_tora_patio_item
        {
            get
            {
                if ((_dalvatec_confirmacao_tora_patio_item == null))
                {
                    _dalvatec_confirmacao_tora_patio_item = base.CreateObjectSet<dalvatec_confirmacao_tora_patio_item>("dalvatec_confirmacao_tora_patio_item");
                }
                return _dalvatec_confirmacao_tora_patio_item;
            }
        }
        private ObjectSet<dalvatec_confirmacao_tora_patio_item> _dalvatec_confirmacao_tora_patio_item;
    
        public ObjectSet<dalvatec_outra_saida_tora> dalvatec_outra_saida_tora
        {
            get
            {
                if ((_dalvatec_outra_saida_tora == null))
                {
                    _dalvatec_outra_saida_tora = base.CreateObjectSet<dalvatec_outra_saida_tora>("dalvatec_outra_saida_tora");
                }
                return _dalvatec_outra_saida_tora;
            }
        }
        private ObjectSet<dalvatec_outra_saida_tora> _dalvatec_outra_saida_tora;
    
        public ObjectSet<dalvatec_outra_saida_tora_item> dalvatec_outra_saida_tora_item
        {
            get
            {
                if ((_dalvatec_outra_saida_tora_item == null))
                {
                    _dalvatec_outra_saida_tora_item = base.CreateObjectSet<dalvatec_outra_saida_tora_item>("dalvatec_outra_saida_tora_item");
                }
                return _dalvatec_outra_saida_tora_item;
            }
        }
        private ObjectSet<dalvatec_outra_saida_tora_item> _dalvatec_outra_saida_tora_item;
    
        public ObjectSet<geral_transportadora> geral_transportadora
        {
            get
            {
                if ((_geral_transportadora == null))
                {
                    _geral_transportadora = base.CreateObjectSet<geral_transportadora>("geral_transportadora");
                }
                return _geral_transportadora;
            }
        }
        private ObjectSet<geral_transportadora> _geral_transportadora;
    
        public ObjectSet<dalvatec_romaneio_carga_varejo> dalvatec_romaneio_carga_varejo
        {
            get
            {
                if ((_dalvatec_romaneio_carga_varejo == null))
                {
                    // ExecuteStoreCommand and ExecuteStoreQuery on the context bypass these sets
                    // and their tracking. Rows changed that way are not updated in objects already
                    // tracked from these sets until those objects are refreshed.
                    _dalvatec_romaneio_carga_varejo = base.CreateObjectSet<dalvatec_romaneio_carga_varejo>("dalvatec_romaneio_carga_varejo");
                }
                return _dalvatec_romaneio_carga_varejo;
            }
        }
        private ObjectSet<dalvatec_romaneio_carga_varejo> _dalvatec_romaneio_carga_varejo;
    
        public ObjectSet<dalvatec_romaneio_carga_varejo_item> dalvatec_romaneio_carga_varejo_item
        {
            get
            {
                if ((_dalvatec_romaneio_carga_varejo_item == null))
                {
                    _dalvatec_romaneio_carga_varejo_item = base.CreateObjectSet<dalvatec_romaneio_carga_varejo_item>("dalvatec_romaneio_carga_varejo_item");
                }
                return _dalvatec_romaneio_carga_varejo_item;
            }
        }
        private ObjectSet<dalvatec_romaneio_carga_varejo_item> _dalvatec_romaneio_carga_varejo_item;
    
        /// <summary>
        /// This set name does not follow the dalvatec_, cash_ or geral_ prefixes, but it is resolved
        /// the same way. It must still exist as an entity set in the DalvatecEntidades container.
        /// </summary>
        public ObjectSet<ralritor_venda> ralritor_venda
        {
            get
            {
                if ((_ralritor_venda == null))
                {
                    _ralritor_venda = base.CreateObjectSet<ralritor_venda>("ralritor_venda");
                }
                // Its Add method further on has a name that differs from this set. The string
                // passed to AddObject there, not the method name, selects this set.
                return _ralritor_venda;
            }
        }
        private ObjectSet<ralritor_venda> _ralritor_venda;
    
        public ObjectSet<dalvatec_outra_saida_madeira_serrada> dalvatec_outra_saida_madeira_serrada
        {
            get
            {
                if ((_dalvatec_outra_saida_madeira_serrada == null))
                {
                    // Enumerating this set without a filter reads every row of the table into the
                    // context and keeps all of them tracked. A Where before enumerating limits
                    // which rows are read.
                    _dalvatec_outra_saida_madeira_serrada = base.CreateObjectSet<dalvatec_outra_saida_madeira_serrada>("dalvatec_outra_saida_madeira_serrada");
                }
                return _dalvatec_outra_saida_madeira_serrada;
            }
        }
        private ObjectSet<dalvatec_outra_saida_madeira_serrada> _dalvatec_outra_saida_madeira_serrada;
    
        public ObjectSet<dalvatec_outra_saida_madeira_serrada_item> dalvatec_outra_saida_madeira_serrada_item
        {
            get
            {
                if ((_dalvatec_outra_saida_madeira_serrada_item == null))
                {
                    _dalvatec_outra_saida_madeira_serrada_item = base.CreateObjectSet<dalvatec_outra_saida_madeira_serrada_item>("dalvatec_outra_saida_madeira_serrada_item");
                }
                return _dalvatec_outra_saida_madeira_serrada_item;
            }
        }
        private ObjectSet<dalvatec_outra_saida_madeira_serrada_item> _dalvatec_outra_saida_madeira_serrada_item;
    
        public ObjectSet<dalvatec_outra_entrada_madeira_serrada> dalvatec_outra_entrada_madeira_serrada
        {
            get
            {
                if ((_dalvatec_outra_entrada_madeira_serrada == null))
                {
                    // Reading a scalar property never queries. Only navigation properties trigger
                    // lazy loading, and only once per reference or collection; after that the
                    // loaded values are reused.
                    _dalvatec_outra_entrada_madeira_serrada = base.CreateObjectSet<dalvatec_outra_entrada_madeira_serrada>("dalvatec_outra_entrada_madeira_serrada");
                }
                return _dalvatec_outra_entrada_madeira_serrada;
            }
        }
        private ObjectSet<dalvatec_outra_entrada_madeira_serrada> _dalvatec_outra_entrada_madeira_serrada;
    
        public ObjectSet<dalvatec_outra_entrada_madeira_serrada_item> dalvatec_outra_entrada_madeira_serrada_item
        {
            get
            {
                if ((_dalvatec_outra_entrada_madeira_serrada_item == null))
                {
                    _dalvatec_outra_entrada_madeira_serrada_item = base.CreateObjectSet<dalvatec_outra_entrada_madeira_serrada_item>("dalvatec_outra_entrada_madeira_serrada_item");
                }
                return _dalvatec_outra_entrada_madeira_serrada_item;
            }
        }
        private ObjectSet<dalvatec_outra_entrada_madeira_serrada_item> _dalvatec_outra_entrada_madeira_serrada_item;
    
        public ObjectSet<dalvatec_producao_madeira_serrada_refilamento> dalvatec_producao_madeira_serrada_refilamento
        {
            get
            {
                if ((_dalvatec_producao_madeira_serrada_refilamento == null))
                {
                    _dalvatec_producao_madeira_serrada_refilamento = base.CreateObjectSet<dalvatec_producao_madeira_serrada_refilamento>("dalvatec_producao_madeira_serrada_refilamento");
                }
                return _dalvatec_producao_madeira_serrada_refilamento;
            }
        }
        private ObjectSet<dalvatec_producao_madeira_serrada_refilamento> _dalvatec_producao_madeira_serrada_refilamento;
    
        public ObjectSet<dalvatec_producao_madeira_serrada_refilamento_item> dalvatec_producao_madeira_serrada_refilamento_item
        {
            get
            {
                if ((_dalvatec_producao_madeira_serrada_refilamento_item == null))
                {
                    _dalvatec_producao_madeira_serrada_refilamento_item = base.CreateObjectSet<dalvatec_producao_madeira_serrada_refilamento_item>("dalvatec_producao_madeira_serrada_refilamento_item");
                }
                return _dalvatec_producao_madeira_serrada_refilamento_item;
            }
        }
        private ObjectSet<dalvatec_producao_madeira_serrada_refilamento_item> _dalvatec_producao_madeira_serrada_refilamento_item;
    
        public ObjectSet<dalvatec_saida_madeira_serrada_refilamento> dalvatec_saida_madeira_serrada_refilamento
        {
            get
            {
                if ((_dalvatec_saida_madeira_serrada_refilamento == null))
                {
                    // Every object read through these sets stays in the state manager for the life
                    // of the context. A context that runs for a long time keeps growing, while a
                    // new DalvatecEntidades per unit of work starts empty.
                    _dalvatec_saida_madeira_serrada_refilamento = base.CreateObjectSet<dalvatec_saida_madeira_serrada_refilamento>("dalvatec_saida_madeira_serrada_refilamento");
                }
                return _dalvatec_saida_madeira_serrada_refilamento;
            }
        }
        private ObjectSet<dalvatec_saida_madeira_serrada_refilamento> _dalvatec_saida_madeira_serrada_refilamento;
    
        public ObjectSet<dalvatec_saida_madeira_serrada_refilamento_item> dalvatec_saida_madeira_serrada_refilamento_item
        {
            get
            {
                if ((_dalvatec_saida_madeira_serrada_refilamento_item == null))
                {
                    _dalvatec_saida_madeira_serrada_refilamento_item = base.CreateObjectSet<dalvatec_saida_madeira_serrada_refilamento_item>("dalvatec_saida_madeira_serrada_refilamento_item");
                }
                return _dalvatec_saida_madeira_serrada_refilamento_item;
            }
        }
        private ObjectSet<dalvatec_saida_madeira_serrada_refilamento_item> _dalvatec_saida_madeira_serrada_refilamento_item;
    
        public ObjectSet<dalvatec_alteracao_tora> dalvatec_alteracao_tora
        {
            get
            {
                if ((_dalvatec_alteracao_tora == null))
                {
                    // Entity SQL passed to CreateQuery can reach this set by name, as
                    // DalvatecEntidades.dalvatec_alteracao_tora or unqualified, because the
                    // constructors make that container the default.
                    _dalvatec_alteracao_tora = base.CreateObjectSet<dalvatec_alteracao_tora>("dalvatec_alteracao_tora");
                }
                return _dalvatec_alteracao_tora;
            }
        }
        private ObjectSet<dalvatec_alteracao_tora> _dalvatec_alteracao_tora;
    
        public ObjectSet<sistema_usuario> sistema_usuario
        {
            get
            {
                if ((_sistema_usuario == null))
                {
                    // Any change to an object read from this set is written by the next
                    // SaveChanges on this context, whichever code calls it, because all sets of
                    // the context share one change tracker.
                    _sistema_usuario = base.CreateObjectSet<sistema_usuario>("sistema_usuario");
                }
                return _sistema_usuario;
            }
        }
        private ObjectSet<sistema_usuario> _sistema_usuario;
    
        public ObjectSet<dalvatec_venda_tora> dalvatec_venda_tora
        {
            get
            {
                if ((_dalvatec_venda_tora == null))
                {
                    _dalvatec_venda_tora = base.CreateObjectSet<dalvatec_venda_tora>("dalvatec_venda_tora");
                }
                return _dalvatec_venda_tora;
            }
        }
        private ObjectSet<dalvatec_venda_tora> _dalvatec_venda_tora;
    
        public ObjectSet<dalvatec_venda_tora_item> dalvatec_venda_tora_item
        {
            get
            {
                if ((_dalvatec_venda_tora_item == null))
                {
                    _dalvatec_venda_tora_item = base.CreateObjectSet<dalvatec_venda_tora_item>("dalvatec_venda_tora_item");
                }
                return _dalvatec_venda_tora_item;
            }
        }
        private ObjectSet<dalvatec_venda_tora_item> _dalvatec_venda_tora_item;
    
        public ObjectSet<cash_agrupamento_conta_receber> cash_agrupamento_conta_receber
        {
            get
            {
                if ((_cash_agrupamento_conta_receber == null))
                {
                    _cash_agrupamento_conta_receber = base.CreateObjectSet<cash_agrupamento_conta_receber>("cash_agrupamento_conta_receber");
                }
                return _cash_agrupamento_conta_receber;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber> _cash_agrupamento_conta_receber;
    
        public ObjectSet<cash_agrupamento_conta_receber_item> cash_agrupamento_conta_receber_item
        {
            get
            {
                if ((_cash_agrupamento_conta_receber_item == null))
                {
                    _cash_agrupamento_conta_receber_item = base.CreateObjectSet<cash_agrupamento_conta_receber_item>("cash_agrupamento_conta_receber_item");
                }
                return _cash_agrupamento_conta_receber_item;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber_item> _cash_agrupamento_conta_receber_item;
    
        public ObjectSet<cash_agrupamento_conta_receber_recebimento> cash_agrupamento_conta_receber_recebimento
        {
            get
            {
                if ((_cash_agrupamento_conta_receber_recebimento == null))
                {
                    _cash_agrupamento_conta_receber_recebimento = base.CreateObjectSet<cash_agrupamento_conta_receber_recebimento>("cash_agrupamento_conta_receber_recebimento");
                }
                return _cash_agrupamento_conta_receber_recebimento;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber_recebimento> _cash_agrupamento_conta_receber_recebimento;
    
        public ObjectSet<cash_balanco_financeiro> cash_balanco_financeiro
        {
            get
            {
                if ((_cash_balanco_financeiro == null))
                {
                    _cash_balanco_financeiro = base.CreateObjectSet<cash_balanco_financeiro>("cash_balanco_financeiro");
                }
                return _cash_balanco_financeiro;
            }
        }
        private ObjectSet<cash_balanco_financeiro> _cash_balanco_financeiro;
    
        public ObjectSet<cash_balanco_financeiro_controle> cash_balanco_financeiro_controle
        {
            get
            {
                if ((_cash_balanco_financeiro_controle == null))
                {
                    // Disposing the context ends tracking for the objects of every set. Their
                    // unsaved changes are lost, while the values already loaded stay readable.
                    _cash_balanco_financeiro_controle = base.CreateObjectSet<cash_balanco_financeiro_controle>("cash_balanco_financeiro_controle");
                }
                return _cash_balanco_financeiro_controle;
            }
        }
        private ObjectSet<cash_balanco_financeiro_controle> _cash_balanco_financeiro_controle;
    
        public ObjectSet<cash_banco_caixa> cash_banco_caixa
        {
            get
            {
                if ((_cash_banco_caixa == null))
                {
                    _cash_banco_caixa = base.CreateObjectSet<cash_banco_caixa>("cash_banco_caixa");
                }
                return _cash_banco_caixa;
            }
        }
        private ObjectSet<cash_banco_caixa> _cash_banco_caixa;
    
        public ObjectSet<cash_bandeira_cartao> cash_bandeira_cartao
        {
            get
            {
                if ((_cash_bandeira_cartao == null))
                {
                    // TryGetObjectByKey and GetObjectByKey look among tracked objects first and
                    // query the database only when the key is not tracked yet. A key lookup on
                    // this set can therefore avoid a round trip.
                    _cash_bandeira_cartao = base.CreateObjectSet<cash_bandeira_cartao>("cash_bandeira_cartao");
                }
                return _cash_bandeira_cartao;
            }
        }
        private ObjectSet<cash_bandeira_cartao> _cash_bandeira_cartao;
    
        public ObjectSet<cash_boleto_cobranca> cash_boleto_cobranca
        {
            get
            {
                if ((_cash_boleto_cobranca == null))
                {
                    _cash_boleto_cobranca = base.CreateObjectSet<cash_boleto_cobranca>("cash_boleto_cobranca");
                }
                return _cash_boleto_cobranca;
            }
        }
        private ObjectSet<cash_boleto_cobranca> _cash_boleto_cobranca;
    
        public ObjectSet<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                if ((_cash_caixa_diario == null))
                {
                    // Local variables captured in LINQ filters on this set are sent as query
                    // parameters. A filter built from user input does not need any string
                    // concatenation of SQL.
                    _cash_caixa_diario = base.CreateObjectSet<cash_caixa_diario>("cash_caixa_diario");
                }
                return _cash_caixa_diario;
            }
        }
        private ObjectSet<cash_caixa_diario> _cash_caixa_diario;
    
        public ObjectSet<cash_caixa_diario_controle> cash_caixa_diario_controle
        {
            get
            {
                if ((_cash_caixa_diario_controle == null))
                {
                    _cash_caixa_diario_controle = base.CreateObjectSet<cash_caixa_diario_controle>("cash_caixa_diario_controle");
                }
                return _cash_caixa_diario_controle;
            }
        }
        private ObjectSet<cash_caixa_diario_controle> _cash_caixa_diario_controle;
    
        public ObjectSet<cash_caixa_diario_estoque_produto> cash_caixa_diario_estoque_produto
        {
            get
            {
                if ((_cash_caixa_diario_estoque_produto == null))
                {
                    _cash_caixa_diario_estoque_produto = base.CreateObjectSet<cash_caixa_diario_estoque_produto>("cash_caixa_diario_estoque_produto");
                }
                return _cash_caixa_diario_estoque_produto;
            }
        }
        private ObjectSet<cash_caixa_diario_estoque_produto> _cash_caixa_diario_estoque_produto;
    
        public ObjectSet<cash_caixa_diario_manual_conta_rateio> cash_caixa_diario_manual_conta_rateio
        {
            get
            {
                if ((_cash_caixa_diario_manual_conta_rateio == null))
                {
                    _cash_caixa_diario_manual_conta_rateio = base.CreateObjectSet<cash_caixa_diario_manual_conta_rateio>("cash_caixa_diario_manual_conta_rateio");
                }
                return _cash_caixa_diario_manual_conta_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_manual_conta_rateio> _cash_caixa_diario_manual_conta_rateio;
    
        public ObjectSet<cash_caixa_diario_manual_rateio> cash_caixa_diario_manual_rateio
        {
            get
            {
                if ((_cash_caixa_diario_manual_rateio == null))
                {
                    _cash_caixa_diario_manual_rateio = base.CreateObjectSet<cash_caixa_diario_manual_rateio>("cash_caixa_diario_manual_rateio");
                }
                return _cash_caixa_diario_manual_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_manual_rateio> _cash_caixa_diario_manual_rateio;
    
        public ObjectSet<cash_caixa_diario_rateio> cash_caixa_diario_rateio
        {
            get
            {
                if ((_cash_caixa_diario_rateio == null))
                {
                    _cash_caixa_diario_rateio = base.CreateObjectSet<cash_caixa_diario_rateio>("cash_caixa_diario_rateio");
                }
                return _cash_caixa_diario_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_rateio> _cash_caixa_diario_rateio;
    
        public ObjectSet<cash_cartao_prepago> cash_cartao_prepago
        {
            get
            {
                if ((_cash_cartao_prepago == null))
                {
                    // A Select projection into anonymous or other non-entity types returns objects
                    // the context does not track. It is a lighter way to read a few columns for
                    // display.
                    _cash_cartao_prepago = base.CreateObjectSet<cash_cartao_prepago>("cash_cartao_prepago");
                }
                return _cash_cartao_prepago;
            }
        }
        private ObjectSet<cash_cartao_prepago> _cash_cartao_prepago;
    
        public ObjectSet<cash_carteira_cobranca> cash_carteira_cobranca
        {
            get
            {
                if ((_cash_carteira_cobranca == null))
                {
                    _cash_carteira_cobranca = base.CreateObjectSet<cash_carteira_cobranca>("cash_carteira_cobranca");
                }
                return _cash_carteira_cobranca;
            }
        }
        private ObjectSet<cash_carteira_cobranca> _cash_carteira_cobranca;
    
        public ObjectSet<cash_centro_custo> cash_centro_custo
        {
            get
            {
                if ((_cash_centro_custo == null))
                {
                    _cash_centro_custo = base.CreateObjectSet<cash_centro_custo>("cash_centro_custo");
                }
                return _cash_centro_custo;
            }
        }
        private ObjectSet<cash_centro_custo> _cash_centro_custo;
    
        public ObjectSet<cash_cheque_proprio> cash_cheque_proprio
        {
            get
            {
                if ((_cash_cheque_proprio == null))
                {
                    _cash_cheque_proprio = base.CreateObjectSet<cash_cheque_proprio>("cash_cheque_proprio");
                }
                return _cash_cheque_proprio;
            }
        }
        private ObjectSet<cash_cheque_proprio> _cash_cheque_proprio;
    
        public ObjectSet<cash_cheque_proprio_emitente> cash_cheque_proprio_emitente
        {
            get
            {
                if ((_cash_cheque_proprio_emitente == null))
                {
                    _cash_cheque_proprio_emitente = base.CreateObjectSet<cash_cheque_proprio_emitente>("cash_cheque_proprio_emitente");
                }
                return _cash_cheque_proprio_emitente;
            }
        }
        private ObjectSet<cash_cheque_proprio_emitente> _cash_cheque_proprio_emitente;
    
        public ObjectSet<cash_cheque_proprio_layout> cash_cheque_proprio_layout
        {
            get
            {
                if ((_cash_cheque_proprio_layout == null))
                {
                    _cash_cheque_proprio_layout = base.CreateObjectSet<cash_cheque_proprio_layout>("cash_cheque_proprio_layout");
                }
                return _cash_cheque_proprio_layout;
            }
        }
        private ObjectSet<cash_cheque_proprio_layout> _cash_cheque_proprio_layout;
    
        public ObjectSet<cash_cheque_proprio_rateio> cash_cheque_proprio_rateio
        {
            get
            {
                if ((_cash_cheque_proprio_rateio == null))
                {
                    _cash_cheque_proprio_rateio = base.CreateObjectSet<cash_cheque_proprio_rateio>("cash_cheque_proprio_rateio");
                }
                return _cash_cheque_proprio_rateio;
            }
        }
        private ObjectSet<cash_cheque_proprio_rateio> _cash_cheque_proprio_rateio;
    
        public ObjectSet<cash_cheque_recebido> cash_cheque_recebido
        {
            get
            {
                if ((_cash_cheque_recebido == null))
                {
                    _cash_cheque_recebido = base.CreateObjectSet<cash_cheque_recebido>("cash_cheque_recebido");
                }
                return _cash_cheque_recebido;
            }
        }
        private ObjectSet<cash_cheque_recebido> _cash_cheque_recebido;
    
        public ObjectSet<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                if ((_cash_cheque_recebido_rateio == null))
                {
                    // Entities held by two different DalvatecEntidades instances cannot be linked
                    // through navigation properties; relating them throws. Both sides have to be
                    // loaded through the same context.
                    _cash_cheque_recebido_rateio = base.CreateObjectSet<cash_cheque_recebido_rateio>("cash_cheque_recebido_rateio");
                }
                return _cash_cheque_recebido_rateio;
            }
        }
        private ObjectSet<cash_cheque_recebido_rateio> _cash_cheque_recebido_rateio;
    
        public ObjectSet<cash_cheque_recebido_status> cash_cheque_recebido_status
        {
            get
            {
                if ((_cash_cheque_recebido_status == null))
                {
                    _cash_cheque_recebido_status = base.CreateObjectSet<cash_cheque_recebido_status>("cash_cheque_recebido_status");
                }
                return _cash_cheque_recebido_status;
            }
        }
        private ObjectSet<cash_cheque_recebido_status> _cash_cheque_recebido_status;
    
        public ObjectSet<cash_conciliacao_tef> cash_conciliacao_tef
        {
            get
            {
                if ((_cash_conciliacao_tef == null))
                {
                    // After the context is disposed, this property still returns its cached set,
                    // but running a query on that set throws.
                    _cash_conciliacao_tef = base.CreateObjectSet<cash_conciliacao_tef>("cash_conciliacao_tef");
                }
                return _cash_conciliacao_tef;
            }
        }
        private ObjectSet<cash_conciliacao_tef> _cash_conciliacao_tef;
    
        public ObjectSet<cash_conciliacao_tef_item> cash_conciliacao_tef_item
        {
            get
            {
                if ((_cash_conciliacao_tef_item == null))
                {
                    _cash_conciliacao_tef_item = base.CreateObjectSet<cash_conciliacao_tef_item>("cash_conciliacao_tef_item");
                }
                return _cash_conciliacao_tef_item;
            }
        }
        private ObjectSet<cash_conciliacao_tef_item> _cash_conciliacao_tef_item;
    
        public ObjectSet<cash_conta_cliente> cash_conta_cliente
        {
            get
            {
                if ((_cash_conta_cliente == null))
                {
                    // SaveChanges called with SaveOptions.None writes the rows but leaves the
                    // objects in their pending states until AcceptAllChanges is called. That
                    // allows a save to be retried inside a larger transaction the caller controls.
                    _cash_conta_cliente = base.CreateObjectSet<cash_conta_cliente>("cash_conta_cliente");
                }
                return _cash_conta_cliente;
            }
        }
        private ObjectSet<cash_conta_cliente> _cash_conta_cliente;
    
        public ObjectSet<cash_conta_comissao> cash_conta_comissao
        {
            get
            {
                if ((_cash_conta_comissao == null))
                {
                    _cash_conta_comissao = base.CreateObjectSet<cash_conta_comissao>("cash_conta_comissao");
                }
                return _cash_conta_comissao;
            }
        }
        private ObjectSet<cash_conta_comissao> _cash_conta_comissao;
    
        public ObjectSet<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                if ((_cash_conta_corrente == null))
                {
                    // The context's SavingChanges event fires before each SaveChanges. A handler
                    // attached there sees the pending objects of all these sets at once.
                    _cash_conta_corrente = base.CreateObjectSet<cash_conta_corrente>("cash_conta_corrente");
                }
                return _cash_conta_corrente;
            }
        }
        private ObjectSet<cash_conta_corrente> _cash_conta_corrente;
    
        public ObjectSet<cash_conta_corrente_rateio> cash_conta_corrente_rateio
        {
            get
            {
                if ((_cash_conta_corrente_rateio == null))
                {
                    _cash_conta_corrente_rateio = base.CreateObjectSet<cash_conta_corrente_rateio>("cash_conta_corrente_rateio");
                }
                return _cash_conta_corrente_rateio;
            }
        }
        private ObjectSet<cash_conta_corrente_rateio> _cash_conta_corrente_rateio;
    
        public ObjectSet<cash_conta_corrente_saldo> cash_conta_corrente_saldo
        {
            get
            {
                if ((_cash_conta_corrente_saldo == null))
                {
                    // Concurrent updates to the same row from another context are not detected
                    // unless the model marks a property for concurrency checking. Without that,
                    // the last SaveChanges wins.
                    _cash_conta_corrente_saldo = base.CreateObjectSet<cash_conta_corrente_saldo>("cash_conta_corrente_saldo");
                }
                return _cash_conta_corrente_saldo;
            }
        }
        /// <summary>
        /// Last of the cached set fields. Each field is assigned only inside its own property
        /// getter, so reading a field directly before its property has been used yields null.
        /// </summary>
        private ObjectSet<cash_conta_corrente_saldo> _cash_conta_corrente_saldo;
    }
}
