using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'geral_unidade_medida' está mapeado para a 'geral_unidade_medida' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="geral_unidade_medida")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_unidade_medida : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_unidade_medida'.
        /// </summary>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida) {
            geral_unidade_medida geral_unidade_medida = new geral_unidade_medida();
            geral_unidade_medida.codi_unidade_medida = codi_unidade_medida;
            return geral_unidade_medida;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_unidade_medida {
            get {
                return _codi_unidade_medida;
            }
            set {
                if (_codi_unidade_medida != value) {
                    Oncodi_unidade_medidaChanging(value);
                    ReportPropertyChanging("codi_unidade_medida");
                    _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                    ReportPropertyChanged("codi_unidade_medida");
                    Oncodi_unidade_medidaChanged();
                }
            }
        }
        private global::System.Int16 _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(global::System.Int16 value);
        partial void Oncodi_unidade_medidaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String unid_medida {
            get {
                return _unid_medida;
            }
            set {
                Onunid_medidaChanging(value);
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
                Onunid_medidaChanged();
            }
        }
        private global::System.String _unid_medida;
        partial void Onunid_medidaChanging(global::System.String value);
        partial void Onunid_medidaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_unidade_medida {
            get {
                return _desc_unidade_medida;
            }
            set {
                Ondesc_unidade_medidaChanging(value);
                ReportPropertyChanging("desc_unidade_medida");
                _desc_unidade_medida = StructuralObject.SetValidValue(value, true, "desc_unidade_medida");
                ReportPropertyChanged("desc_unidade_medida");
                Ondesc_unidade_medidaChanged();
            }
        }
        private global::System.String _desc_unidade_medida;
        partial void Ondesc_unidade_medidaChanging(global::System.String value);
        partial void Ondesc_unidade_medidaChanged();
    
        #endregion
    }
}
