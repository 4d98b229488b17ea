/*
 * Defines one Entity Framework entity for a sale record. It holds a flat set of scalar columns
 * plus navigation members that reach a payment form, a daily cash-control record, and collections
 * of installment and item entities. Scalar reads return a private backing field. Writes pass
 * through StructuralObject.SetValidValue between ReportPropertyChanging and ReportPropertyChanged,
 * so the notification pair brackets every write that happens. Navigation members have no fields of
 * their own; each resolves its target through the RelationshipManager by association and role
 * name. The static factory fills the key and every property declared IsNullable=false, so a sale
 * built with it starts with its required values set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Cash
{
    /// <summary>
    /// Entity Framework ObjectContext entity mapped to the "ralritor_venda" type of the "CashModelo"
    /// conceptual model. Each scalar setter reports the change before and after writing, so the
    /// context's change tracker marks the property modified and it is included in the next
    /// SaveChanges. The class is serializable and a data contract with IsReference=true, so a sale
    /// shared by several related objects serializes once and is referenced elsewhere instead of
    /// being duplicated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_venda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_venda : EntityObject
    {
        /// <summary>
        /// Builds a new, unattached instance and assigns exactly the nine properties declared
        /// IsNullable=false, the key included; every nullable column stays null and every
        /// navigation member stays empty. The caller still has to add the result to a context for
        /// it to be saved. Assignments go through the public setters, so each one passes the same
        /// validation and notification path as a later edit would.
        /// </summary>
        public static ralritor_venda Createsupra_venda(int codi_venda, decimal qtde_unidades_vendidas, short nume_senha_atendimento, int nume_ticket_frentista, short codi_frentista, decimal valo_total_contrato, short nume_contrato, int nume_venda_empresa, string tipo_atend_balcao_delivery)
        {
            // The local variable has the same name as the type; inside this method
            // `ralritor_venda.` refers to the instance being built, not to static members.
            ralritor_venda ralritor_venda = new ralritor_venda();
            // The key setter skips all work when the value is unchanged, so a key of 0 (the int
            // default of a fresh instance) causes no notification, while any other number runs the
            // full changing/changed pair.
            ralritor_venda.codi_venda = codi_venda;
            ralritor_venda.qtde_unidades_vendidas = qtde_unidades_vendidas;
            ralritor_venda.nume_senha_atendimento = nume_senha_atendimento;
            ralritor_venda.nume_ticket_frentista = nume_ticket_frentista;
            ralritor_venda.codi_frentista = codi_frentista;
            ralritor_venda.valo_total_contrato = valo_total_contrato;
            ralritor_venda.nume_contrato = nume_contrato;
            ralritor_venda.nume_venda_empresa = nume_venda_empresa;
            // The only string the factory sets, and it is validated as non-nullable. Passing null
            // throws from SetValidValue before the method returns, so the caller never receives a
            // half-built sale.
            ralritor_venda.tipo_atend_balcao_delivery = tipo_atend_balcao_delivery;
            return ralritor_venda;
        }
        /// <summary>
        /// Entity key of the sale and the only property marked EntityKeyProperty=true; the context
        /// identifies the sale by this value when it is attached or queried.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_venda
        {
            get
            {
                return this._codi_venda;
            }
            set
            {
                // Only this setter compares before reporting. For example, assigning 42 over 42
                // returns without any notification, so re-setting a tracked sale's key to the same
                // number does not route a key change through the tracker; a different value still
                // does.
                if (this._codi_venda != value)
                {
                    this.ReportPropertyChanging("codi_venda");
                    // For a plain int, SetValidValue applies no range check; the value is stored
                    // as given.
                    this._codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                    this.ReportPropertyChanged("codi_venda");
                }
            }
        }
        /// <summary>
        /// Zero until assigned, whether the instance comes from the factory with 0 or from the
        /// parameterless constructor.
        /// </summary>
        private int _codi_venda;
        /// <summary>
        /// Optional code; the factory leaves it null, and -32768..32767 is the range a
        /// Nullable&lt;short&gt; can hold.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                // No equality check here or in any scalar setter below the key. Assigning null
                // over null, or 3 over 3, still raises ReportPropertyChanging and
                // ReportPropertyChanged.
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
        /// <summary>
        /// This scalar code and the cash_forma_pagamento navigation member further down are
        /// separate members; no code in this class copies a value from one to the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_forma_pagamento
        {
            get
            {
                return this._codi_forma_pagamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_forma_pagamento");
                this._codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private Nullable<short> _codi_forma_pagamento;
        /// <summary>
        /// Paired by name with nume_nfe below, but the two are independent nullable ints, and
        /// nothing here requires both to be set together.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfe
        {
            get
            {
                return this._codi_nfe;
            }
            set
            {
                this.ReportPropertyChanging("codi_nfe");
                this._codi_nfe = StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
            }
        }
        private Nullable<int> _codi_nfe;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfe
        {
            get
            {
                return this._nume_nfe;
            }
            set
            {
                this.ReportPropertyChanging("nume_nfe");
                this._nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
            }
        }
        private Nullable<int> _nume_nfe;
        /// <summary>
        /// Same shape as the codi_nfe/nume_nfe pair: two nullable ints with no cross-check between
        /// them in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfce
        {
            get
            {
                return this._codi_nfce;
            }
            set
            {
                this.ReportPropertyChanging("codi_nfce");
                this._codi_nfce = StructuralObject.SetValidValue(value, "codi_nfce");
                this.ReportPropertyChanged("codi_nfce");
            }
        }
        private Nullable<int> _codi_nfce;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfce
        {
            get
            {
                return this._nume_nfce;
            }
            set
            {
                this.ReportPropertyChanging("nume_nfce");
                this._nume_nfce = StructuralObject.SetValidValue(value, "nume_nfce");
                this.ReportPropertyChanged("nume_nfce");
            }
        }
        private Nullable<int> _nume_nfce;
        /// <summary>
        /// A sale can exist without a date. The column is nullable and the factory does not set it,
        /// so a sale from Createsupra_venda has data_venda null until someone assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_venda
        {
            get
            {
                return this._data_venda;
            }
            set
            {
                this.ReportPropertyChanging("data_venda");
                this._data_venda = StructuralObject.SetValidValue(value, "data_venda");
                this.ReportPropertyChanged("data_venda");
            }
        }
        private Nullable<global::System.DateTime> _data_venda;
        /// <summary>
        /// Optional short code, null by default; no navigation member in this class resolves it to
        /// another entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento_cliente
        {
            get
            {
                return this._codi_relacionamento_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                this._codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private Nullable<short> _codi_relacionamento_cliente;
        /// <summary>
        /// Seller and responsible user are two separate optional codes; either, both or neither may
        /// be set, and no setter compares them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_funcionario_vendedor
        {
            get
            {
                return this._codi_funcionario_vendedor;
            }
            set
            {
                this.ReportPropertyChanging("codi_funcionario_vendedor");
                this._codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                this.ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private Nullable<short> _codi_funcionario_vendedor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_responsavel
        {
            get
            {
                return this._codi_usuario_responsavel;
            }
            set
            {
                this.ReportPropertyChanging("codi_usuario_responsavel");
                this._codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                this.ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private Nullable<short> _codi_usuario_responsavel;
        /// <summary>
        /// codi_orcamento and codi_prevenda are plain nullable ints left null by the factory;
        /// unlike the payment form, no navigation member here reaches the records they number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_orcamento
        {
            get
            {
                return this._codi_orcamento;
            }
            set
            {
                this.ReportPropertyChanging("codi_orcamento");
                this._codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                this.ReportPropertyChanged("codi_orcamento");
            }
        }
        private Nullable<int> _codi_orcamento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_prevenda
        {
            get
            {
                return this._codi_prevenda;
            }
            set
            {
                this.ReportPropertyChanging("codi_prevenda");
                this._codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                this.ReportPropertyChanged("codi_prevenda");
            }
        }
        private Nullable<int> _codi_prevenda;
        /// <summary>
        /// valo_bruto, valo_liquido, perc_desconto and valo_desconto are stored independently. No
        /// setter derives one from another, so any arithmetic relation among them holds only if the
        /// assigning code keeps it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_bruto
        {
            get
            {
                return this._valo_bruto;
            }
            set
            {
                this.ReportPropertyChanging("valo_bruto");
                this._valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                this.ReportPropertyChanged("valo_bruto");
            }
        }
        private Nullable<decimal> _valo_bruto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_liquido
        {
            get
            {
                return this._valo_liquido;
            }
            set
            {
                this.ReportPropertyChanging("valo_liquido");
                this._valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
            }
        }
        private Nullable<decimal> _valo_liquido;
        /// <summary>
        /// The setter applies no range check of its own, so values outside any expected percentage
        /// range are stored unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_desconto
        {
            get
            {
                return this._perc_desconto;
            }
            set
            {
                this.ReportPropertyChanging("perc_desconto");
                this._perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
            }
        }
        private Nullable<decimal> _perc_desconto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_desconto
        {
            get
            {
                return this._valo_desconto;
            }
            set
            {
                this.ReportPropertyChanging("valo_desconto");
                this._valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
            }
        }
        private Nullable<decimal> _valo_desconto;
        /// <summary>
        /// Strings validated with isNullable true accept null. This setter neither trims the text
        /// nor checks its length.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_venda
        {
            get
            {
                return this._obse_venda;
            }
            set
            {
                this.ReportPropertyChanging("obse_venda");
                this._obse_venda = StructuralObject.SetValidValue(value, true, "obse_venda");
                this.ReportPropertyChanged("obse_venda");
            }
        }
        private string _obse_venda;
        /// <summary>
        /// Free text with no fixed set of allowed values enforced here; null is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_venda
        {
            get
            {
                return this._situ_venda;
            }
            set
            {
                this.ReportPropertyChanging("situ_venda");
                this._situ_venda = StructuralObject.SetValidValue(value, true, "situ_venda");
                this.ReportPropertyChanged("situ_venda");
            }
        }
        private string _situ_venda;
        /// <summary>
        /// A nullable decimal kept apart from the sale totals; no setter computes it or updates it
        /// from them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_custo_venda
        {
            get
            {
                return this._valo_custo_venda;
            }
            set
            {
                this.ReportPropertyChanging("valo_custo_venda");
                this._valo_custo_venda = StructuralObject.SetValidValue(value, "valo_custo_venda");
                this.ReportPropertyChanged("valo_custo_venda");
            }
        }
        private Nullable<decimal> _valo_custo_venda;
        /// <summary>
        /// Stored exactly as passed, with no format checks in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_consumidor
        {
            get
            {
                return this._nome_consumidor;
            }
            set
            {
                this.ReportPropertyChanging("nome_consumidor");
                this._nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
            }
        }
        private string _nome_consumidor;
        /// <summary>
        /// Optional short code, null unless assigned; the factory does not touch it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_ponto_de_acesso
        {
            get
            {
                return this._codi_ponto_de_acesso;
            }
            set
            {
                this.ReportPropertyChanging("codi_ponto_de_acesso");
                this._codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                this.ReportPropertyChanged("codi_ponto_de_acesso");
            }
        }
        private Nullable<short> _codi_ponto_de_acesso;
        /// <summary>
        /// No format or digit validation happens here, so any punctuation or whitespace the caller
        /// includes is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_cpf_cnpj
        {
            get
            {
                return this._nume_cpf_cnpj;
            }
            set
            {
                this.ReportPropertyChanging("nume_cpf_cnpj");
                this._nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                this.ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private string _nume_cpf_cnpj;
        /// <summary>
        /// Same independence as the discount pair: setting the percentage does not update
        /// valo_taxa_servico, and setting the value does not update the percentage.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_taxa_servico
        {
            get
            {
                return this._perc_taxa_servico;
            }
            set
            {
                this.ReportPropertyChanging("perc_taxa_servico");
                this._perc_taxa_servico = StructuralObject.SetValidValue(value, "perc_taxa_servico");
                this.ReportPropertyChanged("perc_taxa_servico");
            }
        }
        private Nullable<decimal> _perc_taxa_servico;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_taxa_servico
        {
            get
            {
                return this._valo_taxa_servico;
            }
            set
            {
                this.ReportPropertyChanging("valo_taxa_servico");
                this._valo_taxa_servico = StructuralObject.SetValidValue(value, "valo_taxa_servico");
                this.ReportPropertyChanged("valo_taxa_servico");
            }
        }
        private Nullable<decimal> _valo_taxa_servico;
        /// <summary>
        /// Nullable&lt;sbyte&gt; holds only -128..127. A caller narrowing an int with an explicit
        /// cast in an unchecked context would wrap, for example 200 becomes -56, before the setter
        /// ever sees it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<sbyte> qtde_pessoas
        {
            get
            {
                return this._qtde_pessoas;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pessoas");
                this._qtde_pessoas = StructuralObject.SetValidValue(value, "qtde_pessoas");
                this.ReportPropertyChanged("qtde_pessoas");
            }
        }
        private Nullable<sbyte> _qtde_pessoas;
        /// <summary>
        /// The total below is not computed from this unit value. Setting this to 10.00 and
        /// qtde_pessoas_couvert to 3 leaves valo_total_couvert_artistico unchanged until a caller
        /// assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_unitario_couvert_artistico
        {
            get
            {
                return this._valo_unitario_couvert_artistico;
            }
            set
            {
                this.ReportPropertyChanging("valo_unitario_couvert_artistico");
                this._valo_unitario_couvert_artistico = StructuralObject.SetValidValue(value, "valo_unitario_couvert_artistico");
                this.ReportPropertyChanged("valo_unitario_couvert_artistico");
            }
        }
        private Nullable<decimal> _valo_unitario_couvert_artistico;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_couvert_artistico
        {
            get
            {
                return this._valo_total_couvert_artistico;
            }
            set
            {
                this.ReportPropertyChanging("valo_total_couvert_artistico");
                this._valo_total_couvert_artistico = StructuralObject.SetValidValue(value, "valo_total_couvert_artistico");
                this.ReportPropertyChanged("valo_total_couvert_artistico");
            }
        }
        private Nullable<decimal> _valo_total_couvert_artistico;
        /// <summary>
        /// Another sbyte count, so it is limited to -128..127 like qtde_pessoas. It is stored apart
        /// from that property, and neither one constrains the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<sbyte> qtde_pessoas_couvert
        {
            get
            {
                return this._qtde_pessoas_couvert;
            }
            set
            {
                this.ReportPropertyChanging("qtde_pessoas_couvert");
                this._qtde_pessoas_couvert = StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                this.ReportPropertyChanged("qtde_pessoas_couvert");
            }
        }
        private Nullable<sbyte> _qtde_pessoas_couvert;
        /// <summary>
        /// This scalar and the cash_caixa_diario_controle navigation member further down are
        /// distinct members; assigning this int does not set or load that navigation member within
        /// this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_caixa_diario_controle
        {
            get
            {
                return this._codi_caixa_diario_controle;
            }
            set
            {
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                this._codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }
        private Nullable<int> _codi_caixa_diario_controle;
        /// <summary>
        /// A required decimal, so fractional quantities such as 2.5 can be stored. It is 0 on an
        /// instance built without the factory until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_unidades_vendidas
        {
            get
            {
                return this._qtde_unidades_vendidas;
            }
            set
            {
                this.ReportPropertyChanging("qtde_unidades_vendidas");
                this._qtde_unidades_vendidas = StructuralObject.SetValidValue(value, "qtde_unidades_vendidas");
                this.ReportPropertyChanged("qtde_unidades_vendidas");
            }
        }
        private decimal _qtde_unidades_vendidas;
        /// <summary>
        /// Required short, 0 unless set, limited to -32768..32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short nume_senha_atendimento
        {
            get
            {
                return this._nume_senha_atendimento;
            }
            set
            {
                this.ReportPropertyChanging("nume_senha_atendimento");
                this._nume_senha_atendimento = StructuralObject.SetValidValue(value, "nume_senha_atendimento");
                this.ReportPropertyChanged("nume_senha_atendimento");
            }
        }
        private short _nume_senha_atendimento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_ordem_servico_oficina
        {
            get
            {
                return this._codi_ordem_servico_oficina;
            }
            set
            {
                this.ReportPropertyChanging("codi_ordem_servico_oficina");
                this._codi_ordem_servico_oficina = StructuralObject.SetValidValue(value, "codi_ordem_servico_oficina");
                this.ReportPropertyChanged("codi_ordem_servico_oficina");
            }
        }
        private Nullable<int> _codi_ordem_servico_oficina;
        /// <summary>
        /// codi_ordem_servico_oficina, codi_aeronave and codi_animal are all optional and left null
        /// by the factory. No setter checks them against each other, so a sale may carry any
        /// combination.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_aeronave
        {
            get
            {
                return this._codi_aeronave;
            }
            set
            {
                this.ReportPropertyChanging("codi_aeronave");
                this._codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                this.ReportPropertyChanged("codi_aeronave");
            }
        }
        private Nullable<short> _codi_aeronave;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_animal
        {
            get
            {
                return this._codi_animal;
            }
            set
            {
                this.ReportPropertyChanging("codi_animal");
                this._codi_animal = StructuralObject.SetValidValue(value, "codi_animal");
                this.ReportPropertyChanged("codi_animal");
            }
        }
        private Nullable<short> _codi_animal;
        /// <summary>
        /// Optional free text; null is accepted and no length or content check is applied.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_autorizado
        {
            get
            {
                return this._nome_autorizado;
            }
            set
            {
                this.ReportPropertyChanging("nome_autorizado");
                this._nome_autorizado = StructuralObject.SetValidValue(value, true, "nome_autorizado");
                this.ReportPropertyChanged("nome_autorizado");
            }
        }
        private string _nome_autorizado;
        /// <summary>
        /// Required int set by the factory; 0 on instances built without it. Uniqueness is not
        /// checked in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int nume_ticket_frentista
        {
            get
            {
                return this._nume_ticket_frentista;
            }
            set
            {
                this.ReportPropertyChanging("nume_ticket_frentista");
                this._nume_ticket_frentista = StructuralObject.SetValidValue(value, "nume_ticket_frentista");
                this.ReportPropertyChanged("nume_ticket_frentista");
            }
        }
        private int _nume_ticket_frentista;
        /// <summary>
        /// Required short, set by the factory alongside nume_ticket_frentista; the two are not
        /// checked against each other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_frentista
        {
            get
            {
                return this._codi_frentista;
            }
            set
            {
                this.ReportPropertyChanging("codi_frentista");
                this._codi_frentista = StructuralObject.SetValidValue(value, "codi_frentista");
                this.ReportPropertyChanged("codi_frentista");
            }
        }
        private short _codi_frentista;
        /// <summary>
        /// Independent of codi_forma_pagamento and of the cash_forma_pagamento navigation member;
        /// no setter copies between these three.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string form_pagto_contrato
        {
            get
            {
                return this._form_pagto_contrato;
            }
            set
            {
                this.ReportPropertyChanging("form_pagto_contrato");
                this._form_pagto_contrato = StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                this.ReportPropertyChanged("form_pagto_contrato");
            }
        }
        private string _form_pagto_contrato;
        /// <summary>
        /// Required decimal set by the factory; it is not derived from valo_bruto, valo_liquido or
        /// any item collection.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_contrato
        {
            get
            {
                return this._valo_total_contrato;
            }
            set
            {
                this.ReportPropertyChanging("valo_total_contrato");
                this._valo_total_contrato = StructuralObject.SetValidValue(value, "valo_total_contrato");
                this.ReportPropertyChanged("valo_total_contrato");
            }
        }
        private decimal _valo_total_contrato;
        /// <summary>
        /// Text stored separately from valo_total_contrato; nothing here keeps the two in agreement
        /// when either changes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_valor_total_contrato
        {
            get
            {
                return this._desc_valor_total_contrato;
            }
            set
            {
                this.ReportPropertyChanging("desc_valor_total_contrato");
                this._desc_valor_total_contrato = StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                this.ReportPropertyChanged("desc_valor_total_contrato");
            }
        }
        private string _desc_valor_total_contrato;
        /// <summary>
        /// Optional short code, null by default and unrelated to any navigation member in this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_comprador2_contrato
        {
            get
            {
                return this._codi_comprador2_contrato;
            }
            set
            {
                this.ReportPropertyChanging("codi_comprador2_contrato");
                this._codi_comprador2_contrato = StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                this.ReportPropertyChanged("codi_comprador2_contrato");
            }
        }
        private Nullable<short> _codi_comprador2_contrato;
        /// <summary>
        /// Nullable date. No code in this class reads it or changes situ_venda when it is set, so
        /// any agreement between the two rests with callers.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cancelamento
        {
            get
            {
                return this._data_cancelamento;
            }
            set
            {
                this.ReportPropertyChanging("data_cancelamento");
                this._data_cancelamento = StructuralObject.SetValidValue(value, "data_cancelamento");
                this.ReportPropertyChanged("data_cancelamento");
            }
        }
        private Nullable<global::System.DateTime> _data_cancelamento;
        /// <summary>
        /// Required short set by the factory; 0 on instances built without it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short nume_contrato
        {
            get
            {
                return this._nume_contrato;
            }
            set
            {
                this.ReportPropertyChanging("nume_contrato");
                this._nume_contrato = StructuralObject.SetValidValue(value, "nume_contrato");
                this.ReportPropertyChanged("nume_contrato");
            }
        }
        private short _nume_contrato;
        /// <summary>
        /// Required int distinct from the key codi_venda; the two are set separately, and this one
        /// carries no EntityKeyProperty flag, so the context does not identify sales by it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int nume_venda_empresa
        {
            get
            {
                return this._nume_venda_empresa;
            }
            set
            {
                this.ReportPropertyChanging("nume_venda_empresa");
                this._nume_venda_empresa = StructuralObject.SetValidValue(value, "nume_venda_empresa");
                this.ReportPropertyChanged("nume_venda_empresa");
            }
        }
        private int _nume_venda_empresa;
        /// <summary>
        /// Optional int code, null by default.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_veiculo_cliente
        {
            get
            {
                return this._codi_veiculo_cliente;
            }
            set
            {
                this.ReportPropertyChanging("codi_veiculo_cliente");
                this._codi_veiculo_cliente = StructuralObject.SetValidValue(value, "codi_veiculo_cliente");
                this.ReportPropertyChanged("codi_veiculo_cliente");
            }
        }
        private Nullable<int> _codi_veiculo_cliente;
        /// <summary>
        /// Navigation member for the payment form. XmlIgnore and SoapIgnore keep it out of XML and
        /// SOAP serialization, while DataMember keeps it in data-contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_forma_pagamentosupra_venda", "cash_forma_pagamento")]
        [DataMemberAttribute()]
        public cash_forma_pagamento cash_forma_pagamento
        {
            get
            {
                // Reads Value of the related EntityReference. It is null when no payment form is
                // related, and also when one is related but has not been loaded into the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("CashModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento").Value;
            }
            // Assigning an entity relates the sale to it, and assigning null clears the
            // relationship. Either way the change goes through the relationship manager rather
            // than a field.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("CashModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself and is hidden from designers by Browsable(false).
        /// Through it callers reach members such as Load and IsLoaded, which the plain navigation
        /// member does not offer.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<cash_forma_pagamento> cash_forma_pagamentoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>("CashModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento");
            }
            set
            {
                // A null value is ignored rather than clearing anything. A non-null reference is
                // handed to InitializeRelatedReference, which is how a reference restored by
                // data-contract deserialization gets attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>("CashModelo.cash_forma_pagamentosupra_venda", "cash_forma_pagamento", value);
                }
            }
        }
        /// <summary>
        /// Installments of the sale. The getter returns the live EntityCollection owned by the
        /// relationship manager, so adding to or removing from it changes the relationship without
        /// any assignment to this property.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendasupra_venda_parcela", "ralritor_venda_parcela")]
        [DataMemberAttribute()]
        public EntityCollection<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_parcela>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda_parcela");
            }
            set
            {
                // Null is ignored, so this setter cannot empty the collection; emptying goes
                // through the returned collection's own Clear or Remove.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_parcela>("CashModelo.ralritor_vendasupra_venda_parcela", "ralritor_venda_parcela", value);
                }
            }
        }
        /// <summary>
        /// Same pattern as cash_forma_pagamento, but using the
        /// ralritor_vendacash_caixa_diario_controle association. The association and role strings
        /// must match the CashModelo model exactly for the relationship manager to resolve this
        /// end.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle")]
        [DataMemberAttribute()]
        public cash_caixa_diario_controle cash_caixa_diario_controle
        {
            get
            {
                // Null either when no cash-control record is related or when it has not been
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("CashModelo.ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("CashModelo.ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<cash_caixa_diario_controle> cash_caixa_diario_controleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>("CashModelo.ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle");
            }
            set
            {
                // As with the payment-form reference, null leaves the existing reference
                // untouched, and only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario_controle>("CashModelo.ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle", value);
                }
            }
        }
        /// <summary>
        /// Items of the sale, backed by the same relationship-manager collection mechanism as the
        /// installments; changes made through the returned collection are tracked without
        /// reassigning this property.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CashModelo", "ralritor_vendasupra_venda_item", "ralritor_venda_item")]
        [DataMemberAttribute()]
        public EntityCollection<ralritor_venda_item> ralritor_venda_item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_venda_item>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda_item");
            }
            set
            {
                // Null is ignored here too, so replacing the items means working through the
                // collection returned by the getter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_venda_item>("CashModelo.ralritor_vendasupra_venda_item", "ralritor_venda_item", value);
                }
            }
        }
        /// <summary>
        /// The only string property declared IsNullable=false, which is why the factory takes it as
        /// a parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string tipo_atend_balcao_delivery
        {
            get
            {
                return this._tipo_atend_balcao_delivery;
            }
            set
            {
                this.ReportPropertyChanging("tipo_atend_balcao_delivery");
                // Passing false for isNullable makes SetValidValue throw on null.
                // ReportPropertyChanging has already run by then, so a changing notification is
                // raised with no matching changed one, and the old value stays in the field. An
                // empty string is accepted, because only null is rejected.
                this._tipo_atend_balcao_delivery = StructuralObject.SetValidValue(value, false, "tipo_atend_balcao_delivery");
                this.ReportPropertyChanged("tipo_atend_balcao_delivery");
            }
        }
        /// <summary>
        /// Null on an instance built with the parameterless constructor, even though the property
        /// is required. The non-null check runs only when the setter is called.
        /// </summary>
        private string _tipo_atend_balcao_delivery;
    }
}
