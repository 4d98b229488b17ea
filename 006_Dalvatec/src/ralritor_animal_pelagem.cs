using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_animal_pelagem' está mapeado para a 'ralritor_animal_pelagem' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_pelagem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_pelagem : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_animal_pelagem'.
        /// </summary>
        public static ralritor_animal_pelagem Createralritor_animal_pelagem(global::System.Int16 codi_animal_pelagem) {
            ralritor_animal_pelagem ralritor_animal_pelagem = new ralritor_animal_pelagem();
            ralritor_animal_pelagem.codi_animal_pelagem = codi_animal_pelagem;
            return ralritor_animal_pelagem;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal_pelagem {
            get {
                return _codi_animal_pelagem;
            }
            set {
                if (_codi_animal_pelagem != value) {
                    Oncodi_animal_pelagemChanging(value);
                    ReportPropertyChanging("codi_animal_pelagem");
                    _codi_animal_pelagem = StructuralObject.SetValidValue(value, "codi_animal_pelagem");
                    ReportPropertyChanged("codi_animal_pelagem");
                    Oncodi_animal_pelagemChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal_pelagem;
        partial void Oncodi_animal_pelagemChanging(global::System.Int16 value);
        partial void Oncodi_animal_pelagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_pelagem {
            get {
                return _nome_pelagem;
            }
            set {
                Onnome_pelagemChanging(value);
                ReportPropertyChanging("nome_pelagem");
                _nome_pelagem = StructuralObject.SetValidValue(value, true, "nome_pelagem");
                ReportPropertyChanged("nome_pelagem");
                Onnome_pelagemChanged();
            }
        }
        private global::System.String _nome_pelagem;
        partial void Onnome_pelagemChanging(global::System.String value);
        partial void Onnome_pelagemChanged();
    
        #endregion
    }
}
