/*
 * Represents one fiscal_lmp_compra row of RalritorModelo as an Entity Framework EntityObject keyed
 * by codi_lmp_compra. It carries qtde_entrada and nume_nf_compra, plus nullable codi_lmp,
 * codi_relacionamento, seri_nf_compra and data_nf_compra. It sits on the single-parent side of the
 * fiscal_lmpfiscal_lmp_compra association: fiscal_lmp and fiscal_lmpReference both resolve,
 * through the RelationshipManager, the same EntityReference, whose other end is
 * fiscal_lmp.fiscal_lmp_compra. Scalar setters report before and after each write so an attached
 * context can track them.
 */
namespace Ralritor
{
    #region Standard Objects
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_lmp_compra")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_lmp_compra : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_lmp_compra object.
        /// </summary>
        /// <param name="codi_lmp_compra">Initial value of the codi_lmp_compra property.</param>
        /// <param name="qtde_entrada">Initial value of the qtde_entrada property.</param>
        /// <param name="nume_nf_compra">Initial value of the nume_nf_compra property.</param>
        public static fiscal_lmp_compra Createfiscal_lmp_compra(global::System.Int32 codi_lmp_compra, global::System.Decimal qtde_entrada, global::System.Int32 nume_nf_compra)
        {
            // Only the three non-nullable values are required. For example,
            // Createfiscal_lmp_compra(5, 12.5m, 1001) yields codi_lmp_compra 5, qtde_entrada 12.5
            // and nume_nf_compra 1001, with codi_lmp, codi_relacionamento, seri_nf_compra,
            // data_nf_compra and the fiscal_lmp reference all null.
            fiscal_lmp_compra fiscal_lmp_compra = new fiscal_lmp_compra();
            fiscal_lmp_compra.codi_lmp_compra = codi_lmp_compra;
            fiscal_lmp_compra.qtde_entrada = qtde_entrada;
            fiscal_lmp_compra.nume_nf_compra = nume_nf_compra;
            // The entity comes back detached and unlinked; relating it to a fiscal_lmp is a
            // separate step, done either through the fiscal_lmp property or by adding it to that
            // entity's collection.
            return fiscal_lmp_compra;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_lmp_compra
        {
            get
            {
                return _codi_lmp_compra;
            }
            set
            {
                // The equality guard exists because codi_lmp_compra is the entity key, and Entity
                // Framework does not allow a tracked entity's key to change. Assigning the current
                // key therefore has to stay silent.
                if (_codi_lmp_compra != value)
                {
                    ReportPropertyChanging("codi_lmp_compra");
                    _codi_lmp_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_lmp_compra");
                    ReportPropertyChanged("codi_lmp_compra");
                }
            }
        }
        private global::System.Int32 _codi_lmp_compra;
    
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
                // A separate nullable scalar. Nothing in this class copies it to or from the
                // fiscal_lmp navigation property, so its value says nothing about whether
                // fiscal_lmp is loaded.
                ReportPropertyChanging("codi_lmp");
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
                // Int16 holds -32768 to 32767, so an int source value needs a cast; null means not
                // set.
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
        public global::System.Decimal qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada");
                // Non-nullable decimal, so an instance created with new holds 0 here until it is
                // assigned, and it is indistinguishable from an explicit 0.
                _qtde_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
            }
        }
        private global::System.Decimal _qtde_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_nf_compra
        {
            get
            {
                return _nume_nf_compra;
            }
            set
            {
                ReportPropertyChanging("nume_nf_compra");
                // The same default-0 rule applies to this Int32; only the factory forces a caller
                // to supply it.
                _nume_nf_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nf_compra");
                ReportPropertyChanged("nume_nf_compra");
            }
        }
        private global::System.Int32 _nume_nf_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String seri_nf_compra
        {
            get
            {
                return _seri_nf_compra;
            }
            set
            {
                ReportPropertyChanging("seri_nf_compra");
                // Passing true lets a null seri_nf_compra through SetValidValue instead of
                // rejecting it.
                _seri_nf_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "seri_nf_compra");
                ReportPropertyChanged("seri_nf_compra");
            }
        }
        private global::System.String _seri_nf_compra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_nf_compra
        {
            get
            {
                return _data_nf_compra;
            }
            set
            {
                ReportPropertyChanging("data_nf_compra");
                // Null means no date; any DateTime is stored through the same notifications as the
                // other scalars.
                _data_nf_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_nf_compra");
                ReportPropertyChanged("data_nf_compra");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_nf_compra;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_lmpfiscal_lmp_compra", "fiscal_lmp")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public fiscal_lmp fiscal_lmp
        {
            get
            {
                // Returns Value of the EntityReference. It is null when no fiscal_lmp is related
                // or when the related entity has not been loaded, so a caller may need
                // fiscal_lmpReference.Load() first.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp").Value;
            }
            // Setting Value links this row to the given fiscal_lmp, which also places it in that
            // entity's fiscal_lmp_compra collection; assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<fiscal_lmp> fiscal_lmpReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can use Load, IsLoaded or
                // EntityKey without touching the related object. Browsable(false) keeps it out of
                // designer property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp");
            }
            set
            {
                // A null assignment is ignored; a non-null reference goes to
                // InitializeRelatedReference, which lets a deserialized reference replace the one
                // the RelationshipManager would otherwise create.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<fiscal_lmp>("RalritorModelo.fiscal_lmpfiscal_lmp_compra", "fiscal_lmp", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
