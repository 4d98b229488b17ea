using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_animal_especie' está mapeado para a 'ralritor_animal_especie' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_especie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_especie : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_animal_especie'.
        /// </summary>
        public static ralritor_animal_especie Createralritor_animal_especie(global::System.Int16 codi_animal_especie) {
            ralritor_animal_especie ralritor_animal_especie = new ralritor_animal_especie();
            ralritor_animal_especie.codi_animal_especie = codi_animal_especie;
            return ralritor_animal_especie;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_especie {
            get {
                return _codi_animal_especie;
            }
            set {
                if (_codi_animal_especie != value) {
                    Oncodi_animal_especieChanging(value);
                    ReportPropertyChanging("codi_animal_especie");
                    _codi_animal_especie = StructuralObject.SetValidValue(value, "codi_animal_especie");
                    ReportPropertyChanged("codi_animal_especie");
                    Oncodi_animal_especieChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_especie;
        partial void Oncodi_animal_especieChanging(global::System.Int16 value);
        partial void Oncodi_animal_especieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_especie {
            get {
                return _nome_especie;
            }
            set {
                Onnome_especieChanging(value);
                ReportPropertyChanging("nome_especie");
                _nome_especie = StructuralObject.SetValidValue(value, true, "nome_especie");
                ReportPropertyChanged("nome_especie");
                Onnome_especieChanged();
            }
        }
        private global::System.String _nome_especie;
        partial void Onnome_especieChanging(global::System.String value);
        partial void Onnome_especieChanged();
    
        #endregion
    }
}
