using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_caixa_diario_manual_conta_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_manual_conta_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_manual_conta_rateio object.
        /// </summary>
        /// <param name="codi_conta">Initial value of codi_conta.</param>
        /// <param name="codi_centro_custo">Initial value of codi_centro_custo.</param>
        /// <param name="codi_conta_operacional">Initial value of codi_conta_operacional.</param>
        public static cash_caixa_diario_manual_conta_rateio Createcash_caixa_diario_manual_conta_rateio(global::System.Int16 codi_conta, global::System.Int16 codi_centro_custo, global::System.Int16 codi_conta_operacional)
        {
            cash_caixa_diario_manual_conta_rateio cash_caixa_diario_manual_conta_rateio = new cash_caixa_diario_manual_conta_rateio();
            cash_caixa_diario_manual_conta_rateio.codi_conta = codi_conta;
            cash_caixa_diario_manual_conta_rateio.codi_centro_custo = codi_centro_custo;
            cash_caixa_diario_manual_conta_rateio.codi_conta_operacional = codi_conta_operacional;
            return cash_caixa_diario_manual_conta_rateio;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta
        {
            get
            {
                return _codi_conta;
            }
            set
            {
                if (_codi_conta != value)
                {
                    ReportPropertyChanging("codi_conta");
                    _codi_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta");
                    ReportPropertyChanged("codi_conta");
                }
            }
        }
        private global::System.Int16 _codi_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_conta
        {
            get
            {
                return _nome_conta;
            }
            set
            {
                ReportPropertyChanging("nome_conta");
                _nome_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_conta");
                ReportPropertyChanged("nome_conta");
            }
        }
        private global::System.String _nome_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_conta
        {
            get
            {
                return _tipo_conta;
            }
            set
            {
                ReportPropertyChanging("tipo_conta");
                _tipo_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_conta");
                ReportPropertyChanged("tipo_conta");
            }
        }
        private global::System.String _tipo_conta;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo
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
        private global::System.Int16 _codi_centro_custo;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_conta_operacional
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
        private global::System.Int16 _codi_conta_operacional;

        #endregion

    
    }
}
