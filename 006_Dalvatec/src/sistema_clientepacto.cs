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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_clientepacto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_clientepacto : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto sistema_clientepacto.
        /// </summary>
        /// <param name="codi_clientepacto">Valor inicial da propriedade codi_clientepacto.</param>
        public static sistema_clientepacto Createsistema_clientepacto(global::System.Int16 codi_clientepacto)
        {
            sistema_clientepacto sistema_clientepacto = new sistema_clientepacto();
            sistema_clientepacto.codi_clientepacto = codi_clientepacto;
            return sistema_clientepacto;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            set
            {
                if (_codi_clientepacto != value)
                {
                    Oncodi_clientepactoChanging(value);
                    ReportPropertyChanging("codi_clientepacto");
                    _codi_clientepacto = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_clientepacto");
                    Oncodi_clientepactoChanged();
                }
            }
        }
        private global::System.Int16 _codi_clientepacto;
        partial void Oncodi_clientepactoChanging(global::System.Int16 value);
        partial void Oncodi_clientepactoChanged();

        #endregion
    }
}
