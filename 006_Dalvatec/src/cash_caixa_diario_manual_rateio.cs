using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_caixa_diario_manual_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_manual_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_manual_rateio object.
        /// </summary>
        /// <param name="codi_caixa_diario_manual_rateio">Initial value of codi_caixa_diario_manual_rateio.</param>
        /// <param name="valo_rateio">Initial value of valo_rateio.</param>
        public static cash_caixa_diario_manual_rateio Createcash_caixa_diario_manual_rateio(global::System.Int32 codi_caixa_diario_manual_rateio, global::System.Decimal valo_rateio)
        {
            cash_caixa_diario_manual_rateio cash_caixa_diario_manual_rateio = new cash_caixa_diario_manual_rateio();
            cash_caixa_diario_manual_rateio.codi_caixa_diario_manual_rateio = codi_caixa_diario_manual_rateio;
            cash_caixa_diario_manual_rateio.valo_rateio = valo_rateio;
            return cash_caixa_diario_manual_rateio;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_manual_rateio
        {
            get
            {
                return _codi_caixa_diario_manual_rateio;
            }
            set
            {
                if (_codi_caixa_diario_manual_rateio != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_manual_rateio");
                    _codi_caixa_diario_manual_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_manual_rateio");
                    ReportPropertyChanged("codi_caixa_diario_manual_rateio");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_manual_rateio;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_rateio
        {
            get
            {
                return _codi_conta_rateio;
            }
            set
            {
                ReportPropertyChanging("codi_conta_rateio");
                _codi_conta_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_rateio");
                ReportPropertyChanged("codi_conta_rateio");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_rateio;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
            }
        }
        private global::System.Decimal _valo_rateio;

        #endregion

    
    }
}
