using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_pagar_agrupamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_agrupamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_pagar_agrupamento novo.
        /// </summary>
        /// <param name="codi_conta_pagar_agrupamento">Valor inicial da propriedade codi_conta_pagar_agrupamento.</param>
        public static cash_conta_pagar_agrupamento Createcash_conta_pagar_agrupamento(global::System.Int32 codi_conta_pagar_agrupamento)
        {
            cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento = new cash_conta_pagar_agrupamento();
            cash_conta_pagar_agrupamento.codi_conta_pagar_agrupamento = codi_conta_pagar_agrupamento;
            return cash_conta_pagar_agrupamento;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_agrupamento
        {
            get
            {
                return _codi_conta_pagar_agrupamento;
            }
            set
            {
                if (_codi_conta_pagar_agrupamento != value)
                {
                    Oncodi_conta_pagar_agrupamentoChanging(value);
                    ReportPropertyChanging("codi_conta_pagar_agrupamento");
                    _codi_conta_pagar_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento");
                    ReportPropertyChanged("codi_conta_pagar_agrupamento");
                    Oncodi_conta_pagar_agrupamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_agrupamento;
        partial void Oncodi_conta_pagar_agrupamentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_agrupamentoChanged();

        #endregion
    }
}
