using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_agrupamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_conta_pagar_agrupamento : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_conta_pagar_agrupamento novo.
        /// </summary>
        /// <param name="codi_conta_pagar_agrupamento">Valor inicial da propriedade codi_conta_pagar_agrupamento.</param>
        /// <param name="data_agrupamento">Valor inicial da propriedade data_agrupamento.</param>
        /// <param name="data_vencimento">Valor inicial da propriedade data_vencimento.</param>
        /// <param name="data_pagamento">Valor inicial da propriedade data_pagamento.</param>
        /// <param name="valo_documento">Valor inicial da propriedade valo_documento.</param>
        /// <param name="valo_liquido">Valor inicial da propriedade valo_liquido.</param>
        /// <param name="valo_liquidado">Valor inicial da propriedade valo_liquidado.</param>
        /// <param name="valo_aberto">Valor inicial da propriedade valo_aberto.</param>
        /// <param name="perc_multa">Valor inicial da propriedade perc_multa.</param>
        /// <param name="perc_juro_diario">Valor inicial da propriedade perc_juro_diario.</param>
        /// <param name="data_vencimento_inicial">Valor inicial da propriedade data_vencimento_inicial.</param>
        /// <param name="data_vencimento_final">Valor inicial da propriedade data_vencimento_final.</param>
        /// <param name="data_emissao_inicial">Valor inicial da propriedade data_emissao_inicial.</param>
        /// <param name="data_emissao_final">Valor inicial da propriedade data_emissao_final.</param>
        /// <param name="data_juros">Valor inicial da propriedade data_juros.</param>
        /// <param name="perc_acrescimo">Valor inicial da propriedade perc_acrescimo.</param>
        /// <param name="valo_acrescimo">Valor inicial da propriedade valo_acrescimo.</param>
        /// <param name="perc_deducao">Valor inicial da propriedade perc_deducao.</param>
        /// <param name="valo_deducao">Valor inicial da propriedade valo_deducao.</param>
        public static cash_conta_pagar_agrupamento Createcash_conta_pagar_agrupamento(global::System.Int32 codi_conta_pagar_agrupamento, global::System.DateTime data_agrupamento, global::System.DateTime data_vencimento, global::System.DateTime data_pagamento, global::System.Decimal valo_documento, global::System.Decimal valo_liquido, global::System.Decimal valo_liquidado, global::System.Decimal valo_aberto, global::System.Decimal perc_multa, global::System.Decimal perc_juro_diario, global::System.DateTime data_vencimento_inicial, global::System.DateTime data_vencimento_final, global::System.DateTime data_emissao_inicial, global::System.DateTime data_emissao_final, global::System.DateTime data_juros, global::System.Decimal perc_acrescimo, global::System.Decimal valo_acrescimo, global::System.Decimal perc_deducao, global::System.Decimal valo_deducao)
        {
            cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento = new cash_conta_pagar_agrupamento();
            cash_conta_pagar_agrupamento.codi_conta_pagar_agrupamento = codi_conta_pagar_agrupamento;
            cash_conta_pagar_agrupamento.data_agrupamento = data_agrupamento;
            cash_conta_pagar_agrupamento.data_vencimento = data_vencimento;
            cash_conta_pagar_agrupamento.data_pagamento = data_pagamento;
            cash_conta_pagar_agrupamento.valo_documento = valo_documento;
            cash_conta_pagar_agrupamento.valo_liquido = valo_liquido;
            cash_conta_pagar_agrupamento.valo_liquidado = valo_liquidado;
            cash_conta_pagar_agrupamento.valo_aberto = valo_aberto;
            cash_conta_pagar_agrupamento.perc_multa = perc_multa;
            cash_conta_pagar_agrupamento.perc_juro_diario = perc_juro_diario;
            cash_conta_pagar_agrupamento.data_vencimento_inicial = data_vencimento_inicial;
            cash_conta_pagar_agrupamento.data_vencimento_final = data_vencimento_final;
            cash_conta_pagar_agrupamento.data_emissao_inicial = data_emissao_inicial;
            cash_conta_pagar_agrupamento.data_emissao_final = data_emissao_final;
            cash_conta_pagar_agrupamento.data_juros = data_juros;
            cash_conta_pagar_agrupamento.perc_acrescimo = perc_acrescimo;
            cash_conta_pagar_agrupamento.valo_acrescimo = valo_acrescimo;
            cash_conta_pagar_agrupamento.perc_deducao = perc_deducao;
            cash_conta_pagar_agrupamento.valo_deducao = valo_deducao;
            return cash_conta_pagar_agrupamento;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_conta_pagar_agrupamento
        {
            get
            {
                return _codi_conta_pagar_agrupamento;
            }
            set
            {
                if (_codi_conta_pagar_agrupamento != value)
                {
                    Oncodi_conta_pagar_agrupamentoChanging(value);
                    ReportPropertyChanging("codi_conta_pagar_agrupamento");
                    _codi_conta_pagar_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_pagar_agrupamento");
                    ReportPropertyChanged("codi_conta_pagar_agrupamento");
                    Oncodi_conta_pagar_agrupamentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_conta_pagar_agrupamento;
        partial void Oncodi_conta_pagar_agrupamentoChanging(global::System.Int32 value);
        partial void Oncodi_conta_pagar_agrupamentoChanged();
    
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_agrupamento
        {
            get
            {
                return _data_agrupamento;
            }
            set
            {
                Ondata_agrupamentoChanging(value);
                ReportPropertyChanging("data_agrupamento");
                _data_agrupamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_agrupamento");
                ReportPropertyChanged("data_agrupamento");
                Ondata_agrupamentoChanged();
            }
        }
        private global::System.DateTime _data_agrupamento;
        partial void Ondata_agrupamentoChanging(global::System.DateTime value);
        partial void Ondata_agrupamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento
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
        private global::System.DateTime _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.DateTime value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_pagamento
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
        private global::System.DateTime _data_pagamento;
        partial void Ondata_pagamentoChanging(global::System.DateTime value);
        partial void Ondata_pagamentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_documento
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
        private global::System.Decimal _valo_documento;
        partial void Onvalo_documentoChanging(global::System.Decimal value);
        partial void Onvalo_documentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_liquido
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
        private global::System.Decimal _valo_liquido;
        partial void Onvalo_liquidoChanging(global::System.Decimal value);
        partial void Onvalo_liquidoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_liquidado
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
        private global::System.Decimal _valo_liquidado;
        partial void Onvalo_liquidadoChanging(global::System.Decimal value);
        partial void Onvalo_liquidadoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_aberto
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
        private global::System.Decimal _valo_aberto;
        partial void Onvalo_abertoChanging(global::System.Decimal value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_multa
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
        private global::System.Decimal _perc_multa;
        partial void Onperc_multaChanging(global::System.Decimal value);
        partial void Onperc_multaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_juro_diario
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
        private global::System.Decimal _perc_juro_diario;
        partial void Onperc_juro_diarioChanging(global::System.Decimal value);
        partial void Onperc_juro_diarioChanged();
    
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento_inicial
        {
            get
            {
                return _data_vencimento_inicial;
            }
            set
            {
                Ondata_vencimento_inicialChanging(value);
                ReportPropertyChanging("data_vencimento_inicial");
                _data_vencimento_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento_inicial");
                ReportPropertyChanged("data_vencimento_inicial");
                Ondata_vencimento_inicialChanged();
            }
        }
        private global::System.DateTime _data_vencimento_inicial;
        partial void Ondata_vencimento_inicialChanging(global::System.DateTime value);
        partial void Ondata_vencimento_inicialChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_vencimento_final
        {
            get
            {
                return _data_vencimento_final;
            }
            set
            {
                Ondata_vencimento_finalChanging(value);
                ReportPropertyChanging("data_vencimento_final");
                _data_vencimento_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento_final");
                ReportPropertyChanged("data_vencimento_final");
                Ondata_vencimento_finalChanged();
            }
        }
        private global::System.DateTime _data_vencimento_final;
        partial void Ondata_vencimento_finalChanging(global::System.DateTime value);
        partial void Ondata_vencimento_finalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_emissao_inicial
        {
            get
            {
                return _data_emissao_inicial;
            }
            set
            {
                Ondata_emissao_inicialChanging(value);
                ReportPropertyChanging("data_emissao_inicial");
                _data_emissao_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao_inicial");
                ReportPropertyChanged("data_emissao_inicial");
                Ondata_emissao_inicialChanged();
            }
        }
        private global::System.DateTime _data_emissao_inicial;
        partial void Ondata_emissao_inicialChanging(global::System.DateTime value);
        partial void Ondata_emissao_inicialChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_emissao_final
        {
            get
            {
                return _data_emissao_final;
            }
            set
            {
                Ondata_emissao_finalChanging(value);
                ReportPropertyChanging("data_emissao_final");
                _data_emissao_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_emissao_final");
                ReportPropertyChanged("data_emissao_final");
                Ondata_emissao_finalChanged();
            }
        }
        private global::System.DateTime _data_emissao_final;
        partial void Ondata_emissao_finalChanging(global::System.DateTime value);
        partial void Ondata_emissao_finalChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime data_juros
        {
            get
            {
                return _data_juros;
            }
            set
            {
                Ondata_jurosChanging(value);
                ReportPropertyChanging("data_juros");
                _data_juros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_juros");
                ReportPropertyChanged("data_juros");
                Ondata_jurosChanged();
            }
        }
        private global::System.DateTime _data_juros;
        partial void Ondata_jurosChanging(global::System.DateTime value);
        partial void Ondata_jurosChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca_agrupar
        {
            get
            {
                return _codi_carteira_cobranca_agrupar;
            }
            set
            {
                Oncodi_carteira_cobranca_agruparChanging(value);
                ReportPropertyChanging("codi_carteira_cobranca_agrupar");
                _codi_carteira_cobranca_agrupar = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_carteira_cobranca_agrupar");
                ReportPropertyChanged("codi_carteira_cobranca_agrupar");
                Oncodi_carteira_cobranca_agruparChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca_agrupar;
        partial void Oncodi_carteira_cobranca_agruparChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_carteira_cobranca_agruparChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_acrescimo
        {
            get
            {
                return _perc_acrescimo;
            }
            set
            {
                Onperc_acrescimoChanging(value);
                ReportPropertyChanging("perc_acrescimo");
                _perc_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_acrescimo");
                ReportPropertyChanged("perc_acrescimo");
                Onperc_acrescimoChanged();
            }
        }
        private global::System.Decimal _perc_acrescimo;
        partial void Onperc_acrescimoChanging(global::System.Decimal value);
        partial void Onperc_acrescimoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_acrescimo
        {
            get
            {
                return _valo_acrescimo;
            }
            set
            {
                Onvalo_acrescimoChanging(value);
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
                Onvalo_acrescimoChanged();
            }
        }
        private global::System.Decimal _valo_acrescimo;
        partial void Onvalo_acrescimoChanging(global::System.Decimal value);
        partial void Onvalo_acrescimoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal perc_deducao
        {
            get
            {
                return _perc_deducao;
            }
            set
            {
                Onperc_deducaoChanging(value);
                ReportPropertyChanging("perc_deducao");
                _perc_deducao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "perc_deducao");
                ReportPropertyChanged("perc_deducao");
                Onperc_deducaoChanged();
            }
        }
        private global::System.Decimal _perc_deducao;
        partial void Onperc_deducaoChanging(global::System.Decimal value);
        partial void Onperc_deducaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_deducao
        {
            get
            {
                return _valo_deducao;
            }
            set
            {
                Onvalo_deducaoChanging(value);
                ReportPropertyChanging("valo_deducao");
                _valo_deducao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
                Onvalo_deducaoChanged();
            }
        }
        private global::System.Decimal _valo_deducao;
        partial void Onvalo_deducaoChanging(global::System.Decimal value);
        partial void Onvalo_deducaoChanged();

        #endregion

        #region Propriedades de Navegação
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento_item")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_pagar_agrupamento_item> cash_conta_pagar_agrupamento_item
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_pagar_agrupamento_item>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento_item");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_pagar_agrupamento_item>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento_item", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento")]
        public global::Dalvatec.geral_relacionamento geral_relacionamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<global::Dalvatec.geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<global::Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento", value);
                }
            }
        }
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento_pagamento")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::Dalvatec.cash_conta_pagar_agrupamento_pagamento> cash_conta_pagar_agrupamento_pagamento
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<global::Dalvatec.cash_conta_pagar_agrupamento_pagamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento_pagamento");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<global::Dalvatec.cash_conta_pagar_agrupamento_pagamento>("DalvatecModelo.cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento_pagamento", value);
                }
            }
        }

        #endregion
    }
}
