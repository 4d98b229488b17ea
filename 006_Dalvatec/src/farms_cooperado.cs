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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_cooperado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class farms_cooperado : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto farms_cooperado.
        /// </summary>
        /// <param name="codi_cooperado">Valor inicial da propriedade codi_cooperado.</param>
        public static farms_cooperado Createfarms_cooperado(global::System.Int16 codi_cooperado)
        {
            farms_cooperado farms_cooperado = new farms_cooperado();
            farms_cooperado.codi_cooperado = codi_cooperado;
            return farms_cooperado;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_cooperado
        {
            get
            {
                return _codi_cooperado;
            }
            set
            {
                if (_codi_cooperado != value)
                {
                    Oncodi_cooperadoChanging(value);
                    ReportPropertyChanging("codi_cooperado");
                    _codi_cooperado = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_cooperado");
                    Oncodi_cooperadoChanged();
                }
            }
        }
        private global::System.Int16 _codi_cooperado;
        partial void Oncodi_cooperadoChanging(global::System.Int16 value);
        partial void Oncodi_cooperadoChanged();

        #endregion
    }
}
