/*
 * Maps the frota_secao_defensivo_fertilizante entity of the FrotaModelo model onto an Entity
 * Framework EntityObject with a short key and two nullable strings. Each setter runs the same
 * sequence: a partial Changing hook, ReportPropertyChanging, the store through
 * StructuralObject.SetValidValue, ReportPropertyChanged, and then a partial Changed hook. Because
 * of that order, the object context sees the old value before it is replaced and the new one
 * after. The static factory fills in only the key.
 */
namespace Frota {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadoc available for this type
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_secao_defensivo_fertilizante")]
    public partial class frota_secao_defensivo_fertilizante : EntityObject {
        /// <summary>
        /// Create a new frota_secao_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_secao_defensivo_fertilizante">Initial value of the codi_secao_defensivo_fertilizante property.</param>
        public static frota_secao_defensivo_fertilizante Createfrota_secao_defensivo_fertilizante(global::System.Int16 codi_secao_defensivo_fertilizante) {
            // Built with the parameterless constructor, so both strings start as null, which their
            // IsNullable=true mapping accepts.
            frota_secao_defensivo_fertilizante frota_secao_defensivo_fertilizante = new frota_secao_defensivo_fertilizante();
            // Goes through the property rather than the field. With a key of 0 the equality guard
            // sees no change and raises no events, while a key of 7 raises one Changing/Changed
            // pair.
            frota_secao_defensivo_fertilizante.codi_secao_defensivo_fertilizante = codi_secao_defensivo_fertilizante;
            return frota_secao_defensivo_fertilizante;
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_secao_defensivo_fertilizante {
            get {
                return this._codi_secao_defensivo_fertilizante;
            }
            set {
                // Only the key setter has this guard: reassigning the current value returns
                // without notifying the change tracker or calling either hook.
                if ((this._codi_secao_defensivo_fertilizante != value)) {
                    this.Oncodi_secao_defensivo_fertilizanteChanging(value);
                    // Must run before the field is overwritten so that change tracking can still
                    // read the previous value.
                    this.ReportPropertyChanging("codi_secao_defensivo_fertilizante");
                    this._codi_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_secao_defensivo_fertilizante");
                    this.ReportPropertyChanged("codi_secao_defensivo_fertilizante");
                    this.Oncodi_secao_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int16 _codi_secao_defensivo_fertilizante;
        /// <summary>
        /// Partial hooks: when no part of the class gives one a body, the language removes the
        /// call, so the setter behaves the same without them.
        /// </summary>
        partial void Oncodi_secao_defensivo_fertilizanteChanging(global::System.Int16 value);
        partial void Oncodi_secao_defensivo_fertilizanteChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_secao_defensivo_fertilizante {
            get {
                return this._nome_secao_defensivo_fertilizante;
            }
            set {
                // There is no equality check here, so assigning the same text again still raises
                // both notifications and both hooks.
                this.Onnome_secao_defensivo_fertilizanteChanging(value);
                this.ReportPropertyChanging("nome_secao_defensivo_fertilizante");
                // The true argument lets SetValidValue accept null, matching the nullable column.
                this._nome_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "nome_secao_defensivo_fertilizante");
                this.ReportPropertyChanged("nome_secao_defensivo_fertilizante");
                this.Onnome_secao_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _nome_secao_defensivo_fertilizante;
        partial void Onnome_secao_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onnome_secao_defensivo_fertilizanteChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_secao_defensivo_fertilizante {
            get {
                return this._obse_secao_defensivo_fertilizante;
            }
            set {
                this.Onobse_secao_defensivo_fertilizanteChanging(value);
                this.ReportPropertyChanging("obse_secao_defensivo_fertilizante");
                this._obse_secao_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "obse_secao_defensivo_fertilizante");
                this.ReportPropertyChanged("obse_secao_defensivo_fertilizante");
                this.Onobse_secao_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _obse_secao_defensivo_fertilizante;
        partial void Onobse_secao_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onobse_secao_defensivo_fertilizanteChanged();
    }
}
