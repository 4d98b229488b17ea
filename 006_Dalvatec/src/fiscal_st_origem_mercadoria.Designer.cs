using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_st_origem_mercadoria")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_st_origem_mercadoria : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_origem_mercadoria object.
        /// </summary>
        /// <param name="codi_st_origem_mercadoria">Initial value of the codi_st_origem_mercadoria property.</param>
        public static fiscal_st_origem_mercadoria Createfiscal_st_origem_mercadoria(global::System.Int16 codi_st_origem_mercadoria)
        {
            fiscal_st_origem_mercadoria fiscal_st_origem_mercadoria = new fiscal_st_origem_mercadoria();
            fiscal_st_origem_mercadoria.codi_st_origem_mercadoria = codi_st_origem_mercadoria;
            return fiscal_st_origem_mercadoria;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_origem_mercadoria
        {
            get
            {
                return _codi_st_origem_mercadoria;
            }
            set
            {
                if (_codi_st_origem_mercadoria != value)
                {
                    this.ReportPropertyChanging("codi_st_origem_mercadoria");
                    _codi_st_origem_mercadoria = StructuralObject.SetValidValue(value, "codi_st_origem_mercadoria");
                    this.ReportPropertyChanged("codi_st_origem_mercadoria");
                }
            }
        }
        private global::System.Int16 _codi_st_origem_mercadoria;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String codi_origem_mercadoria
        {
            get
            {
                return _codi_origem_mercadoria;
            }
            set
            {
                this.ReportPropertyChanging("codi_origem_mercadoria");
                _codi_origem_mercadoria = StructuralObject.SetValidValue(value, true, "codi_origem_mercadoria");
                this.ReportPropertyChanged("codi_origem_mercadoria");
            }
        }
        private global::System.String _codi_origem_mercadoria;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String desc_origem_mercadoria
        {
            get
            {
                return _desc_origem_mercadoria;
            }
            set
            {
                this.ReportPropertyChanging("desc_origem_mercadoria");
                _desc_origem_mercadoria = StructuralObject.SetValidValue(value, true, "desc_origem_mercadoria");
                this.ReportPropertyChanged("desc_origem_mercadoria");
            }
        }
        private global::System.String _desc_origem_mercadoria;
    
        #endregion

    }

    #endregion

    
}
