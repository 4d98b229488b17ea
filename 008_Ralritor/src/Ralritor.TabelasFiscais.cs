/*
 * Defines Entity Framework entity classes for the RalritorModelo conceptual model. Each class
 * derives from EntityObject, is bound by EdmEntityTypeAttribute to the entity type of the same
 * name, and exposes scalar properties backed by private fields. Every setter runs the same
 * pipeline: a partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, the
 * field write, ReportPropertyChanged and a partial Changed hook, so an ObjectContext tracking the
 * instance sees each edit. A static Create method per class fills the key and any non-nullable
 * members of a new, unattached instance. Only the key setters skip work when the value is
 * unchanged.
 */
namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_ajuste_icms")]
    public partial class fiscal_ajuste_icms : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_ajuste_icms object.
        /// </summary>
        /// <param name="codi_ajuste_icms">Initial value of the codi_ajuste_icms property.</param>
        /// <param name="valo_ajuste_total">Initial value of the valo_ajuste_total property.</param>
        /// <param name="valo_utilizado_antes">Initial value of the valo_utilizado_antes property.</param>
        /// <param name="valo_utilizado_periodo">Initial value of the valo_utilizado_periodo property.</param>
        /// <param name="valo_saldo_disponivel">Initial value of the valo_saldo_disponivel property.</param>
        public static fiscal_ajuste_icms Createfiscal_ajuste_icms(global::System.Int32 codi_ajuste_icms, global::System.Decimal valo_ajuste_total, global::System.Decimal valo_utilizado_antes, global::System.Decimal valo_utilizado_periodo, global::System.Decimal valo_saldo_disponivel)
        {
            // Builds a fiscal_ajuste_icms from its Int32 key and the four Decimal members marked
            // IsNullable=false. Every nullable member is left at null. Nothing here attaches the
            // object to a context, so a caller must add it to an ObjectContext before it can be
            // saved.
            fiscal_ajuste_icms fiscal_ajuste_icms = new fiscal_ajuste_icms();
            // The key is assigned through the property setter, not the field. A new object's
            // _codi_ajuste_icms is 0, so passing 0 makes the equality guard skip the hooks and
            // notifications entirely. Passing 42 runs OncodigoChanging(42), both report calls and
            // OncodigoChanged.
            fiscal_ajuste_icms.codi_ajuste_icms = codi_ajuste_icms;
            // The Decimal setters have no equality guard. Passing 0m, which is already the field's
            // default, still fires Onvalo_ajuste_totalChanging and the changing and changed
            // reports.
            fiscal_ajuste_icms.valo_ajuste_total = valo_ajuste_total;
            fiscal_ajuste_icms.valo_utilizado_antes = valo_utilizado_antes;
            fiscal_ajuste_icms.valo_utilizado_periodo = valo_utilizado_periodo;
            // Each of the four amounts is stored exactly as passed. No member of this class
            // computes one of them from the others, and none of them is range-checked, so negative
            // amounts are kept too.
            fiscal_ajuste_icms.valo_saldo_disponivel = valo_saldo_disponivel;
            // The instance goes back detached. Its change notifications reach no state manager
            // until it is attached, though PropertyChanged subscribers still receive them.
            return fiscal_ajuste_icms;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_icms
        {
            get
            {
                // The getter returns the backing field directly, with no context lookup, so a read
                // behaves the same on attached and detached instances.
                return _codi_ajuste_icms;
            }
            set
            {
                // Key setters compare before doing anything. Once an entity is tracked with a
                // permanent EntityKey, Entity Framework rejects a change reported on a key member.
                // This guard lets code reassign the current key value without reaching that check.
                if (_codi_ajuste_icms != value)
                {
                    // These hook names don't follow the property name. A partial implementation in
                    // another part of the class must be declared as OncodigoChanging with an Int32
                    // parameter to match this declaration.
                    OncodigoChanging(value);
                    // ReportPropertyChanging has to come before the field write. It lets the
                    // change tracker and PropertyChanging subscribers see the old value, and it is
                    // where a key change on a tracked entity is refused. If it throws, the field
                    // keeps its old value.
                    ReportPropertyChanging("codi_ajuste_icms");
                    // For a non-nullable Int32, SetValidValue has nothing to reject and returns
                    // the value unchanged. The call keeps this setter the same shape as the
                    // nullable and string setters.
                    _codi_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ajuste_icms");
                    // ReportPropertyChanged comes after the write, so the state manager records
                    // the new value. The string must equal the property name, because Entity
                    // Framework looks the member up by that name.
                    ReportPropertyChanged("codi_ajuste_icms");
                    // The Changed hook runs last, after the value is stored and reported. An
                    // implementation that reads codi_ajuste_icms here sees the new key.
                    OncodigoChanged();
                }
            }
        }
        /// <summary>
        /// In a new instance this field is 0. That is why a factory call with key 0 counts as no
        /// change and raises nothing.
        /// </summary>
        private global::System.Int32 _codi_ajuste_icms;
        /// <summary>
        /// If no other part of this partial class implements a partial hook, C# drops the call,
        /// including evaluation of its argument. The setter then pays nothing for it.
        /// </summary>
        partial void OncodigoChanging(global::System.Int32 value);
        partial void OncodigoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this one has no equality check. Assigning the current
                // value, even null over null, still runs both hooks and both report calls.
                OncodigoempresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Nullable<Int16> accepts null or any whole number from -32768 to 32767.
                // SetValidValue passes the value through as is.
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                OncodigoempresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// These hooks are named Oncodigoempresa…, while fiscal_beneficio_icms uses Oncodi_empresa…
        /// for its own codi_empresa. Hook code written for one class therefore does not match the
        /// other by name.
        /// </summary>
        partial void OncodigoempresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodigoempresaChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_ajuste_icms
        {
            get
            {
                return _tipo_ajuste_icms;
            }
            set
            {
                // The hooks for tipo_ajuste_icms are named OntipoChanging and OntipoChanged, not
                // after the property. Implementations must use these exact names.
                OntipoChanging(value);
                ReportPropertyChanging("tipo_ajuste_icms");
                // The true argument tells SetValidValue that null is allowed, matching
                // IsNullable=true in the attribute. With false, a null would raise a
                // ConstraintException before the field changed. Length and content are not
                // checked, so an empty string is stored as given.
                _tipo_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_ajuste_icms");
                ReportPropertyChanged("tipo_ajuste_icms");
                OntipoChanged();
            }
        }
        private global::System.String _tipo_ajuste_icms;
        partial void OntipoChanging(global::System.String value);
        partial void OntipoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String peri_apuracao
        {
            get
            {
                return _peri_apuracao;
            }
            set
            {
                Onperi_apuracaoChanging(value);
                ReportPropertyChanging("peri_apuracao");
                // peri_apuracao is a plain string with no format check. Whatever text a caller
                // supplies, in whatever layout, is kept unchanged.
                _peri_apuracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "peri_apuracao");
                ReportPropertyChanged("peri_apuracao");
                Onperi_apuracaoChanged();
            }
        }
        private global::System.String _peri_apuracao;
        partial void Onperi_apuracaoChanging(global::System.String value);
        partial void Onperi_apuracaoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_utilizacao
        {
            get
            {
                return _data_utilizacao;
            }
            set
            {
                Ondata_utilizacaoChanging(value);
                ReportPropertyChanging("data_utilizacao");
                // A Nullable<DateTime> passes through SetValidValue unchanged, including its Kind.
                // Assigning null clears the stored value.
                _data_utilizacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_utilizacao");
                ReportPropertyChanged("data_utilizacao");
                Ondata_utilizacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_utilizacao;
        partial void Ondata_utilizacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_utilizacaoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_ajuste_total
        {
            get
            {
                return _valo_ajuste_total;
            }
            set
            {
                // The Changing hook runs before anything is reported. A partial
                // Onvalo_ajuste_totalChanging can inspect the value or throw, and a throw leaves
                // both the field and the change tracker untouched.
                Onvalo_ajuste_totalChanging(value);
                ReportPropertyChanging("valo_ajuste_total");
                // The type is a non-nullable Decimal and there is no range check here, so negative
                // amounts such as -5m are stored as given.
                _valo_ajuste_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_ajuste_total");
                ReportPropertyChanged("valo_ajuste_total");
                Onvalo_ajuste_totalChanged();
            }
        }
        private global::System.Decimal _valo_ajuste_total;
        partial void Onvalo_ajuste_totalChanging(global::System.Decimal value);
        partial void Onvalo_ajuste_totalChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_antes
        {
            get
            {
                return _valo_utilizado_antes;
            }
            set
            {
                Onvalo_utilizado_antesChanging(value);
                ReportPropertyChanging("valo_utilizado_antes");
                // valo_utilizado_antes is stored on its own. Assigning it does not change
                // valo_ajuste_total, valo_utilizado_periodo or valo_saldo_disponivel.
                _valo_utilizado_antes = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_utilizado_antes");
                ReportPropertyChanged("valo_utilizado_antes");
                Onvalo_utilizado_antesChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_antes;
        partial void Onvalo_utilizado_antesChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_antesChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_utilizado_periodo
        {
            get
            {
                return _valo_utilizado_periodo;
            }
            set
            {
                Onvalo_utilizado_periodoChanging(value);
                ReportPropertyChanging("valo_utilizado_periodo");
                // Every assignment, even one that repeats the current amount, produces a
                // ReportPropertyChanging and ReportPropertyChanged pair for
                // valo_utilizado_periodo.
                _valo_utilizado_periodo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_utilizado_periodo");
                ReportPropertyChanged("valo_utilizado_periodo");
                Onvalo_utilizado_periodoChanged();
            }
        }
        private global::System.Decimal _valo_utilizado_periodo;
        partial void Onvalo_utilizado_periodoChanging(global::System.Decimal value);
        partial void Onvalo_utilizado_periodoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo_disponivel
        {
            get
            {
                return _valo_saldo_disponivel;
            }
            set
            {
                Onvalo_saldo_disponivelChanging(value);
                ReportPropertyChanging("valo_saldo_disponivel");
                // valo_saldo_disponivel follows the same unguarded pattern. Until set, a new
                // instance holds 0m, or whatever value the factory was given.
                _valo_saldo_disponivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo_disponivel");
                ReportPropertyChanged("valo_saldo_disponivel");
                Onvalo_saldo_disponivelChanged();
            }
        }
        /// <summary>
        /// This is the Decimal backing field. It defaults to 0m, and its attribute marks the member
        /// as not nullable in the model.
        /// </summary>
        private global::System.Decimal _valo_saldo_disponivel;
        partial void Onvalo_saldo_disponivelChanging(global::System.Decimal value);
        partial void Onvalo_saldo_disponivelChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hist_lancamento
        {
            get
            {
                return _hist_lancamento;
            }
            set
            {
                Onhist_lancamentoChanging(value);
                ReportPropertyChanging("hist_lancamento");
                // hist_lancamento accepts null, empty or any other string, unchecked, through the
                // true flag passed to SetValidValue.
                _hist_lancamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hist_lancamento");
                ReportPropertyChanged("hist_lancamento");
                Onhist_lancamentoChanged();
            }
        }
        private global::System.String _hist_lancamento;
        partial void Onhist_lancamentoChanging(global::System.String value);
        partial void Onhist_lancamentoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ajuste_icms
        {
            get
            {
                return _nume_ajuste_icms;
            }
            set
            {
                Onnume_ajuste_icmsChanging(value);
                ReportPropertyChanging("nume_ajuste_icms");
                // nume_ajuste_icms is a String, so numeric-looking text such as "007" keeps its
                // leading zeros. Comparisons on it are textual, which puts "10" before "9".
                _nume_ajuste_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ajuste_icms");
                ReportPropertyChanged("nume_ajuste_icms");
                Onnume_ajuste_icmsChanged();
            }
        }
        private global::System.String _nume_ajuste_icms;
        partial void Onnume_ajuste_icmsChanging(global::System.String value);
        partial void Onnume_ajuste_icmsChanged();
    }
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_aliquota_icms_interestadual")]
    public partial class fiscal_aliquota_icms_interestadual : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_aliquota_icms_interestadual object.
        /// </summary>
        /// <param name="codi_aliquota_icms_interestadual">Initial value of the codi_aliquota_icms_interestadual property.</param>
        public static fiscal_aliquota_icms_interestadual Createfiscal_aliquota_icms_interestadual(global::System.Int16 codi_aliquota_icms_interestadual)
        {
            // Builds a fiscal_aliquota_icms_interestadual from its Int16 key only. nome_uf_origem,
            // nome_uf_destino and perc_aliquota start as null.
            fiscal_aliquota_icms_interestadual fiscal_aliquota_icms_interestadual = new fiscal_aliquota_icms_interestadual();
            // The key goes through the guarded setter. A key of 0 leaves the default in place
            // without running any hook. The Int16 parameter limits callers to -32768 through
            // 32767.
            fiscal_aliquota_icms_interestadual.codi_aliquota_icms_interestadual = codi_aliquota_icms_interestadual;
            // The new object is returned detached, just as from the other factories here.
            return fiscal_aliquota_icms_interestadual;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_aliquota_icms_interestadual
        {
            get
            {
                return _codi_aliquota_icms_interestadual;
            }
            set
            {
                // Same key guard as above. Reassigning the current Int16 key is a no-op and raises
                // no notification.
                if (_codi_aliquota_icms_interestadual != value)
                {
                    Oncodi_aliquota_icms_interestadualChanging(value);
                    ReportPropertyChanging("codi_aliquota_icms_interestadual");
                    // SetValidValue on a non-nullable Int16 only passes the value through.
                    _codi_aliquota_icms_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_aliquota_icms_interestadual");
                    ReportPropertyChanged("codi_aliquota_icms_interestadual");
                    Oncodi_aliquota_icms_interestadualChanged();
                }
            }
        }
        private global::System.Int16 _codi_aliquota_icms_interestadual;
        partial void Oncodi_aliquota_icms_interestadualChanging(global::System.Int16 value);
        partial void Oncodi_aliquota_icms_interestadualChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_uf_origem
        {
            get
            {
                return _nome_uf_origem;
            }
            set
            {
                Onnome_uf_origemChanging(value);
                ReportPropertyChanging("nome_uf_origem");
                // nome_uf_origem accepts any string or null. Nothing relates it to
                // nome_uf_destino, so the two may hold the same text or one may stay null.
                _nome_uf_origem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_uf_origem");
                ReportPropertyChanged("nome_uf_origem");
                Onnome_uf_origemChanged();
            }
        }
        private global::System.String _nome_uf_origem;
        partial void Onnome_uf_origemChanging(global::System.String value);
        partial void Onnome_uf_origemChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_uf_destino
        {
            get
            {
                return _nome_uf_destino;
            }
            set
            {
                Onnome_uf_destinoChanging(value);
                ReportPropertyChanging("nome_uf_destino");
                // nome_uf_destino is set independently of the origin, with the same unguarded
                // notification sequence.
                _nome_uf_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_uf_destino");
                ReportPropertyChanged("nome_uf_destino");
                Onnome_uf_destinoChanged();
            }
        }
        private global::System.String _nome_uf_destino;
        partial void Onnome_uf_destinoChanging(global::System.String value);
        partial void Onnome_uf_destinoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> perc_aliquota
        {
            get
            {
                return _perc_aliquota;
            }
            set
            {
                Onperc_aliquotaChanging(value);
                ReportPropertyChanging("perc_aliquota");
                // perc_aliquota is Nullable<Int16>, so only whole numbers fit. A rate of 12 can be
                // stored but 12.5 cannot, and a caller converting from a decimal must round or
                // truncate first.
                _perc_aliquota = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliquota");
                ReportPropertyChanged("perc_aliquota");
                Onperc_aliquotaChanged();
            }
        }
        /// <summary>
        /// Backing field for perc_aliquota. It is null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _perc_aliquota;
        partial void Onperc_aliquotaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onperc_aliquotaChanged();
    }
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_beneficio_icms")]
    public partial class fiscal_beneficio_icms : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_beneficio_icms object.
        /// </summary>
        /// <param name="codi_beneficio_icms">Initial value of the codi_beneficio_icms property.</param>
        public static fiscal_beneficio_icms Createfiscal_beneficio_icms(global::System.Int16 codi_beneficio_icms)
        {
            // Builds a fiscal_beneficio_icms from its Int16 key alone. Every other member,
            // including both dates, starts as null.
            fiscal_beneficio_icms fiscal_beneficio_icms = new fiscal_beneficio_icms();
            // The key is assigned through its guarded setter. A key of 0 therefore raises nothing,
            // and any other value runs the Oncodi_beneficio_icms hooks.
            fiscal_beneficio_icms.codi_beneficio_icms = codi_beneficio_icms;
            return fiscal_beneficio_icms;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_beneficio_icms
        {
            get
            {
                return _codi_beneficio_icms;
            }
            set
            {
                // The equality check keeps a reassigned, unchanged key from being reported, which
                // matters once the entity is tracked.
                if (_codi_beneficio_icms != value)
                {
                    Oncodi_beneficio_icmsChanging(value);
                    ReportPropertyChanging("codi_beneficio_icms");
                    _codi_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_beneficio_icms");
                    ReportPropertyChanged("codi_beneficio_icms");
                    Oncodi_beneficio_icmsChanged();
                }
            }
        }
        private global::System.Int16 _codi_beneficio_icms;
        partial void Oncodi_beneficio_icmsChanging(global::System.Int16 value);
        partial void Oncodi_beneficio_icmsChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // This codi_empresa uses Oncodi_empresaChanging and Oncodi_empresaChanged, unlike
                // the same-named property on fiscal_ajuste_icms.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // The nullable Int16 passes through unchanged. The value is a plain scalar, and no
                // related entity is loaded or checked when it changes.
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_operacao
        {
            get
            {
                return _tipo_operacao;
            }
            set
            {
                Ontipo_operacaoChanging(value);
                ReportPropertyChanging("tipo_operacao");
                // tipo_operacao is free text with null allowed. The setter applies no list of
                // permitted values.
                _tipo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_operacao");
                ReportPropertyChanged("tipo_operacao");
                Ontipo_operacaoChanged();
            }
        }
        private global::System.String _tipo_operacao;
        partial void Ontipo_operacaoChanging(global::System.String value);
        partial void Ontipo_operacaoChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_beneficio_icms
        {
            get
            {
                return _nume_beneficio_icms;
            }
            set
            {
                Onnume_beneficio_icmsChanging(value);
                ReportPropertyChanging("nume_beneficio_icms");
                // nume_beneficio_icms is kept as text, so leading zeros and punctuation survive
                // exactly as entered.
                _nume_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_beneficio_icms");
                ReportPropertyChanged("nume_beneficio_icms");
                Onnume_beneficio_icmsChanged();
            }
        }
        private global::System.String _nume_beneficio_icms;
        partial void Onnume_beneficio_icmsChanging(global::System.String value);
        partial void Onnume_beneficio_icmsChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_beneficio_icms
        {
            get
            {
                return _desc_beneficio_icms;
            }
            set
            {
                Ondesc_beneficio_icmsChanging(value);
                ReportPropertyChanging("desc_beneficio_icms");
                // desc_beneficio_icms accepts a string of any length here. Any limit would come
                // only from the store when the entity is saved.
                _desc_beneficio_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_beneficio_icms");
                ReportPropertyChanged("desc_beneficio_icms");
                Ondesc_beneficio_icmsChanged();
            }
        }
        private global::System.String _desc_beneficio_icms;
        partial void Ondesc_beneficio_icmsChanging(global::System.String value);
        partial void Ondesc_beneficio_icmsChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> inic_vigencia
        {
            get
            {
                return _inic_vigencia;
            }
            set
            {
                Oninic_vigenciaChanging(value);
                ReportPropertyChanging("inic_vigencia");
                // inic_vigencia and fina_vigencia are set independently. No check keeps the start
                // on or before the end, so a fina_vigencia earlier than inic_vigencia is accepted.
                _inic_vigencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "inic_vigencia");
                ReportPropertyChanged("inic_vigencia");
                Oninic_vigenciaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _inic_vigencia;
        partial void Oninic_vigenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Oninic_vigenciaChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> fina_vigencia
        {
            get
            {
                return _fina_vigencia;
            }
            set
            {
                Onfina_vigenciaChanging(value);
                ReportPropertyChanging("fina_vigencia");
                // fina_vigencia may be null while inic_vigencia holds a value, or the reverse.
                // Each setter sees only its own value.
                _fina_vigencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "fina_vigencia");
                ReportPropertyChanged("fina_vigencia");
                Onfina_vigenciaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _fina_vigencia;
        partial void Onfina_vigenciaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onfina_vigenciaChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                Onnume_ncmChanging(value);
                ReportPropertyChanging("nume_ncm");
                // nume_ncm is a string. This class declares no relationship through it, so linking
                // to rows with the same text elsewhere needs an explicit query.
                _nume_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ncm");
                ReportPropertyChanged("nume_ncm");
                Onnume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void Onnume_ncmChanging(global::System.String value);
        partial void Onnume_ncmChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                Oncodi_combinacao_tributariaChanging(value);
                ReportPropertyChanging("codi_combinacao_tributaria");
                // codi_combinacao_tributaria is a nullable Int16 scalar, not a navigation
                // property. Setting it neither loads nor validates any other entity.
                _codi_combinacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
                Oncodi_combinacao_tributariaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_combinacao_tributaria;
        partial void Oncodi_combinacao_tributariaChanging(global::System.Nullable<global::System.Int16> value);
        /// <summary>
        /// Last pair of hooks for fiscal_beneficio_icms. They are implemented only if another part
        /// of the partial class supplies them.
        /// </summary>
        partial void Oncodi_combinacao_tributariaChanged();
    }
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cest")]
    public partial class fiscal_cest : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_cest object.
        /// </summary>
        /// <param name="codi_cest">Initial value of the codi_cest property.</param>
        public static fiscal_cest Createfiscal_cest(global::System.Int16 codi_cest)
        {
            // Builds a fiscal_cest with only its Int16 key set. item_cest, nume_cest, nume_ncm and
            // desc_cest stay null.
            fiscal_cest fiscal_cest = new fiscal_cest();
            // Passing 0 here leaves the field untouched and raises nothing, because of the key
            // guard. Any other value runs the full notification sequence.
            fiscal_cest.codi_cest = codi_cest;
            return fiscal_cest;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cest
        {
            get
            {
                return _codi_cest;
            }
            set
            {
                // This is the key guard for codi_cest. It lets code reassign the current key value
                // on a tracked instance without reporting a change to a key member.
                if (_codi_cest != value)
                {
                    Oncodi_cestChanging(value);
                    ReportPropertyChanging("codi_cest");
                    _codi_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cest");
                    ReportPropertyChanged("codi_cest");
                    Oncodi_cestChanged();
                }
            }
        }
        private global::System.Int16 _codi_cest;
        partial void Oncodi_cestChanging(global::System.Int16 value);
        partial void Oncodi_cestChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String item_cest
        {
            get
            {
                return _item_cest;
            }
            set
            {
                Onitem_cestChanging(value);
                ReportPropertyChanging("item_cest");
                // item_cest is stored as text, null allowed, with no format or length check in the
                // setter.
                _item_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "item_cest");
                ReportPropertyChanged("item_cest");
                Onitem_cestChanged();
            }
        }
        private global::System.String _item_cest;
        partial void Onitem_cestChanging(global::System.String value);
        partial void Onitem_cestChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cest
        {
            get
            {
                return _nume_cest;
            }
            set
            {
                Onnume_cestChanging(value);
                ReportPropertyChanging("nume_cest");
                // nume_cest is a string, so a value like "0100100" keeps its leading zero. Sorting
                // and comparing on it are textual.
                _nume_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cest");
                ReportPropertyChanged("nume_cest");
                Onnume_cestChanged();
            }
        }
        private global::System.String _nume_cest;
        partial void Onnume_cestChanging(global::System.String value);
        partial void Onnume_cestChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                Onnume_ncmChanging(value);
                ReportPropertyChanging("nume_ncm");
                // This nume_ncm is separate from the one on fiscal_beneficio_icms. No association
                // is declared between the two classes, so any match must be made on the text.
                _nume_ncm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ncm");
                ReportPropertyChanged("nume_ncm");
                Onnume_ncmChanged();
            }
        }
        private global::System.String _nume_ncm;
        partial void Onnume_ncmChanging(global::System.String value);
        partial void Onnume_ncmChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cest
        {
            get
            {
                return _desc_cest;
            }
            set
            {
                Ondesc_cestChanging(value);
                ReportPropertyChanging("desc_cest");
                // desc_cest uses the same sequence as every other string setter: Changing hook,
                // report, SetValidValue with nulls allowed, report, Changed hook.
                _desc_cest = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cest");
                ReportPropertyChanged("desc_cest");
                Ondesc_cestChanged();
            }
        }
        private global::System.String _desc_cest;
        partial void Ondesc_cestChanging(global::System.String value);
        partial void Ondesc_cestChanged();
    }
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cfop")]
    public partial class fiscal_cfop : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_cfop object.
        /// </summary>
        /// <param name="codi_cfop">Initial value of the codi_cfop property.</param>
        public static fiscal_cfop Createfiscal_cfop(global::System.Int16 codi_cfop)
        {
            // Builds a fiscal_cfop from its Int16 key. All descriptive members start as null.
            fiscal_cfop fiscal_cfop = new fiscal_cfop();
            // The key goes through the guarded setter. A key of 0 matches the field's default and
            // raises nothing.
            fiscal_cfop.codi_cfop = codi_cfop;
            return fiscal_cfop;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                // Guard on the Int16 key codi_cfop. Reassigning the current key value is a no-op.
                if (_codi_cfop != value)
                {
                    Oncodi_cfopChanging(value);
                    ReportPropertyChanging("codi_cfop");
                    _codi_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop");
                    ReportPropertyChanged("codi_cfop");
                    Oncodi_cfopChanged();
                }
            }
        }
        private global::System.Int16 _codi_cfop;
        partial void Oncodi_cfopChanging(global::System.Int16 value);
        partial void Oncodi_cfopChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_entrada_saida
        {
            get
            {
                return _tipo_entrada_saida;
            }
            set
            {
                Ontipo_entrada_saidaChanging(value);
                ReportPropertyChanging("tipo_entrada_saida");
                // tipo_entrada_saida is unconstrained text. The setter accepts any string or null
                // and applies no list of permitted values.
                _tipo_entrada_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_entrada_saida");
                ReportPropertyChanged("tipo_entrada_saida");
                Ontipo_entrada_saidaChanged();
            }
        }
        private global::System.String _tipo_entrada_saida;
        partial void Ontipo_entrada_saidaChanging(global::System.String value);
        partial void Ontipo_entrada_saidaChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cfop_estadual
        {
            get
            {
                return _cfop_estadual;
            }
            set
            {
                Oncfop_estadualChanging(value);
                ReportPropertyChanging("cfop_estadual");
                // cfop_estadual, cfop_interestadual and cfop_internacional are three independent
                // strings. Setting one never fills or clears the others.
                _cfop_estadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cfop_estadual");
                ReportPropertyChanged("cfop_estadual");
                Oncfop_estadualChanged();
            }
        }
        private global::System.String _cfop_estadual;
        partial void Oncfop_estadualChanging(global::System.String value);
        partial void Oncfop_estadualChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cfop_interestadual
        {
            get
            {
                return _cfop_interestadual;
            }
            set
            {
                Oncfop_interestadualChanging(value);
                ReportPropertyChanging("cfop_interestadual");
                // cfop_interestadual is stored as text, so leading zeros and separators are kept
                // as entered.
                _cfop_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cfop_interestadual");
                ReportPropertyChanged("cfop_interestadual");
                Oncfop_interestadualChanged();
            }
        }
        private global::System.String _cfop_interestadual;
        partial void Oncfop_interestadualChanging(global::System.String value);
        partial void Oncfop_interestadualChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String cfop_internacional
        {
            get
            {
                return _cfop_internacional;
            }
            set
            {
                Oncfop_internacionalChanging(value);
                ReportPropertyChanging("cfop_internacional");
                // cfop_internacional follows the same unguarded setter, so repeating its current
                // value still raises both notifications.
                _cfop_internacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "cfop_internacional");
                ReportPropertyChanged("cfop_internacional");
                Oncfop_internacionalChanged();
            }
        }
        private global::System.String _cfop_internacional;
        partial void Oncfop_internacionalChanging(global::System.String value);
        partial void Oncfop_internacionalChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cfop
        {
            get
            {
                return _desc_cfop;
            }
            set
            {
                Ondesc_cfopChanging(value);
                ReportPropertyChanging("desc_cfop");
                // desc_cfop accepts null or any string. Length limits, if any, apply only when the
                // store receives the value.
                _desc_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cfop");
                ReportPropertyChanged("desc_cfop");
                Ondesc_cfopChanged();
            }
        }
        private global::System.String _desc_cfop;
        partial void Ondesc_cfopChanging(global::System.String value);
        partial void Ondesc_cfopChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String info_cfop
        {
            get
            {
                return _info_cfop;
            }
            set
            {
                Oninfo_cfopChanging(value);
                ReportPropertyChanging("info_cfop");
                // info_cfop is another free-text member, stored exactly as given.
                _info_cfop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "info_cfop");
                ReportPropertyChanged("info_cfop");
                Oninfo_cfopChanged();
            }
        }
        private global::System.String _info_cfop;
        partial void Oninfo_cfopChanging(global::System.String value);
        partial void Oninfo_cfopChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String natu_operacao
        {
            get
            {
                return _natu_operacao;
            }
            set
            {
                Onnatu_operacaoChanging(value);
                ReportPropertyChanging("natu_operacao");
                // natu_operacao is stored as text with nulls allowed, and this class does not
                // check it against any other member.
                _natu_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "natu_operacao");
                ReportPropertyChanged("natu_operacao");
                Onnatu_operacaoChanged();
            }
        }
        private global::System.String _natu_operacao;
        partial void Onnatu_operacaoChanging(global::System.String value);
        partial void Onnatu_operacaoChanged();
    }
    
    /// <summary>
    /// No Metadoc comments were found for this Entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cnae")]
    public partial class fiscal_cnae : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_cnae object.
        /// </summary>
        /// <param name="codi_cnae">Initial value of the codi_cnae property.</param>
        public static fiscal_cnae Createfiscal_cnae(global::System.Int16 codi_cnae)
        {
            // Builds a fiscal_cnae with only its Int16 key. nume_cnae and desc_cnae remain null
            // until assigned.
            fiscal_cnae fiscal_cnae = new fiscal_cnae();
            // Assigning through the guarded setter means a key of 0 raises no notification, while
            // any other key runs the Oncodi_cnae hooks.
            fiscal_cnae.codi_cnae = codi_cnae;
            return fiscal_cnae;
        }
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cnae
        {
            get
            {
                return _codi_cnae;
            }
            set
            {
                // The key guard for codi_cnae skips the hooks and both reports when the new key
                // equals the stored one.
                if (_codi_cnae != value)
                {
                    Oncodi_cnaeChanging(value);
                    ReportPropertyChanging("codi_cnae");
                    _codi_cnae = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cnae");
                    ReportPropertyChanged("codi_cnae");
                    Oncodi_cnaeChanged();
                }
            }
        }
        private global::System.Int16 _codi_cnae;
        partial void Oncodi_cnaeChanging(global::System.Int16 value);
        partial void Oncodi_cnaeChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnae
        {
            get
            {
                return _nume_cnae;
            }
            set
            {
                Onnume_cnaeChanging(value);
                ReportPropertyChanging("nume_cnae");
                // nume_cnae is text, so punctuation such as dashes or slashes and any leading
                // zeros are kept exactly as entered.
                _nume_cnae = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnae");
                ReportPropertyChanged("nume_cnae");
                Onnume_cnaeChanged();
            }
        }
        private global::System.String _nume_cnae;
        partial void Onnume_cnaeChanging(global::System.String value);
        partial void Onnume_cnaeChanged();
        /// <summary>
        /// No Metadoc comments were found for this property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cnae
        {
            get
            {
                return _desc_cnae;
            }
            set
            {
                Ondesc_cnaeChanging(value);
                ReportPropertyChanging("desc_cnae");
                // desc_cnae accepts any string or null through SetValidValue with nulls allowed,
                // and each assignment is reported even when the text is unchanged.
                _desc_cnae = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cnae");
                ReportPropertyChanged("desc_cnae");
                Ondesc_cnaeChanged();
            }
        }
        private global::System.String _desc_cnae;
        partial void Ondesc_cnaeChanging(global::System.String value);
        /// <summary>
        /// Final Changed hook for fiscal_cnae. It runs after the new desc_cnae is stored and
        /// reported.
        /// </summary>
        partial void Ondesc_cnaeChanged();
    }

    #endregion

}
