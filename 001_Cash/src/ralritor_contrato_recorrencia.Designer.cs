using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_contrato_recorrencia")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_contrato_recorrencia : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_contrato_recorrencia novo.
        /// </summary>
        /// <param name="codi_contrato_recorrencia">Valor inicial da propriedade codi_contrato_recorrencia.</param>
        /// <param name="data_dia_vencimento">Valor inicial da propriedade data_dia_vencimento.</param>
        /// <param name="data_mes_vencimento">Valor inicial da propriedade data_mes_vencimento.</param>
        /// <param name="valo_recorrencia">Valor inicial da propriedade valo_recorrencia.</param>
        public static ralritor_contrato_recorrencia Createralritor_contrato_recorrencia(global::System.Int32 codi_contrato_recorrencia, global::System.SByte data_dia_vencimento, global::System.SByte data_mes_vencimento, global::System.Decimal valo_recorrencia)
        {
            ralritor_contrato_recorrencia ralritor_contrato_recorrencia = new ralritor_contrato_recorrencia();
            ralritor_contrato_recorrencia.codi_contrato_recorrencia = codi_contrato_recorrencia;
            ralritor_contrato_recorrencia.data_dia_vencimento = data_dia_vencimento;
            ralritor_contrato_recorrencia.data_mes_vencimento = data_mes_vencimento;
            ralritor_contrato_recorrencia.valo_recorrencia = valo_recorrencia;
            return ralritor_contrato_recorrencia;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_contrato_recorrencia
        {
            get
            {
                return _codi_contrato_recorrencia;
            }
            set
            {
                if (_codi_contrato_recorrencia != value)
                {
                    Oncodi_contrato_recorrenciaChanging(value);
                    ReportPropertyChanging("codi_contrato_recorrencia");
                    _codi_contrato_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                    ReportPropertyChanged("codi_contrato_recorrencia");
                    Oncodi_contrato_recorrenciaChanged();
                }
            }
        }
        private global::System.Int32 _codi_contrato_recorrencia;
        partial void Oncodi_contrato_recorrenciaChanging(global::System.Int32 value);
        partial void Oncodi_contrato_recorrenciaChanged();
    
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
        public global::System.String tipo_recorrencia
        {
            get
            {
                return _tipo_recorrencia;
            }
            set
            {
                Ontipo_recorrenciaChanging(value);
                ReportPropertyChanging("tipo_recorrencia");
                _tipo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_recorrencia");
                ReportPropertyChanged("tipo_recorrencia");
                Ontipo_recorrenciaChanged();
            }
        }
        private global::System.String _tipo_recorrencia;
        partial void Ontipo_recorrenciaChanging(global::System.String value);
        partial void Ontipo_recorrenciaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.SByte data_dia_vencimento
        {
            get
            {
                return _data_dia_vencimento;
            }
            set
            {
                Ondata_dia_vencimentoChanging(value);
                ReportPropertyChanging("data_dia_vencimento");
                _data_dia_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_dia_vencimento");
                ReportPropertyChanged("data_dia_vencimento");
                Ondata_dia_vencimentoChanged();
            }
        }
        private global::System.SByte _data_dia_vencimento;
        partial void Ondata_dia_vencimentoChanging(global::System.SByte value);
        partial void Ondata_dia_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.SByte data_mes_vencimento
        {
            get
            {
                return _data_mes_vencimento;
            }
            set
            {
                Ondata_mes_vencimentoChanging(value);
                ReportPropertyChanging("data_mes_vencimento");
                _data_mes_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_mes_vencimento");
                ReportPropertyChanged("data_mes_vencimento");
                Ondata_mes_vencimentoChanged();
            }
        }
        private global::System.SByte _data_mes_vencimento;
        partial void Ondata_mes_vencimentoChanging(global::System.SByte value);
        partial void Ondata_mes_vencimentoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_recorrencia
        {
            get
            {
                return _valo_recorrencia;
            }
            set
            {
                Onvalo_recorrenciaChanging(value);
                ReportPropertyChanging("valo_recorrencia");
                _valo_recorrencia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_recorrencia");
                ReportPropertyChanged("valo_recorrencia");
                Onvalo_recorrenciaChanged();
            }
        }
        private global::System.Decimal _valo_recorrencia;
        partial void Onvalo_recorrenciaChanging(global::System.Decimal value);
        partial void Onvalo_recorrenciaChanged();
    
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
        public global::System.String mail_cobranca
        {
            get
            {
                return _mail_cobranca;
            }
            set
            {
                Onmail_cobrancaChanging(value);
                ReportPropertyChanging("mail_cobranca");
                _mail_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mail_cobranca");
                ReportPropertyChanged("mail_cobranca");
                Onmail_cobrancaChanged();
            }
        }
        private global::System.String _mail_cobranca;
        partial void Onmail_cobrancaChanging(global::System.String value);
        partial void Onmail_cobrancaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_destinatario
        {
            get
            {
                return _nome_destinatario;
            }
            set
            {
                Onnome_destinatarioChanging(value);
                ReportPropertyChanging("nome_destinatario");
                _nome_destinatario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_destinatario");
                ReportPropertyChanged("nome_destinatario");
                Onnome_destinatarioChanged();
            }
        }
        private global::System.String _nome_destinatario;
        partial void Onnome_destinatarioChanging(global::System.String value);
        partial void Onnome_destinatarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_whatsapp_cobranca
        {
            get
            {
                return _nume_whatsapp_cobranca;
            }
            set
            {
                Onnume_whatsapp_cobrancaChanging(value);
                ReportPropertyChanging("nume_whatsapp_cobranca");
                _nume_whatsapp_cobranca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_whatsapp_cobranca");
                ReportPropertyChanged("nume_whatsapp_cobranca");
                Onnume_whatsapp_cobrancaChanged();
            }
        }
        private global::System.String _nume_whatsapp_cobranca;
        partial void Onnume_whatsapp_cobrancaChanging(global::System.String value);
        partial void Onnume_whatsapp_cobrancaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_emissao_nfse
        {
            get
            {
                return _stat_emissao_nfse;
            }
            set
            {
                Onstat_emissao_nfseChanging(value);
                ReportPropertyChanging("stat_emissao_nfse");
                _stat_emissao_nfse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_emissao_nfse");
                ReportPropertyChanged("stat_emissao_nfse");
                Onstat_emissao_nfseChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_emissao_nfse;
        partial void Onstat_emissao_nfseChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_emissao_nfseChanged();

        #endregion
    }
}
