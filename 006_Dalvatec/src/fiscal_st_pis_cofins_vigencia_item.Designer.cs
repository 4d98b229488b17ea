using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_st_pis_cofins_vigencia_item")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_st_pis_cofins_vigencia_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_pis_cofins_vigencia_item object.
        /// </summary>
        /// <param name="codi_st_pis_cofins_vigencia_item">Initial value of the codi_st_pis_cofins_vigencia_item property.</param>
        public static fiscal_st_pis_cofins_vigencia_item Createfiscal_st_pis_cofins_vigencia_item(global::System.Int32 codi_st_pis_cofins_vigencia_item)
        {
            fiscal_st_pis_cofins_vigencia_item fiscal_st_pis_cofins_vigencia_item = new fiscal_st_pis_cofins_vigencia_item();
            fiscal_st_pis_cofins_vigencia_item.codi_st_pis_cofins_vigencia_item = codi_st_pis_cofins_vigencia_item;
            return fiscal_st_pis_cofins_vigencia_item;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_st_pis_cofins_vigencia_item
        {
            get
            {
                return _codi_st_pis_cofins_vigencia_item;
            }
            set
            {
                if (_codi_st_pis_cofins_vigencia_item != value)
                {
                    this.ReportPropertyChanging("codi_st_pis_cofins_vigencia_item");
                    _codi_st_pis_cofins_vigencia_item = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia_item");
                    this.ReportPropertyChanged("codi_st_pis_cofins_vigencia_item");
                }
            }
        }
        private global::System.Int32 _codi_st_pis_cofins_vigencia_item;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_st_pis_cofins_vigencia
        {
            get
            {
                return _codi_st_pis_cofins_vigencia;
            }
            set
            {
                this.ReportPropertyChanging("codi_st_pis_cofins_vigencia");
                _codi_st_pis_cofins_vigencia = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia");
                this.ReportPropertyChanged("codi_st_pis_cofins_vigencia");
            }
        }
        private Nullable<global::System.Int32> _codi_st_pis_cofins_vigencia;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;

        #endregion
    }

    #endregion
}
