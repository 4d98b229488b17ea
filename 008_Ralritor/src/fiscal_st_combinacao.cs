#pragma warning disable 1591

namespace Ralritor
{
    /// <summary>
    /// Stored tax rule combination, mapped to the RalritorModelo entity fiscal_st_combinacao and keyed
    /// by codi_st_combinacao. DataContract with IsReference=true keeps object identity when
    /// serialized, so an entity reached through several navigation properties is written once and
    /// referenced after that. This also lets cycles between related entities serialize without
    /// looping.
    /// </summary>
    [global::System.Serializable]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_st_combinacao")]
    public class fiscal_st_combinacao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_st_combinacao object.
        /// </summary>
        /// <param name="codi_st_combinacao">Initial value of the codi_st_combinacao property.</param>
        /// <param name="perc_aliq_pis_entrada">Initial value of the perc_aliq_pis_entrada property.</param>
        /// <param name="perc_aliq_cofins_entrada">Initial value of the perc_aliq_cofins_entrada property.</param>
        /// <param name="perc_aliq_pis_saida">Initial value of the perc_aliq_pis_saida property.</param>
        /// <param name="perc_aliq_cofins_saida">Initial value of the perc_aliq_cofins_saida property.</param>
        /// <param name="perc_aliq_icms_credito_sn">Initial value of the perc_aliq_icms_credito_sn property.</param>
        public static fiscal_st_combinacao Createfiscal_st_combinacao(global::System.Int16 codi_st_combinacao, global::System.Decimal perc_aliq_pis_entrada, global::System.Decimal perc_aliq_cofins_entrada, global::System.Decimal perc_aliq_pis_saida, global::System.Decimal perc_aliq_cofins_saida, global::System.Decimal perc_aliq_icms_credito_sn)
        {
            // The instance is made with new rather than through an ObjectContext, so it comes back
            // detached. It takes part in change tracking only after a caller adds or attaches it
            // to a context.
            fiscal_st_combinacao fiscal_st_combinacao = new fiscal_st_combinacao();
            // Values go through the property setters, not the backing fields, so each one is
            // validated and reported. The key setter compares first. A key of 0 equals the field's
            // default, so Createfiscal_st_combinacao(0, ...) raises no notification for the key,
            // while a key of 5 raises both Changing and Changed.
            fiscal_st_combinacao.codi_st_combinacao = codi_st_combinacao;
            // The five decimal arguments are exactly the scalar properties marked
            // IsNullable=false, apart from the key. Every nullable property stays null after this
            // method returns, so the new object carries only the key and these five rates until
            // the caller sets more.
            fiscal_st_combinacao.perc_aliq_pis_entrada = perc_aliq_pis_entrada;
            fiscal_st_combinacao.perc_aliq_cofins_entrada = perc_aliq_cofins_entrada;
            fiscal_st_combinacao.perc_aliq_pis_saida = perc_aliq_pis_saida;
            fiscal_st_combinacao.perc_aliq_cofins_saida = perc_aliq_cofins_saida;
            fiscal_st_combinacao.perc_aliq_icms_credito_sn = perc_aliq_icms_credito_sn;
            // The same object that was filled is returned. Nothing here validates the rates
            // against each other, so for example a pis rate larger than a cofins rate is accepted
            // as given.
            return fiscal_st_combinacao;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// This is the entity key, an Int16, so it ranges from -32768 to 32767. An int such as
        /// 40000 cast to short in an unchecked context wraps to -25536 (40000 - 65536) instead of
        /// failing, so callers converting wider numbers must check the range first.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_st_combinacao

        {
            get
            {
                return _codi_st_combinacao;
            }
            set
            {
                // Only this setter compares before reporting. Assigning the value the key already
                // holds returns without calling the tracker at all. Every other scalar setter in
                // the class reports even when the new value equals the old one.
                if (_codi_st_combinacao != value)
                {
                    // Changing is raised before the field is written, so the tracker can capture
                    // the current value as the original. Calling it after the assignment would
                    // hand the tracker the new value in place of the old one.
                    ReportPropertyChanging("codi_st_combinacao");
                    // For a value type, SetValidValue hands the value straight back, so the stored
                    // key is exactly the short that was passed in.
                    _codi_st_combinacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_combinacao");
                    // Changed is raised only once the field holds the new key, so handlers that
                    // read the property inside the event see the updated value.
                    ReportPropertyChanged("codi_st_combinacao");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. On a bare new instance it holds 0 until the factory or the
        /// setter assigns it.
        /// </summary>
        private global::System.Int16 _codi_st_combinacao;

        /// <summary>
        /// Nullable short column, where null means no value is stored. Unlike the key, its setter
        /// reports a change on every assignment, including null over null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            set
            {
                // Changing, then write, then Changed: every scalar setter below repeats this
                // order. Swapping the first two steps would let the tracker take the new value as
                // the original.
                ReportPropertyChanging("codi_clientepacto");
                _codi_clientepacto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_clientepacto");
                ReportPropertyChanged("codi_clientepacto");
            }
        }
        /// <summary>
        /// Starts as null on a fresh instance. In this class only the setter above writes it; the
        /// factory leaves it alone.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_clientepacto;

        /// <summary>
        /// This is the entity's only string property. The model marks it IsNullable=true, so null
        /// is an accepted stored value, not an error.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String desc_situacao_tributaria
        {
            get
            {
                return _desc_situacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("desc_situacao_tributaria");
                // The true argument tells SetValidValue that null is allowed. With false, a null
                // string would be rejected with a ConstraintException instead of being stored.
                _desc_situacao_tributaria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        /// <summary>
        /// Holds the text exactly as assigned; nothing in this class trims it or checks its length.
        /// </summary>
        private global::System.String _desc_situacao_tributaria;

        /// <summary>
        /// Forms a pair with codi_st_ipi_saida as the entrada and saida codes of the same kind.
        /// Both are nullable, so either side can be left unset without the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_ipi_entrada
        {
            get
            {
                return _codi_st_ipi_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_st_ipi_entrada");
                // The setter writes only its own field. It does not set the fiscal_st_ipi_entrada
                // navigation further down, which is read and written separately through the
                // RelationshipManager.
                _codi_st_ipi_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_ipi_entrada");
                ReportPropertyChanged("codi_st_ipi_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_ipi_entrada;

        /// <summary>
        /// The saida counterpart of codi_st_ipi_entrada, stored and reported on its own. Setting
        /// one of the two never changes the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_ipi_saida
        {
            get
            {
                return _codi_st_ipi_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_ipi_saida");
                _codi_st_ipi_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_ipi_saida");
                ReportPropertyChanged("codi_st_ipi_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_ipi_saida;

        /// <summary>
        /// Nullable short code with no entrada or saida split, unlike most of the neighbouring
        /// codes. Null means nothing is stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_ecf
        {
            get
            {
                return _codi_st_icms_ecf;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_ecf");
                _codi_st_icms_ecf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_ecf");
                ReportPropertyChanged("codi_st_icms_ecf");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_ecf;

        /// <summary>
        /// A plain short column. The fiscal_st_origem_mercadoria navigation near the end of the
        /// class holds a related entity through the RelationshipManager, and its getter does not
        /// read this field.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_origem_mercadoria
        {
            get
            {
                return _codi_st_origem_mercadoria;
            }
            set
            {
                ReportPropertyChanging("codi_st_origem_mercadoria");
                _codi_st_origem_mercadoria = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_origem_mercadoria");
                ReportPropertyChanged("codi_st_origem_mercadoria");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_origem_mercadoria;

        /// <summary>
        /// The entrada side of the icms_nf code. The saida side and its pf, pj, _est and _int
        /// variants further down are separate nullable columns, each set on its own.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_entrada
        {
            get
            {
                return _codi_st_icms_nf_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_entrada");
                _codi_st_icms_nf_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_entrada");
                ReportPropertyChanged("codi_st_icms_nf_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_entrada;

        /// <summary>
        /// This class never copies this value into the pf, pj, _est or _int variants, and never
        /// reads it in their place; each one is stored exactly as set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida
        {
            get
            {
                return _codi_st_icms_nf_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida");
                _codi_st_icms_nf_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida");
                ReportPropertyChanged("codi_st_icms_nf_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida;

        /// <summary>
        /// Nullable code. The matching rate perc_aliq_pis_entrada is non-nullable, so a rate is
        /// always present even when this code is null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_entrada
        {
            get
            {
                return _codi_st_pis_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_st_pis_entrada");
                _codi_st_pis_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_pis_entrada");
                ReportPropertyChanged("codi_st_pis_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_pis_entrada;

        /// <summary>
        /// The saida code for pis, kept apart from the entrada code above. It is also separate from
        /// the fiscal_st_pis_saida navigation, which links a whole fiscal_st_pis_cofins entity.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_saida
        {
            get
            {
                return _codi_st_pis_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_pis_saida");
                _codi_st_pis_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_pis_saida");
                ReportPropertyChanged("codi_st_pis_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_pis_saida;

        /// <summary>
        /// The entrada csosn code. A short value here and the fiscal_st_csosn_entrada navigation
        /// are stored through different paths, so setting one leaves the other as it was.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_entrada
        {
            get
            {
                return _codi_st_csosn_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_st_csosn_entrada");
                // Any short value is accepted, negative ones included, because SetValidValue
                // checks no range for Nullable<Int16>.
                _codi_st_csosn_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_csosn_entrada");
                ReportPropertyChanged("codi_st_csosn_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_csosn_entrada;

        /// <summary>
        /// The general saida csosn code. The codi_st_csosn_saida_pf and codi_st_csosn_saida_pj
        /// variants further down are independent columns next to it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida
        {
            get
            {
                return _codi_st_csosn_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida");
                _codi_st_csosn_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_csosn_saida");
                ReportPropertyChanged("codi_st_csosn_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_csosn_saida;

        /// <summary>
        /// Nullable decimal. Null and 0 are different stored states, so code reading this value
        /// must decide how to treat null instead of assuming a default of 0.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms
        {
            get
            {
                return _perc_reducao_icms;
            }
            set
            {
                ReportPropertyChanging("perc_reducao_icms");
                _perc_reducao_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_reducao_icms");
                ReportPropertyChanged("perc_reducao_icms");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_icms;

        /// <summary>
        /// The decimal is taken as given: SetValidValue applies no range check, so negative or very
        /// large values are stored unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms
        {
            get
            {
                return _perc_aliq_icms;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms");
                _perc_aliq_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms");
                ReportPropertyChanged("perc_aliq_icms");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms;

        /// <summary>
        /// The st rate is stored separately from perc_aliq_icms. Neither setter reads or adjusts
        /// the other, so keeping the two consistent is up to the caller.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_st
        {
            get
            {
                return _perc_aliq_icms_st;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms_st");
                _perc_aliq_icms_st = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms_st");
                ReportPropertyChanged("perc_aliq_icms_st");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms_st;

        /// <summary>
        /// A nullable decimal paired with perc_aliq_icms_st in the same way that perc_reducao_icms
        /// pairs with perc_aliq_icms.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_st
        {
            get
            {
                return _perc_reducao_icms_st;
            }
            set
            {
                ReportPropertyChanging("perc_reducao_icms_st");
                _perc_reducao_icms_st = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_reducao_icms_st");
                ReportPropertyChanged("perc_reducao_icms_st");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_icms_st;

        /// <summary>
        /// The entrada code, stored as a short, so no value above 32767 fits. A value like 5102
        /// fits, while anything past the Int16 limit has to be rejected before the cast.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_entrada
        {
            get
            {
                return _codi_cfop_entrada;
            }
            set
            {
                ReportPropertyChanging("codi_cfop_entrada");
                _codi_cfop_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop_entrada");
                ReportPropertyChanged("codi_cfop_entrada");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop_entrada;

        /// <summary>
        /// The general saida code. The pf and pj variants further down are stored beside it, and
        /// this class never derives one from another.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida
        {
            get
            {
                return _codi_cfop_saida;
            }
            set
            {
                ReportPropertyChanging("codi_cfop_saida");
                _codi_cfop_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop_saida");
                ReportPropertyChanged("codi_cfop_saida");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop_saida;

        /// <summary>
        /// Nullable short code. Its st counterpart follows, and the two are set independently.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_icms
        {
            get
            {
                return _codi_modalidade_icms;
            }
            set
            {
                ReportPropertyChanging("codi_modalidade_icms");
                _codi_modalidade_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_modalidade_icms");
                ReportPropertyChanged("codi_modalidade_icms");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade_icms;

        /// <summary>
        /// Paired with codi_modalidade_icms above. Null is allowed and is the state after the
        /// factory runs.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_icms_st
        {
            get
            {
                return _codi_modalidade_icms_st;
            }
            set
            {
                ReportPropertyChanging("codi_modalidade_icms_st");
                _codi_modalidade_icms_st = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_modalidade_icms_st");
                ReportPropertyChanged("codi_modalidade_icms_st");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_modalidade_icms_st;

        /// <summary>
        /// The only ipi rate here, with no entrada or saida split, unlike the pis and cofins rates
        /// that follow.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_ipi
        {
            get
            {
                return _perc_aliq_ipi;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_ipi");
                _perc_aliq_ipi = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_ipi");
                ReportPropertyChanged("perc_aliq_ipi");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_ipi;

        /// <summary>
        /// Non-nullable decimal and one of the factory's arguments. A bare new instance holds 0m
        /// here until it is assigned, and null cannot be stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis_entrada
        {
            get
            {
                return _perc_aliq_pis_entrada;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_pis_entrada");
                _perc_aliq_pis_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_pis_entrada");
                ReportPropertyChanged("perc_aliq_pis_entrada");
            }
        }
        private global::System.Decimal _perc_aliq_pis_entrada;

        /// <summary>
        /// Set by the factory together with perc_aliq_pis_entrada. Being a plain Decimal, it reads
        /// as 0m on any instance made without the factory.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal perc_aliq_cofins_entrada
        {
            get
            {
                return _perc_aliq_cofins_entrada;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_cofins_entrada");
                _perc_aliq_cofins_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_cofins_entrada");
                ReportPropertyChanged("perc_aliq_cofins_entrada");
            }
        }
        private global::System.Decimal _perc_aliq_cofins_entrada;

        /// <summary>
        /// Opens a group of four nullable interestadual values (aliq and reducao, plain and st)
        /// that mirror the four icms rates above. They are kept in separate columns.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_interestadual
        {
            get
            {
                return _perc_aliq_icms_interestadual;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms_interestadual");
                _perc_aliq_icms_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms_interestadual");
                ReportPropertyChanged("perc_aliq_icms_interestadual");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms_interestadual;

        /// <summary>
        /// Null is allowed and stays distinct from 0m. This class does not use one interestadual
        /// value to fill another.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_interestadual
        {
            get
            {
                return _perc_reducao_icms_interestadual;
            }
            set
            {
                ReportPropertyChanging("perc_reducao_icms_interestadual");
                // The setter reports a change even when the same value is assigned again, so
                // repeated writes still reach the tracker and any listeners.
                _perc_reducao_icms_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_reducao_icms_interestadual");
                ReportPropertyChanged("perc_reducao_icms_interestadual");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_icms_interestadual;

        /// <summary>
        /// The st interestadual rate. No code in this class links it to perc_aliq_icms_st.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_st_interestadual
        {
            get
            {
                return _perc_aliq_icms_st_interestadual;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms_st_interestadual");
                _perc_aliq_icms_st_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms_st_interestadual");
                ReportPropertyChanged("perc_aliq_icms_st_interestadual");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms_st_interestadual;

        /// <summary>
        /// The last of the four interestadual values. As with the others, a negative decimal would
        /// be stored as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_st_interestadual
        {
            get
            {
                return _perc_reducao_icms_st_interestadual;
            }
            set
            {
                ReportPropertyChanging("perc_reducao_icms_st_interestadual");
                _perc_reducao_icms_st_interestadual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_reducao_icms_st_interestadual");
                ReportPropertyChanged("perc_reducao_icms_st_interestadual");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_reducao_icms_st_interestadual;

        /// <summary>
        /// Non-nullable and filled by the factory. It mirrors perc_aliq_pis_entrada for the saida
        /// direction.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis_saida
        {
            get
            {
                return _perc_aliq_pis_saida;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_pis_saida");
                _perc_aliq_pis_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_pis_saida");
                ReportPropertyChanged("perc_aliq_pis_saida");
            }
        }
        private global::System.Decimal _perc_aliq_pis_saida;

        /// <summary>
        /// The factory fills this as well. Together with the other three non-nullable pis and
        /// cofins rates, it means every factory-made instance has all four rates present, even if
        /// they are 0m.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_cofins_saida
        {
            get
            {
                return _perc_aliq_cofins_saida;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_cofins_saida");
                _perc_aliq_cofins_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_cofins_saida");
                ReportPropertyChanged("perc_aliq_cofins_saida");
            }
        }
        private global::System.Decimal _perc_aliq_cofins_saida;

        /// <summary>
        /// The last non-nullable rate and the factory's final argument. It stands apart from the
        /// nullable perc_aliq_icms_credito further down, which may be null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_aliq_icms_credito_sn
        {
            get
            {
                return _perc_aliq_icms_credito_sn;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms_credito_sn");
                _perc_aliq_icms_credito_sn = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms_credito_sn");
                ReportPropertyChanged("perc_aliq_icms_credito_sn");
            }
        }
        private global::System.Decimal _perc_aliq_icms_credito_sn;

        /// <summary>
        /// The pf variant of the saida code, a separate nullable column. This class keeps no rule
        /// tying it to codi_cfop_saida or to the pj variant.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida_pf
        {
            get
            {
                return _codi_cfop_saida_pf;
            }
            set
            {
                ReportPropertyChanging("codi_cfop_saida_pf");
                // As with the other variants, SetValidValue passes the nullable short through
                // unchanged, so null clears the column.
                _codi_cfop_saida_pf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop_saida_pf");
                ReportPropertyChanged("codi_cfop_saida_pf");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop_saida_pf;

        /// <summary>
        /// The pj counterpart of codi_cfop_saida_pf. Each variant can be null while the other holds
        /// a value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida_pj
        {
            get
            {
                return _codi_cfop_saida_pj;
            }
            set
            {
                ReportPropertyChanging("codi_cfop_saida_pj");
                _codi_cfop_saida_pj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cfop_saida_pj");
                ReportPropertyChanged("codi_cfop_saida_pj");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cfop_saida_pj;

        /// <summary>
        /// The pf variant of codi_st_icms_nf_saida. The _est and _int forms of the same variant
        /// come later as further independent columns.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf
        {
            get
            {
                return _codi_st_icms_nf_saida_pf;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf");
                _codi_st_icms_nf_saida_pf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf;

        /// <summary>
        /// The pj variant of codi_st_icms_nf_saida, stored and reported on its own.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj
        {
            get
            {
                return _codi_st_icms_nf_saida_pj;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj");
                _codi_st_icms_nf_saida_pj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj;

        /// <summary>
        /// The pf variant of the saida csosn code. It sits beside codi_st_csosn_saida without being
        /// derived from it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida_pf
        {
            get
            {
                return _codi_st_csosn_saida_pf;
            }
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida_pf");
                _codi_st_csosn_saida_pf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_csosn_saida_pf");
                ReportPropertyChanged("codi_st_csosn_saida_pf");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_csosn_saida_pf;

        /// <summary>
        /// The pj variant of the saida csosn code. Null is allowed and is the default.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida_pj
        {
            get
            {
                return _codi_st_csosn_saida_pj;
            }
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida_pj");
                _codi_st_csosn_saida_pj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_csosn_saida_pj");
                ReportPropertyChanged("codi_st_csosn_saida_pj");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_csosn_saida_pj;

        /// <summary>
        /// The _est form of the pf icms_nf saida code. It is one of four columns (pf and pj, each
        /// with _est and _int) that the class stores without relating them.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf_est
        {
            get
            {
                return _codi_st_icms_nf_saida_pf_est;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf_est");
                _codi_st_icms_nf_saida_pf_est = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf_est");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf_est");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf_est;

        /// <summary>
        /// The _est form for pj. It pairs with codi_st_icms_nf_saida_pf_est above.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj_est
        {
            get
            {
                return _codi_st_icms_nf_saida_pj_est;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj_est");
                _codi_st_icms_nf_saida_pj_est = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj_est");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj_est");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj_est;

        /// <summary>
        /// The _int form for pf, kept apart from the _est form. Choosing which column applies is
        /// left to calling code.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf_int
        {
            get
            {
                return _codi_st_icms_nf_saida_pf_int;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf_int");
                _codi_st_icms_nf_saida_pf_int = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf_int");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf_int");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf_int;

        /// <summary>
        /// The _int form for pj, the last of the four variant codes. It is nullable like the rest.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj_int
        {
            get
            {
                return _codi_st_icms_nf_saida_pj_int;
            }
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj_int");
                _codi_st_icms_nf_saida_pj_int = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj_int");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj_int");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj_int;

        /// <summary>
        /// The nullable counterpart to the non-nullable perc_aliq_icms_credito_sn. Only the _sn
        /// rate is guaranteed to be present.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_credito
        {
            get
            {
                return _perc_aliq_icms_credito;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_icms_credito");
                // Null is accepted here, unlike in the _sn setter, whose Decimal type cannot hold
                // null.
                _perc_aliq_icms_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_icms_credito");
                ReportPropertyChanged("perc_aliq_icms_credito");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_icms_credito;

        /// <summary>
        /// A nullable pis rate with no direction, separate from the non-nullable
        /// perc_aliq_pis_entrada and perc_aliq_pis_saida. None of the three is computed from
        /// another.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_pis
        {
            get
            {
                return _perc_aliq_pis;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_pis");
                _perc_aliq_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_pis");
                ReportPropertyChanged("perc_aliq_pis");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_pis;

        /// <summary>
        /// The cofins rate without direction. It mirrors perc_aliq_pis: it is nullable and
        /// unrelated in code to the entrada and saida cofins rates.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_cofins
        {
            get
            {
                return _perc_aliq_cofins;
            }
            set
            {
                ReportPropertyChanging("perc_aliq_cofins");
                _perc_aliq_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                ReportPropertyChanged("perc_aliq_cofins");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_aliq_cofins;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore stop XmlSerializer and SOAP serialization from following this
        /// link, while DataMember still lets DataContractSerializer write the related entity.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_csosn", "fiscal_st_csosn")]
        public global::Ralritor.fiscal_st_csosn fiscal_st_csosn_saida
        {
            get
            {
                // GetRelatedReference returns the EntityReference for this relationship and role,
                // creating it if none exists yet. Value is the fiscal_st_csosn currently linked
                // through it, or null when there is none.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn", "fiscal_st_csosn").Value;
            }
            // Assigning Value links the given entity through this relationship, and assigning null
            // removes the link. Relationship and role strings must match the getter and the
            // Reference property exactly, because each call looks the reference up by these
            // strings.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn", "fiscal_st_csosn").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load or read EntityKey without
        /// touching Value. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_csosn> fiscal_st_csosn_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn", "fiscal_st_csosn");
            }
            set
            {
                // A null value is ignored, which leaves the existing reference in place. A
                // non-null value is installed with InitializeRelatedReference, which lets a
                // DataContract deserializer restore the reference through this DataMember
                // property.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn", "fiscal_st_csosn", value);
                }
            }
        }
    
        /// <summary>
        /// The second association to fiscal_st_csosn. Its relationship name ends in 1 and it serves
        /// entrada, while the unsuffixed name above serves saida. The suffix order is not the same
        /// for every target type, so go by the name string when editing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_csosn1", "fiscal_st_csosn")]
        public global::Ralritor.fiscal_st_csosn fiscal_st_csosn_entrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn1", "fiscal_st_csosn").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn1", "fiscal_st_csosn").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_csosn> fiscal_st_csosn_entradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn1", "fiscal_st_csosn");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_csosn>("RalritorModelo.fiscal_st_combinacaofiscal_st_csosn1", "fiscal_st_csosn", value);
                }
            }
        }
    
        /// <summary>
        /// The only link to fiscal_st_origem_mercadoria, so its relationship name carries no
        /// suffix. It is stored only through the RelationshipManager, with no field in this class.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_origem_mercadoriafiscal_st_combinacao", "fiscal_st_origem_mercadoria")]
        public global::Ralritor.fiscal_st_origem_mercadoria fiscal_st_origem_mercadoria
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_origem_mercadoria>("RalritorModelo.fiscal_st_origem_mercadoriafiscal_st_combinacao", "fiscal_st_origem_mercadoria").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_origem_mercadoria>("RalritorModelo.fiscal_st_origem_mercadoriafiscal_st_combinacao", "fiscal_st_origem_mercadoria").Value = value;
            }
        }
        /// <summary>
        /// The Reference form of the navigation above, with the same relationship and role strings.
        /// Changing either string in one place without the others would point the two properties at
        /// different ends.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_origem_mercadoria> fiscal_st_origem_mercadoriaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_origem_mercadoria>("RalritorModelo.fiscal_st_origem_mercadoriafiscal_st_combinacao", "fiscal_st_origem_mercadoria");
            }
            set
            {
                // Assigning null leaves the current reference untouched, so this setter cannot be
                // used to clear the link; set the navigation property to null for that.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_origem_mercadoria>("RalritorModelo.fiscal_st_origem_mercadoriafiscal_st_combinacao", "fiscal_st_origem_mercadoria", value);
                }
            }
        }
    
        /// <summary>
        /// For fiscal_st_ipi the unsuffixed relationship serves entrada and the 1 suffix serves
        /// saida. This is the reverse of fiscal_st_csosn and fiscal_st_icms_nf.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_ipi", "fiscal_st_ipi")]
        public global::Ralritor.fiscal_st_ipi fiscal_st_ipi_entrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi", "fiscal_st_ipi").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi", "fiscal_st_ipi").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_ipi> fiscal_st_ipi_entradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi", "fiscal_st_ipi");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi", "fiscal_st_ipi", value);
                }
            }
        }
    
        /// <summary>
        /// The saida link to fiscal_st_ipi, found by the relationship name ending in 1. A single
        /// fiscal_st_ipi may be linked as both entrada and saida, because the two associations are
        /// separate.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_ipi1", "fiscal_st_ipi")]
        public global::Ralritor.fiscal_st_ipi fiscal_st_ipi_saida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi1", "fiscal_st_ipi").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi1", "fiscal_st_ipi").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_ipi> fiscal_st_ipi_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi1", "fiscal_st_ipi");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_ipi>("RalritorModelo.fiscal_st_combinacaofiscal_st_ipi1", "fiscal_st_ipi", value);
                }
            }
        }
    
        /// <summary>
        /// The first of four associations to fiscal_st_pis_cofins. The suffixes map as follows:
        /// none is pis entrada, 1 is pis saida, 2 is cofins entrada and 3 is cofins saida.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_pis_cofins", "fiscal_st_pis_cofins")]
        public global::Ralritor.fiscal_st_pis_cofins fiscal_st_pis_entrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins", "fiscal_st_pis_cofins").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins", "fiscal_st_pis_cofins").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_pis_cofins> fiscal_st_pis_entradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins", "fiscal_st_pis_cofins");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins", "fiscal_st_pis_cofins", value);
                }
            }
        }
    
        /// <summary>
        /// pis saida uses the relationship ending in 1. Its role name is the same as in the other
        /// three, so only the relationship string tells them apart.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_pis_cofins1", "fiscal_st_pis_cofins")]
        public global::Ralritor.fiscal_st_pis_cofins fiscal_st_pis_saida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins1", "fiscal_st_pis_cofins").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins1", "fiscal_st_pis_cofins").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_pis_cofins> fiscal_st_pis_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins1", "fiscal_st_pis_cofins");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins1", "fiscal_st_pis_cofins", value);
                }
            }
        }
    
        /// <summary>
        /// cofins entrada points at the same fiscal_st_pis_cofins type as the pis links, through
        /// the relationship ending in 2.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_pis_cofins2", "fiscal_st_pis_cofins")]
        public global::Ralritor.fiscal_st_pis_cofins fiscal_st_cofins_entrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins2", "fiscal_st_pis_cofins").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins2", "fiscal_st_pis_cofins").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_pis_cofins> fiscal_st_cofins_entradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins2", "fiscal_st_pis_cofins");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins2", "fiscal_st_pis_cofins", value);
                }
            }
        }
    
        /// <summary>
        /// cofins saida, the fourth association, ending in 3. Setting one of the four links never
        /// changes the other three.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_pis_cofins3", "fiscal_st_pis_cofins")]
        public global::Ralritor.fiscal_st_pis_cofins fiscal_st_cofins_saida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins3", "fiscal_st_pis_cofins").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins3", "fiscal_st_pis_cofins").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_pis_cofins> fiscal_st_cofins_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins3", "fiscal_st_pis_cofins");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_pis_cofins>("RalritorModelo.fiscal_st_combinacaofiscal_st_pis_cofins3", "fiscal_st_pis_cofins", value);
                }
            }
        }
    
        /// <summary>
        /// For fiscal_st_icms_nf the unsuffixed relationship serves saida and the 1 suffix serves
        /// entrada, the same as for fiscal_st_csosn and the reverse of fiscal_st_ipi.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_icms_nf", "fiscal_st_icms_nf")]
        public global::Ralritor.fiscal_st_icms_nf fiscal_st_icms_nf_saida
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf", "fiscal_st_icms_nf").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf", "fiscal_st_icms_nf").Value = value;
            }
        }
        /// <summary>
        /// The Reference for the saida icms_nf link. Like the other Reference setters, it ignores
        /// null and otherwise installs the given reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_icms_nf> fiscal_st_icms_nf_saidaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf", "fiscal_st_icms_nf");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf", "fiscal_st_icms_nf", value);
                }
            }
        }
    
        /// <summary>
        /// The entrada link to fiscal_st_icms_nf, using the relationship ending in 1. The ignore
        /// attributes are listed in a different order than elsewhere, which changes nothing about
        /// how they act.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_st_combinacaofiscal_st_icms_nf1", "fiscal_st_icms_nf")]
        public global::Ralritor.fiscal_st_icms_nf fiscal_st_icms_nf_entrada
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf1", "fiscal_st_icms_nf").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf1", "fiscal_st_icms_nf").Value = value;
            }
        }
        /// <summary>
        /// The last Reference property, paired with fiscal_st_icms_nf_entrada by the same
        /// relationship and role strings.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Ralritor.fiscal_st_icms_nf> fiscal_st_icms_nf_entradaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf1", "fiscal_st_icms_nf");
            }
            set
            {
                // As in every Reference setter here, a null assignment falls through without
                // effect, so a deserializer that sends null keeps whatever reference the entity
                // already holds.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Ralritor.fiscal_st_icms_nf>("RalritorModelo.fiscal_st_combinacaofiscal_st_icms_nf1", "fiscal_st_icms_nf", value);
                }
            }
        }
    
        #endregion
    }
}
