/*
 * Represents one mapped row as a change-tracked Entity Framework object, where each public
 * property wraps a private backing field and each setter wraps its write between
 * ReportPropertyChanging and ReportPropertyChanged, so the state manager sees both the old and the
 * new value. Instances come either from the context when it materializes query results or from the
 * static factory, which fills only the three columns marked IsNullable=false. Only the key setter
 * skips its notifications when the value is unchanged; every other setter reports on each
 * assignment. No property is computed from another, and nothing here checks ranges, so values stay
 * exactly as callers or the store supply them.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// The EF change-tracking base class, the data-contract attributes and IsReference=true let an
    /// instance and its object references survive serialization. Renaming a property or field
    /// breaks the mapping to the DalvatecModelo schema and any stored serialized data.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_embarque_grao_comercial")]
    public class farms_embarque_grao_comercial : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new farms_embarque_grao_comercial object.
        /// </summary>
        /// <param name="codi_embarque_grao_comercial">Initial value of the codi_embarque_grao_comercial property.</param>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        /// <param name="stat_tabela_desconto_externo">Initial value of the stat_tabela_desconto_externo property.</param>
        public static farms_embarque_grao_comercial Createfarms_embarque_grao_comercial(global::System.Int16 codi_embarque_grao_comercial, global::System.Int32 codi_nfe, global::System.Boolean stat_tabela_desconto_externo)
        {
            // The parameterless constructor leaves every field at its type default (0, false or
            // null). The three assignments below then go through the property setters, so they run
            // the same notification path that later edits use, on an object not yet attached to
            // any context.
            farms_embarque_grao_comercial farms_embarque_grao_comercial = new farms_embarque_grao_comercial();
            // Assigning the key through its setter hits the equality check. A first argument of 0
            // matches the default 0, so no change is reported and the field is left as is. For
            // example, Createfarms_embarque_grao_comercial(0, 5, false) never reports a key
            // change, while a first argument of 7 reports and stores 7.
            farms_embarque_grao_comercial.codi_embarque_grao_comercial = codi_embarque_grao_comercial;
            // The codi_nfe setter has no equality check, so this line always reports a change,
            // even when the argument is 0 and matches the default.
            farms_embarque_grao_comercial.codi_nfe = codi_nfe;
            farms_embarque_grao_comercial.stat_tabela_desconto_externo = stat_tabela_desconto_externo;
            // Returns a new detached instance on each call. Nothing here checks whether the key is
            // already in use, so two calls with the same first argument give two separate objects
            // with equal keys. All the nullable properties remain null until the caller sets them.
            return farms_embarque_grao_comercial;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for codi_embarque_grao_comercial in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_embarque_grao_comercial
        {
            // Reads the backing field directly. It yields 0 for an object built with the bare
            // constructor and never given a key.
            get
            {
                return _codi_embarque_grao_comercial;
            }
            set
            {
                // The guard makes assigning the current key a no-op with no notifications. For an
                // entity attached to an ObjectContext, Entity Framework rejects a real key change
                // at the Changing call below with an InvalidOperationException, before the field
                // is touched. Re-assigning the same key is therefore harmless, but changing it on
                // a tracked entity is not.
                if (_codi_embarque_grao_comercial != value)
                {
                    // Changing must come before the field write so the tracker can capture the old
                    // value, and Changed must come after so it reads the new one. Swapping the
                    // order, or writing the field directly, hides the edit from change tracking.
                    ReportPropertyChanging("codi_embarque_grao_comercial");
                    // For a value type, SetValidValue hands the value back as given, with no range
                    // check beyond the type itself. An out-of-range number must be cast to short
                    // first. In an unchecked context (short)40000 wraps to 40000 - 65536 = -25536,
                    // and that negative key would be stored without complaint.
                    _codi_embarque_grao_comercial = StructuralObject.SetValidValue(value, "codi_embarque_grao_comercial");
                    ReportPropertyChanged("codi_embarque_grao_comercial");
                }
            }
        }
        /// <summary>
        /// Only the property touches this field. Because DataMemberAttribute sits on the property,
        /// DataContractSerializer also goes through the property setter when deserializing, so the
        /// same notification path runs.
        /// </summary>
        private global::System.Int16 _codi_embarque_grao_comercial;
        
        /// <summary>
        /// There are no comments for nume_embarque_grao_comercial in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_embarque_grao_comercial
        {
            get
            {
                // Returns null until a value is assigned, so callers must check HasValue or use
                // GetValueOrDefault. Reading .Value on null throws InvalidOperationException.
                return _nume_embarque_grao_comercial;
            }
            set
            {
                // With no equality check, assigning the value the property already holds still
                // sends a change report. On a tracked Unchanged entity this can mark the entity
                // Modified, so avoid blind re-assignment when the update set matters.
                ReportPropertyChanging("nume_embarque_grao_comercial");
                // For Nullable<short>, SetValidValue passes the value through with null included,
                // so clearing the column is just assigning null.
                _nume_embarque_grao_comercial = StructuralObject.SetValidValue(value, "nume_embarque_grao_comercial");
                ReportPropertyChanged("nume_embarque_grao_comercial");
            }
        }
        private Nullable<global::System.Int16> _nume_embarque_grao_comercial;
        
        /// <summary>
        /// There are no comments for nume_ticket_balanca in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ticket_balanca
        {
            get
            {
                // Null and the empty string are distinct here. Each is stored and returned exactly
                // as assigned, with no trimming.
                return _nume_ticket_balanca;
            }
            set
            {
                ReportPropertyChanging("nume_ticket_balanca");
                // The true argument lets null through. With false, the library would throw a
                // ConstraintException on null. Only nullness is examined, not length or content,
                // so a string of any length reaches the field.
                _nume_ticket_balanca = StructuralObject.SetValidValue(value, true, "nume_ticket_balanca");
                ReportPropertyChanged("nume_ticket_balanca");
            }
        }
        /// <summary>
        /// Starts as null, the reference default, for objects built through the factory or the bare
        /// constructor.
        /// </summary>
        private global::System.String _nume_ticket_balanca;
        
        /// <summary>
        /// There are no comments for data_embarque_grao_comercial in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_embarque_grao_comercial
        {
            get
            {
                // Returns the stored DateTime unchanged, including its time of day and its Kind.
                // Nothing normalizes to a date-only value or to one time zone.
                return _data_embarque_grao_comercial;
            }
            set
            {
                ReportPropertyChanging("data_embarque_grao_comercial");
                // The value is kept as given. Assigning DateTime.Now keeps the hours and minutes,
                // so comparing it with a value that has a zero time part will not match unless the
                // caller truncates it first.
                _data_embarque_grao_comercial = StructuralObject.SetValidValue(value, "data_embarque_grao_comercial");
                ReportPropertyChanged("data_embarque_grao_comercial");
            }
        }
        private Nullable<global::System.DateTime> _data_embarque_grao_comercial;
        
        /// <summary>
        /// There are no comments for codi_safra in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            // Like the other nullable setters, this one reports even when the value is unchanged.
            // Null is a valid value and is stored as the empty state of the Nullable.
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        /// <summary>
        /// Null until assigned. The short type limits the value to -32768 through 32767.
        /// </summary>
        private Nullable<global::System.Int16> _codi_safra;
        
        /// <summary>
        /// There are no comments for codi_armazem_origem_proprio in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_origem_proprio
        {
            get
            {
                // The four warehouse-code properties are independent nullable shorts. The class
                // accepts any combination, including all four set or all four null, and does not
                // enforce that only one of a pair is filled.
                return _codi_armazem_origem_proprio;
            }
            set
            {
                ReportPropertyChanging("codi_armazem_origem_proprio");
                // Stored as given with no lookup. Whether the number matches an existing row in
                // another table is not checked in this class.
                _codi_armazem_origem_proprio = StructuralObject.SetValidValue(value, "codi_armazem_origem_proprio");
                ReportPropertyChanged("codi_armazem_origem_proprio");
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_origem_proprio;
        
        /// <summary>
        /// There are no comments for codi_armazem_origem_externo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_origem_externo
        {
            get
            {
                return _codi_armazem_origem_externo;
            }
            set
            {
                ReportPropertyChanging("codi_armazem_origem_externo");
                // Setting this property does not clear or change its paired property. A caller
                // that switches between the two must null the other one itself.
                _codi_armazem_origem_externo = StructuralObject.SetValidValue(value, "codi_armazem_origem_externo");
                ReportPropertyChanged("codi_armazem_origem_externo");
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_origem_externo;
        
        /// <summary>
        /// There are no comments for codi_armazem_destino_proprio in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_destino_proprio
        {
            get
            {
                return _codi_armazem_destino_proprio;
            }
            set
            {
                ReportPropertyChanging("codi_armazem_destino_proprio");
                // Follows the same Changing, write, Changed order as every other setter, so the
                // tracker captures the prior value before it is replaced.
                _codi_armazem_destino_proprio = StructuralObject.SetValidValue(value, "codi_armazem_destino_proprio");
                ReportPropertyChanged("codi_armazem_destino_proprio");
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_destino_proprio;
        
        /// <summary>
        /// There are no comments for codi_armazem_destino_externo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_armazem_destino_externo
        {
            get
            {
                return _codi_armazem_destino_externo;
            }
            set
            {
                ReportPropertyChanging("codi_armazem_destino_externo");
                // Like its sibling, this is independent of the other three warehouse codes. No
                // cross-property rule is applied when it changes.
                _codi_armazem_destino_externo = StructuralObject.SetValidValue(value, "codi_armazem_destino_externo");
                ReportPropertyChanged("codi_armazem_destino_externo");
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_destino_externo;
        
        /// <summary>
        /// There are no comments for codi_produtor in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_produtor
        {
            get
            {
                return _codi_produtor;
            }
            set
            {
                ReportPropertyChanging("codi_produtor");
                // Null is accepted, and a value is stored as given, with no existence check on the
                // referenced number.
                _codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                ReportPropertyChanged("codi_produtor");
            }
        }
        private Nullable<global::System.Int16> _codi_produtor;
        
        /// <summary>
        /// There are no comments for nume_nota_fiscal in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nota_fiscal
        {
            get
            {
                // An Int32 that may be null, unlike codi_nfe just below, which is also Int32 but
                // required. Int32 allows values up to 2147483647.
                return _nume_nota_fiscal;
            }
            set
            {
                ReportPropertyChanging("nume_nota_fiscal");
                // Reports on every assignment, including re-assigning the same number or null.
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
            }
        }
        private Nullable<global::System.Int32> _nume_nota_fiscal;
        
        /// <summary>
        /// There are no comments for codi_nfe in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_nfe
        {
            get
            {
                // Never null. An object built with the bare constructor and never assigned reads 0
                // here.
                return _codi_nfe;
            }
            set
            {
                // Unlike the key setter, this one has no equality check, even though the column is
                // required. Assigning the current value still reports a change.
                ReportPropertyChanging("codi_nfe");
                _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        /// <summary>
        /// Because the type is a non-nullable Int32, the mapping's IsNullable=false is guaranteed
        /// by the type itself, and null cannot be assigned at all.
        /// </summary>
        private global::System.Int32 _codi_nfe;
        
        /// <summary>
        /// There are no comments for peso_bruto_carga in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_bruto_carga
        {
            get
            {
                // Decimal values stay exact in base ten. For example, 0.1m + 0.2m equals 0.3m
                // exactly, so sums of these weights do not pick up binary rounding error.
                return _peso_bruto_carga;
            }
            set
            {
                ReportPropertyChanging("peso_bruto_carga");
                // Stored as given, with no rounding or scale adjustment. 1.50m keeps its two
                // decimal places in memory, and any precision limit applies only outside this
                // class.
                _peso_bruto_carga = StructuralObject.SetValidValue(value, "peso_bruto_carga");
                ReportPropertyChanged("peso_bruto_carga");
            }
        }
        private Nullable<global::System.Decimal> _peso_bruto_carga;
        
        /// <summary>
        /// There are no comments for peso_tara_caminhao in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_tara_caminhao
        {
            get
            {
                return _peso_tara_caminhao;
            }
            set
            {
                ReportPropertyChanging("peso_tara_caminhao");
                // No relationship with the other weight properties is enforced. Setting this value
                // recalculates nothing else on the object.
                _peso_tara_caminhao = StructuralObject.SetValidValue(value, "peso_tara_caminhao");
                ReportPropertyChanged("peso_tara_caminhao");
            }
        }
        private Nullable<global::System.Decimal> _peso_tara_caminhao;
        
        /// <summary>
        /// There are no comments for peso_bruto_embarcado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_bruto_embarcado
        {
            get
            {
                return _peso_bruto_embarcado;
            }
            set
            {
                ReportPropertyChanging("peso_bruto_embarcado");
                // Independent of the load and truck weights above. The class neither derives this
                // value from them nor checks it against them.
                _peso_bruto_embarcado = StructuralObject.SetValidValue(value, "peso_bruto_embarcado");
                ReportPropertyChanged("peso_bruto_embarcado");
            }
        }
        private Nullable<global::System.Decimal> _peso_bruto_embarcado;
        
        /// <summary>
        /// There are no comments for codi_transportador in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                ReportPropertyChanging("codi_transportador");
                // Null is allowed, and the short range applies as for the other code columns.
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        
        /// <summary>
        /// There are no comments for fret_tonelada in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> fret_tonelada
        {
            get
            {
                return _fret_tonelada;
            }
            set
            {
                ReportPropertyChanging("fret_tonelada");
                // Accepts any decimal, including zero and negative values. No range is checked
                // here.
                _fret_tonelada = StructuralObject.SetValidValue(value, "fret_tonelada");
                ReportPropertyChanged("fret_tonelada");
            }
        }
        private Nullable<global::System.Decimal> _fret_tonelada;
        
        /// <summary>
        /// There are no comments for perc_umidade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                ReportPropertyChanging("perc_umidade");
                // Percent values have no bounds check. Assigning 150 or -5 is stored just like
                // 12.5, so any limit must be enforced by the caller.
                _perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                ReportPropertyChanged("perc_umidade");
            }
        }
        private Nullable<global::System.Decimal> _perc_umidade;
        
        /// <summary>
        /// There are no comments for perc_desconto_umidade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_umidade
        {
            get
            {
                return _perc_desconto_umidade;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_umidade");
                // Setting this does not update, and is not updated by, the matching measured
                // percentage or the matching weight value. Each of the three is assigned
                // separately.
                _perc_desconto_umidade = StructuralObject.SetValidValue(value, "perc_desconto_umidade");
                ReportPropertyChanged("perc_desconto_umidade");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_umidade;
        
        /// <summary>
        /// There are no comments for peso_desconto_umidade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_umidade
        {
            get
            {
                return _peso_desconto_umidade;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_umidade");
                // Stored as given rather than computed. For example, a bruto of 30000 and a
                // discount percent of 2 do not produce 600 here unless a caller assigns 600.
                _peso_desconto_umidade = StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                ReportPropertyChanged("peso_desconto_umidade");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_umidade;
        
        /// <summary>
        /// There are no comments for perc_impureza in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                ReportPropertyChanging("perc_impureza");
                // The same pattern as the moisture trio applies: the measured percentage, its
                // discount percentage and its weight are three independent nullable decimals.
                _perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                ReportPropertyChanged("perc_impureza");
            }
        }
        private Nullable<global::System.Decimal> _perc_impureza;
        
        /// <summary>
        /// There are no comments for perc_desconto_impureza in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_impureza
        {
            get
            {
                return _perc_desconto_impureza;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_impureza");
                // No bounds check, and no link to the measured value. A discount percent of 0
                // alongside a nonzero measured percent is accepted.
                _perc_desconto_impureza = StructuralObject.SetValidValue(value, "perc_desconto_impureza");
                ReportPropertyChanged("perc_desconto_impureza");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_impureza;
        
        /// <summary>
        /// There are no comments for peso_desconto_impureza in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_impureza
        {
            get
            {
                return _peso_desconto_impureza;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_impureza");
                // Re-assigning the same value still reports a change, as with every non-key
                // setter.
                _peso_desconto_impureza = StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                ReportPropertyChanged("peso_desconto_impureza");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_impureza;
        
        /// <summary>
        /// There are no comments for perc_percevejo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_percevejo
        {
            get
            {
                return _perc_percevejo;
            }
            set
            {
                ReportPropertyChanging("perc_percevejo");
                // Independent of the other defect percentages. The class does not sum or cap them.
                _perc_percevejo = StructuralObject.SetValidValue(value, "perc_percevejo");
                ReportPropertyChanged("perc_percevejo");
            }
        }
        private Nullable<global::System.Decimal> _perc_percevejo;
        
        /// <summary>
        /// There are no comments for perc_desconto_percevejo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_percevejo
        {
            get
            {
                return _perc_desconto_percevejo;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_percevejo");
                // Null is valid and means not set. It is distinct from 0m, which is a stored zero.
                _perc_desconto_percevejo = StructuralObject.SetValidValue(value, "perc_desconto_percevejo");
                ReportPropertyChanged("perc_desconto_percevejo");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_percevejo;
        
        /// <summary>
        /// There are no comments for peso_desconto_percevejo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_percevejo
        {
            get
            {
                return _peso_desconto_percevejo;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_percevejo");
                // No recomputation follows this assignment. The weight must be set by whatever
                // code computes it.
                _peso_desconto_percevejo = StructuralObject.SetValidValue(value, "peso_desconto_percevejo");
                ReportPropertyChanged("peso_desconto_percevejo");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_percevejo;
        
        /// <summary>
        /// There are no comments for perc_ardido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_ardido
        {
            get
            {
                return _perc_ardido;
            }
            set
            {
                ReportPropertyChanging("perc_ardido");
                // Accepts any decimal. Negative values and values above 100 are not rejected.
                _perc_ardido = StructuralObject.SetValidValue(value, "perc_ardido");
                ReportPropertyChanged("perc_ardido");
            }
        }
        private Nullable<global::System.Decimal> _perc_ardido;
        
        /// <summary>
        /// There are no comments for perc_desconto_ardido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_ardido
        {
            get
            {
                return _perc_desconto_ardido;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_ardido");
                // Stored independently of the measured percentage above, with no cross-check
                // between the two.
                _perc_desconto_ardido = StructuralObject.SetValidValue(value, "perc_desconto_ardido");
                ReportPropertyChanged("perc_desconto_ardido");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_ardido;
        
        /// <summary>
        /// There are no comments for peso_desconto_ardido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_ardido
        {
            get
            {
                return _peso_desconto_ardido;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_ardido");
                // Not derived from any other property. Changing the weight basis does not refresh
                // this value.
                _peso_desconto_ardido = StructuralObject.SetValidValue(value, "peso_desconto_ardido");
                ReportPropertyChanged("peso_desconto_ardido");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_ardido;
        
        /// <summary>
        /// There are no comments for perc_grao_verde in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_grao_verde
        {
            get
            {
                return _perc_grao_verde;
            }
            set
            {
                ReportPropertyChanging("perc_grao_verde");
                // Same Changing, write, Changed order. A direct write to the field would skip
                // change tracking for this column.
                _perc_grao_verde = StructuralObject.SetValidValue(value, "perc_grao_verde");
                ReportPropertyChanged("perc_grao_verde");
            }
        }
        private Nullable<global::System.Decimal> _perc_grao_verde;
        
        /// <summary>
        /// There are no comments for perc_desconto_grao_verde in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_grao_verde
        {
            get
            {
                return _perc_desconto_grao_verde;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_grao_verde");
                // Reports a change even when the value is unchanged, which can mark a tracked
                // entity Modified.
                _perc_desconto_grao_verde = StructuralObject.SetValidValue(value, "perc_desconto_grao_verde");
                ReportPropertyChanged("perc_desconto_grao_verde");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_grao_verde;
        
        /// <summary>
        /// There are no comments for peso_desconto_grao_verde in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_grao_verde
        {
            get
            {
                return _peso_desconto_grao_verde;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_grao_verde");
                // Stored as assigned. Nothing keeps it consistent with the two percentages of this
                // group.
                _peso_desconto_grao_verde = StructuralObject.SetValidValue(value, "peso_desconto_grao_verde");
                ReportPropertyChanged("peso_desconto_grao_verde");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_grao_verde;
        
        /// <summary>
        /// There are no comments for perc_avariado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                ReportPropertyChanging("perc_avariado");
                // Independent nullable decimal, with no bounds and no relation to the other defect
                // groups.
                _perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                ReportPropertyChanged("perc_avariado");
            }
        }
        private Nullable<global::System.Decimal> _perc_avariado;
        
        /// <summary>
        /// There are no comments for perc_desconto_avariado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto_avariado
        {
            get
            {
                return _perc_desconto_avariado;
            }
            set
            {
                ReportPropertyChanging("perc_desconto_avariado");
                // Accepts null, zero or any other decimal, with no validation beyond the type.
                _perc_desconto_avariado = StructuralObject.SetValidValue(value, "perc_desconto_avariado");
                ReportPropertyChanged("perc_desconto_avariado");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_avariado;
        
        /// <summary>
        /// There are no comments for peso_desconto_avariado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_avariado
        {
            get
            {
                return _peso_desconto_avariado;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_avariado");
                // Like the other weight values in these groups, this is written only by callers.
                // No property here computes it.
                _peso_desconto_avariado = StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                ReportPropertyChanged("peso_desconto_avariado");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_avariado;
        
        /// <summary>
        /// There are no comments for peso_desconto_total in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_desconto_total
        {
            get
            {
                // Not computed as a sum. If the five group weights hold 100, 50, 0, 0 and 0, this
                // still returns whatever was last assigned, or null, rather than 150.
                return _peso_desconto_total;
            }
            set
            {
                ReportPropertyChanging("peso_desconto_total");
                // Assigning here does not change the individual group weights, and changing those
                // does not touch this value.
                _peso_desconto_total = StructuralObject.SetValidValue(value, "peso_desconto_total");
                ReportPropertyChanged("peso_desconto_total");
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_total;
        
        /// <summary>
        /// There are no comments for peso_liquido_embarcado in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> peso_liquido_embarcado
        {
            get
            {
                // Returns only what was assigned. No subtraction from the gross or total-discount
                // values happens in this class.
                return _peso_liquido_embarcado;
            }
            set
            {
                ReportPropertyChanging("peso_liquido_embarcado");
                // Stored as given with no sign check, so a negative result from caller arithmetic
                // is accepted unchanged.
                _peso_liquido_embarcado = StructuralObject.SetValidValue(value, "peso_liquido_embarcado");
                ReportPropertyChanged("peso_liquido_embarcado");
            }
        }
        private Nullable<global::System.Decimal> _peso_liquido_embarcado;
        
        /// <summary>
        /// There are no comments for qtde_saco_carga in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_saco_carga
        {
            get
            {
                // Declared as decimal rather than an integer type, so fractional quantities such
                // as 12.5 are stored exactly.
                return _qtde_saco_carga;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_carga");
                // Null is allowed, and re-assigning the same quantity still reports a change.
                _qtde_saco_carga = StructuralObject.SetValidValue(value, "qtde_saco_carga");
                ReportPropertyChanged("qtde_saco_carga");
            }
        }
        private Nullable<global::System.Decimal> _qtde_saco_carga;
        
        /// <summary>
        /// There are no comments for stat_tabela_desconto_externo in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_tabela_desconto_externo
        {
            get
            {
                // Never null. It reads false for an object built with the bare constructor, or
                // whatever value the factory's third argument supplied.
                return _stat_tabela_desconto_externo;
            }
            set
            {
                // There is no equality check, so setting it to its current value still sends a
                // change report to the state manager.
                ReportPropertyChanging("stat_tabela_desconto_externo");
                _stat_tabela_desconto_externo = StructuralObject.SetValidValue(value, "stat_tabela_desconto_externo");
                ReportPropertyChanged("stat_tabela_desconto_externo");
            }
        }
        /// <summary>
        /// A non-nullable bool, so the mapping's IsNullable=false holds by type, and the default
        /// false applies until a value is assigned.
        /// </summary>
        private global::System.Boolean _stat_tabela_desconto_externo;

        #endregion

    }
}
