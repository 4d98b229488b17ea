using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_provisao_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_conta_pagar_provisao_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_conta_pagar_provisao_rateio object.
        /// </summary>
        /// <param name="codi_conta_pagar_provisao_rateio">Initial value of the codi_conta_pagar_provisao_rateio property.</param>
        /// <param name="codi_conta_radar">Initial value of the codi_conta_radar property.</param>
        public static cash_conta_pagar_provisao_rateio Createcash_conta_pagar_provisao_rateio(global::System.Int32 codi_conta_pagar_provisao_rateio, global::System.Int32 codi_conta_radar)
        {
            cash_conta_pagar_provisao_rateio cash_conta_pagar_provisao_rateio = new cash_conta_pagar_provisao_rateio();
            cash_conta_pagar_provisao_rateio.codi_conta_pagar_provisao_rateio = codi_conta_pagar_provisao_rateio;
            cash_conta_pagar_provisao_rateio.codi_conta_radar = codi_conta_radar;
            return cash_conta_pagar_provisao_rateio;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_provisao_rateio
        {
            get
            {
                return _codi_conta_pagar_provisao_rateio;
            }
            set
            {
                if (_codi_conta_pagar_provisao_rateio != value)
                {
                    ReportPropertyChanging("codi_conta_pagar_provisao_rateio");
                    _codi_conta_pagar_provisao_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_provisao_rateio");
                    ReportPropertyChanged("codi_conta_pagar_provisao_rateio");
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_provisao_rateio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_pagar_provisao
        {
            get
            {
                return _codi_conta_pagar_provisao;
            }
            set
            {
                ReportPropertyChanging("codi_conta_pagar_provisao");
                _codi_conta_pagar_provisao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_provisao");
                ReportPropertyChanged("codi_conta_pagar_provisao");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_pagar_provisao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_safra;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_rateio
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
        private global::System.Nullable<global::System.Decimal> _valo_rateio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
            }
        }
        private global::System.Int32 _codi_conta_radar;

        #endregion

    
    }
}
