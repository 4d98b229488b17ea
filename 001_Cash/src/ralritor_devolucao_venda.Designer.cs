using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_devolucao_venda")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_devolucao_venda : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_devolucao_venda novo.
        /// </summary>
        /// <param name="codi_devolucao_venda">Valor inicial da propriedade codi_devolucao_venda.</param>
        public static ralritor_devolucao_venda Createralritor_devolucao_venda(global::System.Int32 codi_devolucao_venda)
        {
            ralritor_devolucao_venda ralritor_devolucao_venda = new ralritor_devolucao_venda();
            ralritor_devolucao_venda.codi_devolucao_venda = codi_devolucao_venda;
            return ralritor_devolucao_venda;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                if (_codi_devolucao_venda != value)
                {
                    Oncodi_devolucao_vendaChanging(value);
                    ReportPropertyChanging("codi_devolucao_venda");
                    _codi_devolucao_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                    ReportPropertyChanged("codi_devolucao_venda");
                    Oncodi_devolucao_vendaChanged();
                }
            }
        }
        private global::System.Int32 _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Int32 value);
        partial void Oncodi_devolucao_vendaChanged();
    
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
                _codi_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _codi_usuario_responsavel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_responsavelChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                _nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                Onnome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnome_consumidorChanging(global::System.String value);
        partial void Onnome_consumidorChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_devolucao
        {
            get
            {
                return _data_devolucao;
            }
            set
            {
                Ondata_devolucaoChanging(value);
                ReportPropertyChanging("data_devolucao");
                _data_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_devolucao");
                ReportPropertyChanged("data_devolucao");
                Ondata_devolucaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_devolucao;
        partial void Ondata_devolucaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_devolucao
        {
            get
            {
                return _hora_devolucao;
            }
            set
            {
                Onhora_devolucaoChanging(value);
                ReportPropertyChanging("hora_devolucao");
                _hora_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_devolucao");
                ReportPropertyChanged("hora_devolucao");
                Onhora_devolucaoChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_devolucao;
        partial void Onhora_devolucaoChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_devolucao
        {
            get
            {
                return _valo_total_devolucao;
            }
            set
            {
                Onvalo_total_devolucaoChanging(value);
                ReportPropertyChanging("valo_total_devolucao");
                _valo_total_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_devolucao");
                ReportPropertyChanged("valo_total_devolucao");
                Onvalo_total_devolucaoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_devolucao;
        partial void Onvalo_total_devolucaoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_devolucao
        {
            get
            {
                return _obse_devolucao;
            }
            set
            {
                Onobse_devolucaoChanging(value);
                ReportPropertyChanging("obse_devolucao");
                _obse_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_devolucao");
                ReportPropertyChanged("obse_devolucao");
                Onobse_devolucaoChanged();
            }
        }
        private global::System.String _obse_devolucao;
        partial void Onobse_devolucaoChanging(global::System.String value);
        partial void Onobse_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_cliente
        {
            get
            {
                return _nome_cliente;
            }
            set
            {
                Onnome_clienteChanging(value);
                ReportPropertyChanging("nome_cliente");
                _nome_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_cliente");
                ReportPropertyChanged("nome_cliente");
                Onnome_clienteChanged();
            }
        }
        private global::System.String _nome_cliente;
        partial void Onnome_clienteChanging(global::System.String value);
        partial void Onnome_clienteChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_consumidor_devolucao
        {
            get
            {
                return _nome_consumidor_devolucao;
            }
            set
            {
                Onnome_consumidor_devolucaoChanging(value);
                ReportPropertyChanging("nome_consumidor_devolucao");
                _nome_consumidor_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor_devolucao");
                ReportPropertyChanged("nome_consumidor_devolucao");
                Onnome_consumidor_devolucaoChanged();
            }
        }
        private global::System.String _nome_consumidor_devolucao;
        partial void Onnome_consumidor_devolucaoChanging(global::System.String value);
        partial void Onnome_consumidor_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj_consumidor
        {
            get
            {
                return _nume_cpf_cnpj_consumidor;
            }
            set
            {
                Onnume_cpf_cnpj_consumidorChanging(value);
                ReportPropertyChanging("nume_cpf_cnpj_consumidor");
                _nume_cpf_cnpj_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor");
                Onnume_cpf_cnpj_consumidorChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj_consumidor;
        partial void Onnume_cpf_cnpj_consumidorChanging(global::System.String value);
        partial void Onnume_cpf_cnpj_consumidorChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj_consumidor_devolucao
        {
            get
            {
                return _nume_cpf_cnpj_consumidor_devolucao;
            }
            set
            {
                Onnume_cpf_cnpj_consumidor_devolucaoChanging(value);
                ReportPropertyChanging("nume_cpf_cnpj_consumidor_devolucao");
                _nume_cpf_cnpj_consumidor_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor_devolucao");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor_devolucao");
                Onnume_cpf_cnpj_consumidor_devolucaoChanged();
            }
        }
        private global::System.String _nume_cpf_cnpj_consumidor_devolucao;
        partial void Onnume_cpf_cnpj_consumidor_devolucaoChanging(global::System.String value);
        partial void Onnume_cpf_cnpj_consumidor_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_venda
        {
            get
            {
                return _data_venda;
            }
            set
            {
                Ondata_vendaChanging(value);
                ReportPropertyChanging("data_venda");
                _data_venda = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
                Ondata_vendaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_venda;
        partial void Ondata_vendaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vendaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String situ_devolucao
        {
            get
            {
                return _situ_devolucao;
            }
            set
            {
                Onsitu_devolucaoChanging(value);
                ReportPropertyChanging("situ_devolucao");
                _situ_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_devolucao");
                ReportPropertyChanged("situ_devolucao");
                Onsitu_devolucaoChanged();
            }
        }
        private global::System.String _situ_devolucao;
        partial void Onsitu_devolucaoChanging(global::System.String value);
        partial void Onsitu_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_impressao
        {
            get
            {
                return _codi_usuario_impressao;
            }
            set
            {
                Oncodi_usuario_impressaoChanging(value);
                ReportPropertyChanging("codi_usuario_impressao");
                _codi_usuario_impressao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_usuario_impressao");
                ReportPropertyChanged("codi_usuario_impressao");
                Oncodi_usuario_impressaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_impressao;
        partial void Oncodi_usuario_impressaoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_impressaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_parcela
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
        private Nullable<global::System.Int32> _codi_venda_parcela;
        partial void Oncodi_venda_parcelaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_venda_parcelaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_total_troca
        {
            get
            {
                return _valo_total_troca;
            }
            set
            {
                Onvalo_total_trocaChanging(value);
                ReportPropertyChanging("valo_total_troca");
                _valo_total_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_troca");
                ReportPropertyChanged("valo_total_troca");
                Onvalo_total_trocaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_total_troca;
        partial void Onvalo_total_trocaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_total_trocaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe_devolucao
        {
            get
            {
                return _codi_nfe_devolucao;
            }
            set
            {
                Oncodi_nfe_devolucaoChanging(value);
                ReportPropertyChanging("codi_nfe_devolucao");
                _codi_nfe_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_devolucao");
                ReportPropertyChanged("codi_nfe_devolucao");
                Oncodi_nfe_devolucaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe_devolucao;
        partial void Oncodi_nfe_devolucaoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfe_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nfe_devolucao
        {
            get
            {
                return _nume_nfe_devolucao;
            }
            set
            {
                Onnume_nfe_devolucaoChanging(value);
                ReportPropertyChanging("nume_nfe_devolucao");
                _nume_nfe_devolucao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe_devolucao");
                ReportPropertyChanged("nume_nfe_devolucao");
                Onnume_nfe_devolucaoChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfe_devolucao;
        partial void Onnume_nfe_devolucaoChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nfe_devolucaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe_troca
        {
            get
            {
                return _codi_nfe_troca;
            }
            set
            {
                Oncodi_nfe_trocaChanging(value);
                ReportPropertyChanging("codi_nfe_troca");
                _codi_nfe_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_troca");
                ReportPropertyChanged("codi_nfe_troca");
                Oncodi_nfe_trocaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfe_troca;
        partial void Oncodi_nfe_trocaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfe_trocaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nfe_troca
        {
            get
            {
                return _nume_nfe_troca;
            }
            set
            {
                Onnume_nfe_trocaChanging(value);
                ReportPropertyChanging("nume_nfe_troca");
                _nume_nfe_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfe_troca");
                ReportPropertyChanged("nume_nfe_troca");
                Onnume_nfe_trocaChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfe_troca;
        partial void Onnume_nfe_trocaChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nfe_trocaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfce_troca
        {
            get
            {
                return _codi_nfce_troca;
            }
            set
            {
                Oncodi_nfce_trocaChanging(value);
                ReportPropertyChanging("codi_nfce_troca");
                _codi_nfce_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfce_troca");
                ReportPropertyChanged("codi_nfce_troca");
                Oncodi_nfce_trocaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_nfce_troca;
        partial void Oncodi_nfce_trocaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_nfce_trocaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nfce_troca
        {
            get
            {
                return _nume_nfce_troca;
            }
            set
            {
                Onnume_nfce_trocaChanging(value);
                ReportPropertyChanging("nume_nfce_troca");
                _nume_nfce_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_nfce_troca");
                ReportPropertyChanged("nume_nfce_troca");
                Onnume_nfce_trocaChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nfce_troca;
        partial void Onnume_nfce_trocaChanging(Nullable<global::System.Int32> value);
        partial void Onnume_nfce_trocaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_saldo_devolucao_troca
        {
            get
            {
                return _valo_saldo_devolucao_troca;
            }
            set
            {
                Onvalo_saldo_devolucao_trocaChanging(value);
                ReportPropertyChanging("valo_saldo_devolucao_troca");
                _valo_saldo_devolucao_troca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_saldo_devolucao_troca");
                ReportPropertyChanged("valo_saldo_devolucao_troca");
                Onvalo_saldo_devolucao_trocaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_saldo_devolucao_troca;
        partial void Onvalo_saldo_devolucao_trocaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_saldo_devolucao_trocaChanged();
    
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

        #endregion
    }
}
