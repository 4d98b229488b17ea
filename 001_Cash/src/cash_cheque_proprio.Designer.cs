using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_cheque_proprio")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_cheque_proprio : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_cheque_proprio novo.
        /// </summary>
        /// <param name="codi_cheque_proprio">Valor inicial da propriedade codi_cheque_proprio.</param>
        public static cash_cheque_proprio Createcash_cheque_proprio(global::System.Int32 codi_cheque_proprio)
        {
            cash_cheque_proprio cash_cheque_proprio = new cash_cheque_proprio();
            cash_cheque_proprio.codi_cheque_proprio = codi_cheque_proprio;
            return cash_cheque_proprio;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_cheque_proprio
        {
            get
            {
                return _codi_cheque_proprio;
            }
            set
            {
                if (_codi_cheque_proprio != value)
                {
                    Oncodi_cheque_proprioChanging(value);
                    ReportPropertyChanging("codi_cheque_proprio");
                    _codi_cheque_proprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_proprio");
                    ReportPropertyChanged("codi_cheque_proprio");
                    Oncodi_cheque_proprioChanged();
                }
            }
        }
        private global::System.Int32 _codi_cheque_proprio;
        partial void Oncodi_cheque_proprioChanging(global::System.Int32 value);
        partial void Oncodi_cheque_proprioChanged();

        #endregion
    }
}
