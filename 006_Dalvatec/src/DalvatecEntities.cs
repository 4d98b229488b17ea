/*
 * Gives Entity Framework access to four entity sets through one ObjectContext bound to the entity
 * container "DalvatecEntities". Each constructor takes the connection in a different form: a named
 * connection string from configuration, a raw connection string, or an existing EntityConnection.
 * Each then turns on lazy loading and calls the OnContextCreated hook. Each set property builds
 * its ObjectSet on first read and keeps it in a private field, so every later read on the same
 * context returns that same instance.
 */
namespace Dalvatec
{
    #region Contextos
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class DalvatecEntities : global::System.Data.Objects.ObjectContext
    {
        #region Construtores
    
        /// <summary>
        /// Initializes a new DalvatecEntities object using the connection string found in the 'DalvatecEntities' section of the application configuration file.
        /// </summary>
        public DalvatecEntities() : 
                base("name=DalvatecEntities", "DalvatecEntities")
        {
            // Lazy loading is switched on before OnContextCreated runs. The hook therefore sees it
            // already enabled and can turn it off. Navigation properties then load their related
            // rows when first touched, so the connection must still be open at that time.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new DalvatecEntities object.
        /// </summary>
        public DalvatecEntities(string connectionString) : 
                base(connectionString, "DalvatecEntities")
        {
            // Same order as the parameterless constructor, so a context built from a raw
            // connection string behaves the same way.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new DalvatecEntities object.
        /// </summary>
        public DalvatecEntities(global::System.Data.EntityClient.EntityConnection connection) : 
                base(connection, "DalvatecEntities")
        {
            // The passed EntityConnection is used as given; lazy loading and the hook follow the
            // same order.
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        #endregion
        #region Partial Methods
    
        /// <summary>
        /// If no other part of this partial class implements this method, each call to it does
        /// nothing.
        /// </summary>
        partial void OnContextCreated();
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<contacerta_filial_contabil> contacerta_filial_contabil
        {
            get
            {
                // A null field means the set has not been read yet on this context.
                if ((_contacerta_filial_contabil == null))
                {
                    // The string must match an entity set name in the "DalvatecEntities"
                    // container, or creating the set fails.
                    _contacerta_filial_contabil = base.CreateObjectSet<contacerta_filial_contabil>("contacerta_filial_contabil");
                }
                return _contacerta_filial_contabil;
            }
        }
        /// <summary>
        /// Stays null until the first read of its property, then holds the cached set.
        /// </summary>
        private global::System.Data.Objects.ObjectSet<contacerta_filial_contabil> _contacerta_filial_contabil;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<contacerta_lancamento> contacerta_lancamento
        {
            get
            {
                if ((_contacerta_lancamento == null))
                {
                    _contacerta_lancamento = base.CreateObjectSet<contacerta_lancamento>("contacerta_lancamento");
                }
                return _contacerta_lancamento;
            }
        }
        private global::System.Data.Objects.ObjectSet<contacerta_lancamento> _contacerta_lancamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<contacerta_plano_de_contas> contacerta_plano_de_contas
        {
            get
            {
                if ((_contacerta_plano_de_contas == null))
                {
                    _contacerta_plano_de_contas = base.CreateObjectSet<contacerta_plano_de_contas>("contacerta_plano_de_contas");
                }
                return _contacerta_plano_de_contas;
            }
        }
        private global::System.Data.Objects.ObjectSet<contacerta_plano_de_contas> _contacerta_plano_de_contas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<contacerta_saldo_conta> contacerta_saldo_conta
        {
            get
            {
                if ((_contacerta_saldo_conta == null))
                {
                    // Creation here matches the other three set properties.
                    _contacerta_saldo_conta = base.CreateObjectSet<contacerta_saldo_conta>("contacerta_saldo_conta");
                }
                return _contacerta_saldo_conta;
            }
        }
        private global::System.Data.Objects.ObjectSet<contacerta_saldo_conta> _contacerta_saldo_conta;
        #endregion
    }
    #endregion
    
}
