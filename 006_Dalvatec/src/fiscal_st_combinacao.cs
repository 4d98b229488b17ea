/*
 * Represents one fiscal_st_combinacao entity of the DalvatecModelo model as an Entity Framework
 * EntityObject, keyed by the Int16 codi_st_combinacao. Callers build a new instance through
 * Createfiscal_st_combinacao, which fills the key and the five non-nullable decimal rates, and
 * then set the optional Int16, Decimal and String columns through their properties. Every setter
 * wraps the field write between ReportPropertyChanging and ReportPropertyChanged, so an
 * ObjectContext tracking the instance is told of each edit. Only the key setter skips those
 * notifications when the value is unchanged. The DataContract and Serializable attributes let the
 * same object pass through DataContractSerializer with shared references preserved.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    #region Contextos

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_st_combinacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_st_combinacao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_combinacao object.
        /// </summary>
        /// <param name="codi_st_combinacao">Initial value of the codi_st_combinacao property.</param>
        /// <param name="perc_aliq_pis_entrada">Initial value of the perc_aliq_pis_entrada property.</param>
        /// <param name="perc_aliq_cofins_entrada">Initial value of the perc_aliq_cofins_entrada property.</param>
        /// <param name="perc_aliq_icms_credito_sn">Initial value of the perc_aliq_icms_credito_sn property.</param>
        /// <param name="perc_aliq_pis_saida">Initial value of the perc_aliq_pis_saida property.</param>
        /// <param name="perc_aliq_cofins_saida">Initial value of the perc_aliq_cofins_saida property.</param>
        public static fiscal_st_combinacao Createfiscal_st_combinacao(global::System.Int16 codi_st_combinacao, global::System.Decimal perc_aliq_pis_entrada, global::System.Decimal perc_aliq_cofins_entrada, global::System.Decimal perc_aliq_icms_credito_sn, global::System.Decimal perc_aliq_pis_saida, global::System.Decimal perc_aliq_cofins_saida)
        {
            // Creates a detached instance whose fields all start at their defaults: 0 for the key
            // and the non-nullable decimals, null for every Nullable and String field.
            fiscal_st_combinacao fiscal_st_combinacao = new fiscal_st_combinacao();
            // Assigns through the property rather than the field, so the equality guard and change
            // notifications run. Because the fresh object is not attached to any context, nothing
            // records these writes as edits. A key of 0 equals the default, so the guard skips the
            // notifications entirely for that value.
            fiscal_st_combinacao.codi_st_combinacao = codi_st_combinacao;
            // The five decimals set here are exactly the properties marked IsNullable=false apart
            // from the key. An instance made with plain new instead of this method keeps 0m in
            // each of them, and that is the value it carries if saved.
            fiscal_st_combinacao.perc_aliq_pis_entrada = perc_aliq_pis_entrada;
            fiscal_st_combinacao.perc_aliq_cofins_entrada = perc_aliq_cofins_entrada;
            // This is the required perc_aliq_icms_credito_sn, not the nullable
            // perc_aliq_icms_credito, which this method leaves null.
            fiscal_st_combinacao.perc_aliq_icms_credito_sn = perc_aliq_icms_credito_sn;
            fiscal_st_combinacao.perc_aliq_pis_saida = perc_aliq_pis_saida;
            fiscal_st_combinacao.perc_aliq_cofins_saida = perc_aliq_cofins_saida;
            // The caller owns the returned object. It stays detached until it is added to an
            // ObjectContext, so none of these values reach the store before that.
            return fiscal_st_combinacao;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_st_combinacao
        {
            // EntityKeyProperty=true makes this the identity the ObjectContext uses to match the
            // instance with its row. Being Int16, it is limited to -32768 through 32767.
            get
            {
                return _codi_st_combinacao;
            }
            set
            {
                // Entity Framework rejects ReportPropertyChanging on a key property of an entity
                // it already tracks in a state other than Added. Skipping equal values lets code
                // reassign the same key without that error, for example setting 7 on an entity
                // whose key is already 7.
                if (_codi_st_combinacao != value)
                {
                    // This must run before the field write so the tracker can still read the old
                    // value. On a tracked, unchanged entity, a different key value throws here,
                    // and the field keeps its old value.
                    ReportPropertyChanging("codi_st_combinacao");
                    // For a non-nullable Int16, SetValidValue returns the value as given. The name
                    // argument only labels any error it raises.
                    _codi_st_combinacao = StructuralObject.SetValidValue(value, "codi_st_combinacao");
                    // Raises PropertyChanged once the field already holds the new value, so
                    // handlers that read the property see the update.
                    ReportPropertyChanged("codi_st_combinacao");
                }
            }
        }
        /// <summary>
        /// Writing this field directly bypasses the guard and both notifications, so a tracking
        /// context would not learn of the change.
        /// </summary>
        private global::System.Int16 _codi_st_combinacao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_clientepacto
        {
            get
            {
                return _codi_clientepacto;
            }
            // Unlike the key setter, this setter has no equality check. Assigning the current
            // value, such as null over null, still raises both notifications.
            set
            {
                ReportPropertyChanging("codi_clientepacto");
                // Nullable<Int16> passes through SetValidValue with null kept as null, which
                // matches IsNullable=true in the mapping attribute.
                _codi_clientepacto = StructuralObject.SetValidValue(value, "codi_clientepacto");
                ReportPropertyChanged("codi_clientepacto");
            }
        }
        /// <summary>
        /// Starts null for every instance, including one from Createfiscal_st_combinacao, which
        /// never sets it.
        /// </summary>
        private Nullable<global::System.Int16> _codi_clientepacto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_situacao_tributaria
        {
            get
            {
                return _desc_situacao_tributaria;
            }
            // This is the only String property of the entity, and the only setter that uses the
            // three-argument SetValidValue overload.
            set
            {
                ReportPropertyChanging("desc_situacao_tributaria");
                // The true argument marks the value nullable, so null is accepted. With false, a
                // null assignment would throw instead of being stored. No length check runs in
                // this setter.
                _desc_situacao_tributaria = StructuralObject.SetValidValue(value, true, "desc_situacao_tributaria");
                ReportPropertyChanged("desc_situacao_tributaria");
            }
        }
        /// <summary>
        /// Null until assigned. Because the check above allows null, that default is a valid
        /// persisted state.
        /// </summary>
        private global::System.String _desc_situacao_tributaria;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_entrada
        {
            get
            {
                return _codi_cfop_entrada;
            }
            // Nothing in this class ties codi_cfop_entrada to codi_cfop_saida, or either of them
            // to the _pf and _pj variants further down. Each is stored and changed on its own.
            set
            {
                ReportPropertyChanging("codi_cfop_entrada");
                _codi_cfop_entrada = StructuralObject.SetValidValue(value, "codi_cfop_entrada");
                ReportPropertyChanged("codi_cfop_entrada");
            }
        }
        /// <summary>
        /// Default null. Int16 bounds any stored code to the range -32768 through 32767.
        /// </summary>
        private Nullable<global::System.Int16> _codi_cfop_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida
        {
            get
            {
                return _codi_cfop_saida;
            }
            set
            {
                // The string literal must match the property name exactly. Both the tracker and
                // any PropertyChanged listener identify the column by it, so renaming the property
                // without updating the literals here breaks change reporting for it.
                ReportPropertyChanging("codi_cfop_saida");
                _codi_cfop_saida = StructuralObject.SetValidValue(value, "codi_cfop_saida");
                ReportPropertyChanged("codi_cfop_saida");
            }
        }
        /// <summary>
        /// Remains null unless set. The factory does not assign it.
        /// </summary>
        private Nullable<global::System.Int16> _codi_cfop_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_ipi_entrada
        {
            get
            {
                return _codi_st_ipi_entrada;
            }
            // Each entrada/saida pair, such as codi_st_ipi_entrada and this property, is a
            // separate column. Setting one leaves the other unchanged.
            set
            {
                ReportPropertyChanging("codi_st_ipi_entrada");
                // Null passes through unchanged, so clearing the value is just an assignment of
                // null.
                _codi_st_ipi_entrada = StructuralObject.SetValidValue(value, "codi_st_ipi_entrada");
                ReportPropertyChanged("codi_st_ipi_entrada");
            }
        }
        private Nullable<global::System.Int16> _codi_st_ipi_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_ipi_saida
        {
            get
            {
                return _codi_st_ipi_saida;
            }
            // The setter accepts any Int16 or null. No list of allowed codes is checked in this
            // class.
            set
            {
                ReportPropertyChanging("codi_st_ipi_saida");
                _codi_st_ipi_saida = StructuralObject.SetValidValue(value, "codi_st_ipi_saida");
                ReportPropertyChanged("codi_st_ipi_saida");
            }
        }
        /// <summary>
        /// Default null, like the other Nullable&lt;Int16&gt; fields.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_ipi_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_ecf
        {
            get
            {
                return _codi_st_icms_ecf;
            }
            // Follows the same Changing, write, Changed order as the other setters. Reversing the
            // first two steps would let the tracker capture the new value as the original.
            set
            {
                ReportPropertyChanging("codi_st_icms_ecf");
                _codi_st_icms_ecf = StructuralObject.SetValidValue(value, "codi_st_icms_ecf");
                ReportPropertyChanged("codi_st_icms_ecf");
            }
        }
        /// <summary>
        /// Backing field. Read only by the getter and written only by the setter above.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_ecf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_origem_mercadoria
        {
            get
            {
                return _codi_st_origem_mercadoria;
            }
            // Any Int16 is accepted, including negative values. Range rules for this column, if
            // any, are not applied here.
            set
            {
                ReportPropertyChanging("codi_st_origem_mercadoria");
                _codi_st_origem_mercadoria = StructuralObject.SetValidValue(value, "codi_st_origem_mercadoria");
                ReportPropertyChanged("codi_st_origem_mercadoria");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_origem_mercadoria;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_entrada
        {
            get
            {
                return _codi_st_icms_nf_entrada;
            }
            // Independent of codi_st_icms_nf_saida and its _pf, _pj, _est and _int variants.
            // Changing this property updates no other field.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_entrada");
                _codi_st_icms_nf_entrada = StructuralObject.SetValidValue(value, "codi_st_icms_nf_entrada");
                ReportPropertyChanged("codi_st_icms_nf_entrada");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida
        {
            get
            {
                return _codi_st_icms_nf_saida;
            }
            // This base codi_st_icms_nf_saida has six suffixed variants below. No property here
            // falls back to this one when a variant is null, so a caller wanting that fallback
            // must apply it itself.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida");
                _codi_st_icms_nf_saida = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida");
                ReportPropertyChanged("codi_st_icms_nf_saida");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_icms
        {
            get
            {
                return _codi_modalidade_icms;
            }
            // codi_modalidade_icms and codi_modalidade_icms_st are separate nullable columns.
            // Setting one does not set or clear the other.
            set
            {
                ReportPropertyChanging("codi_modalidade_icms");
                _codi_modalidade_icms = StructuralObject.SetValidValue(value, "codi_modalidade_icms");
                ReportPropertyChanged("codi_modalidade_icms");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_modalidade_icms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_modalidade_icms_st
        {
            get
            {
                return _codi_modalidade_icms_st;
            }
            set
            {
                ReportPropertyChanging("codi_modalidade_icms_st");
                _codi_modalidade_icms_st = StructuralObject.SetValidValue(value, "codi_modalidade_icms_st");
                ReportPropertyChanged("codi_modalidade_icms_st");
            }
        }
        /// <summary>
        /// Default null. The factory leaves it unset.
        /// </summary>
        private Nullable<global::System.Int16> _codi_modalidade_icms_st;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_entrada
        {
            get
            {
                return _codi_st_pis_entrada;
            }
            // Stores a code only. The related rate perc_aliq_pis_entrada is a different property,
            // and setting one does not change the other.
            set
            {
                ReportPropertyChanging("codi_st_pis_entrada");
                _codi_st_pis_entrada = StructuralObject.SetValidValue(value, "codi_st_pis_entrada");
                ReportPropertyChanged("codi_st_pis_entrada");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_pis_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_pis_saida
        {
            get
            {
                return _codi_st_pis_saida;
            }
            // Same notify-write-notify pattern. Null and any Int16 are accepted without further
            // checks.
            set
            {
                ReportPropertyChanging("codi_st_pis_saida");
                _codi_st_pis_saida = StructuralObject.SetValidValue(value, "codi_st_pis_saida");
                ReportPropertyChanged("codi_st_pis_saida");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_pis_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_entrada
        {
            get
            {
                return _codi_st_csosn_entrada;
            }
            // codi_st_csosn_entrada is one of four csosn columns: entrada, saida, saida_pf and
            // saida_pj. Each is kept separately.
            set
            {
                ReportPropertyChanging("codi_st_csosn_entrada");
                _codi_st_csosn_entrada = StructuralObject.SetValidValue(value, "codi_st_csosn_entrada");
                ReportPropertyChanged("codi_st_csosn_entrada");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_csosn_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida
        {
            get
            {
                return _codi_st_csosn_saida;
            }
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida");
                _codi_st_csosn_saida = StructuralObject.SetValidValue(value, "codi_st_csosn_saida");
                ReportPropertyChanged("codi_st_csosn_saida");
            }
        }
        /// <summary>
        /// Default null. The _pf and _pj csosn variants at the end of the class are separate
        /// fields, not derived from this one.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_csosn_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms
        {
            get
            {
                return _perc_aliq_icms;
            }
            // First of the nullable decimal rates. The setter applies no bounds, so values such as
            // 150m or -5m are stored as given.
            set
            {
                ReportPropertyChanging("perc_aliq_icms");
                _perc_aliq_icms = StructuralObject.SetValidValue(value, "perc_aliq_icms");
                ReportPropertyChanged("perc_aliq_icms");
            }
        }
        /// <summary>
        /// Null means no rate has been stored. That is distinct from 0m, which is a stored rate of
        /// zero.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_icms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms
        {
            get
            {
                return _perc_reducao_icms;
            }
            // The class only stores this value. No code here applies perc_reducao_icms to
            // perc_aliq_icms or computes any result from the pair.
            set
            {
                ReportPropertyChanging("perc_reducao_icms");
                _perc_reducao_icms = StructuralObject.SetValidValue(value, "perc_reducao_icms");
                ReportPropertyChanged("perc_reducao_icms");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_reducao_icms;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_st
        {
            get
            {
                return _perc_aliq_icms_st;
            }
            // Separate from perc_aliq_icms. Setting one leaves the other unchanged.
            set
            {
                ReportPropertyChanging("perc_aliq_icms_st");
                _perc_aliq_icms_st = StructuralObject.SetValidValue(value, "perc_aliq_icms_st");
                ReportPropertyChanged("perc_aliq_icms_st");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_icms_st;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_st
        {
            get
            {
                return _perc_reducao_icms_st;
            }
            // Stores the value exactly as given; no rounding to a database scale happens in this
            // setter.
            set
            {
                ReportPropertyChanging("perc_reducao_icms_st");
                _perc_reducao_icms_st = StructuralObject.SetValidValue(value, "perc_reducao_icms_st");
                ReportPropertyChanged("perc_reducao_icms_st");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_reducao_icms_st;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_credito
        {
            get
            {
                return _perc_aliq_icms_credito;
            }
            // The nullable counterpart of perc_aliq_icms_credito_sn. This one may be null and is
            // not set by the factory.
            set
            {
                ReportPropertyChanging("perc_aliq_icms_credito");
                _perc_aliq_icms_credito = StructuralObject.SetValidValue(value, "perc_aliq_icms_credito");
                ReportPropertyChanged("perc_aliq_icms_credito");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_icms_credito;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_ipi
        {
            get
            {
                return _perc_aliq_ipi;
            }
            // Accepts null or any decimal, with the same notification pair as every other setter.
            set
            {
                ReportPropertyChanging("perc_aliq_ipi");
                _perc_aliq_ipi = StructuralObject.SetValidValue(value, "perc_aliq_ipi");
                ReportPropertyChanged("perc_aliq_ipi");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_ipi;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_pis
        {
            get
            {
                return _perc_aliq_pis;
            }
            // The nullable perc_aliq_pis sits beside the required perc_aliq_pis_entrada and
            // perc_aliq_pis_saida. All three are stored separately, with no fallback between them.
            set
            {
                ReportPropertyChanging("perc_aliq_pis");
                _perc_aliq_pis = StructuralObject.SetValidValue(value, "perc_aliq_pis");
                ReportPropertyChanged("perc_aliq_pis");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_pis;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_cofins
        {
            get
            {
                return _perc_aliq_cofins;
            }
            // Nullable, like perc_aliq_pis, unlike the required _entrada and _saida COFINS rates
            // further down.
            set
            {
                ReportPropertyChanging("perc_aliq_cofins");
                _perc_aliq_cofins = StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                ReportPropertyChanged("perc_aliq_cofins");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_cofins;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis_entrada
        {
            // IsNullable=false and a plain Decimal type mean this property always holds a number.
            // The factory sets it, and a bare new instance leaves it at 0m.
            get
            {
                return _perc_aliq_pis_entrada;
            }
            // There is no equality guard, so re-assigning the same rate still raises both
            // notifications.
            set
            {
                ReportPropertyChanging("perc_aliq_pis_entrada");
                _perc_aliq_pis_entrada = StructuralObject.SetValidValue(value, "perc_aliq_pis_entrada");
                ReportPropertyChanged("perc_aliq_pis_entrada");
            }
        }
        /// <summary>
        /// Cannot hold null. The default is 0m.
        /// </summary>
        private global::System.Decimal _perc_aliq_pis_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_cofins_entrada
        {
            get
            {
                return _perc_aliq_cofins_entrada;
            }
            // Required like perc_aliq_pis_entrada. Any decimal, including negative ones, passes
            // SetValidValue unchanged.
            set
            {
                ReportPropertyChanging("perc_aliq_cofins_entrada");
                _perc_aliq_cofins_entrada = StructuralObject.SetValidValue(value, "perc_aliq_cofins_entrada");
                ReportPropertyChanged("perc_aliq_cofins_entrada");
            }
        }
        /// <summary>
        /// Default 0m when the factory is not used.
        /// </summary>
        private global::System.Decimal _perc_aliq_cofins_entrada;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_interestadual
        {
            get
            {
                return _perc_aliq_icms_interestadual;
            }
            // Nullable rate. This property and its three interestadual siblings are separate from
            // the perc_aliq_icms and perc_reducao_icms values above.
            set
            {
                ReportPropertyChanging("perc_aliq_icms_interestadual");
                _perc_aliq_icms_interestadual = StructuralObject.SetValidValue(value, "perc_aliq_icms_interestadual");
                ReportPropertyChanged("perc_aliq_icms_interestadual");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_icms_interestadual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_interestadual
        {
            get
            {
                return _perc_reducao_icms_interestadual;
            }
            // Stored independently. No code in this class links it to
            // perc_aliq_icms_interestadual.
            set
            {
                ReportPropertyChanging("perc_reducao_icms_interestadual");
                _perc_reducao_icms_interestadual = StructuralObject.SetValidValue(value, "perc_reducao_icms_interestadual");
                ReportPropertyChanged("perc_reducao_icms_interestadual");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_reducao_icms_interestadual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_aliq_icms_st_interestadual
        {
            get
            {
                return _perc_aliq_icms_st_interestadual;
            }
            // Accepts null or any decimal, with no bounds check.
            set
            {
                ReportPropertyChanging("perc_aliq_icms_st_interestadual");
                _perc_aliq_icms_st_interestadual = StructuralObject.SetValidValue(value, "perc_aliq_icms_st_interestadual");
                ReportPropertyChanged("perc_aliq_icms_st_interestadual");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_aliq_icms_st_interestadual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_reducao_icms_st_interestadual
        {
            get
            {
                return _perc_reducao_icms_st_interestadual;
            }
            // Same pattern as perc_reducao_icms_st, kept as its own column.
            set
            {
                ReportPropertyChanging("perc_reducao_icms_st_interestadual");
                _perc_reducao_icms_st_interestadual = StructuralObject.SetValidValue(value, "perc_reducao_icms_st_interestadual");
                ReportPropertyChanged("perc_reducao_icms_st_interestadual");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _perc_reducao_icms_st_interestadual;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_icms_credito_sn
        {
            get
            {
                return _perc_aliq_icms_credito_sn;
            }
            // Required rate that the factory sets. Do not confuse it with the nullable
            // perc_aliq_icms_credito.
            set
            {
                ReportPropertyChanging("perc_aliq_icms_credito_sn");
                _perc_aliq_icms_credito_sn = StructuralObject.SetValidValue(value, "perc_aliq_icms_credito_sn");
                ReportPropertyChanged("perc_aliq_icms_credito_sn");
            }
        }
        /// <summary>
        /// Plain Decimal with a default of 0m. It can never be null.
        /// </summary>
        private global::System.Decimal _perc_aliq_icms_credito_sn;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_pis_saida
        {
            get
            {
                return _perc_aliq_pis_saida;
            }
            // Required. It pairs by name with perc_aliq_pis_entrada, but the two are set
            // separately.
            set
            {
                ReportPropertyChanging("perc_aliq_pis_saida");
                _perc_aliq_pis_saida = StructuralObject.SetValidValue(value, "perc_aliq_pis_saida");
                ReportPropertyChanged("perc_aliq_pis_saida");
            }
        }
        /// <summary>
        /// Default 0m when the instance is made without the factory.
        /// </summary>
        private global::System.Decimal _perc_aliq_pis_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_aliq_cofins_saida
        {
            get
            {
                return _perc_aliq_cofins_saida;
            }
            // The last of the required decimals. Like the others, it passes SetValidValue without
            // a range check.
            set
            {
                ReportPropertyChanging("perc_aliq_cofins_saida");
                _perc_aliq_cofins_saida = StructuralObject.SetValidValue(value, "perc_aliq_cofins_saida");
                ReportPropertyChanged("perc_aliq_cofins_saida");
            }
        }
        /// <summary>
        /// Default 0m.
        /// </summary>
        private global::System.Decimal _perc_aliq_cofins_saida;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida_pf
        {
            get
            {
                return _codi_cfop_saida_pf;
            }
            // codi_cfop_saida_pf and codi_cfop_saida_pj are stored beside codi_cfop_saida. No
            // property chooses between the three.
            set
            {
                ReportPropertyChanging("codi_cfop_saida_pf");
                _codi_cfop_saida_pf = StructuralObject.SetValidValue(value, "codi_cfop_saida_pf");
                ReportPropertyChanged("codi_cfop_saida_pf");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_cfop_saida_pf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cfop_saida_pj
        {
            get
            {
                return _codi_cfop_saida_pj;
            }
            // Independent nullable column. Setting it leaves codi_cfop_saida and
            // codi_cfop_saida_pf untouched.
            set
            {
                ReportPropertyChanging("codi_cfop_saida_pj");
                _codi_cfop_saida_pj = StructuralObject.SetValidValue(value, "codi_cfop_saida_pj");
                ReportPropertyChanged("codi_cfop_saida_pj");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_cfop_saida_pj;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf
        {
            get
            {
                return _codi_st_icms_nf_saida_pf;
            }
            // First of six suffixed codi_st_icms_nf_saida variants. Each is a separate nullable
            // column with its own notifications.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf");
                _codi_st_icms_nf_saida_pf = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj
        {
            get
            {
                return _codi_st_icms_nf_saida_pj;
            }
            // Accepts null or any Int16, with no dependency on the _pf variant.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj");
                _codi_st_icms_nf_saida_pj = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf_est
        {
            get
            {
                return _codi_st_icms_nf_saida_pf_est;
            }
            // The _est variants add a suffix to the _pf and _pj names. They are distinct fields,
            // and setting one copies nothing to another.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf_est");
                _codi_st_icms_nf_saida_pf_est = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf_est");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf_est");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf_est;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj_est
        {
            get
            {
                return _codi_st_icms_nf_saida_pj_est;
            }
            // Same pattern. The name literal must match codi_st_icms_nf_saida_pj_est exactly for
            // tracking to find it.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj_est");
                _codi_st_icms_nf_saida_pj_est = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj_est");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj_est");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj_est;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pf_int
        {
            get
            {
                return _codi_st_icms_nf_saida_pf_int;
            }
            // The _int variant for _pf, stored apart from the _est one.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pf_int");
                _codi_st_icms_nf_saida_pf_int = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pf_int");
                ReportPropertyChanged("codi_st_icms_nf_saida_pf_int");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pf_int;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_icms_nf_saida_pj_int
        {
            get
            {
                return _codi_st_icms_nf_saida_pj_int;
            }
            // Last codi_st_icms_nf_saida variant. Null and any Int16 are accepted.
            set
            {
                ReportPropertyChanging("codi_st_icms_nf_saida_pj_int");
                _codi_st_icms_nf_saida_pj_int = StructuralObject.SetValidValue(value, "codi_st_icms_nf_saida_pj_int");
                ReportPropertyChanged("codi_st_icms_nf_saida_pj_int");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_icms_nf_saida_pj_int;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida_pf
        {
            get
            {
                return _codi_st_csosn_saida_pf;
            }
            // csosn value for the _pf suffix, kept separate from codi_st_csosn_saida. This class
            // applies no fallback when it is null.
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida_pf");
                _codi_st_csosn_saida_pf = StructuralObject.SetValidValue(value, "codi_st_csosn_saida_pf");
                ReportPropertyChanged("codi_st_csosn_saida_pf");
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_csosn_saida_pf;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_st_csosn_saida_pj
        {
            get
            {
                return _codi_st_csosn_saida_pj;
            }
            // Mirrors codi_st_csosn_saida_pf for the _pj suffix, with its own independent
            // notifications.
            set
            {
                ReportPropertyChanging("codi_st_csosn_saida_pj");
                _codi_st_csosn_saida_pj = StructuralObject.SetValidValue(value, "codi_st_csosn_saida_pj");
                ReportPropertyChanged("codi_st_csosn_saida_pj");
            }
        }
        /// <summary>
        /// Default null. This is the last field the DataMember attributes expose to serialization.
        /// </summary>
        private Nullable<global::System.Int16> _codi_st_csosn_saida_pj;

        #endregion

    }

    #endregion
    
}
