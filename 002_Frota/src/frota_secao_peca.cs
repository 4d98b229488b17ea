/*
 * Maps the frota_secao_peca entity of the FrotaModelo model as an Entity Framework EntityObject
 * holding a short key plus nullable name and observation strings. Setters notify the object
 * context around each write, with partial Changing and Changed hooks before and after. The factory
 * sets only the key, leaving both strings null.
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
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_secao_peca")]
    public partial class frota_secao_peca : EntityObject {
        /// <summary>
        /// Create a new frota_secao_peca object.
        /// </summary>
        /// <param name="codi_secao_peca">Initial value of the codi_secao_peca property.</param>
        public static frota_secao_peca Createfrota_secao_peca(global::System.Int16 codi_secao_peca) {
            frota_secao_peca frota_secao_peca = new frota_secao_peca();
            // Assigning through the setter means a nonzero key such as 3 raises change
            // notifications, while 0 equals the field's default and passes silently.
            frota_secao_peca.codi_secao_peca = codi_secao_peca;
            return frota_secao_peca;
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_secao_peca {
            get {
                return this._codi_secao_peca;
            }
            set {
                // Skips the whole notify-and-store sequence when the key is unchanged.
                if ((this._codi_secao_peca != value)) {
                    this.Oncodi_secao_pecaChanging(value);
                    this.ReportPropertyChanging("codi_secao_peca");
                    this._codi_secao_peca = StructuralObject.SetValidValue(value, "codi_secao_peca");
                    this.ReportPropertyChanged("codi_secao_peca");
                    this.Oncodi_secao_pecaChanged();
                }
            }
        }
        private global::System.Int16 _codi_secao_peca;
        partial void Oncodi_secao_pecaChanging(global::System.Int16 value);
        partial void Oncodi_secao_pecaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_secao_peca {
            get {
                return this._nome_secao_peca;
            }
            set {
                // The hook runs ahead of ReportPropertyChanging, so it sees the incoming value
                // while the field still holds the old one.
                this.Onnome_secao_pecaChanging(value);
                this.ReportPropertyChanging("nome_secao_peca");
                // Passing true marks the property nullable, so null is stored rather than
                // rejected.
                this._nome_secao_peca = StructuralObject.SetValidValue(value, true, "nome_secao_peca");
                this.ReportPropertyChanged("nome_secao_peca");
                this.Onnome_secao_pecaChanged();
            }
        }
        private global::System.String _nome_secao_peca;
        partial void Onnome_secao_pecaChanging(global::System.String value);
        partial void Onnome_secao_pecaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_secao_peca {
            get {
                return this._obse_secao_peca;
            }
            set {
                // Unlike the key, this setter reports a change even when the new text equals the
                // current one.
                this.Onobse_secao_pecaChanging(value);
                this.ReportPropertyChanging("obse_secao_peca");
                this._obse_secao_peca = StructuralObject.SetValidValue(value, true, "obse_secao_peca");
                this.ReportPropertyChanged("obse_secao_peca");
                this.Onobse_secao_pecaChanged();
            }
        }
        /// <summary>
        /// Backing field, written only by the setter above so that every change passes through the
        /// notification calls.
        /// </summary>
        private global::System.String _obse_secao_peca;
        partial void Onobse_secao_pecaChanging(global::System.String value);
        partial void Onobse_secao_pecaChanged();
    }
}
