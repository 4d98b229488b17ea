#pragma warning disable 1591

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_cheque_recebido_status")]
    public partial class cash_cheque_recebido_status : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_cheque_recebido_status object.
        /// </summary>
        /// <param name="codi_cheque_recebido_status">Initial value of the codi_cheque_recebido_status property.</param>
        /// <param name="stat_visivel_venda">Initial value of the stat_visivel_venda property.</param>
        public static cash_cheque_recebido_status Createcash_cheque_recebido_status(global::System.Int16 codi_cheque_recebido_status, global::System.Boolean stat_visivel_venda)
        {
            cash_cheque_recebido_status cash_cheque_recebido_status = new cash_cheque_recebido_status();
            cash_cheque_recebido_status.codi_cheque_recebido_status = codi_cheque_recebido_status;
            cash_cheque_recebido_status.stat_visivel_venda = stat_visivel_venda;
            return cash_cheque_recebido_status;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_cheque_recebido_status
        {
            get
            {
                return _codi_cheque_recebido_status;
            }
            set
            {
                if (_codi_cheque_recebido_status != value)
                {
                    Oncodi_cheque_recebido_statusChanging(value);
                    ReportPropertyChanging("codi_cheque_recebido_status");
                    _codi_cheque_recebido_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_cheque_recebido_status");
                    ReportPropertyChanged("codi_cheque_recebido_status");
                    Oncodi_cheque_recebido_statusChanged();
                }
            }
        }
        private global::System.Int16 _codi_cheque_recebido_status;
        partial void Oncodi_cheque_recebido_statusChanging(global::System.Int16 value);
        partial void Oncodi_cheque_recebido_statusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abre_cheque_status
        {
            get
            {
                return _abre_cheque_status;
            }
            set
            {
                Onabre_cheque_statusChanging(value);
                ReportPropertyChanging("abre_cheque_status");
                _abre_cheque_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "abre_cheque_status");
                ReportPropertyChanged("abre_cheque_status");
                Onabre_cheque_statusChanged();
            }
        }
        private global::System.String _abre_cheque_status;
        partial void Onabre_cheque_statusChanging(global::System.String value);
        partial void Onabre_cheque_statusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_cheque_status
        {
            get
            {
                return _desc_cheque_status;
            }
            set
            {
                Ondesc_cheque_statusChanging(value);
                ReportPropertyChanging("desc_cheque_status");
                _desc_cheque_status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_cheque_status");
                ReportPropertyChanged("desc_cheque_status");
                Ondesc_cheque_statusChanged();
            }
        }
        private global::System.String _desc_cheque_status;
        partial void Ondesc_cheque_statusChanging(global::System.String value);
        partial void Ondesc_cheque_statusChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_visivel_venda
        {
            get
            {
                return _stat_visivel_venda;
            }
            set
            {
                Onstat_visivel_vendaChanging(value);
                ReportPropertyChanging("stat_visivel_venda");
                _stat_visivel_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_visivel_venda");
                ReportPropertyChanged("stat_visivel_venda");
                Onstat_visivel_vendaChanged();
            }
        }
        private global::System.Boolean _stat_visivel_venda;
        partial void Onstat_visivel_vendaChanging(global::System.Boolean value);
        partial void Onstat_visivel_vendaChanged();

        #endregion
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conciliacao_tef")]
    public partial class cash_conciliacao_tef : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_conciliacao_tef object.
        /// </summary>
        /// <param name="codi_conciliacao_tef">Initial value of the codi_conciliacao_tef property.</param>
        /// <param name="tipo_meio_pagamento">Initial value of the tipo_meio_pagamento property.</param>
        public static cash_conciliacao_tef Createcash_conciliacao_tef(global::System.Int32 codi_conciliacao_tef, global::System.SByte tipo_meio_pagamento)
        {
            cash_conciliacao_tef cash_conciliacao_tef = new cash_conciliacao_tef();
            cash_conciliacao_tef.codi_conciliacao_tef = codi_conciliacao_tef;
            cash_conciliacao_tef.tipo_meio_pagamento = tipo_meio_pagamento;
            return cash_conciliacao_tef;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conciliacao_tef
        {
            get
            {
                return _codi_conciliacao_tef;
            }
            set
            {
                if (_codi_conciliacao_tef != value)
                {
                    Oncodi_conciliacao_tefChanging(value);
                    ReportPropertyChanging("codi_conciliacao_tef");
                    _codi_conciliacao_tef = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conciliacao_tef");
                    ReportPropertyChanged("codi_conciliacao_tef");
                    Oncodi_conciliacao_tefChanged();
                }
            }
        }
        private global::System.Int32 _codi_conciliacao_tef;
        partial void Oncodi_conciliacao_tefChanging(global::System.Int32 value);
        partial void Oncodi_conciliacao_tefChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.SByte tipo_meio_pagamento
        {
            get
            {
                return _tipo_meio_pagamento;
            }
            set
            {
                Ontipo_meio_pagamentoChanging(value);
                ReportPropertyChanging("tipo_meio_pagamento");
                _tipo_meio_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tipo_meio_pagamento");
                ReportPropertyChanged("tipo_meio_pagamento");
                Ontipo_meio_pagamentoChanged();
            }
        }
        private global::System.SByte _tipo_meio_pagamento;
        partial void Ontipo_meio_pagamentoChanging(global::System.SByte value);
        partial void Ontipo_meio_pagamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();

        #endregion
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conciliacao_tef_item")]
    public partial class cash_conciliacao_tef_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_conciliacao_tef_item object.
        /// </summary>
        /// <param name="codi_conciliacao_tef_item">Initial value of the codi_conciliacao_tef_item property.</param>
        /// <param name="valo_venda">Initial value of the valo_venda property.</param>
        /// <param name="valo_recebido">Initial value of the valo_recebido property.</param>
        /// <param name="valo_taxa">Initial value of the valo_taxa property.</param>
        public static cash_conciliacao_tef_item Createcash_conciliacao_tef_item(global::System.Int32 codi_conciliacao_tef_item, global::System.Decimal valo_venda, global::System.Decimal valo_recebido, global::System.Decimal valo_taxa)
        {
            cash_conciliacao_tef_item cash_conciliacao_tef_item = new cash_conciliacao_tef_item();
            cash_conciliacao_tef_item.codi_conciliacao_tef_item = codi_conciliacao_tef_item;
            cash_conciliacao_tef_item.valo_venda = valo_venda;
            cash_conciliacao_tef_item.valo_recebido = valo_recebido;
            cash_conciliacao_tef_item.valo_taxa = valo_taxa;
            return cash_conciliacao_tef_item;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conciliacao_tef_item
        {
            get
            {
                return _codi_conciliacao_tef_item;
            }
            set
            {
                if (_codi_conciliacao_tef_item != value)
                {
                    Oncodi_conciliacao_tef_itemChanging(value);
                    ReportPropertyChanging("codi_conciliacao_tef_item");
                    _codi_conciliacao_tef_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conciliacao_tef_item");
                    ReportPropertyChanged("codi_conciliacao_tef_item");
                    Oncodi_conciliacao_tef_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_conciliacao_tef_item;
        partial void Oncodi_conciliacao_tef_itemChanging(global::System.Int32 value);
        partial void Oncodi_conciliacao_tef_itemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conciliacao_tef
        {
            get
            {
                return _codi_conciliacao_tef;
            }
            set
            {
                Oncodi_conciliacao_tefChanging(value);
                ReportPropertyChanging("codi_conciliacao_tef");
                _codi_conciliacao_tef = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conciliacao_tef");
                ReportPropertyChanged("codi_conciliacao_tef");
                Oncodi_conciliacao_tefChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conciliacao_tef;
        partial void Oncodi_conciliacao_tefChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conciliacao_tefChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                Oncodi_venda_parcelaChanging(value);
                ReportPropertyChanging("codi_venda_parcela");
                _codi_venda_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda_parcela");
                ReportPropertyChanged("codi_venda_parcela");
                Oncodi_venda_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda_parcela;
        partial void Oncodi_venda_parcelaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_venda_parcelaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_venda
        {
            get
            {
                return _valo_venda;
            }
            set
            {
                Onvalo_vendaChanging(value);
                ReportPropertyChanging("valo_venda");
                _valo_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_venda");
                ReportPropertyChanged("valo_venda");
                Onvalo_vendaChanged();
            }
        }
        private global::System.Decimal _valo_venda;
        partial void Onvalo_vendaChanging(global::System.Decimal value);
        partial void Onvalo_vendaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_recebido
        {
            get
            {
                return _valo_recebido;
            }
            set
            {
                Onvalo_recebidoChanging(value);
                ReportPropertyChanging("valo_recebido");
                _valo_recebido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recebido");
                ReportPropertyChanged("valo_recebido");
                Onvalo_recebidoChanged();
            }
        }
        private global::System.Decimal _valo_recebido;
        partial void Onvalo_recebidoChanging(global::System.Decimal value);
        partial void Onvalo_recebidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_taxa
        {
            get
            {
                return _valo_taxa;
            }
            set
            {
                Onvalo_taxaChanging(value);
                ReportPropertyChanging("valo_taxa");
                _valo_taxa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_taxa");
                ReportPropertyChanged("valo_taxa");
                Onvalo_taxaChanged();
            }
        }
        private global::System.Decimal _valo_taxa;
        partial void Onvalo_taxaChanging(global::System.Decimal value);
        partial void Onvalo_taxaChanged();

        #endregion
        
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_cliente")]
    public partial class cash_conta_cliente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_conta_cliente object.
        /// </summary>
        /// <param name="codi_conta_cliente">Initial value of the codi_conta_cliente property.</param>
        /// <param name="valo_movimento">Initial value of the valo_movimento property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        /// <param name="codi_banco_caixa_destino">Initial value of the codi_banco_caixa_destino property.</param>
        /// <param name="codi_conta_receber_recebimento">Initial value of the codi_conta_receber_recebimento property.</param>
        /// <param name="codi_conta_corrente">Initial value of the codi_conta_corrente property.</param>
        /// <param name="codi_caixa_diario">Initial value of the codi_caixa_diario property.</param>
        /// <param name="codi_conta_estornado">Initial value of the codi_conta_estornado property.</param>
        /// <param name="codi_conta_estorno">Initial value of the codi_conta_estorno property.</param>
        public static cash_conta_cliente Createcash_conta_cliente(global::System.Int32 codi_conta_cliente, global::System.Decimal valo_movimento, global::System.Decimal valo_saldo, global::System.Int16 codi_banco_caixa_destino, global::System.Int32 codi_conta_receber_recebimento, global::System.Int32 codi_conta_corrente, global::System.Int32 codi_caixa_diario, global::System.Int32 codi_conta_estornado, global::System.Int32 codi_conta_estorno)
        {
            cash_conta_cliente cash_conta_cliente = new cash_conta_cliente();
            cash_conta_cliente.codi_conta_cliente = codi_conta_cliente;
            cash_conta_cliente.valo_movimento = valo_movimento;
            cash_conta_cliente.valo_saldo = valo_saldo;
            cash_conta_cliente.codi_banco_caixa_destino = codi_banco_caixa_destino;
            cash_conta_cliente.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
            cash_conta_cliente.codi_conta_corrente = codi_conta_corrente;
            cash_conta_cliente.codi_caixa_diario = codi_caixa_diario;
            cash_conta_cliente.codi_conta_estornado = codi_conta_estornado;
            cash_conta_cliente.codi_conta_estorno = codi_conta_estorno;
            return cash_conta_cliente;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_cliente
        {
            get
            {
                return _codi_conta_cliente;
            }
            set
            {
                if (_codi_conta_cliente != value)
                {
                    Oncodi_conta_clienteChanging(value);
                    ReportPropertyChanging("codi_conta_cliente");
                    _codi_conta_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_cliente");
                    ReportPropertyChanged("codi_conta_cliente");
                    Oncodi_conta_clienteChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_cliente;
        partial void Oncodi_conta_clienteChanging(global::System.Int32 value);
        partial void Oncodi_conta_clienteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_movimento
        {
            get
            {
                return _desc_movimento;
            }
            set
            {
                Ondesc_movimentoChanging(value);
                ReportPropertyChanging("desc_movimento");
                _desc_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_movimento");
                ReportPropertyChanged("desc_movimento");
                Ondesc_movimentoChanged();
            }
        }
        private global::System.String _desc_movimento;
        partial void Ondesc_movimentoChanging(global::System.String value);
        partial void Ondesc_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_movimento
        {
            get
            {
                return _valo_movimento;
            }
            set
            {
                Onvalo_movimentoChanging(value);
                ReportPropertyChanging("valo_movimento");
                _valo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_movimento");
                ReportPropertyChanged("valo_movimento");
                Onvalo_movimentoChanged();
            }
        }
        private global::System.Decimal _valo_movimento;
        partial void Onvalo_movimentoChanging(global::System.Decimal value);
        partial void Onvalo_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_saldo
        {
            get
            {
                return _valo_saldo;
            }
            set
            {
                Onvalo_saldoChanging(value);
                ReportPropertyChanging("valo_saldo");
                _valo_saldo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo");
                ReportPropertyChanged("valo_saldo");
                Onvalo_saldoChanged();
            }
        }
        private global::System.Decimal _valo_saldo;
        partial void Onvalo_saldoChanging(global::System.Decimal value);
        partial void Onvalo_saldoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_movimento
        {
            get
            {
                return _tipo_movimento;
            }
            set
            {
                Ontipo_movimentoChanging(value);
                ReportPropertyChanging("tipo_movimento");
                _tipo_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_movimento");
                ReportPropertyChanged("tipo_movimento");
                Ontipo_movimentoChanged();
            }
        }
        private global::System.String _tipo_movimento;
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                _nume_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_origem_movimento
        {
            get
            {
                return _tipo_origem_movimento;
            }
            set
            {
                Ontipo_origem_movimentoChanging(value);
                ReportPropertyChanging("tipo_origem_movimento");
                _tipo_origem_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_origem_movimento");
                ReportPropertyChanged("tipo_origem_movimento");
                Ontipo_origem_movimentoChanged();
            }
        }
        private global::System.String _tipo_origem_movimento;
        partial void Ontipo_origem_movimentoChanging(global::System.String value);
        partial void Ontipo_origem_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_destino_movimento
        {
            get
            {
                return _tipo_destino_movimento;
            }
            set
            {
                Ontipo_destino_movimentoChanging(value);
                ReportPropertyChanging("tipo_destino_movimento");
                _tipo_destino_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_destino_movimento");
                ReportPropertyChanged("tipo_destino_movimento");
                Ontipo_destino_movimentoChanged();
            }
        }
        private global::System.String _tipo_destino_movimento;
        partial void Ontipo_destino_movimentoChanging(global::System.String value);
        partial void Ontipo_destino_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa_destino
        {
            get
            {
                return _codi_banco_caixa_destino;
            }
            set
            {
                Oncodi_banco_caixa_destinoChanging(value);
                ReportPropertyChanging("codi_banco_caixa_destino");
                _codi_banco_caixa_destino = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino");
                ReportPropertyChanged("codi_banco_caixa_destino");
                Oncodi_banco_caixa_destinoChanged();
            }
        }
        private global::System.Int16 _codi_banco_caixa_destino;
        partial void Oncodi_banco_caixa_destinoChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixa_destinoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber_recebimento
        {
            get
            {
                return _codi_conta_receber_recebimento;
            }
            set
            {
                Oncodi_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_conta_receber_recebimento");
                _codi_conta_receber_recebimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
                ReportPropertyChanged("codi_conta_receber_recebimento");
                Oncodi_conta_receber_recebimentoChanged();
            }
        }
        private global::System.Int32 _codi_conta_receber_recebimento;
        partial void Oncodi_conta_receber_recebimentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_receber_recebimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_pagar_pagamento
        {
            get
            {
                return _codi_conta_pagar_pagamento;
            }
            set
            {
                Oncodi_conta_pagar_pagamentoChanging(value);
                ReportPropertyChanging("codi_conta_pagar_pagamento");
                _codi_conta_pagar_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
                ReportPropertyChanged("codi_conta_pagar_pagamento");
                Oncodi_conta_pagar_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_pagar_pagamento;
        partial void Oncodi_conta_pagar_pagamentoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_pagamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Int32 _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Int32 value);
        partial void Oncodi_conta_correnteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Int32 _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_estornado
        {
            get
            {
                return _codi_conta_estornado;
            }
            set
            {
                Oncodi_conta_estornadoChanging(value);
                ReportPropertyChanging("codi_conta_estornado");
                _codi_conta_estornado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_estornado");
                ReportPropertyChanged("codi_conta_estornado");
                Oncodi_conta_estornadoChanged();
            }
        }
        private global::System.Int32 _codi_conta_estornado;
        partial void Oncodi_conta_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_conta_estornadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_estorno
        {
            get
            {
                return _codi_conta_estorno;
            }
            set
            {
                Oncodi_conta_estornoChanging(value);
                ReportPropertyChanging("codi_conta_estorno");
                _codi_conta_estorno = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_estorno");
                ReportPropertyChanged("codi_conta_estorno");
                Oncodi_conta_estornoChanged();
            }
        }
        private global::System.Int32 _codi_conta_estorno;
        partial void Oncodi_conta_estornoChanging(global::System.Int32 value);
        partial void Oncodi_conta_estornoChanged();

        #endregion
        
    }

    #endregion

    
}

#pragma warning restore 1591
