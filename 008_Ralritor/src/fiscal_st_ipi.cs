/*
 * Models the fiscal_st_ipi entity for Entity Framework: a short-integer key with a nullable code
 * string and a nullable description string. Values reach the fields only through the properties.
 * Each setter calls ReportPropertyChanging, stores through StructuralObject.SetValidValue and then
 * calls ReportPropertyChanged, the order the change tracker relies on to capture old and new
 * values. The factory method builds an unattached instance with just the key filled in.
 */
namespace Ralritor
{
    #region Contextos
    
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_ipi")]
    public class fiscal_st_ipi : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_ipi object.
        /// </summary>
        /// <param name="codi_st_ipi">Initial value of the codi_st_ipi property.</param>
        public static fiscal_st_ipi Createfiscal_st_ipi(global::System.Int16 codi_st_ipi)
        {
            // The returned object is not attached to any context, so it must be added to one
            // before its state is tracked.
            fiscal_st_ipi fiscal_st_ipi = new fiscal_st_ipi();
            fiscal_st_ipi.codi_st_ipi = codi_st_ipi;
            return fiscal_st_ipi;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_ipi
        {
            get
            {
                return _codi_st_ipi;
            }
            set
            {
                // Skipping equal values means the key setter raises events only for a real change,
                // such as 3 to 4, and never for 3 to 3.
                if (_codi_st_ipi != value)
                {
                    ReportPropertyChanging("codi_st_ipi");
                    // For a short, SetValidValue applies no limit beyond the Int16 range the type
                    // already imposes, -32768 to 32767.
                    _codi_st_ipi = StructuralObject.SetValidValue(value, "codi_st_ipi");
                    ReportPropertyChanged("codi_st_ipi");
                }
            }
        }
        private global::System.Int16 _codi_st_ipi;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_situacao_tributaria
        {
            get
            {
                return _codi_situacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("codi_situacao_tributaria");
                _codi_situacao_tributaria = StructuralObject.SetValidValue(value, true, "codi_situacao_tributaria");
                ReportPropertyChanged("codi_situacao_tributaria");
            }
        }
        private global::System.String _codi_situacao_tributaria;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_situacao_tributaria
        {
            get
            {
                return _desc_situacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("desc_situacao_tributaria");
                // The changing notice comes before the store and the changed notice after.
                // Swapping them would let the tracker read the new value as the original.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;

        #endregion
    }
    
    #endregion
}
