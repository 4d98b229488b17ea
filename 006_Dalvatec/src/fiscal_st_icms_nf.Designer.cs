using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_st_icms_nf")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_st_icms_nf : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_icms_nf object.
        /// </summary>
        /// <param name="codi_st_icms_nf">Initial value of the codi_st_icms_nf property.</param>
        public static fiscal_st_icms_nf Createfiscal_st_icms_nf(global::System.Int16 codi_st_icms_nf)
        {
            fiscal_st_icms_nf fiscal_st_icms_nf = new fiscal_st_icms_nf();
            fiscal_st_icms_nf.codi_st_icms_nf = codi_st_icms_nf;
            return fiscal_st_icms_nf;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_icms_nf
        {
            get
            {
                return _codi_st_icms_nf;
            }
            set
            {
                if (_codi_st_icms_nf != value)
                {
                    this.ReportPropertyChanging("codi_st_icms_nf");
                    _codi_st_icms_nf = StructuralObject.SetValidValue(value, "codi_st_icms_nf");
                    this.ReportPropertyChanged("codi_st_icms_nf");
                }
            }
        }
        private global::System.Int16 _codi_st_icms_nf;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String codi_situacao_tributaria
        {
            get
            {
                return _codi_situacao_tributaria;
            }
            set
            {
                this.ReportPropertyChanging("codi_situacao_tributaria");
                _codi_situacao_tributaria = StructuralObject.SetValidValue(value, true, "codi_situacao_tributaria");
                this.ReportPropertyChanged("codi_situacao_tributaria");
            }
        }
        private global::System.String _codi_situacao_tributaria;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String desc_situacao_tributaria
        {
            get
            {
                return _desc_situacao_tributaria;
            }
            set
            {
                this.ReportPropertyChanging("desc_situacao_tributaria");
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                this.ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        private global::System.String _desc_situacao_tributaria;
    
        #endregion

    }

    #endregion

    
}
