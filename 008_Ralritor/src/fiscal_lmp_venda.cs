/*
 * Represents one fiscal_lmp_venda row of RalritorModelo as an Entity Framework EntityObject keyed
 * by codi_lmp_venda. It holds qtde_venda and nume_nf_venda, plus nullable codi_lmp,
 * codi_relacionamento, seri_nf_venda and data_nf_venda. Through the fiscal_lmpfiscal_lmp_venda
 * association, each instance points to at most one fiscal_lmp, and that entity's fiscal_lmp_venda
 * collection lists it. Because DataContractAttribute has IsReference=true, the cycle between
 * parent and child can be serialized without repeating objects.
 */
namespace Ralritor
{
    #region Standard Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmp_venda")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_lmp_venda : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_lmp_venda object.
        /// </summary>
        /// <param name="codi_lmp_venda">Initial value of the codi_lmp_venda property.</param>
        /// <param name="qtde_venda">Initial value of the qtde_venda property.</param>
        /// <param name="nume_nf_venda">Initial value of the nume_nf_venda property.</param>
        public static fiscal_lmp_venda Createfiscal_lmp_venda(global::System.Int32 codi_lmp_venda, global::System.Decimal qtde_venda, global::System.Int32 nume_nf_venda)
        {
            // Only codi_lmp_venda, qtde_venda and nume_nf_venda are required.
            // Createfiscal_lmp_venda(9, 3m, 2002), for instance, leaves every nullable property
            // and the fiscal_lmp reference null.
            fiscal_lmp_venda fiscal_lmp_venda = new fiscal_lmp_venda();
            fiscal_lmp_venda.codi_lmp_venda = codi_lmp_venda;
            fiscal_lmp_venda.qtde_venda = qtde_venda;
            fiscal_lmp_venda.nume_nf_venda = nume_nf_venda;
            // The new entity is not in any context and not linked to a fiscal_lmp yet.
            return fiscal_lmp_venda;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_lmp_venda
        {
            get
            {
                return _codi_lmp_venda;
            }
            set
            {
                // codi_lmp_venda is the entity key, so an unchanged value must not reach
                // ReportPropertyChanging; Entity Framework refuses key changes on a tracked
                // entity.
                if (_codi_lmp_venda != value)
                {
                    // Announced before the write so the tracker can record the old key;
                    // ReportPropertyChanged follows only after the field is updated.
                    ReportPropertyChanging("codi_lmp_venda");
                    _codi_lmp_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_lmp_venda");
                    ReportPropertyChanged("codi_lmp_venda");
                }
            }
        }
        private global::System.Int32 _codi_lmp_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_lmp
        {
            get
            {
                return _codi_lmp;
            }
            set
            {
                ReportPropertyChanging("codi_lmp");
                // A plain nullable scalar that this class never synchronizes with the fiscal_lmp
                // navigation property; setting one does not change the other here.
                _codi_lmp = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_lmp");
                ReportPropertyChanged("codi_lmp");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_lmp;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                // Nullable Int16; null means not set, and values outside -32768 to 32767 cannot be
                // stored.
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
    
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
                ReportPropertyChanging("qtde_venda");
                // This qtde_venda is separate from fiscal_lmp.qtde_venda; changing it does not
                // update the parent's figure.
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
        public global::System.Int32 nume_nf_venda
        {
            get
            {
                return _nume_nf_venda;
            }
            set
            {
                ReportPropertyChanging("nume_nf_venda");
                // Non-nullable Int32 that defaults to 0 on an instance built with new; only the
                // factory forces a value.
                _nume_nf_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nf_venda");
                ReportPropertyChanged("nume_nf_venda");
            }
        }
        private global::System.Int32 _nume_nf_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String seri_nf_venda
        {
            get
            {
                return _seri_nf_venda;
            }
            set
            {
                ReportPropertyChanging("seri_nf_venda");
                // The true argument allows seri_nf_venda to be null.
                _seri_nf_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "seri_nf_venda");
                ReportPropertyChanged("seri_nf_venda");
            }
        }
        private global::System.String _seri_nf_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_nf_venda
        {
            get
            {
                return _data_nf_venda;
            }
            set
            {
                ReportPropertyChanging("data_nf_venda");
                // Every assignment, even of the date already held, raises both notifications,
                // because this setter has no equality check.
                _data_nf_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_nf_venda");
                ReportPropertyChanged("data_nf_venda");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_nf_venda;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmpfiscal_lmp_venda", "fiscal_lmp")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public fiscal_lmp fiscal_lmp
        {
            get
            {
                // Null when no fiscal_lmp is related or when it is not loaded yet;
                // fiscal_lmpReference.Load() can fetch it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp").Value;
            }
            // Assigning a fiscal_lmp moves this row into that entity's fiscal_lmp_venda collection
            // and out of any previous one; null detaches the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<fiscal_lmp> fiscal_lmpReference
        {
            get
            {
                // Gives direct access to the EntityReference behind fiscal_lmp, for loading or for
                // reading its EntityKey.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp");
            }
            set
            {
                // Null is ignored, so the existing reference survives. A non-null value is
                // installed with InitializeRelatedReference, as data-contract deserialization
                // does.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_venda", "fiscal_lmp", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
