/*
 * Defines an Entity Framework entity object for the model type dalvatec_alteracao_tora. It has one
 * required Int32 key, forty nullable scalar columns and two single-valued links, to
 * dalvatec_cadastro_tora and sistema_usuario. Most of the scalars come in pairs of a plain value
 * and a matching _novo value, and the pairs are stored independently of each other. Every scalar
 * setter runs the same sequence: a Changing hook, a change report, value validation, a changed
 * report, then a Changed hook. Only the key setter skips that sequence when the value is
 * unchanged. The navigation properties keep no fields of their own and read and write through the
 * relationship manager that EntityObject supplies.
 */
namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_alteracao_tora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dalvatec_alteracao_tora : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new dalvatec_alteracao_tora object.
        /// </summary>
        /// <param name="codi_alteracao_tora">Initial value of the codi_alteracao_tora property.</param>
        public static dalvatec_alteracao_tora Createsawer_alteracao_tora(global::System.Int32 codi_alteracao_tora)
        {
            // The object is built with the parameterless constructor, and the key is then set
            // through the property, not the backing field. A fresh object's key field is 0, so
            // Createsawer_alteracao_tora(0) fails the equality guard and runs no hooks or
            // notifications. Createsawer_alteracao_tora(12) runs the full change sequence with 12.
            dalvatec_alteracao_tora dalvatec_alteracao_tora = new dalvatec_alteracao_tora();
            dalvatec_alteracao_tora.codi_alteracao_tora = codi_alteracao_tora;
            // The returned object is detached: nothing here adds it to a context. Every nullable
            // property is null until a caller assigns it.
            return dalvatec_alteracao_tora;
        }

        #endregion

        #region Simple Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_alteracao_tora
        {
            // Reads the backing field directly, with no tracking call and no database access.
            get
            {
                // Returns 0 for a new object until a key is assigned or the entity is materialized
                // from a query.
                return _codi_alteracao_tora;
            }
            set
            {
                // This is the only scalar setter with an equality guard. Assigning the current key
                // value, for example 5 over 5, raises no hooks and reports no change to the
                // tracker, so the key is never reported as modified by a same-value write.
                if (_codi_alteracao_tora != value)
                {
                    // The hook runs before the field changes. An implementation therefore sees the
                    // incoming value as its argument while the property still returns the old one.
                    // Because a partial method returns void, it can only veto the change by
                    // throwing.
                    Oncodi_alteracao_toraChanging(value);
                    // The change must be reported before the field is overwritten. That lets the
                    // change tracker record the current value as the original and lets
                    // PropertyChanging listeners still read it. Swapping this line with the
                    // assignment would lose the old value.
                    ReportPropertyChanging("codi_alteracao_tora");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged. The
                    // property name is passed so that any validation error can name the column.
                    _codi_alteracao_tora = StructuralObject.SetValidValue(value, "codi_alteracao_tora");
                    // Raises PropertyChanged. When a context tracks this entity, this also marks
                    // the property as modified for the next save. When the entity is detached,
                    // only the event fires.
                    ReportPropertyChanged("codi_alteracao_tora");
                    // The after-hook runs once the field holds the new value and all notifications
                    // have gone out, so an implementation can read the updated property.
                    Oncodi_alteracao_toraChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It defaults to 0 and is written only through the setter
        /// above.
        /// </summary>
        private global::System.Int32 _codi_alteracao_tora;
        /// <summary>
        /// By C# rules, a partial method that is declared but never given a body is removed
        /// together with every call to it. These hook calls cost nothing unless a body for them
        /// exists.
        /// </summary>
        partial void Oncodi_alteracao_toraChanging(global::System.Int32 value);
        partial void Oncodi_alteracao_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_tora
        {
            // Returns the stored nullable value. It is null when the column held no value or
            // nothing has been assigned yet.
            get
            {
                return _codi_tora;
            }
            set
            {
                // Unlike the key, this setter has no equality guard. Assigning 3 when the property
                // already holds 3 still runs both hooks and both reports. On a tracked, unchanged
                // entity, the property is then marked modified, even though its value is the same.
                Oncodi_toraChanging(value);
                ReportPropertyChanging("codi_tora");
                // For Nullable<Int32>, SetValidValue accepts null as well as any int and returns
                // the value as given.
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
                Oncodi_toraChanged();
            }
        }
        /// <summary>
        /// Null by default. It holds only what is assigned or loaded; the class never fills it from
        /// the related dalvatec_cadastro_tora.
        /// </summary>
        private Nullable<global::System.Int32> _codi_tora;
        partial void Oncodi_toraChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_alteracao
        {
            get
            {
                // Returned exactly as stored; no time-zone or Kind handling happens in this class.
                return _data_alteracao;
            }
            set
            {
                // Runs before anything is stored, so a thrown exception here leaves both the field
                // and the tracker state untouched.
                Ondata_alteracaoChanging(value);
                ReportPropertyChanging("data_alteracao");
                // The value passes straight through to the field; the class applies no range or
                // date checks to it.
                _data_alteracao = StructuralObject.SetValidValue(value, "data_alteracao");
                ReportPropertyChanged("data_alteracao");
                Ondata_alteracaoChanged();
            }
        }
        /// <summary>
        /// Null until assigned, so callers must test HasValue before using Value, or the access
        /// throws InvalidOperationException.
        /// </summary>
        private Nullable<global::System.DateTime> _data_alteracao;
        partial void Ondata_alteracaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_alteracaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                // A Nullable<Int16>, so valid values run from -32768 to 32767, or null.
                return _codi_usuario;
            }
            set
            {
                // The setter takes a Nullable<short>, so an int must be cast by the caller. In an
                // unchecked context, (short)40000 wraps to -25536 before it ever reaches here.
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                // No lookup happens here: this number is stored as given and is not checked
                // against the sistema_usuario navigation property below.
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_tora
        {
            get
            {
                // First member of the nume_tora / nume_tora_novo pair; reading it never consults
                // the _novo value.
                return _nume_tora;
            }
            set
            {
                Onnume_toraChanging(value);
                ReportPropertyChanging("nume_tora");
                // Writing nume_tora leaves nume_tora_novo as it was; each member of a pair must be
                // set on its own.
                _nume_tora = StructuralObject.SetValidValue(value, "nume_tora");
                ReportPropertyChanged("nume_tora");
                Onnume_toraChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_tora;
        partial void Onnume_toraChanging(Nullable<global::System.Int32> value);
        partial void Onnume_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_tora_novo
        {
            get
            {
                return _nume_tora_novo;
            }
            set
            {
                Onnume_tora_novoChanging(value);
                ReportPropertyChanging("nume_tora_novo");
                // Stored independently of nume_tora. When both are assigned, each raises its own
                // pair of notifications, in the order the caller assigns them.
                _nume_tora_novo = StructuralObject.SetValidValue(value, "nume_tora_novo");
                ReportPropertyChanged("nume_tora_novo");
                Onnume_tora_novoChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_tora_novo;
        partial void Onnume_tora_novoChanging(Nullable<global::System.Int32> value);
        partial void Onnume_tora_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_arvore
        {
            get
            {
                // A string property; it may return null.
                return _nume_arvore;
            }
            set
            {
                Onnume_arvoreChanging(value);
                ReportPropertyChanging("nume_arvore");
                // The true argument declares the column nullable, so null is accepted and stored.
                // With false, a null would be rejected with an exception instead of being stored.
                _nume_arvore = StructuralObject.SetValidValue(value, true, "nume_arvore");
                ReportPropertyChanged("nume_arvore");
                Onnume_arvoreChanged();
            }
        }
        /// <summary>
        /// Strings are kept as the same reference the caller passed; no trimming or case change
        /// happens in this class.
        /// </summary>
        private global::System.String _nume_arvore;
        partial void Onnume_arvoreChanging(global::System.String value);
        partial void Onnume_arvoreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_arvore_novo
        {
            get
            {
                return _nume_arvore_novo;
            }
            set
            {
                Onnume_arvore_novoChanging(value);
                ReportPropertyChanging("nume_arvore_novo");
                // Validated the same way as nume_arvore, with null allowed. It is never compared
                // with nume_arvore, so the two may hold equal values.
                _nume_arvore_novo = StructuralObject.SetValidValue(value, true, "nume_arvore_novo");
                ReportPropertyChanged("nume_arvore_novo");
                Onnume_arvore_novoChanged();
            }
        }
        private global::System.String _nume_arvore_novo;
        partial void Onnume_arvore_novoChanging(global::System.String value);
        partial void Onnume_arvore_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie_madeira
        {
            get
            {
                // Nullable<Int16>, like codi_usuario, with the same -32768 to 32767 range.
                return _codi_especie_madeira;
            }
            set
            {
                Oncodi_especie_madeiraChanging(value);
                ReportPropertyChanging("codi_especie_madeira");
                // Stored without any check against a species table or list; any short or null is
                // accepted.
                _codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
                ReportPropertyChanged("codi_especie_madeira");
                Oncodi_especie_madeiraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira;
        partial void Oncodi_especie_madeiraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeiraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_especie_madeira_novo
        {
            get
            {
                return _codi_especie_madeira_novo;
            }
            set
            {
                Oncodi_especie_madeira_novoChanging(value);
                ReportPropertyChanging("codi_especie_madeira_novo");
                // Independent of codi_especie_madeira. Setting this to null does not clear the
                // plain value, and the reverse is also true.
                _codi_especie_madeira_novo = StructuralObject.SetValidValue(value, "codi_especie_madeira_novo");
                ReportPropertyChanged("codi_especie_madeira_novo");
                Oncodi_especie_madeira_novoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_especie_madeira_novo;
        partial void Oncodi_especie_madeira_novoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_especie_madeira_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_tora_metro
        {
            get
            {
                // A Nullable<Decimal>. Decimal keeps the exact digits assigned, so 1.25m reads
                // back as 1.25 rather than a binary approximation.
                return _altu_tora_metro;
            }
            set
            {
                Onaltu_tora_metroChanging(value);
                ReportPropertyChanging("altu_tora_metro");
                // No sign or range check is made: -1.5m or 0m is stored as given.
                _altu_tora_metro = StructuralObject.SetValidValue(value, "altu_tora_metro");
                ReportPropertyChanged("altu_tora_metro");
                Onaltu_tora_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro;
        partial void Onaltu_tora_metroChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_tora_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_tora_metro_novo
        {
            get
            {
                return _altu_tora_metro_novo;
            }
            set
            {
                Onaltu_tora_metro_novoChanging(value);
                ReportPropertyChanging("altu_tora_metro_novo");
                // Same validation as altu_tora_metro; nothing ties the two values together.
                _altu_tora_metro_novo = StructuralObject.SetValidValue(value, "altu_tora_metro_novo");
                ReportPropertyChanged("altu_tora_metro_novo");
                Onaltu_tora_metro_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro_novo;
        partial void Onaltu_tora_metro_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_tora_metro_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_tora_metro
        {
            get
            {
                return _larg_tora_metro;
            }
            set
            {
                Onlarg_tora_metroChanging(value);
                ReportPropertyChanging("larg_tora_metro");
                // Stored unchanged; any scale the database column enforces is not applied until
                // the value is saved.
                _larg_tora_metro = StructuralObject.SetValidValue(value, "larg_tora_metro");
                ReportPropertyChanged("larg_tora_metro");
                Onlarg_tora_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro;
        partial void Onlarg_tora_metroChanging(Nullable<global::System.Decimal> value);
        partial void Onlarg_tora_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_tora_metro_novo
        {
            get
            {
                return _larg_tora_metro_novo;
            }
            set
            {
                Onlarg_tora_metro_novoChanging(value);
                ReportPropertyChanging("larg_tora_metro_novo");
                // A separate column from larg_tora_metro. An assignment here reports only
                // larg_tora_metro_novo as changed.
                _larg_tora_metro_novo = StructuralObject.SetValidValue(value, "larg_tora_metro_novo");
                ReportPropertyChanged("larg_tora_metro_novo");
                Onlarg_tora_metro_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro_novo;
        partial void Onlarg_tora_metro_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onlarg_tora_metro_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_tora_metro
        {
            get
            {
                return _comp_tora_metro;
            }
            set
            {
                Oncomp_tora_metroChanging(value);
                ReportPropertyChanging("comp_tora_metro");
                // No code in this class reads comp_tora_metro to derive any other property;
                // changing it affects only its own column.
                _comp_tora_metro = StructuralObject.SetValidValue(value, "comp_tora_metro");
                ReportPropertyChanged("comp_tora_metro");
                Oncomp_tora_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro;
        partial void Oncomp_tora_metroChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_tora_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_tora_metro_novo
        {
            get
            {
                return _comp_tora_metro_novo;
            }
            set
            {
                Oncomp_tora_metro_novoChanging(value);
                ReportPropertyChanging("comp_tora_metro_novo");
                // Independent of comp_tora_metro and of comp_tora_metro_amb_novo; each of these is
                // a distinct column with its own notifications.
                _comp_tora_metro_novo = StructuralObject.SetValidValue(value, "comp_tora_metro_novo");
                ReportPropertyChanged("comp_tora_metro_novo");
                Oncomp_tora_metro_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro_novo;
        partial void Oncomp_tora_metro_novoChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_tora_metro_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> raio_tora_metro
        {
            get
            {
                return _raio_tora_metro;
            }
            set
            {
                Onraio_tora_metroChanging(value);
                ReportPropertyChanging("raio_tora_metro");
                // Accepted as given; null and zero are both valid and are stored differently,
                // since null leaves the column without a value.
                _raio_tora_metro = StructuralObject.SetValidValue(value, "raio_tora_metro");
                ReportPropertyChanged("raio_tora_metro");
                Onraio_tora_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _raio_tora_metro;
        partial void Onraio_tora_metroChanging(Nullable<global::System.Decimal> value);
        partial void Onraio_tora_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> raio_tora_metro_novo
        {
            get
            {
                return _raio_tora_metro_novo;
            }
            set
            {
                Onraio_tora_metro_novoChanging(value);
                ReportPropertyChanging("raio_tora_metro_novo");
                // Same sequence as every other scalar setter; the value is stored without any
                // check against raio_tora_metro.
                _raio_tora_metro_novo = StructuralObject.SetValidValue(value, "raio_tora_metro_novo");
                ReportPropertyChanged("raio_tora_metro_novo");
                Onraio_tora_metro_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _raio_tora_metro_novo;
        partial void Onraio_tora_metro_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onraio_tora_metro_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico
        {
            get
            {
                return _metr_cubico_geometrico;
            }
            set
            {
                Onmetr_cubico_geometricoChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico");
                // This value is only stored, never computed. Nothing here recomputes it when
                // altu_tora_metro, larg_tora_metro, comp_tora_metro or raio_tora_metro change, so
                // a caller that changes them must set it separately.
                _metr_cubico_geometrico = StructuralObject.SetValidValue(value, "metr_cubico_geometrico");
                ReportPropertyChanged("metr_cubico_geometrico");
                Onmetr_cubico_geometricoChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico;
        partial void Onmetr_cubico_geometricoChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_geometricoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_novo
        {
            get
            {
                return _metr_cubico_geometrico_novo;
            }
            set
            {
                Onmetr_cubico_geometrico_novoChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_novo");
                // Like metr_cubico_geometrico, this is a plain stored value. The class enforces no
                // relation between the two.
                _metr_cubico_geometrico_novo = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_novo");
                ReportPropertyChanged("metr_cubico_geometrico_novo");
                Onmetr_cubico_geometrico_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_novo;
        partial void Onmetr_cubico_geometrico_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_geometrico_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico
        {
            get
            {
                return _metr_cubico_aritmetico;
            }
            set
            {
                Onmetr_cubico_aritmeticoChanging(value);
                ReportPropertyChanging("metr_cubico_aritmetico");
                // Kept apart from metr_cubico_geometrico. Both may be set, one, or neither, and
                // each is saved as its own column.
                _metr_cubico_aritmetico = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico");
                ReportPropertyChanged("metr_cubico_aritmetico");
                Onmetr_cubico_aritmeticoChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico;
        partial void Onmetr_cubico_aritmeticoChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_aritmeticoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_aritmetico_novo
        {
            get
            {
                return _metr_cubico_aritmetico_novo;
            }
            set
            {
                Onmetr_cubico_aritmetico_novoChanging(value);
                ReportPropertyChanging("metr_cubico_aritmetico_novo");
                // Written without validation beyond the nullable Decimal type, so any decimal or
                // null is stored.
                _metr_cubico_aritmetico_novo = StructuralObject.SetValidValue(value, "metr_cubico_aritmetico_novo");
                ReportPropertyChanged("metr_cubico_aritmetico_novo");
                Onmetr_cubico_aritmetico_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_aritmetico_novo;
        partial void Onmetr_cubico_aritmetico_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_aritmetico_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem_tora
        {
            get
            {
                // A string that may be null; the class puts no limit on its length or contents.
                return _tipo_origem_tora;
            }
            set
            {
                Ontipo_origem_toraChanging(value);
                ReportPropertyChanging("tipo_origem_tora");
                // The true argument allows null; any non-null string, whatever its length, passes
                // through this call unchanged.
                _tipo_origem_tora = StructuralObject.SetValidValue(value, true, "tipo_origem_tora");
                ReportPropertyChanged("tipo_origem_tora");
                Ontipo_origem_toraChanged();
            }
        }
        private global::System.String _tipo_origem_tora;
        partial void Ontipo_origem_toraChanging(global::System.String value);
        partial void Ontipo_origem_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem_tora_novo
        {
            get
            {
                return _tipo_origem_tora_novo;
            }
            set
            {
                Ontipo_origem_tora_novoChanging(value);
                ReportPropertyChanging("tipo_origem_tora_novo");
                // Stored independently of tipo_origem_tora; assigning one never changes the other.
                _tipo_origem_tora_novo = StructuralObject.SetValidValue(value, true, "tipo_origem_tora_novo");
                ReportPropertyChanged("tipo_origem_tora_novo");
                Ontipo_origem_tora_novoChanged();
            }
        }
        private global::System.String _tipo_origem_tora_novo;
        partial void Ontipo_origem_tora_novoChanging(global::System.String value);
        partial void Ontipo_origem_tora_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_tora
        {
            get
            {
                // Unpaired: unlike most columns, there is no stat_tora_novo counterpart in this
                // class.
                return _stat_tora;
            }
            set
            {
                Onstat_toraChanging(value);
                ReportPropertyChanging("stat_tora");
                // Null is allowed, as for the other string columns. The class applies no list of
                // permitted values.
                _stat_tora = StructuralObject.SetValidValue(value, true, "stat_tora");
                ReportPropertyChanged("stat_tora");
                Onstat_toraChanged();
            }
        }
        private global::System.String _stat_tora;
        partial void Onstat_toraChanging(global::System.String value);
        partial void Onstat_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_mato_extracao
        {
            get
            {
                // A Nullable<Int16> column, so values run from -32768 to 32767, or null.
                return _codi_mato_extracao;
            }
            set
            {
                Oncodi_mato_extracaoChanging(value);
                ReportPropertyChanging("codi_mato_extracao");
                // Any short or null is accepted and stored, with no reference check.
                _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                ReportPropertyChanged("codi_mato_extracao");
                Oncodi_mato_extracaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao;
        partial void Oncodi_mato_extracaoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_mato_extracaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_mato_extracao_novo
        {
            get
            {
                return _codi_mato_extracao_novo;
            }
            set
            {
                Oncodi_mato_extracao_novoChanging(value);
                ReportPropertyChanging("codi_mato_extracao_novo");
                // Independent of codi_mato_extracao; each assignment reports only this property as
                // changed.
                _codi_mato_extracao_novo = StructuralObject.SetValidValue(value, "codi_mato_extracao_novo");
                ReportPropertyChanged("codi_mato_extracao_novo");
                Oncodi_mato_extracao_novoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_mato_extracao_novo;
        partial void Oncodi_mato_extracao_novoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_mato_extracao_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_lote_extracao
        {
            get
            {
                return _codi_lote_extracao;
            }
            set
            {
                Oncodi_lote_extracaoChanging(value);
                ReportPropertyChanging("codi_lote_extracao");
                // Stored as given. Nothing here checks it against codi_mato_extracao, even though
                // both are short codes.
                _codi_lote_extracao = StructuralObject.SetValidValue(value, "codi_lote_extracao");
                ReportPropertyChanged("codi_lote_extracao");
                Oncodi_lote_extracaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_lote_extracao;
        partial void Oncodi_lote_extracaoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_lote_extracaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_lote_extracao_novo
        {
            get
            {
                return _codi_lote_extracao_novo;
            }
            set
            {
                Oncodi_lote_extracao_novoChanging(value);
                ReportPropertyChanging("codi_lote_extracao_novo");
                // Same sequence and validation as codi_lote_extracao, applied to its own column.
                _codi_lote_extracao_novo = StructuralObject.SetValidValue(value, "codi_lote_extracao_novo");
                ReportPropertyChanged("codi_lote_extracao_novo");
                Oncodi_lote_extracao_novoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_lote_extracao_novo;
        partial void Oncodi_lote_extracao_novoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_lote_extracao_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cortador_tora
        {
            get
            {
                return _codi_cortador_tora;
            }
            set
            {
                Oncodi_cortador_toraChanging(value);
                ReportPropertyChanging("codi_cortador_tora");
                // Any value in the Int16 range, or null, is stored.
                _codi_cortador_tora = StructuralObject.SetValidValue(value, "codi_cortador_tora");
                ReportPropertyChanged("codi_cortador_tora");
                Oncodi_cortador_toraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cortador_tora;
        partial void Oncodi_cortador_toraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cortador_toraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cortador_tora_novo
        {
            get
            {
                return _codi_cortador_tora_novo;
            }
            set
            {
                Oncodi_cortador_tora_novoChanging(value);
                ReportPropertyChanging("codi_cortador_tora_novo");
                // Changing this does not clear or update codi_cortador_tora; the two are kept side
                // by side.
                _codi_cortador_tora_novo = StructuralObject.SetValidValue(value, "codi_cortador_tora_novo");
                ReportPropertyChanged("codi_cortador_tora_novo");
                Oncodi_cortador_tora_novoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cortador_tora_novo;
        partial void Oncodi_cortador_tora_novoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cortador_tora_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_base_tora_metro
        {
            get
            {
                // A Nullable<Decimal> like the other measurement columns; it reads back exactly as
                // assigned.
                return _altu_base_tora_metro;
            }
            set
            {
                Onaltu_base_tora_metroChanging(value);
                ReportPropertyChanging("altu_base_tora_metro");
                // No relation to altu_tora_metro is enforced; the two may hold any pair of values,
                // including a base larger than the other.
                _altu_base_tora_metro = StructuralObject.SetValidValue(value, "altu_base_tora_metro");
                ReportPropertyChanged("altu_base_tora_metro");
                Onaltu_base_tora_metroChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_base_tora_metro;
        partial void Onaltu_base_tora_metroChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_base_tora_metroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_base_tora_metro_novo
        {
            get
            {
                return _altu_base_tora_metro_novo;
            }
            set
            {
                Onaltu_base_tora_metro_novoChanging(value);
                ReportPropertyChanging("altu_base_tora_metro_novo");
                // Stored without any check against altu_base_tora_metro.
                _altu_base_tora_metro_novo = StructuralObject.SetValidValue(value, "altu_base_tora_metro_novo");
                ReportPropertyChanged("altu_base_tora_metro_novo");
                Onaltu_base_tora_metro_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_base_tora_metro_novo;
        partial void Onaltu_base_tora_metro_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_base_tora_metro_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_amb
        {
            get
            {
                return _metr_cubico_geometrico_amb;
            }
            set
            {
                Onmetr_cubico_geometrico_ambChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_amb");
                // Stored as given. Nothing here derives it from the _amb dimension properties that
                // follow, so the caller keeps them consistent.
                _metr_cubico_geometrico_amb = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb");
                ReportPropertyChanged("metr_cubico_geometrico_amb");
                Onmetr_cubico_geometrico_ambChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_amb;
        partial void Onmetr_cubico_geometrico_ambChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_geometrico_ambChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> metr_cubico_geometrico_amb_novo
        {
            get
            {
                return _metr_cubico_geometrico_amb_novo;
            }
            set
            {
                Onmetr_cubico_geometrico_amb_novoChanging(value);
                ReportPropertyChanging("metr_cubico_geometrico_amb_novo");
                // Like every non-key scalar, this reports a change even when the new value equals
                // the old one.
                _metr_cubico_geometrico_amb_novo = StructuralObject.SetValidValue(value, "metr_cubico_geometrico_amb_novo");
                ReportPropertyChanged("metr_cubico_geometrico_amb_novo");
                Onmetr_cubico_geometrico_amb_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _metr_cubico_geometrico_amb_novo;
        partial void Onmetr_cubico_geometrico_amb_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onmetr_cubico_geometrico_amb_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_tora_metro_amb
        {
            get
            {
                return _comp_tora_metro_amb;
            }
            set
            {
                Oncomp_tora_metro_ambChanging(value);
                ReportPropertyChanging("comp_tora_metro_amb");
                // Independent of comp_tora_metro; the _amb and plain columns never affect each
                // other in this class.
                _comp_tora_metro_amb = StructuralObject.SetValidValue(value, "comp_tora_metro_amb");
                ReportPropertyChanged("comp_tora_metro_amb");
                Oncomp_tora_metro_ambChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro_amb;
        partial void Oncomp_tora_metro_ambChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_tora_metro_ambChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> comp_tora_metro_amb_novo
        {
            get
            {
                return _comp_tora_metro_amb_novo;
            }
            set
            {
                Oncomp_tora_metro_amb_novoChanging(value);
                ReportPropertyChanging("comp_tora_metro_amb_novo");
                // Accepted with the same rules as the other nullable decimals: any value, or null.
                _comp_tora_metro_amb_novo = StructuralObject.SetValidValue(value, "comp_tora_metro_amb_novo");
                ReportPropertyChanged("comp_tora_metro_amb_novo");
                Oncomp_tora_metro_amb_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _comp_tora_metro_amb_novo;
        partial void Oncomp_tora_metro_amb_novoChanging(Nullable<global::System.Decimal> value);
        partial void Oncomp_tora_metro_amb_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_tora_metro_amb
        {
            get
            {
                return _altu_tora_metro_amb;
            }
            set
            {
                Onaltu_tora_metro_ambChanging(value);
                ReportPropertyChanging("altu_tora_metro_amb");
                // Stored unchanged. It is not compared with altu_tora_metro or with
                // altu_base_tora_metro.
                _altu_tora_metro_amb = StructuralObject.SetValidValue(value, "altu_tora_metro_amb");
                ReportPropertyChanged("altu_tora_metro_amb");
                Onaltu_tora_metro_ambChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro_amb;
        partial void Onaltu_tora_metro_ambChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_tora_metro_ambChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> altu_tora_metro_amb_novo
        {
            get
            {
                return _altu_tora_metro_amb_novo;
            }
            set
            {
                Onaltu_tora_metro_amb_novoChanging(value);
                ReportPropertyChanging("altu_tora_metro_amb_novo");
                // Same five-step setter sequence; a Changing hook that throws stops the assignment
                // before any report is made.
                _altu_tora_metro_amb_novo = StructuralObject.SetValidValue(value, "altu_tora_metro_amb_novo");
                ReportPropertyChanged("altu_tora_metro_amb_novo");
                Onaltu_tora_metro_amb_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _altu_tora_metro_amb_novo;
        partial void Onaltu_tora_metro_amb_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onaltu_tora_metro_amb_novoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_tora_metro_amb
        {
            get
            {
                return _larg_tora_metro_amb;
            }
            set
            {
                Onlarg_tora_metro_ambChanging(value);
                ReportPropertyChanging("larg_tora_metro_amb");
                // Stored as given, with no validation beyond the Nullable<Decimal> type.
                _larg_tora_metro_amb = StructuralObject.SetValidValue(value, "larg_tora_metro_amb");
                ReportPropertyChanged("larg_tora_metro_amb");
                Onlarg_tora_metro_ambChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro_amb;
        partial void Onlarg_tora_metro_ambChanging(Nullable<global::System.Decimal> value);
        partial void Onlarg_tora_metro_ambChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> larg_tora_metro_amb_novo
        {
            get
            {
                return _larg_tora_metro_amb_novo;
            }
            set
            {
                Onlarg_tora_metro_amb_novoChanging(value);
                ReportPropertyChanging("larg_tora_metro_amb_novo");
                // Last scalar column. Like all the others, it is serialized through its DataMember
                // attribute and tracked through the Report calls.
                _larg_tora_metro_amb_novo = StructuralObject.SetValidValue(value, "larg_tora_metro_amb_novo");
                ReportPropertyChanged("larg_tora_metro_amb_novo");
                Onlarg_tora_metro_amb_novoChanged();
            }
        }
        private Nullable<global::System.Decimal> _larg_tora_metro_amb_novo;
        partial void Onlarg_tora_metro_amb_novoChanging(Nullable<global::System.Decimal> value);
        partial void Onlarg_tora_metro_amb_novoChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_cadastro_torasawer_alteracao_tora", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                // Each read looks up the EntityReference by the association name and the target
                // role name, then returns its Value. The result is null when no related entity is
                // present on the reference. The two strings must match the model's association and
                // role exactly, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_alteracao_tora", "dalvatec_cadastro_tora").Value;
            }
            // Assigning an entity through Value relates it, replacing any earlier one; assigning
            // null removes the relationship. The change goes through the relationship manager, not
            // through codi_tora.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_alteracao_tora", "dalvatec_cadastro_tora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                // Returns the EntityReference itself instead of the related entity, so callers can
                // work with the reference object, for example to load the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_alteracao_tora", "dalvatec_cadastro_tora");
            }
            // The serializer writes this property because of its DataMember attribute. The setter
            // is the route by which a deserialized reference is attached to this entity.
            set
            {
                // A null assignment is ignored, so the existing reference stays in place. Only a
                // non-null reference is handed to InitializeRelatedReference and bound to this
                // entity's relationship manager under the same association and role names that the
                // getter uses.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_cadastro_torasawer_alteracao_tora", "dalvatec_cadastro_tora", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_usuariosawer_alteracao_tora", "sistema_usuario")]
        public sistema_usuario sistema_usuario
        {
            // Same pattern as dalvatec_cadastro_tora, but on the
            // sistema_usuariosawer_alteracao_tora association. It is skipped by XML and SOAP
            // serialization and included by DataContract serialization.
            get
            {
                // Returns the related sistema_usuario, or null when none is present. This is
                // unrelated to the stored codi_usuario number, which this class never reads or
                // writes here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosawer_alteracao_tora", "sistema_usuario").Value;
            }
            // Replaces or clears the related sistema_usuario through the relationship manager. No
            // scalar property changes as a result in this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosawer_alteracao_tora", "sistema_usuario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_usuario> sistema_usuarioReference
        {
            get
            {
                // Gives callers the EntityReference object, not the entity. The Browsable(false)
                // attribute above keeps it out of property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosawer_alteracao_tora", "sistema_usuario");
            }
            // Used mainly when a serialized graph is read back, so the incoming reference is
            // joined to this entity's relationships.
            set
            {
                // As with dalvatec_cadastro_toraReference, a null value leaves the current
                // reference untouched instead of clearing it.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosawer_alteracao_tora", "sistema_usuario", value);
                }
            }
        }

        #endregion
    }
}
