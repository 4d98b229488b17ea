/*
 * Holds one row of the fiscal_nfe entity set in the DalvatecModelo model as an Entity Framework
 * EntityObject, with codi_nfe as its only key and more than a hundred other scalar columns.
 * Createfiscal_nfe builds an instance by passing each of the eight non-nullable values through its
 * property setter, so the same hooks and checks run as for any later assignment. Every setter runs
 * the same steps in order: the partial Changing hook with the new value, ReportPropertyChanging,
 * checking and storing through StructuralObject.SetValidValue, ReportPropertyChanged, then the
 * partial Changed hook. Each property owns one private backing field, and no setter reads or
 * updates another property, so related columns and totals stay exactly as callers set them.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="fiscal_nfe")]
    public partial class fiscal_nfe : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_nfe object.
        /// </summary>
        /// <param name="codi_nfe">Initial value of the codi_nfe property.</param>
        /// <param name="total_ICMSTot_vPISST">Initial value of the total_ICMSTot_vPISST property.</param>
        /// <param name="total_ICMSTot_vCOFINSST">Initial value of the total_ICMSTot_vCOFINSST property.</param>
        /// <param name="codi_embarque_grao_comercial">Initial value of the codi_embarque_grao_comercial property.</param>
        /// <param name="stat_emissao_sefaz">Initial value of the stat_emissao_sefaz property.</param>
        /// <param name="stat_retirada_balcao">Initial value of the stat_retirada_balcao property.</param>
        /// <param name="tipo_ind_emit">Initial value of the tipo_ind_emit property.</param>
        /// <param name="tipo_operacao_presencial">Initial value of the tipo_operacao_presencial property.</param>
        public static fiscal_nfe Createfiscal_nfe(global::System.Int32 codi_nfe, global::System.Decimal total_ICMSTot_vPISST, global::System.Decimal total_ICMSTot_vCOFINSST, global::System.Int32 codi_embarque_grao_comercial, global::System.Boolean stat_emissao_sefaz, global::System.Boolean stat_retirada_balcao, global::System.String tipo_ind_emit, global::System.String tipo_operacao_presencial)
        {
            // The parameterless constructor leaves every field at its default of 0, false or null.
            // Until the assignments below run, the two string members declared non-nullable still
            // hold null, and nothing checks them until their own setters are called.
            fiscal_nfe fiscal_nfe = new fiscal_nfe();
            // This assignment goes through the key setter's equality guard. The new object already
            // holds 0, so passing codi_nfe = 0 skips the whole setter: no hooks and no
            // notifications. Passing 15 runs all five steps and stores 15.
            fiscal_nfe.codi_nfe = codi_nfe;
            // Decimal is a value type, so the setter stores the argument as given. Passing 0m
            // leaves the field at its default value, but both hooks and both notifications still
            // fire, because this setter has no equality guard.
            fiscal_nfe.total_ICMSTot_vPISST = total_ICMSTot_vPISST;
            fiscal_nfe.total_ICMSTot_vCOFINSST = total_ICMSTot_vCOFINSST;
            // Unlike codi_nfe, this Int32 setter runs in full even when the value equals the
            // default 0, so a Changing hook sees every call made from the factory.
            fiscal_nfe.codi_embarque_grao_comercial = codi_embarque_grao_comercial;
            // Both Boolean flags are required arguments. Passing false still goes through the
            // setters and raises notifications, even though each field already held false.
            fiscal_nfe.stat_emissao_sefaz = stat_emissao_sefaz;
            fiscal_nfe.stat_retirada_balcao = stat_retirada_balcao;
            // If tipo_ind_emit is null, SetValidValue is called with allowNull false and throws a
            // ConstraintException here. By then codi_nfe and the five values before it are already
            // assigned. The partly built object is never returned, so the caller receives only the
            // exception.
            fiscal_nfe.tipo_ind_emit = tipo_ind_emit;
            // Same null rule as the line above. An empty string passes, because only null is
            // rejected.
            fiscal_nfe.tipo_operacao_presencial = tipo_operacao_presencial;
            // The object is returned detached. Nothing here adds it to any context, so the caller
            // must add or attach it before its values can be saved.
            return fiscal_nfe;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            // This is the key setter. The guard below is the only equality check in this class, so
            // assigning the current value again does nothing at all. A different value on an
            // entity attached to a context is refused by Entity Framework at
            // ReportPropertyChanging, because key members of attached entities cannot be changed.
            set
            {
                // Example: the field holds 42 and 42 is assigned, so the test is false and the
                // block is skipped. Assigning 43 makes the test true and enters the block.
                if (_codi_nfe != value)
                {
                    // This hook runs first, while the field still holds the old key, so a hook can
                    // compare old and new values. If it throws, no notification is raised and
                    // nothing is assigned.
                    Oncodi_nfeChanging(value);
                    ReportPropertyChanging("codi_nfe");
                    // A plain Int32 is never rejected here, so the argument is stored exactly as
                    // given.
                    _codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                    // This is raised only after the field holds the new key, so PropertyChanged
                    // listeners that read codi_nfe see the new value.
                    ReportPropertyChanged("codi_nfe");
                    Oncodi_nfeChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It starts at 0 in a new instance, which is why the guard
        /// skips the factory's assignment when 0 is passed.
        /// </summary>
        private global::System.Int32 _codi_nfe;
        /// <summary>
        /// Optional hook. If no other part of this partial class implements it, calls to it do
        /// nothing, and their argument expressions are not evaluated.
        /// </summary>
        partial void Oncodi_nfeChanging(global::System.Int32 value);
        /// <summary>
        /// Takes no argument. Read codi_nfe inside the hook to get the value that was just stored.
        /// </summary>
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            // There is no equality guard here, unlike codi_nfe. Assigning the current value again
            // still runs both hooks and both notifications.
            set
            {
                // Runs before any notification. A throw from an implementation vetoes the
                // assignment and leaves both the field and the change tracker untouched.
                Oncodi_empresaChanging(value);
                // The tracker is told before the field is overwritten, so it can still read the
                // old value through the getter at this point.
                ReportPropertyChanging("codi_empresa");
                // Nullable<Int16> accepts null or a value from -32768 to 32767. A caller holding
                // an int must narrow it first, and an unchecked cast of 40000 gives -25536, that
                // is 40000 - 65536.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                // This runs after the store, so PropertyChanged handlers and the change tracker
                // both see the new value.
                ReportPropertyChanged("codi_empresa");
                // This runs last, after the tracker has been notified, so work done in this hook
                // sees the entity in its updated state.
                Oncodi_empresaChanged();
            }
        }
        /// <summary>
        /// Null means no value has been set. GetValueOrDefault() would read it as 0, which cannot
        /// be told apart from a stored 0.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String situ_nfe
        {
            get
            {
                return _situ_nfe;
            }
            // This string setter accepts null. The true argument to SetValidValue allows it,
            // matching IsNullable=true in the attribute above.
            set
            {
                Onsitu_nfeChanging(value);
                ReportPropertyChanging("situ_nfe");
                // Only null is tested. Empty or whitespace strings are stored unchanged, and
                // nothing in this class trims the value or checks its length.
                _situ_nfe = StructuralObject.SetValidValue(value, true, "situ_nfe");
                ReportPropertyChanged("situ_nfe");
                Onsitu_nfeChanged();
            }
        }
        /// <summary>
        /// Holds null until set. The == operator against a literal simply returns false for null,
        /// but calling situ_nfe.Equals(...) on a null value throws NullReferenceException.
        /// </summary>
        private global::System.String _situ_nfe;
        partial void Onsitu_nfeChanging(global::System.String value);
        partial void Onsitu_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Boolean> stat_danfe_impresso
        {
            get
            {
                return _stat_danfe_impresso;
            }
            // This property has three states: true, false or null. A bool? cannot be used directly
            // as an if condition, so tests must write == true or GetValueOrDefault(). Note that
            // null == true and null == false are both false.
            set
            {
                Onstat_danfe_impressoChanging(value);
                ReportPropertyChanging("stat_danfe_impresso");
                // SetValidValue returns a bool? as given, and null is not rejected.
                _stat_danfe_impresso = StructuralObject.SetValidValue(value, "stat_danfe_impresso");
                ReportPropertyChanged("stat_danfe_impresso");
                Onstat_danfe_impressoChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_danfe_impresso;
        partial void Onstat_danfe_impressoChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_danfe_impressoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_cfop
        {
            get
            {
                return _codi_cfop;
            }
            // This uses the same Int16 range as codi_empresa, but transp_CFOP further down is a
            // string. Copying between them needs conversion: short.Parse("123") gives 123, and a
            // non-numeric string throws FormatException.
            set
            {
                Oncodi_cfopChanging(value);
                ReportPropertyChanging("codi_cfop");
                _codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                ReportPropertyChanged("codi_cfop");
                Oncodi_cfopChanged();
            }
        }
        /// <summary>
        /// Null and 0 are distinct states. A LINQ to Entities filter on codi_cfop == 0 is
        /// translated to a plain equality test and does not match rows left null.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_cfop;
        partial void Oncodi_cfopChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_cfopChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_nfe_entrada_saida
        {
            get
            {
                return _tipo_nfe_entrada_saida;
            }
            // As far as this class goes, this is free text. Nothing restricts it to a set of
            // codes, so any check of allowed values must live in a Changing hook or in calling
            // code.
            set
            {
                Ontipo_nfe_entrada_saidaChanging(value);
                ReportPropertyChanging("tipo_nfe_entrada_saida");
                _tipo_nfe_entrada_saida = StructuralObject.SetValidValue(value, true, "tipo_nfe_entrada_saida");
                ReportPropertyChanged("tipo_nfe_entrada_saida");
                Ontipo_nfe_entrada_saidaChanged();
            }
        }
        /// <summary>
        /// This and ide_tpNF are separate nullable strings. The class does not keep them in step,
        /// so updating one leaves the other as it was.
        /// </summary>
        private global::System.String _tipo_nfe_entrada_saida;
        partial void Ontipo_nfe_entrada_saidaChanging(global::System.String value);
        partial void Ontipo_nfe_entrada_saidaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_nfe_origem
        {
            get
            {
                return _tipo_nfe_origem;
            }
            // A hook declared as partial void Ontipo_nfe_origemChanging(string value) in another
            // file of this partial class receives the candidate value. It can throw to veto the
            // value before any notification is raised.
            set
            {
                Ontipo_nfe_origemChanging(value);
                ReportPropertyChanging("tipo_nfe_origem");
                _tipo_nfe_origem = StructuralObject.SetValidValue(value, true, "tipo_nfe_origem");
                ReportPropertyChanged("tipo_nfe_origem");
                Ontipo_nfe_origemChanged();
            }
        }
        private global::System.String _tipo_nfe_origem;
        partial void Ontipo_nfe_origemChanging(global::System.String value);
        partial void Ontipo_nfe_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_cUF
        {
            get
            {
                return _ide_cUF;
            }
            // The value is kept as a string, so text like "07" keeps its leading zero. Parsing it
            // into a number like those the Int16 members hold would give 7.
            set
            {
                Onide_cUFChanging(value);
                ReportPropertyChanging("ide_cUF");
                _ide_cUF = StructuralObject.SetValidValue(value, true, "ide_cUF");
                ReportPropertyChanged("ide_cUF");
                Onide_cUFChanged();
            }
        }
        private global::System.String _ide_cUF;
        partial void Onide_cUFChanging(global::System.String value);
        partial void Onide_cUFChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_cNF
        {
            get
            {
                return _ide_cNF;
            }
            set
            {
                Onide_cNFChanging(value);
                // Entity Framework looks up the name passed here in the entity's metadata. If the
                // property is renamed without updating this literal and the matching one two lines
                // down, Entity Framework rejects the call and the setter fails.
                ReportPropertyChanging("ide_cNF");
                _ide_cNF = StructuralObject.SetValidValue(value, true, "ide_cNF");
                ReportPropertyChanged("ide_cNF");
                Onide_cNFChanged();
            }
        }
        private global::System.String _ide_cNF;
        partial void Onide_cNFChanging(global::System.String value);
        partial void Onide_cNFChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_natOp
        {
            get
            {
                return _ide_natOp;
            }
            // Accepts any text. Nothing here trims, pads or normalises it, so what the caller
            // assigns is exactly what is stored and later read back.
            set
            {
                Onide_natOpChanging(value);
                ReportPropertyChanging("ide_natOp");
                _ide_natOp = StructuralObject.SetValidValue(value, true, "ide_natOp");
                ReportPropertyChanged("ide_natOp");
                Onide_natOpChanged();
            }
        }
        private global::System.String _ide_natOp;
        partial void Onide_natOpChanging(global::System.String value);
        partial void Onide_natOpChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_indPag
        {
            get
            {
                return _ide_indPag;
            }
            // ide_indPag and ide_xPag are independent nullable strings. Setting one does not clear
            // or derive the other.
            set
            {
                Onide_indPagChanging(value);
                ReportPropertyChanging("ide_indPag");
                _ide_indPag = StructuralObject.SetValidValue(value, true, "ide_indPag");
                ReportPropertyChanged("ide_indPag");
                Onide_indPagChanged();
            }
        }
        private global::System.String _ide_indPag;
        partial void Onide_indPagChanging(global::System.String value);
        partial void Onide_indPagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_xPag
        {
            get
            {
                return _ide_xPag;
            }
            set
            {
                Onide_xPagChanging(value);
                ReportPropertyChanging("ide_xPag");
                _ide_xPag = StructuralObject.SetValidValue(value, true, "ide_xPag");
                ReportPropertyChanged("ide_xPag");
                Onide_xPagChanged();
            }
        }
        private global::System.String _ide_xPag;
        partial void Onide_xPagChanging(global::System.String value);
        partial void Onide_xPagChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_mod
        {
            get
            {
                return _ide_mod;
            }
            // EntityObject exposes these notifications as PropertyChanging and PropertyChanged
            // events. Bindings that listen to them refresh on every assignment, including ones
            // that repeat the current value.
            set
            {
                Onide_modChanging(value);
                ReportPropertyChanging("ide_mod");
                _ide_mod = StructuralObject.SetValidValue(value, true, "ide_mod");
                ReportPropertyChanged("ide_mod");
                Onide_modChanged();
            }
        }
        private global::System.String _ide_mod;
        partial void Onide_modChanging(global::System.String value);
        partial void Onide_modChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_serie
        {
            get
            {
                return _ide_serie;
            }
            // Kept as text, so "1" and "001" are different stored values. Comparisons elsewhere
            // must normalise both sides if they are meant to match.
            set
            {
                Onide_serieChanging(value);
                ReportPropertyChanging("ide_serie");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> ide_nNF
        {
            get
            {
                return _ide_nNF;
            }
            // Nullable Int32, ranging up to 2147483647. Unlike the text members around it, it
            // cannot keep leading zeros, so padding must be added when formatting: ToString("D9")
            // turns 123 into "000000123".
            set
            {
                Onide_nNFChanging(value);
                ReportPropertyChanging("ide_nNF");
                _ide_nNF = StructuralObject.SetValidValue(value, "ide_nNF");
                ReportPropertyChanged("ide_nNF");
                Onide_nNFChanged();
            }
        }
        /// <summary>
        /// Null until set. Reading ide_nNF.Value while it is null throws InvalidOperationException,
        /// so check HasValue first.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _ide_nNF;
        partial void Onide_nNFChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onide_nNFChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ide_dEmi
        {
            get
            {
                return _ide_dEmi;
            }
            // The DateTime? is stored with whatever Kind it arrives with. SetValidValue does not
            // convert it to UTC or to local time.
            set
            {
                Onide_dEmiChanging(value);
                ReportPropertyChanging("ide_dEmi");
                _ide_dEmi = StructuralObject.SetValidValue(value, "ide_dEmi");
                ReportPropertyChanged("ide_dEmi");
                Onide_dEmiChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ide_dEmi;
        partial void Onide_dEmiChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onide_dEmiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ide_dSaiEnt
        {
            get
            {
                return _ide_dSaiEnt;
            }
            // The date and the time of the same moment live in two members, ide_dSaiEnt and
            // ide_hSaiEnt. To rebuild one instant, add them as ide_dSaiEnt.Value.Date +
            // ide_hSaiEnt.Value. For example, a TimeSpan of 1 h 30 min gives 01:30 on that day.
            set
            {
                Onide_dSaiEntChanging(value);
                ReportPropertyChanging("ide_dSaiEnt");
                _ide_dSaiEnt = StructuralObject.SetValidValue(value, "ide_dSaiEnt");
                ReportPropertyChanged("ide_dSaiEnt");
                Onide_dSaiEntChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ide_dSaiEnt;
        partial void Onide_dSaiEntChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onide_dSaiEntChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.TimeSpan> ide_hSaiEnt
        {
            get
            {
                return _ide_hSaiEnt;
            }
            set
            {
                Onide_hSaiEntChanging(value);
                ReportPropertyChanging("ide_hSaiEnt");
                // Nothing here bounds the TimeSpan? to a single day. A value of 25 hours is
                // accepted, and adding it to a date rolls the combined instant into the following
                // day.
                _ide_hSaiEnt = StructuralObject.SetValidValue(value, "ide_hSaiEnt");
                ReportPropertyChanged("ide_hSaiEnt");
                Onide_hSaiEntChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _ide_hSaiEnt;
        partial void Onide_hSaiEntChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onide_hSaiEntChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> data_sped
        {
            get
            {
                return _data_sped;
            }
            // No other setter touches this DateTime?, so it stays null unless it is assigned
            // directly.
            set
            {
                Ondata_spedChanging(value);
                ReportPropertyChanging("data_sped");
                _data_sped = StructuralObject.SetValidValue(value, "data_sped");
                ReportPropertyChanged("data_sped");
                Ondata_spedChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_sped;
        partial void Ondata_spedChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_spedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_tpNF
        {
            get
            {
                return _ide_tpNF;
            }
            // In LINQ to Entities, a filter such as x.ide_tpNF == null is translated to IS NULL,
            // so rows left unset can be found. Comparing with an empty string does not match them.
            set
            {
                Onide_tpNFChanging(value);
                ReportPropertyChanging("ide_tpNF");
                _ide_tpNF = StructuralObject.SetValidValue(value, true, "ide_tpNF");
                ReportPropertyChanged("ide_tpNF");
                Onide_tpNFChanged();
            }
        }
        private global::System.String _ide_tpNF;
        partial void Onide_tpNFChanging(global::System.String value);
        partial void Onide_tpNFChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int32> ide_codi_cMunFG
        {
            get
            {
                return _ide_codi_cMunFG;
            }
            // This member is Int32?, while the codi_municipio members of the ide_emit_, ide_dest_
            // and transp_ groups are Int16?. Copying it into one of them needs a narrowing cast,
            // and an unchecked cast of 70000 gives 4464, that is 70000 - 65536.
            set
            {
                Onide_codi_cMunFGChanging(value);
                ReportPropertyChanging("ide_codi_cMunFG");
                _ide_codi_cMunFG = StructuralObject.SetValidValue(value, "ide_codi_cMunFG");
                ReportPropertyChanged("ide_codi_cMunFG");
                Onide_codi_cMunFGChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ide_codi_cMunFG;
        partial void Onide_codi_cMunFGChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onide_codi_cMunFGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_tpImp
        {
            get
            {
                return _ide_tpImp;
            }
            // An empty string is allowed here and is stored as a value distinct from null. Code
            // that should treat both as unset must test string.IsNullOrEmpty.
            set
            {
                Onide_tpImpChanging(value);
                ReportPropertyChanging("ide_tpImp");
                _ide_tpImp = StructuralObject.SetValidValue(value, true, "ide_tpImp");
                ReportPropertyChanged("ide_tpImp");
                Onide_tpImpChanged();
            }
        }
        private global::System.String _ide_tpImp;
        partial void Onide_tpImpChanging(global::System.String value);
        partial void Onide_tpImpChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_tpEmis
        {
            get
            {
                return _ide_tpEmis;
            }
            // A Changing hook that throws stops the setter before ReportPropertyChanging. The
            // tracker never learns of the attempted change, and _ide_tpEmis keeps its old text.
            set
            {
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_cDV
        {
            get
            {
                return _ide_cDV;
            }
            // Stored as given. Nothing here checks it against other members, so any consistency
            // check must be done by the caller before assigning.
            set
            {
                Onide_cDVChanging(value);
                ReportPropertyChanging("ide_cDV");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_tpAmb
        {
            get
            {
                return _ide_tpAmb;
            }
            // Because this is a [DataMember], its value travels with the object through
            // DataContractSerializer. The class contract uses IsReference=true, so a fiscal_nfe
            // referenced twice in one graph is written once and read back as one instance.
            set
            {
                Onide_tpAmbChanging(value);
                ReportPropertyChanging("ide_tpAmb");
                _ide_tpAmb = StructuralObject.SetValidValue(value, true, "ide_tpAmb");
                ReportPropertyChanged("ide_tpAmb");
                Onide_tpAmbChanged();
            }
        }
        private global::System.String _ide_tpAmb;
        partial void Onide_tpAmbChanging(global::System.String value);
        partial void Onide_tpAmbChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_finNFe
        {
            get
            {
                return _ide_finNFe;
            }
            set
            {
                Onide_finNFeChanging(value);
                ReportPropertyChanging("ide_finNFe");
                _ide_finNFe = StructuralObject.SetValidValue(value, true, "ide_finNFe");
                ReportPropertyChanged("ide_finNFe");
                Onide_finNFeChanged();
            }
        }
        /// <summary>
        /// The class is marked [Serializable], so binary serialization copies private fields such
        /// as this one directly. That path bypasses the setter, its hooks and its null check.
        /// </summary>
        private global::System.String _ide_finNFe;
        partial void Onide_finNFeChanging(global::System.String value);
        partial void Onide_finNFeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_refNFe
        {
            get
            {
                return _ide_refNFe;
            }
            // Assigning null clears the value. The setter does not distinguish clearing from a
            // first assignment: both raise the same pair of notifications.
            set
            {
                Onide_refNFeChanging(value);
                ReportPropertyChanging("ide_refNFe");
                _ide_refNFe = StructuralObject.SetValidValue(value, true, "ide_refNFe");
                ReportPropertyChanged("ide_refNFe");
                Onide_refNFeChanged();
            }
        }
        private global::System.String _ide_refNFe;
        partial void Onide_refNFeChanging(global::System.String value);
        partial void Onide_refNFeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
                _ide_procEmi = StructuralObject.SetValidValue(value, true, "ide_procEmi");
                ReportPropertyChanged("ide_procEmi");
                Onide_procEmiChanged();
            }
        }
        private global::System.String _ide_procEmi;
        /// <summary>
        /// An implementing declaration must repeat this exact signature. One with a different
        /// parameter type has no matching definition and does not compile.
        /// </summary>
        partial void Onide_procEmiChanging(global::System.String value);
        partial void Onide_procEmiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_verProc
        {
            get
            {
                return _ide_verProc;
            }
            // The setter has no guard, so a binding that writes on every keystroke raises one
            // Changing and Changed pair per write, even when the text is unchanged.
            set
            {
                Onide_verProcChanging(value);
                ReportPropertyChanging("ide_verProc");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> ide_cont_dhCont
        {
            get
            {
                return _ide_cont_dhCont;
            }
            // This DateTime? and ide_cont_xJust are independent. Neither setter reads the other,
            // so either can be set without the other.
            set
            {
                Onide_cont_dhContChanging(value);
                ReportPropertyChanging("ide_cont_dhCont");
                _ide_cont_dhCont = StructuralObject.SetValidValue(value, "ide_cont_dhCont");
                ReportPropertyChanged("ide_cont_dhCont");
                Onide_cont_dhContChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _ide_cont_dhCont;
        partial void Onide_cont_dhContChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Onide_cont_dhContChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_cont_xJust
        {
            get
            {
                return _ide_cont_xJust;
            }
            set
            {
                Onide_cont_xJustChanging(value);
                ReportPropertyChanging("ide_cont_xJust");
                _ide_cont_xJust = StructuralObject.SetValidValue(value, true, "ide_cont_xJust");
                ReportPropertyChanged("ide_cont_xJust");
                Onide_cont_xJustChanged();
            }
        }
        /// <summary>
        /// Backing text for ide_cont_xJust. It is null in a new instance and in any object the
        /// factory builds, because the factory sets only the eight required members.
        /// </summary>
        private global::System.String _ide_cont_xJust;
        partial void Onide_cont_xJustChanging(global::System.String value);
        partial void Onide_cont_xJustChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_empresa_emitente
        {
            get
            {
                return _codi_empresa_emitente;
            }
            // Same Int16? type as codi_empresa. The class does not check that
            // codi_empresa_emitente and codi_empresa agree.
            set
            {
                Oncodi_empresa_emitenteChanging(value);
                ReportPropertyChanging("codi_empresa_emitente");
                _codi_empresa_emitente = StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                ReportPropertyChanged("codi_empresa_emitente");
                Oncodi_empresa_emitenteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa_emitente;
        partial void Oncodi_empresa_emitenteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_emitenteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_emitente
        {
            get
            {
                return _codi_relacionamento_emitente;
            }
            // Independent of codi_empresa_emitente. Setting one does not fill or clear the other,
            // so the pair can hold any combination, including one null and one set.
            set
            {
                Oncodi_relacionamento_emitenteChanging(value);
                ReportPropertyChanging("codi_relacionamento_emitente");
                _codi_relacionamento_emitente = StructuralObject.SetValidValue(value, "codi_relacionamento_emitente");
                ReportPropertyChanged("codi_relacionamento_emitente");
                Oncodi_relacionamento_emitenteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_emitente;
        partial void Oncodi_relacionamento_emitenteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_emitenteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_cnpj
        {
            get
            {
                return _ide_emit_cnpj;
            }
            // ide_emit_cnpj and ide_emit_cpf may both be set or both be null. Nothing here
            // enforces that exactly one is filled, so readers must handle every combination.
            set
            {
                Onide_emit_cnpjChanging(value);
                ReportPropertyChanging("ide_emit_cnpj");
                _ide_emit_cnpj = StructuralObject.SetValidValue(value, true, "ide_emit_cnpj");
                ReportPropertyChanged("ide_emit_cnpj");
                Onide_emit_cnpjChanged();
            }
        }
        private global::System.String _ide_emit_cnpj;
        partial void Onide_emit_cnpjChanging(global::System.String value);
        partial void Onide_emit_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_cpf
        {
            get
            {
                return _ide_emit_cpf;
            }
            set
            {
                Onide_emit_cpfChanging(value);
                ReportPropertyChanging("ide_emit_cpf");
                _ide_emit_cpf = StructuralObject.SetValidValue(value, true, "ide_emit_cpf");
                ReportPropertyChanged("ide_emit_cpf");
                Onide_emit_cpfChanged();
            }
        }
        private global::System.String _ide_emit_cpf;
        partial void Onide_emit_cpfChanging(global::System.String value);
        partial void Onide_emit_cpfChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_xNome
        {
            get
            {
                return _ide_emit_xNome;
            }
            // Accepts any string, including whitespace-only text such as "   ", which is stored as
            // is because no trimming occurs.
            set
            {
                Onide_emit_xNomeChanging(value);
                ReportPropertyChanging("ide_emit_xNome");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_xFant
        {
            get
            {
                return _ide_emit_xFant;
            }
            // The ide_emit_ group has xFant and crt, which the ide_dest_ group lacks. Code copying
            // one group onto the other field by field has no target for these two.
            set
            {
                Onide_emit_xFantChanging(value);
                ReportPropertyChanging("ide_emit_xFant");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_nro
        {
            get
            {
                return _ide_emit_nro;
            }
            // Kept as text, so a value like "12A" is accepted. Code that needs a number must parse
            // it and handle failure: int.TryParse("12A", out n) returns false.
            set
            {
                Onide_emit_nroChanging(value);
                ReportPropertyChanging("ide_emit_nro");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_xBairro
        {
            get
            {
                return _ide_emit_xBairro;
            }
            // Same nullable string pattern as the other ide_emit_ text members. Each is stored on
            // its own, and none of them is derived from ide_emit_xLgr or any other member.
            set
            {
                Onide_emit_xBairroChanging(value);
                ReportPropertyChanging("ide_emit_xBairro");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> ide_emit_codi_municipio
        {
            get
            {
                return _ide_emit_codi_municipio;
            }
            // Int16?, while ide_codi_cMunFG is Int32?. Values above 32767 cannot be stored here at
            // all without a cast that changes them.
            set
            {
                Onide_emit_codi_municipioChanging(value);
                ReportPropertyChanging("ide_emit_codi_municipio");
                _ide_emit_codi_municipio = StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                ReportPropertyChanged("ide_emit_codi_municipio");
                Onide_emit_codi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _ide_emit_codi_municipio;
        partial void Onide_emit_codi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onide_emit_codi_municipioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_cep
        {
            get
            {
                return _ide_emit_cep;
            }
            // Text, so "12345-678" and "12345678" are different stored values. The setter does not
            // strip punctuation.
            set
            {
                Onide_emit_cepChanging(value);
                ReportPropertyChanging("ide_emit_cep");
                _ide_emit_cep = StructuralObject.SetValidValue(value, true, "ide_emit_cep");
                ReportPropertyChanged("ide_emit_cep");
                Onide_emit_cepChanged();
            }
        }
        private global::System.String _ide_emit_cep;
        partial void Onide_emit_cepChanging(global::System.String value);
        partial void Onide_emit_cepChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_ie
        {
            get
            {
                return _ide_emit_ie;
            }
            set
            {
                Onide_emit_ieChanging(value);
                ReportPropertyChanging("ide_emit_ie");
                _ide_emit_ie = StructuralObject.SetValidValue(value, true, "ide_emit_ie");
                ReportPropertyChanged("ide_emit_ie");
                Onide_emit_ieChanged();
            }
        }
        private global::System.String _ide_emit_ie;
        partial void Onide_emit_ieChanging(global::System.String value);
        partial void Onide_emit_ieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_emit_crt
        {
            get
            {
                return _ide_emit_crt;
            }
            // The value is stored as text, so it can hold codes with leading zeros or letters. Its
            // meaning is not checked anywhere in this class.
            set
            {
                Onide_emit_crtChanging(value);
                ReportPropertyChanging("ide_emit_crt");
                _ide_emit_crt = StructuralObject.SetValidValue(value, true, "ide_emit_crt");
                ReportPropertyChanged("ide_emit_crt");
                Onide_emit_crtChanged();
            }
        }
        private global::System.String _ide_emit_crt;
        partial void Onide_emit_crtChanging(global::System.String value);
        partial void Onide_emit_crtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_destinatario
        {
            get
            {
                return _tipo_destinatario;
            }
            // Plain nullable text that no setter reads. Filling the ide_dest_ members does not
            // update it, and changing it does not clear them.
            set
            {
                Ontipo_destinatarioChanging(value);
                ReportPropertyChanging("tipo_destinatario");
                _tipo_destinatario = StructuralObject.SetValidValue(value, true, "tipo_destinatario");
                ReportPropertyChanged("tipo_destinatario");
                Ontipo_destinatarioChanged();
            }
        }
        private global::System.String _tipo_destinatario;
        partial void Ontipo_destinatarioChanging(global::System.String value);
        partial void Ontipo_destinatarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_empresa_destinatario
        {
            get
            {
                return _codi_empresa_destinatario;
            }
            // Int16? like codi_empresa_emitente. The same range applies, and there is no check
            // that the destinatario and emitente codes differ.
            set
            {
                Oncodi_empresa_destinatarioChanging(value);
                ReportPropertyChanging("codi_empresa_destinatario");
                _codi_empresa_destinatario = StructuralObject.SetValidValue(value, "codi_empresa_destinatario");
                ReportPropertyChanged("codi_empresa_destinatario");
                Oncodi_empresa_destinatarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa_destinatario;
        partial void Oncodi_empresa_destinatarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresa_destinatarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_destinatario
        {
            get
            {
                return _codi_relacionamento_destinatario;
            }
            // Stored independently of codi_empresa_destinatario. Any relation between the two
            // values is left to callers.
            set
            {
                Oncodi_relacionamento_destinatarioChanging(value);
                ReportPropertyChanging("codi_relacionamento_destinatario");
                _codi_relacionamento_destinatario = StructuralObject.SetValidValue(value, "codi_relacionamento_destinatario");
                ReportPropertyChanged("codi_relacionamento_destinatario");
                Oncodi_relacionamento_destinatarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_destinatario;
        partial void Oncodi_relacionamento_destinatarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_destinatarioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_dest_cnpj
        {
            get
            {
                return _ide_dest_cnpj;
            }
            // Same string type as ide_emit_cnpj, so a direct assignment copies the reference.
            // Strings are immutable, so a later change to one member never shows through the
            // other.
            set
            {
                Onide_dest_cnpjChanging(value);
                ReportPropertyChanging("ide_dest_cnpj");
                _ide_dest_cnpj = StructuralObject.SetValidValue(value, true, "ide_dest_cnpj");
                ReportPropertyChanged("ide_dest_cnpj");
                Onide_dest_cnpjChanged();
            }
        }
        private global::System.String _ide_dest_cnpj;
        partial void Onide_dest_cnpjChanging(global::System.String value);
        partial void Onide_dest_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_dest_cpf
        {
            get
            {
                return _ide_dest_cpf;
            }
            // Like the ide_emit_ pair, nothing here forces exactly one of ide_dest_cnpj and
            // ide_dest_cpf to be filled. Both may be null on a saved row.
            set
            {
                Onide_dest_cpfChanging(value);
                ReportPropertyChanging("ide_dest_cpf");
                _ide_dest_cpf = StructuralObject.SetValidValue(value, true, "ide_dest_cpf");
                ReportPropertyChanged("ide_dest_cpf");
                Onide_dest_cpfChanged();
            }
        }
        private global::System.String _ide_dest_cpf;
        partial void Onide_dest_cpfChanging(global::System.String value);
        partial void Onide_dest_cpfChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> ide_dest_codi_municipio
        {
            get
            {
                return _ide_dest_codi_municipio;
            }
            // Same Int16? type as ide_emit_codi_municipio, so copying between the two needs no
            // conversion, unlike copying from ide_codi_cMunFG.
            set
            {
                Onide_dest_codi_municipioChanging(value);
                ReportPropertyChanging("ide_dest_codi_municipio");
                _ide_dest_codi_municipio = StructuralObject.SetValidValue(value, "ide_dest_codi_municipio");
                ReportPropertyChanged("ide_dest_codi_municipio");
                Onide_dest_codi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _ide_dest_codi_municipio;
        partial void Onide_dest_codi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onide_dest_codi_municipioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_dest_cep
        {
            get
            {
                return _ide_dest_cep;
            }
            set
            {
                Onide_dest_cepChanging(value);
                ReportPropertyChanging("ide_dest_cep");
                _ide_dest_cep = StructuralObject.SetValidValue(value, true, "ide_dest_cep");
                ReportPropertyChanged("ide_dest_cep");
                Onide_dest_cepChanged();
            }
        }
        private global::System.String _ide_dest_cep;
        partial void Onide_dest_cepChanging(global::System.String value);
        partial void Onide_dest_cepChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ide_dest_ie
        {
            get
            {
                return _ide_dest_ie;
            }
            // Kept as nullable text. An empty string and null are different stored values, and the
            // setter does not turn either one into the other.
            set
            {
                Onide_dest_ieChanging(value);
                ReportPropertyChanging("ide_dest_ie");
                _ide_dest_ie = StructuralObject.SetValidValue(value, true, "ide_dest_ie");
                ReportPropertyChanged("ide_dest_ie");
                Onide_dest_ieChanged();
            }
        }
        private global::System.String _ide_dest_ie;
        partial void Onide_dest_ieChanging(global::System.String value);
        partial void Onide_dest_ieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vBC
        {
            get
            {
                return _total_ICMSTot_vBC;
            }
            // Decimal? amounts are stored exactly as given, including their scale. 10.5m and
            // 10.50m compare equal but keep different scales, which shows in ToString() as "10.5"
            // and "10.50".
            set
            {
                Ontotal_ICMSTot_vBCChanging(value);
                ReportPropertyChanging("total_ICMSTot_vBC");
                // SetValidValue neither rounds nor checks the range, so a value with many decimal
                // places reaches the field unchanged.
                _total_ICMSTot_vBC = StructuralObject.SetValidValue(value, "total_ICMSTot_vBC");
                ReportPropertyChanged("total_ICMSTot_vBC");
                Ontotal_ICMSTot_vBCChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vBC;
        partial void Ontotal_ICMSTot_vBCChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vICMS
        {
            get
            {
                return _total_ICMSTot_vICMS;
            }
            // Nothing here derives this from total_ICMSTot_vBC or any rate. Each total is an
            // independent column that callers must fill.
            set
            {
                Ontotal_ICMSTot_vICMSChanging(value);
                ReportPropertyChanging("total_ICMSTot_vICMS");
                _total_ICMSTot_vICMS = StructuralObject.SetValidValue(value, "total_ICMSTot_vICMS");
                ReportPropertyChanged("total_ICMSTot_vICMS");
                Ontotal_ICMSTot_vICMSChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vICMS;
        partial void Ontotal_ICMSTot_vICMSChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vICMSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vBCST
        {
            get
            {
                return _total_ICMSTot_vBCST;
            }
            set
            {
                Ontotal_ICMSTot_vBCSTChanging(value);
                ReportPropertyChanging("total_ICMSTot_vBCST");
                _total_ICMSTot_vBCST = StructuralObject.SetValidValue(value, "total_ICMSTot_vBCST");
                ReportPropertyChanged("total_ICMSTot_vBCST");
                Ontotal_ICMSTot_vBCSTChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vBCST;
        partial void Ontotal_ICMSTot_vBCSTChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vBCSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vST
        {
            get
            {
                return _total_ICMSTot_vST;
            }
            // Independent of total_ICMSTot_vBCST. The setter does not read it, so the two can
            // disagree if callers update only one.
            set
            {
                Ontotal_ICMSTot_vSTChanging(value);
                ReportPropertyChanging("total_ICMSTot_vST");
                _total_ICMSTot_vST = StructuralObject.SetValidValue(value, "total_ICMSTot_vST");
                ReportPropertyChanged("total_ICMSTot_vST");
                Ontotal_ICMSTot_vSTChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vST;
        partial void Ontotal_ICMSTot_vSTChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vProd
        {
            get
            {
                return _total_ICMSTot_vProd;
            }
            // Summing nullable totals uses lifted operators: vProd 100m plus vFrete null gives
            // null, not 100m. Call GetValueOrDefault() on each term to treat a missing value as 0.
            set
            {
                Ontotal_ICMSTot_vProdChanging(value);
                ReportPropertyChanging("total_ICMSTot_vProd");
                _total_ICMSTot_vProd = StructuralObject.SetValidValue(value, "total_ICMSTot_vProd");
                ReportPropertyChanged("total_ICMSTot_vProd");
                Ontotal_ICMSTot_vProdChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vProd;
        partial void Ontotal_ICMSTot_vProdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vProdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vFrete
        {
            get
            {
                return _total_ICMSTot_vFrete;
            }
            set
            {
                Ontotal_ICMSTot_vFreteChanging(value);
                ReportPropertyChanging("total_ICMSTot_vFrete");
                _total_ICMSTot_vFrete = StructuralObject.SetValidValue(value, "total_ICMSTot_vFrete");
                ReportPropertyChanged("total_ICMSTot_vFrete");
                Ontotal_ICMSTot_vFreteChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vFrete;
        partial void Ontotal_ICMSTot_vFreteChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vFreteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vSeg
        {
            get
            {
                return _total_ICMSTot_vSeg;
            }
            set
            {
                Ontotal_ICMSTot_vSegChanging(value);
                ReportPropertyChanging("total_ICMSTot_vSeg");
                _total_ICMSTot_vSeg = StructuralObject.SetValidValue(value, "total_ICMSTot_vSeg");
                ReportPropertyChanged("total_ICMSTot_vSeg");
                Ontotal_ICMSTot_vSegChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vSeg;
        partial void Ontotal_ICMSTot_vSegChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vSegChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vDesc
        {
            get
            {
                return _total_ICMSTot_vDesc;
            }
            // The sign is not checked, so a negative amount is accepted. In a sum such as vProd -
            // vDesc, a vDesc of -5m turns 100m into 105m, that is 100 - (-5).
            set
            {
                Ontotal_ICMSTot_vDescChanging(value);
                ReportPropertyChanging("total_ICMSTot_vDesc");
                _total_ICMSTot_vDesc = StructuralObject.SetValidValue(value, "total_ICMSTot_vDesc");
                ReportPropertyChanged("total_ICMSTot_vDesc");
                Ontotal_ICMSTot_vDescChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vDesc;
        partial void Ontotal_ICMSTot_vDescChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vDescChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vII
        {
            get
            {
                return _total_ICMSTot_vII;
            }
            set
            {
                Ontotal_ICMSTot_vIIChanging(value);
                ReportPropertyChanging("total_ICMSTot_vII");
                _total_ICMSTot_vII = StructuralObject.SetValidValue(value, "total_ICMSTot_vII");
                ReportPropertyChanged("total_ICMSTot_vII");
                Ontotal_ICMSTot_vIIChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vII;
        partial void Ontotal_ICMSTot_vIIChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vIPI
        {
            get
            {
                return _total_ICMSTot_vIPI;
            }
            set
            {
                Ontotal_ICMSTot_vIPIChanging(value);
                ReportPropertyChanging("total_ICMSTot_vIPI");
                _total_ICMSTot_vIPI = StructuralObject.SetValidValue(value, "total_ICMSTot_vIPI");
                ReportPropertyChanged("total_ICMSTot_vIPI");
                Ontotal_ICMSTot_vIPIChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vIPI;
        partial void Ontotal_ICMSTot_vIPIChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vIPIChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vPIS
        {
            get
            {
                return _total_ICMSTot_vPIS;
            }
            set
            {
                Ontotal_ICMSTot_vPISChanging(value);
                ReportPropertyChanging("total_ICMSTot_vPIS");
                _total_ICMSTot_vPIS = StructuralObject.SetValidValue(value, "total_ICMSTot_vPIS");
                ReportPropertyChanged("total_ICMSTot_vPIS");
                Ontotal_ICMSTot_vPISChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vPIS;
        partial void Ontotal_ICMSTot_vPISChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vPISChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vCOFINS
        {
            get
            {
                return _total_ICMSTot_vCOFINS;
            }
            // Nullable, unlike total_ICMSTot_vCOFINSST below. Adding the two gives a decimal?
            // result, which is null whenever vCOFINS is null.
            set
            {
                Ontotal_ICMSTot_vCOFINSChanging(value);
                ReportPropertyChanging("total_ICMSTot_vCOFINS");
                _total_ICMSTot_vCOFINS = StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINS");
                ReportPropertyChanged("total_ICMSTot_vCOFINS");
                Ontotal_ICMSTot_vCOFINSChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vCOFINS;
        partial void Ontotal_ICMSTot_vCOFINSChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vCOFINSChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal total_ICMSTot_vPISST
        {
            get
            {
                return _total_ICMSTot_vPISST;
            }
            // A non-nullable decimal and one of the eight values the factory requires. A new
            // instance holds 0m here before any assignment, so 0m and never set look the same.
            set
            {
                Ontotal_ICMSTot_vPISSTChanging(value);
                ReportPropertyChanging("total_ICMSTot_vPISST");
                _total_ICMSTot_vPISST = StructuralObject.SetValidValue(value, "total_ICMSTot_vPISST");
                ReportPropertyChanged("total_ICMSTot_vPISST");
                Ontotal_ICMSTot_vPISSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vPISST;
        partial void Ontotal_ICMSTot_vPISSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vPISSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal total_ICMSTot_vCOFINSST
        {
            get
            {
                return _total_ICMSTot_vCOFINSST;
            }
            // IsNullable=false in the attribute matches the plain decimal type, so reading this
            // member never yields null, unlike the nullable totals around it.
            set
            {
                Ontotal_ICMSTot_vCOFINSSTChanging(value);
                ReportPropertyChanging("total_ICMSTot_vCOFINSST");
                _total_ICMSTot_vCOFINSST = StructuralObject.SetValidValue(value, "total_ICMSTot_vCOFINSST");
                ReportPropertyChanged("total_ICMSTot_vCOFINSST");
                Ontotal_ICMSTot_vCOFINSSTChanged();
            }
        }
        private global::System.Decimal _total_ICMSTot_vCOFINSST;
        partial void Ontotal_ICMSTot_vCOFINSSTChanging(global::System.Decimal value);
        partial void Ontotal_ICMSTot_vCOFINSSTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vOutro
        {
            get
            {
                return _total_ICMSTot_vOutro;
            }
            set
            {
                Ontotal_ICMSTot_vOutroChanging(value);
                ReportPropertyChanging("total_ICMSTot_vOutro");
                _total_ICMSTot_vOutro = StructuralObject.SetValidValue(value, "total_ICMSTot_vOutro");
                ReportPropertyChanged("total_ICMSTot_vOutro");
                Ontotal_ICMSTot_vOutroChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vOutro;
        partial void Ontotal_ICMSTot_vOutroChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vOutroChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> total_ICMSTot_vNF
        {
            get
            {
                return _total_ICMSTot_vNF;
            }
            // Stored as assigned. The class never recomputes it from the other total_ICMSTot_
            // members, so after changing vProd or vDesc the caller must update vNF as well if it
            // is meant to reflect them.
            set
            {
                Ontotal_ICMSTot_vNFChanging(value);
                ReportPropertyChanging("total_ICMSTot_vNF");
                _total_ICMSTot_vNF = StructuralObject.SetValidValue(value, "total_ICMSTot_vNF");
                ReportPropertyChanged("total_ICMSTot_vNF");
                Ontotal_ICMSTot_vNFChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _total_ICMSTot_vNF;
        partial void Ontotal_ICMSTot_vNFChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontotal_ICMSTot_vNFChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            // Int16? with no link to the transp_ text members. Setting it does not fill
            // transp_xNome or transp_cnpj, and clearing it to null leaves them as they were.
            set
            {
                Oncodi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                Oncodi_transportadorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_modFrete
        {
            get
            {
                return _transp_modFrete;
            }
            set
            {
                Ontransp_modFreteChanging(value);
                ReportPropertyChanging("transp_modFrete");
                _transp_modFrete = StructuralObject.SetValidValue(value, true, "transp_modFrete");
                ReportPropertyChanged("transp_modFrete");
                Ontransp_modFreteChanged();
            }
        }
        private global::System.String _transp_modFrete;
        partial void Ontransp_modFreteChanging(global::System.String value);
        partial void Ontransp_modFreteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_qVol
        {
            get
            {
                return _transp_qVol;
            }
            // Decimal?, so fractional quantities such as 2.5m are accepted. Code that needs a
            // whole count must round, and decimal.Round(2.5m) gives 2 under the default
            // round-half-to-even rule.
            set
            {
                Ontransp_qVolChanging(value);
                ReportPropertyChanging("transp_qVol");
                _transp_qVol = StructuralObject.SetValidValue(value, "transp_qVol");
                ReportPropertyChanged("transp_qVol");
                Ontransp_qVolChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_qVol;
        partial void Ontransp_qVolChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_qVolChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_ufPlaca
        {
            get
            {
                return _transp_ufPlaca;
            }
            set
            {
                Ontransp_ufPlacaChanging(value);
                ReportPropertyChanging("transp_ufPlaca");
                _transp_ufPlaca = StructuralObject.SetValidValue(value, true, "transp_ufPlaca");
                ReportPropertyChanged("transp_ufPlaca");
                Ontransp_ufPlacaChanged();
            }
        }
        private global::System.String _transp_ufPlaca;
        partial void Ontransp_ufPlacaChanging(global::System.String value);
        partial void Ontransp_ufPlacaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Int16> transp_codi_municipio
        {
            get
            {
                return _transp_codi_municipio;
            }
            // Int16? like the other codi_municipio members, and not linked to transp_cMunFG, which
            // is stored as a string.
            set
            {
                Ontransp_codi_municipioChanging(value);
                ReportPropertyChanging("transp_codi_municipio");
                _transp_codi_municipio = StructuralObject.SetValidValue(value, "transp_codi_municipio");
                ReportPropertyChanged("transp_codi_municipio");
                Ontransp_codi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _transp_codi_municipio;
        partial void Ontransp_codi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ontransp_codi_municipioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_esp
        {
            get
            {
                return _transp_esp;
            }
            set
            {
                Ontransp_espChanging(value);
                ReportPropertyChanging("transp_esp");
                _transp_esp = StructuralObject.SetValidValue(value, true, "transp_esp");
                ReportPropertyChanged("transp_esp");
                Ontransp_espChanged();
            }
        }
        private global::System.String _transp_esp;
        partial void Ontransp_espChanging(global::System.String value);
        partial void Ontransp_espChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_marca
        {
            get
            {
                return _transp_marca;
            }
            set
            {
                Ontransp_marcaChanging(value);
                ReportPropertyChanging("transp_marca");
                _transp_marca = StructuralObject.SetValidValue(value, true, "transp_marca");
                ReportPropertyChanged("transp_marca");
                Ontransp_marcaChanged();
            }
        }
        private global::System.String _transp_marca;
        partial void Ontransp_marcaChanging(global::System.String value);
        partial void Ontransp_marcaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_cnpj
        {
            get
            {
                return _transp_cnpj;
            }
            // Nothing ties this to codi_transportador or to transp_cpf. Any of them may be set or
            // null independently.
            set
            {
                Ontransp_cnpjChanging(value);
                ReportPropertyChanging("transp_cnpj");
                _transp_cnpj = StructuralObject.SetValidValue(value, true, "transp_cnpj");
                ReportPropertyChanged("transp_cnpj");
                Ontransp_cnpjChanged();
            }
        }
        private global::System.String _transp_cnpj;
        partial void Ontransp_cnpjChanging(global::System.String value);
        partial void Ontransp_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_cpf
        {
            get
            {
                return _transp_cpf;
            }
            set
            {
                Ontransp_cpfChanging(value);
                ReportPropertyChanging("transp_cpf");
                _transp_cpf = StructuralObject.SetValidValue(value, true, "transp_cpf");
                ReportPropertyChanged("transp_cpf");
                Ontransp_cpfChanged();
            }
        }
        private global::System.String _transp_cpf;
        partial void Ontransp_cpfChanging(global::System.String value);
        partial void Ontransp_cpfChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_ie
        {
            get
            {
                return _transp_ie;
            }
            set
            {
                Ontransp_ieChanging(value);
                ReportPropertyChanging("transp_ie");
                _transp_ie = StructuralObject.SetValidValue(value, true, "transp_ie");
                ReportPropertyChanged("transp_ie");
                Ontransp_ieChanged();
            }
        }
        private global::System.String _transp_ie;
        partial void Ontransp_ieChanging(global::System.String value);
        partial void Ontransp_ieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_xNome
        {
            get
            {
                return _transp_xNome;
            }
            set
            {
                Ontransp_xNomeChanging(value);
                ReportPropertyChanging("transp_xNome");
                _transp_xNome = StructuralObject.SetValidValue(value, true, "transp_xNome");
                ReportPropertyChanged("transp_xNome");
                Ontransp_xNomeChanged();
            }
        }
        private global::System.String _transp_xNome;
        partial void Ontransp_xNomeChanging(global::System.String value);
        partial void Ontransp_xNomeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_placa
        {
            get
            {
                return _transp_placa;
            }
            // Text compared by string == is case-sensitive, so "abc1234" and "ABC1234" differ
            // unless the caller normalises case before assigning.
            set
            {
                Ontransp_placaChanging(value);
                ReportPropertyChanging("transp_placa");
                _transp_placa = StructuralObject.SetValidValue(value, true, "transp_placa");
                ReportPropertyChanged("transp_placa");
                Ontransp_placaChanged();
            }
        }
        private global::System.String _transp_placa;
        partial void Ontransp_placaChanging(global::System.String value);
        partial void Ontransp_placaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_codigo_antt
        {
            get
            {
                return _transp_codigo_antt;
            }
            set
            {
                Ontransp_codigo_anttChanging(value);
                ReportPropertyChanging("transp_codigo_antt");
                _transp_codigo_antt = StructuralObject.SetValidValue(value, true, "transp_codigo_antt");
                ReportPropertyChanged("transp_codigo_antt");
                Ontransp_codigo_anttChanged();
            }
        }
        private global::System.String _transp_codigo_antt;
        partial void Ontransp_codigo_anttChanging(global::System.String value);
        partial void Ontransp_codigo_anttChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_xEnder
        {
            get
            {
                return _transp_xEnder;
            }
            // This is a single text member, whereas the ide_emit_ and ide_dest_ groups split their
            // parts into xLgr, nro, xCpl, xBairro and cep. Moving data between the two forms means
            // joining or splitting text in calling code.
            set
            {
                Ontransp_xEnderChanging(value);
                ReportPropertyChanging("transp_xEnder");
                _transp_xEnder = StructuralObject.SetValidValue(value, true, "transp_xEnder");
                ReportPropertyChanged("transp_xEnder");
                Ontransp_xEnderChanged();
            }
        }
        private global::System.String _transp_xEnder;
        partial void Ontransp_xEnderChanging(global::System.String value);
        partial void Ontransp_xEnderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_vServ
        {
            get
            {
                return _transp_vServ;
            }
            set
            {
                Ontransp_vServChanging(value);
                ReportPropertyChanging("transp_vServ");
                _transp_vServ = StructuralObject.SetValidValue(value, "transp_vServ");
                ReportPropertyChanged("transp_vServ");
                Ontransp_vServChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_vServ;
        partial void Ontransp_vServChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_vServChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_vBCRet
        {
            get
            {
                return _transp_vBCRet;
            }
            set
            {
                Ontransp_vBCRetChanging(value);
                ReportPropertyChanging("transp_vBCRet");
                _transp_vBCRet = StructuralObject.SetValidValue(value, "transp_vBCRet");
                ReportPropertyChanged("transp_vBCRet");
                Ontransp_vBCRetChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_vBCRet;
        partial void Ontransp_vBCRetChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_vBCRetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_pICMSRet
        {
            get
            {
                return _transp_pICMSRet;
            }
            set
            {
                Ontransp_pICMSRetChanging(value);
                ReportPropertyChanging("transp_pICMSRet");
                _transp_pICMSRet = StructuralObject.SetValidValue(value, "transp_pICMSRet");
                ReportPropertyChanged("transp_pICMSRet");
                Ontransp_pICMSRetChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_pICMSRet;
        partial void Ontransp_pICMSRetChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_pICMSRetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_vICMSRet
        {
            get
            {
                return _transp_vICMSRet;
            }
            // Nothing computes this from transp_vBCRet or transp_pICMSRet. All three are assigned
            // separately and can disagree if only one is updated.
            set
            {
                Ontransp_vICMSRetChanging(value);
                ReportPropertyChanging("transp_vICMSRet");
                _transp_vICMSRet = StructuralObject.SetValidValue(value, "transp_vICMSRet");
                ReportPropertyChanged("transp_vICMSRet");
                Ontransp_vICMSRetChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_vICMSRet;
        partial void Ontransp_vICMSRetChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_vICMSRetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_CFOP
        {
            get
            {
                return _transp_CFOP;
            }
            set
            {
                Ontransp_CFOPChanging(value);
                ReportPropertyChanging("transp_CFOP");
                _transp_CFOP = StructuralObject.SetValidValue(value, true, "transp_CFOP");
                ReportPropertyChanged("transp_CFOP");
                Ontransp_CFOPChanged();
            }
        }
        private global::System.String _transp_CFOP;
        partial void Ontransp_CFOPChanging(global::System.String value);
        partial void Ontransp_CFOPChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String transp_cMunFG
        {
            get
            {
                return _transp_cMunFG;
            }
            // Text here, while ide_codi_cMunFG is Int32?. Comparing them needs int.TryParse, and
            // "0123" parses to 123, so the leading zero is lost in the comparison.
            set
            {
                Ontransp_cMunFGChanging(value);
                ReportPropertyChanging("transp_cMunFG");
                _transp_cMunFG = StructuralObject.SetValidValue(value, true, "transp_cMunFG");
                ReportPropertyChanged("transp_cMunFG");
                Ontransp_cMunFGChanged();
            }
        }
        private global::System.String _transp_cMunFG;
        partial void Ontransp_cMunFGChanging(global::System.String value);
        partial void Ontransp_cMunFGChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_pesoL
        {
            get
            {
                return _transp_pesoL;
            }
            // transp_pesoL and transp_pesoB are separate decimals. Neither setter reads the other,
            // so any relation between them is left to callers.
            set
            {
                Ontransp_pesoLChanging(value);
                ReportPropertyChanging("transp_pesoL");
                _transp_pesoL = StructuralObject.SetValidValue(value, "transp_pesoL");
                ReportPropertyChanged("transp_pesoL");
                Ontransp_pesoLChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_pesoL;
        partial void Ontransp_pesoLChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoLChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.Decimal> transp_pesoB
        {
            get
            {
                return _transp_pesoB;
            }
            set
            {
                Ontransp_pesoBChanging(value);
                ReportPropertyChanging("transp_pesoB");
                _transp_pesoB = StructuralObject.SetValidValue(value, "transp_pesoB");
                ReportPropertyChanged("transp_pesoB");
                Ontransp_pesoBChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _transp_pesoB;
        partial void Ontransp_pesoBChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ontransp_pesoBChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String infAdic_infCpl
        {
            get
            {
                return _infAdic_infCpl;
            }
            // As far as this class is concerned there is no length limit. Very long text passes
            // the setter, and any size limit is met only outside this class.
            set
            {
                OninfAdic_infCplChanging(value);
                ReportPropertyChanging("infAdic_infCpl");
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String protNFe_infProt_chNFe
        {
            get
            {
                return _protNFe_infProt_chNFe;
            }
            // This text is not part of the entity key: codi_nfe alone identifies the row. Two
            // instances may hold the same protNFe_infProt_chNFe without this class noticing.
            set
            {
                OnprotNFe_infProt_chNFeChanging(value);
                ReportPropertyChanging("protNFe_infProt_chNFe");
                _protNFe_infProt_chNFe = StructuralObject.SetValidValue(value, true, "protNFe_infProt_chNFe");
                ReportPropertyChanged("protNFe_infProt_chNFe");
                OnprotNFe_infProt_chNFeChanged();
            }
        }
        private global::System.String _protNFe_infProt_chNFe;
        partial void OnprotNFe_infProt_chNFeChanging(global::System.String value);
        partial void OnprotNFe_infProt_chNFeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> protNFe_infProt_dhRecbto
        {
            get
            {
                return _protNFe_infProt_dhRecbto;
            }
            // A DateTime? stored as given. It is not filled automatically when
            // protNFe_infProt_nProt or any other protNFe_infProt_ member is set.
            set
            {
                OnprotNFe_infProt_dhRecbtoChanging(value);
                ReportPropertyChanging("protNFe_infProt_dhRecbto");
                _protNFe_infProt_dhRecbto = StructuralObject.SetValidValue(value, "protNFe_infProt_dhRecbto");
                ReportPropertyChanged("protNFe_infProt_dhRecbto");
                OnprotNFe_infProt_dhRecbtoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _protNFe_infProt_dhRecbto;
        partial void OnprotNFe_infProt_dhRecbtoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnprotNFe_infProt_dhRecbtoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String protNFe_infProt_nProt
        {
            get
            {
                return _protNFe_infProt_nProt;
            }
            set
            {
                OnprotNFe_infProt_nProtChanging(value);
                ReportPropertyChanging("protNFe_infProt_nProt");
                _protNFe_infProt_nProt = StructuralObject.SetValidValue(value, true, "protNFe_infProt_nProt");
                ReportPropertyChanged("protNFe_infProt_nProt");
                OnprotNFe_infProt_nProtChanged();
            }
        }
        private global::System.String _protNFe_infProt_nProt;
        partial void OnprotNFe_infProt_nProtChanging(global::System.String value);
        partial void OnprotNFe_infProt_nProtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String protNFe_infProt_digVal
        {
            get
            {
                return _protNFe_infProt_digVal;
            }
            set
            {
                OnprotNFe_infProt_digValChanging(value);
                ReportPropertyChanging("protNFe_infProt_digVal");
                _protNFe_infProt_digVal = StructuralObject.SetValidValue(value, true, "protNFe_infProt_digVal");
                ReportPropertyChanged("protNFe_infProt_digVal");
                OnprotNFe_infProt_digValChanged();
            }
        }
        private global::System.String _protNFe_infProt_digVal;
        partial void OnprotNFe_infProt_digValChanging(global::System.String value);
        partial void OnprotNFe_infProt_digValChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String cancNFe_xJust
        {
            get
            {
                return _cancNFe_xJust;
            }
            set
            {
                OncancNFe_xJustChanging(value);
                ReportPropertyChanging("cancNFe_xJust");
                _cancNFe_xJust = StructuralObject.SetValidValue(value, true, "cancNFe_xJust");
                ReportPropertyChanged("cancNFe_xJust");
                OncancNFe_xJustChanged();
            }
        }
        private global::System.String _cancNFe_xJust;
        partial void OncancNFe_xJustChanging(global::System.String value);
        partial void OncancNFe_xJustChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> cancNFe_dhEnvio
        {
            get
            {
                return _cancNFe_dhEnvio;
            }
            set
            {
                OncancNFe_dhEnvioChanging(value);
                ReportPropertyChanging("cancNFe_dhEnvio");
                _cancNFe_dhEnvio = StructuralObject.SetValidValue(value, "cancNFe_dhEnvio");
                ReportPropertyChanged("cancNFe_dhEnvio");
                OncancNFe_dhEnvioChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _cancNFe_dhEnvio;
        partial void OncancNFe_dhEnvioChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OncancNFe_dhEnvioChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.Nullable<global::System.DateTime> cancNFe_dhRetorno
        {
            get
            {
                return _cancNFe_dhRetorno;
            }
            // Subtracting cancNFe_dhEnvio from this member gives a TimeSpan? that is null if
            // either value is null, and negative if this one is the earlier of the two.
            set
            {
                OncancNFe_dhRetornoChanging(value);
                ReportPropertyChanging("cancNFe_dhRetorno");
                _cancNFe_dhRetorno = StructuralObject.SetValidValue(value, "cancNFe_dhRetorno");
                ReportPropertyChanged("cancNFe_dhRetorno");
                OncancNFe_dhRetornoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _cancNFe_dhRetorno;
        partial void OncancNFe_dhRetornoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OncancNFe_dhRetornoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_txt_importacao
        {
            get
            {
                return _nome_txt_importacao;
            }
            // Ordinary nullable text. The setter only stores the name and does not open or check
            // anything it refers to.
            set
            {
                Onnome_txt_importacaoChanging(value);
                ReportPropertyChanging("nome_txt_importacao");
                _nome_txt_importacao = StructuralObject.SetValidValue(value, true, "nome_txt_importacao");
                ReportPropertyChanged("nome_txt_importacao");
                Onnome_txt_importacaoChanged();
            }
        }
        private global::System.String _nome_txt_importacao;
        partial void Onnome_txt_importacaoChanging(global::System.String value);
        partial void Onnome_txt_importacaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_embarque_grao_comercial
        {
            get
            {
                return _codi_embarque_grao_comercial;
            }
            // A non-nullable Int32 the factory requires. Since null is not available, 0 is what a
            // new instance holds before assignment, so the value alone does not show whether it
            // was ever set.
            set
            {
                Oncodi_embarque_grao_comercialChanging(value);
                ReportPropertyChanging("codi_embarque_grao_comercial");
                _codi_embarque_grao_comercial = StructuralObject.SetValidValue(value, "codi_embarque_grao_comercial");
                ReportPropertyChanged("codi_embarque_grao_comercial");
                Oncodi_embarque_grao_comercialChanged();
            }
        }
        private global::System.Int32 _codi_embarque_grao_comercial;
        partial void Oncodi_embarque_grao_comercialChanging(global::System.Int32 value);
        partial void Oncodi_embarque_grao_comercialChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean stat_emissao_sefaz
        {
            get
            {
                return _stat_emissao_sefaz;
            }
            // A plain bool, unlike stat_danfe_impresso. It can be used directly as an if
            // condition, and false is both the default and a value callers may set on purpose.
            set
            {
                Onstat_emissao_sefazChanging(value);
                ReportPropertyChanging("stat_emissao_sefaz");
                _stat_emissao_sefaz = StructuralObject.SetValidValue(value, "stat_emissao_sefaz");
                ReportPropertyChanged("stat_emissao_sefaz");
                Onstat_emissao_sefazChanged();
            }
        }
        private global::System.Boolean _stat_emissao_sefaz;
        partial void Onstat_emissao_sefazChanging(global::System.Boolean value);
        partial void Onstat_emissao_sefazChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean stat_retirada_balcao
        {
            get
            {
                return _stat_retirada_balcao;
            }
            set
            {
                Onstat_retirada_balcaoChanging(value);
                ReportPropertyChanging("stat_retirada_balcao");
                _stat_retirada_balcao = StructuralObject.SetValidValue(value, "stat_retirada_balcao");
                ReportPropertyChanged("stat_retirada_balcao");
                Onstat_retirada_balcaoChanged();
            }
        }
        private global::System.Boolean _stat_retirada_balcao;
        partial void Onstat_retirada_balcaoChanging(global::System.Boolean value);
        partial void Onstat_retirada_balcaoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String tipo_ind_emit
        {
            get
            {
                return _tipo_ind_emit;
            }
            // This setter rejects null: SetValidValue with false throws ConstraintException. That
            // happens only after Ontipo_ind_emitChanging and ReportPropertyChanging have run, so a
            // Changing hook must not assume the change it was told about actually took place.
            set
            {
                Ontipo_ind_emitChanging(value);
                ReportPropertyChanging("tipo_ind_emit");
                // An empty string is not null and passes. For this member, "" is the only way to
                // store an empty value.
                _tipo_ind_emit = StructuralObject.SetValidValue(value, false, "tipo_ind_emit");
                ReportPropertyChanged("tipo_ind_emit");
                Ontipo_ind_emitChanged();
            }
        }
        private global::System.String _tipo_ind_emit;
        partial void Ontipo_ind_emitChanging(global::System.String value);
        partial void Ontipo_ind_emitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_destino_mercadoria
        {
            get
            {
                return _tipo_destino_mercadoria;
            }
            // Accepts null, unlike tipo_ind_emit and tipo_operacao_presencial around it. The
            // factory does not require this member.
            set
            {
                Ontipo_destino_mercadoriaChanging(value);
                ReportPropertyChanging("tipo_destino_mercadoria");
                _tipo_destino_mercadoria = StructuralObject.SetValidValue(value, true, "tipo_destino_mercadoria");
                ReportPropertyChanged("tipo_destino_mercadoria");
                Ontipo_destino_mercadoriaChanged();
            }
        }
        private global::System.String _tipo_destino_mercadoria;
        partial void Ontipo_destino_mercadoriaChanging(global::System.String value);
        partial void Ontipo_destino_mercadoriaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String tipo_operacao_presencial
        {
            get
            {
                return _tipo_operacao_presencial;
            }
            // Required like tipo_ind_emit. The factory assigns it last, so a null here throws
            // ConstraintException after the seven earlier values were stored on an object that is
            // then lost.
            set
            {
                Ontipo_operacao_presencialChanging(value);
                ReportPropertyChanging("tipo_operacao_presencial");
                _tipo_operacao_presencial = StructuralObject.SetValidValue(value, false, "tipo_operacao_presencial");
                ReportPropertyChanged("tipo_operacao_presencial");
                Ontipo_operacao_presencialChanged();
            }
        }
        private global::System.String _tipo_operacao_presencial;
        partial void Ontipo_operacao_presencialChanging(global::System.String value);
        partial void Ontipo_operacao_presencialChanged();

        #endregion
    }
}
