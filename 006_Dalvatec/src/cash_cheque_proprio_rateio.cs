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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_proprio_rateio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_cheque_proprio_rateio : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto cash_cheque_proprio_rateio.
        /// </summary>
        /// <param name="codi_cheque_proprio_rateio">Valor inicial da propriedade codi_cheque_proprio_rateio.</param>
        public static cash_cheque_proprio_rateio Createcash_cheque_proprio_rateio(global::System.Int32 codi_cheque_proprio_rateio)
        {
            cash_cheque_proprio_rateio cash_cheque_proprio_rateio = new cash_cheque_proprio_rateio();
            cash_cheque_proprio_rateio.codi_cheque_proprio_rateio = codi_cheque_proprio_rateio;
            return cash_cheque_proprio_rateio;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cheque_proprio_rateio
        {
            get
            {
                return _codi_cheque_proprio_rateio;
            }
            set
            {
                if (_codi_cheque_proprio_rateio != value)
                {
                    Oncodi_cheque_proprio_rateioChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio_rateio");
                    _codi_cheque_proprio_rateio = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_cheque_proprio_rateio");
                    Oncodi_cheque_proprio_rateioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cheque_proprio_rateio;
        partial void Oncodi_cheque_proprio_rateioChanging(global::System.Int32 value);
        partial void Oncodi_cheque_proprio_rateioChanged();

        #endregion
    }
}
