using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="sistema_usuario")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class sistema_usuario : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto sistema_usuario novo.
        /// </summary>
        /// <param name="codi_usuario">Valor inicial da propriedade codi_usuario.</param>
        public static sistema_usuario Createsistema_usuario(global::System.Int16 codi_usuario)
        {
            sistema_usuario sistema_usuario = new sistema_usuario();
            sistema_usuario.codi_usuario = codi_usuario;
            return sistema_usuario;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                if (_codi_usuario != value)
                {
                    Oncodi_usuarioChanging(value);
                    ReportPropertyChanging("codi_usuario");
                    _codi_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario");
                    ReportPropertyChanged("codi_usuario");
                    Oncodi_usuarioChanged();
                }
            }
        }
        private global::System.Int16 _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Int16 value);
        partial void Oncodi_usuarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_usuario
        {
            get
            {
                return _nome_usuario;
            }
            set
            {
                Onnome_usuarioChanging(value);
                ReportPropertyChanging("nome_usuario");
                _nome_usuario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario");
                ReportPropertyChanged("nome_usuario");
                Onnome_usuarioChanged();
            }
        }
        private global::System.String _nome_usuario;
        partial void Onnome_usuarioChanging(global::System.String value);
        partial void Onnome_usuarioChanged();

        #endregion
    }
}
