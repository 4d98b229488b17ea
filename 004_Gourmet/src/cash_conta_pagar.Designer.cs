using System;

namespace Gourmet
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_conta_pagar")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_pagar novo.
        /// </summary>
        /// <param name="codi_conta_pagar">Valor inicial da propriedade codi_conta_pagar.</param>
        /// <param name="stat_debita_ficha_funcionario">Valor inicial da propriedade stat_debita_ficha_funcionario.</param>
        /// <param name="stat_debita_conta_comissao">Valor inicial da propriedade stat_debita_conta_comissao.</param>
        public static cash_conta_pagar Createcash_conta_pagar(global::System.Int32 codi_conta_pagar, global::System.Boolean stat_debita_ficha_funcionario, global::System.Boolean stat_debita_conta_comissao)
        {
            cash_conta_pagar cash_conta_pagar = new cash_conta_pagar();
            cash_conta_pagar.codi_conta_pagar = codi_conta_pagar;
            cash_conta_pagar.stat_debita_ficha_funcionario = stat_debita_ficha_funcionario;
            cash_conta_pagar.stat_debita_conta_comissao = stat_debita_conta_comissao;
            return cash_conta_pagar;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar
        {
            get
            {
                return _codi_conta_pagar;
            }
            set
            {
                if (_codi_conta_pagar != value)
                {
                    Oncodi_conta_pagarChanging(value);
                    ReportPropertyChanging("codi_conta_pagar");
                    _codi_conta_pagar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar");
                    ReportPropertyChanged("codi_conta_pagar");
                    Oncodi_conta_pagarChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar;
        partial void Oncodi_conta_pagarChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagarChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento
        {
            get
            {
                return _codi_agrupamento;
            }
            set
            {
                Oncodi_agrupamentoChanging(value);
                ReportPropertyChanging("codi_agrupamento");
                _codi_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_agrupamento");
                ReportPropertyChanged("codi_agrupamento");
                Oncodi_agrupamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento;
        partial void Oncodi_agrupamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_provisao
        {
            get
            {
                return _codi_provisao;
            }
            set
            {
                Oncodi_provisaoChanging(value);
                ReportPropertyChanging("codi_provisao");
                _codi_provisao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_provisao");
                ReportPropertyChanged("codi_provisao");
                Oncodi_provisaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_provisao;
        partial void Oncodi_provisaoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_provisaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                Oncodi_carteira_cobrancaChanging(value);
                ReportPropertyChanging("codi_carteira_cobranca");
                _codi_carteira_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
                Oncodi_carteira_cobrancaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca;
        partial void Oncodi_carteira_cobrancaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_carteira_cobrancaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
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
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_atual
        {
            get
            {
                return _nume_parcela_atual;
            }
            set
            {
                Onnume_parcela_atualChanging(value);
                ReportPropertyChanging("nume_parcela_atual");
                _nume_parcela_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela_atual");
                ReportPropertyChanged("nume_parcela_atual");
                Onnume_parcela_atualChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_atual;
        partial void Onnume_parcela_atualChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcela_atualChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_total
        {
            get
            {
                return _nume_parcela_total;
            }
            set
            {
                Onnume_parcela_totalChanging(value);
                ReportPropertyChanging("nume_parcela_total");
                _nume_parcela_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela_total");
                ReportPropertyChanged("nume_parcela_total");
                Onnume_parcela_totalChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_total;
        partial void Onnume_parcela_totalChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcela_totalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_documento
        {
            get
            {
                return _valo_documento;
            }
            set
            {
                Onvalo_documentoChanging(value);
                ReportPropertyChanging("valo_documento");
                _valo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_documento");
                ReportPropertyChanged("valo_documento");
                Onvalo_documentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_documento;
        partial void Onvalo_documentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return _obse_documento;
            }
            set
            {
                Onobse_documentoChanging(value);
                ReportPropertyChanging("obse_documento");
                _obse_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_documento");
                ReportPropertyChanged("obse_documento");
                Onobse_documentoChanged();
            }
        }
        private global::System.String _obse_documento;
        partial void Onobse_documentoChanging(global::System.String value);
        partial void Onobse_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                _data_emissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_pagamento
        {
            get
            {
                return _data_pagamento;
            }
            set
            {
                Ondata_pagamentoChanging(value);
                ReportPropertyChanging("data_pagamento");
                _data_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_pagamento");
                ReportPropertyChanged("data_pagamento");
                Ondata_pagamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_pagamento;
        partial void Ondata_pagamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_favorecido
        {
            get
            {
                return _tipo_favorecido;
            }
            set
            {
                Ontipo_favorecidoChanging(value);
                ReportPropertyChanging("tipo_favorecido");
                _tipo_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_favorecido");
                ReportPropertyChanged("tipo_favorecido");
                Ontipo_favorecidoChanged();
            }
        }
        private global::System.String _tipo_favorecido;
        partial void Ontipo_favorecidoChanging(global::System.String value);
        partial void Ontipo_favorecidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_favorecido
        {
            get
            {
                return _nome_favorecido;
            }
            set
            {
                Onnome_favorecidoChanging(value);
                ReportPropertyChanging("nome_favorecido");
                _nome_favorecido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_favorecido");
                ReportPropertyChanged("nome_favorecido");
                Onnome_favorecidoChanged();
            }
        }
        private global::System.String _nome_favorecido;
        partial void Onnome_favorecidoChanging(global::System.String value);
        partial void Onnome_favorecidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _valo_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                Onvalo_liquidadoChanging(value);
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
                Onvalo_liquidadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquidado;
        partial void Onvalo_liquidadoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidadoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                Onvalo_abertoChanging(value);
                ReportPropertyChanging("valo_aberto");
                _valo_aberto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
                Onvalo_abertoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_aberto;
        partial void Onvalo_abertoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_abertoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_conta
        {
            get
            {
                return _situ_conta;
            }
            set
            {
                Onsitu_contaChanging(value);
                ReportPropertyChanging("situ_conta");
                _situ_conta = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_conta");
                ReportPropertyChanged("situ_conta");
                Onsitu_contaChanged();
            }
        }
        private global::System.String _situ_conta;
        partial void Onsitu_contaChanging(global::System.String value);
        partial void Onsitu_contaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_multa
        {
            get
            {
                return _perc_multa;
            }
            set
            {
                Onperc_multaChanging(value);
                ReportPropertyChanging("perc_multa");
                _perc_multa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_multa");
                ReportPropertyChanged("perc_multa");
                Onperc_multaChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_multa;
        partial void Onperc_multaChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_multaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_juro_diario
        {
            get
            {
                return _perc_juro_diario;
            }
            set
            {
                Onperc_juro_diarioChanging(value);
                ReportPropertyChanging("perc_juro_diario");
                _perc_juro_diario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_juro_diario");
                ReportPropertyChanged("perc_juro_diario");
                Onperc_juro_diarioChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_juro_diario;
        partial void Onperc_juro_diarioChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_juro_diarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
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
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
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
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String iden_parcela
        {
            get
            {
                return _iden_parcela;
            }
            set
            {
                Oniden_parcelaChanging(value);
                ReportPropertyChanging("iden_parcela");
                _iden_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "iden_parcela");
                ReportPropertyChanged("iden_parcela");
                Oniden_parcelaChanged();
            }
        }
        private global::System.String _iden_parcela;
        partial void Oniden_parcelaChanging(global::System.String value);
        partial void Oniden_parcelaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_debita_ficha_funcionario
        {
            get
            {
                return _stat_debita_ficha_funcionario;
            }
            set
            {
                Onstat_debita_ficha_funcionarioChanging(value);
                ReportPropertyChanging("stat_debita_ficha_funcionario");
                _stat_debita_ficha_funcionario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
                ReportPropertyChanged("stat_debita_ficha_funcionario");
                Onstat_debita_ficha_funcionarioChanged();
            }
        }
        private global::System.Boolean _stat_debita_ficha_funcionario;
        partial void Onstat_debita_ficha_funcionarioChanging(global::System.Boolean value);
        partial void Onstat_debita_ficha_funcionarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_debita_conta_comissao
        {
            get
            {
                return _stat_debita_conta_comissao;
            }
            set
            {
                Onstat_debita_conta_comissaoChanging(value);
                ReportPropertyChanging("stat_debita_conta_comissao");
                _stat_debita_conta_comissao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_debita_conta_comissao");
                ReportPropertyChanged("stat_debita_conta_comissao");
                Onstat_debita_conta_comissaoChanged();
            }
        }
        private global::System.Boolean _stat_debita_conta_comissao;
        partial void Onstat_debita_conta_comissaoChanging(global::System.Boolean value);
        partial void Onstat_debita_conta_comissaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_vendedor_representanteChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_documento
        {
            get
            {
                return _tipo_documento;
            }
            set
            {
                Ontipo_documentoChanging(value);
                ReportPropertyChanging("tipo_documento");
                _tipo_documento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_documento");
                ReportPropertyChanged("tipo_documento");
                Ontipo_documentoChanged();
            }
        }
        private global::System.String _tipo_documento;
        partial void Ontipo_documentoChanging(global::System.String value);
        partial void Ontipo_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_despesa_dre
        {
            get
            {
                return _data_despesa_dre;
            }
            set
            {
                Ondata_despesa_dreChanging(value);
                ReportPropertyChanging("data_despesa_dre");
                _data_despesa_dre = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_despesa_dre");
                ReportPropertyChanged("data_despesa_dre");
                Ondata_despesa_dreChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_despesa_dre;
        partial void Ondata_despesa_dreChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_despesa_dreChanged();

        #endregion
    }
}
