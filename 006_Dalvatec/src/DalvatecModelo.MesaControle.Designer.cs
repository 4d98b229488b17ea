namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// There are no comments for gourmet_mesa_controle in the schema.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="gourmet_mesa_controle")]
    [DataContractAttribute(IsReference=true)]
    public class gourmet_mesa_controle : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new gourmet_mesa_controle object.
        /// </summary>
        /// <param name="codi_mesa_controle">Initial value of the codi_mesa_controle property.</param>
        /// <param name="tipo_atend_balcao_delivery">Initial value of the tipo_atend_balcao_delivery property.</param>
        public static gourmet_mesa_controle Creategourmet_mesa_controle(global::System.Int32 codi_mesa_controle, global::System.String tipo_atend_balcao_delivery)
        {
            gourmet_mesa_controle gourmet_mesa_controle = new gourmet_mesa_controle();
            // The key is set through the property so the change is reported; since the field
            // starts at zero, passing zero skips the report and leaves the key at zero.
            gourmet_mesa_controle.codi_mesa_controle = codi_mesa_controle;
            // The factory takes this value because it is the only non-key property declared
            // non-nullable; an object built with the default constructor leaves it null until set,
            // and saving it that way fails.
            gourmet_mesa_controle.tipo_atend_balcao_delivery = tipo_atend_balcao_delivery;
            return gourmet_mesa_controle;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property codi_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mesa_controle
        {
            get
            {
                return _codi_mesa_controle;
            }
            set
            {
                // Only the key setter skips the change report when the value is unchanged, so
                // re-assigning the same key on a tracked object is a no-op instead of an attempt
                // to modify an entity key, which the context rejects once the object is attached.
                if (_codi_mesa_controle != value)
                {
                    this.ReportPropertyChanging("codi_mesa_controle");
                    // The changing report must come before the field write and the changed report
                    // after it; this order lets the context record the original value before it is
                    // replaced.
                    _codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                    this.ReportPropertyChanged("codi_mesa_controle");
                }
            }
        }
        private global::System.Int32 _codi_mesa_controle;
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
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
                // Non-key setters always report a change, even when the new value equals the old
                // one, so assigning the same value still raises the changing and changed events
                // and can mark the property as modified.
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        /// <summary>
        /// There are no comments for Property nume_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_mesa_controle
        {
            get
            {
                return _nume_mesa_controle;
            }
            set
            {
                this.ReportPropertyChanging("nume_mesa_controle");
                _nume_mesa_controle = StructuralObject.SetValidValue(value, "nume_mesa_controle");
                this.ReportPropertyChanged("nume_mesa_controle");
            }
        }
        private Nullable<global::System.Int16> _nume_mesa_controle;
        /// <summary>
        /// There are no comments for Property iden_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String iden_mesa_controle
        {
            get
            {
                return _iden_mesa_controle;
            }
            set
            {
                this.ReportPropertyChanging("iden_mesa_controle");
                // Passing true lets SetValidValue accept null, matching IsNullable=true on this
                // column, so a table without an identifier stores null rather than an empty
                // string.
                _iden_mesa_controle = StructuralObject.SetValidValue(value, true, "iden_mesa_controle");
                this.ReportPropertyChanged("iden_mesa_controle");
            }
        }
        private global::System.String _iden_mesa_controle;
        /// <summary>
        /// There are no comments for Property stat_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_mesa_controle
        {
            get
            {
                return _stat_mesa_controle;
            }
            set
            {
                this.ReportPropertyChanging("stat_mesa_controle");
                _stat_mesa_controle = StructuralObject.SetValidValue(value, true, "stat_mesa_controle");
                this.ReportPropertyChanged("stat_mesa_controle");
            }
        }
        private global::System.String _stat_mesa_controle;
        /// <summary>
        /// There are no comments for Property data_abertura in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abertura
        {
            get
            {
                return _data_abertura;
            }
            set
            {
                this.ReportPropertyChanging("data_abertura");
                // The date and the time of opening are separate columns, a DateTime and a
                // TimeSpan, and nothing here keeps the time portion of the date consistent with
                // the TimeSpan.
                _data_abertura = StructuralObject.SetValidValue(value, "data_abertura");
                this.ReportPropertyChanged("data_abertura");
            }
        }
        private Nullable<global::System.DateTime> _data_abertura;
        /// <summary>
        /// There are no comments for Property hora_abertura in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_abertura
        {
            get
            {
                return _hora_abertura;
            }
            set
            {
                this.ReportPropertyChanging("hora_abertura");
                _hora_abertura = StructuralObject.SetValidValue(value, "hora_abertura");
                this.ReportPropertyChanged("hora_abertura");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_abertura;
        /// <summary>
        /// There are no comments for Property codi_funcionario_vendedor in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                this.ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                this.ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        /// <summary>
        /// There are no comments for Property codi_usuario_responsavel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                this.ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                this.ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        /// <summary>
        /// There are no comments for Property qtde_itens in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_itens
        {
            get
            {
                return _qtde_itens;
            }
            set
            {
                this.ReportPropertyChanging("qtde_itens");
                // Decimal rather than an integer count, so fractional quantities such as weighed
                // items can add up to a non-integer total.
                _qtde_itens = StructuralObject.SetValidValue(value, "qtde_itens");
                this.ReportPropertyChanged("qtde_itens");
            }
        }
        private Nullable<global::System.Decimal> _qtde_itens;
        /// <summary>
        /// There are no comments for Property qtde_pessoas_mesa in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> qtde_pessoas_mesa
        {
            get
            {
                return _qtde_pessoas_mesa;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pessoas_mesa");
                // This is a signed byte, so the head count runs from -128 to 127; a value outside
                // that range fails in the caller's cast, not in this setter.
                _qtde_pessoas_mesa = StructuralObject.SetValidValue(value, "qtde_pessoas_mesa");
                this.ReportPropertyChanged("qtde_pessoas_mesa");
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas_mesa;
        /// <summary>
        /// There are no comments for Property nome_consumidor in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                this.ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
            }
        }
        private global::System.String _nome_consumidor;
        /// <summary>
        /// There are no comments for Property codi_relacionamento_cliente in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        /// <summary>
        /// There are no comments for Property codi_forma_pagamento in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        /// <summary>
        /// There are no comments for Property nume_cpf_cnpj in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            set
            {
                this.ReportPropertyChanging("nume_cpf_cnpj");
                // Stored as free text with no format or check digit validation in this setter.
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                this.ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private global::System.String _nume_cpf_cnpj;
        /// <summary>
        /// There are no comments for Property qtde_pessoas_couvert in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> qtde_pessoas_couvert
        {
            get
            {
                return _qtde_pessoas_couvert;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pessoas_couvert");
                // The cover count is a separate signed byte from the table's head count, so it can
                // differ from it, for instance when some guests are not charged the cover. The
                // total is not derived here: with 3 covers at 10.00 a caller would store 30.00 in
                // valo_couvert_total.
                _qtde_pessoas_couvert = StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                this.ReportPropertyChanged("qtde_pessoas_couvert");
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas_couvert;
        /// <summary>
        /// There are no comments for Property valo_couvert_unitario in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_couvert_unitario
        {
            get
            {
                return _valo_couvert_unitario;
            }
            set
            {
                this.ReportPropertyChanging("valo_couvert_unitario");
                _valo_couvert_unitario = StructuralObject.SetValidValue(value, "valo_couvert_unitario");
                this.ReportPropertyChanged("valo_couvert_unitario");
            }
        }
        private Nullable<global::System.Decimal> _valo_couvert_unitario;
        /// <summary>
        /// There are no comments for Property valo_couvert_total in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_couvert_total
        {
            get
            {
                return _valo_couvert_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_couvert_total");
                // Stored as given and never recomputed from the count and unit value here, so
                // changing either of those leaves this total stale until a caller updates it.
                _valo_couvert_total = StructuralObject.SetValidValue(value, "valo_couvert_total");
                this.ReportPropertyChanged("valo_couvert_total");
            }
        }
        private Nullable<global::System.Decimal> _valo_couvert_total;
        /// <summary>
        /// There are no comments for Property taxa_servico_percentual in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> taxa_servico_percentual
        {
            get
            {
                return _taxa_servico_percentual;
            }
            set
            {
                this.ReportPropertyChanging("taxa_servico_percentual");
                // Only the rate is stored here; the fee amount lives in valo_taxa_servico and is
                // not derived from it in this class. For example, a 10 rate on a 150.00 subtotal
                // would give 15.00 if the caller treats the rate as a percentage.
                _taxa_servico_percentual = StructuralObject.SetValidValue(value, "taxa_servico_percentual");
                this.ReportPropertyChanged("taxa_servico_percentual");
            }
        }
        private Nullable<global::System.Decimal> _taxa_servico_percentual;
        /// <summary>
        /// There are no comments for Property valo_taxa_servico in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_taxa_servico
        {
            get
            {
                return _valo_taxa_servico;
            }
            set
            {
                this.ReportPropertyChanging("valo_taxa_servico");
                _valo_taxa_servico = StructuralObject.SetValidValue(value, "valo_taxa_servico");
                this.ReportPropertyChanged("valo_taxa_servico");
            }
        }
        private Nullable<global::System.Decimal> _valo_taxa_servico;
        /// <summary>
        /// There are no comments for Property valo_parcial in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_parcial
        {
            get
            {
                return _valo_parcial;
            }
            set
            {
                this.ReportPropertyChanging("valo_parcial");
                _valo_parcial = StructuralObject.SetValidValue(value, "valo_parcial");
                this.ReportPropertyChanged("valo_parcial");
            }
        }
        private Nullable<global::System.Decimal> _valo_parcial;
        /// <summary>
        /// There are no comments for Property obse_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_mesa_controle
        {
            get
            {
                return _obse_mesa_controle;
            }
            set
            {
                this.ReportPropertyChanging("obse_mesa_controle");
                _obse_mesa_controle = StructuralObject.SetValidValue(value, true, "obse_mesa_controle");
                this.ReportPropertyChanged("obse_mesa_controle");
            }
        }
        private global::System.String _obse_mesa_controle;
        /// <summary>
        /// There are no comments for Property perc_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                // The discount appears both as a rate and as an amount, and neither is kept in
                // step with the other here; a caller that changes one must update the other.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        /// <summary>
        /// There are no comments for Property valo_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        /// <summary>
        /// There are no comments for Property valo_bruto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                this.ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                this.ReportPropertyChanged("valo_bruto");
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
        /// <summary>
        /// There are no comments for Property valo_liquido in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                this.ReportPropertyChanging("valo_liquido");
                // The gross, discount and net values are independent columns, and this class never
                // checks that net equals gross minus the discount.
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        /// <summary>
        /// There are no comments for Property codi_venda in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                this.ReportPropertyChanging("codi_venda");
                // Null until a sale record is linked; nothing here enforces that the key exists.
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                this.ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        /// <summary>
        /// There are no comments for Property codi_caixa_diario_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        /// <summary>
        /// There are no comments for Property tipo_atend_balcao_delivery in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String tipo_atend_balcao_delivery
        {
            get
            {
                return _tipo_atend_balcao_delivery;
            }
            set
            {
                this.ReportPropertyChanging("tipo_atend_balcao_delivery");
                // Passing false makes SetValidValue reject null, matching IsNullable=false in the
                // attribute; assigning null here throws a ConstraintException instead of storing
                // it.
                _tipo_atend_balcao_delivery = StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                this.ReportPropertyChanged("tipo_atend_balcao_delivery");
            }
        }
        private global::System.String _tipo_atend_balcao_delivery;
        #endregion
        
    }
    /// <summary>
    /// There are no comments for gourmet_mesa_controle_item in the schema.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="gourmet_mesa_controle_item")]
    [DataContractAttribute(IsReference=true)]
    public class gourmet_mesa_controle_item : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new gourmet_mesa_controle_item object.
        /// </summary>
        /// <param name="codi_mesa_controle_item">Initial value of the codi_mesa_controle_item property.</param>
        public static gourmet_mesa_controle_item Creategourmet_mesa_controle_item(global::System.Int32 codi_mesa_controle_item)
        {
            gourmet_mesa_controle_item gourmet_mesa_controle_item = new gourmet_mesa_controle_item();
            // The item's factory sets only the key; every other column, including the link to its
            // table, is nullable and starts as null.
            gourmet_mesa_controle_item.codi_mesa_controle_item = codi_mesa_controle_item;
            return gourmet_mesa_controle_item;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// There are no comments for Property codi_mesa_controle_item in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_mesa_controle_item
        {
            get
            {
                return _codi_mesa_controle_item;
            }
            set
            {
                // Same rule as the table key: re-assigning an equal key reports nothing, while a
                // different key on an attached object is refused by the context.
                if (_codi_mesa_controle_item != value)
                {
                    this.ReportPropertyChanging("codi_mesa_controle_item");
                    _codi_mesa_controle_item = StructuralObject.SetValidValue(value, "codi_mesa_controle_item");
                    this.ReportPropertyChanged("codi_mesa_controle_item");
                }
            }
        }
        private global::System.Int32 _codi_mesa_controle_item;
        /// <summary>
        /// There are no comments for Property codi_mesa_controle in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mesa_controle
        {
            get
            {
                return _codi_mesa_controle;
            }
            set
            {
                this.ReportPropertyChanging("codi_mesa_controle");
                // This holds the key of the owning table record as a plain nullable value; nothing
                // in this class checks that a record with that key exists, and an item with null
                // here belongs to no table.
                _codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                this.ReportPropertyChanged("codi_mesa_controle");
            }
        }
        private Nullable<global::System.Int32> _codi_mesa_controle;
        /// <summary>
        /// There are no comments for Property codi_produto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                this.ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        /// <summary>
        /// There are no comments for Property codi_unidade_medida in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                this.ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                this.ReportPropertyChanged("codi_unidade_medida");
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        /// <summary>
        /// There are no comments for Property codi_funcionario in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                this.ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                this.ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        /// <summary>
        /// There are no comments for Property qtde_produto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                this.ReportPropertyChanging("qtde_produto");
                // Decimal quantity allows fractions; for example, 0.5 at a unit price of 40.00
                // gives 20.00 if the caller fills valo_total from these two values, since this
                // class does not compute it.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                this.ReportPropertyChanged("qtde_produto");
            }
        }
        private Nullable<global::System.Decimal> _qtde_produto;
        /// <summary>
        /// There are no comments for Property prec_unitario in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                this.ReportPropertyChanging("prec_unitario");
                _prec_unitario = StructuralObject.SetValidValue(value, "prec_unitario");
                this.ReportPropertyChanged("prec_unitario");
            }
        }
        private Nullable<global::System.Decimal> _prec_unitario;
        /// <summary>
        /// There are no comments for Property valo_total in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                this.ReportPropertyChanging("valo_total");
                // Stored as given, with no link here to the quantity, price or discount; updating
                // those does not refresh this value.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<global::System.Decimal> _valo_total;
        /// <summary>
        /// There are no comments for Property data_item in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_item
        {
            get
            {
                return _data_item;
            }
            set
            {
                this.ReportPropertyChanging("data_item");
                _data_item = StructuralObject.SetValidValue(value, "data_item");
                this.ReportPropertyChanged("data_item");
            }
        }
        private Nullable<global::System.DateTime> _data_item;
        /// <summary>
        /// There are no comments for Property hora_item in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_item
        {
            get
            {
                return _hora_item;
            }
            set
            {
                this.ReportPropertyChanging("hora_item");
                // Like the table record, the item keeps its time apart from its date; combine the
                // two values to order items by time.
                _hora_item = StructuralObject.SetValidValue(value, "hora_item");
                this.ReportPropertyChanged("hora_item");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_item;
        /// <summary>
        /// There are no comments for Property valo_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        /// <summary>
        /// There are no comments for Property perc_desconto in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        /// <summary>
        /// There are no comments for Property cust_unitario in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                this.ReportPropertyChanging("cust_unitario");
                // Unit and total cost are stored apart from the price, and the total is not
                // derived here; a caller would set 2 × 12.50 = 25.00.
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                this.ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;
        /// <summary>
        /// There are no comments for Property cust_total in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                this.ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                this.ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<global::System.Decimal> _cust_total;
        /// <summary>
        /// There are no comments for Property stat_pedido_impresso in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_pedido_impresso
        {
            get
            {
                return _stat_pedido_impresso;
            }
            set
            {
                this.ReportPropertyChanging("stat_pedido_impresso");
                // Nullable, so a third state exists besides printed and not printed; code that
                // treats null as false should say so.
                _stat_pedido_impresso = StructuralObject.SetValidValue(value, "stat_pedido_impresso");
                this.ReportPropertyChanged("stat_pedido_impresso");
            }
        }
        private Nullable<global::System.Boolean> _stat_pedido_impresso;
        /// <summary>
        /// There are no comments for Property info_adicionais in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais
        {
            get
            {
                return _info_adicionais;
            }
            set
            {
                this.ReportPropertyChanging("info_adicionais");
                _info_adicionais = StructuralObject.SetValidValue(value, true, "info_adicionais");
                this.ReportPropertyChanged("info_adicionais");
            }
        }
        private global::System.String _info_adicionais;
        #endregion
        
    }
}
