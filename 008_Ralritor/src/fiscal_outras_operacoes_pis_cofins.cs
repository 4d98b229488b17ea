/*
 * Holds one row of the RalritorModelo entity fiscal_outras_operacoes_pis_cofins for an Entity
 * Framework object context. The row has an int key, the decimals valo_operacao and
 * valo_bc_pis_cofins, the pairs perc_aliq_pis with valo_pis and perc_aliq_cofins with valo_cofins,
 * and optional short codes, a date and strings. Each setter brackets its field write between a
 * changing and a changed report, so the context can keep the original value and flag the member as
 * modified. Nothing in the class derives one amount from another, so every value is stored exactly
 * as assigned. The static factory returns a detached instance with all seven non-nullable members
 * set and the rest null.
 */
namespace Ralritor
{
    /// <summary>
    /// Entity mapped to the RalritorModelo table fiscal_outras_operacoes_pis_cofins and tracked by the
    /// Entity Framework object context. IsReference=true keeps object identity when the entity is
    /// serialized through data contracts, so shared references are written once rather than
    /// duplicated.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_outras_operacoes_pis_cofins")]
    [global::System.Serializable()]
    public  class fiscal_outras_operacoes_pis_cofins : global::System.Data.Objects.DataClasses.EntityObject
    {      
        #region Primitive Properties
      
        /// <summary>
        /// Key member and the only property in this class whose setter compares before reporting.
        /// As a non-nullable int, it is 0 until assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_outras_operacoes_pis_cofins
        {
            get
            {
                return this._codi_outras_operacoes_pis_cofins;
            }
            set
            {
                // Skipping an equal value means that reassigning the current key sends no change
                // report. The context refuses such a report for the key of an entity it tracks in
                // any state other than added, so only a genuine key change can reach it.
                if (this._codi_outras_operacoes_pis_cofins != value)
                {
                    // The report before the write lets the tracker and listeners see the old key,
                    // and the report after the write announces the new one; swapping the two calls
                    // would lose the original value.
                    this.ReportPropertyChanging("codi_outras_operacoes_pis_cofins");
                    this._codi_outras_operacoes_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_outras_operacoes_pis_cofins");
                    this.ReportPropertyChanged("codi_outras_operacoes_pis_cofins");
                }
            }
        }
        private int _codi_outras_operacoes_pis_cofins;
      
        /// <summary>
        /// Optional short. Null is a legal stored value and the default for a new instance, and a
        /// non-null value must fit in -32768..32767.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento
        {
            get
            {
                return this._codi_relacionamento;
            }
            set
            {
                // No equality check here, so assigning the value the property already holds still
                // raises both reports.
                this.ReportPropertyChanging("codi_relacionamento");
                this._codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                this.ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<short> _codi_relacionamento;
      
        /// <summary>
        /// Nullable date that the factory never sets. It stays null until a caller assigns it, and
        /// the setter accepts any DateTime, including null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_operacao
        {
            get
            {
                return this._data_operacao;
            }
            set
            {
                this.ReportPropertyChanging("data_operacao");
                this._data_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_operacao");
                this.ReportPropertyChanged("data_operacao");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_operacao;
      
        /// <summary>
        /// Optional text, stored as assigned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_item
        {
            get
            {
                return this._desc_item;
            }
            set
            {
                this.ReportPropertyChanging("desc_item");
                // Passing true to SetValidValue marks the string nullable, so null is stored
                // rather than rejected. The same call shape is used for orig_credito,
                // obse_documento, tipo_operacao and natu_bc_credito.
                this._desc_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_item");
                this.ReportPropertyChanged("desc_item");
            }
        }
        private string _desc_item;
      
        /// <summary>
        /// Non-nullable decimal, so it is one of the factory's required arguments, and it defaults
        /// to 0 when the entity is created with new.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_operacao
        {
            get
            {
                return this._valo_operacao;
            }
            set
            {
                this.ReportPropertyChanging("valo_operacao");
                this._valo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_operacao");
                this.ReportPropertyChanged("valo_operacao");
            }
        }
        private decimal _valo_operacao;
      
        /// <summary>
        /// Optional text with the same null handling as desc_item.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string orig_credito
        {
            get
            {
                return this._orig_credito;
            }
            set
            {
                this.ReportPropertyChanging("orig_credito");
                this._orig_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "orig_credito");
                this.ReportPropertyChanged("orig_credito");
            }
        }
        private string _orig_credito;
      
        /// <summary>
        /// Stored independently: neither this setter nor any other in the class recalculates
        /// valo_pis or valo_cofins from it, so keeping the amounts consistent is the caller's job.
        /// For example, changing valo_bc_pis_cofins from 100.00 to 200.00 leaves valo_pis and
        /// valo_cofins at whatever they held, and only valo_bc_pis_cofins is reported as changed.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_bc_pis_cofins
        {
            get
            {
                return this._valo_bc_pis_cofins;
            }
            set
            {
                this.ReportPropertyChanging("valo_bc_pis_cofins");
                this._valo_bc_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                this.ReportPropertyChanged("valo_bc_pis_cofins");
            }
        }
        private decimal _valo_bc_pis_cofins;
      
        /// <summary>
        /// Setting perc_aliq_pis raises reports for perc_aliq_pis alone. valo_pis keeps its
        /// previous value until it is assigned separately.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_aliq_pis
        {
            get
            {
                return this._perc_aliq_pis;
            }
            set
            {
                this.ReportPropertyChanging("perc_aliq_pis");
                this._perc_aliq_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_pis");
                this.ReportPropertyChanged("perc_aliq_pis");
            }
        }
        private decimal _perc_aliq_pis;
      
        /// <summary>
        /// Any decimal is accepted here, and no comparison with valo_bc_pis_cofins or perc_aliq_pis
        /// is made.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_pis
        {
            get
            {
                return this._valo_pis;
            }
            set
            {
                this.ReportPropertyChanging("valo_pis");
                this._valo_pis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_pis");
                this.ReportPropertyChanged("valo_pis");
            }
        }
        private decimal _valo_pis;
      
        /// <summary>
        /// As with perc_aliq_pis, a change here raises reports for this member only, and
        /// valo_cofins is left untouched.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal perc_aliq_cofins
        {
            get
            {
                return this._perc_aliq_cofins;
            }
            set
            {
                this.ReportPropertyChanging("perc_aliq_cofins");
                this._perc_aliq_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                this.ReportPropertyChanged("perc_aliq_cofins");
            }
        }
        private decimal _perc_aliq_cofins;
      
        /// <summary>
        /// Stored as assigned, with no link to perc_aliq_cofins or valo_bc_pis_cofins enforced in
        /// this class.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_cofins
        {
            get
            {
                return this._valo_cofins;
            }
            set
            {
                this.ReportPropertyChanging("valo_cofins");
                this._valo_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_cofins");
                this.ReportPropertyChanged("valo_cofins");
            }
        }
        private decimal _valo_cofins;
      
        /// <summary>
        /// Optional text; null is allowed and is the starting value of a new instance.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_documento
        {
            get
            {
                return this._obse_documento;
            }
            set
            {
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
            }
        }
        private string _obse_documento;
      
        /// <summary>
        /// Optional short code, null by default, limited to the short range when set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_st_pis_cofins
        {
            get
            {
                return this._codi_st_pis_cofins;
            }
            set
            {
                this.ReportPropertyChanging("codi_st_pis_cofins");
                this._codi_st_pis_cofins = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                this.ReportPropertyChanged("codi_st_pis_cofins");
            }
        }
        private global::System.Nullable<short> _codi_st_pis_cofins;
      
        /// <summary>
        /// Optional string. The setter accepts any text or null and checks no set of allowed
        /// values.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string tipo_operacao
        {
            get
            {
                return this._tipo_operacao;
            }
            set
            {
                this.ReportPropertyChanging("tipo_operacao");
                this._tipo_operacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_operacao");
                this.ReportPropertyChanged("tipo_operacao");
            }
        }
        private string _tipo_operacao;
      
        /// <summary>
        /// Optional short. Null means no value was assigned, since the factory does not take this
        /// member.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<short> _codi_empresa;
      
        /// <summary>
        /// Optional text, accepted with the same nullable check as the other strings.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string natu_bc_credito
        {
            get
            {
                return this._natu_bc_credito;
            }
            set
            {
                this.ReportPropertyChanging("natu_bc_credito");
                this._natu_bc_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "natu_bc_credito");
                this.ReportPropertyChanged("natu_bc_credito");
            }
        }
        private string _natu_bc_credito;

        #endregion
        #region Factory Method
      
        /// <summary>
        /// Assigns the key and the six non-nullable decimals in parameter order, then returns the
        /// detached instance. All six decimals share one type, so swapping two arguments compiles
        /// without warning and silently stores each value in the wrong member. For example, passing
        /// (12, 500.00m, 480.00m, 2.00m, 9.60m, 3.00m, 14.40m) sets the seven members in that
        /// order. It leaves codi_relacionamento, data_operacao, desc_item, orig_credito,
        /// obse_documento, codi_st_pis_cofins, tipo_operacao, codi_empresa and natu_bc_credito
        /// null. The factory does not relate the amounts to one another.
        /// </summary>
        public static fiscal_outras_operacoes_pis_cofins Createfiscal_outras_operacoes_pis_cofins(int codi_outras_operacoes_pis_cofins, decimal valo_operacao, decimal valo_bc_pis_cofins, decimal perc_aliq_pis, decimal valo_pis, decimal perc_aliq_cofins, decimal valo_cofins)
        {
            // A freshly constructed entity is tracked by no context, so the key assignment that
            // follows cannot be refused.
            fiscal_outras_operacoes_pis_cofins fiscal_outras_operacoes_pis_cofins = new fiscal_outras_operacoes_pis_cofins();
            fiscal_outras_operacoes_pis_cofins.codi_outras_operacoes_pis_cofins = codi_outras_operacoes_pis_cofins;
            fiscal_outras_operacoes_pis_cofins.valo_operacao = valo_operacao;
            fiscal_outras_operacoes_pis_cofins.valo_bc_pis_cofins = valo_bc_pis_cofins;
            fiscal_outras_operacoes_pis_cofins.perc_aliq_pis = perc_aliq_pis;
            fiscal_outras_operacoes_pis_cofins.valo_pis = valo_pis;
            fiscal_outras_operacoes_pis_cofins.perc_aliq_cofins = perc_aliq_cofins;
            fiscal_outras_operacoes_pis_cofins.valo_cofins = valo_cofins;
            // The caller must still add the returned entity to a context before it can be saved.
            return fiscal_outras_operacoes_pis_cofins;
        }
        #endregion
    }
}
