using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_agrupamento_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_conta_pagar_agrupamento_item : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_conta_pagar_agrupamento_item.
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
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _codi_conta_pagar_agrupamento_item = StructuralObject.SetValidValue(value);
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
