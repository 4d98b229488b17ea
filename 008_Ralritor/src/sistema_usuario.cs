using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'sistema_usuario' está mapeado para a 'sistema_usuario' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="sistema_usuario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_usuario : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'sistema_usuario'.
        /// </summary>
        public static sistema_usuario Createsistema_usuario(global::System.Int16 codi_usuario) {
            sistema_usuario sistema_usuario = new sistema_usuario();
            sistema_usuario.codi_usuario = codi_usuario;
            return sistema_usuario;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_usuario {
            get {
                return _codi_usuario;
            }
            set {
                if (_codi_usuario != value) {
                    Oncodi_usuarioChanging(value);
                    ReportPropertyChanging("codi_usuario");
                    _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                    ReportPropertyChanged("codi_usuario");
                    Oncodi_usuarioChanged();
                }
            }
        }
        private global::System.Int16 _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Int16 value);
        partial void Oncodi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario {
            get {
                return _nome_usuario;
            }
            set {
                Onnome_usuarioChanging(value);
                ReportPropertyChanging("nome_usuario");
                _nome_usuario = StructuralObject.SetValidValue(value, true, "nome_usuario");
                ReportPropertyChanged("nome_usuario");
                Onnome_usuarioChanged();
            }
        }
        private global::System.String _nome_usuario;
        partial void Onnome_usuarioChanging(global::System.String value);
        partial void Onnome_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String logi_usuario {
            get {
                return _logi_usuario;
            }
            set {
                Onlogi_usuarioChanging(value);
                ReportPropertyChanging("logi_usuario");
                _logi_usuario = StructuralObject.SetValidValue(value, true, "logi_usuario");
                ReportPropertyChanged("logi_usuario");
                Onlogi_usuarioChanged();
            }
        }
        private global::System.String _logi_usuario;
        partial void Onlogi_usuarioChanging(global::System.String value);
        partial void Onlogi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_maximo_venda {
            get {
                return _perc_desconto_maximo_venda;
            }
            set {
                Onperc_desconto_maximo_vendaChanging(value);
                ReportPropertyChanging("perc_desconto_maximo_venda");
                _perc_desconto_maximo_venda = StructuralObject.SetValidValue(value, "perc_desconto_maximo_venda");
                ReportPropertyChanged("perc_desconto_maximo_venda");
                Onperc_desconto_maximo_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto_maximo_venda;
        partial void Onperc_desconto_maximo_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onperc_desconto_maximo_vendaChanged();
    
        #endregion
    }
}
