using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'geral_relacionamento_anotacao_item' está mapeado para a 'geral_relacionamento_anotacao_item' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="geral_relacionamento_anotacao_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_relacionamento_anotacao_item : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_relacionamento_anotacao_item'.
        /// </summary>
        public static geral_relacionamento_anotacao_item Creategeral_relacionamento_anotacao_item(global::System.Int32 codi_relacionamento_anotacao_item, global::System.Int16 codi_relacionamento) {
            geral_relacionamento_anotacao_item geral_relacionamento_anotacao_item = new geral_relacionamento_anotacao_item();
            geral_relacionamento_anotacao_item.codi_relacionamento_anotacao_item = codi_relacionamento_anotacao_item;
            geral_relacionamento_anotacao_item.codi_relacionamento = codi_relacionamento;
            return geral_relacionamento_anotacao_item;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_relacionamento_anotacao_item {
            get {
                return _codi_relacionamento_anotacao_item;
            }
            set {
                if (_codi_relacionamento_anotacao_item != value) {
                    Oncodi_relacionamento_anotacao_itemChanging(value);
                    ReportPropertyChanging("codi_relacionamento_anotacao_item");
                    _codi_relacionamento_anotacao_item = StructuralObject.SetValidValue(value, "codi_relacionamento_anotacao_item");
                    ReportPropertyChanged("codi_relacionamento_anotacao_item");
                    Oncodi_relacionamento_anotacao_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_relacionamento_anotacao_item;
        partial void Oncodi_relacionamento_anotacao_itemChanging(global::System.Int32 value);
        partial void Oncodi_relacionamento_anotacao_itemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Int16 _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Int16 value);
        partial void Oncodi_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_anotacao {
            get {
                return _desc_anotacao;
            }
            set {
                Ondesc_anotacaoChanging(value);
                ReportPropertyChanging("desc_anotacao");
                _desc_anotacao = StructuralObject.SetValidValue(value, true, "desc_anotacao");
                ReportPropertyChanged("desc_anotacao");
                Ondesc_anotacaoChanged();
            }
        }
        private global::System.String _desc_anotacao;
        partial void Ondesc_anotacaoChanging(global::System.String value);
        partial void Ondesc_anotacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_anotacao {
            get {
                return _data_hora_anotacao;
            }
            set {
                Ondata_hora_anotacaoChanging(value);
                ReportPropertyChanging("data_hora_anotacao");
                _data_hora_anotacao = StructuralObject.SetValidValue(value, "data_hora_anotacao");
                ReportPropertyChanged("data_hora_anotacao");
                Ondata_hora_anotacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_anotacao;
        partial void Ondata_hora_anotacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_anotacaoChanged();
    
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
    
        #endregion
    }
}
