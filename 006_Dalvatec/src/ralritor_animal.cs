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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto ralritor_animal.
        /// </summary>
        /// <param name="codi_animal">Valor inicial da propriedade codi_animal.</param>
        public static ralritor_animal Createralritor_animal(global::System.Int16 codi_animal)
        {
            ralritor_animal ralritor_animal = new ralritor_animal();
            ralritor_animal.codi_animal = codi_animal;
            return ralritor_animal;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal
        {
            get
            {
                return _codi_animal;
            }
            set
            {
                if (_codi_animal != value)
                {
                    Oncodi_animalChanging(value);
                    ReportPropertyChanging("codi_animal");
                    _codi_animal = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_animal");
                    Oncodi_animalChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal;
        partial void Oncodi_animalChanging(global::System.Int16 value);
        partial void Oncodi_animalChanged();

        #endregion
    }
}
