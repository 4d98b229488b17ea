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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_especie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_especie : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_animal_especie.
        /// </summary>
        /// <param name="codi_animal_especie">Valor inicial da propriedade codi_animal_especie.</param>
        public static ralritor_animal_especie Createralritor_animal_especie(global::System.Int16 codi_animal_especie)
        {
            ralritor_animal_especie ralritor_animal_especie = new ralritor_animal_especie();
            ralritor_animal_especie.codi_animal_especie = codi_animal_especie;
            return ralritor_animal_especie;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_especie
        {
            get
            {
                return _codi_animal_especie;
            }
            set
            {
                if (_codi_animal_especie != value)
                {
                    Oncodi_animal_especieChanging(value);
                    ReportPropertyChanging("codi_animal_especie");
                    _codi_animal_especie = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_animal_especie");
                    Oncodi_animal_especieChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_especie;
        partial void Oncodi_animal_especieChanging(global::System.Int16 value);
        partial void Oncodi_animal_especieChanged();

        #endregion
    }
}
