using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_st_pis_cofins")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_st_pis_cofins : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_pis_cofins object.
        /// </summary>
        /// <param name="codi_st_pis_cofins">Initial value of the codi_st_pis_cofins property.</param>
        public static fiscal_st_pis_cofins Createfiscal_st_pis_cofins(global::System.Int16 codi_st_pis_cofins)
        {
            fiscal_st_pis_cofins fiscal_st_pis_cofins = new fiscal_st_pis_cofins();
            fiscal_st_pis_cofins.codi_st_pis_cofins = codi_st_pis_cofins;
            return fiscal_st_pis_cofins;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_pis_cofins
        {
            get
            {
                return _codi_st_pis_cofins;
            }
            set
            {
                if (_codi_st_pis_cofins != value)
                {
                    this.ReportPropertyChanging("codi_st_pis_cofins");
                    _codi_st_pis_cofins = StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                    this.ReportPropertyChanged("codi_st_pis_cofins");
                }
            }
        }
        private global::System.Int16 _codi_st_pis_cofins;
    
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
