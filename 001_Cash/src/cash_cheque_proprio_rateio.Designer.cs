using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_cheque_proprio_rateio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio_rateio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio_rateio novo.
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
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _codi_cheque_proprio_rateio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio_rateio");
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
