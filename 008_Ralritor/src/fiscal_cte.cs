/*
 * Maps one row of the fiscal_cte entity in the RalritorModelo conceptual model onto an Entity
 * Framework EntityObject, so an ObjectContext can load, track and save it. Each scalar property
 * keeps its value in a private field and sends every assignment through one fixed order: a partial
 * Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, the field write,
 * ReportPropertyChanged, then a partial Changed hook. Createfiscal_cte fills the key and every
 * non-nullable decimal through those same setters. Two navigation properties reach child
 * collections through the inherited relationship manager. The serialization attributes let the
 * object graph travel with shared references kept.
 */
namespace Ralritor
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_cte")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_cte : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_cte object.
        /// </summary>
        /// <param name="codi_cte">Initial value of the codi_cte property.</param>
        /// <param name="tot_vCarga">Initial value of the tot_vCarga property.</param>
        /// <param name="tot_qBruto">Initial value of the tot_qBruto property.</param>
        /// <param name="tot_qLiquido">Initial value of the tot_qLiquido property.</param>
        /// <param name="vPercTrib">Initial value of the vPercTrib property.</param>
        /// <param name="vTotTrib">Initial value of the vTotTrib property.</param>
        /// <param name="tot_qVolume">Initial value of the tot_qVolume property.</param>
        /// <param name="tot_qUnid">Initial value of the tot_qUnid property.</param>
        /// <param name="base_calc_icms">Initial value of the base_calc_icms property.</param>
        /// <param name="aliq_icms">Initial value of the aliq_icms property.</param>
        /// <param name="valo_icms">Initial value of the valo_icms property.</param>
        /// <param name="perc_red_bc_icms">Initial value of the perc_red_bc_icms property.</param>
        /// <param name="valo_frete">Initial value of the valo_frete property.</param>
        /// <param name="outr_doc_cte_vDocFisc">Initial value of the outr_doc_cte_vDocFisc property.</param>
        public static fiscal_cte Createfiscal_cte(global::System.Int32 codi_cte, global::System.Decimal tot_vCarga, global::System.Decimal tot_qBruto, global::System.Decimal tot_qLiquido, global::System.Decimal vPercTrib, global::System.Decimal vTotTrib, global::System.Decimal tot_qVolume, global::System.Decimal tot_qUnid, global::System.Decimal base_calc_icms, global::System.Decimal aliq_icms, global::System.Decimal valo_icms, global::System.Decimal perc_red_bc_icms, global::System.Decimal valo_frete, global::System.Decimal outr_doc_cte_vDocFisc)
        {
            // Builds the object with the parameterless constructor and then assigns through the
            // public setters rather than the fields, so each partial hook and each change
            // notification runs just as it would for any caller. At this point no context is
            // tracking the new object yet.
            fiscal_cte fiscal_cte = new fiscal_cte();
            // The key goes through the only guarded setter. A new object already holds 0 in
            // _codi_cte, so passing codi_cte = 0 skips Oncodi_cteChanging and both notifications
            // and leaves the key at 0. Passing 42 runs the whole sequence and stores 42.
            fiscal_cte.codi_cte = codi_cte;
            // tot_vCarga and the decimals after it have no equality guard. Even a value of 0m,
            // which equals the field's default, runs both hooks and both notifications.
            fiscal_cte.tot_vCarga = tot_vCarga;
            fiscal_cte.tot_qBruto = tot_qBruto;
            fiscal_cte.tot_qLiquido = tot_qLiquido;
            // The parameters cover exactly the properties marked IsNullable=false. The nullable
            // strings, dates, flags and short codes start as null, and callers set them after
            // creation.
            fiscal_cte.vPercTrib = vPercTrib;
            fiscal_cte.vTotTrib = vTotTrib;
            fiscal_cte.tot_qVolume = tot_qVolume;
            fiscal_cte.tot_qUnid = tot_qUnid;
            fiscal_cte.base_calc_icms = base_calc_icms;
            fiscal_cte.aliq_icms = aliq_icms;
            fiscal_cte.valo_icms = valo_icms;
            fiscal_cte.perc_red_bc_icms = perc_red_bc_icms;
            fiscal_cte.valo_frete = valo_frete;
            fiscal_cte.outr_doc_cte_vDocFisc = outr_doc_cte_vDocFisc;
            // Returns a detached instance. Nothing here adds it to an ObjectContext, so it is not
            // saved until a caller adds or attaches it.
            return fiscal_cte;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_cte
        {
            get
            {
                // Reads the key field directly. An instance made with new rather than through
                // Createfiscal_cte returns 0, the Int32 default, and the setter's guard treats
                // that 0 as the current key.
                return _codi_cte;
            }
            set
            {
                // Assigning the current key does nothing at all. This matters because Entity
                // Framework refuses a key change on an entity it already tracks, so reassigning
                // the same key never reaches ReportPropertyChanging and cannot throw there.
                if (_codi_cte != value)
                {
                    // The Changing hook receives the incoming key while the getter still returns
                    // the old one. An implementation can therefore compare the two, or throw to
                    // stop the change before anything is reported.
                    Oncodi_cteChanging(value);
                    // Has to come before the field write, because the tracker records the original
                    // value at this call. Entity Framework rejects a ReportPropertyChanged that
                    // has no matching earlier ReportPropertyChanging, so the two calls must stay
                    // paired and in this order.
                    ReportPropertyChanging("codi_cte");
                    // For an Int32 the helper returns the value unchanged. The name argument has
                    // to match the strings in the two report calls and the property name, because
                    // the tracker looks the member up by that text.
                    _codi_cte = StructuralObject.SetValidValue(value, "codi_cte");
                    ReportPropertyChanged("codi_cte");
                    // Runs after the field holds the new key, so reading codi_cte inside
                    // Oncodi_cteChanged already gives the new value.
                    Oncodi_cteChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the property marked EntityKeyProperty=true. It is the only scalar that
        /// is both non-nullable and Int32, so keys above 32767 fit here although the short code
        /// properties, such as codi_empresa, cannot hold them.
        /// </summary>
        private global::System.Int32 _codi_cte;
        /// <summary>
        /// Partial method declarations without a body. When no other part of the class implements
        /// one, every call to it is dropped, including evaluation of its argument, so a hook costs
        /// nothing until someone writes it.
        /// </summary>
        partial void Oncodi_cteChanging(global::System.Int32 value);
        partial void Oncodi_cteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike codi_cte, this setter does not compare with the stored value. Assigning
                // the number already held still calls both hooks and raises both notifications.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // A Nullable<short> passes through SetValidValue unchanged, null included. An int
                // has to be cast to short first, and in an unchecked context (short)40000 silently
                // becomes -25536, so values outside -32768 to 32767 need checking before the cast.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        /// <summary>
        /// Holds null until it is assigned. GetValueOrDefault() turns that null into 0, so callers
        /// that must tell an unset code from a real 0 should test HasValue first.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_cte
        {
            get
            {
                return _situ_cte;
            }
            set
            {
                // The order here is the same for every non-key scalar that follows. If the
                // Changing hook throws, the field and the tracker are both left untouched, because
                // nothing has been reported yet.
                Onsitu_cteChanging(value);
                ReportPropertyChanging("situ_cte");
                // The true argument marks the string as nullable, so null is stored as given
                // instead of raising an exception. Only null is checked, with no trimming, length
                // or format test, so "A" and "A " are stored as different values.
                _situ_cte = StructuralObject.SetValidValue(value, true, "situ_cte");
                ReportPropertyChanged("situ_cte");
                Onsitu_cteChanged();
            }
        }
        /// <summary>
        /// Null until assigned. An empty string is a separate, non-null value and is stored as
        /// such.
        /// </summary>
        private global::System.String _situ_cte;
        partial void Onsitu_cteChanging(global::System.String value);
        partial void Onsitu_cteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_cUF
        {
            get
            {
                return _ide_cUF;
            }
            set
            {
                Onide_cUFChanging(value);
                ReportPropertyChanging("ide_cUF");
                // Kept as text rather than a number, so a value with a leading zero such as "05"
                // is stored exactly and compares unequal to "5". Any numeric reading of it is left
                // to callers.
                _ide_cUF = StructuralObject.SetValidValue(value, true, "ide_cUF");
                ReportPropertyChanged("ide_cUF");
                Onide_cUFChanged();
            }
        }
        /// <summary>
        /// Serialized through the property, because of DataMember. Restoring an object from a data
        /// contract therefore calls this setter and its hooks, the same as a direct assignment
        /// does.
        /// </summary>
        private global::System.String _ide_cUF;
        partial void Onide_cUFChanging(global::System.String value);
        partial void Onide_cUFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_tpAmb
        {
            get
            {
                return _ide_tpAmb;
            }
            set
            {
                // The setter does not limit ide_tpAmb to any fixed set of values. Whatever string
                // arrives, including null, is stored and reported.
                Onide_tpAmbChanging(value);
                ReportPropertyChanging("ide_tpAmb");
                _ide_tpAmb = StructuralObject.SetValidValue(value, true, "ide_tpAmb");
                ReportPropertyChanged("ide_tpAmb");
                Onide_tpAmbChanged();
            }
        }
        /// <summary>
        /// Read directly by the getter with no fallback, so a caller reading it before any
        /// assignment gets null, not an empty string.
        /// </summary>
        private global::System.String _ide_tpAmb;
        partial void Onide_tpAmbChanging(global::System.String value);
        partial void Onide_tpAmbChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_mod
        {
            get
            {
                return _ide_mod;
            }
            set
            {
                Onide_modChanging(value);
                ReportPropertyChanging("ide_mod");
                // Clearing ide_mod means assigning null. That still raises both notifications,
                // like any other value, because nullable strings are accepted.
                _ide_mod = StructuralObject.SetValidValue(value, true, "ide_mod");
                ReportPropertyChanged("ide_mod");
                Onide_modChanged();
            }
        }
        private global::System.String _ide_mod;
        partial void Onide_modChanging(global::System.String value);
        /// <summary>
        /// An implementation of Onide_modChanged runs only after _ide_mod already holds the new
        /// value and the tracker has been told about it.
        /// </summary>
        partial void Onide_modChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_serie
        {
            get
            {
                return _ide_serie;
            }
            set
            {
                Onide_serieChanging(value);
                ReportPropertyChanging("ide_serie");
                // ide_serie is a string although its neighbour ide_nCT is numeric, so sorting by
                // it is textual: "10" comes before "9".
                _ide_serie = StructuralObject.SetValidValue(value, true, "ide_serie");
                ReportPropertyChanged("ide_serie");
                Onide_serieChanged();
            }
        }
        private global::System.String _ide_serie;
        partial void Onide_serieChanging(global::System.String value);
        partial void Onide_serieChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_cDV
        {
            get
            {
                return _ide_cDV;
            }
            set
            {
                Onide_cDVChanging(value);
                ReportPropertyChanging("ide_cDV");
                // Stored as given. Nothing in this class recomputes ide_cDV from other properties,
                // so it keeps its last value even when ide_cCT or ide_nCT change afterwards.
                _ide_cDV = StructuralObject.SetValidValue(value, true, "ide_cDV");
                ReportPropertyChanged("ide_cDV");
                Onide_cDVChanged();
            }
        }
        private global::System.String _ide_cDV;
        partial void Onide_cDVChanging(global::System.String value);
        partial void Onide_cDVChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ide_dEmi
        {
            get
            {
                return _ide_dEmi;
            }
            set
            {
                // A Changing hook here can see a null date arriving; the helper below accepts it
                // as readily as a real value.
                Onide_dEmiChanging(value);
                ReportPropertyChanging("ide_dEmi");
                // A DateTime? is passed through unchanged. Its Kind (Utc, Local or Unspecified) is
                // neither checked nor converted, and any time-of-day part is kept even though
                // ide_hEmi holds a separate time.
                _ide_dEmi = StructuralObject.SetValidValue(value, "ide_dEmi");
                ReportPropertyChanged("ide_dEmi");
                Onide_dEmiChanged();
            }
        }
        /// <summary>
        /// Paired with _ide_hEmi, but either can be null without the other. A caller wanting one
        /// instant can combine them as ide_dEmi.Value.Date + ide_hEmi.Value after checking that
        /// both HasValue.
        /// </summary>
        private Nullable<global::System.DateTime> _ide_dEmi;
        partial void Onide_dEmiChanging(Nullable<global::System.DateTime> value);
        partial void Onide_dEmiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> ide_hEmi
        {
            get
            {
                return _ide_hEmi;
            }
            set
            {
                Onide_hEmiChanging(value);
                ReportPropertyChanging("ide_hEmi");
                // A TimeSpan is not limited to one day here: a span of 26 hours, or a negative
                // span, passes through unchanged. Adding such a value to a date would move it onto
                // a different day.
                _ide_hEmi = StructuralObject.SetValidValue(value, "ide_hEmi");
                ReportPropertyChanged("ide_hEmi");
                Onide_hEmiChanged();
            }
        }
        /// <summary>
        /// A TimeSpan? rather than a DateTime, so it carries no date and no Kind. TimeSpan.Zero is
        /// a real value, distinct from null.
        /// </summary>
        private Nullable<global::System.TimeSpan> _ide_hEmi;
        partial void Onide_hEmiChanging(Nullable<global::System.TimeSpan> value);
        partial void Onide_hEmiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_tpEmis
        {
            get
            {
                return _ide_tpEmis;
            }
            set
            {
                // Onide_tpEmisChanging gets the proposed value before validation, so it can
                // inspect a null that SetValidValue will then accept.
                Onide_tpEmisChanging(value);
                ReportPropertyChanging("ide_tpEmis");
                _ide_tpEmis = StructuralObject.SetValidValue(value, true, "ide_tpEmis");
                ReportPropertyChanged("ide_tpEmis");
                Onide_tpEmisChanged();
            }
        }
        private global::System.String _ide_tpEmis;
        partial void Onide_tpEmisChanging(global::System.String value);
        partial void Onide_tpEmisChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_procEmi
        {
            get
            {
                return _ide_procEmi;
            }
            set
            {
                Onide_procEmiChanging(value);
                ReportPropertyChanging("ide_procEmi");
                // Assigning the same string twice still runs the full sequence, because this
                // setter does not compare with _ide_procEmi first.
                _ide_procEmi = StructuralObject.SetValidValue(value, true, "ide_procEmi");
                ReportPropertyChanged("ide_procEmi");
                Onide_procEmiChanged();
            }
        }
        private global::System.String _ide_procEmi;
        partial void Onide_procEmiChanging(global::System.String value);
        partial void Onide_procEmiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_verProc
        {
            get
            {
                return _ide_verProc;
            }
            set
            {
                Onide_verProcChanging(value);
                ReportPropertyChanging("ide_verProc");
                // Free text with no format rule in this class. A value such as "abc " keeps its
                // trailing space, and assigning null clears it.
                _ide_verProc = StructuralObject.SetValidValue(value, true, "ide_verProc");
                ReportPropertyChanged("ide_verProc");
                Onide_verProcChanged();
            }
        }
        private global::System.String _ide_verProc;
        partial void Onide_verProcChanging(global::System.String value);
        partial void Onide_verProcChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa_emitente
        {
            get
            {
                return _codi_empresa_emitente;
            }
            set
            {
                Oncodi_empresa_emitenteChanging(value);
                ReportPropertyChanging("codi_empresa_emitente");
                // A short code kept apart from codi_empresa. The class never copies one into the
                // other or keeps them equal, so each has to be assigned on its own.
                _codi_empresa_emitente = StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                ReportPropertyChanged("codi_empresa_emitente");
                Oncodi_empresa_emitenteChanged();
            }
        }
        /// <summary>
        /// Like the other Nullable&lt;short&gt; fields it starts as null. Comparing it with
        /// codi_empresa gives false when exactly one of them is null, and true when both are null.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa_emitente;
        partial void Oncodi_empresa_emitenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_emitenteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_CNPJ
        {
            get
            {
                return _ide_emit_CNPJ;
            }
            set
            {
                // Held beside ide_emit_CPF as two independent nullable strings. Setting one does
                // not clear the other, so both can hold values at the same time.
                Onide_emit_CNPJChanging(value);
                ReportPropertyChanging("ide_emit_CNPJ");
                // Any punctuation in the assigned text is kept: "12.345" and "12345" are different
                // stored values, because nothing normalizes the string before the field write.
                _ide_emit_CNPJ = StructuralObject.SetValidValue(value, true, "ide_emit_CNPJ");
                ReportPropertyChanged("ide_emit_CNPJ");
                Onide_emit_CNPJChanged();
            }
        }
        private global::System.String _ide_emit_CNPJ;
        partial void Onide_emit_CNPJChanging(global::System.String value);
        partial void Onide_emit_CNPJChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_CPF
        {
            get
            {
                return _ide_emit_CPF;
            }
            set
            {
                Onide_emit_CPFChanging(value);
                ReportPropertyChanging("ide_emit_CPF");
                // Setting this to null leaves ide_emit_CNPJ untouched, and the reverse is also
                // true. Each property reports only its own name to the change tracker.
                _ide_emit_CPF = StructuralObject.SetValidValue(value, true, "ide_emit_CPF");
                ReportPropertyChanged("ide_emit_CPF");
                Onide_emit_CPFChanged();
            }
        }
        private global::System.String _ide_emit_CPF;
        partial void Onide_emit_CPFChanging(global::System.String value);
        partial void Onide_emit_CPFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_IE
        {
            get
            {
                return _ide_emit_IE;
            }
            set
            {
                Onide_emit_IEChanging(value);
                ReportPropertyChanging("ide_emit_IE");
                // The tracker looks members up by the name given here, so the three "ide_emit_IE"
                // strings in this setter must stay identical to the property name.
                _ide_emit_IE = StructuralObject.SetValidValue(value, true, "ide_emit_IE");
                ReportPropertyChanged("ide_emit_IE");
                Onide_emit_IEChanged();
            }
        }
        private global::System.String _ide_emit_IE;
        partial void Onide_emit_IEChanging(global::System.String value);
        partial void Onide_emit_IEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_xNome
        {
            get
            {
                return _ide_emit_xNome;
            }
            set
            {
                Onide_emit_xNomeChanging(value);
                ReportPropertyChanging("ide_emit_xNome");
                // No maximum length is applied here. A long name passes the setter, and any column
                // limit only shows up when the context saves.
                _ide_emit_xNome = StructuralObject.SetValidValue(value, true, "ide_emit_xNome");
                ReportPropertyChanged("ide_emit_xNome");
                Onide_emit_xNomeChanged();
            }
        }
        private global::System.String _ide_emit_xNome;
        partial void Onide_emit_xNomeChanging(global::System.String value);
        partial void Onide_emit_xNomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_xFant
        {
            get
            {
                return _ide_emit_xFant;
            }
            set
            {
                Onide_emit_xFantChanging(value);
                ReportPropertyChanging("ide_emit_xFant");
                // Independent of ide_emit_xNome, so leaving one null while the other is set is
                // accepted.
                _ide_emit_xFant = StructuralObject.SetValidValue(value, true, "ide_emit_xFant");
                ReportPropertyChanged("ide_emit_xFant");
                Onide_emit_xFantChanged();
            }
        }
        private global::System.String _ide_emit_xFant;
        partial void Onide_emit_xFantChanging(global::System.String value);
        partial void Onide_emit_xFantChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_xLgr
        {
            get
            {
                return _ide_emit_xLgr;
            }
            set
            {
                Onide_emit_xLgrChanging(value);
                ReportPropertyChanging("ide_emit_xLgr");
                // Each address part in the ide_emit_ group is a separate nullable column. Setting
                // one never fills in or clears the others.
                _ide_emit_xLgr = StructuralObject.SetValidValue(value, true, "ide_emit_xLgr");
                ReportPropertyChanged("ide_emit_xLgr");
                Onide_emit_xLgrChanged();
            }
        }
        private global::System.String _ide_emit_xLgr;
        partial void Onide_emit_xLgrChanging(global::System.String value);
        partial void Onide_emit_xLgrChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_nro
        {
            get
            {
                return _ide_emit_nro;
            }
            set
            {
                Onide_emit_nroChanging(value);
                ReportPropertyChanging("ide_emit_nro");
                // Kept as a string, so a value like "12A" can be stored where a numeric type would
                // reject it.
                _ide_emit_nro = StructuralObject.SetValidValue(value, true, "ide_emit_nro");
                ReportPropertyChanged("ide_emit_nro");
                Onide_emit_nroChanged();
            }
        }
        private global::System.String _ide_emit_nro;
        partial void Onide_emit_nroChanging(global::System.String value);
        partial void Onide_emit_nroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_xCpl
        {
            get
            {
                return _ide_emit_xCpl;
            }
            set
            {
                Onide_emit_xCplChanging(value);
                ReportPropertyChanging("ide_emit_xCpl");
                // Null and the empty string are both accepted and stay distinct in the field, so a
                // test for "no value" has to check both.
                _ide_emit_xCpl = StructuralObject.SetValidValue(value, true, "ide_emit_xCpl");
                ReportPropertyChanged("ide_emit_xCpl");
                Onide_emit_xCplChanged();
            }
        }
        private global::System.String _ide_emit_xCpl;
        partial void Onide_emit_xCplChanging(global::System.String value);
        partial void Onide_emit_xCplChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_xBairro
        {
            get
            {
                return _ide_emit_xBairro;
            }
            set
            {
                Onide_emit_xBairroChanging(value);
                ReportPropertyChanging("ide_emit_xBairro");
                // Raises PropertyChanging and PropertyChanged through the inherited reporting
                // calls, so bound UI or listeners see this change just as they see changes to the
                // other properties.
                _ide_emit_xBairro = StructuralObject.SetValidValue(value, true, "ide_emit_xBairro");
                ReportPropertyChanged("ide_emit_xBairro");
                Onide_emit_xBairroChanged();
            }
        }
        private global::System.String _ide_emit_xBairro;
        partial void Onide_emit_xBairroChanging(global::System.String value);
        partial void Onide_emit_xBairroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_emit_codi_municipio
        {
            get
            {
                return _ide_emit_codi_municipio;
            }
            set
            {
                Onide_emit_codi_municipioChanging(value);
                ReportPropertyChanging("ide_emit_codi_municipio");
                // Unlike the text address parts around it, this one is a nullable short code. An
                // int above 32767 cannot be assigned without overflowing when cast.
                _ide_emit_codi_municipio = StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                ReportPropertyChanged("ide_emit_codi_municipio");
                Onide_emit_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_emit_codi_municipio;
        partial void Onide_emit_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_emit_codi_municipioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_CEP
        {
            get
            {
                return _ide_emit_CEP;
            }
            set
            {
                Onide_emit_CEPChanging(value);
                ReportPropertyChanging("ide_emit_CEP");
                // Stored as text, so leading zeros survive: "0123" keeps its first digit, which an
                // integer column would drop.
                _ide_emit_CEP = StructuralObject.SetValidValue(value, true, "ide_emit_CEP");
                ReportPropertyChanged("ide_emit_CEP");
                Onide_emit_CEPChanged();
            }
        }
        private global::System.String _ide_emit_CEP;
        partial void Onide_emit_CEPChanging(global::System.String value);
        partial void Onide_emit_CEPChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_email
        {
            get
            {
                return _ide_emit_email;
            }
            set
            {
                Onide_emit_emailChanging(value);
                ReportPropertyChanging("ide_emit_email");
                // This class does not check the address format. Any string, including one without
                // an @, is stored.
                _ide_emit_email = StructuralObject.SetValidValue(value, true, "ide_emit_email");
                ReportPropertyChanged("ide_emit_email");
                Onide_emit_emailChanged();
            }
        }
        private global::System.String _ide_emit_email;
        partial void Onide_emit_emailChanging(global::System.String value);
        partial void Onide_emit_emailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infModal_tpModal
        {
            get
            {
                return _infModal_tpModal;
            }
            set
            {
                OninfModal_tpModalChanging(value);
                ReportPropertyChanging("infModal_tpModal");
                // Stored as plain text with no link to infModal_versaoModal. Changing one does not
                // touch the other.
                _infModal_tpModal = StructuralObject.SetValidValue(value, true, "infModal_tpModal");
                ReportPropertyChanged("infModal_tpModal");
                OninfModal_tpModalChanged();
            }
        }
        private global::System.String _infModal_tpModal;
        partial void OninfModal_tpModalChanging(global::System.String value);
        partial void OninfModal_tpModalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infModal_versaoModal
        {
            get
            {
                return _infModal_versaoModal;
            }
            set
            {
                OninfModal_versaoModalChanging(value);
                ReportPropertyChanging("infModal_versaoModal");
                // Only null is tolerated specially; every other string, empty included, is written
                // to the field as it arrives.
                _infModal_versaoModal = StructuralObject.SetValidValue(value, true, "infModal_versaoModal");
                ReportPropertyChanged("infModal_versaoModal");
                OninfModal_versaoModalChanged();
            }
        }
        private global::System.String _infModal_versaoModal;
        partial void OninfModal_versaoModalChanging(global::System.String value);
        partial void OninfModal_versaoModalChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal tot_vCarga
        {
            get
            {
                return _tot_vCarga;
            }
            set
            {
                // Non-nullable decimal, and also a factory parameter. Its setter still runs
                // unconditionally when reassigned, just like the nullable properties.
                Ontot_vCargaChanging(value);
                ReportPropertyChanging("tot_vCarga");
                // SetValidValue returns a decimal unchanged with no rounding, so 10.555m is held
                // with three decimal places in this object whatever scale the mapped column has.
                _tot_vCarga = StructuralObject.SetValidValue(value, "tot_vCarga");
                ReportPropertyChanged("tot_vCarga");
                Ontot_vCargaChanged();
            }
        }
        /// <summary>
        /// Defaults to 0m on an instance made with new rather than Createfiscal_cte. That 0m cannot
        /// be told apart from a zero assigned on purpose.
        /// </summary>
        private global::System.Decimal _tot_vCarga;
        partial void Ontot_vCargaChanging(global::System.Decimal value);
        partial void Ontot_vCargaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tot_cUnid
        {
            get
            {
                return _tot_cUnid;
            }
            set
            {
                Ontot_cUnidChanging(value);
                ReportPropertyChanging("tot_cUnid");
                // Not tied to any of the tot_q* quantities. Setting it does not convert or check
                // them.
                _tot_cUnid = StructuralObject.SetValidValue(value, true, "tot_cUnid");
                ReportPropertyChanged("tot_cUnid");
                Ontot_cUnidChanged();
            }
        }
        private global::System.String _tot_cUnid;
        partial void Ontot_cUnidChanging(global::System.String value);
        partial void Ontot_cUnidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infAdic_infCpl
        {
            get
            {
                return _infAdic_infCpl;
            }
            set
            {
                OninfAdic_infCplChanging(value);
                ReportPropertyChanging("infAdic_infCpl");
                // The two infAdic_ text properties here, together with infAdic_xEmi and
                // infAdic_xObsl further down, are separate columns. None is derived from another.
                _infAdic_infCpl = StructuralObject.SetValidValue(value, true, "infAdic_infCpl");
                ReportPropertyChanged("infAdic_infCpl");
                OninfAdic_infCplChanged();
            }
        }
        private global::System.String _infAdic_infCpl;
        partial void OninfAdic_infCplChanging(global::System.String value);
        partial void OninfAdic_infCplChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infAdic_infAdFisco
        {
            get
            {
                return _infAdic_infAdFisco;
            }
            set
            {
                OninfAdic_infAdFiscoChanging(value);
                ReportPropertyChanging("infAdic_infAdFisco");
                // Accepts text of any length or content; whatever limit applies is enforced only
                // when saving.
                _infAdic_infAdFisco = StructuralObject.SetValidValue(value, true, "infAdic_infAdFisco");
                ReportPropertyChanged("infAdic_infAdFisco");
                OninfAdic_infAdFiscoChanged();
            }
        }
        private global::System.String _infAdic_infAdFisco;
        partial void OninfAdic_infAdFiscoChanging(global::System.String value);
        partial void OninfAdic_infAdFiscoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String protCTe_infProt_chCTe
        {
            get
            {
                return _protCTe_infProt_chCTe;
            }
            set
            {
                OnprotCTe_infProt_chCTeChanging(value);
                ReportPropertyChanging("protCTe_infProt_chCTe");
                // The protCTe_infProt_ properties are four independent columns. Setting chCTe does
                // not set dhRecbto, nProt or digVal, so the group can be partly filled.
                _protCTe_infProt_chCTe = StructuralObject.SetValidValue(value, true, "protCTe_infProt_chCTe");
                ReportPropertyChanged("protCTe_infProt_chCTe");
                OnprotCTe_infProt_chCTeChanged();
            }
        }
        private global::System.String _protCTe_infProt_chCTe;
        partial void OnprotCTe_infProt_chCTeChanging(global::System.String value);
        partial void OnprotCTe_infProt_chCTeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> protCTe_infProt_dhRecbto
        {
            get
            {
                return _protCTe_infProt_dhRecbto;
            }
            set
            {
                OnprotCTe_infProt_dhRecbtoChanging(value);
                ReportPropertyChanging("protCTe_infProt_dhRecbto");
                // Null and a date are both accepted. DateTime.MinValue would be stored as a real
                // value rather than treated as empty.
                _protCTe_infProt_dhRecbto = StructuralObject.SetValidValue(value, "protCTe_infProt_dhRecbto");
                ReportPropertyChanged("protCTe_infProt_dhRecbto");
                OnprotCTe_infProt_dhRecbtoChanged();
            }
        }
        private Nullable<global::System.DateTime> _protCTe_infProt_dhRecbto;
        partial void OnprotCTe_infProt_dhRecbtoChanging(Nullable<global::System.DateTime> value);
        partial void OnprotCTe_infProt_dhRecbtoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String protCTe_infProt_nProt
        {
            get
            {
                return _protCTe_infProt_nProt;
            }
            set
            {
                OnprotCTe_infProt_nProtChanging(value);
                ReportPropertyChanging("protCTe_infProt_nProt");
                // Text, so any leading zeros in the assigned value are kept exactly.
                _protCTe_infProt_nProt = StructuralObject.SetValidValue(value, true, "protCTe_infProt_nProt");
                ReportPropertyChanged("protCTe_infProt_nProt");
                OnprotCTe_infProt_nProtChanged();
            }
        }
        private global::System.String _protCTe_infProt_nProt;
        partial void OnprotCTe_infProt_nProtChanging(global::System.String value);
        partial void OnprotCTe_infProt_nProtChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String protCTe_infProt_digVal
        {
            get
            {
                return _protCTe_infProt_digVal;
            }
            set
            {
                OnprotCTe_infProt_digValChanging(value);
                ReportPropertyChanging("protCTe_infProt_digVal");
                // Stored verbatim. Nothing here decodes or checks the content.
                _protCTe_infProt_digVal = StructuralObject.SetValidValue(value, true, "protCTe_infProt_digVal");
                ReportPropertyChanged("protCTe_infProt_digVal");
                OnprotCTe_infProt_digValChanged();
            }
        }
        private global::System.String _protCTe_infProt_digVal;
        partial void OnprotCTe_infProt_digValChanging(global::System.String value);
        partial void OnprotCTe_infProt_digValChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> cancCTe_dhCanc
        {
            get
            {
                return _cancCTe_dhCanc;
            }
            set
            {
                OncancCTe_dhCancChanging(value);
                ReportPropertyChanging("cancCTe_dhCanc");
                // Nothing here orders cancCTe_dhCanc against protCTe_infProt_dhRecbto or
                // encCTe_dhEnc. Each date is stored as assigned, even if it is earlier than the
                // others.
                _cancCTe_dhCanc = StructuralObject.SetValidValue(value, "cancCTe_dhCanc");
                ReportPropertyChanged("cancCTe_dhCanc");
                OncancCTe_dhCancChanged();
            }
        }
        private Nullable<global::System.DateTime> _cancCTe_dhCanc;
        partial void OncancCTe_dhCancChanging(Nullable<global::System.DateTime> value);
        partial void OncancCTe_dhCancChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cancCTe_xJust
        {
            get
            {
                return _cancCTe_xJust;
            }
            set
            {
                OncancCTe_xJustChanging(value);
                ReportPropertyChanging("cancCTe_xJust");
                // Free text for the cancCTe_ group. Setting it does not require or change
                // cancCTe_dhCanc or cancCTe_nProt.
                _cancCTe_xJust = StructuralObject.SetValidValue(value, true, "cancCTe_xJust");
                ReportPropertyChanged("cancCTe_xJust");
                OncancCTe_xJustChanged();
            }
        }
        private global::System.String _cancCTe_xJust;
        partial void OncancCTe_xJustChanging(global::System.String value);
        partial void OncancCTe_xJustChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cancCTe_nProt
        {
            get
            {
                return _cancCTe_nProt;
            }
            set
            {
                OncancCTe_nProtChanging(value);
                ReportPropertyChanging("cancCTe_nProt");
                // A separate column from protCTe_infProt_nProt and encCTe_nProt. Assigning one of
                // the three never copies into the others.
                _cancCTe_nProt = StructuralObject.SetValidValue(value, true, "cancCTe_nProt");
                ReportPropertyChanged("cancCTe_nProt");
                OncancCTe_nProtChanged();
            }
        }
        private global::System.String _cancCTe_nProt;
        partial void OncancCTe_nProtChanging(global::System.String value);
        partial void OncancCTe_nProtChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> encCTe_dhEnc
        {
            get
            {
                return _encCTe_dhEnc;
            }
            set
            {
                OnencCTe_dhEncChanging(value);
                ReportPropertyChanging("encCTe_dhEnc");
                // Like the other DateTime? setters, this leaves Kind as it is. Two values for the
                // same moment, one Utc and one Local, are not converted to match.
                _encCTe_dhEnc = StructuralObject.SetValidValue(value, "encCTe_dhEnc");
                ReportPropertyChanged("encCTe_dhEnc");
                OnencCTe_dhEncChanged();
            }
        }
        private Nullable<global::System.DateTime> _encCTe_dhEnc;
        partial void OnencCTe_dhEncChanging(Nullable<global::System.DateTime> value);
        partial void OnencCTe_dhEncChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String encCTe_nProt
        {
            get
            {
                return _encCTe_nProt;
            }
            set
            {
                OnencCTe_nProtChanging(value);
                ReportPropertyChanging("encCTe_nProt");
                // Its Changing hook runs before the tracker is told, so an implementation that
                // throws keeps encCTe_nProt at its old value.
                _encCTe_nProt = StructuralObject.SetValidValue(value, true, "encCTe_nProt");
                ReportPropertyChanged("encCTe_nProt");
                OnencCTe_nProtChanged();
            }
        }
        private global::System.String _encCTe_nProt;
        partial void OnencCTe_nProtChanging(global::System.String value);
        partial void OnencCTe_nProtChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ide_nCT
        {
            get
            {
                return _ide_nCT;
            }
            set
            {
                Onide_nCTChanging(value);
                ReportPropertyChanging("ide_nCT");
                // A nullable Int32, wider than the short codes, so it holds up to 2147483647.
                // Arithmetic such as ide_nCT + 1 yields an int? that is null whenever ide_nCT is
                // null.
                _ide_nCT = StructuralObject.SetValidValue(value, "ide_nCT");
                ReportPropertyChanged("ide_nCT");
                Onide_nCTChanged();
            }
        }
        /// <summary>
        /// Starts as null, so code that needs a number must test HasValue or use
        /// GetValueOrDefault(), which gives 0.
        /// </summary>
        private Nullable<global::System.Int32> _ide_nCT;
        partial void Onide_nCTChanging(Nullable<global::System.Int32> value);
        partial void Onide_nCTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_tpCTe
        {
            get
            {
                return _ide_tpCTe;
            }
            set
            {
                Onide_tpCTeChanging(value);
                ReportPropertyChanging("ide_tpCTe");
                // A text code with no restriction in this setter; any string, including null, is
                // stored.
                _ide_tpCTe = StructuralObject.SetValidValue(value, true, "ide_tpCTe");
                ReportPropertyChanged("ide_tpCTe");
                Onide_tpCTeChanged();
            }
        }
        private global::System.String _ide_tpCTe;
        partial void Onide_tpCTeChanging(global::System.String value);
        partial void Onide_tpCTeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_cCT
        {
            get
            {
                return _ide_cCT;
            }
            set
            {
                Onide_cCTChanging(value);
                ReportPropertyChanging("ide_cCT");
                // A string, not a number, so a value such as "00001234" keeps all its digits and
                // differs from "1234".
                _ide_cCT = StructuralObject.SetValidValue(value, true, "ide_cCT");
                ReportPropertyChanged("ide_cCT");
                Onide_cCTChanged();
            }
        }
        private global::System.String _ide_cCT;
        partial void Onide_cCTChanging(global::System.String value);
        partial void Onide_cCTChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ide_indGlobalizado
        {
            get
            {
                return _ide_indGlobalizado;
            }
            set
            {
                Onide_indGlobalizadoChanging(value);
                ReportPropertyChanging("ide_indGlobalizado");
                // Three-state flag: true, false or null. A test written as ide_indGlobalizado ==
                // true treats null like false, while ide_indGlobalizado.Value throws
                // InvalidOperationException when it is null.
                _ide_indGlobalizado = StructuralObject.SetValidValue(value, "ide_indGlobalizado");
                ReportPropertyChanged("ide_indGlobalizado");
                Onide_indGlobalizadoChanged();
            }
        }
        private Nullable<global::System.Boolean> _ide_indGlobalizado;
        partial void Onide_indGlobalizadoChanging(Nullable<global::System.Boolean> value);
        partial void Onide_indGlobalizadoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_tpServ
        {
            get
            {
                return _ide_tpServ;
            }
            set
            {
                Onide_tpServChanging(value);
                ReportPropertyChanging("ide_tpServ");
                // Not checked against ide_tpCTe or any other property. Combinations are only
                // constrained outside this class, if at all.
                _ide_tpServ = StructuralObject.SetValidValue(value, true, "ide_tpServ");
                ReportPropertyChanged("ide_tpServ");
                Onide_tpServChanged();
            }
        }
        private global::System.String _ide_tpServ;
        partial void Onide_tpServChanging(global::System.String value);
        partial void Onide_tpServChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ide_retira
        {
            get
            {
                return _ide_retira;
            }
            set
            {
                Onide_retiraChanging(value);
                ReportPropertyChanging("ide_retira");
                // Also a bool?. GetValueOrDefault() maps null to false, so callers that must tell
                // "unset" from false have to test HasValue first.
                _ide_retira = StructuralObject.SetValidValue(value, "ide_retira");
                ReportPropertyChanged("ide_retira");
                Onide_retiraChanged();
            }
        }
        private Nullable<global::System.Boolean> _ide_retira;
        partial void Onide_retiraChanging(Nullable<global::System.Boolean> value);
        partial void Onide_retiraChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_tpTomador
        {
            get
            {
                return _ide_tpTomador;
            }
            set
            {
                Onide_tpTomadorChanging(value);
                ReportPropertyChanging("ide_tpTomador");
                // A text code kept apart from codi_relacionamento_tomador and the ide_toma_
                // fields. Setting it does not fill those fields or clear them.
                _ide_tpTomador = StructuralObject.SetValidValue(value, true, "ide_tpTomador");
                ReportPropertyChanged("ide_tpTomador");
                Onide_tpTomadorChanged();
            }
        }
        private global::System.String _ide_tpTomador;
        partial void Onide_tpTomadorChanging(global::System.String value);
        partial void Onide_tpTomadorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_indIEToma
        {
            get
            {
                return _ide_indIEToma;
            }
            set
            {
                Onide_indIETomaChanging(value);
                ReportPropertyChanging("ide_indIEToma");
                // Stored as a string rather than a bool or number, so "1" and " 1" are different
                // values here.
                _ide_indIEToma = StructuralObject.SetValidValue(value, true, "ide_indIEToma");
                ReportPropertyChanged("ide_indIEToma");
                Onide_indIETomaChanged();
            }
        }
        private global::System.String _ide_indIEToma;
        partial void Onide_indIETomaChanging(global::System.String value);
        partial void Onide_indIETomaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            set
            {
                Oncodi_cfopChanging(value);
                ReportPropertyChanging("codi_cfop");
                // A nullable short code. Casting an int such as 5352 fits, but any value above
                // 32767 overflows when cast to short.
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                Oncodi_cfopChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_destinatario
        {
            get
            {
                return _codi_relacionamento_destinatario;
            }
            set
            {
                Oncodi_relacionamento_destinatarioChanging(value);
                ReportPropertyChanging("codi_relacionamento_destinatario");
                // A short code held next to the ide_dest_ text fields. Assigning it does not load
                // or copy any data into those fields.
                _codi_relacionamento_destinatario = StructuralObject.SetValidValue(value, "codi_relacionamento_destinatario");
                ReportPropertyChanged("codi_relacionamento_destinatario");
                Oncodi_relacionamento_destinatarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_destinatario;
        partial void Oncodi_relacionamento_destinatarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_destinatarioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_xNome
        {
            get
            {
                return _ide_dest_xNome;
            }
            set
            {
                Onide_dest_xNomeChanging(value);
                ReportPropertyChanging("ide_dest_xNome");
                // The ide_dest_ strings are set one by one. The class has no method that fills the
                // whole group at once, so a partly filled group is possible.
                _ide_dest_xNome = StructuralObject.SetValidValue(value, true, "ide_dest_xNome");
                ReportPropertyChanged("ide_dest_xNome");
                Onide_dest_xNomeChanged();
            }
        }
        private global::System.String _ide_dest_xNome;
        partial void Onide_dest_xNomeChanging(global::System.String value);
        partial void Onide_dest_xNomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_xLgr
        {
            get
            {
                return _ide_dest_xLgr;
            }
            set
            {
                Onide_dest_xLgrChanging(value);
                ReportPropertyChanging("ide_dest_xLgr");
                // Nullable like every address text here; assigning null removes the stored value.
                _ide_dest_xLgr = StructuralObject.SetValidValue(value, true, "ide_dest_xLgr");
                ReportPropertyChanged("ide_dest_xLgr");
                Onide_dest_xLgrChanged();
            }
        }
        private global::System.String _ide_dest_xLgr;
        partial void Onide_dest_xLgrChanging(global::System.String value);
        partial void Onide_dest_xLgrChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_nro
        {
            get
            {
                return _ide_dest_nro;
            }
            set
            {
                Onide_dest_nroChanging(value);
                ReportPropertyChanging("ide_dest_nro");
                // Text, so a value like "12A" stays storable.
                _ide_dest_nro = StructuralObject.SetValidValue(value, true, "ide_dest_nro");
                ReportPropertyChanged("ide_dest_nro");
                Onide_dest_nroChanged();
            }
        }
        private global::System.String _ide_dest_nro;
        partial void Onide_dest_nroChanging(global::System.String value);
        partial void Onide_dest_nroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_xCpl
        {
            get
            {
                return _ide_dest_xCpl;
            }
            set
            {
                Onide_dest_xCplChanging(value);
                ReportPropertyChanging("ide_dest_xCpl");
                // Assigning an empty string stores "" rather than null, and the two stay
                // distinguishable afterwards.
                _ide_dest_xCpl = StructuralObject.SetValidValue(value, true, "ide_dest_xCpl");
                ReportPropertyChanged("ide_dest_xCpl");
                Onide_dest_xCplChanged();
            }
        }
        private global::System.String _ide_dest_xCpl;
        partial void Onide_dest_xCplChanging(global::System.String value);
        partial void Onide_dest_xCplChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_xBairro
        {
            get
            {
                return _ide_dest_xBairro;
            }
            set
            {
                Onide_dest_xBairroChanging(value);
                ReportPropertyChanging("ide_dest_xBairro");
                // Calls its own pair of hooks, Onide_dest_xBairroChanging and
                // Onide_dest_xBairroChanged, which stay inert unless implemented elsewhere in the
                // partial class.
                _ide_dest_xBairro = StructuralObject.SetValidValue(value, true, "ide_dest_xBairro");
                ReportPropertyChanged("ide_dest_xBairro");
                Onide_dest_xBairroChanged();
            }
        }
        private global::System.String _ide_dest_xBairro;
        partial void Onide_dest_xBairroChanging(global::System.String value);
        partial void Onide_dest_xBairroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_dest_codi_municipio
        {
            get
            {
                return _ide_dest_codi_municipio;
            }
            set
            {
                Onide_dest_codi_municipioChanging(value);
                ReportPropertyChanging("ide_dest_codi_municipio");
                // A nullable short code, unlike the text parts of the same address. Null here
                // means only that no code was assigned.
                _ide_dest_codi_municipio = StructuralObject.SetValidValue(value, "ide_dest_codi_municipio");
                ReportPropertyChanged("ide_dest_codi_municipio");
                Onide_dest_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_dest_codi_municipio;
        partial void Onide_dest_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_dest_codi_municipioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio_env
        {
            get
            {
                return _codi_municipio_env;
            }
            set
            {
                Oncodi_municipio_envChanging(value);
                ReportPropertyChanging("codi_municipio_env");
                // One of three separate short codes: codi_municipio_env, codi_municipio_ini and
                // codi_municipio_fim. None is derived from another.
                _codi_municipio_env = StructuralObject.SetValidValue(value, "codi_municipio_env");
                ReportPropertyChanged("codi_municipio_env");
                Oncodi_municipio_envChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio_env;
        partial void Oncodi_municipio_envChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_envChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio_ini
        {
            get
            {
                return _codi_municipio_ini;
            }
            set
            {
                Oncodi_municipio_iniChanging(value);
                ReportPropertyChanging("codi_municipio_ini");
                // codi_municipio_ini and codi_municipio_fim are unrelated in this class. Equal
                // values, any order, or one of them null are all accepted.
                _codi_municipio_ini = StructuralObject.SetValidValue(value, "codi_municipio_ini");
                ReportPropertyChanged("codi_municipio_ini");
                Oncodi_municipio_iniChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio_ini;
        partial void Oncodi_municipio_iniChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_iniChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio_fim
        {
            get
            {
                return _codi_municipio_fim;
            }
            set
            {
                Oncodi_municipio_fimChanging(value);
                ReportPropertyChanging("codi_municipio_fim");
                // Reported under its own name only, so changing it marks just this member as
                // changed, not codi_municipio_ini.
                _codi_municipio_fim = StructuralObject.SetValidValue(value, "codi_municipio_fim");
                ReportPropertyChanged("codi_municipio_fim");
                Oncodi_municipio_fimChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio_fim;
        partial void Oncodi_municipio_fimChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipio_fimChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cst_icms
        {
            get
            {
                return _codi_cst_icms;
            }
            set
            {
                Oncodi_cst_icmsChanging(value);
                ReportPropertyChanging("codi_cst_icms");
                // A nullable short code, stored as given. Nothing relates it to base_calc_icms,
                // aliq_icms or valo_icms.
                _codi_cst_icms = StructuralObject.SetValidValue(value, "codi_cst_icms");
                ReportPropertyChanged("codi_cst_icms");
                Oncodi_cst_icmsChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cst_icms;
        partial void Oncodi_cst_icmsChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cst_icmsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_remetente
        {
            get
            {
                return _codi_relacionamento_remetente;
            }
            set
            {
                Oncodi_relacionamento_remetenteChanging(value);
                ReportPropertyChanging("codi_relacionamento_remetente");
                // Kept apart from the ide_rem_ text fields, the same way
                // codi_relacionamento_destinatario is kept apart from ide_dest_.
                _codi_relacionamento_remetente = StructuralObject.SetValidValue(value, "codi_relacionamento_remetente");
                ReportPropertyChanged("codi_relacionamento_remetente");
                Oncodi_relacionamento_remetenteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_remetente;
        partial void Oncodi_relacionamento_remetenteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_remetenteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_CNPJ
        {
            get
            {
                return _ide_rem_CNPJ;
            }
            set
            {
                Onide_rem_CNPJChanging(value);
                ReportPropertyChanging("ide_rem_CNPJ");
                // Like the emit pair, ide_rem_CNPJ and ide_rem_CPF are independent. Setting one
                // never clears the other.
                _ide_rem_CNPJ = StructuralObject.SetValidValue(value, true, "ide_rem_CNPJ");
                ReportPropertyChanged("ide_rem_CNPJ");
                Onide_rem_CNPJChanged();
            }
        }
        private global::System.String _ide_rem_CNPJ;
        partial void Onide_rem_CNPJChanging(global::System.String value);
        partial void Onide_rem_CNPJChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_CPF
        {
            get
            {
                return _ide_rem_CPF;
            }
            set
            {
                Onide_rem_CPFChanging(value);
                ReportPropertyChanging("ide_rem_CPF");
                // Text, so formatting characters in the assigned value are kept as they are.
                _ide_rem_CPF = StructuralObject.SetValidValue(value, true, "ide_rem_CPF");
                ReportPropertyChanged("ide_rem_CPF");
                Onide_rem_CPFChanged();
            }
        }
        private global::System.String _ide_rem_CPF;
        partial void Onide_rem_CPFChanging(global::System.String value);
        partial void Onide_rem_CPFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_IE
        {
            get
            {
                return _ide_rem_IE;
            }
            set
            {
                Onide_rem_IEChanging(value);
                ReportPropertyChanging("ide_rem_IE");
                // A nullable string; assigning null is accepted and reported like any other value.
                _ide_rem_IE = StructuralObject.SetValidValue(value, true, "ide_rem_IE");
                ReportPropertyChanged("ide_rem_IE");
                Onide_rem_IEChanged();
            }
        }
        private global::System.String _ide_rem_IE;
        partial void Onide_rem_IEChanging(global::System.String value);
        partial void Onide_rem_IEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_xNome
        {
            get
            {
                return _ide_rem_xNome;
            }
            set
            {
                Onide_rem_xNomeChanging(value);
                ReportPropertyChanging("ide_rem_xNome");
                // No length limit applies in this setter; an over-long value fails only when the
                // context saves.
                _ide_rem_xNome = StructuralObject.SetValidValue(value, true, "ide_rem_xNome");
                ReportPropertyChanged("ide_rem_xNome");
                Onide_rem_xNomeChanged();
            }
        }
        private global::System.String _ide_rem_xNome;
        partial void Onide_rem_xNomeChanging(global::System.String value);
        partial void Onide_rem_xNomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_xFant
        {
            get
            {
                return _ide_rem_xFant;
            }
            set
            {
                Onide_rem_xFantChanging(value);
                ReportPropertyChanging("ide_rem_xFant");
                // May stay null while ide_rem_xNome is set. No rule here requires both.
                _ide_rem_xFant = StructuralObject.SetValidValue(value, true, "ide_rem_xFant");
                ReportPropertyChanged("ide_rem_xFant");
                Onide_rem_xFantChanged();
            }
        }
        private global::System.String _ide_rem_xFant;
        partial void Onide_rem_xFantChanging(global::System.String value);
        partial void Onide_rem_xFantChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_xLgr
        {
            get
            {
                return _ide_rem_xLgr;
            }
            set
            {
                Onide_rem_xLgrChanging(value);
                ReportPropertyChanging("ide_rem_xLgr");
                // Assigned separately from the other ide_rem_ address parts.
                _ide_rem_xLgr = StructuralObject.SetValidValue(value, true, "ide_rem_xLgr");
                ReportPropertyChanged("ide_rem_xLgr");
                Onide_rem_xLgrChanged();
            }
        }
        private global::System.String _ide_rem_xLgr;
        partial void Onide_rem_xLgrChanging(global::System.String value);
        partial void Onide_rem_xLgrChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_nro
        {
            get
            {
                return _ide_rem_nro;
            }
            set
            {
                Onide_rem_nroChanging(value);
                ReportPropertyChanging("ide_rem_nro");
                // A string, so numbers with letters or leading zeros are kept exactly.
                _ide_rem_nro = StructuralObject.SetValidValue(value, true, "ide_rem_nro");
                ReportPropertyChanged("ide_rem_nro");
                Onide_rem_nroChanged();
            }
        }
        private global::System.String _ide_rem_nro;
        partial void Onide_rem_nroChanging(global::System.String value);
        partial void Onide_rem_nroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_xCpl
        {
            get
            {
                return _ide_rem_xCpl;
            }
            set
            {
                Onide_rem_xCplChanging(value);
                ReportPropertyChanging("ide_rem_xCpl");
                // Null and "" are both valid and remain different values.
                _ide_rem_xCpl = StructuralObject.SetValidValue(value, true, "ide_rem_xCpl");
                ReportPropertyChanged("ide_rem_xCpl");
                Onide_rem_xCplChanged();
            }
        }
        private global::System.String _ide_rem_xCpl;
        partial void Onide_rem_xCplChanging(global::System.String value);
        partial void Onide_rem_xCplChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_xBairro
        {
            get
            {
                return _ide_rem_xBairro;
            }
            set
            {
                Onide_rem_xBairroChanging(value);
                ReportPropertyChanging("ide_rem_xBairro");
                // Follows the same hook, report, store and report order as the other setters, so
                // listeners see the old value in PropertyChanging and the new one after
                // PropertyChanged.
                _ide_rem_xBairro = StructuralObject.SetValidValue(value, true, "ide_rem_xBairro");
                ReportPropertyChanged("ide_rem_xBairro");
                Onide_rem_xBairroChanged();
            }
        }
        private global::System.String _ide_rem_xBairro;
        partial void Onide_rem_xBairroChanging(global::System.String value);
        partial void Onide_rem_xBairroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_rem_codi_municipio
        {
            get
            {
                return _ide_rem_codi_municipio;
            }
            set
            {
                Onide_rem_codi_municipioChanging(value);
                ReportPropertyChanging("ide_rem_codi_municipio");
                // The ide_rem_ group's only numeric member. It is a short, so values above 32767
                // cannot be represented.
                _ide_rem_codi_municipio = StructuralObject.SetValidValue(value, "ide_rem_codi_municipio");
                ReportPropertyChanged("ide_rem_codi_municipio");
                Onide_rem_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_rem_codi_municipio;
        partial void Onide_rem_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_rem_codi_municipioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_CEP
        {
            get
            {
                return _ide_rem_CEP;
            }
            set
            {
                Onide_rem_CEPChanging(value);
                ReportPropertyChanging("ide_rem_CEP");
                // Text, so leading zeros are kept.
                _ide_rem_CEP = StructuralObject.SetValidValue(value, true, "ide_rem_CEP");
                ReportPropertyChanged("ide_rem_CEP");
                Onide_rem_CEPChanged();
            }
        }
        private global::System.String _ide_rem_CEP;
        partial void Onide_rem_CEPChanging(global::System.String value);
        partial void Onide_rem_CEPChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_rem_email
        {
            get
            {
                return _ide_rem_email;
            }
            set
            {
                Onide_rem_emailChanging(value);
                ReportPropertyChanging("ide_rem_email");
                // The address format is not checked here.
                _ide_rem_email = StructuralObject.SetValidValue(value, true, "ide_rem_email");
                ReportPropertyChanged("ide_rem_email");
                Onide_rem_emailChanged();
            }
        }
        private global::System.String _ide_rem_email;
        partial void Onide_rem_emailChanging(global::System.String value);
        partial void Onide_rem_emailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tot_prodPred
        {
            get
            {
                return _tot_prodPred;
            }
            set
            {
                Ontot_prodPredChanging(value);
                ReportPropertyChanging("tot_prodPred");
                // A free-text column with no link to the tot_ quantities. It is not validated
                // against them.
                _tot_prodPred = StructuralObject.SetValidValue(value, true, "tot_prodPred");
                ReportPropertyChanged("tot_prodPred");
                Ontot_prodPredChanged();
            }
        }
        private global::System.String _tot_prodPred;
        partial void Ontot_prodPredChanging(global::System.String value);
        partial void Ontot_prodPredChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tot_outCat
        {
            get
            {
                return _tot_outCat;
            }
            set
            {
                Ontot_outCatChanging(value);
                ReportPropertyChanging("tot_outCat");
                // Stored as given. Nothing here reads or derives it.
                _tot_outCat = StructuralObject.SetValidValue(value, true, "tot_outCat");
                ReportPropertyChanged("tot_outCat");
                Ontot_outCatChanged();
            }
        }
        private global::System.String _tot_outCat;
        partial void Ontot_outCatChanging(global::System.String value);
        partial void Ontot_outCatChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal tot_qBruto
        {
            get
            {
                return _tot_qBruto;
            }
            set
            {
                Ontot_qBrutoChanging(value);
                ReportPropertyChanging("tot_qBruto");
                // Nothing ties tot_qBruto to tot_qLiquido. A tot_qLiquido larger than tot_qBruto,
                // or negative amounts, pass through both setters.
                _tot_qBruto = StructuralObject.SetValidValue(value, "tot_qBruto");
                ReportPropertyChanged("tot_qBruto");
                Ontot_qBrutoChanged();
            }
        }
        /// <summary>
        /// Starts at 0m when the object is made with new. Createfiscal_cte sets it from its
        /// argument.
        /// </summary>
        private global::System.Decimal _tot_qBruto;
        partial void Ontot_qBrutoChanging(global::System.Decimal value);
        partial void Ontot_qBrutoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal tot_qLiquido
        {
            get
            {
                return _tot_qLiquido;
            }
            set
            {
                Ontot_qLiquidoChanging(value);
                ReportPropertyChanging("tot_qLiquido");
                // Like the other non-nullable decimals, a value carried over from a source with
                // more decimal places is stored without rounding.
                _tot_qLiquido = StructuralObject.SetValidValue(value, "tot_qLiquido");
                ReportPropertyChanged("tot_qLiquido");
                Ontot_qLiquidoChanged();
            }
        }
        private global::System.Decimal _tot_qLiquido;
        partial void Ontot_qLiquidoChanging(global::System.Decimal value);
        partial void Ontot_qLiquidoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infAdic_xEmi
        {
            get
            {
                return _infAdic_xEmi;
            }
            set
            {
                OninfAdic_xEmiChanging(value);
                ReportPropertyChanging("infAdic_xEmi");
                // A nullable string that is independent of the other infAdic_ text properties.
                _infAdic_xEmi = StructuralObject.SetValidValue(value, true, "infAdic_xEmi");
                ReportPropertyChanged("infAdic_xEmi");
                OninfAdic_xEmiChanged();
            }
        }
        private global::System.String _infAdic_xEmi;
        partial void OninfAdic_xEmiChanging(global::System.String value);
        partial void OninfAdic_xEmiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String infAdic_xObsl
        {
            get
            {
                return _infAdic_xObsl;
            }
            set
            {
                OninfAdic_xObslChanging(value);
                ReportPropertyChanging("infAdic_xObsl");
                // Assigning null removes the stored text and still raises both notifications.
                _infAdic_xObsl = StructuralObject.SetValidValue(value, true, "infAdic_xObsl");
                ReportPropertyChanged("infAdic_xObsl");
                OninfAdic_xObslChanged();
            }
        }
        private global::System.String _infAdic_xObsl;
        partial void OninfAdic_xObslChanging(global::System.String value);
        partial void OninfAdic_xObslChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_CNPJ
        {
            get
            {
                return _ide_dest_CNPJ;
            }
            set
            {
                Onide_dest_CNPJChanging(value);
                ReportPropertyChanging("ide_dest_CNPJ");
                // These ide_dest_ identifier fields sit apart from the ide_dest_ address fields
                // higher up in the class. The order of properties has no effect on mapping, which
                // goes by the names in the attributes.
                _ide_dest_CNPJ = StructuralObject.SetValidValue(value, true, "ide_dest_CNPJ");
                ReportPropertyChanged("ide_dest_CNPJ");
                Onide_dest_CNPJChanged();
            }
        }
        private global::System.String _ide_dest_CNPJ;
        partial void Onide_dest_CNPJChanging(global::System.String value);
        partial void Onide_dest_CNPJChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_CPF
        {
            get
            {
                return _ide_dest_CPF;
            }
            set
            {
                Onide_dest_CPFChanging(value);
                ReportPropertyChanging("ide_dest_CPF");
                // Independent of ide_dest_CNPJ. The setter does not clear the other one.
                _ide_dest_CPF = StructuralObject.SetValidValue(value, true, "ide_dest_CPF");
                ReportPropertyChanged("ide_dest_CPF");
                Onide_dest_CPFChanged();
            }
        }
        private global::System.String _ide_dest_CPF;
        partial void Onide_dest_CPFChanging(global::System.String value);
        partial void Onide_dest_CPFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_CEP
        {
            get
            {
                return _ide_dest_CEP;
            }
            set
            {
                Onide_dest_CEPChanging(value);
                ReportPropertyChanging("ide_dest_CEP");
                // Text, so leading zeros survive in the stored value.
                _ide_dest_CEP = StructuralObject.SetValidValue(value, true, "ide_dest_CEP");
                ReportPropertyChanged("ide_dest_CEP");
                Onide_dest_CEPChanged();
            }
        }
        private global::System.String _ide_dest_CEP;
        partial void Onide_dest_CEPChanging(global::System.String value);
        partial void Onide_dest_CEPChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_IE
        {
            get
            {
                return _ide_dest_IE;
            }
            set
            {
                Onide_dest_IEChanging(value);
                ReportPropertyChanging("ide_dest_IE");
                // Stored verbatim, with only null given special handling by the validation helper.
                _ide_dest_IE = StructuralObject.SetValidValue(value, true, "ide_dest_IE");
                ReportPropertyChanged("ide_dest_IE");
                Onide_dest_IEChanged();
            }
        }
        private global::System.String _ide_dest_IE;
        partial void Onide_dest_IEChanging(global::System.String value);
        partial void Onide_dest_IEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_dest_email
        {
            get
            {
                return _ide_dest_email;
            }
            set
            {
                Onide_dest_emailChanging(value);
                ReportPropertyChanging("ide_dest_email");
                // No format check is done on the address.
                _ide_dest_email = StructuralObject.SetValidValue(value, true, "ide_dest_email");
                ReportPropertyChanged("ide_dest_email");
                Onide_dest_emailChanged();
            }
        }
        private global::System.String _ide_dest_email;
        partial void Onide_dest_emailChanging(global::System.String value);
        partial void Onide_dest_emailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal vPercTrib
        {
            get
            {
                return _vPercTrib;
            }
            set
            {
                OnvPercTribChanging(value);
                ReportPropertyChanging("vPercTrib");
                // Nothing computes vTotTrib from vPercTrib, or the reverse. These two non-nullable
                // decimals keep whatever pair was last assigned.
                _vPercTrib = StructuralObject.SetValidValue(value, "vPercTrib");
                ReportPropertyChanged("vPercTrib");
                OnvPercTribChanged();
            }
        }
        private global::System.Decimal _vPercTrib;
        partial void OnvPercTribChanging(global::System.Decimal value);
        partial void OnvPercTribChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal vTotTrib
        {
            get
            {
                return _vTotTrib;
            }
            set
            {
                OnvTotTribChanging(value);
                ReportPropertyChanging("vTotTrib");
                // Any sign or magnitude within decimal's range is accepted; no range check runs
                // here.
                _vTotTrib = StructuralObject.SetValidValue(value, "vTotTrib");
                ReportPropertyChanged("vTotTrib");
                OnvTotTribChanged();
            }
        }
        private global::System.Decimal _vTotTrib;
        partial void OnvTotTribChanging(global::System.Decimal value);
        partial void OnvTotTribChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tot_descVolume
        {
            get
            {
                return _tot_descVolume;
            }
            set
            {
                Ontot_descVolumeChanging(value);
                ReportPropertyChanging("tot_descVolume");
                // A free-text column that is not linked to tot_qVolume.
                _tot_descVolume = StructuralObject.SetValidValue(value, true, "tot_descVolume");
                ReportPropertyChanged("tot_descVolume");
                Ontot_descVolumeChanged();
            }
        }
        private global::System.String _tot_descVolume;
        partial void Ontot_descVolumeChanging(global::System.String value);
        partial void Ontot_descVolumeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal tot_qVolume
        {
            get
            {
                return _tot_qVolume;
            }
            set
            {
                Ontot_qVolumeChanging(value);
                ReportPropertyChanging("tot_qVolume");
                // A decimal, so fractional values such as 2.5m are stored as given; nothing rounds
                // them.
                _tot_qVolume = StructuralObject.SetValidValue(value, "tot_qVolume");
                ReportPropertyChanged("tot_qVolume");
                Ontot_qVolumeChanged();
            }
        }
        private global::System.Decimal _tot_qVolume;
        partial void Ontot_qVolumeChanging(global::System.Decimal value);
        partial void Ontot_qVolumeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_xDetRetira
        {
            get
            {
                return _ide_xDetRetira;
            }
            set
            {
                Onide_xDetRetiraChanging(value);
                ReportPropertyChanging("ide_xDetRetira");
                // Stored separately from ide_retira. The setter does not look at the flag, so text
                // can be present while ide_retira is false or null.
                _ide_xDetRetira = StructuralObject.SetValidValue(value, true, "ide_xDetRetira");
                ReportPropertyChanged("ide_xDetRetira");
                Onide_xDetRetiraChanged();
            }
        }
        private global::System.String _ide_xDetRetira;
        partial void Onide_xDetRetiraChanging(global::System.String value);
        partial void Onide_xDetRetiraChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal tot_qUnid
        {
            get
            {
                return _tot_qUnid;
            }
            set
            {
                Ontot_qUnidChanging(value);
                ReportPropertyChanging("tot_qUnid");
                // A non-nullable decimal. Assigning the value it already holds still raises
                // notifications, because there is no equality guard.
                _tot_qUnid = StructuralObject.SetValidValue(value, "tot_qUnid");
                ReportPropertyChanged("tot_qUnid");
                Ontot_qUnidChanged();
            }
        }
        private global::System.Decimal _tot_qUnid;
        partial void Ontot_qUnidChanging(global::System.Decimal value);
        partial void Ontot_qUnidChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_rntrc
        {
            get
            {
                return _ide_emit_rntrc;
            }
            set
            {
                Onide_emit_rntrcChanging(value);
                ReportPropertyChanging("ide_emit_rntrc");
                // Text in the ide_emit_ name group, though it is declared well after that group.
                // Its position in the class does not change how it maps.
                _ide_emit_rntrc = StructuralObject.SetValidValue(value, true, "ide_emit_rntrc");
                ReportPropertyChanged("ide_emit_rntrc");
                Onide_emit_rntrcChanged();
            }
        }
        private global::System.String _ide_emit_rntrc;
        partial void Onide_emit_rntrcChanging(global::System.String value);
        partial void Onide_emit_rntrcChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                Oncodi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                // A nullable short code. The class does not tie it to nome_motorista or to the
                // veic_ fields.
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_motorista
        {
            get
            {
                return _nome_motorista;
            }
            set
            {
                Onnome_motoristaChanging(value);
                ReportPropertyChanging("nome_motorista");
                // Stored independently of codi_transportador. Either can be set without the other.
                _nome_motorista = StructuralObject.SetValidValue(value, true, "nome_motorista");
                ReportPropertyChanged("nome_motorista");
                Onnome_motoristaChanged();
            }
        }
        private global::System.String _nome_motorista;
        partial void Onnome_motoristaChanging(global::System.String value);
        partial void Onnome_motoristaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncpf_motorista
        {
            get
            {
                return _ncpf_motorista;
            }
            set
            {
                Onncpf_motoristaChanging(value);
                ReportPropertyChanging("ncpf_motorista");
                // Text, so punctuation and leading zeros are kept as assigned.
                _ncpf_motorista = StructuralObject.SetValidValue(value, true, "ncpf_motorista");
                ReportPropertyChanged("ncpf_motorista");
                Onncpf_motoristaChanged();
            }
        }
        private global::System.String _ncpf_motorista;
        partial void Onncpf_motoristaChanging(global::System.String value);
        partial void Onncpf_motoristaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String veic_tracao_placa
        {
            get
            {
                return _veic_tracao_placa;
            }
            set
            {
                Onveic_tracao_placaChanging(value);
                ReportPropertyChanging("veic_tracao_placa");
                // A string with no format check, so spacing and hyphens in the assigned value are
                // stored as they are.
                _veic_tracao_placa = StructuralObject.SetValidValue(value, true, "veic_tracao_placa");
                ReportPropertyChanged("veic_tracao_placa");
                Onveic_tracao_placaChanged();
            }
        }
        private global::System.String _veic_tracao_placa;
        partial void Onveic_tracao_placaChanging(global::System.String value);
        partial void Onveic_tracao_placaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String veic_tracao_placa_uf
        {
            get
            {
                return _veic_tracao_placa_uf;
            }
            set
            {
                Onveic_tracao_placa_ufChanging(value);
                ReportPropertyChanging("veic_tracao_placa_uf");
                // Independent of veic_tracao_placa. Null is accepted for either property.
                _veic_tracao_placa_uf = StructuralObject.SetValidValue(value, true, "veic_tracao_placa_uf");
                ReportPropertyChanged("veic_tracao_placa_uf");
                Onveic_tracao_placa_ufChanged();
            }
        }
        private global::System.String _veic_tracao_placa_uf;
        partial void Onveic_tracao_placa_ufChanging(global::System.String value);
        partial void Onveic_tracao_placa_ufChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal base_calc_icms
        {
            get
            {
                return _base_calc_icms;
            }
            set
            {
                Onbase_calc_icmsChanging(value);
                ReportPropertyChanging("base_calc_icms");
                // Setting base_calc_icms does not recompute valo_icms. Each of these non-nullable
                // decimals is assigned on its own, so any relation between them depends on the
                // code that fills them.
                _base_calc_icms = StructuralObject.SetValidValue(value, "base_calc_icms");
                ReportPropertyChanged("base_calc_icms");
                Onbase_calc_icmsChanged();
            }
        }
        private global::System.Decimal _base_calc_icms;
        partial void Onbase_calc_icmsChanging(global::System.Decimal value);
        partial void Onbase_calc_icmsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal aliq_icms
        {
            get
            {
                return _aliq_icms;
            }
            set
            {
                Onaliq_icmsChanging(value);
                ReportPropertyChanging("aliq_icms");
                // No range check applies: 0m, negative values or values above 100m all pass the
                // setter.
                _aliq_icms = StructuralObject.SetValidValue(value, "aliq_icms");
                ReportPropertyChanged("aliq_icms");
                Onaliq_icmsChanged();
            }
        }
        private global::System.Decimal _aliq_icms;
        partial void Onaliq_icmsChanging(global::System.Decimal value);
        partial void Onaliq_icmsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_icms
        {
            get
            {
                return _valo_icms;
            }
            set
            {
                Onvalo_icmsChanging(value);
                ReportPropertyChanging("valo_icms");
                // Stored as assigned, with no rounding in this class.
                _valo_icms = StructuralObject.SetValidValue(value, "valo_icms");
                ReportPropertyChanged("valo_icms");
                Onvalo_icmsChanged();
            }
        }
        private global::System.Decimal _valo_icms;
        partial void Onvalo_icmsChanging(global::System.Decimal value);
        partial void Onvalo_icmsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_red_bc_icms
        {
            get
            {
                return _perc_red_bc_icms;
            }
            set
            {
                Onperc_red_bc_icmsChanging(value);
                ReportPropertyChanging("perc_red_bc_icms");
                // Like aliq_icms, it accepts any decimal. Nothing here applies it to
                // base_calc_icms.
                _perc_red_bc_icms = StructuralObject.SetValidValue(value, "perc_red_bc_icms");
                ReportPropertyChanged("perc_red_bc_icms");
                Onperc_red_bc_icmsChanged();
            }
        }
        private global::System.Decimal _perc_red_bc_icms;
        partial void Onperc_red_bc_icmsChanging(global::System.Decimal value);
        partial void Onperc_red_bc_icmsChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_frete
        {
            get
            {
                return _valo_frete;
            }
            set
            {
                Onvalo_freteChanging(value);
                ReportPropertyChanging("valo_frete");
                // A factory parameter with no default other than 0m. It is not derived from
                // tot_vCarga or any other amount.
                _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
                Onvalo_freteChanged();
            }
        }
        private global::System.Decimal _valo_frete;
        partial void Onvalo_freteChanging(global::System.Decimal value);
        partial void Onvalo_freteChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_chave
        {
            get
            {
                return _cte_original_chave;
            }
            set
            {
                Oncte_original_chaveChanging(value);
                ReportPropertyChanging("cte_original_chave");
                // The cte_original_ properties are independent nullable strings. Setting the chave
                // does not fill the emit_ fields of the same group.
                _cte_original_chave = StructuralObject.SetValidValue(value, true, "cte_original_chave");
                ReportPropertyChanged("cte_original_chave");
                Oncte_original_chaveChanged();
            }
        }
        private global::System.String _cte_original_chave;
        partial void Oncte_original_chaveChanging(global::System.String value);
        partial void Oncte_original_chaveChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_emit_nome
        {
            get
            {
                return _cte_original_emit_nome;
            }
            set
            {
                Oncte_original_emit_nomeChanging(value);
                ReportPropertyChanging("cte_original_emit_nome");
                // Accepts text of any length; limits apply only at save time.
                _cte_original_emit_nome = StructuralObject.SetValidValue(value, true, "cte_original_emit_nome");
                ReportPropertyChanged("cte_original_emit_nome");
                Oncte_original_emit_nomeChanged();
            }
        }
        private global::System.String _cte_original_emit_nome;
        partial void Oncte_original_emit_nomeChanging(global::System.String value);
        partial void Oncte_original_emit_nomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_emit_CNPJ
        {
            get
            {
                return _cte_original_emit_CNPJ;
            }
            set
            {
                Oncte_original_emit_CNPJChanging(value);
                ReportPropertyChanging("cte_original_emit_CNPJ");
                // Independent of cte_original_emit_CPF. Both may hold values at once.
                _cte_original_emit_CNPJ = StructuralObject.SetValidValue(value, true, "cte_original_emit_CNPJ");
                ReportPropertyChanged("cte_original_emit_CNPJ");
                Oncte_original_emit_CNPJChanged();
            }
        }
        private global::System.String _cte_original_emit_CNPJ;
        partial void Oncte_original_emit_CNPJChanging(global::System.String value);
        partial void Oncte_original_emit_CNPJChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_emit_CPF
        {
            get
            {
                return _cte_original_emit_CPF;
            }
            set
            {
                Oncte_original_emit_CPFChanging(value);
                ReportPropertyChanging("cte_original_emit_CPF");
                // Text, so formatting characters are kept as they are.
                _cte_original_emit_CPF = StructuralObject.SetValidValue(value, true, "cte_original_emit_CPF");
                ReportPropertyChanged("cte_original_emit_CPF");
                Oncte_original_emit_CPFChanged();
            }
        }
        private global::System.String _cte_original_emit_CPF;
        partial void Oncte_original_emit_CPFChanging(global::System.String value);
        partial void Oncte_original_emit_CPFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_emit_IE
        {
            get
            {
                return _cte_original_emit_IE;
            }
            set
            {
                Oncte_original_emit_IEChanging(value);
                ReportPropertyChanging("cte_original_emit_IE");
                // Null is accepted and reported like any other value.
                _cte_original_emit_IE = StructuralObject.SetValidValue(value, true, "cte_original_emit_IE");
                ReportPropertyChanged("cte_original_emit_IE");
                Oncte_original_emit_IEChanged();
            }
        }
        private global::System.String _cte_original_emit_IE;
        partial void Oncte_original_emit_IEChanging(global::System.String value);
        partial void Oncte_original_emit_IEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String cte_original_emit_UF
        {
            get
            {
                return _cte_original_emit_UF;
            }
            set
            {
                Oncte_original_emit_UFChanging(value);
                ReportPropertyChanging("cte_original_emit_UF");
                // Stored as text with no check against a list of values.
                _cte_original_emit_UF = StructuralObject.SetValidValue(value, true, "cte_original_emit_UF");
                ReportPropertyChanged("cte_original_emit_UF");
                Oncte_original_emit_UFChanged();
            }
        }
        private global::System.String _cte_original_emit_UF;
        partial void Oncte_original_emit_UFChanging(global::System.String value);
        partial void Oncte_original_emit_UFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String outr_doc_cte_tpDoc
        {
            get
            {
                return _outr_doc_cte_tpDoc;
            }
            set
            {
                // The hooks for the outr_doc_cte_ properties are named Onouter_doc_cte_..., not
                // after the property. An implementation must use that exact spelling to match
                // these declarations, or it will not compile.
                Onouter_doc_cte_tpDocChanging(value);
                ReportPropertyChanging("outr_doc_cte_tpDoc");
                // The report strings, in contrast, use the property name outr_doc_cte_tpDoc, which
                // is the name the tracker looks up.
                _outr_doc_cte_tpDoc = StructuralObject.SetValidValue(value, true, "outr_doc_cte_tpDoc");
                ReportPropertyChanged("outr_doc_cte_tpDoc");
                Onouter_doc_cte_tpDocChanged();
            }
        }
        private global::System.String _outr_doc_cte_tpDoc;
        /// <summary>
        /// Declarations whose names differ from the property's. A search for Onoutr_doc_cte_tpDoc
        /// finds nothing.
        /// </summary>
        partial void Onouter_doc_cte_tpDocChanging(global::System.String value);
        partial void Onouter_doc_cte_tpDocChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String outr_doc_cte_descOutros
        {
            get
            {
                return _outr_doc_cte_descOutros;
            }
            set
            {
                // Calls Onouter_doc_cte_descOutrosChanging, following the same naming as the other
                // hooks in this group.
                Onouter_doc_cte_descOutrosChanging(value);
                ReportPropertyChanging("outr_doc_cte_descOutros");
                _outr_doc_cte_descOutros = StructuralObject.SetValidValue(value, true, "outr_doc_cte_descOutros");
                ReportPropertyChanged("outr_doc_cte_descOutros");
                Onouter_doc_cte_descOutrosChanged();
            }
        }
        private global::System.String _outr_doc_cte_descOutros;
        partial void Onouter_doc_cte_descOutrosChanging(global::System.String value);
        partial void Onouter_doc_cte_descOutrosChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String outr_doc_cte_nDoc
        {
            get
            {
                return _outr_doc_cte_nDoc;
            }
            set
            {
                // Stored as text, so "0012" keeps its zeros.
                Onouter_doc_cte_nDocChanging(value);
                ReportPropertyChanging("outr_doc_cte_nDoc");
                _outr_doc_cte_nDoc = StructuralObject.SetValidValue(value, true, "outr_doc_cte_nDoc");
                ReportPropertyChanged("outr_doc_cte_nDoc");
                Onouter_doc_cte_nDocChanged();
            }
        }
        private global::System.String _outr_doc_cte_nDoc;
        partial void Onouter_doc_cte_nDocChanging(global::System.String value);
        partial void Onouter_doc_cte_nDocChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> outr_doc_cte_dEmi
        {
            get
            {
                return _outr_doc_cte_dEmi;
            }
            set
            {
                Onouter_doc_cte_dEmiChanging(value);
                ReportPropertyChanging("outr_doc_cte_dEmi");
                // DateTime? stored without Kind conversion. It is not compared with
                // outr_doc_cte_dPrev.
                _outr_doc_cte_dEmi = StructuralObject.SetValidValue(value, "outr_doc_cte_dEmi");
                ReportPropertyChanged("outr_doc_cte_dEmi");
                Onouter_doc_cte_dEmiChanged();
            }
        }
        private Nullable<global::System.DateTime> _outr_doc_cte_dEmi;
        partial void Onouter_doc_cte_dEmiChanging(Nullable<global::System.DateTime> value);
        partial void Onouter_doc_cte_dEmiChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> outr_doc_cte_dPrev
        {
            get
            {
                return _outr_doc_cte_dPrev;
            }
            set
            {
                Onouter_doc_cte_dPrevChanging(value);
                ReportPropertyChanging("outr_doc_cte_dPrev");
                // Accepts a date earlier than outr_doc_cte_dEmi; nothing here orders the two.
                _outr_doc_cte_dPrev = StructuralObject.SetValidValue(value, "outr_doc_cte_dPrev");
                ReportPropertyChanged("outr_doc_cte_dPrev");
                Onouter_doc_cte_dPrevChanged();
            }
        }
        private Nullable<global::System.DateTime> _outr_doc_cte_dPrev;
        partial void Onouter_doc_cte_dPrevChanging(Nullable<global::System.DateTime> value);
        partial void Onouter_doc_cte_dPrevChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal outr_doc_cte_vDocFisc
        {
            get
            {
                return _outr_doc_cte_vDocFisc;
            }
            set
            {
                // The only non-nullable member of the outr_doc_cte_ group, which is why
                // Createfiscal_cte takes it as a parameter while the group's strings and dates
                // start as null.
                Onouter_doc_cte_vDocFiscChanging(value);
                ReportPropertyChanging("outr_doc_cte_vDocFisc");
                _outr_doc_cte_vDocFisc = StructuralObject.SetValidValue(value, "outr_doc_cte_vDocFisc");
                ReportPropertyChanged("outr_doc_cte_vDocFisc");
                Onouter_doc_cte_vDocFiscChanged();
            }
        }
        /// <summary>
        /// Defaults to 0m on an instance created with new. Its hooks are named
        /// Onouter_doc_cte_vDocFisc..., like the rest of the group.
        /// </summary>
        private global::System.Decimal _outr_doc_cte_vDocFisc;
        partial void Onouter_doc_cte_vDocFiscChanging(global::System.Decimal value);
        partial void Onouter_doc_cte_vDocFiscChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_tomador
        {
            get
            {
                return _codi_relacionamento_tomador;
            }
            set
            {
                Oncodi_relacionamento_tomadorChanging(value);
                ReportPropertyChanging("codi_relacionamento_tomador");
                // A short code kept apart from the ide_toma_ fields and from ide_tpTomador.
                // Nothing here syncs them.
                _codi_relacionamento_tomador = StructuralObject.SetValidValue(value, "codi_relacionamento_tomador");
                ReportPropertyChanged("codi_relacionamento_tomador");
                Oncodi_relacionamento_tomadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_tomador;
        partial void Oncodi_relacionamento_tomadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_tomadorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_CNPJ
        {
            get
            {
                return _ide_toma_CNPJ;
            }
            set
            {
                Onide_toma_CNPJChanging(value);
                ReportPropertyChanging("ide_toma_CNPJ");
                // Independent of ide_toma_CPF. Assigning one does not clear the other.
                _ide_toma_CNPJ = StructuralObject.SetValidValue(value, true, "ide_toma_CNPJ");
                ReportPropertyChanged("ide_toma_CNPJ");
                Onide_toma_CNPJChanged();
            }
        }
        private global::System.String _ide_toma_CNPJ;
        partial void Onide_toma_CNPJChanging(global::System.String value);
        partial void Onide_toma_CNPJChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_CPF
        {
            get
            {
                return _ide_toma_CPF;
            }
            set
            {
                Onide_toma_CPFChanging(value);
                ReportPropertyChanging("ide_toma_CPF");
                // Text, so formatting in the value is kept.
                _ide_toma_CPF = StructuralObject.SetValidValue(value, true, "ide_toma_CPF");
                ReportPropertyChanged("ide_toma_CPF");
                Onide_toma_CPFChanged();
            }
        }
        private global::System.String _ide_toma_CPF;
        partial void Onide_toma_CPFChanging(global::System.String value);
        partial void Onide_toma_CPFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_IE
        {
            get
            {
                return _ide_toma_IE;
            }
            set
            {
                Onide_toma_IEChanging(value);
                ReportPropertyChanging("ide_toma_IE");
                // Null is accepted. No link to ide_indIEToma is enforced.
                _ide_toma_IE = StructuralObject.SetValidValue(value, true, "ide_toma_IE");
                ReportPropertyChanged("ide_toma_IE");
                Onide_toma_IEChanged();
            }
        }
        private global::System.String _ide_toma_IE;
        partial void Onide_toma_IEChanging(global::System.String value);
        partial void Onide_toma_IEChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_xNome
        {
            get
            {
                return _ide_toma_xNome;
            }
            set
            {
                Onide_toma_xNomeChanging(value);
                ReportPropertyChanging("ide_toma_xNome");
                // No length limit applies in this setter.
                _ide_toma_xNome = StructuralObject.SetValidValue(value, true, "ide_toma_xNome");
                ReportPropertyChanged("ide_toma_xNome");
                Onide_toma_xNomeChanged();
            }
        }
        private global::System.String _ide_toma_xNome;
        partial void Onide_toma_xNomeChanging(global::System.String value);
        partial void Onide_toma_xNomeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_xLgr
        {
            get
            {
                return _ide_toma_xLgr;
            }
            set
            {
                Onide_toma_xLgrChanging(value);
                ReportPropertyChanging("ide_toma_xLgr");
                // Each ide_toma_ address part is set separately.
                _ide_toma_xLgr = StructuralObject.SetValidValue(value, true, "ide_toma_xLgr");
                ReportPropertyChanged("ide_toma_xLgr");
                Onide_toma_xLgrChanged();
            }
        }
        private global::System.String _ide_toma_xLgr;
        partial void Onide_toma_xLgrChanging(global::System.String value);
        partial void Onide_toma_xLgrChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_nro
        {
            get
            {
                return _ide_toma_nro;
            }
            set
            {
                Onide_toma_nroChanging(value);
                ReportPropertyChanging("ide_toma_nro");
                // A string, so "12A" or "007" is stored exactly.
                _ide_toma_nro = StructuralObject.SetValidValue(value, true, "ide_toma_nro");
                ReportPropertyChanged("ide_toma_nro");
                Onide_toma_nroChanged();
            }
        }
        private global::System.String _ide_toma_nro;
        partial void Onide_toma_nroChanging(global::System.String value);
        partial void Onide_toma_nroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_xCpl
        {
            get
            {
                return _ide_toma_xCpl;
            }
            set
            {
                Onide_toma_xCplChanging(value);
                ReportPropertyChanging("ide_toma_xCpl");
                // Null and "" are different values and stay different.
                _ide_toma_xCpl = StructuralObject.SetValidValue(value, true, "ide_toma_xCpl");
                ReportPropertyChanged("ide_toma_xCpl");
                Onide_toma_xCplChanged();
            }
        }
        private global::System.String _ide_toma_xCpl;
        partial void Onide_toma_xCplChanging(global::System.String value);
        partial void Onide_toma_xCplChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_xBairro
        {
            get
            {
                return _ide_toma_xBairro;
            }
            set
            {
                Onide_toma_xBairroChanging(value);
                ReportPropertyChanging("ide_toma_xBairro");
                // Raises notifications under "ide_toma_xBairro" only.
                _ide_toma_xBairro = StructuralObject.SetValidValue(value, true, "ide_toma_xBairro");
                ReportPropertyChanged("ide_toma_xBairro");
                Onide_toma_xBairroChanged();
            }
        }
        private global::System.String _ide_toma_xBairro;
        partial void Onide_toma_xBairroChanging(global::System.String value);
        partial void Onide_toma_xBairroChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> ide_toma_codi_municipio
        {
            get
            {
                return _ide_toma_codi_municipio;
            }
            set
            {
                Onide_toma_codi_municipioChanging(value);
                ReportPropertyChanging("ide_toma_codi_municipio");
                // The ide_toma_ group's one numeric member, a short limited to -32768 through
                // 32767.
                _ide_toma_codi_municipio = StructuralObject.SetValidValue(value, "ide_toma_codi_municipio");
                ReportPropertyChanged("ide_toma_codi_municipio");
                Onide_toma_codi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _ide_toma_codi_municipio;
        partial void Onide_toma_codi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Onide_toma_codi_municipioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_CEP
        {
            get
            {
                return _ide_toma_CEP;
            }
            set
            {
                Onide_toma_CEPChanging(value);
                ReportPropertyChanging("ide_toma_CEP");
                // Text, so leading zeros are kept.
                _ide_toma_CEP = StructuralObject.SetValidValue(value, true, "ide_toma_CEP");
                ReportPropertyChanged("ide_toma_CEP");
                Onide_toma_CEPChanged();
            }
        }
        private global::System.String _ide_toma_CEP;
        partial void Onide_toma_CEPChanging(global::System.String value);
        partial void Onide_toma_CEPChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_toma_email
        {
            get
            {
                return _ide_toma_email;
            }
            set
            {
                Onide_toma_emailChanging(value);
                ReportPropertyChanging("ide_toma_email");
                // No check on the address format.
                _ide_toma_email = StructuralObject.SetValidValue(value, true, "ide_toma_email");
                ReportPropertyChanged("ide_toma_email");
                Onide_toma_emailChanged();
            }
        }
        private global::System.String _ide_toma_email;
        partial void Onide_toma_emailChanging(global::System.String value);
        partial void Onide_toma_emailChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ide_emit_crt
        {
            get
            {
                return _ide_emit_crt;
            }
            set
            {
                Onide_emit_crtChanging(value);
                ReportPropertyChanging("ide_emit_crt");
                // Declared last among the scalars, after the ide_toma_ group, though named with
                // ide_emit_. Mapping goes by the name in the attributes, not by where the property
                // sits in the class.
                _ide_emit_crt = StructuralObject.SetValidValue(value, true, "ide_emit_crt");
                ReportPropertyChanged("ide_emit_crt");
                Onide_emit_crtChanged();
            }
        }
        private global::System.String _ide_emit_crt;
        partial void Onide_emit_crtChanging(global::System.String value);
        partial void Onide_emit_crtChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_ctefiscal_cte_nfe", "fiscal_cte_nfe")]
        public EntityCollection<fiscal_cte_nfe> fiscal_cte_nfe
        {
            // XmlIgnore and SoapIgnore keep this collection out of XmlSerializer and SOAP output,
            // while DataMember keeps it in data-contract serialization. With IsReference=true on
            // the class, a child that points back to this fiscal_cte is written once and then
            // referenced, not repeated.
            get
            {
                // Asks the inherited relationship manager for the collection on the fiscal_cte_nfe
                // end of RalritorModelo.fiscal_ctefiscal_cte_nfe. The collection can be empty
                // until related rows are loaded, for example through its Load method.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_cte_nfe>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte_nfe");
            }
            set
            {
                // Assigning null does nothing, so the relationship cannot be cleared this way. A
                // non-null collection goes to InitializeRelatedCollection, the route a serializer
                // uses when it restores the DataMember value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_cte_nfe>("RalritorModelo.fiscal_ctefiscal_cte_nfe", "fiscal_cte_nfe", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte_carta_correcao")]
        public EntityCollection<fiscal_cte_carta_correcao> fiscal_cte_carta_correcao
        {
            get
            {
                // Same pattern for the RalritorModelo.fiscal_ctefiscal_cte_carta_correcao
                // relationship. Both strings must match the model's relationship and end names
                // exactly, or the manager cannot resolve them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte_carta_correcao");
            }
            set
            {
                // As with fiscal_cte_nfe, null is ignored. Removing child rows means working on
                // the returned collection, not assigning to this property.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_cte_carta_correcao>("RalritorModelo.fiscal_ctefiscal_cte_carta_correcao", "fiscal_cte_carta_correcao", value);
                }
            }
        }

        #endregion
    }
}
