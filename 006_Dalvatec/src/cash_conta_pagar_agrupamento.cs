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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_agrupamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_conta_pagar_agrupamento : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_conta_pagar_agrupamento.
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
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _codi_conta_pagar_agrupamento = StructuralObject.SetValidValue(value);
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
