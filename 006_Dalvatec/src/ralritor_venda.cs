/*
 * Defines ralritor_venda, an Entity Framework ObjectContext entity that maps the "ralritor_venda"
 * type of the DalvatecModelo conceptual model onto CLR properties. A new instance comes from
 * Createsupra_venda, which fills the nine properties marked IsNullable=false, after which callers
 * assign the optional scalars through their setters. Each setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged, which is how the EntityObject base feeds the
 * change tracker and raises property-change events. The links to dalvatec_romaneio_carga_varejo
 * rows and to a geral_relacionamento are not held in fields; they are looked up in the
 * RelationshipManager by relationship and role name on every access.
 */
namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// Classe que representa um objeto do tipo "ralritor_venda".
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_venda : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Métodos de fábrica
        /// <summary>
        /// Criar um novo objeto "ralritor_venda".
        /// </summary>
        /// <param name="codi_venda">Propriedade escalar codi_venda</param>
        /// <param name="qtde_unidades_vendidas">Propriedade escalar qtde_unidades_vendidas</param>
        /// <param name="nume_senha_atendimento">Propriedade escalar nume_senha_atendimento</param>
        /// <param name="nume_ticket_frentista">Propriedade escalar nume_ticket_frentista</param>
        /// <param name="codi_frentista">Propriedade escalar codi_frentista</param>
        /// <param name="nume_venda_empresa">Propriedade escalar nume_venda_empresa</param>
        /// <param name="nume_contrato">Propriedade escalar nume_contrato</param>
        /// <param name="valo_total_contrato">Propriedade escalar valo_total_contrato</param>
        /// <param name="tipo_atend_balcao_delivery">Propriedade escalar tipo_atend_balcao_delivery</param>
        public static ralritor_venda Createsupra_venda(global::System.Int32 codi_venda, global::System.Decimal qtde_unidades_vendidas, global::System.Int16 nume_senha_atendimento, global::System.Int32 nume_ticket_frentista, global::System.Int16 codi_frentista, global::System.Int32 nume_venda_empresa, global::System.Int16 nume_contrato, global::System.Decimal valo_total_contrato, global::System.String tipo_atend_balcao_delivery)
        {
            // The parameterless constructor leaves every field at its CLR default (0 for value
            // types, null for strings and nullables), and the object belongs to no context yet, so
            // the setter notifications below are raised but nothing records them until the caller
            // adds or attaches the instance.
            ralritor_venda ralritor_venda = new ralritor_venda();
            // This goes through the key setter, whose equality guard compares against the default
            // 0. Passing codi_venda = 0 therefore skips both notifications and leaves the field at
            // 0; any other value is reported and stored.
            ralritor_venda.codi_venda = codi_venda;
            // The nine assignments cover exactly the properties whose EdmScalarProperty attribute
            // says IsNullable=false. Every nullable property stays null after the factory returns
            // and has to be assigned separately.
            ralritor_venda.qtde_unidades_vendidas = qtde_unidades_vendidas;
            // Int16 parameters such as this one can only carry -32768 to 32767. A caller that
            // narrows a larger int with an unchecked cast gets a wrapped number, e.g. (short)40000
            // becomes -25536, and that wrapped number is what gets stored.
            ralritor_venda.nume_senha_atendimento = nume_senha_atendimento;
            ralritor_venda.nume_ticket_frentista = nume_ticket_frentista;
            ralritor_venda.codi_frentista = codi_frentista;
            // The value is stored as passed; the method does not derive it from any other argument
            // or look it up anywhere.
            ralritor_venda.nume_venda_empresa = nume_venda_empresa;
            ralritor_venda.nume_contrato = nume_contrato;
            // valo_total_contrato is taken exactly as given; nothing here computes it from
            // qtde_unidades_vendidas or any other argument.
            ralritor_venda.valo_total_contrato = valo_total_contrato;
            // This is the only string argument, and its setter calls SetValidValue with isNullable
            // false, so a null here makes the setter throw a ConstraintException and the factory
            // returns nothing. The setter applies no other check to the text.
            ralritor_venda.tipo_atend_balcao_delivery = tipo_atend_balcao_delivery;
            // The caller receives the same instance the setters just filled, still detached from
            // any context.
            return ralritor_venda;
        }
        #endregion
        #region Propriedades escalares
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_venda
        {
            // Returns the stored key; an instance built with new rather than the factory reports 0
            // until assigned.
            get
            {
                return _codi_venda;
            }
            set
            {
                // Only this setter compares before reporting. Entity Framework does not let the
                // key of a tracked entity change, and the tracker rejects it once
                // ReportPropertyChanging announces a key change; the guard makes assigning the
                // value already held a silent no-op, so code that re-sets the same key on a
                // tracked entity does not fail.
                if (_codi_venda != value)
                {
                    // Must run before the field is written: the tracker reads the current value at
                    // this point and keeps it as the original, so writing first would make the new
                    // value look like the original.
                    ReportPropertyChanging("codi_venda");
                    // For a non-nullable Int32, SetValidValue has nothing to reject and hands
                    // value back unchanged.
                    _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                    // Raised after the write so the tracker marks codi_venda modified and
                    // PropertyChanged listeners read the new value.
                    ReportPropertyChanged("codi_venda");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. codi_venda is the only property in this class with
        /// EntityKeyProperty=true, so the context identifies each instance by this value alone.
        /// </summary>
        private global::System.Int32 _codi_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            // Returns null until something assigns this property; the factory does not set it.
            get
            {
                return _codi_empresa;
            }
            // Unlike the key setter, there is no equality check, so assigning the value already
            // held still reports a change and a tracked entity gets the property marked modified.
            set
            {
                // Changing notice, validated write, changed notice: every scalar setter below
                // follows this same order for the same reason as the key setter.
                ReportPropertyChanging("codi_empresa");
                // Nullable Int16 with IsNullable=true, so null passes straight through and is
                // stored as null.
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Backing field read directly by the getter; writing it without the setter would bypass
        /// change tracking.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            // The setter stores only a number; this class declares no navigation property for it,
            // so nothing here checks that the value refers to an existing row.
            set
            {
                ReportPropertyChanging("codi_ponto_de_acesso");
                // Values are limited to the Int16 range; SetValidValue does no range or sign check
                // of its own, so 0 and negatives are stored as given.
                _codi_ponto_de_acesso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
            }
        }
        /// <summary>
        /// Holds null until assigned, including on instances built by the factory.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            // Like the other codi_ scalars without a matching navigation property, this setter
            // writes only the identifier and leaves every other property untouched.
            set
            {
                ReportPropertyChanging("codi_forma_pagamento");
                // Null is accepted because the property is Nullable<Int16>; any non-null value
                // within range is stored unchanged.
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            // codi_nfe and nume_nfe are independent fields: setting one never fills, clears or
            // checks the other.
            set
            {
                ReportPropertyChanging("codi_nfe");
                // Nullable Int32, so the full range -2147483648 to 2147483647 and null are all
                // stored as passed.
                _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                ReportPropertyChanged("codi_nfe");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            // Assigning nume_nfe reports a change even if the value is unchanged, since only the
            // key setter compares first.
            set
            {
                ReportPropertyChanging("nume_nfe");
                _nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
            }
        }
        /// <summary>
        /// Backing field; null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _nume_nfe;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_nfce
        {
            get
            {
                return _codi_nfce;
            }
            // codi_nfce and nume_nfce are kept apart from codi_nfe and nume_nfe; nothing here
            // stops all four from holding values at the same time.
            set
            {
                ReportPropertyChanging("codi_nfce");
                _codi_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfce");
                ReportPropertyChanged("codi_nfce");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfce;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> nume_nfce
        {
            get
            {
                return _nume_nfce;
            }
            // Writes only nume_nfce; setting codi_nfce does not update this field.
            set
            {
                ReportPropertyChanging("nume_nfce");
                _nume_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfce");
                ReportPropertyChanged("nume_nfce");
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_nfce;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_venda
        {
            get
            {
                return _data_venda;
            }
            // The DateTime? is stored exactly as received: no time zone conversion, truncation or
            // change of DateTimeKind happens in this setter.
            set
            {
                ReportPropertyChanging("data_venda");
                // Null is allowed and leaves the date empty; a default DateTime value is also
                // accepted here without complaint.
                _data_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            // The setter writes only this field and makes no call on the RelationshipManager that
            // backs the geral_relacionamento navigation property further down.
            set
            {
                ReportPropertyChanging("codi_relacionamento_cliente");
                // Nullable Int16; null clears the stored value.
                _codi_relacionamento_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_cliente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            // For strings, the middle argument true tells SetValidValue that null is allowed, so
            // null and any text are stored unchanged, with no trimming or length check in this
            // setter.
            set
            {
                ReportPropertyChanging("nome_consumidor");
                // Null and non-null strings both pass; this setter throws only when its middle
                // argument is false, which is not the case here.
                _nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
        private global::System.String _nome_consumidor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            // Held as a string with isNullable true; the setter performs no format or digit
            // validation, so any text is stored.
            set
            {
                ReportPropertyChanging("nume_cpf_cnpj");
                _nume_cpf_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private global::System.String _nume_cpf_cnpj;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            // Nullable Int16 identifier; stored without any check against other properties in this
            // class.
            set
            {
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            // Same pattern as codi_funcionario_vendedor, and the two fields are independent:
            // nothing requires them to match or differ.
            set
            {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            // codi_orcamento and codi_prevenda are separate nullable Int32 fields; this class does
            // not prevent both being set at once.
            set
            {
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            // Stores only this field; no navigation property in this class is tied to it.
            set
            {
                ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda");
                ReportPropertyChanged("codi_prevenda");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_prevenda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            // Decimal? stored as given. This class never computes valo_bruto, valo_liquido or
            // valo_desconto from one another, so callers must assign each, e.g. valo_bruto 100
            // with valo_desconto 10 leaves valo_liquido null until 90 is assigned explicitly.
            set
            {
                ReportPropertyChanging("valo_bruto");
                // SetValidValue on a Decimal? does no range or sign check, so negative amounts are
                // stored as passed.
                _valo_bruto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            // Writing valo_liquido leaves valo_bruto and valo_desconto unchanged; the setter
            // touches this field only.
            set
            {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            // perc_desconto and valo_desconto are not linked: setting perc_desconto to 10 while
            // valo_bruto is 200 does not make valo_desconto 20.
            set
            {
                ReportPropertyChanging("perc_desconto");
                // Any decimal is accepted, including values above 100 or below 0; the setter does
                // not treat it as a bounded percentage.
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            // valo_desconto is stored independently of perc_desconto, so the two can disagree
            // unless the caller keeps them in step.
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_venda
        {
            get
            {
                return _obse_venda;
            }
            // Nullable string; any length is passed through here, so a limit, if any, applies only
            // where the value is later saved.
            set
            {
                ReportPropertyChanging("obse_venda");
                _obse_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_venda");
                ReportPropertyChanged("obse_venda");
            }
        }
        private global::System.String _obse_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_venda
        {
            get
            {
                return _situ_venda;
            }
            // situ_venda is free text in this class: null and any string are accepted, with no
            // check against a set of allowed values.
            set
            {
                ReportPropertyChanging("situ_venda");
                // Changing situ_venda does not touch data_cancelamento or any other property.
                _situ_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_venda");
                ReportPropertyChanged("situ_venda");
            }
        }
        private global::System.String _situ_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_custo_venda
        {
            get
            {
                return _valo_custo_venda;
            }
            // Stored independently of valo_bruto and valo_liquido; nothing here compares cost with
            // those amounts.
            set
            {
                ReportPropertyChanging("valo_custo_venda");
                _valo_custo_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_custo_venda");
                ReportPropertyChanged("valo_custo_venda");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_custo_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_taxa_servico
        {
            get
            {
                return _perc_taxa_servico;
            }
            // perc_taxa_servico and valo_taxa_servico are not linked: a rate of 10 on a valo_bruto
            // of 150 does not set valo_taxa_servico to 15.
            set
            {
                ReportPropertyChanging("perc_taxa_servico");
                _perc_taxa_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_taxa_servico");
                ReportPropertyChanged("perc_taxa_servico");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_taxa_servico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_taxa_servico
        {
            get
            {
                return _valo_taxa_servico;
            }
            // Decimal? written as passed; the caller owns its consistency with perc_taxa_servico.
            set
            {
                ReportPropertyChanging("valo_taxa_servico");
                _valo_taxa_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_taxa_servico");
                ReportPropertyChanged("valo_taxa_servico");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_taxa_servico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas
        {
            get
            {
                return _qtde_pessoas;
            }
            // SByte holds only -128 to 127. A caller narrowing a larger int with an unchecked cast
            // stores a wrapped count, e.g. (sbyte)200 becomes -56.
            set
            {
                ReportPropertyChanging("qtde_pessoas");
                // Null is allowed; no check stops a negative count from being stored.
                _qtde_pessoas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pessoas");
                ReportPropertyChanged("qtde_pessoas");
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_unitario_couvert_artistico
        {
            get
            {
                return _valo_unitario_couvert_artistico;
            }
            // The unit and total couvert amounts are independent: setting
            // valo_unitario_couvert_artistico to 10 with qtde_pessoas_couvert 3 does not make
            // valo_total_couvert_artistico 30; that total must be assigned separately.
            set
            {
                ReportPropertyChanging("valo_unitario_couvert_artistico");
                _valo_unitario_couvert_artistico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario_couvert_artistico");
                ReportPropertyChanged("valo_unitario_couvert_artistico");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario_couvert_artistico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_total_couvert_artistico
        {
            get
            {
                return _valo_total_couvert_artistico;
            }
            // Writes only the total; neither the unit amount nor qtde_pessoas_couvert is read or
            // changed here.
            set
            {
                ReportPropertyChanging("valo_total_couvert_artistico");
                _valo_total_couvert_artistico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_couvert_artistico");
                ReportPropertyChanged("valo_total_couvert_artistico");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total_couvert_artistico;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas_couvert
        {
            get
            {
                return _qtde_pessoas_couvert;
            }
            // SByte again, so at most 127 people can be recorded; qtde_pessoas and
            // qtde_pessoas_couvert are separate fields that are never compared.
            set
            {
                ReportPropertyChanging("qtde_pessoas_couvert");
                _qtde_pessoas_couvert = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                ReportPropertyChanged("qtde_pessoas_couvert");
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas_couvert;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            // Nullable Int32 identifier, stored without any lookup or validation.
            set
            {
                ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_ordem_servico_oficina
        {
            get
            {
                return _codi_ordem_servico_oficina;
            }
            // Stored only as a number; this class has no navigation property for it.
            set
            {
                ReportPropertyChanging("codi_ordem_servico_oficina");
                _codi_ordem_servico_oficina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                ReportPropertyChanged("codi_ordem_servico_oficina");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_ordem_servico_oficina;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_unidades_vendidas
        {
            get
            {
                return _qtde_unidades_vendidas;
            }
            // Non-nullable decimal: the setter receives a plain Decimal, so null cannot reach it,
            // and the field is 0 until the factory or a caller sets it.
            set
            {
                ReportPropertyChanging("qtde_unidades_vendidas");
                // No sign or range check, so 0 and negative quantities are stored as given.
                _qtde_unidades_vendidas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_unidades_vendidas");
                ReportPropertyChanged("qtde_unidades_vendidas");
            }
        }
        private global::System.Decimal _qtde_unidades_vendidas;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_senha_atendimento
        {
            get
            {
                return _nume_senha_atendimento;
            }
            // Non-nullable Int16, required by the factory; an unassigned instance holds 0.
            set
            {
                ReportPropertyChanging("nume_senha_atendimento");
                _nume_senha_atendimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_senha_atendimento");
                ReportPropertyChanged("nume_senha_atendimento");
            }
        }
        private global::System.Int16 _nume_senha_atendimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            // Nullable Int16 identifier, written with the usual changing, write, changed sequence.
            set
            {
                ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_aeronave;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal
        {
            get
            {
                return _codi_animal;
            }
            // Independent of codi_aeronave and every other codi_ field; nothing here requires any
            // of them to be set.
            set
            {
                ReportPropertyChanging("codi_animal");
                _codi_animal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_animal");
                ReportPropertyChanged("codi_animal");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_ticket_frentista
        {
            get
            {
                return _nume_ticket_frentista;
            }
            // Non-nullable Int32 taken by the factory; 0 unless assigned.
            set
            {
                ReportPropertyChanging("nume_ticket_frentista");
                _nume_ticket_frentista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_ticket_frentista");
                ReportPropertyChanged("nume_ticket_frentista");
            }
        }
        private global::System.Int32 _nume_ticket_frentista;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_autorizado
        {
            get
            {
                return _nome_autorizado;
            }
            // Nullable string; null and any text are stored unchanged.
            set
            {
                ReportPropertyChanging("nome_autorizado");
                _nome_autorizado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_autorizado");
                ReportPropertyChanged("nome_autorizado");
            }
        }
        private global::System.String _nome_autorizado;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_frentista
        {
            get
            {
                return _codi_frentista;
            }
            // Non-nullable Int16 passed to the factory; the setter stores it without checking any
            // other property.
            set
            {
                ReportPropertyChanging("codi_frentista");
                _codi_frentista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_frentista");
                ReportPropertyChanged("codi_frentista");
            }
        }
        private global::System.Int16 _codi_frentista;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_venda_empresa
        {
            get
            {
                return _nume_venda_empresa;
            }
            // Non-nullable Int32; the setter does not check it for uniqueness or sequence.
            set
            {
                ReportPropertyChanging("nume_venda_empresa");
                _nume_venda_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_venda_empresa");
                ReportPropertyChanged("nume_venda_empresa");
            }
        }
        private global::System.Int32 _nume_venda_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_veiculo_cliente
        {
            get
            {
                return _codi_veiculo_cliente;
            }
            // Nullable Int32 identifier with no matching navigation property in this class.
            set
            {
                ReportPropertyChanging("codi_veiculo_cliente");
                _codi_veiculo_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                ReportPropertyChanged("codi_veiculo_cliente");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_veiculo_cliente;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cancelamento
        {
            get
            {
                return _data_cancelamento;
            }
            // Nothing here relates data_cancelamento to situ_venda or data_venda: setting a
            // cancellation date changes no other property and is not checked against the sale
            // date.
            set
            {
                ReportPropertyChanging("data_cancelamento");
                _data_cancelamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_cancelamento");
                ReportPropertyChanged("data_cancelamento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cancelamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_contrato
        {
            get
            {
                return _nume_contrato;
            }
            // Non-nullable Int16 required by the factory; 0 is a valid stored value here.
            set
            {
                ReportPropertyChanging("nume_contrato");
                _nume_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
            }
        }
        private global::System.Int16 _nume_contrato;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String form_pagto_contrato
        {
            get
            {
                return _form_pagto_contrato;
            }
            // Nullable string; the setter does not check it against valo_total_contrato or any
            // other field.
            set
            {
                ReportPropertyChanging("form_pagto_contrato");
                _form_pagto_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                ReportPropertyChanged("form_pagto_contrato");
            }
        }
        private global::System.String _form_pagto_contrato;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_contrato
        {
            get
            {
                return _valo_total_contrato;
            }
            // Non-nullable decimal; setting it does not update desc_valor_total_contrato.
            set
            {
                ReportPropertyChanging("valo_total_contrato");
                _valo_total_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_contrato");
                ReportPropertyChanged("valo_total_contrato");
            }
        }
        private global::System.Decimal _valo_total_contrato;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_valor_total_contrato
        {
            get
            {
                return _desc_valor_total_contrato;
            }
            // Separate nullable string; it stays whatever was last assigned even when
            // valo_total_contrato changes.
            set
            {
                ReportPropertyChanging("desc_valor_total_contrato");
                _desc_valor_total_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                ReportPropertyChanged("desc_valor_total_contrato");
            }
        }
        private global::System.String _desc_valor_total_contrato;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_comprador2_contrato
        {
            get
            {
                return _codi_comprador2_contrato;
            }
            // Nullable Int16 identifier, independent of codi_relacionamento_cliente.
            set
            {
                ReportPropertyChanging("codi_comprador2_contrato");
                _codi_comprador2_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                ReportPropertyChanged("codi_comprador2_contrato");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_comprador2_contrato;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_atend_balcao_delivery
        {
            get
            {
                return _tipo_atend_balcao_delivery;
            }
            // The setter passes false as the middle argument, making null invalid for this string,
            // while any non-null text is accepted.
            set
            {
                ReportPropertyChanging("tipo_atend_balcao_delivery");
                // On null, SetValidValue throws a ConstraintException after ReportPropertyChanging
                // has already run, so the field keeps its previous value and ReportPropertyChanged
                // is not reached.
                _tipo_atend_balcao_delivery = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                ReportPropertyChanged("tipo_atend_balcao_delivery");
            }
        }
        /// <summary>
        /// Backing field; on an instance built with new rather than the factory it is null until a
        /// non-null string is assigned.
        /// </summary>
        private global::System.String _tipo_atend_balcao_delivery;
        #endregion
        #region Propriedades de navegação
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_romaneio_carga_varejosupra_venda", "dalvatec_romaneio_carga_varejo")]
        public global::System.Data.Objects.DataClasses.EntityCollection<dalvatec_romaneio_carga_varejo> dalvatec_romaneio_carga_varejo
        {
            // Nothing is cached in this class: each get asks the RelationshipManager for the
            // collection by relationship name and target role, and both strings must match the
            // association declared in DalvatecModelo. XmlIgnore and SoapIgnore keep XML and SOAP
            // serializers off this graph, while DataMember keeps it for DataContract
            // serialization, where IsReference=true on the class preserves shared references and
            // cycles.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "dalvatec_romaneio_carga_varejo");
            }
            // A settable member is what lets DataContract deserialization supply the collection
            // through this property.
            set
            {
                // A null assignment is ignored rather than clearing the relationship; a non-null
                // collection is handed to InitializeRelatedCollection to become this entity's
                // collection for that relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<dalvatec_romaneio_carga_varejo>("DalvatecModelo.dalvatec_romaneio_carga_varejosupra_venda", "dalvatec_romaneio_carga_varejo", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentosupra_venda", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            // Reads Value from the EntityReference for the same relationship and role used by
            // geral_relacionamentoReference; null means no related entity is currently attached or
            // loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda", "geral_relacionamento").Value;
            }
            // Assigning Value changes which geral_relacionamento this entity is linked to, and
            // assigning null removes the link; unlike the collection and reference setters, null
            // is passed on here rather than ignored.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            // Returns the EntityReference itself instead of its Value, giving callers Load,
            // IsLoaded and EntityKey for the relationship behind geral_relacionamento;
            // BrowsableAttribute(false) keeps it out of designer property grids.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda", "geral_relacionamento");
            }
            // As with the collection, this setter exists for DataContract deserialization to
            // restore the reference object.
            set
            {
                // Null is ignored; a non-null EntityReference is installed with
                // InitializeRelatedReference under the same relationship and role names the getter
                // uses.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda", "geral_relacionamento", value);
                }
            }
        }
        #endregion
    }

    #endregion

}
