/*
 * Maps the fiscal_st_icms_nf entity into Entity Framework's object layer, carrying an Int16 key
 * and two optional strings for a code and its description. Data enters through the static factory
 * or the context's materialization and leaves through the same properties. Every setter reports
 * the change before and after storing, so the tracker can compare values. The key is the only
 * member required to be non-null.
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
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_icms_nf")]
    public class fiscal_st_icms_nf : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new fiscal_st_icms_nf object.
        /// </summary>
        /// <param name="codi_st_icms_nf">Initial value of the codi_st_icms_nf property.</param>
        public static fiscal_st_icms_nf Createfiscal_st_icms_nf(global::System.Int16 codi_st_icms_nf)
        {
            // A fresh object has key 0, and the factory then assigns the argument. So
            // Createfiscal_st_icms_nf(12) yields key 12 with both strings null.
            fiscal_st_icms_nf fiscal_st_icms_nf = new fiscal_st_icms_nf();
            fiscal_st_icms_nf.codi_st_icms_nf = codi_st_icms_nf;
            return fiscal_st_icms_nf;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_icms_nf
        {
            get
            {
                return _codi_st_icms_nf;
            }
            set
            {
                // Only the key setter compares before writing. An equal value leaves the object
                // untouched and raises no events, which avoids Entity Framework's key-modification
                // check.
                if (_codi_st_icms_nf != value)
                {
                    ReportPropertyChanging("codi_st_icms_nf");
                    _codi_st_icms_nf = StructuralObject.SetValidValue(value, "codi_st_icms_nf");
                    ReportPropertyChanged("codi_st_icms_nf");
                }
            }
        }
        private global::System.Int16 _codi_st_icms_nf;
        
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
                // The true argument marks the member as nullable, so null is stored instead of
                // raising a constraint error.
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
                // No length or content check is done on the description. Whatever string arrives,
                // including null, is stored after the changing event.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;

        #endregion
    }
    
    #endregion
}
