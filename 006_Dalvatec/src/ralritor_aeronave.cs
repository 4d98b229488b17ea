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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_aeronave")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_aeronave : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_aeronave.
        /// </summary>
        /// <param name="codi_aeronave">Valor inicial da propriedade codi_aeronave.</param>
        public static ralritor_aeronave Createralritor_aeronave(global::System.Int16 codi_aeronave)
        {
            ralritor_aeronave ralritor_aeronave = new ralritor_aeronave();
            ralritor_aeronave.codi_aeronave = codi_aeronave;
            return ralritor_aeronave;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                if (_codi_aeronave != value)
                {
                    Oncodi_aeronaveChanging(value);
                    ReportPropertyChanging("codi_aeronave");
                    _codi_aeronave = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_aeronave");
                    Oncodi_aeronaveChanged();
                }
            }
        }
        private global::System.Int16 _codi_aeronave;
        partial void Oncodi_aeronaveChanging(global::System.Int16 value);
        partial void Oncodi_aeronaveChanged();

        #endregion
    }
}
