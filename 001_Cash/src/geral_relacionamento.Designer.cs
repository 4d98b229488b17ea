using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="geral_relacionamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_relacionamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto geral_relacionamento novo.
        /// </summary>
        /// <param name="codi_relacionamento">Valor inicial da propriedade codi_relacionamento.</param>
        public static geral_relacionamento Creategeral_relacionamento(global::System.Int16 codi_relacionamento)
        {
            geral_relacionamento geral_relacionamento = new geral_relacionamento();
            geral_relacionamento.codi_relacionamento = codi_relacionamento;
            return geral_relacionamento;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                if (_codi_relacionamento != value)
                {
                    Oncodi_relacionamentoChanging(value);
                    ReportPropertyChanging("codi_relacionamento");
                    _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                    ReportPropertyChanged("codi_relacionamento");
                    Oncodi_relacionamentoChanged();
                }
            }
        }
        private global::System.Int16 _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Int16 value);
        partial void Oncodi_relacionamentoChanged();

        #endregion
    }
}
