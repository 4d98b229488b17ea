/*
 * Maps one ralritor_devolucao_venda row of the RalritorModelo conceptual model onto a
 * change-tracked Entity Framework object. Scalar columns live in private backing fields, and each
 * setter wraps its write between ReportPropertyChanging and ReportPropertyChanged so that the
 * owning ObjectContext and any property-changed listeners learn of the change. Related rows are
 * not kept in fields at all. Each navigation property asks the relationship manager inherited from
 * EntityObject for the reference or collection named by an association string and a target role.
 * The static factory sets only the key, so every nullable column starts null and every
 * relationship starts empty until the caller fills them.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// Serializable together with DataContract(IsReference=true) lets an instance that appears
    /// several times in a serialized graph be written once and referred to afterwards, which is
    /// what allows graphs with cycles between entities to serialize at all. EdmEntityType ties the
    /// class to the model type by namespace and name strings, so a rename on either side breaks the
    /// mapping at runtime, not at compile time.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="RalritorModelo", Name="ralritor_devolucao_venda")]
    public class ralritor_devolucao_venda : EntityObject
    {
        /// <summary>
        /// Builds a new instance that carries only the key and attaches it to no context. For
        /// example, Createsupra_devolucao_venda(42) yields codi_devolucao_venda 42 with every other
        /// scalar null. Passing 0 also leaves the key at 0, but because 0 equals the field's
        /// default, the key setter's guard skips the change reports entirely.
        /// </summary>
        public static ralritor_devolucao_venda Createsupra_devolucao_venda(int codi_devolucao_venda)
        {
            ralritor_devolucao_venda ralritor_devolucao_venda = new ralritor_devolucao_venda();
            // Assigning through the property instead of the field sends the value through the
            // equality guard and the change reports below.
            ralritor_devolucao_venda.codi_devolucao_venda = codi_devolucao_venda;
            return ralritor_devolucao_venda;
        }
    
        /// <summary>
        /// Backing field for the entity key. It is the only non-nullable scalar in the class, so a
        /// fresh instance holds 0 here, not null.
        /// </summary>
        private int _codi_devolucao_venda;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the current key raises
                // no notifications. This matters because Entity Framework rejects a reported
                // change to a key member of an entity it already tracks as unchanged or modified.
                if (_codi_devolucao_venda != value)
                {
                    // The order is fixed: Changing before the write, Changed after it. The state
                    // tracker pairs the two calls, and a Changed without a preceding Changing
                    // makes it throw.
                    ReportPropertyChanging("codi_devolucao_venda");
                    // For a non-nullable int, SetValidValue has nothing to reject and returns the
                    // value as given.
                    _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                    ReportPropertyChanged("codi_devolucao_venda");
                }
            }
        }
    
        /// <summary>
        /// Like every scalar after the key, this is nullable both in its CLR type and in the
        /// IsNullable flag of the model attribute, so null is a legal stored value.
        /// </summary>
        private Nullable<short> _codi_empresa;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // No equality check is made here or in any later setter. Each assignment, even of
                // the current value, goes through the full change-reporting pair.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
    
        private Nullable<int> _codi_venda;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
            }
        }
    
        private Nullable<short> _codi_usuario_responsavel;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
    
        private string _nome_consumidor;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                ReportPropertyChanging("nome_consumidor");
                // The true argument declares null acceptable; with false, SetValidValue would
                // throw a ConstraintException on null. Every string setter in this class passes
                // true, so all of them accept both null and empty strings, and none checks length
                // or format.
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
    
        private Nullable<System.DateTime> _data_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_devolucao
        {
            get
            {
                return _data_devolucao;
            }
            set
            {
                ReportPropertyChanging("data_devolucao");
                _data_devolucao = StructuralObject.SetValidValue(value, "data_devolucao");
                ReportPropertyChanged("data_devolucao");
            }
        }
    
        /// <summary>
        /// The date and the time of day are stored in two separate columns, a DateTime and a
        /// TimeSpan. Nothing in the class combines them or checks that the TimeSpan stays within
        /// one day.
        /// </summary>
        private Nullable<System.TimeSpan> _hora_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.TimeSpan> hora_devolucao
        {
            get
            {
                return _hora_devolucao;
            }
            set
            {
                ReportPropertyChanging("hora_devolucao");
                _hora_devolucao = StructuralObject.SetValidValue(value, "hora_devolucao");
                ReportPropertyChanged("hora_devolucao");
            }
        }
    
        /// <summary>
        /// The monetary columns are nullable decimals, and their setters check neither range nor
        /// sign. Nothing in this class recomputes them when the item or installment collections
        /// change, so any code that changes those rows must also set these values.
        /// </summary>
        private Nullable<decimal> _valo_total_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_total_devolucao
        {
            get
            {
                return _valo_total_devolucao;
            }
            set
            {
                ReportPropertyChanging("valo_total_devolucao");
                _valo_total_devolucao = StructuralObject.SetValidValue(value, "valo_total_devolucao");
                ReportPropertyChanged("valo_total_devolucao");
            }
        }
    
        private string _obse_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string obse_devolucao
        {
            get
            {
                return _obse_devolucao;
            }
            set
            {
                ReportPropertyChanging("obse_devolucao");
                _obse_devolucao = StructuralObject.SetValidValue(value, true, "obse_devolucao");
                ReportPropertyChanged("obse_devolucao");
            }
        }
    
        private string _nome_cliente;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nome_cliente
        {
            get
            {
                return _nome_cliente;
            }
            set
            {
                ReportPropertyChanging("nome_cliente");
                _nome_cliente = StructuralObject.SetValidValue(value, true, "nome_cliente");
                ReportPropertyChanged("nome_cliente");
            }
        }
    
        private string _nome_consumidor_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nome_consumidor_devolucao
        {
            get
            {
                return _nome_consumidor_devolucao;
            }
            set
            {
                ReportPropertyChanging("nome_consumidor_devolucao");
                _nome_consumidor_devolucao = StructuralObject.SetValidValue(value, true, "nome_consumidor_devolucao");
                ReportPropertyChanged("nome_consumidor_devolucao");
            }
        }
    
        /// <summary>
        /// Held as a string, so leading zeros and punctuation are kept exactly as entered. The
        /// setter neither validates nor normalizes the value.
        /// </summary>
        private string _nume_cpf_cnpj_consumidor;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nume_cpf_cnpj_consumidor
        {
            get
            {
                return _nume_cpf_cnpj_consumidor;
            }
            set
            {
                ReportPropertyChanging("nume_cpf_cnpj_consumidor");
                _nume_cpf_cnpj_consumidor = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor");
            }
        }
    
        /// <summary>
        /// This name-and-number pair is separate from nome_consumidor and nume_cpf_cnpj_consumidor
        /// above. No setter copies one pair into the other, so each pair has to be assigned on its
        /// own.
        /// </summary>
        private string _nume_cpf_cnpj_consumidor_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string nume_cpf_cnpj_consumidor_devolucao
        {
            get
            {
                return _nume_cpf_cnpj_consumidor_devolucao;
            }
            set
            {
                ReportPropertyChanging("nume_cpf_cnpj_consumidor_devolucao");
                _nume_cpf_cnpj_consumidor_devolucao = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor_devolucao");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor_devolucao");
            }
        }
    
        private Nullable<System.DateTime> _data_venda;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_venda
        {
            get
            {
                return _data_venda;
            }
            set
            {
                ReportPropertyChanging("data_venda");
                _data_venda = StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
            }
        }
    
        /// <summary>
        /// A free string with no allowed-value check in the setter, so any value, including null,
        /// is stored as given.
        /// </summary>
        private string _situ_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string situ_devolucao
        {
            get
            {
                return _situ_devolucao;
            }
            set
            {
                ReportPropertyChanging("situ_devolucao");
                _situ_devolucao = StructuralObject.SetValidValue(value, true, "situ_devolucao");
                ReportPropertyChanged("situ_devolucao");
            }
        }
    
        private Nullable<short> _codi_usuario_impressao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_usuario_impressao
        {
            get
            {
                return _codi_usuario_impressao;
            }
            set
            {
                ReportPropertyChanging("codi_usuario_impressao");
                _codi_usuario_impressao = StructuralObject.SetValidValue(value, "codi_usuario_impressao");
                ReportPropertyChanged("codi_usuario_impressao");
            }
        }
    
        private Nullable<int> _codi_venda_parcela;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                ReportPropertyChanging("codi_venda_parcela");
                _codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
                ReportPropertyChanged("codi_venda_parcela");
            }
        }
    
        private Nullable<decimal> _valo_total_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_total_troca
        {
            get
            {
                return _valo_total_troca;
            }
            set
            {
                ReportPropertyChanging("valo_total_troca");
                _valo_total_troca = StructuralObject.SetValidValue(value, "valo_total_troca");
                ReportPropertyChanged("valo_total_troca");
            }
        }
    
        /// <summary>
        /// The nfe and nfce code and number columns are independent nullable ints. Setting one
        /// member of a pair leaves its partner untouched.
        /// </summary>
        private Nullable<int> _codi_nfe_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_nfe_devolucao
        {
            get
            {
                return _codi_nfe_devolucao;
            }
            set
            {
                ReportPropertyChanging("codi_nfe_devolucao");
                _codi_nfe_devolucao = StructuralObject.SetValidValue(value, "codi_nfe_devolucao");
                ReportPropertyChanged("codi_nfe_devolucao");
            }
        }
    
        private Nullable<int> _nume_nfe_devolucao;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> nume_nfe_devolucao
        {
            get
            {
                return _nume_nfe_devolucao;
            }
            set
            {
                ReportPropertyChanging("nume_nfe_devolucao");
                _nume_nfe_devolucao = StructuralObject.SetValidValue(value, "nume_nfe_devolucao");
                ReportPropertyChanged("nume_nfe_devolucao");
            }
        }
    
        private Nullable<int> _codi_nfe_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_nfe_troca
        {
            get
            {
                return _codi_nfe_troca;
            }
            set
            {
                ReportPropertyChanging("codi_nfe_troca");
                _codi_nfe_troca = StructuralObject.SetValidValue(value, "codi_nfe_troca");
                ReportPropertyChanged("codi_nfe_troca");
            }
        }
    
        private Nullable<int> _nume_nfe_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> nume_nfe_troca
        {
            get
            {
                return _nume_nfe_troca;
            }
            set
            {
                ReportPropertyChanging("nume_nfe_troca");
                _nume_nfe_troca = StructuralObject.SetValidValue(value, "nume_nfe_troca");
                ReportPropertyChanged("nume_nfe_troca");
            }
        }
    
        private Nullable<int> _codi_nfce_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_nfce_troca
        {
            get
            {
                return _codi_nfce_troca;
            }
            set
            {
                ReportPropertyChanging("codi_nfce_troca");
                _codi_nfce_troca = StructuralObject.SetValidValue(value, "codi_nfce_troca");
                ReportPropertyChanged("codi_nfce_troca");
            }
        }
    
        private Nullable<int> _nume_nfce_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> nume_nfce_troca
        {
            get
            {
                return _nume_nfce_troca;
            }
            set
            {
                ReportPropertyChanging("nume_nfce_troca");
                _nume_nfce_troca = StructuralObject.SetValidValue(value, "nume_nfce_troca");
                ReportPropertyChanged("nume_nfce_troca");
            }
        }
    
        private Nullable<decimal> _valo_saldo_devolucao_troca;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_saldo_devolucao_troca
        {
            get
            {
                return _valo_saldo_devolucao_troca;
            }
            set
            {
                ReportPropertyChanging("valo_saldo_devolucao_troca");
                _valo_saldo_devolucao_troca = StructuralObject.SetValidValue(value, "valo_saldo_devolucao_troca");
                ReportPropertyChanged("valo_saldo_devolucao_troca");
            }
        }
    
        private Nullable<decimal> _valo_liquidado;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
            }
        }
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related sale out of XML and SOAP serialization.
        /// DataMember still includes it in DataContract serialization, where IsReference on the
        /// class handles repeated or circular links.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasupra_venda", "ralritor_venda")]
        public ralritor_venda ralritor_venda
        {
            get
            {
                // No related entity is cached on this object. Each get asks the relationship
                // manager for the EntityReference identified by the association name and target
                // role, then reads its Value, which is null when no sale is currently related. The
                // association string must match the model exactly, because a typo still compiles
                // and fails only when this line runs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_venda").Value;
            }
            // Assigning Value relates this return to the given sale and replaces any previous
            // link. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_venda").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference object itself. It offers what the plain navigation property
        /// lacks, such as Load to fetch the sale from the store and EntityKey to read or set the
        /// related key without loading the entity. Browsable(false) hides it from designer property
        /// grids.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<ralritor_venda> ralritor_vendaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_venda");
            }
            // A null assignment is silently ignored, so setting this Reference property to null
            // never clears the link. Use the ralritor_venda property for that.
            set
            {
                // A non-null value goes to InitializeRelatedReference, which lets a serializer
                // restore the reference object on a freshly built instance. This property and
                // ralritor_venda must name the same association and role, or they would address
                // different relationships.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_devolucao_vendasupra_venda", "ralritor_venda", value);
                }
            }
        }
    
        /// <summary>
        /// Returns the live EntityCollection for the returned-items association. Adding or removing
        /// entries on it changes relationships in the context, and Load fetches the related rows
        /// from the store. XML and SOAP serialization skip it, as they skip the references.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda_item")]
        public EntityCollection<ralritor_devolucao_venda_item> ralritor_devolucao_venda_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_venda_item>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda_item");
            }
            set
            {
                // Null is ignored, so assigning null cannot detach the collection. A non-null
                // collection goes to InitializeRelatedCollection, the collection counterpart of
                // the reference setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_venda_item>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_item", "ralritor_devolucao_venda_item", value);
                }
            }
        }
    
        /// <summary>
        /// This user is reached through the association ralritor_devolucao_vendasistema_usuario. Keep
        /// it apart from sistema_usuario_impressao below.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasistema_usuario", "sistema_usuario")]
        public sistema_usuario sistema_usuario
        {
            get
            {
                // This reference has the same target type and the same role name as
                // sistema_usuario_impressao. Only the association string passed first tells the
                // two apart, so a block copied from one to the other without changing that string
                // would silently read and write the other link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.ralritor_devolucao_vendasistema_usuario", "sistema_usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.ralritor_devolucao_vendasistema_usuario", "sistema_usuario").Value = value;
            }
        }

        [DataMember()]
        [Browsable(false)]
        public EntityReference<sistema_usuario> sistema_usuarioReference
        {
            get
            {
                // Returns the EntityReference for the responsible-user association, which gives
                // access to Load and EntityKey for this link alone.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.ralritor_devolucao_vendasistema_usuario", "sistema_usuario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("RalritorModelo.ralritor_devolucao_vendasistema_usuario", "sistema_usuario", value);
                }
            }
        }
    
        /// <summary>
        /// The association name here starts from the user side, as do two other names in this
        /// class, so search for it by the full string rather than by the entity's own prefix.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "sistema_usuariosupra_devolucao_venda_impressao", "sistema_usuario")]
        public sistema_usuario sistema_usuario_impressao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.sistema_usuariosupra_devolucao_venda_impressao", "sistema_usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.sistema_usuariosupra_devolucao_venda_impressao", "sistema_usuario").Value = value;
            }
        }

        [DataMember()]
        [Browsable(false)]
        public EntityReference<sistema_usuario> sistema_usuario_impressaoReference
        {
            get
            {
                // The Reference getter and the navigation property above share one association
                // string and one role. Keep them identical whenever either one changes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("RalritorModelo.sistema_usuariosupra_devolucao_venda_impressao", "sistema_usuario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("RalritorModelo.sistema_usuariosupra_devolucao_venda_impressao", "sistema_usuario", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelasupra_devolucao_venda", "ralritor_venda_parcela")]
        public ralritor_venda_parcela ralritor_venda_parcela
        {
            get
            {
                // A single installment reference, read and written through Value like the other
                // references. It returns null when no installment is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_venda_parcela").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_venda_parcela").Value = value;
            }
        }

        [DataMember()]
        [Browsable(false)]
        public EntityReference<ralritor_venda_parcela> ralritor_venda_parcelaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_venda_parcela");
            }
            set
            {
                // As in every Reference setter here, only a non-null EntityReference is passed on
                // for initialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda_parcela>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_venda_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// A collection of base installments reached through its own association. It is distinct
        /// from the single ralritor_venda_parcela reference above.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_venda_base_parcela")]
        public EntityCollection<ralritor_venda_base_parcela> ralritor_venda_base_parcela
        {
            get
            {
                // The association name begins with ralritor_venda_base_parcela, but the role
                // requested is ralritor_venda_base_parcela too, so the collection holds the rows
                // on that side of the link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_venda_base_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_base_parcela>("RalritorModelo.ralritor_venda_base_parcelasupra_devolucao_venda", "ralritor_venda_base_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// These are the items taken in exchange. Returned items are in ralritor_devolucao_venda_item,
        /// and the two collections are never merged here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_troca_item")]
        public EntityCollection<ralritor_devolucao_troca_item> ralritor_devolucao_troca_item
        {
            get
            {
                // The getter returns an EntityCollection from the relationship manager, never
                // null, so a new instance shows an empty exchange-item collection rather than a
                // missing one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_troca_item>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_troca_item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_troca_item>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_item", "ralritor_devolucao_troca_item", value);
                }
            }
        }
    
        /// <summary>
        /// Installments tied to the exchange. Those tied to the return itself are in
        /// ralritor_devolucao_venda_parcela below.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_troca_parcela")]
        public EntityCollection<ralritor_devolucao_troca_parcela> ralritor_devolucao_troca_parcela
        {
            get
            {
                // Exchange installments are reached through their own association string. Adding a
                // row here does not place it in ralritor_devolucao_venda_parcela.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_troca_parcela>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_troca_parcela");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_troca_parcela>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_troca_parcela", "ralritor_devolucao_troca_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// Like the other collections, this one is empty, not null, on a new instance, because the
        /// getter always asks the relationship manager for an EntityCollection.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda_parcela")]
        public EntityCollection<ralritor_devolucao_venda_parcela> ralritor_devolucao_venda_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_venda_parcela>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda_parcela");
            }
            set
            {
                // To change which installments belong here at runtime, use Add, Remove or Clear on
                // the collection returned by the getter. The setter only hands a non-null
                // collection to InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_venda_parcela>("RalritorModelo.ralritor_devolucao_vendasupra_devolucao_venda_parcela", "ralritor_devolucao_venda_parcela", value);
                }
            }
        }
    }
}
