using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_animal_cor' está mapeado para a 'ralritor_animal_cor' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_cor")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_cor : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_animal_cor'.
        /// </summary>
        public static ralritor_animal_cor Createralritor_animal_cor(global::System.Int16 codi_animal_cor) {
            ralritor_animal_cor ralritor_animal_cor = new ralritor_animal_cor();
            ralritor_animal_cor.codi_animal_cor = codi_animal_cor;
            return ralritor_animal_cor;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_cor {
            get {
                return _codi_animal_cor;
            }
            set {
                if (_codi_animal_cor != value) {
                    Oncodi_animal_corChanging(value);
                    ReportPropertyChanging("codi_animal_cor");
                    _codi_animal_cor = StructuralObject.SetValidValue(value, "codi_animal_cor");
                    ReportPropertyChanged("codi_animal_cor");
                    Oncodi_animal_corChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_cor;
        partial void Oncodi_animal_corChanging(global::System.Int16 value);
        partial void Oncodi_animal_corChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_cor {
            get {
                return _nome_cor;
            }
            set {
                Onnome_corChanging(value);
                ReportPropertyChanging("nome_cor");
                _nome_cor = StructuralObject.SetValidValue(value, true, "nome_cor");
                ReportPropertyChanged("nome_cor");
                Onnome_corChanged();
            }
        }
        private global::System.String _nome_cor;
        partial void Onnome_corChanging(global::System.String value);
        partial void Onnome_corChanged();
    
        #endregion
    }
}
