using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'sistema_ponto_de_acesso' está mapeado para a 'sistema_ponto_de_acesso' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="sistema_ponto_de_acesso")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_ponto_de_acesso : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'sistema_ponto_de_acesso'.
        /// </summary>
        public static sistema_ponto_de_acesso Createsistema_ponto_de_acesso(global::System.Int16 codi_ponto_de_acesso) {
            sistema_ponto_de_acesso sistema_ponto_de_acesso = new sistema_ponto_de_acesso();
            sistema_ponto_de_acesso.codi_ponto_de_acesso = codi_ponto_de_acesso;
            return sistema_ponto_de_acesso;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_ponto_de_acesso {
            get {
                return _codi_ponto_de_acesso;
            }
            set {
                if (_codi_ponto_de_acesso != value) {
                    Oncodi_ponto_de_acessoChanging(value);
                    ReportPropertyChanging("codi_ponto_de_acesso");
                    _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                    ReportPropertyChanged("codi_ponto_de_acesso");
                    Oncodi_ponto_de_acessoChanged();
                }
            }
        }
        private global::System.Int16 _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Int16 value);
        partial void Oncodi_ponto_de_acessoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_ponto_de_acesso {
            get {
                return _nome_ponto_de_acesso;
            }
            set {
                Onnome_ponto_de_acessoChanging(value);
                ReportPropertyChanging("nome_ponto_de_acesso");
                _nome_ponto_de_acesso = StructuralObject.SetValidValue(value, true, "nome_ponto_de_acesso");
                ReportPropertyChanged("nome_ponto_de_acesso");
                Onnome_ponto_de_acessoChanged();
            }
        }
        private global::System.String _nome_ponto_de_acesso;
        partial void Onnome_ponto_de_acessoChanging(global::System.String value);
        partial void Onnome_ponto_de_acessoChanged();
    
        #endregion
    }
}
