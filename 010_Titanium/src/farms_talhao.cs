/*
 * Maps the farms_talhao entity of the TitaniumModelo model onto Entity Framework's ObjectContext
 * API. It has one Int16 key, codi_talhao, plus nullable string, Int16, decimal and DateTime
 * columns. Every setter wraps its field write in ReportPropertyChanging and ReportPropertyChanged,
 * so the change tracker and any PropertyChanging/PropertyChanged listeners see the old value
 * before the new one. Createfarms_talhao sets only the key and leaves every other member null. The
 * class attributes expose the same state to DataContractSerializer, which keeps reference
 * identity, and to field-based serialization.
 */
namespace Titanium {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for farms_talhao in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="farms_talhao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_talhao : EntityObject {
        /// <summary>
        /// Create a new farms_talhao object.
        /// </summary>
        /// <param name="codi_talhao">Initial value of the codi_talhao property.</param>
        public static farms_talhao Createfarms_talhao(global::System.Int16 codi_talhao) {
            // A fresh instance holds 0 in _codi_talhao and null in every other member; the factory
            // changes only the key.
            farms_talhao farms_talhao = new farms_talhao();
            // The key goes through the property, not the field, so real changes are reported. For
            // codi_talhao = 0 the setter's guard compares 0 with 0 and skips both reports, because
            // the field already holds the default.
            farms_talhao.codi_talhao = codi_talhao;
            return farms_talhao;
        }
        /// <summary>
        /// There are no comments for Property codi_talhao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_talhao {
            // The key is a non-nullable Int16, so it can never be null and its values run from
            // -32768 to 32767.
            get {
                return _codi_talhao;
            }
            set {
                // Only the key setter has this equality guard. Assigning 5 over 5 reports nothing,
                // while 5 to 6 is bracketed by both reports, so reassigning an unchanged key never
                // reaches the tracker's key handling.
                if (_codi_talhao != value) {
                    // The Changing report must come before the field write so that listeners and
                    // the tracker can still read the original value; reversing the order would
                    // give them the new value as the old one.
                    ReportPropertyChanging("codi_talhao");
                    _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                    ReportPropertyChanged("codi_talhao");
                }
            }
        }
        private global::System.Int16 _codi_talhao;
    
        /// <summary>
        /// There are no comments for Property nome_talhao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_talhao {
            get {
                return _nome_talhao;
            }
            set {
                // This setter has no equality check, so writing the same name again still raises
                // both notifications and can mark a tracked entity as modified for this column.
                ReportPropertyChanging("nome_talhao");
                // Passing true lets SetValidValue accept null, matching IsNullable=true; with
                // false it would throw on a null string.
                _nome_talhao = StructuralObject.SetValidValue(value, true, "nome_talhao");
                ReportPropertyChanged("nome_talhao");
            }
        }
        private global::System.String _nome_talhao;
    
        /// <summary>
        /// There are no comments for Property codi_fazenda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_fazenda {
            get {
                return _codi_fazenda;
            }
            set {
                // Null clears the column, and any non-null value must fit in an Int16. An
                // unchecked cast of 70000 wraps to 4464 before this setter ever sees it.
                ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
    
        /// <summary>
        /// There are no comments for Property codi_safra in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra {
            get {
                return _codi_safra;
            }
            set {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
    
        /// <summary>
        /// There are no comments for Property codi_variedade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_variedade {
            get {
                return _codi_variedade;
            }
            set {
                ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                ReportPropertyChanged("codi_variedade");
            }
        }
        private Nullable<global::System.Int16> _codi_variedade;
    
        /// <summary>
        /// There are no comments for Property codi_categoria_semente in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_categoria_semente {
            get {
                return _codi_categoria_semente;
            }
            set {
                // No link to codi_variedade is checked, so any combination is stored as given,
                // including one of the two null and the other set.
                ReportPropertyChanging("codi_categoria_semente");
                _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                ReportPropertyChanged("codi_categoria_semente");
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_semente;
    
        /// <summary>
        /// There are no comments for Property area_total in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> area_total {
            get {
                return _area_total;
            }
            set {
                // The decimal is kept exactly as assigned: 12.3456 keeps all four places in the
                // object, and this setter applies no precision or scale limit.
                ReportPropertyChanging("area_total");
                _area_total = StructuralObject.SetValidValue(value, "area_total");
                ReportPropertyChanged("area_total");
            }
        }
        private Nullable<global::System.Decimal> _area_total;
    
        /// <summary>
        /// There are no comments for Property area_plantada in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> area_plantada {
            get {
                return _area_plantada;
            }
            set {
                // No relation to area_total is enforced; an area_plantada of 120 beside an
                // area_total of 100 passes both setters.
                ReportPropertyChanging("area_plantada");
                _area_plantada = StructuralObject.SetValidValue(value, "area_plantada");
                ReportPropertyChanged("area_plantada");
            }
        }
        private Nullable<global::System.Decimal> _area_plantada;
    
        /// <summary>
        /// There are no comments for Property qtde_kg_adubo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_kg_adubo {
            get {
                return _qtde_kg_adubo;
            }
            set {
                // Negative amounts are not rejected; -5 goes through SetValidValue unchanged, like
                // any other decimal.
                ReportPropertyChanging("qtde_kg_adubo");
                _qtde_kg_adubo = StructuralObject.SetValidValue(value, "qtde_kg_adubo");
                ReportPropertyChanged("qtde_kg_adubo");
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_adubo;
    
        /// <summary>
        /// There are no comments for Property data_inicio_plantio in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_plantio {
            get {
                return _data_inicio_plantio;
            }
            set {
                // Any DateTime, or null, is accepted, and the value is never compared with
                // data_final_plantio.
                ReportPropertyChanging("data_inicio_plantio");
                _data_inicio_plantio = StructuralObject.SetValidValue(value, "data_inicio_plantio");
                ReportPropertyChanged("data_inicio_plantio");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_plantio;
    
        /// <summary>
        /// There are no comments for Property data_final_plantio in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_plantio {
            get {
                return _data_final_plantio;
            }
            set {
                // This date is set independently of data_inicio_plantio, so an end before the
                // start is stored as given; the class does not keep any ordering between the two.
                ReportPropertyChanging("data_final_plantio");
                _data_final_plantio = StructuralObject.SetValidValue(value, "data_final_plantio");
                ReportPropertyChanged("data_final_plantio");
            }
        }
        private Nullable<global::System.DateTime> _data_final_plantio;
    
        /// <summary>
        /// There are no comments for Property qtde_saco_plantado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_saco_plantado {
            get {
                return _qtde_saco_plantado;
            }
            set {
                // The quantity is a decimal rather than an integer, so fractional amounts such as
                // 2.5 can be stored.
                ReportPropertyChanging("qtde_saco_plantado");
                _qtde_saco_plantado = StructuralObject.SetValidValue(value, "qtde_saco_plantado");
                ReportPropertyChanged("qtde_saco_plantado");
            }
        }
        private Nullable<global::System.Decimal> _qtde_saco_plantado;
    
        /// <summary>
        /// There are no comments for Property data_inicio_colheita in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_colheita {
            get {
                return _data_inicio_colheita;
            }
            set {
                ReportPropertyChanging("data_inicio_colheita");
                _data_inicio_colheita = StructuralObject.SetValidValue(value, "data_inicio_colheita");
                ReportPropertyChanged("data_inicio_colheita");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_colheita;
    
        /// <summary>
        /// There are no comments for Property data_final_colheita in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_colheita {
            get {
                return _data_final_colheita;
            }
            set {
                // Like the planting pair, the harvest dates are checked neither against each other
                // nor against the planting dates.
                ReportPropertyChanging("data_final_colheita");
                _data_final_colheita = StructuralObject.SetValidValue(value, "data_final_colheita");
                ReportPropertyChanged("data_final_colheita");
            }
        }
        private Nullable<global::System.DateTime> _data_final_colheita;
    
        /// <summary>
        /// There are no comments for Property qtde_kg_colhido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_kg_colhido {
            get {
                return _qtde_kg_colhido;
            }
            set {
                // Assigning null clears the value and still raises both notifications, following
                // the same Changing, write, Changed order as every other non-key setter.
                ReportPropertyChanging("qtde_kg_colhido");
                _qtde_kg_colhido = StructuralObject.SetValidValue(value, "qtde_kg_colhido");
                ReportPropertyChanged("qtde_kg_colhido");
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_colhido;
    }
}
