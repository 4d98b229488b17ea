/*
 * Represents the fiscal_st_icms_ecf entity as an Entity Framework EntityObject with an Int16 key
 * and nullable code and description strings. Instances come from the static factory or from the
 * context when rows are materialized. Either way, values go through the property setters, which
 * notify the change tracker before and after each store. The class is also marked for binary and
 * data-contract serialization, with object references preserved.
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
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_icms_ecf")]
    public class fiscal_st_icms_ecf : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_icms_ecf object.
        /// </summary>
        /// <param name="codi_st_icms_ecf">Initial value of the codi_st_icms_ecf property.</param>
        public static fiscal_st_icms_ecf Createfiscal_st_icms_ecf(global::System.Int16 codi_st_icms_ecf)
        {
            // Only the key is required by the factory. The two strings are left null, which their
            // IsNullable=true mapping allows.
            fiscal_st_icms_ecf fiscal_st_icms_ecf = new fiscal_st_icms_ecf();
            fiscal_st_icms_ecf.codi_st_icms_ecf = codi_st_icms_ecf;
            return fiscal_st_icms_ecf;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_icms_ecf
        {
            get
            {
                return _codi_st_icms_ecf;
            }
            set
            {
                // The inequality guard keeps a repeated key assignment from reporting a change.
                // This matters because a key change on a tracked entity is refused once
                // ReportPropertyChanging runs. Example: setting key 7 to 7 does nothing, while
                // setting 7 to 8 raises both events.
                if (_codi_st_icms_ecf != value)
                {
                    ReportPropertyChanging("codi_st_icms_ecf");
                    _codi_st_icms_ecf = StructuralObject.SetValidValue(value, "codi_st_icms_ecf");
                    ReportPropertyChanged("codi_st_icms_ecf");
                }
            }
        }
        private global::System.Int16 _codi_st_icms_ecf;
        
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
                // Null is accepted here because the nullable flag is true. An empty string also
                // passes through unchanged.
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
                // Every assignment is reported, even of an identical string, so the entity can end
                // up marked modified without any real difference in value.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;

        #endregion
    }
    
    #endregion
}
