/*
 * Maps one row of gourmet_mesa_controle in the GourmetModelo model to an Entity Framework
 * EntityObject. It holds an Int32 key, a required string tipo_atend_balcao_delivery, and a long
 * run of nullable text, date, time, count, money and code members. Every scalar setter follows the
 * same order: partial Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue,
 * ReportPropertyChanged, partial Changed hook. That lets the context's change tracker and any
 * PropertyChanged listeners see each write. No member computes a value from another; every total,
 * rate and code is stored exactly as assigned. The navigation members hold no fields. They fetch
 * two collections and four single references from the RelationshipManager by association and role
 * name.
 */
namespace Gourmet
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadoc available for this Type
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="gourmet_mesa_controle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class gourmet_mesa_controle : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new gourmet_mesa_controle object.
        /// </summary>
        /// <param name="codi_mesa_controle">Initial value of the codi_mesa_controle property.</param>
        /// <param name="tipo_atend_balcao_delivery">Initial value of the tipo_atend_balcao_delivery property.</param>
        public static gourmet_mesa_controle Creategourmet_mesa_controle(global::System.Int32 codi_mesa_controle, global::System.String tipo_atend_balcao_delivery)
        {
            // Sets the two members the model marks non-nullable. Passing null for
            // tipo_atend_balcao_delivery makes its setter throw a ConstraintException, so this
            // factory never returns an entity with that member null.
            gourmet_mesa_controle gourmet_mesa_controle = new gourmet_mesa_controle();
            gourmet_mesa_controle.codi_mesa_controle = codi_mesa_controle;
            gourmet_mesa_controle.tipo_atend_balcao_delivery = tipo_atend_balcao_delivery;
            return gourmet_mesa_controle;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc available for this property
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
                // Only a real change to the key goes through the notifications. A same-value write
                // is skipped, which matters because the context does not allow the key property of
                // a tracked entity to change.
                if (_codi_mesa_controle != value)
                {
                    Oncodi_mesa_controleChanging(value);
                    ReportPropertyChanging("codi_mesa_controle");
                    // SetValidValue returns value types unchanged. An Int32 key ranges up to
                    // 2147483647.
                    _codi_mesa_controle = StructuralObject.SetValidValue(value, "codi_mesa_controle");
                    ReportPropertyChanged("codi_mesa_controle");
                    Oncodi_mesa_controleChanged();
                }
            }
        }
        /// <summary>
        /// The getter reads this backing field directly. Writing the field instead of the property
        /// would skip both change notices, so the tracker would not see the change.
        /// </summary>
        private global::System.Int32 _codi_mesa_controle;
        /// <summary>
        /// These are optional partial hooks. The Changing hook receives the incoming value before
        /// the field changes, and the Changed hook runs after the field changes. If no part of the
        /// class supplies a body, the calls do nothing.
        /// </summary>
        partial void Oncodi_mesa_controleChanging(global::System.Int32 value);
        partial void Oncodi_mesa_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                // Non-key setters have no equality check and always run the full sequence.
                // Assigning the same text twice reports two changes to the tracker.
                Oniden_mesa_controleChanging(value);
                ReportPropertyChanging("iden_mesa_controle");
                // The true argument permits null. A non-null string is returned unchanged and
                // stored as given, with no trimming or length check.
                _iden_mesa_controle = StructuralObject.SetValidValue(value, true, "iden_mesa_controle");
                ReportPropertyChanged("iden_mesa_controle");
                Oniden_mesa_controleChanged();
            }
        }
        private global::System.String _iden_mesa_controle;
        partial void Oniden_mesa_controleChanging(global::System.String value);
        partial void Oniden_mesa_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onstat_mesa_controleChanging(value);
                ReportPropertyChanging("stat_mesa_controle");
                // stat_mesa_controle is stored as free text. Nothing in this class limits which
                // values it may hold.
                _stat_mesa_controle = StructuralObject.SetValidValue(value, true, "stat_mesa_controle");
                ReportPropertyChanged("stat_mesa_controle");
                Onstat_mesa_controleChanged();
            }
        }
        private global::System.String _stat_mesa_controle;
        partial void Onstat_mesa_controleChanging(global::System.String value);
        partial void Onstat_mesa_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Ondata_aberturaChanging(value);
                ReportPropertyChanging("data_abertura");
                // data_abertura and hora_abertura are separate nullable members, a DateTime and a
                // TimeSpan. Nothing in this class combines them into one moment, and either can be
                // null while the other is set.
                _data_abertura = StructuralObject.SetValidValue(value, "data_abertura");
                ReportPropertyChanged("data_abertura");
                Ondata_aberturaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_abertura;
        partial void Ondata_aberturaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_aberturaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onhora_aberturaChanging(value);
                ReportPropertyChanging("hora_abertura");
                // A TimeSpan can exceed one day or be negative. This setter applies no range
                // check.
                _hora_abertura = StructuralObject.SetValidValue(value, "hora_abertura");
                ReportPropertyChanged("hora_abertura");
                Onhora_aberturaChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_abertura;
        partial void Onhora_aberturaChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_aberturaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onqtde_itensChanging(value);
                ReportPropertyChanging("qtde_itens");
                // qtde_itens is a nullable decimal, so fractional values are accepted and null
                // stays distinct from zero. The class does not derive it from the
                // gourmet_mesa_controle_item collection.
                _qtde_itens = StructuralObject.SetValidValue(value, "qtde_itens");
                ReportPropertyChanged("qtde_itens");
                Onqtde_itensChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_itens;
        partial void Onqtde_itensChanging(Nullable<global::System.Decimal> value);
        partial void Onqtde_itensChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_parcialChanging(value);
                ReportPropertyChanging("valo_parcial");
                // Stored exactly as assigned. No member of this class recalculates valo_parcial
                // when the item collection changes.
                _valo_parcial = StructuralObject.SetValidValue(value, "valo_parcial");
                ReportPropertyChanged("valo_parcial");
                Onvalo_parcialChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_parcial;
        partial void Onvalo_parcialChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_parcialChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onqtde_pessoas_mesaChanging(value);
                ReportPropertyChanging("qtde_pessoas_mesa");
                // SByte holds only -128 to 127. An int such as 200 needs an explicit cast, and in
                // an unchecked context that cast wraps: 200 - 256 = -56.
                _qtde_pessoas_mesa = StructuralObject.SetValidValue(value, "qtde_pessoas_mesa");
                ReportPropertyChanged("qtde_pessoas_mesa");
                Onqtde_pessoas_mesaChanged();
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas_mesa;
        partial void Onqtde_pessoas_mesaChanging(Nullable<global::System.SByte> value);
        partial void Onqtde_pessoas_mesaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onqtde_pessoas_couvertChanging(value);
                ReportPropertyChanging("qtde_pessoas_couvert");
                // Uses the same SByte range as qtde_pessoas_mesa. The two counts are independent,
                // and setting one leaves the other unchanged.
                _qtde_pessoas_couvert = StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                ReportPropertyChanged("qtde_pessoas_couvert");
                Onqtde_pessoas_couvertChanged();
            }
        }
        private Nullable<global::System.SByte> _qtde_pessoas_couvert;
        partial void Onqtde_pessoas_couvertChanging(Nullable<global::System.SByte> value);
        partial void Onqtde_pessoas_couvertChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_couvert_unitarioChanging(value);
                ReportPropertyChanging("valo_couvert_unitario");
                // The setter only stores the value. Nothing here multiplies valo_couvert_unitario
                // by qtde_pessoas_couvert, so a total such as 3 × 10.00 = 30.00 exists only if a
                // caller assigns it to valo_couvert_total.
                _valo_couvert_unitario = StructuralObject.SetValidValue(value, "valo_couvert_unitario");
                ReportPropertyChanged("valo_couvert_unitario");
                Onvalo_couvert_unitarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_couvert_unitario;
        partial void Onvalo_couvert_unitarioChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_couvert_unitarioChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_couvert_totalChanging(value);
                ReportPropertyChanging("valo_couvert_total");
                // valo_couvert_total is held independently of the unit value and the count.
                // Changing either of those leaves this member at its last assigned value.
                _valo_couvert_total = StructuralObject.SetValidValue(value, "valo_couvert_total");
                ReportPropertyChanged("valo_couvert_total");
                Onvalo_couvert_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_couvert_total;
        partial void Onvalo_couvert_totalChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_couvert_totalChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Ontaxa_servico_percentualChanging(value);
                ReportPropertyChanging("taxa_servico_percentual");
                // A decimal with no range check. This class does not relate it to
                // valo_taxa_servico, which is stored separately.
                _taxa_servico_percentual = StructuralObject.SetValidValue(value, "taxa_servico_percentual");
                ReportPropertyChanged("taxa_servico_percentual");
                Ontaxa_servico_percentualChanged();
            }
        }
        private Nullable<global::System.Decimal> _taxa_servico_percentual;
        partial void Ontaxa_servico_percentualChanging(Nullable<global::System.Decimal> value);
        partial void Ontaxa_servico_percentualChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onobse_mesa_controleChanging(value);
                ReportPropertyChanging("obse_mesa_controle");
                // Optional free text. This setter checks only whether null is allowed, not length
                // or content.
                _obse_mesa_controle = StructuralObject.SetValidValue(value, true, "obse_mesa_controle");
                ReportPropertyChanged("obse_mesa_controle");
                Onobse_mesa_controleChanged();
            }
        }
        private global::System.String _obse_mesa_controle;
        partial void Onobse_mesa_controleChanging(global::System.String value);
        partial void Onobse_mesa_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onnome_consumidorChanging(value);
                ReportPropertyChanging("nome_consumidor");
                // Like the other optional strings, null and the empty string are both accepted and
                // stored as different values.
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                Onnome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnome_consumidorChanging(global::System.String value);
        partial void Onnome_consumidorChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_relacionamento_clienteChanging(value);
                ReportPropertyChanging("codi_relacionamento_cliente");
                // This Int16 code sits beside the geral_relacionamento navigation property. No
                // code in this class copies one into the other.
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
                Oncodi_relacionamento_clienteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void Oncodi_relacionamento_clienteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_clienteChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                // This code and the cash_forma_pagamento reference are separate members. Assigning
                // one does not update the other anywhere in this class.
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onnume_cpf_cnpjChanging(value);
                ReportPropertyChanging("nume_cpf_cnpj");
                // As a string, this keeps leading zeros and any punctuation exactly as given. The
                // setter validates no format, length or check digits.
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
                Onnume_cpf_cnpjChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj;
        partial void Onnume_cpf_cnpjChanging(global::System.String value);
        partial void Onnume_cpf_cnpjChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                // perc_desconto and valo_desconto are independent stored values. Setting a
                // percentage does not compute the amount, and setting the amount does not compute
                // the percentage.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_descontoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                // Null and 0 are different states here. The setter converts neither into the
                // other.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_descontoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_brutoChanging(value);
                ReportPropertyChanging("valo_bruto");
                // valo_bruto, valo_desconto, valo_taxa_servico and valo_liquido are each assigned
                // separately. For example, setting valo_bruto to 100 leaves valo_liquido at its
                // previous value.
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalo_brutoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_brutoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                // Stored as assigned. No member here subtracts a discount from or adds a service
                // charge to valo_bruto to produce this value.
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onvalo_taxa_servicoChanging(value);
                ReportPropertyChanging("valo_taxa_servico");
                // Held separately from taxa_servico_percentual. Changing the percentage does not
                // update this amount.
                _valo_taxa_servico = StructuralObject.SetValidValue(value, "valo_taxa_servico");
                ReportPropertyChanged("valo_taxa_servico");
                Onvalo_taxa_servicoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_taxa_servico;
        partial void Onvalo_taxa_servicoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_taxa_servicoChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                // A nullable Int32 that stays null until assigned. This class has no navigation
                // property tied to it.
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_funcionario_vendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                // An Int16 code beside the geral_funcionario reference. This class does not keep
                // the two in step, so each must be set on its own.
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                Oncodi_funcionario_vendedorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void Oncodi_funcionario_vendedorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionario_vendedorChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                // A nullable Int16 ranging from -32768 to 32767. No navigation property in this
                // class is tied to it.
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Onnume_mesa_controleChanging(value);
                ReportPropertyChanging("nume_mesa_controle");
                // This row is described by three members: the Int32 key, the iden_mesa_controle
                // text and this Int16 number. Only codi_mesa_controle is the entity key, so this
                // class does not prevent nume_mesa_controle or iden_mesa_controle from repeating
                // across rows.
                _nume_mesa_controle = StructuralObject.SetValidValue(value, "nume_mesa_controle");
                ReportPropertyChanged("nume_mesa_controle");
                Onnume_mesa_controleChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_mesa_controle;
        partial void Onnume_mesa_controleChanging(Nullable<global::System.Int16> value);
        partial void Onnume_mesa_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // A nullable Int16 code with no related navigation member in this class.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                Oncodi_caixa_diario_controleChanging(value);
                ReportPropertyChanging("codi_caixa_diario_controle");
                // This Int32 code lives beside the cash_caixa_diario_controle reference. This
                // class does not copy between them.
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
                Oncodi_caixa_diario_controleChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
        
        /// <summary>
        /// No Metadoc available for this property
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
                // The Changing hook and ReportPropertyChanging run before the check below. If the
                // check throws on null, no Changed notice follows, and the field keeps its old
                // value.
                Ontipo_atend_balcao_deliveryChanging(value);
                ReportPropertyChanging("tipo_atend_balcao_delivery");
                // The false argument makes SetValidValue throw a ConstraintException on null, so
                // this is the only string here that cannot be cleared to null.
                _tipo_atend_balcao_delivery = StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                ReportPropertyChanged("tipo_atend_balcao_delivery");
                Ontipo_atend_balcao_deliveryChanged();
            }
        }
        /// <summary>
        /// An instance built with new rather than the factory starts with null here. Only the
        /// setter rejects null, so the field stays null until assigned.
        /// </summary>
        private global::System.String _tipo_atend_balcao_delivery;
        partial void Ontipo_atend_balcao_deliveryChanging(global::System.String value);
        partial void Ontipo_atend_balcao_deliveryChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "gourmet_mesa_controlegourmet_mesa_controle_item", "gourmet_mesa_controle_item")]
        public EntityCollection<gourmet_mesa_controle_item> gourmet_mesa_controle_item
        {
            get
            {
                // Each read returns the collection held by the relationship manager. Adding an
                // item to it relates that item to this row in the context's relationship state.
                // XmlIgnore and SoapIgnore keep the collection out of XML and SOAP output, while
                // DataMember includes it in DataContract serialization, where the class's
                // IsReference setting writes repeated objects as references.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<gourmet_mesa_controle_item>("GourmetModelo.gourmet_mesa_controlegourmet_mesa_controle_item", "gourmet_mesa_controle_item");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<gourmet_mesa_controle_item>("GourmetModelo.gourmet_mesa_controlegourmet_mesa_controle_item", "gourmet_mesa_controle_item", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "geral_funcionariogourmet_mesa_controle", "geral_funcionario")]
        public geral_funcionario geral_funcionario
        {
            get
            {
                // Returns null when no related geral_funcionario is present in the relationship
                // state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "geral_funcionario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "geral_funcionario").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference
        {
            get
            {
                // Exposes the EntityReference itself, through which callers can call Load or work
                // with its EntityKey without going through Value. BrowsableAttribute(false) hides
                // it from designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "geral_funcionario");
            }
            set
            {
                // A null assignment is skipped, so the existing reference object stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("GourmetModelo.geral_funcionariogourmet_mesa_controle", "geral_funcionario", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle_parcela")]
        public EntityCollection<gourmet_mesa_controle_parcela> gourmet_mesa_controle_parcela
        {
            get
            {
                // Uses the association name gourmet_mesa_controle_parcelagourmet_mesa_controle,
                // with this entity's name second, unlike the item association above. The string
                // must match the attribute on this property exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle_parcela");
            }
            set
            {
                // Null is ignored here as well, so the parcela collection cannot be cleared by
                // assignment.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.gourmet_mesa_controle_parcelagourmet_mesa_controle", "gourmet_mesa_controle_parcela", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "gourmet_mesa_controlecash_forma_pagamento", "cash_forma_pagamento")]
        public cash_forma_pagamento cash_forma_pagamento
        {
            get
            {
                // Returns null when no cash_forma_pagamento is related. Reading it does not change
                // codi_forma_pagamento.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("GourmetModelo.gourmet_mesa_controlecash_forma_pagamento", "cash_forma_pagamento").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("GourmetModelo.gourmet_mesa_controlecash_forma_pagamento", "cash_forma_pagamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_forma_pagamento> cash_forma_pagamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("GourmetModelo.gourmet_mesa_controlecash_forma_pagamento", "cash_forma_pagamento");
            }
            // Ignores null for the same reason as the other reference setters, so the managed
            // EntityReference is never replaced by null.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>("GourmetModelo.gourmet_mesa_controlecash_forma_pagamento", "cash_forma_pagamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "geral_relacionamentogourmet_mesa_controle", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                // Reads the single related geral_relacionamento through the shared relationship
                // manager, so every read sees the current relationship state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("GourmetModelo.geral_relacionamentogourmet_mesa_controle", "geral_relacionamento").Value;
            }
            // Setting Value changes only the relationship. codi_relacionamento_cliente keeps
            // whatever was last assigned to it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("GourmetModelo.geral_relacionamentogourmet_mesa_controle", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // The same EntityReference object the property above reads its Value from. Use it
                // to load or inspect the relationship without touching the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("GourmetModelo.geral_relacionamentogourmet_mesa_controle", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("GourmetModelo.geral_relacionamentogourmet_mesa_controle", "geral_relacionamento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_caixa_diario_controlegourmet_mesa_controle", "cash_caixa_diario_controle")]
        public cash_caixa_diario_controle cash_caixa_diario_controle
        {
            get
            {
                // Returns null when no cash_caixa_diario_controle is present in the relationship
                // state for this row.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("GourmetModelo.cash_caixa_diario_controlegourmet_mesa_controle", "cash_caixa_diario_controle").Value;
            }
            // Assigning relates this row to one caixa entity, and null removes that link.
            // codi_caixa_diario_controle is not updated by this setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("GourmetModelo.cash_caixa_diario_controlegourmet_mesa_controle", "cash_caixa_diario_controle").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc available for this property
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_caixa_diario_controle> cash_caixa_diario_controleReference
        {
            get
            {
                // Exposes the EntityReference for the caixa association. The association and role
                // names must match those in the two accessors above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("GourmetModelo.cash_caixa_diario_controlegourmet_mesa_controle", "cash_caixa_diario_controle");
            }
            set
            {
                // A null value is skipped, so callers cannot detach the managed reference object
                // by assigning null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario_controle>("GourmetModelo.cash_caixa_diario_controlegourmet_mesa_controle", "cash_caixa_diario_controle", value);
                }
            }
        }

        #endregion
    }
}
