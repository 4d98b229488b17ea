using System;

namespace Cash
{
    /// <summary>
    /// No Metadoc comments were found for type 'Cash.cash_conta_cliente'
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_conta_cliente")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_cliente : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new cash_conta_cliente object.
        /// </summary>
        /// <param name="codi_conta_cliente">Initial value of the codi_conta_cliente property.</param>
        /// <param name="valo_movimento">Initial value of the valo_movimento property.</param>
        /// <param name="codi_conta_estorno">Initial value of the codi_conta_estorno property.</param>
        /// <param name="codi_conta_receber_recebimento">Initial value of the codi_conta_receber_recebimento property.</param>
        /// <param name="codi_conta_corrente">Initial value of the codi_conta_corrente property.</param>
        /// <param name="codi_banco_caixa_destino">Initial value of the codi_banco_caixa_destino property.</param>
        /// <param name="codi_caixa_diario">Initial value of the codi_caixa_diario property.</param>
        /// <param name="codi_conta_estornado">Initial value of the codi_conta_estornado property.</param>
        /// <param name="valo_saldo">Initial value of the valo_saldo property.</param>
        public static cash_conta_cliente Createcash_conta_cliente(global::System.Int32 codi_conta_cliente, global::System.Decimal valo_movimento, global::System.Int32 codi_conta_estorno, global::System.Int32 codi_conta_receber_recebimento, global::System.Int32 codi_conta_corrente, global::System.Int16 codi_banco_caixa_destino, global::System.Int32 codi_caixa_diario, global::System.Int32 codi_conta_estornado, global::System.Decimal valo_saldo)
        {
            cash_conta_cliente cash_conta_cliente = new cash_conta_cliente();
            cash_conta_cliente.codi_conta_cliente = codi_conta_cliente;
            cash_conta_cliente.valo_movimento = valo_movimento;
            cash_conta_cliente.codi_conta_estorno = codi_conta_estorno;
            cash_conta_cliente.codi_conta_receber_recebimento = codi_conta_receber_recebimento;
            cash_conta_cliente.codi_conta_corrente = codi_conta_corrente;
            cash_conta_cliente.codi_banco_caixa_destino = codi_banco_caixa_destino;
            cash_conta_cliente.codi_caixa_diario = codi_caixa_diario;
            cash_conta_cliente.codi_conta_estornado = codi_conta_estornado;
            cash_conta_cliente.valo_saldo = valo_saldo;
            return cash_conta_cliente;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_cliente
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
        private global::System.Int32 _codi_conta_cliente = default(global::System.Int32);
        partial void Oncodi_conta_clienteChanging(global::System.Int32 value);
        partial void Oncodi_conta_clienteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_empresa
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
        private Nullable<global::System.Int16> _codi_empresa = default(Nullable<global::System.Int16>);
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property data_movimento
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
        private Nullable<global::System.DateTime> _data_movimento = default(Nullable<global::System.DateTime>);
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property desc_movimento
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
        private global::System.String _desc_movimento = default(global::System.String);
        partial void Ondesc_movimentoChanging(global::System.String value);
        partial void Ondesc_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property valo_movimento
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
        private global::System.Decimal _valo_movimento = default(global::System.Decimal);
        partial void Onvalo_movimentoChanging(global::System.Decimal value);
        partial void Onvalo_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property tipo_movimento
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
        private global::System.String _tipo_movimento = default(global::System.String);
        partial void Ontipo_movimentoChanging(global::System.String value);
        partial void Ontipo_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_relacionamento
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
        private Nullable<global::System.Int16> _codi_relacionamento = default(Nullable<global::System.Int16>);
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property tipo_origem_movimento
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
        private global::System.String _tipo_origem_movimento = default(global::System.String);
        partial void Ontipo_origem_movimentoChanging(global::System.String value);
        partial void Ontipo_origem_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_estorno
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
        private global::System.Int32 _codi_conta_estorno = default(global::System.Int32);
        partial void Oncodi_conta_estornoChanging(global::System.Int32 value);
        partial void Oncodi_conta_estornoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_receber_recebimento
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
        private global::System.Int32 _codi_conta_receber_recebimento = default(global::System.Int32);
        partial void Oncodi_conta_receber_recebimentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_pagar_pagamento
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
        private Nullable<global::System.Int32> _codi_conta_pagar_pagamento = default(Nullable<global::System.Int32>);
        partial void Oncodi_conta_pagar_pagamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_conta_pagar_pagamentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_corrente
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
        private global::System.Int32 _codi_conta_corrente = default(global::System.Int32);
        partial void Oncodi_conta_correnteChanging(global::System.Int32 value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property nume_documento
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
        private global::System.String _nume_documento = default(global::System.String);
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property tipo_destino_movimento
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
        private global::System.String _tipo_destino_movimento = default(global::System.String);
        partial void Ontipo_destino_movimentoChanging(global::System.String value);
        partial void Ontipo_destino_movimentoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_banco_caixa_destino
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
        private global::System.Int16 _codi_banco_caixa_destino = default(global::System.Int16);
        partial void Oncodi_banco_caixa_destinoChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixa_destinoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_caixa_diario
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
        private global::System.Int32 _codi_caixa_diario = default(global::System.Int32);
        partial void Oncodi_caixa_diarioChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property codi_conta_estornado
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
        private global::System.Int32 _codi_conta_estornado = default(global::System.Int32);
        partial void Oncodi_conta_estornadoChanging(global::System.Int32 value);
        partial void Oncodi_conta_estornadoChanged();
    
        /// <summary>
        /// No Metadoc comments were found for property valo_saldo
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
        private global::System.Decimal _valo_saldo = default(global::System.Decimal);
        partial void Onvalo_saldoChanging(global::System.Decimal value);
        partial void Onvalo_saldoChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadoc comments were found for property geral_relacionamento
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_clientegeral_relacionamento", "geral_relacionamento")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_conta_clientegeral_relacionamento", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_conta_clientegeral_relacionamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property geral_relacionamento
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("CashModelo.cash_conta_clientegeral_relacionamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("CashModelo.cash_conta_clientegeral_relacionamento", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc comments were found for property cash_caixa_diario
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_clientecash_caixa_diario", "cash_caixa_diario")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_caixa_diario cash_caixa_diario
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_clientecash_caixa_diario", "cash_caixa_diario").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_clientecash_caixa_diario", "cash_caixa_diario").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property cash_caixa_diario
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_caixa_diario> cash_caixa_diarioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_clientecash_caixa_diario", "cash_caixa_diario");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("CashModelo.cash_conta_clientecash_caixa_diario", "cash_caixa_diario", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadoc comments were found for property cash_conta_corrente
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CashModelo", "cash_conta_clientecash_conta_corrente", "cash_conta_corrente")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public cash_conta_corrente cash_conta_corrente
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_clientecash_conta_corrente", "cash_conta_corrente").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_clientecash_conta_corrente", "cash_conta_corrente").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc comments were found for property cash_conta_corrente
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_corrente> cash_conta_correnteReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_clientecash_conta_corrente", "cash_conta_corrente");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("CashModelo.cash_conta_clientecash_conta_corrente", "cash_conta_corrente", value);
                }
            }
        }

        #endregion

    }
}
