/*
 * Represents one fiscal_lmp row of the RalritorModelo entity model as an Entity Framework
 * EntityObject. It is keyed by codi_lmp and holds nullable codi_empresa, data_lmp, codi_produto,
 * stat_inclusao_manual and obse_lmp, plus the nine non-nullable values the factory takes. Every
 * scalar setter writes its backing field between ReportPropertyChanging and ReportPropertyChanged,
 * so an attached ObjectContext can capture the old value and then mark the property modified. The
 * fiscal_lmp_compra and fiscal_lmp_venda collections have no fields; the RelationshipManager
 * resolves them, and the child entities' fiscal_lmp references feed the same tracking.
 */
namespace Ralritor
{
    #region Standard Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmp")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_lmp : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_lmp object.
        /// </summary>
        /// <param name="codi_lmp">Initial value of the codi_lmp property.</param>
        /// <param name="esto_inicial">Initial value of the esto_inicial property.</param>
        /// <param name="qtde_compra">Initial value of the qtde_compra property.</param>
        /// <param name="qtde_outra_entrada">Initial value of the qtde_outra_entrada property.</param>
        /// <param name="qtde_venda">Initial value of the qtde_venda property.</param>
        /// <param name="qtde_outra_saida">Initial value of the qtde_outra_saida property.</param>
        /// <param name="esto_final">Initial value of the esto_final property.</param>
        /// <param name="qtde_perda">Initial value of the qtde_perda property.</param>
        /// <param name="qtde_sobra">Initial value of the qtde_sobra property.</param>
        public static fiscal_lmp Createfiscal_lmp(global::System.Int32 codi_lmp, global::System.Decimal esto_inicial, global::System.Decimal qtde_compra, global::System.Decimal qtde_outra_entrada, global::System.Decimal qtde_venda, global::System.Decimal qtde_outra_saida, global::System.Decimal esto_final, global::System.Decimal qtde_perda, global::System.Decimal qtde_sobra)
        {
            // Builds a detached entity with every non-nullable property set and every nullable one
            // left null. The instance is not attached to any ObjectContext yet, so the setter
            // notifications are not recorded by a change tracker.
            fiscal_lmp fiscal_lmp = new fiscal_lmp();
            // Goes through the key setter, which compares against the field's default of 0.
            // Createfiscal_lmp(0, ...) skips both key notifications, while Createfiscal_lmp(42,
            // ...) stores 42 and reports the change.
            fiscal_lmp.codi_lmp = codi_lmp;
            // The eight decimals are assigned in parameter order through their own setters. No
            // check in this class limits their sign or range.
            fiscal_lmp.esto_inicial = esto_inicial;
            fiscal_lmp.qtde_compra = qtde_compra;
            fiscal_lmp.qtde_outra_entrada = qtde_outra_entrada;
            fiscal_lmp.qtde_venda = qtde_venda;
            fiscal_lmp.qtde_outra_saida = qtde_outra_saida;
            fiscal_lmp.esto_final = esto_final;
            fiscal_lmp.qtde_perda = qtde_perda;
            fiscal_lmp.qtde_sobra = qtde_sobra;
            // The returned entity belongs to no context; it has to be added or attached to one
            // before its values can be saved.
            return fiscal_lmp;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_lmp
        {
            get
            {
                // Returns the backing field directly; unlike the navigation properties, a scalar
                // read never goes through the RelationshipManager.
                return _codi_lmp;
            }
            set
            {
                // Skips the notify-and-store sequence when the value is unchanged because codi_lmp
                // is the entity key. Entity Framework rejects key changes on a tracked entity, so
                // reassigning the same key, such as 7 over 7, must not be reported as a change.
                if (_codi_lmp != value)
                {
                    // Must run before the field is written so the change tracker can capture the
                    // old key value. If it ran after the assignment, the new value would be taken
                    // as the original.
                    ReportPropertyChanging("codi_lmp");
                    // The value passes through StructuralObject.SetValidValue, tagged with the
                    // property name, before it is kept in the backing field.
                    _codi_lmp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_lmp");
                    // Raised only after the field holds the new value, so listeners read the
                    // updated key.
                    ReportPropertyChanged("codi_lmp");
                }
            }
        }
        /// <summary>
        /// Holds 0 on a new instance until the factory or the setter assigns a key.
        /// </summary>
        private global::System.Int32 _codi_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // There is no equality check here, unlike the key setter. Every assignment, even
                // of the value already held, goes through both notifications, so an attached
                // entity sees codi_empresa as changed.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Null on a new instance; the factory never assigns codi_empresa.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_lmp
        {
            get
            {
                return _data_lmp;
            }
            set
            {
                // Null and non-null DateTime values take the same notify-and-store path; nothing
                // here converts or truncates the date.
                ReportPropertyChanging("data_lmp");
                _data_lmp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_lmp");
                ReportPropertyChanged("data_lmp");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // No navigation property in this class is tied to codi_produto; it is stored only
                // as a plain nullable Int32.
                ReportPropertyChanging("codi_produto");
                _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal esto_inicial
        {
            get
            {
                return _esto_inicial;
            }
            set
            {
                // esto_inicial is non-nullable, so an instance created with new rather than the
                // factory holds 0 here until it is assigned.
                ReportPropertyChanging("esto_inicial");
                _esto_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "esto_inicial");
                ReportPropertyChanged("esto_inicial");
            }
        }
        private global::System.Decimal _esto_inicial;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_compra
        {
            get
            {
                return _qtde_compra;
            }
            set
            {
                // Kept only as a stored figure. Nothing in this class relates qtde_compra to the
                // qtde_entrada values in the fiscal_lmp_compra collection, so the caller has to
                // keep the two consistent.
                ReportPropertyChanging("qtde_compra");
                _qtde_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_compra");
                ReportPropertyChanged("qtde_compra");
            }
        }
        private global::System.Decimal _qtde_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_outra_entrada
        {
            get
            {
                return _qtde_outra_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_outra_entrada");
                _qtde_outra_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_outra_entrada");
                ReportPropertyChanged("qtde_outra_entrada");
            }
        }
        private global::System.Decimal _qtde_outra_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_venda
        {
            get
            {
                return _qtde_venda;
            }
            set
            {
                // Like qtde_compra, this is independent of the fiscal_lmp_venda collection's
                // qtde_venda values; adding or removing rows there does not update it.
                ReportPropertyChanging("qtde_venda");
                _qtde_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_venda");
                ReportPropertyChanged("qtde_venda");
            }
        }
        private global::System.Decimal _qtde_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_outra_saida
        {
            get
            {
                return _qtde_outra_saida;
            }
            set
            {
                ReportPropertyChanging("qtde_outra_saida");
                _qtde_outra_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_outra_saida");
                ReportPropertyChanged("qtde_outra_saida");
            }
        }
        private global::System.Decimal _qtde_outra_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal esto_final
        {
            get
            {
                return _esto_final;
            }
            set
            {
                // Nothing computes esto_final from esto_inicial, the qtde_* values, qtde_perda or
                // qtde_sobra. It keeps whatever was last assigned, so a maintainer changing any of
                // those must set it explicitly.
                ReportPropertyChanging("esto_final");
                _esto_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "esto_final");
                ReportPropertyChanged("esto_final");
            }
        }
        private global::System.Decimal _esto_final;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_perda
        {
            get
            {
                return _qtde_perda;
            }
            set
            {
                // Non-nullable decimal; it defaults to 0 and every assignment is reported, as with
                // the other quantities.
                ReportPropertyChanging("qtde_perda");
                _qtde_perda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_perda");
                ReportPropertyChanged("qtde_perda");
            }
        }
        private global::System.Decimal _qtde_perda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_sobra
        {
            get
            {
                return _qtde_sobra;
            }
            set
            {
                // Same notify-and-store sequence as qtde_perda; the two are stored separately, and
                // nothing nets one against the other.
                ReportPropertyChanging("qtde_sobra");
                _qtde_sobra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_sobra");
                ReportPropertyChanged("qtde_sobra");
            }
        }
        private global::System.Decimal _qtde_sobra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_inclusao_manual
        {
            get
            {
                return _stat_inclusao_manual;
            }
            set
            {
                // The nullable Boolean gives three states: null (the default for a new instance,
                // since the factory never sets it), true and false. Code reading it has to treat
                // null separately from false.
                ReportPropertyChanging("stat_inclusao_manual");
                _stat_inclusao_manual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                ReportPropertyChanged("stat_inclusao_manual");
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_inclusao_manual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_lmp
        {
            get
            {
                return _obse_lmp;
            }
            set
            {
                ReportPropertyChanging("obse_lmp");
                // The true argument marks obse_lmp as nullable, so SetValidValue accepts a null
                // string. With false, a null assignment would be rejected.
                _obse_lmp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_lmp");
                ReportPropertyChanged("obse_lmp");
            }
        }
        /// <summary>
        /// Null until assigned; no default text is supplied.
        /// </summary>
        private global::System.String _obse_lmp;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmpfiscal_lmp_compra", "fiscal_lmp_compra")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<fiscal_lmp_compra> fiscal_lmp_compra
        {
            get
            {
                // Asks the RelationshipManager for the collection at the fiscal_lmp_compra end of
                // the fiscal_lmpfiscal_lmp_compra association. Because no field stores it, each
                // get returns the relationship-managed collection, which also changes when a
                // fiscal_lmp_compra's fiscal_lmp reference is set.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_lmp_compra>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp_compra");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. A
                // non-null value is handed to InitializeRelatedCollection, which is how
                // data-contract deserialization restores the collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_lmp_compra>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp_compra", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmpfiscal_lmp_venda", "fiscal_lmp_venda")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<fiscal_lmp_venda> fiscal_lmp_venda
        {
            get
            {
                // Same pattern as fiscal_lmp_compra, but over the fiscal_lmpfiscal_lmp_venda
                // association; each member's fiscal_lmp reference points back to this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_lmp_venda>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp_venda");
            }
            set
            {
                // Because null is ignored, emptying the fiscal_lmp_venda rows needs Remove or
                // Clear on the collection; assigning null does nothing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_lmp_venda>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp_venda", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
