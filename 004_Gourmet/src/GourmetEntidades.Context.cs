/*
 * Exposes an Entity Framework ObjectContext over nineteen entity sets: the constructors choose
 * where the connection comes from and turn lazy loading on, each read-only property creates its
 * ObjectSet on first access and returns the stored instance afterwards, and each AddTo method
 * queues a new entity for insertion into a named set. Entities queried through the properties and
 * objects passed to the AddTo methods are tracked by the same context instance, and changes become
 * database writes only when SaveChanges is called on it. Entity set names are passed as strings
 * and must match the model's GourmetEntidades container.
 */
namespace Gourmet {
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Derives from ObjectContext, so change tracking, SaveChanges and Dispose come from the base
    /// class; an instance keeps its tracked entities until it is disposed.
    /// </summary>
    public class GourmetEntidades : ObjectContext
    {
        /// <summary>
        /// Uses the connection string named GourmetEntidades from the application's configuration
        /// file, and construction fails if no such entry exists. The second base argument sets
        /// GourmetEntidades as the default container, which lets the bare set names below, such as
        /// "cash_forma_pagamento", resolve without a "GourmetEntidades." prefix.
        /// </summary>
        public GourmetEntidades()
            : base("name=GourmetEntidades", "GourmetEntidades")
        {
            // With lazy loading on, reading a navigation property that has not been loaded issues
            // a query at that moment; this works only while the context is still open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a full entity connection string instead of a configuration entry name; the same
        /// container name and lazy loading setting apply.
        /// </summary>
        public GourmetEntidades(string connectionString)
            : base(connectionString, "GourmetEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Reuses an EntityConnection the caller already built; the context does not dispose a
        /// connection passed in this way, so the caller remains responsible for closing it.
        /// </summary>
        public GourmetEntidades(EntityConnection connection)
            : base(connection, "GourmetEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Backing fields for the properties below; each starts null and is filled the first time
        /// its property is read, after which the getter returns the stored set.
        /// </summary>
        private ObjectSet<cash_forma_pagamento> _cash_forma_pagamento;
        private ObjectSet<ralritor_produto> _ralritor_produto;
        private ObjectSet<gourmet_mesa_controle> _gourmet_mesa_controle;
        private ObjectSet<gourmet_mesa_controle_item> _gourmet_mesa_controle_item;
        private ObjectSet<geral_funcionario> _geral_funcionario;
        private ObjectSet<geral_relacionamento> _geral_relacionamento;
        private ObjectSet<geral_unidade_medida> _geral_unidade_medida;
        private ObjectSet<gourmet_mesa_controle_parcela> _gourmet_mesa_controle_parcela;
        private ObjectSet<gourmet_pedido_consumo> _gourmet_pedido_consumo;
        private ObjectSet<ralritor_departamento_produto> _ralritor_departamento_produto;
        private ObjectSet<cash_caixa_diario> _cash_caixa_diario;
        private ObjectSet<cash_caixa_diario_rateio> _cash_caixa_diario_rateio;
        private ObjectSet<cash_caixa_diario_controle> _cash_caixa_diario_controle;
        private ObjectSet<cash_cheque_recebido> _cash_cheque_recebido;
        private ObjectSet<cash_conta_corrente> _cash_conta_corrente;
        private ObjectSet<cash_conta_pagar> _cash_conta_pagar;
        private ObjectSet<cash_conta_receber> _cash_conta_receber;
        private ObjectSet<cash_conta_receber_rateio> _cash_conta_receber_rateio;
        private ObjectSet<cash_cheque_recebido_rateio> _cash_cheque_recebido_rateio;
    
        public ObjectSet<cash_forma_pagamento> cash_forma_pagamento
        {
            get
            {
                // The null check makes creation lazy: a context that never reads this property
                // never builds the set, and repeat reads return the cached object.
                if ((_cash_forma_pagamento == null))
                {
                    // CreateObjectSet looks the name up in the default container; a name missing
                    // from the model raises an exception here, on first access, not at compile
                    // time.
                    _cash_forma_pagamento = base.CreateObjectSet<cash_forma_pagamento>("cash_forma_pagamento");
                }
                return _cash_forma_pagamento;
            }
        }

        /// <summary>
        /// Same lazy pattern as cash_forma_pagamento; the property, the field and the set name
        /// string all read ralritor_produto.
        /// </summary>
        public ObjectSet<ralritor_produto> ralritor_produto
        {
            get
            {
                if ((_ralritor_produto == null))
                {
                    _ralritor_produto = base.CreateObjectSet<ralritor_produto>("ralritor_produto");
                }
                return _ralritor_produto;
            }
        }

        /// <summary>
        /// Each remaining property repeats this pattern with its own field and set name, so adding
        /// an entity set means adding a matching field, property and string.
        /// </summary>
        public ObjectSet<gourmet_mesa_controle> gourmet_mesa_controle
        {
            get
            {
                if ((_gourmet_mesa_controle == null))
                {
                    _gourmet_mesa_controle = base.CreateObjectSet<gourmet_mesa_controle>("gourmet_mesa_controle");
                }
                return _gourmet_mesa_controle;
            }
        }

        public ObjectSet<gourmet_mesa_controle_item> gourmet_mesa_controle_item
        {
            get
            {
                if ((_gourmet_mesa_controle_item == null))
                {
                    _gourmet_mesa_controle_item = base.CreateObjectSet<gourmet_mesa_controle_item>("gourmet_mesa_controle_item");
                }
                return _gourmet_mesa_controle_item;
            }
        }

        public ObjectSet<geral_funcionario> geral_funcionario
        {
            get
            {
                if ((_geral_funcionario == null))
                {
                    _geral_funcionario = base.CreateObjectSet<geral_funcionario>("geral_funcionario");
                }
                return _geral_funcionario;
            }
        }

        public ObjectSet<geral_relacionamento> geral_relacionamento
        {
            get
            {
                if ((_geral_relacionamento == null))
                {
                    _geral_relacionamento = base.CreateObjectSet<geral_relacionamento>("geral_relacionamento");
                }
                return _geral_relacionamento;
            }
        }

        public ObjectSet<geral_unidade_medida> geral_unidade_medida
        {
            get
            {
                if ((_geral_unidade_medida == null))
                {
                    _geral_unidade_medida = base.CreateObjectSet<geral_unidade_medida>("geral_unidade_medida");
                }
                return _geral_unidade_medida;
            }
        }

        /// <summary>
        /// The string must equal the entity set name in the model exactly; a typo compiles and only
        /// fails when the property is first read.
        /// </summary>
        public ObjectSet<gourmet_mesa_controle_parcela> gourmet_mesa_controle_parcela
        {
            get
            {
                if ((_gourmet_mesa_controle_parcela == null))
                {
                    _gourmet_mesa_controle_parcela = base.CreateObjectSet<gourmet_mesa_controle_parcela>("gourmet_mesa_controle_parcela");
                }
                return _gourmet_mesa_controle_parcela;
            }
        }

        public ObjectSet<gourmet_pedido_consumo> gourmet_pedido_consumo
        {
            get
            {
                if ((_gourmet_pedido_consumo == null))
                {
                    _gourmet_pedido_consumo = base.CreateObjectSet<gourmet_pedido_consumo>("gourmet_pedido_consumo");
                }
                return _gourmet_pedido_consumo;
            }
        }

        public ObjectSet<ralritor_departamento_produto> ralritor_departamento_produto
        {
            get
            {
                if ((_ralritor_departamento_produto == null))
                {
                    _ralritor_departamento_produto = base.CreateObjectSet<ralritor_departamento_produto>("ralritor_departamento_produto");
                }
                return _ralritor_departamento_produto;
            }
        }

        /// <summary>
        /// Reading the property never queries the database: an ObjectSet is a query root, and rows
        /// are fetched only when a query over it is enumerated.
        /// </summary>
        public ObjectSet<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                if ((_cash_caixa_diario == null))
                {
                    _cash_caixa_diario = base.CreateObjectSet<cash_caixa_diario>("cash_caixa_diario");
                }
                return _cash_caixa_diario;
            }
        }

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

        public ObjectSet<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                if ((_cash_conta_corrente == null))
                {
                    _cash_conta_corrente = base.CreateObjectSet<cash_conta_corrente>("cash_conta_corrente");
                }
                return _cash_conta_corrente;
            }
        }

        public ObjectSet<cash_conta_pagar> cash_conta_pagar
        {
            get
            {
                if ((_cash_conta_pagar == null))
                {
                    _cash_conta_pagar = base.CreateObjectSet<cash_conta_pagar>("cash_conta_pagar");
                }
                return _cash_conta_pagar;
            }
        }

        public ObjectSet<cash_conta_receber> cash_conta_receber
        {
            get
            {
                if ((_cash_conta_receber == null))
                {
                    _cash_conta_receber = base.CreateObjectSet<cash_conta_receber>("cash_conta_receber");
                }
                return _cash_conta_receber;
            }
        }

        public ObjectSet<cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                if ((_cash_conta_receber_rateio == null))
                {
                    _cash_conta_receber_rateio = base.CreateObjectSet<cash_conta_receber_rateio>("cash_conta_receber_rateio");
                }
                return _cash_conta_receber_rateio;
            }
        }

        /// <summary>
        /// Last of the nineteen lazily created sets; its backing field is the last one in the field
        /// list above.
        /// </summary>
        public ObjectSet<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                if ((_cash_cheque_recebido_rateio == null))
                {
                    _cash_cheque_recebido_rateio = base.CreateObjectSet<cash_cheque_recebido_rateio>("cash_cheque_recebido_rateio");
                }
                return _cash_cheque_recebido_rateio;
            }
        }

        /// <summary>
        /// Attaches the object to the cash_forma_pagamento set in the Added state; no INSERT is
        /// sent until SaveChanges runs, and an object already tracked by another context is
        /// rejected with an exception.
        /// </summary>
        public void AddTocash_forma_pagamento(cash_forma_pagamento cash_forma_pagamento)
        {
            base.AddObject("cash_forma_pagamento", cash_forma_pagamento);
        }

        /// <summary>
        /// Despite the supra_produto method name, the object goes into the ralritor_produto set,
        /// the same set the ralritor_produto property returns.
        /// </summary>
        public void AddTosupra_produto(ralritor_produto ralritor_produto)
        {
            base.AddObject("ralritor_produto", ralritor_produto);
        }

        /// <summary>
        /// Equivalent to calling gourmet_mesa_controle.AddObject; this version names the set with a
        /// string instead of going through the typed property.
        /// </summary>
        public void AddTogourmet_mesa_controle(gourmet_mesa_controle gourmet_mesa_controle)
        {
            base.AddObject("gourmet_mesa_controle", gourmet_mesa_controle);
        }

        public void AddTogourmet_mesa_controle_item(gourmet_mesa_controle_item gourmet_mesa_controle_item)
        {
            base.AddObject("gourmet_mesa_controle_item", gourmet_mesa_controle_item);
        }

        public void AddTogeral_funcionario(geral_funcionario geral_funcionario)
        {
            base.AddObject("geral_funcionario", geral_funcionario);
        }

        public void AddTogeral_relacionamento(geral_relacionamento geral_relacionamento)
        {
            base.AddObject("geral_relacionamento", geral_relacionamento);
        }

        public void AddTogeral_unidade_medida(geral_unidade_medida geral_unidade_medida)
        {
            base.AddObject("geral_unidade_medida", geral_unidade_medida);
        }

        /// <summary>
        /// Objects added through these methods to one context are written together by a single
        /// SaveChanges call, which wraps the inserts in one transaction.
        /// </summary>
        public void AddTogourmet_mesa_controle_parcela(gourmet_mesa_controle_parcela gourmet_mesa_controle_parcela)
        {
            base.AddObject("gourmet_mesa_controle_parcela", gourmet_mesa_controle_parcela);
        }

        public void AddTogourmet_pedido_consumo(gourmet_pedido_consumo gourmet_pedido_consumo)
        {
            base.AddObject("gourmet_pedido_consumo", gourmet_pedido_consumo);
        }

        /// <summary>
        /// Like AddTosupra_produto, the method name says supra while the target set string is
        /// ralritor_departamento_produto.
        /// </summary>
        public void AddTosupra_departamento_produto(ralritor_departamento_produto ralritor_departamento_produto)
        {
            base.AddObject("ralritor_departamento_produto", ralritor_departamento_produto);
        }

        public void AddTocash_caixa_diario(cash_caixa_diario cash_caixa_diario)
        {
            base.AddObject("cash_caixa_diario", cash_caixa_diario);
        }

        public void AddTocash_caixa_diario_rateio(cash_caixa_diario_rateio cash_caixa_diario_rateio)
        {
            base.AddObject("cash_caixa_diario_rateio", cash_caixa_diario_rateio);
        }

        public void AddTocash_caixa_diario_controle(cash_caixa_diario_controle cash_caixa_diario_controle)
        {
            base.AddObject("cash_caixa_diario_controle", cash_caixa_diario_controle);
        }

        public void AddTocash_cheque_recebido(cash_cheque_recebido cash_cheque_recebido)
        {
            base.AddObject("cash_cheque_recebido", cash_cheque_recebido);
        }

        public void AddTocash_conta_corrente(cash_conta_corrente cash_conta_corrente)
        {
            base.AddObject("cash_conta_corrente", cash_conta_corrente);
        }

        public void AddTocash_conta_pagar(cash_conta_pagar cash_conta_pagar)
        {
            base.AddObject("cash_conta_pagar", cash_conta_pagar);
        }

        public void AddTocash_conta_receber(cash_conta_receber cash_conta_receber)
        {
            base.AddObject("cash_conta_receber", cash_conta_receber);
        }

        public void AddTocash_conta_receber_rateio(cash_conta_receber_rateio cash_conta_receber_rateio)
        {
            base.AddObject("cash_conta_receber_rateio", cash_conta_receber_rateio);
        }

        /// <summary>
        /// Last AddTo method; with it, each of the nineteen sets has one typed getter and one
        /// string-based add method.
        /// </summary>
        public void AddTocash_cheque_recebido_rateio(cash_cheque_recebido_rateio cash_cheque_recebido_rateio)
        {
            base.AddObject("cash_cheque_recebido_rateio", cash_cheque_recebido_rateio);
        }
    }
}
