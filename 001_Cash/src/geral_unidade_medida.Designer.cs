using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="geral_unidade_medida")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class geral_unidade_medida : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto geral_unidade_medida novo.
        /// </summary>
        /// <param name="codi_unidade_medida">Valor inicial da propriedade codi_unidade_medida.</param>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida)
        {
            geral_unidade_medida geral_unidade_medida = new geral_unidade_medida();
            geral_unidade_medida.codi_unidade_medida = codi_unidade_medida;
            return geral_unidade_medida;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                if (_codi_unidade_medida != value)
                {
                    Oncodi_unidade_medidaChanging(value);
                    ReportPropertyChanging("codi_unidade_medida");
                    _codi_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_unidade_medida");
                    ReportPropertyChanged("codi_unidade_medida");
                    Oncodi_unidade_medidaChanged();
                }
            }
        }
        private global::System.Int16 _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Int16 value);
        partial void Oncodi_unidade_medidaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                Onunid_medidaChanging(value);
                ReportPropertyChanging("unid_medida");
                _unid_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
                Onunid_medidaChanged();
            }
        }
        private global::System.String _unid_medida;
        partial void Onunid_medidaChanging(global::System.String value);
        partial void Onunid_medidaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_unidade_medida
        {
            get
            {
                return _desc_unidade_medida;
            }
            set
            {
                Ondesc_unidade_medidaChanging(value);
                ReportPropertyChanging("desc_unidade_medida");
                _desc_unidade_medida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_unidade_medida");
                ReportPropertyChanged("desc_unidade_medida");
                Ondesc_unidade_medidaChanged();
            }
        }
        private global::System.String _desc_unidade_medida;
        partial void Ondesc_unidade_medidaChanging(global::System.String value);
        partial void Ondesc_unidade_medidaChanged();

        #endregion
    }
}
