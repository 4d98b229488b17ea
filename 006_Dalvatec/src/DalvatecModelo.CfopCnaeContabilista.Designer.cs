namespace Dalvatec {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Entity whose key is codi_cfop. [Serializable] allows binary serialization. DataContract with
    /// IsReference=true makes the data contract serializer keep object identity, so an instance
    /// reached twice is written once and cycles do not recurse.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cfop")]
    public class fiscal_cfop : EntityObject {
        private short _codi_cfop;
        private string _tipo_entrada_saida;
        private string _cfop_estadual;
        private string _cfop_interestadual;
        private string _cfop_internacional;
        private string _desc_cfop;
        private string _info_cfop;
        private string _natu_operacao;
        /// <summary>
        /// Sets only the key, the one non-nullable column. Every string property stays null until
        /// it is assigned.
        /// </summary>
        public static fiscal_cfop Createfiscal_cfop(short codi_cfop) {
            fiscal_cfop fiscal_cfop = new fiscal_cfop();
            fiscal_cfop.codi_cfop = codi_cfop;
            return fiscal_cfop;
        }
        /// <summary>
        /// Key property. The mapping marks it non-nullable, and short holds values from -32768 to
        /// 32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_cfop {
            get {
                return this._codi_cfop;
            }
            // The inequality guard matters only for the key. Reporting a change on a key property
            // throws when the entity is attached, so reassigning the same value must skip the
            // notifications. A new instance starts at 0, so creating it with key 0 raises no
            // notification at all.
            set {
                if ((this._codi_cfop != value)) {
                    this.ReportPropertyChanging("codi_cfop");
                    this._codi_cfop = StructuralObject.SetValidValue(value, "codi_cfop");
                    this.ReportPropertyChanged("codi_cfop");
                }
            }
        }
        /// <summary>
        /// Setters of non-key properties report a change even when the value is the same. For a
        /// tracked entity, assigning an equal value still marks the property as modified.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_entrada_saida {
            get {
                return this._tipo_entrada_saida;
            }
            // The change notices must wrap the assignment in this order. Changing is raised before
            // the field is written and Changed after it, so the tracker sees the old and the new
            // value.
            set {
                this.ReportPropertyChanging("tipo_entrada_saida");
                // The true argument to SetValidValue allows null. Passing false would make null
                // throw when assigned.
                this._tipo_entrada_saida = StructuralObject.SetValidValue(value, true, "tipo_entrada_saida");
                this.ReportPropertyChanged("tipo_entrada_saida");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cfop_estadual {
            get {
                return this._cfop_estadual;
            }
            set {
                this.ReportPropertyChanging("cfop_estadual");
                this._cfop_estadual = StructuralObject.SetValidValue(value, true, "cfop_estadual");
                this.ReportPropertyChanged("cfop_estadual");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cfop_interestadual {
            get {
                return this._cfop_interestadual;
            }
            set {
                this.ReportPropertyChanging("cfop_interestadual");
                this._cfop_interestadual = StructuralObject.SetValidValue(value, true, "cfop_interestadual");
                this.ReportPropertyChanged("cfop_interestadual");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cfop_internacional {
            get {
                return this._cfop_internacional;
            }
            set {
                this.ReportPropertyChanging("cfop_internacional");
                this._cfop_internacional = StructuralObject.SetValidValue(value, true, "cfop_internacional");
                this.ReportPropertyChanged("cfop_internacional");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_cfop {
            get {
                return this._desc_cfop;
            }
            set {
                this.ReportPropertyChanging("desc_cfop");
                this._desc_cfop = StructuralObject.SetValidValue(value, true, "desc_cfop");
                this.ReportPropertyChanged("desc_cfop");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string info_cfop {
            get {
                return this._info_cfop;
            }
            set {
                this.ReportPropertyChanging("info_cfop");
                this._info_cfop = StructuralObject.SetValidValue(value, true, "info_cfop");
                this.ReportPropertyChanged("info_cfop");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string natu_operacao {
            get {
                return this._natu_operacao;
            }
            set {
                this.ReportPropertyChanging("natu_operacao");
                this._natu_operacao = StructuralObject.SetValidValue(value, true, "natu_operacao");
                this.ReportPropertyChanged("natu_operacao");
            }
        }
    }
    
    /// <summary>
    /// Entity whose key is codi_cnae. It follows the same tracking and serialization rules as
    /// fiscal_cfop.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cnae")]
    public class fiscal_cnae : EntityObject {
        private short _codi_cnae;
        private string _nume_cnae;
        private string _desc_cnae;
        /// <summary>
        /// Only the key is set. nume_cnae and desc_cnae stay null until assigned.
        /// </summary>
        public static fiscal_cnae Createfiscal_cnae(short codi_cnae) {
            fiscal_cnae fiscal_cnae = new fiscal_cnae();
            fiscal_cnae.codi_cnae = codi_cnae;
            return fiscal_cnae;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_cnae {
            get {
                return this._codi_cnae;
            }
            // Guarded like every key setter. Without the equality check, reassigning the current
            // key of an attached entity would throw.
            set {
                if ((this._codi_cnae != value)) {
                    this.ReportPropertyChanging("codi_cnae");
                    this._codi_cnae = StructuralObject.SetValidValue(value, "codi_cnae");
                    this.ReportPropertyChanged("codi_cnae");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cnae {
            get {
                return this._nume_cnae;
            }
            set {
                // Nullable string. Null is accepted, and so is the empty string, which is stored
                // as given.
                this.ReportPropertyChanging("nume_cnae");
                this._nume_cnae = StructuralObject.SetValidValue(value, true, "nume_cnae");
                this.ReportPropertyChanged("nume_cnae");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_cnae {
            get {
                return this._desc_cnae;
            }
            set {
                this.ReportPropertyChanging("desc_cnae");
                this._desc_cnae = StructuralObject.SetValidValue(value, true, "desc_cnae");
                this.ReportPropertyChanged("desc_cnae");
            }
        }
    }
    
    /// <summary>
    /// Entity whose key is codi_contabilista. Apart from the key, every column is nullable, so a
    /// record may hold only its key.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_contabilista")]
    public class fiscal_contabilista : EntityObject {
        private short _codi_contabilista;
        private string _nome_contabilista;
        private string _nume_cnpj;
        private string _nume_cpf;
        private string _nume_registro;
        private string _nume_telefone;
        private string _nume_celular;
        private string _nume_fax;
        private string _ende_logradouro;
        private string _ende_numero;
        private string _ende_complemento;
        private string _ende_cep;
        private string _ende_bairro;
        /// <summary>
        /// codi_municipio and codi_empresa are nullable shorts. A missing reference is stored as
        /// null, not as 0.
        /// </summary>
        private Nullable<short> _codi_municipio;
        private string _mail_contabilista;
        private Nullable<short> _codi_empresa;
        /// <summary>
        /// Only the key is filled in. Name, documents, phones, address and e-mail all remain null.
        /// </summary>
        public static fiscal_contabilista Createfiscal_contabilista(short codi_contabilista) {
            fiscal_contabilista fiscal_contabilista = new fiscal_contabilista();
            fiscal_contabilista.codi_contabilista = codi_contabilista;
            return fiscal_contabilista;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_contabilista {
            get {
                return this._codi_contabilista;
            }
            // Key guard. Setting the same id again does nothing, while a different id on an
            // attached entity goes to the change tracker.
            set {
                if ((this._codi_contabilista != value)) {
                    this.ReportPropertyChanging("codi_contabilista");
                    this._codi_contabilista = StructuralObject.SetValidValue(value, "codi_contabilista");
                    this.ReportPropertyChanged("codi_contabilista");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_contabilista {
            get {
                return this._nome_contabilista;
            }
            set {
                this.ReportPropertyChanging("nome_contabilista");
                this._nome_contabilista = StructuralObject.SetValidValue(value, true, "nome_contabilista");
                this.ReportPropertyChanged("nome_contabilista");
            }
        }
        /// <summary>
        /// nume_cnpj and nume_cpf are plain strings. The setters apply no format or length check,
        /// only the nullability check in SetValidValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cnpj {
            get {
                return this._nume_cnpj;
            }
            set {
                this.ReportPropertyChanging("nume_cnpj");
                this._nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                this.ReportPropertyChanged("nume_cnpj");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cpf {
            get {
                return this._nume_cpf;
            }
            set {
                this.ReportPropertyChanging("nume_cpf");
                this._nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                this.ReportPropertyChanged("nume_cpf");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_registro {
            get {
                return this._nume_registro;
            }
            set {
                this.ReportPropertyChanging("nume_registro");
                this._nume_registro = StructuralObject.SetValidValue(value, true, "nume_registro");
                this.ReportPropertyChanged("nume_registro");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_telefone {
            get {
                return this._nume_telefone;
            }
            set {
                this.ReportPropertyChanging("nume_telefone");
                this._nume_telefone = StructuralObject.SetValidValue(value, true, "nume_telefone");
                this.ReportPropertyChanged("nume_telefone");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_celular {
            get {
                return this._nume_celular;
            }
            set {
                this.ReportPropertyChanging("nume_celular");
                this._nume_celular = StructuralObject.SetValidValue(value, true, "nume_celular");
                this.ReportPropertyChanged("nume_celular");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_fax {
            get {
                return this._nume_fax;
            }
            set {
                this.ReportPropertyChanging("nume_fax");
                this._nume_fax = StructuralObject.SetValidValue(value, true, "nume_fax");
                this.ReportPropertyChanged("nume_fax");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_logradouro {
            get {
                return this._ende_logradouro;
            }
            set {
                this.ReportPropertyChanging("ende_logradouro");
                this._ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                this.ReportPropertyChanged("ende_logradouro");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_numero {
            get {
                return this._ende_numero;
            }
            set {
                this.ReportPropertyChanging("ende_numero");
                this._ende_numero = StructuralObject.SetValidValue(value, true, "ende_numero");
                this.ReportPropertyChanged("ende_numero");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_complemento {
            get {
                return this._ende_complemento;
            }
            set {
                this.ReportPropertyChanging("ende_complemento");
                this._ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                this.ReportPropertyChanged("ende_complemento");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_cep {
            get {
                return this._ende_cep;
            }
            set {
                this.ReportPropertyChanging("ende_cep");
                this._ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                this.ReportPropertyChanged("ende_cep");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ende_bairro {
            get {
                return this._ende_bairro;
            }
            set {
                this.ReportPropertyChanging("ende_bairro");
                this._ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                this.ReportPropertyChanged("ende_bairro");
            }
        }
        /// <summary>
        /// Nullable&lt;short&gt; uses the value-type overload of SetValidValue. Null is stored as
        /// is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_municipio {
            get {
                return this._codi_municipio;
            }
            // Assigning null clears the value, and this is reported as a change like any other
            // value.
            set {
                this.ReportPropertyChanging("codi_municipio");
                this._codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                this.ReportPropertyChanged("codi_municipio");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string mail_contabilista {
            get {
                return this._mail_contabilista;
            }
            set {
                this.ReportPropertyChanging("mail_contabilista");
                this._mail_contabilista = StructuralObject.SetValidValue(value, true, "mail_contabilista");
                this.ReportPropertyChanged("mail_contabilista");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa {
            get {
                return this._codi_empresa;
            }
            set {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
    }
    
    /// <summary>
    /// Entity whose key is codi_cred_depreciacao_amortizacao. Unlike the other entities here, its
    /// key is an int, and several money and rate columns are non-nullable decimals.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_cred_depreciacao_amortizacao")]
    public class fiscal_cred_depreciacao_amortizacao : EntityObject {
        private int _codi_cred_depreciacao_amortizacao;
        private Nullable<short> _codi_empresa;
        private Nullable<System.DateTime> _data_operacao;
        private string _natu_bc_credito;
        private string _orig_credito;
        private string _iden_bem_imobilizado;
        private string _tipo_utilizacao_bem;
        private string _desc_bem_imobilizado;
        /// <summary>
        /// These decimal fields cannot be null. An instance that was never given values holds 0 in
        /// each of them, and that 0 is what gets saved.
        /// </summary>
        private decimal _valo_operacao;
        private decimal _parc_excluir_bc;
        private Nullable<short> _codi_st_pis_cofins;
        private decimal _valo_bc_pis_cofins;
        private decimal _perc_aliq_pis;
        private decimal _valo_pis;
        private decimal _perc_aliq_cofins;
        private decimal _valo_cofins;
        private string _obse_documento;
        /// <summary>
        /// Takes the key and all seven non-nullable decimals, so a new record states each one
        /// explicitly. The factory copies the values as given. It never computes valo_pis or
        /// valo_cofins from a base and a rate, and it does not compare them with each other.
        /// </summary>
        public static fiscal_cred_depreciacao_amortizacao Createfiscal_cred_depreciacao_amortizacao(int codi_cred_depreciacao_amortizacao, decimal valo_operacao, decimal parc_excluir_bc, decimal valo_bc_pis_cofins, decimal perc_aliq_pis, decimal valo_pis, decimal perc_aliq_cofins, decimal valo_cofins) {
            fiscal_cred_depreciacao_amortizacao fiscal_cred_depreciacao_amortizacao = new fiscal_cred_depreciacao_amortizacao();
            // The key is set first. Since it starts at 0, passing 0 leaves it unchanged and raises
            // no notification.
            fiscal_cred_depreciacao_amortizacao.codi_cred_depreciacao_amortizacao = codi_cred_depreciacao_amortizacao;
            fiscal_cred_depreciacao_amortizacao.valo_operacao = valo_operacao;
            fiscal_cred_depreciacao_amortizacao.parc_excluir_bc = parc_excluir_bc;
            fiscal_cred_depreciacao_amortizacao.valo_bc_pis_cofins = valo_bc_pis_cofins;
            fiscal_cred_depreciacao_amortizacao.perc_aliq_pis = perc_aliq_pis;
            fiscal_cred_depreciacao_amortizacao.valo_pis = valo_pis;
            fiscal_cred_depreciacao_amortizacao.perc_aliq_cofins = perc_aliq_cofins;
            fiscal_cred_depreciacao_amortizacao.valo_cofins = valo_cofins;
            return fiscal_cred_depreciacao_amortizacao;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_cred_depreciacao_amortizacao {
            get {
                return this._codi_cred_depreciacao_amortizacao;
            }
            set {
                // Same key guard as the other entities. Reassigning an equal key is a no-op, which
                // avoids the exception for a changed key on an attached entity.
                if ((this._codi_cred_depreciacao_amortizacao != value)) {
                    this.ReportPropertyChanging("codi_cred_depreciacao_amortizacao");
                    this._codi_cred_depreciacao_amortizacao = StructuralObject.SetValidValue(value, "codi_cred_depreciacao_amortizacao");
                    this.ReportPropertyChanged("codi_cred_depreciacao_amortizacao");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa {
            get {
                return this._codi_empresa;
            }
            set {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Nullable date. Null means no operation date was recorded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_operacao {
            get {
                return this._data_operacao;
            }
            set {
                this.ReportPropertyChanging("data_operacao");
                // The value-type SetValidValue stores the DateTime unchanged. Its Kind and time
                // part are kept as passed in.
                this._data_operacao = StructuralObject.SetValidValue(value, "data_operacao");
                this.ReportPropertyChanged("data_operacao");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string natu_bc_credito {
            get {
                return this._natu_bc_credito;
            }
            set {
                this.ReportPropertyChanging("natu_bc_credito");
                this._natu_bc_credito = StructuralObject.SetValidValue(value, true, "natu_bc_credito");
                this.ReportPropertyChanged("natu_bc_credito");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string orig_credito {
            get {
                return this._orig_credito;
            }
            set {
                this.ReportPropertyChanging("orig_credito");
                this._orig_credito = StructuralObject.SetValidValue(value, true, "orig_credito");
                this.ReportPropertyChanged("orig_credito");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string iden_bem_imobilizado {
            get {
                return this._iden_bem_imobilizado;
            }
            set {
                this.ReportPropertyChanging("iden_bem_imobilizado");
                this._iden_bem_imobilizado = StructuralObject.SetValidValue(value, true, "iden_bem_imobilizado");
                this.ReportPropertyChanged("iden_bem_imobilizado");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_utilizacao_bem {
            get {
                return this._tipo_utilizacao_bem;
            }
            set {
                this.ReportPropertyChanging("tipo_utilizacao_bem");
                this._tipo_utilizacao_bem = StructuralObject.SetValidValue(value, true, "tipo_utilizacao_bem");
                this.ReportPropertyChanged("tipo_utilizacao_bem");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_bem_imobilizado {
            get {
                return this._desc_bem_imobilizado;
            }
            set {
                this.ReportPropertyChanging("desc_bem_imobilizado");
                this._desc_bem_imobilizado = StructuralObject.SetValidValue(value, true, "desc_bem_imobilizado");
                this.ReportPropertyChanged("desc_bem_imobilizado");
            }
        }
        /// <summary>
        /// Non-nullable in the model. Decimal being a value type already rules out null, so the
        /// mapping and the CLR type agree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_operacao {
            get {
                return this._valo_operacao;
            }
            set {
                this.ReportPropertyChanging("valo_operacao");
                this._valo_operacao = StructuralObject.SetValidValue(value, "valo_operacao");
                this.ReportPropertyChanged("valo_operacao");
            }
        }
        /// <summary>
        /// Like every decimal setter here, this one accepts negative values and zero. No range is
        /// enforced in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal parc_excluir_bc {
            get {
                return this._parc_excluir_bc;
            }
            set {
                this.ReportPropertyChanging("parc_excluir_bc");
                this._parc_excluir_bc = StructuralObject.SetValidValue(value, "parc_excluir_bc");
                this.ReportPropertyChanged("parc_excluir_bc");
            }
        }
        /// <summary>
        /// Nullable short code. Null and 0 are different stored values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_st_pis_cofins {
            get {
                return this._codi_st_pis_cofins;
            }
            set {
                this.ReportPropertyChanging("codi_st_pis_cofins");
                this._codi_st_pis_cofins = StructuralObject.SetValidValue(value, "codi_st_pis_cofins");
                this.ReportPropertyChanged("codi_st_pis_cofins");
            }
        }
        /// <summary>
        /// valo_bc_pis_cofins is set on its own. Changing valo_operacao or parc_excluir_bc does not
        /// update it, so callers must keep related values consistent themselves.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_bc_pis_cofins {
            get {
                return this._valo_bc_pis_cofins;
            }
            set {
                this.ReportPropertyChanging("valo_bc_pis_cofins");
                this._valo_bc_pis_cofins = StructuralObject.SetValidValue(value, "valo_bc_pis_cofins");
                this.ReportPropertyChanged("valo_bc_pis_cofins");
            }
        }
        /// <summary>
        /// Rate columns hold whatever decimal is given. Whether a value is a fraction or a
        /// percentage depends on the caller, and nothing here scales it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_aliq_pis {
            get {
                return this._perc_aliq_pis;
            }
            set {
                this.ReportPropertyChanging("perc_aliq_pis");
                this._perc_aliq_pis = StructuralObject.SetValidValue(value, "perc_aliq_pis");
                this.ReportPropertyChanged("perc_aliq_pis");
            }
        }
        /// <summary>
        /// valo_pis is stored as supplied and is not recomputed when perc_aliq_pis or
        /// valo_bc_pis_cofins changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_pis {
            get {
                return this._valo_pis;
            }
            set {
                this.ReportPropertyChanging("valo_pis");
                this._valo_pis = StructuralObject.SetValidValue(value, "valo_pis");
                this.ReportPropertyChanged("valo_pis");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_aliq_cofins {
            get {
                return this._perc_aliq_cofins;
            }
            set {
                this.ReportPropertyChanging("perc_aliq_cofins");
                this._perc_aliq_cofins = StructuralObject.SetValidValue(value, "perc_aliq_cofins");
                this.ReportPropertyChanged("perc_aliq_cofins");
            }
        }
        /// <summary>
        /// The same holds for valo_cofins. It is independent of perc_aliq_cofins and the base in
        /// this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_cofins {
            get {
                return this._valo_cofins;
            }
            set {
                this.ReportPropertyChanging("valo_cofins");
                this._valo_cofins = StructuralObject.SetValidValue(value, "valo_cofins");
                this.ReportPropertyChanged("valo_cofins");
            }
        }
        /// <summary>
        /// Free-text note. It is nullable and has no length check here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_documento {
            get {
                return this._obse_documento;
            }
            set {
                this.ReportPropertyChanging("obse_documento");
                this._obse_documento = StructuralObject.SetValidValue(value, true, "obse_documento");
                this.ReportPropertyChanged("obse_documento");
            }
        }
    }
}
