using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_pagar_agrupamento_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_agrupamento_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_pagar_agrupamento_item novo.
        /// </summary>
        /// <param name="codi_conta_pagar_agrupamento_item">Valor inicial da propriedade codi_conta_pagar_agrupamento_item.</param>
        public static cash_conta_pagar_agrupamento_item Createcash_conta_pagar_agrupamento_item(global::System.Int32 codi_conta_pagar_agrupamento_item)
        {
            cash_conta_pagar_agrupamento_item cash_conta_pagar_agrupamento_item = new cash_conta_pagar_agrupamento_item();
            cash_conta_pagar_agrupamento_item.codi_conta_pagar_agrupamento_item = codi_conta_pagar_agrupamento_item;
            return cash_conta_pagar_agrupamento_item;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_agrupamento_item
        {
            get
            {
                return _codi_conta_pagar_agrupamento_item;
            }
            set
            {
                if (_codi_conta_pagar_agrupamento_item != value)
                {
                    Oncodi_conta_pagar_agrupamento_itemChanging(value);
                    ReportPropertyChanging("codi_conta_pagar_agrupamento_item");
                    _codi_conta_pagar_agrupamento_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento_item");
                    ReportPropertyChanged("codi_conta_pagar_agrupamento_item");
                    Oncodi_conta_pagar_agrupamento_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_agrupamento_item;
        partial void Oncodi_conta_pagar_agrupamento_itemChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_agrupamento_itemChanged();

        #endregion
    }
}
