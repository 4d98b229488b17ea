/*
 * Maps a dalvatec_turno_producao row, an Int16 key and a nullable name, onto an Entity Framework
 * EntityObject whose setters report each write to the change tracker.
 */
namespace Dalvatec {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_turno_producao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class dalvatec_turno_producao : EntityObject {
        /// <summary>
        /// Create a new dalvatec_turno_producao object.
        /// </summary>
        /// <param name="codi_turno_producao">Initial value of the codi_turno_producao property.</param>
        public static dalvatec_turno_producao Createsawer_turno_producao(global::System.Int16 codi_turno_producao) {
            // Built detached; nome_turno_producao starts as null.
            dalvatec_turno_producao dalvatec_turno_producao = new dalvatec_turno_producao();
            // The key is Int16, so the factory accepts only -32768 to 32767; a key of 0 leaves the
            // setter's notifications unfired because the field already holds 0.
            dalvatec_turno_producao.codi_turno_producao = codi_turno_producao;
            return dalvatec_turno_producao;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_turno_producao {
            get {
                return _codi_turno_producao;
            }
            set {
                // Skips the notifications when the same key is assigned again, keeping the change
                // tracker from seeing a key change that did not happen.
                if (_codi_turno_producao != value) {
                    ReportPropertyChanging("codi_turno_producao");
                    _codi_turno_producao = StructuralObject.SetValidValue(value, "codi_turno_producao");
                    ReportPropertyChanged("codi_turno_producao");
                }
            }
        }
        private global::System.Int16 _codi_turno_producao;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_turno_producao {
            get {
                return _nome_turno_producao;
            }
            set {
                ReportPropertyChanging("nome_turno_producao");
                // The true argument lets null through; empty strings are stored too, since no
                // length or content check is made.
                _nome_turno_producao = StructuralObject.SetValidValue(value, true, "nome_turno_producao");
                ReportPropertyChanged("nome_turno_producao");
            }
        }
        private global::System.String _nome_turno_producao;
    }
}
