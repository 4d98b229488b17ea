/*
 * Maps the frota_usuario_almoxarifado entity of the FrotaModelo model as an Entity Framework
 * EntityObject. It holds a short key, a nullable name and type string, nullable start and end
 * dates, and a nullable inactive flag. Every setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged so the object context records old and new values, with partial hooks
 * called on either side. The factory sets just the key, so all other properties start as null.
 * DataContract with IsReference=true lets the serializer keep a single copy of this object when it
 * is reached more than once in a graph.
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
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_usuario_almoxarifado")]
    public partial class frota_usuario_almoxarifado : EntityObject {
        /// <summary>
        /// Create a new frota_usuario_almoxarifado object.
        /// </summary>
        /// <param name="codi_usuario_almoxarifado">Initial value of the codi_usuario_almoxarifado property.</param>
        public static frota_usuario_almoxarifado Createfrota_usuario_almoxarifado(global::System.Int16 codi_usuario_almoxarifado) {
            frota_usuario_almoxarifado frota_usuario_almoxarifado = new frota_usuario_almoxarifado();
            // With key 0 the setter's guard finds no difference from the default field value, so
            // no events fire; any other value fires one pair.
            frota_usuario_almoxarifado.codi_usuario_almoxarifado = codi_usuario_almoxarifado;
            return frota_usuario_almoxarifado;
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_usuario_almoxarifado {
            get {
                return this._codi_usuario_almoxarifado;
            }
            set {
                // This guard exists only on the key; the other setters below always notify.
                if ((this._codi_usuario_almoxarifado != value)) {
                    this.Oncodi_usuario_almoxarifadoChanging(value);
                    // Reported before the write so the tracker can capture the original key.
                    this.ReportPropertyChanging("codi_usuario_almoxarifado");
                    this._codi_usuario_almoxarifado = StructuralObject.SetValidValue(value, "codi_usuario_almoxarifado");
                    this.ReportPropertyChanged("codi_usuario_almoxarifado");
                    this.Oncodi_usuario_almoxarifadoChanged();
                }
            }
        }
        private global::System.Int16 _codi_usuario_almoxarifado;
        partial void Oncodi_usuario_almoxarifadoChanging(global::System.Int16 value);
        partial void Oncodi_usuario_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_almoxarifado {
            get {
                return this._nome_usuario_almoxarifado;
            }
            set {
                this.Onnome_usuario_almoxarifadoChanging(value);
                this.ReportPropertyChanging("nome_usuario_almoxarifado");
                // The true flag permits null for this nullable column; without it SetValidValue
                // would throw on null.
                this._nome_usuario_almoxarifado = StructuralObject.SetValidValue(value, true, "nome_usuario_almoxarifado");
                this.ReportPropertyChanged("nome_usuario_almoxarifado");
                this.Onnome_usuario_almoxarifadoChanged();
            }
        }
        private global::System.String _nome_usuario_almoxarifado;
        partial void Onnome_usuario_almoxarifadoChanging(global::System.String value);
        partial void Onnome_usuario_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade {
            get {
                return this._data_inicio_atividade;
            }
            set {
                // Start and end dates are separate nullable fields. Neither setter reads the
                // other, so no ordering between them is enforced here.
                this.Ondata_inicio_atividadeChanging(value);
                this.ReportPropertyChanging("data_inicio_atividade");
                // A null here clears the date, since the mapping declares the column nullable.
                this._data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
                this.Ondata_inicio_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        partial void Ondata_inicio_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_atividadeChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade {
            get {
                return this._data_final_atividade;
            }
            set {
                this.Ondata_final_atividadeChanging(value);
                this.ReportPropertyChanging("data_final_atividade");
                // Follows the same sequence as the start date: hook, report, store, report, hook.
                // Each assignment notifies even if the date is unchanged.
                this._data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
                this.Ondata_final_atividadeChanged();
            }
        }
        /// <summary>
        /// Backing field for the end date, written only through SetValidValue in the setter above.
        /// </summary>
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_inativo {
            // Returns one of three states: null when never set or cleared, true, or false. Callers
            // testing it should handle null rather than treat it as false.
            get {
                return this._stat_inativo;
            }
            set {
                this.Onstat_inativoChanging(value);
                this.ReportPropertyChanging("stat_inativo");
                this._stat_inativo = StructuralObject.SetValidValue(value, "stat_inativo");
                this.ReportPropertyChanged("stat_inativo");
                this.Onstat_inativoChanged();
            }
        }
        /// <summary>
        /// Starts as null, not false, for objects built by the factory.
        /// </summary>
        private Nullable<global::System.Boolean> _stat_inativo;
        partial void Onstat_inativoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_inativoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_usuario {
            get {
                return this._tipo_usuario;
            }
            set {
                // The Changing hook gets the proposed text while the field still holds the
                // previous one, so it can compare both.
                this.Ontipo_usuarioChanging(value);
                this.ReportPropertyChanging("tipo_usuario");
                // Null passes because of the true flag, as with nome_usuario_almoxarifado.
                this._tipo_usuario = StructuralObject.SetValidValue(value, true, "tipo_usuario");
                this.ReportPropertyChanged("tipo_usuario");
                this.Ontipo_usuarioChanged();
            }
        }
        private global::System.String _tipo_usuario;
        /// <summary>
        /// Both hooks are optional partial methods; with no body anywhere, the language drops their
        /// calls.
        /// </summary>
        partial void Ontipo_usuarioChanging(global::System.String value);
        partial void Ontipo_usuarioChanged();
    }
}
