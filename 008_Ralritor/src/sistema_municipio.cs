using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'sistema_municipio' está mapeado para a 'sistema_municipio' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="sistema_municipio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_municipio : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'sistema_municipio'.
        /// </summary>
        public static sistema_municipio Createsistema_municipio(global::System.Int16 codi_municipio) {
            sistema_municipio sistema_municipio = new sistema_municipio();
            sistema_municipio.codi_municipio = codi_municipio;
            return sistema_municipio;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_municipio {
            get {
                return _codi_municipio;
            }
            set {
                if (_codi_municipio != value) {
                    Oncodi_municipioChanging(value);
                    ReportPropertyChanging("codi_municipio");
                    _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                    ReportPropertyChanged("codi_municipio");
                    Oncodi_municipioChanged();
                }
            }
        }
        private global::System.Int16 _codi_municipio;
        partial void Oncodi_municipioChanging(global::System.Int16 value);
        partial void Oncodi_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_ibge {
            get {
                return _codi_ibge;
            }
            set {
                Oncodi_ibgeChanging(value);
                ReportPropertyChanging("codi_ibge");
                _codi_ibge = StructuralObject.SetValidValue(value, true, "codi_ibge");
                ReportPropertyChanged("codi_ibge");
                Oncodi_ibgeChanged();
            }
        }
        private global::System.String _codi_ibge;
        partial void Oncodi_ibgeChanging(global::System.String value);
        partial void Oncodi_ibgeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_municipio {
            get {
                return _nome_municipio;
            }
            set {
                Onnome_municipioChanging(value);
                ReportPropertyChanging("nome_municipio");
                _nome_municipio = StructuralObject.SetValidValue(value, true, "nome_municipio");
                ReportPropertyChanged("nome_municipio");
                Onnome_municipioChanged();
            }
        }
        private global::System.String _nome_municipio;
        partial void Onnome_municipioChanging(global::System.String value);
        partial void Onnome_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esta_municipio {
            get {
                return _esta_municipio;
            }
            set {
                Onesta_municipioChanging(value);
                ReportPropertyChanging("esta_municipio");
                _esta_municipio = StructuralObject.SetValidValue(value, true, "esta_municipio");
                ReportPropertyChanged("esta_municipio");
                Onesta_municipioChanged();
            }
        }
        private global::System.String _esta_municipio;
        partial void Onesta_municipioChanging(global::System.String value);
        partial void Onesta_municipioChanged();
    
        #endregion
    }
}
