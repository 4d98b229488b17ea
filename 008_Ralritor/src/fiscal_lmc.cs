/*
 * Defines an Entity Framework entity for one record identified by the integer key codi_lmc. The
 * record holds an optional company, date, product and manual-entry flag, along with a fixed set of
 * required decimal figures: unit price, opening and closing stock, and entered, sold, lost and
 * surplus quantities. Every scalar setter runs the same sequence: a partial pre-change hook, the
 * tracker notification, validation and storage, a second notification, and a partial post-change
 * hook. This lets an owning ObjectContext see each edit. Three navigation collections expose the
 * child entity types that point back here through matching association names. No code here derives
 * one quantity from another.
 */
namespace Ralritor
{
    #region Contextos

    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc comments were found for type 'fiscal_lmc'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmc")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_lmc : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_lmc object
        /// </summary>
        /// <param name="codi_lmc">Initial value of the codi_lmc property</param>
        /// <param name="prec_unitario">Initial value of the prec_unitario property</param>
        /// <param name="esto_inicial">Initial value of the esto_inicial property</param>
        /// <param name="qtde_entrada">Initial value of the qtde_entrada property</param>
        /// <param name="qtde_venda">Initial value of the qtde_venda property</param>
        /// <param name="esto_final">Initial value of the esto_final property</param>
        /// <param name="qtde_perda">Initial value of the qtde_perda property</param>
        /// <param name="qtde_sobra">Initial value of the qtde_sobra property</param>
        public static fiscal_lmc Createfiscal_lmc(global::System.Int32 codi_lmc, global::System.Decimal prec_unitario, global::System.Decimal esto_inicial, global::System.Decimal qtde_entrada, global::System.Decimal qtde_venda, global::System.Decimal esto_final, global::System.Decimal qtde_perda, global::System.Decimal qtde_sobra)
        {
            // The factory sets only the properties whose model columns are not nullable. The
            // optional ones (codi_empresa, data_lmc, codi_produto, stat_inclusao_manual, obse_lmc)
            // stay null until they are assigned. The new object belongs to no context and has no
            // related children.
            fiscal_lmc fiscal_lmc = new fiscal_lmc();
            // This assignment goes through the guarded key setter, so a key of 0 matches the
            // default field value and skips the whole notification block. For example,
            // Createfiscal_lmc(0, …) never calls OncodiChanging, while Createfiscal_lmc(7, …)
            // calls it once with 7.
            fiscal_lmc.codi_lmc = codi_lmc;
            // The remaining values also pass through their setters rather than the backing fields.
            // Any implemented Changing or Changed hook therefore runs during construction as well.
            fiscal_lmc.prec_unitario = prec_unitario;
            fiscal_lmc.esto_inicial = esto_inicial;
            fiscal_lmc.qtde_entrada = qtde_entrada;
            fiscal_lmc.qtde_venda = qtde_venda;
            fiscal_lmc.esto_final = esto_final;
            fiscal_lmc.qtde_perda = qtde_perda;
            fiscal_lmc.qtde_sobra = qtde_sobra;
            // The caller must add or attach the returned object to a context before its changes
            // are tracked or saved.
            return fiscal_lmc;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadoc comments were found for property 'codi_lmc' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_lmc
        {
            get
            {
                return _codi_lmc;
            }
            set
            {
                // The key setter is the only scalar setter in this class with an equality check.
                // Assigning the current key value again raises no notifications and calls neither
                // hook.
                if (_codi_lmc != value)
                {
                    // The hook is called before the tracker is told. It receives the incoming
                    // value while _codi_lmc still holds the old one, so an implementation can
                    // compare or reject the incoming value before anything is stored.
                    OncodiChanging(value);
                    ReportPropertyChanging("codi_lmc");
                    // SetValidValue is the EntityObject helper that checks a value against the
                    // property's nullability before storing it. A plain Int32 is stored as passed
                    // in.
                    _codi_lmc = StructuralObject.SetValidValue(value, "codi_lmc");
                    // ReportPropertyChanged comes only after the field is written, so listeners
                    // and the change tracker read the new value. It must stay paired with the
                    // ReportPropertyChanging call above.
                    ReportPropertyChanged("codi_lmc");
                    OncodiChanged();
                }
            }
        }
        /// <summary>
        /// The backing field for the entity key. Reading or writing it directly bypasses the
        /// notifications, so an attached context would not see the change.
        /// </summary>
        private global::System.Int32 _codi_lmc;
        /// <summary>
        /// If no other part of this partial class gives these methods a body, calls to them do
        /// nothing and are dropped together with their argument expressions.
        /// </summary>
        partial void OncodiChanging(global::System.Int32 value);
        partial void OncodiChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_empresa' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this setter has no equality guard. Assigning the same
                // codi_empresa again still runs both hooks and both notifications.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        /// <summary>
        /// Int16 holds values from -32768 to 32767; null means no company has been set.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'data_lmc' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_lmc
        {
            get
            {
                return _data_lmc;
            }
            set
            {
                // data_lmc is a nullable DateTime. Null passes through SetValidValue unchanged and
                // means no date was recorded.
                Ondata_lmcChanging(value);
                ReportPropertyChanging("data_lmc");
                _data_lmc = StructuralObject.SetValidValue(value, "data_lmc");
                ReportPropertyChanged("data_lmc");
                Ondata_lmcChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_lmc;
        partial void Ondata_lmcChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_lmcChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'codi_produto' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // codi_produto is stored as a nullable integer and has no navigation property in
                // this class. Setting it only records the number and raises its own notifications.
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'prec_unitario' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                // prec_unitario cannot be null in the model. A decimal value type always has a
                // value and defaults to 0 until the factory or a caller sets it.
                Onprec_unitarioChanging(value);
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
                Onprec_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_unitario;
        partial void Onprec_unitarioChanging(global::System.Decimal value);
        partial void Onprec_unitarioChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'esto_inicial' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_inicial
        {
            get
            {
                return _esto_inicial;
            }
            set
            {
                // esto_inicial is stored exactly as given. Nothing in this class computes it from
                // a previous record or checks it against esto_final.
                Onesto_inicialChanging(value);
                ReportPropertyChanging("esto_inicial");
                _esto_inicial = StructuralObject.SetValidValue(value, "esto_inicial");
                ReportPropertyChanged("esto_inicial");
                Onesto_inicialChanged();
            }
        }
        private global::System.Decimal _esto_inicial;
        partial void Onesto_inicialChanging(global::System.Decimal value);
        partial void Onesto_inicialChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_entrada' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                // qtde_entrada here is independent of the entered quantities held by the
                // fiscal_lmc_entrada_tanque children. The code does not add up those child rows
                // into this value.
                Onqtde_entradaChanging(value);
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
                Onqtde_entradaChanged();
            }
        }
        private global::System.Decimal _qtde_entrada;
        partial void Onqtde_entradaChanging(global::System.Decimal value);
        partial void Onqtde_entradaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_venda' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                // qtde_venda is not summed from the fiscal_lmc_movimento_bico children either.
                // Each figure is kept only as assigned.
                Onqtde_vendaChanging(value);
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
                Onqtde_vendaChanged();
            }
        }
        private global::System.Decimal _qtde_venda;
        partial void Onqtde_vendaChanging(global::System.Decimal value);
        partial void Onqtde_vendaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'esto_final' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal esto_final
        {
            get
            {
                return _esto_final;
            }
            set
            {
                // Setting esto_final does not recalculate or validate it against esto_inicial,
                // qtde_entrada, qtde_venda, qtde_perda or qtde_sobra.
                Onesto_finalChanging(value);
                ReportPropertyChanging("esto_final");
                _esto_final = StructuralObject.SetValidValue(value, "esto_final");
                ReportPropertyChanged("esto_final");
                Onesto_finalChanged();
            }
        }
        private global::System.Decimal _esto_final;
        partial void Onesto_finalChanging(global::System.Decimal value);
        partial void Onesto_finalChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_perda' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_perda
        {
            get
            {
                return _qtde_perda;
            }
            set
            {
                // qtde_perda takes any decimal, including negative values or zero. The setter only
                // reports and stores the value.
                Onqtde_perdaChanging(value);
                ReportPropertyChanging("qtde_perda");
                _qtde_perda = StructuralObject.SetValidValue(value, "qtde_perda");
                ReportPropertyChanged("qtde_perda");
                Onqtde_perdaChanged();
            }
        }
        private global::System.Decimal _qtde_perda;
        partial void Onqtde_perdaChanging(global::System.Decimal value);
        partial void Onqtde_perdaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'qtde_sobra' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_sobra
        {
            get
            {
                return _qtde_sobra;
            }
            set
            {
                // qtde_sobra follows the same unguarded sequence. Rewriting the same value still
                // raises notifications.
                Onqtde_sobraChanging(value);
                ReportPropertyChanging("qtde_sobra");
                _qtde_sobra = StructuralObject.SetValidValue(value, "qtde_sobra");
                ReportPropertyChanged("qtde_sobra");
                Onqtde_sobraChanged();
            }
        }
        private global::System.Decimal _qtde_sobra;
        partial void Onqtde_sobraChanging(global::System.Decimal value);
        partial void Onqtde_sobraChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'stat_inclusao_manual' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_inclusao_manual
        {
            get
            {
                return _stat_inclusao_manual;
            }
            set
            {
                // The nullable Boolean gives three states: true, false, and null when no value has
                // been stored.
                Onstat_inclusao_manualChanging(value);
                ReportPropertyChanging("stat_inclusao_manual");
                _stat_inclusao_manual = StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                ReportPropertyChanged("stat_inclusao_manual");
                Onstat_inclusao_manualChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_inclusao_manual;
        partial void Onstat_inclusao_manualChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_inclusao_manualChanged();
        
        /// <summary>
        /// No Metadoc comments were found for property 'obse_lmc' on type 'fiscal_lmc'.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_lmc
        {
            get
            {
                return _obse_lmc;
            }
            set
            {
                Onobse_lmcChanging(value);
                ReportPropertyChanging("obse_lmc");
                // The string overload of SetValidValue takes an isNullable flag. Passing true lets
                // a null observation be stored, whereas false would make the helper throw on null.
                _obse_lmc = StructuralObject.SetValidValue(value, true, "obse_lmc");
                ReportPropertyChanged("obse_lmc");
                Onobse_lmcChanged();
            }
        }
        private global::System.String _obse_lmc;
        partial void Onobse_lmcChanging(global::System.String value);
        partial void Onobse_lmcChanged();
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc_estoque_tanque' on type 'fiscal_lmc'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc_estoque_tanque")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<fiscal_lmc_estoque_tanque> fiscal_lmc_estoque_tanque
        {
            get
            {
                // The getter asks the relationship manager for the collection on each call instead
                // of keeping a field. The association and role names must match those used by
                // fiscal_lmc_estoque_tanque, or the two ends will not link. Which rows the
                // collection holds depends on what the owning context has loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_lmc_estoque_tanque>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc_estoque_tanque");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection is handed to InitializeRelatedCollection, for example when a
                // deserialized graph is rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_lmc_estoque_tanque>("RalritorModelo.fiscal_lmcfiscal_lmc_estoque_tanque", "fiscal_lmc_estoque_tanque", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc_movimento_bico' on type 'fiscal_lmc'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc_movimento_bico")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<fiscal_lmc_movimento_bico> fiscal_lmc_movimento_bico
        {
            get
            {
                // The nozzle-movement children are reached through the association named
                // fiscal_lmcfiscal_lmc_movimento_bico. That string also appears on the child's
                // fiscal_lmc and fiscal_lmcReference properties.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_lmc_movimento_bico>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc_movimento_bico");
            }
            set
            {
                // As with the other collections, setting null has no effect; to detach children,
                // remove them from the collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_lmc_movimento_bico>("RalritorModelo.fiscal_lmcfiscal_lmc_movimento_bico", "fiscal_lmc_movimento_bico", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc comments were found for property 'fiscal_lmc_entrada_tanque' on type 'fiscal_lmc'.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc_entrada_tanque")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<fiscal_lmc_entrada_tanque> fiscal_lmc_entrada_tanque
        {
            get
            {
                // The tank-entry children use the association fiscal_lmcfiscal_lmc_entrada_tanque.
                // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP output, while
                // DataMember includes it in data-contract serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_lmc_entrada_tanque>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc_entrada_tanque");
            }
            set
            {
                // Only a non-null collection is passed on to the relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_lmc_entrada_tanque>("RalritorModelo.fiscal_lmcfiscal_lmc_entrada_tanque", "fiscal_lmc_entrada_tanque", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
