using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_venda_base")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    public partial class ralritor_venda_base : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Construtores
        /// <summary>
        /// Create a new ralritor_venda_base object.
        /// </summary>
        /// <param name="codi_venda">Initial value of the codi_venda property.</param>
        /// <param name="qtde_unidades_vendidas">Initial value of the qtde_unidades_vendidas property.</param>
        /// <param name="codi_frentista">Initial value of the codi_frentista property.</param>
        /// <param name="valo_total_contrato">Initial value of the valo_total_contrato property.</param>
        public static ralritor_venda_base Createsupra_venda_base(global::System.Int32 codi_venda, global::System.Decimal qtde_unidades_vendidas, global::System.Int16 codi_frentista, global::System.Decimal valo_total_contrato)
        {
            // Only the four properties that cannot be null are taken here, so a new sale starts
            // with those set and every nullable column left as null.
            ralritor_venda_base ralritor_venda_base = new ralritor_venda_base();
            // The assignment goes through the property setter, so the change hooks and change
            // reporting run for a freshly built object too.
            ralritor_venda_base.codi_venda = codi_venda;
            ralritor_venda_base.qtde_unidades_vendidas = qtde_unidades_vendidas;
            ralritor_venda_base.codi_frentista = codi_frentista;
            ralritor_venda_base.valo_total_contrato = valo_total_contrato;
            // Items, instalments, the customer relationship and the payment method are not linked
            // here; they stay empty or null until set through the navigation properties.
            return ralritor_venda_base;
        }
        #endregion

        #region Propriedades Simples
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 codi_venda
        {
            // This is the entity key, the only property marked EntityKeyProperty=true.
            get
            {
                return _codi_venda;
            }
            set
            {
                // Only the key setter compares before writing, so assigning the current key again
                // raises no change notification. Entity Framework rejects a changed key on an
                // entity it is already tracking, and this check keeps a same-value assignment from
                // counting as a change.
                if (_codi_venda != value)
                {
                    // The Changing hook runs before the field is written, so it still sees the old
                    // value while receiving the new one. Reordering these five steps would hand
                    // the hooks and the change tracker the wrong before and after state.
                    this.Oncodi_vendaChanging(value);
                    // ReportPropertyChanging must come before the write so the state manager can
                    // record the original value.
                    this.ReportPropertyChanging("codi_venda");
                    _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                    // ReportPropertyChanged after the write lets the tracker mark the column as
                    // modified for the next save.
                    this.ReportPropertyChanged("codi_venda");
                    this.Oncodi_vendaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Int32 value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key, this setter does not compare with the current value, so
                // assigning the same value still reports a change. Under change tracking that
                // marks the column modified and includes it in the next update.
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                // For a nullable value type SetValidValue accepts null, so clearing the company is
                // allowed.
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                this.Oncodi_ponto_de_acessoChanging(value);
                this.ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                this.ReportPropertyChanged("codi_ponto_de_acesso");
                this.Oncodi_ponto_de_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_de_acessoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                this.Oncodi_forma_pagamentoChanging(value);
                this.ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                this.ReportPropertyChanged("codi_forma_pagamento");
                this.Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return _codi_nfe;
            }
            set
            {
                this.Oncodi_nfeChanging(value);
                this.ReportPropertyChanging("codi_nfe");
                _codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
                this.Oncodi_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfe;
        partial void Oncodi_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                this.Onnume_nfeChanging(value);
                this.ReportPropertyChanging("nume_nfe");
                _nume_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe");
                this.ReportPropertyChanged("nume_nfe");
                this.Onnume_nfeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_nfe;
        partial void Onnume_nfeChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_nfeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> codi_nfce
        {
            get
            {
                return _codi_nfce;
            }
            set
            {
                this.Oncodi_nfceChanging(value);
                this.ReportPropertyChanging("codi_nfce");
                _codi_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfce");
                this.ReportPropertyChanged("codi_nfce");
                this.Oncodi_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_nfce;
        partial void Oncodi_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_nfceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> nume_nfce
        {
            get
            {
                return _nume_nfce;
            }
            set
            {
                this.Onnume_nfceChanging(value);
                this.ReportPropertyChanging("nume_nfce");
                _nume_nfce = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfce");
                this.ReportPropertyChanged("nume_nfce");
                this.Onnume_nfceChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_nfce;
        partial void Onnume_nfceChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_nfceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> data_venda
        {
            get
            {
                return _data_venda;
            }
            set
            {
                this.Ondata_vendaChanging(value);
                this.ReportPropertyChanging("data_venda");
                _data_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_venda");
                this.ReportPropertyChanged("data_venda");
                this.Ondata_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_venda;
        partial void Ondata_vendaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                this.Oncodi_relacionamento_clienteChanging(value);
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
                this.Oncodi_relacionamento_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void Oncodi_relacionamento_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamento_clienteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                this.Onnome_consumidorChanging(value);
                this.ReportPropertyChanging("nome_consumidor");
                // The true argument allows null here, matching IsNullable=true. An empty string is
                // still a distinct value from null and is stored as given.
                _nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
                this.Onnome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnome_consumidorChanging(global::System.String value);
        partial void Onnome_consumidorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            set
            {
                this.Onnume_cpf_cnpjChanging(value);
                this.ReportPropertyChanging("nume_cpf_cnpj");
                // This holds text, not a number, so leading zeros and punctuation are kept exactly
                // as assigned. Null is accepted.
                _nume_cpf_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                this.ReportPropertyChanged("nume_cpf_cnpj");
                this.Onnume_cpf_cnpjChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj;
        partial void Onnume_cpf_cnpjChanging(global::System.String value);
        partial void Onnume_cpf_cnpjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                this.Oncodi_funcionario_vendedorChanging(value);
                this.ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                this.ReportPropertyChanged("codi_funcionario_vendedor");
                this.Oncodi_funcionario_vendedorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void Oncodi_funcionario_vendedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionario_vendedorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                this.Oncodi_usuario_responsavelChanging(value);
                this.ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                this.ReportPropertyChanged("codi_usuario_responsavel");
                this.Oncodi_usuario_responsavelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                this.Oncodi_orcamentoChanging(value);
                this.ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_orcamento");
                this.ReportPropertyChanged("codi_orcamento");
                this.Oncodi_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        partial void Oncodi_orcamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_orcamentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                this.Oncodi_prevendaChanging(value);
                this.ReportPropertyChanging("codi_prevenda");
                _codi_prevenda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_prevenda");
                this.ReportPropertyChanged("codi_prevenda");
                this.Oncodi_prevendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_prevenda;
        partial void Oncodi_prevendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_prevendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                // The hook names on the decimal properties begin with "O" rather than "On". Any
                // partial implementation must match these names exactly, or it compiles as a
                // separate method and is never called.
                this.Ovalo_brutoChanging(value);
                this.ReportPropertyChanging("valo_bruto");
                // Decimal keeps exact cents, so gross, net, discount and fee amounts do not pick
                // up binary rounding. Null means no value, which is not the same as zero.
                _valo_bruto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_bruto");
                this.ReportPropertyChanged("valo_bruto");
                this.Ovalo_brutoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
        partial void Ovalo_brutoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_brutoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                this.Ovalo_liquidoChanging(value);
                this.ReportPropertyChanging("valo_liquido");
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                this.ReportPropertyChanged("valo_liquido");
                this.Ovalo_liquidoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
        partial void Ovalo_liquidoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_liquidoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                this.Operc_descontoChanging(value);
                this.ReportPropertyChanging("perc_desconto");
                // The percentage and the matching amount are separate columns. Nothing in this
                // class keeps them in step, so changing one leaves the other as it was.
                _perc_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_desconto");
                this.ReportPropertyChanged("perc_desconto");
                this.Operc_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        partial void Operc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Operc_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                this.Ovalo_descontoChanging(value);
                this.ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_desconto");
                this.ReportPropertyChanged("valo_desconto");
                this.Ovalo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void Ovalo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_descontoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String obse_venda
        {
            get
            {
                return _obse_venda;
            }
            set
            {
                this.Onobse_vendaChanging(value);
                this.ReportPropertyChanging("obse_venda");
                _obse_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_venda");
                this.ReportPropertyChanged("obse_venda");
                this.Onobse_vendaChanged();
            }
        }
        private global::System.String _obse_venda;
        partial void Onobse_vendaChanging(global::System.String value);
        partial void Onobse_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String situ_venda
        {
            get
            {
                return _situ_venda;
            }
            set
            {
                this.Onsitu_vendaChanging(value);
                this.ReportPropertyChanging("situ_venda");
                _situ_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_venda");
                this.ReportPropertyChanged("situ_venda");
                this.Onsitu_vendaChanged();
            }
        }
        private global::System.String _situ_venda;
        partial void Onsitu_vendaChanging(global::System.String value);
        partial void Onsitu_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_custo_venda
        {
            get
            {
                return _valo_custo_venda;
            }
            set
            {
                this.Ovalo_custo_vendaChanging(value);
                this.ReportPropertyChanging("valo_custo_venda");
                _valo_custo_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_custo_venda");
                this.ReportPropertyChanged("valo_custo_venda");
                this.Ovalo_custo_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_custo_venda;
        partial void Ovalo_custo_vendaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_custo_vendaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> perc_taxa_servico
        {
            get
            {
                return _perc_taxa_servico;
            }
            set
            {
                this.Operc_taxa_servicoChanging(value);
                this.ReportPropertyChanging("perc_taxa_servico");
                _perc_taxa_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_taxa_servico");
                this.ReportPropertyChanged("perc_taxa_servico");
                this.Operc_taxa_servicoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_taxa_servico;
        partial void Operc_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Operc_taxa_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_taxa_servico
        {
            get
            {
                return _valo_taxa_servico;
            }
            set
            {
                this.Ovalo_taxa_servicoChanging(value);
                this.ReportPropertyChanging("valo_taxa_servico");
                _valo_taxa_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_taxa_servico");
                this.ReportPropertyChanged("valo_taxa_servico");
                this.Ovalo_taxa_servicoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_taxa_servico;
        partial void Ovalo_taxa_servicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_taxa_servicoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_unitario_couvert_artistico
        {
            get
            {
                return _valo_unitario_couvert_artistico;
            }
            set
            {
                this.Ovalo_unitario_couvert_artisticoChanging(value);
                this.ReportPropertyChanging("valo_unitario_couvert_artistico");
                // The unit and total cover charges are stored independently. The total is not
                // computed here from the unit value and the headcount.
                _valo_unitario_couvert_artistico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario_couvert_artistico");
                this.ReportPropertyChanged("valo_unitario_couvert_artistico");
                this.Ovalo_unitario_couvert_artisticoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_unitario_couvert_artistico;
        partial void Ovalo_unitario_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_unitario_couvert_artisticoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Decimal> valo_total_couvert_artistico
        {
            get
            {
                return _valo_total_couvert_artistico;
            }
            set
            {
                this.Ovalo_total_couvert_artisticoChanging(value);
                this.ReportPropertyChanging("valo_total_couvert_artistico");
                _valo_total_couvert_artistico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_couvert_artistico");
                this.ReportPropertyChanged("valo_total_couvert_artistico");
                this.Ovalo_total_couvert_artisticoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_total_couvert_artistico;
        partial void Ovalo_total_couvert_artisticoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Ovalo_total_couvert_artisticoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas
        {
            get
            {
                return _qtde_pessoas;
            }
            set
            {
                this.Onqtde_pessoasChanging(value);
                this.ReportPropertyChanging("qtde_pessoas");
                // SByte limits the headcount to -128 through 127. A larger count cannot be stored
                // in this type.
                _qtde_pessoas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pessoas");
                this.ReportPropertyChanged("qtde_pessoas");
                this.Onqtde_pessoasChanged();
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas;
        partial void Onqtde_pessoasChanging(global::System.Nullable<global::System.SByte> value);
        partial void Onqtde_pessoasChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.SByte> qtde_pessoas_couvert
        {
            get
            {
                return _qtde_pessoas_couvert;
            }
            set
            {
                this.Onqtde_pessoas_couvertChanging(value);
                this.ReportPropertyChanging("qtde_pessoas_couvert");
                // Same SByte range as qtde_pessoas, and the two counts are not tied to each other
                // here.
                _qtde_pessoas_couvert = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_pessoas_couvert");
                this.ReportPropertyChanged("qtde_pessoas_couvert");
                this.Onqtde_pessoas_couvertChanged();
            }
        }
        private global::System.Nullable<global::System.SByte> _qtde_pessoas_couvert;
        partial void Onqtde_pessoas_couvertChanging(global::System.Nullable<global::System.SByte> value);
        partial void Onqtde_pessoas_couvertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                this.Oncodi_caixa_diario_controleChanging(value);
                this.ReportPropertyChanging("codi_caixa_diario_controle");
                _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                this.ReportPropertyChanged("codi_caixa_diario_controle");
                this.Oncodi_caixa_diario_controleChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diario_controleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Decimal qtde_unidades_vendidas
        {
            get
            {
                return _qtde_unidades_vendidas;
            }
            set
            {
                // The column cannot be null, so the type is plain decimal. A sale built without
                // the factory starts at 0 here, not null.
                this.Onqtde_unidades_vendidasChanging(value);
                this.ReportPropertyChanging("qtde_unidades_vendidas");
                _qtde_unidades_vendidas = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_unidades_vendidas");
                this.ReportPropertyChanged("qtde_unidades_vendidas");
                this.Onqtde_unidades_vendidasChanged();
            }
        }
        private global::System.Decimal _qtde_unidades_vendidas;
        partial void Onqtde_unidades_vendidasChanging(global::System.Decimal value);
        partial void Onqtde_unidades_vendidasChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                this.Oncodi_aeronaveChanging(value);
                this.ReportPropertyChanging("codi_aeronave");
                _codi_aeronave = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_aeronave");
                this.ReportPropertyChanged("codi_aeronave");
                this.Oncodi_aeronaveChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_aeronave;
        partial void Oncodi_aeronaveChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_aeronaveChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_animal
        {
            get
            {
                return _codi_animal;
            }
            set
            {
                this.Oncodi_animalChanging(value);
                this.ReportPropertyChanging("codi_animal");
                _codi_animal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_animal");
                this.ReportPropertyChanged("codi_animal");
                this.Oncodi_animalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal;
        partial void Oncodi_animalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String nome_autorizado
        {
            get
            {
                return _nome_autorizado;
            }
            set
            {
                this.Onnome_autorizadoChanging(value);
                this.ReportPropertyChanging("nome_autorizado");
                _nome_autorizado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_autorizado");
                this.ReportPropertyChanged("nome_autorizado");
                this.Onnome_autorizadoChanged();
            }
        }
        private global::System.String _nome_autorizado;
        partial void Onnome_autorizadoChanging(global::System.String value);
        partial void Onnome_autorizadoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int32> nume_ticket_frentista
        {
            get
            {
                return _nume_ticket_frentista;
            }
            set
            {
                this.Onnume_ticket_frentistaChanging(value);
                this.ReportPropertyChanging("nume_ticket_frentista");
                _nume_ticket_frentista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_ticket_frentista");
                this.ReportPropertyChanged("nume_ticket_frentista");
                this.Onnume_ticket_frentistaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nume_ticket_frentista;
        partial void Onnume_ticket_frentistaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnume_ticket_frentistaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 codi_frentista
        {
            get
            {
                return _codi_frentista;
            }
            set
            {
                // This is a non-nullable Int16, so an object built without the factory holds 0
                // here until it is assigned.
                this.Oncodi_frentistaChanging(value);
                this.ReportPropertyChanging("codi_frentista");
                _codi_frentista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_frentista");
                this.ReportPropertyChanged("codi_frentista");
                this.Oncodi_frentistaChanged();
            }
        }
        private global::System.Int16 _codi_frentista;
        partial void Oncodi_frentistaChanging(global::System.Int16 value);
        partial void Oncodi_frentistaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String form_pagto_contrato
        {
            get
            {
                return _form_pagto_contrato;
            }
            set
            {
                this.Onform_pagto_contratoChanging(value);
                this.ReportPropertyChanging("form_pagto_contrato");
                _form_pagto_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                this.ReportPropertyChanged("form_pagto_contrato");
                this.Onform_pagto_contratoChanged();
            }
        }
        private global::System.String _form_pagto_contrato;
        partial void Onform_pagto_contratoChanging(global::System.String value);
        partial void Onform_pagto_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Decimal valo_total_contrato
        {
            get
            {
                return _valo_total_contrato;
            }
            set
            {
                // A plain decimal that cannot be null. It defaults to 0 when the factory is not
                // used.
                this.Ovalo_total_contratoChanging(value);
                this.ReportPropertyChanging("valo_total_contrato");
                _valo_total_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_contrato");
                this.ReportPropertyChanged("valo_total_contrato");
                this.Ovalo_total_contratoChanged();
            }
        }
        private global::System.Decimal _valo_total_contrato;
        partial void Ovalo_total_contratoChanging(global::System.Decimal value);
        partial void Ovalo_total_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String desc_valor_total_contrato
        {
            get
            {
                return _desc_valor_total_contrato;
            }
            set
            {
                // This text accompanies the total; it is not derived from valo_total_contrato and
                // is not updated when that amount changes.
                this.Ondesc_valor_total_contratoChanging(value);
                this.ReportPropertyChanging("desc_valor_total_contrato");
                _desc_valor_total_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                this.ReportPropertyChanged("desc_valor_total_contrato");
                this.Ondesc_valor_total_contratoChanged();
            }
        }
        private global::System.String _desc_valor_total_contrato;
        partial void Ondesc_valor_total_contratoChanging(global::System.String value);
        partial void Ondesc_valor_total_contratoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.Int16> codi_comprador2_contrato
        {
            get
            {
                return _codi_comprador2_contrato;
            }
            set
            {
                this.Oncodi_comprador2_contratoChanging(value);
                this.ReportPropertyChanging("codi_comprador2_contrato");
                _codi_comprador2_contrato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                this.ReportPropertyChanged("codi_comprador2_contrato");
                this.Oncodi_comprador2_contratoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_comprador2_contrato;
        partial void Oncodi_comprador2_contratoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_comprador2_contratoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("DalvatecModelo", "ralritor_venda_basesupra_venda_base_item", "ralritor_venda_base_item")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.ralritor_venda_base_item> ralritor_venda_base_item
        {
            get
            {
                // The collection is obtained through the relationship manager on every access. An
                // unloaded relationship gives an empty collection rather than null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.ralritor_venda_base_item>("DalvatecModelo.ralritor_venda_basesupra_venda_base_item", "ralritor_venda_base_item");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place. A
                // non-null collection is attached through InitializeRelatedCollection, which
                // exists for building the graph during serialization, not for swapping contents on
                // a tracked entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.ralritor_venda_base_item>("DalvatecModelo.ralritor_venda_basesupra_venda_base_item", "ralritor_venda_base_item", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("DalvatecModelo", "ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base_parcela")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.ralritor_venda_base_parcela> ralritor_venda_base_parcela
        {
            get
            {
                // Instalments follow the same rule as items: the collection is never null, and it
                // is empty until loaded or added to.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::Dalvatec.ralritor_venda_base_parcela>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base_parcela");
            }
            set
            {
                // Null is ignored here as well, so this setter cannot clear the instalments.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.ralritor_venda_base_parcela>("DalvatecModelo.ralritor_venda_basesupra_venda_base_parcela", "ralritor_venda_base_parcela", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("DalvatecModelo", "geral_relacionamentosupra_venda_base", "geral_relacionamento")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::Dalvatec.geral_relacionamento geral_relacionamento
        {
            get
            {
                // Value is null when the related customer relationship has not been loaded or set.
                // Check for null, or load through geral_relacionamentoReference first.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda_base", "geral_relacionamento").Value;
            }
            // Assigning null here clears the link, unlike the collection setters, which ignore
            // null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda_base", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Returns the enumerator for accessing the property 'geral_relacionamento' which has entity type 'geral_relacionamento'.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // The reference object is what exposes Load and IsLoaded for the customer
                // relationship. It is hidden from designers with Browsable(false).
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda_base", "geral_relacionamento");
            }
            set
            {
                // A null reference is ignored. A non-null one is attached through
                // InitializeRelatedReference, which is used when the object graph is rebuilt
                // during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_venda_base", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationProperty("DalvatecModelo", "cash_forma_pagamentosupra_venda_base", "cash_forma_pagamento")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::Dalvatec.cash_forma_pagamento cash_forma_pagamento
        {
            get
            {
                // Null until the payment method is loaded or assigned. The codi_forma_pagamento
                // column can hold a value while this is still null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_forma_pagamento>("DalvatecModelo.cash_forma_pagamentosupra_venda_base", "cash_forma_pagamento").Value;
            }
            // Setting this changes the relationship, and null removes the link to the payment
            // method.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_forma_pagamento>("DalvatecModelo.cash_forma_pagamentosupra_venda_base", "cash_forma_pagamento").Value = value;
            }
        }
        /// <summary>
        /// Returns the enumerator for accessing the property 'cash_forma_pagamento' which has entity type 'cash_forma_pagamento'.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.cash_forma_pagamento> cash_forma_pagamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_forma_pagamento>("DalvatecModelo.cash_forma_pagamentosupra_venda_base", "cash_forma_pagamento");
            }
            set
            {
                // Null is ignored, so an existing reference object is never replaced with null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_forma_pagamento>("DalvatecModelo.cash_forma_pagamentosupra_venda_base", "cash_forma_pagamento", value);
                }
            }
        }
    
        #endregion

    }
}
