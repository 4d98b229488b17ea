using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="sistema_banco")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class sistema_banco : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto sistema_banco novo.
        /// </summary>
        /// <param name="codi_banco">Valor inicial da propriedade codi_banco.</param>
        public static sistema_banco Createsistema_banco(global::System.Int16 codi_banco)
        {
            sistema_banco sistema_banco = new sistema_banco();
            sistema_banco.codi_banco = codi_banco;
            return sistema_banco;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_banco
        {
            get
            {
                return _codi_banco;
            }
            set
            {
                if (_codi_banco != value)
                {
                    Oncodi_bancoChanging(value);
                    ReportPropertyChanging("codi_banco");
                    _codi_banco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco");
                    ReportPropertyChanged("codi_banco");
                    Oncodi_bancoChanged();
                }
            }
        }
        private global::System.Int16 _codi_banco;
        partial void Oncodi_bancoChanging(global::System.Int16 value);
        partial void Oncodi_bancoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_codigo_compensacao
        {
            get
            {
                return _nume_codigo_compensacao;
            }
            set
            {
                Onnume_codigo_compensacaoChanging(value);
                ReportPropertyChanging("nume_codigo_compensacao");
                _nume_codigo_compensacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_codigo_compensacao");
                ReportPropertyChanged("nume_codigo_compensacao");
                Onnume_codigo_compensacaoChanged();
            }
        }
        private global::System.String _nume_codigo_compensacao;
        partial void Onnume_codigo_compensacaoChanging(global::System.String value);
        partial void Onnume_codigo_compensacaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_banco
        {
            get
            {
                return _nome_banco;
            }
            set
            {
                Onnome_bancoChanging(value);
                ReportPropertyChanging("nome_banco");
                _nome_banco = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_banco");
                ReportPropertyChanged("nome_banco");
                Onnome_bancoChanged();
            }
        }
        private global::System.String _nome_banco;
        partial void Onnome_bancoChanging(global::System.String value);
        partial void Onnome_bancoChanged();

        #endregion
    }
}
