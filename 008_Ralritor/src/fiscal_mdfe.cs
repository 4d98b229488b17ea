/*
 * Holds one fiscal_mdfe row as an Entity Framework EntityObject, with scalar properties mapped to
 * columns of the RalritorModelo model and eight EntityCollection navigation properties for its
 * child rows. Every scalar setter runs the same steps in order: the ...Changing hook sees the
 * incoming value, ReportPropertyChanging lets the change tracker and PropertyChanging listeners
 * act before the field moves, StructuralObject.SetValidValue stores it, then ReportPropertyChanged
 * and the ...Changed hook run. Createfiscal_mdfe builds an instance with the fifteen non-nullable
 * value columns set through those setters, leaving every string and nullable column null. The
 * navigation properties return collections owned by the entity's RelationshipManager rather than
 * fields of this class, so links to child rows are made through those collections.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_mdfe")]
    [DataContractAttribute(IsReference=true)]
    public partial class fiscal_mdfe : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with every non-nullable value-type column given a value, so
        /// none of them is left at its type default by accident; string and nullable columns stay
        /// null until assigned. Nothing here attaches the object to a context, so adding it to one
        /// for saving is a separate step for the caller. The parameter order matches the
        /// initializer below, and since most of them are decimals a swapped argument compiles
        /// without complaint.
        /// </summary>
        public static fiscal_mdfe Createfiscal_mdfe(int codi_mdfe, int veic_tracao_tara, short tot_qNFe, decimal tot_vCarga, decimal tot_qCarga, int veic_tracao_capacidade_kg, decimal veic_tracao_capacidade_m3, decimal valo_global_contrato, decimal valor_valeped, decimal valo_frete, decimal valo_vale_pedagio, decimal valo_impostos_taxas, decimal valo_despesas_bancarias, decimal valo_outras_despesas, decimal valo_adiantamento)
        {
            // The initializer assigns through the public setters, not the backing fields, so each
            // value passes its ...Changing and ...Changed hooks. The key is the one case that can
            // skip them: codi_mdfe = 0 equals the field's default, the equality check in its
            // setter fails, and its hooks never run, while any other key, say 7, runs them once.
            return new fiscal_mdfe()
            {
                codi_mdfe = codi_mdfe,
                veic_tracao_tara = veic_tracao_tara,
                tot_qNFe = tot_qNFe,
                tot_vCarga = tot_vCarga,
                tot_qCarga = tot_qCarga,
                veic_tracao_capacidade_kg = veic_tracao_capacidade_kg,
                veic_tracao_capacidade_m3 = veic_tracao_capacidade_m3,
                valo_global_contrato = valo_global_contrato,
                valor_valeped = valor_valeped,
                valo_frete = valo_frete,
                valo_vale_pedagio = valo_vale_pedagio,
                valo_impostos_taxas = valo_impostos_taxas,
                valo_despesas_bancarias = valo_despesas_bancarias,
                valo_outras_despesas = valo_outras_despesas,
                valo_adiantamento = valo_adiantamento
            };
        }
        /// <summary>
        /// Backing store for the entity key; a new instance holds 0 here until a key is assigned.
        /// </summary>
        private int _codi_mdfe;
        /// <summary>
        /// EntityKeyProperty=true makes this the only member the context uses as the entity's
        /// identity; IsNullable=false matches int, which cannot hold null anyway.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_mdfe
        {
            get
            {
                return _codi_mdfe;
            }
            set
            {
                // Only this setter compares before writing: assigning the value the field already
                // holds returns at once, with no hook call and no change report. Re-assigning 42
                // over 42 therefore never reports a key change on a tracked entity.
                if (_codi_mdfe != value)
                {
                    // The hook runs before anything is reported, so an exception thrown from it
                    // rejects the new key while the field and the change tracker are still
                    // untouched.
                    codi_mdfeChanging(value);
                    // Must come before the write so the tracker can capture the old key value
                    // while the field still holds it.
                    ReportPropertyChanging("codi_mdfe");
                    // For a non-nullable int there is nothing to reject, so SetValidValue returns
                    // the value unchanged.
                    _codi_mdfe = StructuralObject.SetValidValue(value, "codi_mdfe");
                    // Reported after the write, so PropertyChanged listeners and the tracker read
                    // the new key.
                    ReportPropertyChanged("codi_mdfe");
                    codi_mdfeChanged();
                }
            }
        }
        #region Partial Methods
        /// <summary>
        /// codi_mdfeChanging receives the proposed value, codi_mdfeChanged receives nothing and
        /// must read the property. Under C# partial-method rules, a call to one that has no body is
        /// removed along with the evaluation of its arguments.
        /// </summary>
        partial void codi_mdfeChanging(int value);
        partial void codi_mdfeChanged();
        
        #endregion
        /// <summary>
        /// Nullable short: null is the starting value and is distinct from 0. Values must fit
        /// -32768 to 32767; an int such as 40000 needs an explicit cast, which in an unchecked
        /// context wraps to -25536 instead of failing.
        /// </summary>
        private Nullable<short> _codi_empresa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike codi_mdfe, this setter has no equality check, so assigning the current
                // value again, even null over null, still runs both hooks and reports a change.
                codi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Nullable value types pass through SetValidValue unchanged; null is accepted here
                // because the column is declared IsNullable=true.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                codi_empresaChanged();
            }
        }
        #region Partial Methods
        partial void codi_empresaChanging(Nullable<short> value);
        partial void codi_empresaChanged();
        
        #endregion
        /// <summary>
        /// Free-form text with no length or content check in the setter; a rule on allowed values
        /// can be placed in situ_mdfeChanging, which sees the new text before it is stored.
        /// </summary>
        private string _situ_mdfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_mdfe
        {
            get
            {
                return _situ_mdfe;
            }
            set
            {
                situ_mdfeChanging(value);
                ReportPropertyChanging("situ_mdfe");
                // The true argument is the nullable flag: with it SetValidValue lets null through,
                // whereas false would make it throw a ConstraintException for null.
                _situ_mdfe = StructuralObject.SetValidValue(value, true, "situ_mdfe");
                ReportPropertyChanged("situ_mdfe");
                situ_mdfeChanged();
            }
        }
        #region Partial Methods
        partial void situ_mdfeChanging(string value);
        partial void situ_mdfeChanged();
        
        #endregion
        /// <summary>
        /// Kept as a string rather than a number, so leading zeros survive: "07" and "7" are
        /// stored, compared and reported as different values.
        /// </summary>
        private string _ide_cUF;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_cUF
        {
            get
            {
                return _ide_cUF;
            }
            set
            {
                ide_cUFChanging(value);
                ReportPropertyChanging("ide_cUF");
                _ide_cUF = StructuralObject.SetValidValue(value, true, "ide_cUF");
                ReportPropertyChanged("ide_cUF");
                ide_cUFChanged();
            }
        }
        #region Partial Methods
        partial void ide_cUFChanging(string value);
        partial void ide_cUFChanged();
        
        #endregion
        /// <summary>
        /// Nothing in this class interprets the text. An empty string and null are separate states:
        /// "" is stored as given, and null is accepted only because of the nullable flag.
        /// </summary>
        private string _ide_tpAmb;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_tpAmb
        {
            get
            {
                return _ide_tpAmb;
            }
            set
            {
                ide_tpAmbChanging(value);
                ReportPropertyChanging("ide_tpAmb");
                _ide_tpAmb = StructuralObject.SetValidValue(value, true, "ide_tpAmb");
                ReportPropertyChanged("ide_tpAmb");
                ide_tpAmbChanged();
            }
        }
        #region Partial Methods
        partial void ide_tpAmbChanging(string value);
        partial void ide_tpAmbChanged();
        
        #endregion
        /// <summary>
        /// No trimming or case folding happens on the way in, so " 1" and "1" count as different
        /// values.
        /// </summary>
        private string _ide_tpEmit;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_tpEmit
        {
            get
            {
                return _ide_tpEmit;
            }
            set
            {
                ide_tpEmitChanging(value);
                ReportPropertyChanging("ide_tpEmit");
                _ide_tpEmit = StructuralObject.SetValidValue(value, true, "ide_tpEmit");
                ReportPropertyChanged("ide_tpEmit");
                ide_tpEmitChanged();
            }
        }
        #region Partial Methods
        partial void ide_tpEmitChanging(string value);
        partial void ide_tpEmitChanged();
        
        #endregion
        /// <summary>
        /// Assigning the same text twice raises two pairs of change events, because the setter does
        /// not compare old and new; listeners bound to PropertyChanged see both.
        /// </summary>
        private string _ide_mod;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_mod
        {
            get
            {
                return _ide_mod;
            }
            set
            {
                ide_modChanging(value);
                ReportPropertyChanging("ide_mod");
                _ide_mod = StructuralObject.SetValidValue(value, true, "ide_mod");
                ReportPropertyChanged("ide_mod");
                ide_modChanged();
            }
        }
        #region Partial Methods
        partial void ide_modChanging(string value);
        partial void ide_modChanged();
        
        #endregion
        /// <summary>
        /// Stored as text even if it holds digits, so ordering by this property in a query compares
        /// strings and "10" sorts before "9".
        /// </summary>
        private string _ide_serie;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_serie
        {
            get
            {
                return _ide_serie;
            }
            set
            {
                ide_serieChanging(value);
                ReportPropertyChanging("ide_serie");
                _ide_serie = StructuralObject.SetValidValue(value, true, "ide_serie");
                ReportPropertyChanged("ide_serie");
                ide_serieChanged();
            }
        }
        #region Partial Methods
        partial void ide_serieChanging(string value);
        partial void ide_serieChanged();
        
        #endregion
        /// <summary>
        /// Nullable int, so null means no number has been assigned and 0 is a real value. The upper
        /// bound is 2,147,483,647; unchecked arithmetic that passes it wraps to a negative number
        /// before the value ever reaches this setter.
        /// </summary>
        private Nullable<int> _ide_nMDF;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> ide_nMDF
        {
            get
            {
                return _ide_nMDF;
            }
            set
            {
                ide_nMDFChanging(value);
                ReportPropertyChanging("ide_nMDF");
                _ide_nMDF = StructuralObject.SetValidValue(value, "ide_nMDF");
                ReportPropertyChanged("ide_nMDF");
                ide_nMDFChanged();
            }
        }
        #region Partial Methods
        partial void ide_nMDFChanging(Nullable<int> value);
        partial void ide_nMDFChanged();
        
        #endregion
        /// <summary>
        /// Held as text, so a code keeps its exact digit count: assigning "00000123" and reading it
        /// back returns all eight characters.
        /// </summary>
        private string _ide_cMDF;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_cMDF
        {
            get
            {
                return _ide_cMDF;
            }
            set
            {
                ide_cMDFChanging(value);
                ReportPropertyChanging("ide_cMDF");
                _ide_cMDF = StructuralObject.SetValidValue(value, true, "ide_cMDF");
                ReportPropertyChanged("ide_cMDF");
                ide_cMDFChanged();
            }
        }
        #region Partial Methods
        partial void ide_cMDFChanging(string value);
        partial void ide_cMDFChanged();
        
        #endregion
        /// <summary>
        /// Nothing links this value to the other properties; changing ide_cMDF or any other member
        /// does not recompute or clear it, so related values stay in step only if the caller
        /// assigns them together.
        /// </summary>
        private string _ide_cDV;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_cDV
        {
            get
            {
                return _ide_cDV;
            }
            set
            {
                ide_cDVChanging(value);
                ReportPropertyChanging("ide_cDV");
                _ide_cDV = StructuralObject.SetValidValue(value, true, "ide_cDV");
                ReportPropertyChanged("ide_cDV");
                ide_cDVChanged();
            }
        }
        #region Partial Methods
        partial void ide_cDVChanging(string value);
        partial void ide_cDVChanged();
        
        #endregion
        /// <summary>
        /// Nullable DateTime stored exactly as given, including its Kind and any time-of-day
        /// portion; the setter neither truncates to a date nor converts time zones.
        /// </summary>
        private Nullable<global::System.DateTime> _ide_dEmi;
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
                ide_dEmiChanging(value);
                ReportPropertyChanging("ide_dEmi");
                _ide_dEmi = StructuralObject.SetValidValue(value, "ide_dEmi");
                ReportPropertyChanged("ide_dEmi");
                ide_dEmiChanged();
            }
        }
        #region Partial Methods
        partial void ide_dEmiChanging(Nullable<global::System.DateTime> value);
        partial void ide_dEmiChanged();
        
        #endregion
        /// <summary>
        /// Distinct from ide_tpEmit, whose name differs by one letter: they are separate fields
        /// with separate hooks, and a change to one never touches the other.
        /// </summary>
        private string _ide_tpEmis;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_tpEmis
        {
            get
            {
                return _ide_tpEmis;
            }
            set
            {
                ide_tpEmisChanging(value);
                ReportPropertyChanging("ide_tpEmis");
                _ide_tpEmis = StructuralObject.SetValidValue(value, true, "ide_tpEmis");
                ReportPropertyChanged("ide_tpEmis");
                ide_tpEmisChanged();
            }
        }
        #region Partial Methods
        partial void ide_tpEmisChanging(string value);
        partial void ide_tpEmisChanged();
        
        #endregion
        /// <summary>
        /// ide_procEmiChanging runs before the field is written, so reading ide_procEmi inside that
        /// hook still returns the old value; the new one is only its argument.
        /// </summary>
        private string _ide_procEmi;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_procEmi
        {
            get
            {
                return _ide_procEmi;
            }
            set
            {
                ide_procEmiChanging(value);
                ReportPropertyChanging("ide_procEmi");
                _ide_procEmi = StructuralObject.SetValidValue(value, true, "ide_procEmi");
                ReportPropertyChanged("ide_procEmi");
                ide_procEmiChanged();
            }
        }
        #region Partial Methods
        partial void ide_procEmiChanging(string value);
        partial void ide_procEmiChanged();
        
        #endregion
        /// <summary>
        /// The setter enforces no maximum length, so an over-long string is accepted here; a size
        /// limit on the mapped column, if any, only surfaces when changes are saved.
        /// </summary>
        private string _ide_verProc;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_verProc
        {
            get
            {
                return _ide_verProc;
            }
            set
            {
                ide_verProcChanging(value);
                ReportPropertyChanging("ide_verProc");
                _ide_verProc = StructuralObject.SetValidValue(value, true, "ide_verProc");
                ReportPropertyChanged("ide_verProc");
                ide_verProcChanged();
            }
        }
        #region Partial Methods
        partial void ide_verProcChanging(string value);
        partial void ide_verProcChanged();
        
        #endregion
        /// <summary>
        /// Nullable text independent of ide_UFFim, so either can be set while the other remains
        /// null.
        /// </summary>
        private string _ide_UFIni;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_UFIni
        {
            get
            {
                return _ide_UFIni;
            }
            set
            {
                ide_UFIniChanging(value);
                ReportPropertyChanging("ide_UFIni");
                _ide_UFIni = StructuralObject.SetValidValue(value, true, "ide_UFIni");
                ReportPropertyChanged("ide_UFIni");
                ide_UFIniChanged();
            }
        }
        #region Partial Methods
        partial void ide_UFIniChanging(string value);
        partial void ide_UFIniChanged();
        
        #endregion
        /// <summary>
        /// Not compared with ide_UFIni; the same text in both, or any other pair, is accepted.
        /// </summary>
        private string _ide_UFFim;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_UFFim
        {
            get
            {
                return _ide_UFFim;
            }
            set
            {
                ide_UFFimChanging(value);
                ReportPropertyChanging("ide_UFFim");
                _ide_UFFim = StructuralObject.SetValidValue(value, true, "ide_UFFim");
                ReportPropertyChanged("ide_UFFim");
                ide_UFFimChanged();
            }
        }
        #region Partial Methods
        partial void ide_UFFimChanging(string value);
        partial void ide_UFFimChanged();
        
        #endregion
        /// <summary>
        /// A second nullable short code held apart from codi_empresa; nothing ties the two, so
        /// setting one leaves the other as it was.
        /// </summary>
        private Nullable<short> _codi_empresa_emitente;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_empresa_emitente
        {
            get
            {
                return _codi_empresa_emitente;
            }
            set
            {
                codi_empresa_emitenteChanging(value);
                ReportPropertyChanging("codi_empresa_emitente");
                _codi_empresa_emitente = StructuralObject.SetValidValue(value, "codi_empresa_emitente");
                ReportPropertyChanged("codi_empresa_emitente");
                codi_empresa_emitenteChanged();
            }
        }
        #region Partial Methods
        partial void codi_empresa_emitenteChanging(Nullable<short> value);
        partial void codi_empresa_emitenteChanged();
        
        #endregion
        /// <summary>
        /// Digits are kept as given: punctuation and leading zeros are neither added nor removed,
        /// whereas a numeric type would drop a leading zero.
        /// </summary>
        private string _ide_emit_CNPJ;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_emit_CNPJ
        {
            get
            {
                return _ide_emit_CNPJ;
            }
            set
            {
                ide_emit_CNPJChanging(value);
                ReportPropertyChanging("ide_emit_CNPJ");
                _ide_emit_CNPJ = StructuralObject.SetValidValue(value, true, "ide_emit_CNPJ");
                ReportPropertyChanged("ide_emit_CNPJ");
                ide_emit_CNPJChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_CNPJChanging(string value);
        partial void ide_emit_CNPJChanged();
        
        #endregion
        /// <summary>
        /// The setter does not reject an empty string, so "" and null both reach the field as
        /// different states.
        /// </summary>
        private string _ide_emit_IE;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_IE
        {
            get
            {
                return _ide_emit_IE;
            }
            set
            {
                ide_emit_IEChanging(value);
                ReportPropertyChanging("ide_emit_IE");
                _ide_emit_IE = StructuralObject.SetValidValue(value, true, "ide_emit_IE");
                ReportPropertyChanged("ide_emit_IE");
                ide_emit_IEChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_IEChanging(string value);
        partial void ide_emit_IEChanged();
        
        #endregion
        /// <summary>
        /// Stored verbatim, including surrounding spaces and case. Filters on it in LINQ to
        /// Entities run in the database, so matching follows the database collation rather than C#
        /// string comparison.
        /// </summary>
        private string _ide_emit_xNome;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_xNome
        {
            get
            {
                return _ide_emit_xNome;
            }
            set
            {
                ide_emit_xNomeChanging(value);
                ReportPropertyChanging("ide_emit_xNome");
                _ide_emit_xNome = StructuralObject.SetValidValue(value, true, "ide_emit_xNome");
                ReportPropertyChanged("ide_emit_xNome");
                ide_emit_xNomeChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_xNomeChanging(string value);
        partial void ide_emit_xNomeChanged();
        
        #endregion
        /// <summary>
        /// Optional text that an instance from Createfiscal_mdfe leaves null, since the factory
        /// fills only the non-nullable value columns.
        /// </summary>
        private string _ide_emit_xFant;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_emit_xFant
        {
            get
            {
                return _ide_emit_xFant;
            }
            set
            {
                ide_emit_xFantChanging(value);
                ReportPropertyChanging("ide_emit_xFant");
                _ide_emit_xFant = StructuralObject.SetValidValue(value, true, "ide_emit_xFant");
                ReportPropertyChanged("ide_emit_xFant");
                ide_emit_xFantChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_xFantChanging(string value);
        partial void ide_emit_xFantChanged();
        
        #endregion
        /// <summary>
        /// If ide_emit_xLgrChanging is given a body that throws, the old value stays and no
        /// PropertyChanging event fires, because that hook is the first step of the setter.
        /// </summary>
        private string _ide_emit_xLgr;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_xLgr
        {
            get
            {
                return _ide_emit_xLgr;
            }
            set
            {
                ide_emit_xLgrChanging(value);
                ReportPropertyChanging("ide_emit_xLgr");
                _ide_emit_xLgr = StructuralObject.SetValidValue(value, true, "ide_emit_xLgr");
                ReportPropertyChanged("ide_emit_xLgr");
                ide_emit_xLgrChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_xLgrChanging(string value);
        partial void ide_emit_xLgrChanged();
        
        #endregion
        /// <summary>
        /// Kept as text, so a value that is not purely numeric can be stored; nothing in this class
        /// parses it.
        /// </summary>
        private string _ide_emit_nro;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_emit_nro
        {
            get
            {
                return _ide_emit_nro;
            }
            set
            {
                ide_emit_nroChanging(value);
                ReportPropertyChanging("ide_emit_nro");
                _ide_emit_nro = StructuralObject.SetValidValue(value, true, "ide_emit_nro");
                ReportPropertyChanged("ide_emit_nro");
                ide_emit_nroChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_nroChanging(string value);
        partial void ide_emit_nroChanged();
        
        #endregion
        /// <summary>
        /// Setting it back to null after a value reports a change like any other assignment and, on
        /// a tracked entity, marks the property modified.
        /// </summary>
        private string _ide_emit_xCpl;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_xCpl
        {
            get
            {
                return _ide_emit_xCpl;
            }
            set
            {
                ide_emit_xCplChanging(value);
                ReportPropertyChanging("ide_emit_xCpl");
                _ide_emit_xCpl = StructuralObject.SetValidValue(value, true, "ide_emit_xCpl");
                ReportPropertyChanged("ide_emit_xCpl");
                ide_emit_xCplChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_xCplChanging(string value);
        partial void ide_emit_xCplChanged();
        
        #endregion
        /// <summary>
        /// PropertyChanged is raised with the exact name "ide_emit_xBairro", the same string a data
        /// binding must use to refresh.
        /// </summary>
        private string _ide_emit_xBairro;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_xBairro
        {
            get
            {
                return _ide_emit_xBairro;
            }
            set
            {
                ide_emit_xBairroChanging(value);
                ReportPropertyChanging("ide_emit_xBairro");
                _ide_emit_xBairro = StructuralObject.SetValidValue(value, true, "ide_emit_xBairro");
                ReportPropertyChanged("ide_emit_xBairro");
                ide_emit_xBairroChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_xBairroChanging(string value);
        partial void ide_emit_xBairroChanged();
        
        #endregion
        /// <summary>
        /// Nullable short, so only -32768 to 32767 fit; a larger number cast down from int wraps
        /// instead of reaching this property intact.
        /// </summary>
        private Nullable<short> _ide_emit_codi_municipio;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> ide_emit_codi_municipio
        {
            get
            {
                return _ide_emit_codi_municipio;
            }
            set
            {
                ide_emit_codi_municipioChanging(value);
                ReportPropertyChanging("ide_emit_codi_municipio");
                _ide_emit_codi_municipio = StructuralObject.SetValidValue(value, "ide_emit_codi_municipio");
                ReportPropertyChanged("ide_emit_codi_municipio");
                ide_emit_codi_municipioChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_codi_municipioChanging(Nullable<short> value);
        partial void ide_emit_codi_municipioChanged();
        
        #endregion
        /// <summary>
        /// Formatted and unformatted forms are both accepted and compared as different strings:
        /// "12345-678" is not equal to "12345678" here.
        /// </summary>
        private string _ide_emit_CEP;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_emit_CEP
        {
            get
            {
                return _ide_emit_CEP;
            }
            set
            {
                ide_emit_CEPChanging(value);
                ReportPropertyChanging("ide_emit_CEP");
                _ide_emit_CEP = StructuralObject.SetValidValue(value, true, "ide_emit_CEP");
                ReportPropertyChanged("ide_emit_CEP");
                ide_emit_CEPChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_CEPChanging(string value);
        partial void ide_emit_CEPChanged();
        
        #endregion
        /// <summary>
        /// No format check: SetValidValue looks only at whether the value is null, and any other
        /// text is stored as given.
        /// </summary>
        private string _ide_emit_email;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ide_emit_email
        {
            get
            {
                return _ide_emit_email;
            }
            set
            {
                ide_emit_emailChanging(value);
                ReportPropertyChanging("ide_emit_email");
                _ide_emit_email = StructuralObject.SetValidValue(value, true, "ide_emit_email");
                ReportPropertyChanged("ide_emit_email");
                ide_emit_emailChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_emailChanging(string value);
        partial void ide_emit_emailChanged();
        
        #endregion
        /// <summary>
        /// The infModal_ prefix groups it with infModal_versaoModal by name only; the two have
        /// separate fields, hooks and change reports.
        /// </summary>
        private string _infModal_tpModal;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string infModal_tpModal
        {
            get
            {
                return _infModal_tpModal;
            }
            set
            {
                infModal_tpModalChanging(value);
                ReportPropertyChanging("infModal_tpModal");
                _infModal_tpModal = StructuralObject.SetValidValue(value, true, "infModal_tpModal");
                ReportPropertyChanged("infModal_tpModal");
                infModal_tpModalChanged();
            }
        }
        #region Partial Methods
        partial void infModal_tpModalChanging(string value);
        partial void infModal_tpModalChanged();
        
        #endregion
        /// <summary>
        /// Held as a string, so text that reads as the same number differs here: "1.0" and "1.00"
        /// are two distinct values.
        /// </summary>
        private string _infModal_versaoModal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string infModal_versaoModal
        {
            get
            {
                return _infModal_versaoModal;
            }
            set
            {
                infModal_versaoModalChanging(value);
                ReportPropertyChanging("infModal_versaoModal");
                _infModal_versaoModal = StructuralObject.SetValidValue(value, true, "infModal_versaoModal");
                ReportPropertyChanged("infModal_versaoModal");
                infModal_versaoModalChanged();
            }
        }
        #region Partial Methods
        partial void infModal_versaoModalChanging(string value);
        partial void infModal_versaoModalChanged();
        
        #endregion
        /// <summary>
        /// Nullable short code; a new instance holds null, and 0 is a separate, real value.
        /// </summary>
        private Nullable<short> _codi_transportador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                codi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                codi_transportadorChanged();
            }
        }
        #region Partial Methods
        partial void codi_transportadorChanging(Nullable<short> value);
        partial void codi_transportadorChanged();
        
        #endregion
        /// <summary>
        /// Case and spacing are kept as given; the setter neither upper-cases nor strips the text.
        /// </summary>
        private string _veic_tracao_placa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_placa
        {
            get
            {
                return _veic_tracao_placa;
            }
            set
            {
                veic_tracao_placaChanging(value);
                ReportPropertyChanging("veic_tracao_placa");
                _veic_tracao_placa = StructuralObject.SetValidValue(value, true, "veic_tracao_placa");
                ReportPropertyChanged("veic_tracao_placa");
                veic_tracao_placaChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_placaChanging(string value);
        partial void veic_tracao_placaChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable int, so it can never be null: a new object holds 0 until set, and
        /// Createfiscal_mdfe asks for a value. A stored 0 cannot be told apart from a value that
        /// was never supplied.
        /// </summary>
        private int _veic_tracao_tara;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int veic_tracao_tara
        {
            get
            {
                return _veic_tracao_tara;
            }
            set
            {
                // With no equality check, passing the same value the factory already set, such as
                // 0 again, still runs this hook and reports a change.
                veic_tracao_taraChanging(value);
                ReportPropertyChanging("veic_tracao_tara");
                _veic_tracao_tara = StructuralObject.SetValidValue(value, "veic_tracao_tara");
                ReportPropertyChanged("veic_tracao_tara");
                veic_tracao_taraChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_taraChanging(int value);
        partial void veic_tracao_taraChanged();
        
        #endregion
        /// <summary>
        /// Nullable text with no list of allowed values in this class; such a rule can go in
        /// veic_tracao_tpRodChanging, which sees the value first.
        /// </summary>
        private string _veic_tracao_tpRod;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_tpRod
        {
            get
            {
                return _veic_tracao_tpRod;
            }
            set
            {
                veic_tracao_tpRodChanging(value);
                ReportPropertyChanging("veic_tracao_tpRod");
                _veic_tracao_tpRod = StructuralObject.SetValidValue(value, true, "veic_tracao_tpRod");
                ReportPropertyChanged("veic_tracao_tpRod");
                veic_tracao_tpRodChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_tpRodChanging(string value);
        partial void veic_tracao_tpRodChanged();
        
        #endregion
        /// <summary>
        /// Independent text field: a value here is not checked against veic_tracao_tpRod or any
        /// other member.
        /// </summary>
        private string _veic_tracao_tpCar;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_tpCar
        {
            get
            {
                return _veic_tracao_tpCar;
            }
            set
            {
                veic_tracao_tpCarChanging(value);
                ReportPropertyChanging("veic_tracao_tpCar");
                _veic_tracao_tpCar = StructuralObject.SetValidValue(value, true, "veic_tracao_tpCar");
                ReportPropertyChanged("veic_tracao_tpCar");
                veic_tracao_tpCarChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_tpCarChanging(string value);
        partial void veic_tracao_tpCarChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable short, range -32768 to 32767, set by the factory. Nothing ties it to the
        /// fiscal_mdfe_nfe collection: adding three items there leaves this at whatever was last
        /// assigned, for example still 0.
        /// </summary>
        private short _tot_qNFe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short tot_qNFe
        {
            get
            {
                return _tot_qNFe;
            }
            set
            {
                tot_qNFeChanging(value);
                ReportPropertyChanging("tot_qNFe");
                _tot_qNFe = StructuralObject.SetValidValue(value, "tot_qNFe");
                ReportPropertyChanged("tot_qNFe");
                tot_qNFeChanged();
            }
        }
        #region Partial Methods
        partial void tot_qNFeChanging(short value);
        partial void tot_qNFeChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal required by the factory, and never summed from any child
        /// collection. Decimal keeps exact base-ten digits, so 0.1m + 0.2m is exactly 0.3m, with no
        /// binary rounding.
        /// </summary>
        private decimal _tot_vCarga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal tot_vCarga
        {
            get
            {
                return _tot_vCarga;
            }
            set
            {
                tot_vCargaChanging(value);
                ReportPropertyChanging("tot_vCarga");
                _tot_vCarga = StructuralObject.SetValidValue(value, "tot_vCarga");
                ReportPropertyChanged("tot_vCarga");
                tot_vCargaChanged();
            }
        }
        #region Partial Methods
        partial void tot_vCargaChanging(decimal value);
        partial void tot_vCargaChanged();
        
        #endregion
        /// <summary>
        /// Optional text kept apart from tot_qCarga; changing one never rescales or clears the
        /// other.
        /// </summary>
        private string _tot_cUnid;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tot_cUnid
        {
            get
            {
                return _tot_cUnid;
            }
            set
            {
                tot_cUnidChanging(value);
                ReportPropertyChanging("tot_cUnid");
                _tot_cUnid = StructuralObject.SetValidValue(value, true, "tot_cUnid");
                ReportPropertyChanged("tot_cUnid");
                tot_cUnidChanged();
            }
        }
        #region Partial Methods
        partial void tot_cUnidChanging(string value);
        partial void tot_cUnidChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal set by the factory; a negative such as -5m passes the setter,
        /// because SetValidValue does no range check on decimals.
        /// </summary>
        private decimal _tot_qCarga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal tot_qCarga
        {
            get
            {
                return _tot_qCarga;
            }
            set
            {
                tot_qCargaChanging(value);
                ReportPropertyChanging("tot_qCarga");
                _tot_qCarga = StructuralObject.SetValidValue(value, "tot_qCarga");
                ReportPropertyChanged("tot_qCarga");
                tot_qCargaChanged();
            }
        }
        #region Partial Methods
        partial void tot_qCargaChanging(decimal value);
        partial void tot_qCargaChanged();
        
        #endregion
        /// <summary>
        /// An assignment replaces the whole text. Adding a line means reading the current value,
        /// concatenating and assigning the result, which produces a single change report.
        /// </summary>
        private string _infAdic_infCpl;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string infAdic_infCpl
        {
            get
            {
                return _infAdic_infCpl;
            }
            set
            {
                infAdic_infCplChanging(value);
                ReportPropertyChanging("infAdic_infCpl");
                _infAdic_infCpl = StructuralObject.SetValidValue(value, true, "infAdic_infCpl");
                ReportPropertyChanged("infAdic_infCpl");
                infAdic_infCplChanged();
            }
        }
        #region Partial Methods
        partial void infAdic_infCplChanging(string value);
        partial void infAdic_infCplChanged();
        
        #endregion
        /// <summary>
        /// Optional text with the same null handling as the other strings: null in, null stored,
        /// and PropertyChanged still raised for it.
        /// </summary>
        private string _infAdic_infAdFisco;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string infAdic_infAdFisco
        {
            get
            {
                return _infAdic_infAdFisco;
            }
            set
            {
                infAdic_infAdFiscoChanging(value);
                ReportPropertyChanging("infAdic_infAdFisco");
                _infAdic_infAdFisco = StructuralObject.SetValidValue(value, true, "infAdic_infAdFisco");
                ReportPropertyChanged("infAdic_infAdFisco");
                infAdic_infAdFiscoChanged();
            }
        }
        #region Partial Methods
        partial void infAdic_infAdFiscoChanging(string value);
        partial void infAdic_infAdFiscoChanged();
        
        #endregion
        /// <summary>
        /// A string can hold a long run of digits exactly, where long tops out at 19 digits and any
        /// numeric type drops leading zeros.
        /// </summary>
        private string _protMDFe_infProt_chMDFe;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string protMDFe_infProt_chMDFe
        {
            get
            {
                return _protMDFe_infProt_chMDFe;
            }
            set
            {
                protMDFe_infProt_chMDFeChanging(value);
                ReportPropertyChanging("protMDFe_infProt_chMDFe");
                _protMDFe_infProt_chMDFe = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_chMDFe");
                ReportPropertyChanged("protMDFe_infProt_chMDFe");
                protMDFe_infProt_chMDFeChanged();
            }
        }
        #region Partial Methods
        partial void protMDFe_infProt_chMDFeChanging(string value);
        partial void protMDFe_infProt_chMDFeChanged();
        
        #endregion
        /// <summary>
        /// Nullable DateTime; null is the starting state, and DateTime.MinValue, if assigned, is
        /// stored as a real value distinct from null.
        /// </summary>
        private Nullable<global::System.DateTime> _protMDFe_infProt_dhRecbto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> protMDFe_infProt_dhRecbto
        {
            get
            {
                return _protMDFe_infProt_dhRecbto;
            }
            set
            {
                protMDFe_infProt_dhRecbtoChanging(value);
                ReportPropertyChanging("protMDFe_infProt_dhRecbto");
                _protMDFe_infProt_dhRecbto = StructuralObject.SetValidValue(value, "protMDFe_infProt_dhRecbto");
                ReportPropertyChanged("protMDFe_infProt_dhRecbto");
                protMDFe_infProt_dhRecbtoChanged();
            }
        }
        #region Partial Methods
        partial void protMDFe_infProt_dhRecbtoChanging(Nullable<global::System.DateTime> value);
        partial void protMDFe_infProt_dhRecbtoChanged();
        
        #endregion
        /// <summary>
        /// Has its own hooks; assigning it does not touch protMDFe_infProt_dhRecbto or the other
        /// protMDFe_ members, so filling several of them yields one change report per assignment.
        /// </summary>
        private string _protMDFe_infProt_nProt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string protMDFe_infProt_nProt
        {
            get
            {
                return _protMDFe_infProt_nProt;
            }
            set
            {
                protMDFe_infProt_nProtChanging(value);
                ReportPropertyChanging("protMDFe_infProt_nProt");
                _protMDFe_infProt_nProt = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_nProt");
                ReportPropertyChanged("protMDFe_infProt_nProt");
                protMDFe_infProt_nProtChanged();
            }
        }
        #region Partial Methods
        partial void protMDFe_infProt_nProtChanging(string value);
        partial void protMDFe_infProt_nProtChanged();
        
        #endregion
        /// <summary>
        /// Stored character for character with no decoding or checking; whatever text is assigned
        /// is returned unchanged.
        /// </summary>
        private string _protMDFe_infProt_digVal;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string protMDFe_infProt_digVal
        {
            get
            {
                return _protMDFe_infProt_digVal;
            }
            set
            {
                protMDFe_infProt_digValChanging(value);
                ReportPropertyChanging("protMDFe_infProt_digVal");
                _protMDFe_infProt_digVal = StructuralObject.SetValidValue(value, true, "protMDFe_infProt_digVal");
                ReportPropertyChanged("protMDFe_infProt_digVal");
                protMDFe_infProt_digValChanged();
            }
        }
        #region Partial Methods
        partial void protMDFe_infProt_digValChanging(string value);
        partial void protMDFe_infProt_digValChanged();
        
        #endregion
        /// <summary>
        /// Independent of cancMDFe_dhCanc and cancMDFe_nProt; setting any one of the three leaves
        /// the other two as they were.
        /// </summary>
        private string _cancMDFe_xJust;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string cancMDFe_xJust
        {
            get
            {
                return _cancMDFe_xJust;
            }
            set
            {
                cancMDFe_xJustChanging(value);
                ReportPropertyChanging("cancMDFe_xJust");
                _cancMDFe_xJust = StructuralObject.SetValidValue(value, true, "cancMDFe_xJust");
                ReportPropertyChanged("cancMDFe_xJust");
                cancMDFe_xJustChanged();
            }
        }
        #region Partial Methods
        partial void cancMDFe_xJustChanging(string value);
        partial void cancMDFe_xJustChanged();
        
        #endregion
        /// <summary>
        /// Nullable TimeSpan. The type allows negative spans and spans longer than a day, such as
        /// 1.02:00:00, and the setter accepts them; a limit to a time of day would have to be
        /// checked in ide_hEmiChanging.
        /// </summary>
        private Nullable<global::System.TimeSpan> _ide_hEmi;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.TimeSpan> ide_hEmi
        {
            get
            {
                return _ide_hEmi;
            }
            set
            {
                ide_hEmiChanging(value);
                ReportPropertyChanging("ide_hEmi");
                _ide_hEmi = StructuralObject.SetValidValue(value, "ide_hEmi");
                ReportPropertyChanged("ide_hEmi");
                ide_hEmiChanged();
            }
        }
        #region Partial Methods
        partial void ide_hEmiChanging(Nullable<global::System.TimeSpan> value);
        partial void ide_hEmiChanged();
        
        #endregion
        /// <summary>
        /// On a tracked entity each assignment marks this column modified, even when the new text
        /// equals the old, so a later save includes it in the update.
        /// </summary>
        private string _veic_tracao_rntrc;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_rntrc
        {
            get
            {
                return _veic_tracao_rntrc;
            }
            set
            {
                veic_tracao_rntrcChanging(value);
                ReportPropertyChanging("veic_tracao_rntrc");
                _veic_tracao_rntrc = StructuralObject.SetValidValue(value, true, "veic_tracao_rntrc");
                ReportPropertyChanged("veic_tracao_rntrc");
                veic_tracao_rntrcChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_rntrcChanging(string value);
        partial void veic_tracao_rntrcChanged();
        
        #endregion
        /// <summary>
        /// Kept as text, so leading zeros are preserved; converting it to a number would lose them.
        /// </summary>
        private string _veic_tracao_renavam;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_renavam
        {
            get
            {
                return _veic_tracao_renavam;
            }
            set
            {
                veic_tracao_renavamChanging(value);
                ReportPropertyChanging("veic_tracao_renavam");
                _veic_tracao_renavam = StructuralObject.SetValidValue(value, true, "veic_tracao_renavam");
                ReportPropertyChanged("veic_tracao_renavam");
                veic_tracao_renavamChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_renavamChanging(string value);
        partial void veic_tracao_renavamChanged();
        
        #endregion
        /// <summary>
        /// Separate from veic_tracao_placa: updating the plate text does not update this one, and
        /// either may be null on its own.
        /// </summary>
        private string _veic_tracao_placa_uf;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string veic_tracao_placa_uf
        {
            get
            {
                return _veic_tracao_placa_uf;
            }
            set
            {
                veic_tracao_placa_ufChanging(value);
                ReportPropertyChanging("veic_tracao_placa_uf");
                _veic_tracao_placa_uf = StructuralObject.SetValidValue(value, true, "veic_tracao_placa_uf");
                ReportPropertyChanged("veic_tracao_placa_uf");
                veic_tracao_placa_ufChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_placa_ufChanging(string value);
        partial void veic_tracao_placa_ufChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable int required by the factory; the type caps it at 2,147,483,647 and allows
        /// negatives, and the setter checks neither.
        /// </summary>
        private int _veic_tracao_capacidade_kg;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int veic_tracao_capacidade_kg
        {
            get
            {
                return _veic_tracao_capacidade_kg;
            }
            set
            {
                veic_tracao_capacidade_kgChanging(value);
                ReportPropertyChanging("veic_tracao_capacidade_kg");
                _veic_tracao_capacidade_kg = StructuralObject.SetValidValue(value, "veic_tracao_capacidade_kg");
                ReportPropertyChanged("veic_tracao_capacidade_kg");
                veic_tracao_capacidade_kgChanged();
            }
        }
        #region Partial Methods
        partial void veic_tracao_capacidade_kgChanging(int value);
        partial void veic_tracao_capacidade_kgChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal, so a fractional value such as 12.5 keeps its exact digits; like
        /// the other factory columns it reads 0 until set.
        /// </summary>
        private decimal _veic_tracao_capacidade_m3;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal veic_tracao_capacidade_m3
        {
            get
            {
                return _veic_tracao_capacidade_m3;
            }
            set
            {
                veic_tracao_capacidade_m3Changing(value);
                ReportPropertyChanging("veic_tracao_capacidade_m3");
                _veic_tracao_capacidade_m3 = StructuralObject.SetValidValue(value, "veic_tracao_capacidade_m3");
                ReportPropertyChanged("veic_tracao_capacidade_m3");
                veic_tracao_capacidade_m3Changed();
            }
        }
        #region Partial Methods
        partial void veic_tracao_capacidade_m3Changing(decimal value);
        partial void veic_tracao_capacidade_m3Changed();
        
        #endregion
        /// <summary>
        /// Optional text beside ide_emit_CNPJ; the entity does not enforce that only one of the two
        /// is filled, so both, either or neither may hold values.
        /// </summary>
        private string _ide_emit_CPF;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string ide_emit_CPF
        {
            get
            {
                return _ide_emit_CPF;
            }
            set
            {
                ide_emit_CPFChanging(value);
                ReportPropertyChanging("ide_emit_CPF");
                _ide_emit_CPF = StructuralObject.SetValidValue(value, true, "ide_emit_CPF");
                ReportPropertyChanged("ide_emit_CPF");
                ide_emit_CPFChanged();
            }
        }
        #region Partial Methods
        partial void ide_emit_CPFChanging(string value);
        partial void ide_emit_CPFChanged();
        
        #endregion
        /// <summary>
        /// Nullable text stored as assigned; it has no link to encMDFe_dhEnc, which is set on its
        /// own.
        /// </summary>
        private string _encMDFe_nProt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string encMDFe_nProt
        {
            get
            {
                return _encMDFe_nProt;
            }
            set
            {
                encMDFe_nProtChanging(value);
                ReportPropertyChanging("encMDFe_nProt");
                _encMDFe_nProt = StructuralObject.SetValidValue(value, true, "encMDFe_nProt");
                ReportPropertyChanged("encMDFe_nProt");
                encMDFe_nProtChanged();
            }
        }
        #region Partial Methods
        partial void encMDFe_nProtChanging(string value);
        partial void encMDFe_nProtChanged();
        
        #endregion
        /// <summary>
        /// Nullable DateTime not ordered against ide_dEmi or any other date, so a value earlier
        /// than those is accepted.
        /// </summary>
        private Nullable<global::System.DateTime> _cancMDFe_dhCanc;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> cancMDFe_dhCanc
        {
            get
            {
                return _cancMDFe_dhCanc;
            }
            set
            {
                cancMDFe_dhCancChanging(value);
                ReportPropertyChanging("cancMDFe_dhCanc");
                _cancMDFe_dhCanc = StructuralObject.SetValidValue(value, "cancMDFe_dhCanc");
                ReportPropertyChanged("cancMDFe_dhCanc");
                cancMDFe_dhCancChanged();
            }
        }
        #region Partial Methods
        partial void cancMDFe_dhCancChanging(Nullable<global::System.DateTime> value);
        partial void cancMDFe_dhCancChanged();
        
        #endregion
        /// <summary>
        /// Optional text with its own pair of hooks; setting it does not set cancMDFe_dhCanc or
        /// cancMDFe_xJust.
        /// </summary>
        private string _cancMDFe_nProt;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string cancMDFe_nProt
        {
            get
            {
                return _cancMDFe_nProt;
            }
            set
            {
                cancMDFe_nProtChanging(value);
                ReportPropertyChanging("cancMDFe_nProt");
                _cancMDFe_nProt = StructuralObject.SetValidValue(value, true, "cancMDFe_nProt");
                ReportPropertyChanged("cancMDFe_nProt");
                cancMDFe_nProtChanged();
            }
        }
        #region Partial Methods
        partial void cancMDFe_nProtChanging(string value);
        partial void cancMDFe_nProtChanged();
        
        #endregion
        /// <summary>
        /// Nullable DateTime; the setter keeps the value's Kind and time of day, so a local and a
        /// UTC value for the same instant are stored as different values.
        /// </summary>
        private Nullable<global::System.DateTime> _encMDFe_dhEnc;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> encMDFe_dhEnc
        {
            get
            {
                return _encMDFe_dhEnc;
            }
            set
            {
                encMDFe_dhEncChanging(value);
                ReportPropertyChanging("encMDFe_dhEnc");
                _encMDFe_dhEnc = StructuralObject.SetValidValue(value, "encMDFe_dhEnc");
                ReportPropertyChanged("encMDFe_dhEnc");
                encMDFe_dhEncChanged();
            }
        }
        #region Partial Methods
        partial void encMDFe_dhEncChanging(Nullable<global::System.DateTime> value);
        partial void encMDFe_dhEncChanged();
        
        #endregion
        /// <summary>
        /// Optional text independent of cnpj_contratante and nome_contratante; nothing requires any
        /// of them to be filled together.
        /// </summary>
        private string _ncpf_contratante;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ncpf_contratante
        {
            get
            {
                return _ncpf_contratante;
            }
            set
            {
                ncpf_contratanteChanging(value);
                ReportPropertyChanging("ncpf_contratante");
                _ncpf_contratante = StructuralObject.SetValidValue(value, true, "ncpf_contratante");
                ReportPropertyChanged("ncpf_contratante");
                ncpf_contratanteChanged();
            }
        }
        #region Partial Methods
        partial void ncpf_contratanteChanging(string value);
        partial void ncpf_contratanteChanged();
        
        #endregion
        /// <summary>
        /// Text, so digit groups and any punctuation are kept exactly as supplied.
        /// </summary>
        private string _cnpj_contratante;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string cnpj_contratante
        {
            get
            {
                return _cnpj_contratante;
            }
            set
            {
                cnpj_contratanteChanging(value);
                ReportPropertyChanging("cnpj_contratante");
                _cnpj_contratante = StructuralObject.SetValidValue(value, true, "cnpj_contratante");
                ReportPropertyChanged("cnpj_contratante");
                cnpj_contratanteChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_contratanteChanging(string value);
        partial void cnpj_contratanteChanged();
        
        #endregion
        /// <summary>
        /// Free text with no list of allowed values here; an empty string is stored as-is and is
        /// not turned into null.
        /// </summary>
        private string _tipo_responsavel_seguro;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tipo_responsavel_seguro
        {
            get
            {
                return _tipo_responsavel_seguro;
            }
            set
            {
                tipo_responsavel_seguroChanging(value);
                ReportPropertyChanging("tipo_responsavel_seguro");
                _tipo_responsavel_seguro = StructuralObject.SetValidValue(value, true, "tipo_responsavel_seguro");
                ReportPropertyChanged("tipo_responsavel_seguro");
                tipo_responsavel_seguroChanged();
            }
        }
        #region Partial Methods
        partial void tipo_responsavel_seguroChanging(string value);
        partial void tipo_responsavel_seguroChanged();
        
        #endregion
        /// <summary>
        /// Nullable text stored verbatim, including case and trailing spaces.
        /// </summary>
        private string _nome_seguradora;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_seguradora
        {
            get
            {
                return _nome_seguradora;
            }
            set
            {
                nome_seguradoraChanging(value);
                ReportPropertyChanging("nome_seguradora");
                _nome_seguradora = StructuralObject.SetValidValue(value, true, "nome_seguradora");
                ReportPropertyChanged("nome_seguradora");
                nome_seguradoraChanged();
            }
        }
        #region Partial Methods
        partial void nome_seguradoraChanging(string value);
        partial void nome_seguradoraChanged();
        
        #endregion
        /// <summary>
        /// Independent of nome_seguradora: either may be null while the other holds text.
        /// </summary>
        private string _cnpj_seguradora;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cnpj_seguradora
        {
            get
            {
                return _cnpj_seguradora;
            }
            set
            {
                cnpj_seguradoraChanging(value);
                ReportPropertyChanging("cnpj_seguradora");
                _cnpj_seguradora = StructuralObject.SetValidValue(value, true, "cnpj_seguradora");
                ReportPropertyChanged("cnpj_seguradora");
                cnpj_seguradoraChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_seguradoraChanging(string value);
        partial void cnpj_seguradoraChanged();
        
        #endregion
        /// <summary>
        /// Held as text, so a value that mixes letters and digits can be stored as given.
        /// </summary>
        private string _nume_apolice;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nume_apolice
        {
            get
            {
                return _nume_apolice;
            }
            set
            {
                nume_apoliceChanging(value);
                ReportPropertyChanging("nume_apolice");
                _nume_apolice = StructuralObject.SetValidValue(value, true, "nume_apolice");
                ReportPropertyChanged("nume_apolice");
                nume_apoliceChanged();
            }
        }
        #region Partial Methods
        partial void nume_apoliceChanging(string value);
        partial void nume_apoliceChanged();
        
        #endregion
        /// <summary>
        /// Optional text whose setter raises the change events even when the same value is assigned
        /// again.
        /// </summary>
        private string _nume_averbacao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_averbacao
        {
            get
            {
                return _nume_averbacao;
            }
            set
            {
                nume_averbacaoChanging(value);
                ReportPropertyChanging("nume_averbacao");
                _nume_averbacao = StructuralObject.SetValidValue(value, true, "nume_averbacao");
                ReportPropertyChanged("nume_averbacao");
                nume_averbacaoChanged();
            }
        }
        #region Partial Methods
        partial void nume_averbacaoChanging(string value);
        partial void nume_averbacaoChanged();
        
        #endregion
        /// <summary>
        /// Nullable text with no list of allowed values in this class; tipo_cargaChanging is the
        /// point where a check on the incoming value could run.
        /// </summary>
        private string _tipo_carga;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_carga
        {
            get
            {
                return _tipo_carga;
            }
            set
            {
                tipo_cargaChanging(value);
                ReportPropertyChanging("tipo_carga");
                _tipo_carga = StructuralObject.SetValidValue(value, true, "tipo_carga");
                ReportPropertyChanged("tipo_carga");
                tipo_cargaChanged();
            }
        }
        #region Partial Methods
        partial void tipo_cargaChanging(string value);
        partial void tipo_cargaChanged();
        
        #endregion
        /// <summary>
        /// Optional free text; nothing links it to gtin_ean_produto or nume_ncm_produto.
        /// </summary>
        private string _prod_predominante;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string prod_predominante
        {
            get
            {
                return _prod_predominante;
            }
            set
            {
                prod_predominanteChanging(value);
                ReportPropertyChanging("prod_predominante");
                _prod_predominante = StructuralObject.SetValidValue(value, true, "prod_predominante");
                ReportPropertyChanged("prod_predominante");
                prod_predominanteChanged();
            }
        }
        #region Partial Methods
        partial void prod_predominanteChanging(string value);
        partial void prod_predominanteChanged();
        
        #endregion
        /// <summary>
        /// One of two optional identifiers for the same role beside cnpj_responsavel_ciot; the
        /// entity lets both, either or neither be set.
        /// </summary>
        private string _ncpf_responsavel_ciot;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ncpf_responsavel_ciot
        {
            get
            {
                return _ncpf_responsavel_ciot;
            }
            set
            {
                ncpf_responsavel_ciotChanging(value);
                ReportPropertyChanging("ncpf_responsavel_ciot");
                _ncpf_responsavel_ciot = StructuralObject.SetValidValue(value, true, "ncpf_responsavel_ciot");
                ReportPropertyChanged("ncpf_responsavel_ciot");
                ncpf_responsavel_ciotChanged();
            }
        }
        #region Partial Methods
        partial void ncpf_responsavel_ciotChanging(string value);
        partial void ncpf_responsavel_ciotChanged();
        
        #endregion
        /// <summary>
        /// Nullable text; like the other identifier strings it keeps leading zeros that a numeric
        /// type would drop.
        /// </summary>
        private string _cnpj_responsavel_ciot;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cnpj_responsavel_ciot
        {
            get
            {
                return _cnpj_responsavel_ciot;
            }
            set
            {
                cnpj_responsavel_ciotChanging(value);
                ReportPropertyChanging("cnpj_responsavel_ciot");
                _cnpj_responsavel_ciot = StructuralObject.SetValidValue(value, true, "cnpj_responsavel_ciot");
                ReportPropertyChanged("cnpj_responsavel_ciot");
                cnpj_responsavel_ciotChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_responsavel_ciotChanging(string value);
        partial void cnpj_responsavel_ciotChanged();
        
        #endregion
        /// <summary>
        /// Text with no format or length check in the setter; an over-long value fails, if at all,
        /// only when saved.
        /// </summary>
        private string _nume_ciot;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_ciot
        {
            get
            {
                return _nume_ciot;
            }
            set
            {
                nume_ciotChanging(value);
                ReportPropertyChanging("nume_ciot");
                _nume_ciot = StructuralObject.SetValidValue(value, true, "nume_ciot");
                ReportPropertyChanged("nume_ciot");
                nume_ciotChanged();
            }
        }
        #region Partial Methods
        partial void nume_ciotChanging(string value);
        partial void nume_ciotChanged();
        
        #endregion
        /// <summary>
        /// Optional text stored as assigned, independent of valo_global_contrato.
        /// </summary>
        private string _nume_contrato;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_contrato
        {
            get
            {
                return _nume_contrato;
            }
            set
            {
                nume_contratoChanging(value);
                ReportPropertyChanging("nume_contrato");
                _nume_contrato = StructuralObject.SetValidValue(value, true, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
                nume_contratoChanged();
            }
        }
        #region Partial Methods
        partial void nume_contratoChanging(string value);
        partial void nume_contratoChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal required by the factory. It is not computed from valo_frete,
        /// valo_vale_pedagio or the other money columns: setting valo_frete to 1000 and
        /// valo_vale_pedagio to 200 leaves this at whatever was last assigned.
        /// </summary>
        private decimal _valo_global_contrato;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_global_contrato
        {
            get
            {
                return _valo_global_contrato;
            }
            set
            {
                valo_global_contratoChanging(value);
                ReportPropertyChanging("valo_global_contrato");
                _valo_global_contrato = StructuralObject.SetValidValue(value, "valo_global_contrato");
                ReportPropertyChanged("valo_global_contrato");
                valo_global_contratoChanged();
            }
        }
        #region Partial Methods
        partial void valo_global_contratoChanging(decimal value);
        partial void valo_global_contratoChanged();
        
        #endregion
        /// <summary>
        /// Kept as text, so a code with leading zeros keeps its full length.
        /// </summary>
        private string _gtin_ean_produto;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string gtin_ean_produto
        {
            get
            {
                return _gtin_ean_produto;
            }
            set
            {
                gtin_ean_produtoChanging(value);
                ReportPropertyChanging("gtin_ean_produto");
                _gtin_ean_produto = StructuralObject.SetValidValue(value, true, "gtin_ean_produto");
                ReportPropertyChanged("gtin_ean_produto");
                gtin_ean_produtoChanged();
            }
        }
        #region Partial Methods
        partial void gtin_ean_produtoChanging(string value);
        partial void gtin_ean_produtoChanged();
        
        #endregion
        /// <summary>
        /// Optional text with no link to cnpj_pagamento_valeped or ncpf_pagamento_valeped, which
        /// are set separately.
        /// </summary>
        private string _cnpj_fornecedor_valeped;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string cnpj_fornecedor_valeped
        {
            get
            {
                return _cnpj_fornecedor_valeped;
            }
            set
            {
                cnpj_fornecedor_valepedChanging(value);
                ReportPropertyChanging("cnpj_fornecedor_valeped");
                _cnpj_fornecedor_valeped = StructuralObject.SetValidValue(value, true, "cnpj_fornecedor_valeped");
                ReportPropertyChanged("cnpj_fornecedor_valeped");
                cnpj_fornecedor_valepedChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_fornecedor_valepedChanging(string value);
        partial void cnpj_fornecedor_valepedChanged();
        
        #endregion
        /// <summary>
        /// One of a pair with cnpj_pagamento_valeped; nothing here prevents both being filled at
        /// once.
        /// </summary>
        private string _ncpf_pagamento_valeped;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ncpf_pagamento_valeped
        {
            get
            {
                return _ncpf_pagamento_valeped;
            }
            set
            {
                ncpf_pagamento_valepedChanging(value);
                ReportPropertyChanging("ncpf_pagamento_valeped");
                _ncpf_pagamento_valeped = StructuralObject.SetValidValue(value, true, "ncpf_pagamento_valeped");
                ReportPropertyChanged("ncpf_pagamento_valeped");
                ncpf_pagamento_valepedChanged();
            }
        }
        #region Partial Methods
        partial void ncpf_pagamento_valepedChanging(string value);
        partial void ncpf_pagamento_valepedChanged();
        
        #endregion
        /// <summary>
        /// Nullable text whose setter has no equality check, so re-assigning it still marks it
        /// modified on a tracked entity.
        /// </summary>
        private string _cnpj_pagamento_valeped;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cnpj_pagamento_valeped
        {
            get
            {
                return _cnpj_pagamento_valeped;
            }
            set
            {
                cnpj_pagamento_valepedChanging(value);
                ReportPropertyChanging("cnpj_pagamento_valeped");
                _cnpj_pagamento_valeped = StructuralObject.SetValidValue(value, true, "cnpj_pagamento_valeped");
                ReportPropertyChanged("cnpj_pagamento_valeped");
                cnpj_pagamento_valepedChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_pagamento_valepedChanging(string value);
        partial void cnpj_pagamento_valepedChanged();
        
        #endregion
        /// <summary>
        /// Held as text, so a leading zero in the value stays in place.
        /// </summary>
        private string _nume_compra_valeped;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_compra_valeped
        {
            get
            {
                return _nume_compra_valeped;
            }
            set
            {
                nume_compra_valepedChanging(value);
                ReportPropertyChanging("nume_compra_valeped");
                _nume_compra_valeped = StructuralObject.SetValidValue(value, true, "nume_compra_valeped");
                ReportPropertyChanged("nume_compra_valeped");
                nume_compra_valepedChanged();
            }
        }
        #region Partial Methods
        partial void nume_compra_valepedChanging(string value);
        partial void nume_compra_valepedChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal required by the factory, and a separate column from
        /// valo_vale_pedagio despite the similar name; assigning one never changes the other.
        /// </summary>
        private decimal _valor_valeped;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valor_valeped
        {
            get
            {
                return _valor_valeped;
            }
            set
            {
                valor_valepedChanging(value);
                ReportPropertyChanging("valor_valeped");
                _valor_valeped = StructuralObject.SetValidValue(value, "valor_valeped");
                ReportPropertyChanged("valor_valeped");
                valor_valepedChanged();
            }
        }
        #region Partial Methods
        partial void valor_valepedChanging(decimal value);
        partial void valor_valepedChanged();
        
        #endregion
        /// <summary>
        /// Optional text with no allowed-value list; "" and null are stored as distinct states.
        /// </summary>
        private string _tipo_valeped;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_valeped
        {
            get
            {
                return _tipo_valeped;
            }
            set
            {
                tipo_valepedChanging(value);
                ReportPropertyChanging("tipo_valeped");
                _tipo_valeped = StructuralObject.SetValidValue(value, true, "tipo_valeped");
                ReportPropertyChanged("tipo_valeped");
                tipo_valepedChanged();
            }
        }
        #region Partial Methods
        partial void tipo_valepedChanging(string value);
        partial void tipo_valepedChanged();
        
        #endregion
        /// <summary>
        /// Nullable text; nothing here relates it to fiscal_mdfe_veiculo_reboque or to the vehicle
        /// fields above.
        /// </summary>
        private string _cate_combinacao_veicular;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cate_combinacao_veicular
        {
            get
            {
                return _cate_combinacao_veicular;
            }
            set
            {
                cate_combinacao_veicularChanging(value);
                ReportPropertyChanging("cate_combinacao_veicular");
                _cate_combinacao_veicular = StructuralObject.SetValidValue(value, true, "cate_combinacao_veicular");
                ReportPropertyChanged("cate_combinacao_veicular");
                cate_combinacao_veicularChanged();
            }
        }
        #region Partial Methods
        partial void cate_combinacao_veicularChanging(string value);
        partial void cate_combinacao_veicularChanged();
        
        #endregion
        /// <summary>
        /// Kept as text, so leading zeros and the exact digit count are preserved.
        /// </summary>
        private string _nume_ncm_produto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_ncm_produto
        {
            get
            {
                return _nume_ncm_produto;
            }
            set
            {
                nume_ncm_produtoChanging(value);
                ReportPropertyChanging("nume_ncm_produto");
                _nume_ncm_produto = StructuralObject.SetValidValue(value, true, "nume_ncm_produto");
                ReportPropertyChanged("nume_ncm_produto");
                nume_ncm_produtoChanged();
            }
        }
        #region Partial Methods
        partial void nume_ncm_produtoChanging(string value);
        partial void nume_ncm_produtoChanged();
        
        #endregion
        /// <summary>
        /// Optional free text independent of ncpf_contratante and cnpj_contratante.
        /// </summary>
        private string _nome_contratante;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_contratante
        {
            get
            {
                return _nome_contratante;
            }
            set
            {
                nome_contratanteChanging(value);
                ReportPropertyChanging("nome_contratante");
                _nome_contratante = StructuralObject.SetValidValue(value, true, "nome_contratante");
                ReportPropertyChanged("nome_contratante");
                nome_contratanteChanged();
            }
        }
        #region Partial Methods
        partial void nome_contratanteChanging(string value);
        partial void nome_contratanteChanged();
        
        #endregion
        /// <summary>
        /// Nullable text; like nome_contratante it is stored verbatim with no trimming.
        /// </summary>
        private string _nome_pagador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_pagador
        {
            get
            {
                return _nome_pagador;
            }
            set
            {
                nome_pagadorChanging(value);
                ReportPropertyChanging("nome_pagador");
                _nome_pagador = StructuralObject.SetValidValue(value, true, "nome_pagador");
                ReportPropertyChanged("nome_pagador");
                nome_pagadorChanged();
            }
        }
        #region Partial Methods
        partial void nome_pagadorChanging(string value);
        partial void nome_pagadorChanged();
        
        #endregion
        /// <summary>
        /// One of a pair with cnpj_pagador; the entity does not require exactly one of them.
        /// </summary>
        private string _ncpf_pagador;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ncpf_pagador
        {
            get
            {
                return _ncpf_pagador;
            }
            set
            {
                ncpf_pagadorChanging(value);
                ReportPropertyChanging("ncpf_pagador");
                _ncpf_pagador = StructuralObject.SetValidValue(value, true, "ncpf_pagador");
                ReportPropertyChanged("ncpf_pagador");
                ncpf_pagadorChanged();
            }
        }
        #region Partial Methods
        partial void ncpf_pagadorChanging(string value);
        partial void ncpf_pagadorChanged();
        
        #endregion
        /// <summary>
        /// Optional text whose change events fire on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        private string _cnpj_pagador;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string cnpj_pagador
        {
            get
            {
                return _cnpj_pagador;
            }
            set
            {
                cnpj_pagadorChanging(value);
                ReportPropertyChanging("cnpj_pagador");
                _cnpj_pagador = StructuralObject.SetValidValue(value, true, "cnpj_pagador");
                ReportPropertyChanged("cnpj_pagador");
                cnpj_pagadorChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_pagadorChanging(string value);
        partial void cnpj_pagadorChanged();
        
        #endregion
        /// <summary>
        /// Nullable bool, so it has three states: true, false and null, the last being a new
        /// instance's value. Code reading it needs a form such as stat_alto_desempenho == true or
        /// GetValueOrDefault(), since a plain if (stat_alto_desempenho) does not compile.
        /// </summary>
        private Nullable<bool> _stat_alto_desempenho;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<bool> stat_alto_desempenho
        {
            get
            {
                return _stat_alto_desempenho;
            }
            set
            {
                stat_alto_desempenhoChanging(value);
                ReportPropertyChanging("stat_alto_desempenho");
                _stat_alto_desempenho = StructuralObject.SetValidValue(value, "stat_alto_desempenho");
                ReportPropertyChanged("stat_alto_desempenho");
                stat_alto_desempenhoChanged();
            }
        }
        #region Partial Methods
        partial void stat_alto_desempenhoChanging(Nullable<bool> value);
        partial void stat_alto_desempenhoChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal required by the factory; nothing sums fiscal_mdfe_parcelas_frete
        /// into it, so adding installments leaves this unchanged.
        /// </summary>
        private decimal _valo_frete;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_frete
        {
            get
            {
                return _valo_frete;
            }
            set
            {
                valo_freteChanging(value);
                ReportPropertyChanging("valo_frete");
                _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
                valo_freteChanged();
            }
        }
        #region Partial Methods
        partial void valo_freteChanging(decimal value);
        partial void valo_freteChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal set by the factory and independent of valor_valeped; each keeps
        /// only its own assigned amount.
        /// </summary>
        private decimal _valo_vale_pedagio;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_vale_pedagio
        {
            get
            {
                return _valo_vale_pedagio;
            }
            set
            {
                valo_vale_pedagioChanging(value);
                ReportPropertyChanging("valo_vale_pedagio");
                _valo_vale_pedagio = StructuralObject.SetValidValue(value, "valo_vale_pedagio");
                ReportPropertyChanged("valo_vale_pedagio");
                valo_vale_pedagioChanged();
            }
        }
        #region Partial Methods
        partial void valo_vale_pedagioChanging(decimal value);
        partial void valo_vale_pedagioChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal; 0 is both the default of a new object and a valid amount, so the
        /// two cases look the same.
        /// </summary>
        private decimal _valo_impostos_taxas;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_impostos_taxas
        {
            get
            {
                return _valo_impostos_taxas;
            }
            set
            {
                valo_impostos_taxasChanging(value);
                ReportPropertyChanging("valo_impostos_taxas");
                _valo_impostos_taxas = StructuralObject.SetValidValue(value, "valo_impostos_taxas");
                ReportPropertyChanged("valo_impostos_taxas");
                valo_impostos_taxasChanged();
            }
        }
        #region Partial Methods
        partial void valo_impostos_taxasChanging(decimal value);
        partial void valo_impostos_taxasChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal required by the factory; the setter accepts negatives and any scale
        /// up to the limits of decimal.
        /// </summary>
        private decimal _valo_despesas_bancarias;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_despesas_bancarias
        {
            get
            {
                return _valo_despesas_bancarias;
            }
            set
            {
                valo_despesas_bancariasChanging(value);
                ReportPropertyChanging("valo_despesas_bancarias");
                _valo_despesas_bancarias = StructuralObject.SetValidValue(value, "valo_despesas_bancarias");
                ReportPropertyChanged("valo_despesas_bancarias");
                valo_despesas_bancariasChanged();
            }
        }
        #region Partial Methods
        partial void valo_despesas_bancariasChanging(decimal value);
        partial void valo_despesas_bancariasChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal separate from desc_outras_despesas; a nonzero amount here does not
        /// require that text to be set.
        /// </summary>
        private decimal _valo_outras_despesas;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_outras_despesas
        {
            get
            {
                return _valo_outras_despesas;
            }
            set
            {
                valo_outras_despesasChanging(value);
                ReportPropertyChanging("valo_outras_despesas");
                _valo_outras_despesas = StructuralObject.SetValidValue(value, "valo_outras_despesas");
                ReportPropertyChanged("valo_outras_despesas");
                valo_outras_despesasChanged();
            }
        }
        #region Partial Methods
        partial void valo_outras_despesasChanging(decimal value);
        partial void valo_outras_despesasChanged();
        
        #endregion
        /// <summary>
        /// Optional free text; it stays null unless assigned, whatever valo_outras_despesas holds.
        /// </summary>
        private string _desc_outras_despesas;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string desc_outras_despesas
        {
            get
            {
                return _desc_outras_despesas;
            }
            set
            {
                desc_outras_despesasChanging(value);
                ReportPropertyChanging("desc_outras_despesas");
                _desc_outras_despesas = StructuralObject.SetValidValue(value, true, "desc_outras_despesas");
                ReportPropertyChanged("desc_outras_despesas");
                desc_outras_despesasChanged();
            }
        }
        #region Partial Methods
        partial void desc_outras_despesasChanging(string value);
        partial void desc_outras_despesasChanged();
        
        #endregion
        /// <summary>
        /// Nullable text with no list of allowed values; tipo_pagamentoChanging receives each
        /// proposed value before it is stored.
        /// </summary>
        private string _tipo_pagamento;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tipo_pagamento
        {
            get
            {
                return _tipo_pagamento;
            }
            set
            {
                tipo_pagamentoChanging(value);
                ReportPropertyChanging("tipo_pagamento");
                _tipo_pagamento = StructuralObject.SetValidValue(value, true, "tipo_pagamento");
                ReportPropertyChanged("tipo_pagamento");
                tipo_pagamentoChanged();
            }
        }
        #region Partial Methods
        partial void tipo_pagamentoChanging(string value);
        partial void tipo_pagamentoChanged();
        
        #endregion
        /// <summary>
        /// Non-nullable decimal set by the factory; it is not checked against valo_frete or
        /// valo_global_contrato, so an amount larger than either is accepted.
        /// </summary>
        private decimal _valo_adiantamento;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_adiantamento
        {
            get
            {
                return _valo_adiantamento;
            }
            set
            {
                valo_adiantamentoChanging(value);
                ReportPropertyChanging("valo_adiantamento");
                _valo_adiantamento = StructuralObject.SetValidValue(value, "valo_adiantamento");
                ReportPropertyChanged("valo_adiantamento");
                valo_adiantamentoChanged();
            }
        }
        #region Partial Methods
        partial void valo_adiantamentoChanging(decimal value);
        partial void valo_adiantamentoChanged();
        
        #endregion
        /// <summary>
        /// Nullable bool with three states; null is not the same as false and is what a new
        /// instance holds.
        /// </summary>
        private Nullable<bool> _stat_antecipa_adiantamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<bool> stat_antecipa_adiantamento
        {
            get
            {
                return _stat_antecipa_adiantamento;
            }
            set
            {
                stat_antecipa_adiantamentoChanging(value);
                ReportPropertyChanging("stat_antecipa_adiantamento");
                _stat_antecipa_adiantamento = StructuralObject.SetValidValue(value, "stat_antecipa_adiantamento");
                ReportPropertyChanged("stat_antecipa_adiantamento");
                stat_antecipa_adiantamentoChanged();
            }
        }
        #region Partial Methods
        partial void stat_antecipa_adiantamentoChanging(Nullable<bool> value);
        partial void stat_antecipa_adiantamentoChanged();
        
        #endregion
        /// <summary>
        /// Held as text, so a short code with leading zeros, such as "001", keeps them.
        /// </summary>
        private string _nume_compe_banco;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_compe_banco
        {
            get
            {
                return _nume_compe_banco;
            }
            set
            {
                nume_compe_bancoChanging(value);
                ReportPropertyChanging("nume_compe_banco");
                _nume_compe_banco = StructuralObject.SetValidValue(value, true, "nume_compe_banco");
                ReportPropertyChanged("nume_compe_banco");
                nume_compe_bancoChanged();
            }
        }
        #region Partial Methods
        partial void nume_compe_bancoChanging(string value);
        partial void nume_compe_bancoChanged();
        
        #endregion
        /// <summary>
        /// Optional text independent of nume_compe_banco; either may be set alone.
        /// </summary>
        private string _nume_agencia;
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nume_agencia
        {
            get
            {
                return _nume_agencia;
            }
            set
            {
                nume_agenciaChanging(value);
                ReportPropertyChanging("nume_agencia");
                _nume_agencia = StructuralObject.SetValidValue(value, true, "nume_agencia");
                ReportPropertyChanged("nume_agencia");
                nume_agenciaChanged();
            }
        }
        #region Partial Methods
        partial void nume_agenciaChanging(string value);
        partial void nume_agenciaChanged();
        
        #endregion
        /// <summary>
        /// Nullable text; digits and punctuation are stored exactly as assigned.
        /// </summary>
        private string _cnpj_pef;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cnpj_pef
        {
            get
            {
                return _cnpj_pef;
            }
            set
            {
                cnpj_pefChanging(value);
                ReportPropertyChanging("cnpj_pef");
                _cnpj_pef = StructuralObject.SetValidValue(value, true, "cnpj_pef");
                ReportPropertyChanged("cnpj_pef");
                cnpj_pefChanged();
            }
        }
        #region Partial Methods
        partial void cnpj_pefChanging(string value);
        partial void cnpj_pefChanged();
        
        #endregion
        /// <summary>
        /// Optional text stored verbatim with no format check; its change hooks are the last scalar
        /// pair before the navigation properties.
        /// </summary>
        private string _chav_pix_destino;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string chav_pix_destino
        {
            get
            {
                return _chav_pix_destino;
            }
            set
            {
                chav_pix_destinoChanging(value);
                ReportPropertyChanging("chav_pix_destino");
                _chav_pix_destino = StructuralObject.SetValidValue(value, true, "chav_pix_destino");
                ReportPropertyChanged("chav_pix_destino");
                chav_pix_destinoChanged();
            }
        }
        #region Partial Methods
        partial void chav_pix_destinoChanging(string value);
        partial void chav_pix_destinoChanged();
        
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// The relationship and role names in this attribute must match the strings passed to the
        /// RelationshipManager below, or the model and the property disagree. XmlIgnore and
        /// SoapIgnore keep XML and SOAP serializers from walking into child rows, while DataMember
        /// keeps them in data-contract serialization, where IsReference=true lets a child refer
        /// back to this parent without looping.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_municipio_carga", "fiscal_mdfe_municipio_carga")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<fiscal_mdfe_municipio_carga> fiscal_mdfe_municipio_carga
        {
            get
            {
                // The relationship name must match the association name in the RalritorModelo model
                // exactly. A mismatch shows up only at run time, when this getter is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_municipio_carga>("RalritorModelo.fiscal_mdfefiscal_mdfe_municipio_carga", "fiscal_mdfe_municipio_carga");
            }
            set
            {
                // A null assignment is ignored, so setting the property to null never detaches or
                // clears children; emptying it takes Clear() or Remove on the collection the
                // getter returns.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_municipio_carga>("RalritorModelo.fiscal_mdfefiscal_mdfe_municipio_carga", "fiscal_mdfe_municipio_carga", value);
                }
            }
        }

        /// <summary>
        /// Child rows of fiscal_mdfe_uf_percurso reached through the RelationshipManager; the
        /// entity does not order them, so any sequence they need must come from a field on the
        /// child.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_uf_percurso", "fiscal_mdfe_uf_percurso")]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [XmlIgnore()]
        public EntityCollection<fiscal_mdfe_uf_percurso> fiscal_mdfe_uf_percurso
        {
            get
            {
                // For an entity loaded from a context, this collection may still be empty until
                // its rows are loaded, for example by calling Load() on it or by including the
                // relationship in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_uf_percurso>("RalritorModelo.fiscal_mdfefiscal_mdfe_uf_percurso", "fiscal_mdfe_uf_percurso");
            }
            set
            {
                // Setting a non-null collection hands it to the RelationshipManager for
                // initialization; null is ignored here as in the other navigation setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_uf_percurso>("RalritorModelo.fiscal_mdfefiscal_mdfe_uf_percurso", "fiscal_mdfe_uf_percurso", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_municipio_descarga rows, kept separate from
        /// fiscal_mdfe_municipio_carga; adding a row to one never places it in the other.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_municipio_descarga", "fiscal_mdfe_municipio_descarga")]
        public EntityCollection<fiscal_mdfe_municipio_descarga> fiscal_mdfe_municipio_descarga
        {
            get
            {
                // Repeated reads go to the same relationship name, so an item added through one
                // returned reference shows up through the next.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_municipio_descarga>("RalritorModelo.fiscal_mdfefiscal_mdfe_municipio_descarga", "fiscal_mdfe_municipio_descarga");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_municipio_descarga>("RalritorModelo.fiscal_mdfefiscal_mdfe_municipio_descarga", "fiscal_mdfe_municipio_descarga", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_nfe rows. Its Count is not copied into tot_qNFe; keeping the
        /// two in step is up to the caller.
        /// </summary>
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_nfe", "fiscal_mdfe_nfe")]
        [XmlIgnore()]
        public EntityCollection<fiscal_mdfe_nfe> fiscal_mdfe_nfe
        {
            get
            {
                // Adding a child here sets up the relationship in memory only; a context that
                // tracks this entity writes it when changes are saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_nfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_nfe", "fiscal_mdfe_nfe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_nfe>("RalritorModelo.fiscal_mdfefiscal_mdfe_nfe", "fiscal_mdfe_nfe", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_cte rows, managed the same way as the other child collections
        /// and equally invisible to XML serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_cte", "fiscal_mdfe_cte")]
        [DataMemberAttribute()]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<fiscal_mdfe_cte> fiscal_mdfe_cte
        {
            get
            {
                // Children added to this collection come back from it on later reads, whether or
                // not they have been saved yet.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_cte>("RalritorModelo.fiscal_mdfefiscal_mdfe_cte", "fiscal_mdfe_cte");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_cte>("RalritorModelo.fiscal_mdfefiscal_mdfe_cte", "fiscal_mdfe_cte", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_veiculo_reboque rows; nothing here relates them to the
        /// veic_tracao_ scalar fields of this entity.
        /// </summary>
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_veiculo_reboque", "fiscal_mdfe_veiculo_reboque")]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public EntityCollection<fiscal_mdfe_veiculo_reboque> fiscal_mdfe_veiculo_reboque
        {
            get
            {
                // Uses the association name
                // "RalritorModelo.fiscal_mdfefiscal_mdfe_veiculo_reboque"; renaming the
                // association in the model requires the same change here and in the attribute
                // above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_veiculo_reboque>("RalritorModelo.fiscal_mdfefiscal_mdfe_veiculo_reboque", "fiscal_mdfe_veiculo_reboque");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_veiculo_reboque>("RalritorModelo.fiscal_mdfefiscal_mdfe_veiculo_reboque", "fiscal_mdfe_veiculo_reboque", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_condutor rows; the entity sets no minimum or maximum on how
        /// many may be linked.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_condutor", "fiscal_mdfe_condutor")]
        public EntityCollection<fiscal_mdfe_condutor> fiscal_mdfe_condutor
        {
            get
            {
                // Removing an item from this collection breaks only the link; what happens to the
                // removed row on save depends on how the association is defined in the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_condutor>("RalritorModelo.fiscal_mdfefiscal_mdfe_condutor", "fiscal_mdfe_condutor");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_condutor>("RalritorModelo.fiscal_mdfefiscal_mdfe_condutor", "fiscal_mdfe_condutor", value);
                }
            }
        }

        /// <summary>
        /// Collection of fiscal_mdfe_parcelas_frete rows. Their amounts are not totaled into
        /// valo_frete or valo_adiantamento, so those scalar columns change only when assigned.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe_parcelas_frete")]
        public EntityCollection<fiscal_mdfe_parcelas_frete> fiscal_mdfe_parcelas_frete
        {
            get
            {
                // Like every navigation getter here, it reads the collection from the
                // RelationshipManager on each call instead of from a field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<fiscal_mdfe_parcelas_frete>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe_parcelas_frete");
            }
            set
            {
                // Null is skipped, so a deserializer that supplies no collection leaves this
                // relationship as the RelationshipManager already has it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<fiscal_mdfe_parcelas_frete>("RalritorModelo.fiscal_mdfefiscal_mdfe_parcelas_frete", "fiscal_mdfe_parcelas_frete", value);
                }
            }
        }

        #endregion

    }
}
