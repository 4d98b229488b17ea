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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_usuario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_usuario : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto sistema_usuario.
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
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _codi_usuario = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_usuario");
                    Oncodi_usuarioChanged();
                }
            }
        }
        private global::System.Int16 _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Int16 value);
        partial void Oncodi_usuarioChanged();

        #endregion
    }
}
