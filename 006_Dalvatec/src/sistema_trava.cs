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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_trava")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_trava : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto sistema_trava.
        /// </summary>
        /// <param name="codi_trava">Valor inicial da propriedade codi_trava.</param>
        public static sistema_trava Createsistema_trava(global::System.Int32 codi_trava)
        {
            sistema_trava sistema_trava = new sistema_trava();
            sistema_trava.codi_trava = codi_trava;
            return sistema_trava;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_trava
        {
            get
            {
                return _codi_trava;
            }
            set
            {
                if (_codi_trava != value)
                {
                    Oncodi_travaChanging(value);
                    ReportPropertyChanging("codi_trava");
                    _codi_trava = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_trava");
                    Oncodi_travaChanged();
                }
            }
        }
        private global::System.Int32 _codi_trava;
        partial void Oncodi_travaChanging(global::System.Int32 value);
        partial void Oncodi_travaChanged();

        #endregion
    }
}
