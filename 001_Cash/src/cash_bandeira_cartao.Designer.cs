using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="cash_bandeira_cartao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class cash_bandeira_cartao : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto cash_bandeira_cartao novo.
        /// </summary>
        /// <param name="codi_bandeira_cartao">Valor inicial da propriedade codi_bandeira_cartao.</param>
        /// <param name="indi_prioridade">Valor inicial da propriedade indi_prioridade.</param>
        /// <param name="codi_bandeira_cartao_nfe">Valor inicial da propriedade codi_bandeira_cartao_nfe.</param>
        public static cash_bandeira_cartao Createcash_bandeira_cartao(global::System.Int16 codi_bandeira_cartao, global::System.Int16 indi_prioridade, global::System.Int16 codi_bandeira_cartao_nfe)
        {
            cash_bandeira_cartao cash_bandeira_cartao = new cash_bandeira_cartao();
            cash_bandeira_cartao.codi_bandeira_cartao = codi_bandeira_cartao;
            cash_bandeira_cartao.indi_prioridade = indi_prioridade;
            cash_bandeira_cartao.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            return cash_bandeira_cartao;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_bandeira_cartao
        {
            get
            {
                return _codi_bandeira_cartao;
            }
            set
            {
                if (_codi_bandeira_cartao != value)
                {
                    Oncodi_bandeira_cartaoChanging(value);
                    ReportPropertyChanging("codi_bandeira_cartao");
                    _codi_bandeira_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                    ReportPropertyChanged("codi_bandeira_cartao");
                    Oncodi_bandeira_cartaoChanged();
                }
            }
        }
        private global::System.Int16 _codi_bandeira_cartao;
        partial void Oncodi_bandeira_cartaoChanging(global::System.Int16 value);
        partial void Oncodi_bandeira_cartaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_bandeira_cartao
        {
            get
            {
                return _nome_bandeira_cartao;
            }
            set
            {
                Onnome_bandeira_cartaoChanging(value);
                ReportPropertyChanging("nome_bandeira_cartao");
                _nome_bandeira_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_bandeira_cartao");
                ReportPropertyChanged("nome_bandeira_cartao");
                Onnome_bandeira_cartaoChanged();
            }
        }
        private global::System.String _nome_bandeira_cartao;
        partial void Onnome_bandeira_cartaoChanging(global::System.String value);
        partial void Onnome_bandeira_cartaoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> dias_prazo_debito
        {
            get
            {
                return _dias_prazo_debito;
            }
            set
            {
                Ondias_prazo_debitoChanging(value);
                ReportPropertyChanging("dias_prazo_debito");
                _dias_prazo_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "dias_prazo_debito");
                ReportPropertyChanged("dias_prazo_debito");
                Ondias_prazo_debitoChanged();
            }
        }
        private Nullable<global::System.Int16> _dias_prazo_debito;
        partial void Ondias_prazo_debitoChanging(Nullable<global::System.Int16> value);
        partial void Ondias_prazo_debitoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> dias_prazo_credito
        {
            get
            {
                return _dias_prazo_credito;
            }
            set
            {
                Ondias_prazo_creditoChanging(value);
                ReportPropertyChanging("dias_prazo_credito");
                _dias_prazo_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "dias_prazo_credito");
                ReportPropertyChanged("dias_prazo_credito");
                Ondias_prazo_creditoChanged();
            }
        }
        private Nullable<global::System.Int16> _dias_prazo_credito;
        partial void Ondias_prazo_creditoChanging(Nullable<global::System.Int16> value);
        partial void Ondias_prazo_creditoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> taxa_credito
        {
            get
            {
                return _taxa_credito;
            }
            set
            {
                Ontaxa_creditoChanging(value);
                ReportPropertyChanging("taxa_credito");
                _taxa_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "taxa_credito");
                ReportPropertyChanged("taxa_credito");
                Ontaxa_creditoChanged();
            }
        }
        private Nullable<global::System.Decimal> _taxa_credito;
        partial void Ontaxa_creditoChanging(Nullable<global::System.Decimal> value);
        partial void Ontaxa_creditoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Decimal> taxa_debito
        {
            get
            {
                return _taxa_debito;
            }
            set
            {
                Ontaxa_debitoChanging(value);
                ReportPropertyChanging("taxa_debito");
                _taxa_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "taxa_debito");
                ReportPropertyChanged("taxa_debito");
                Ontaxa_debitoChanged();
            }
        }
        private Nullable<global::System.Decimal> _taxa_debito;
        partial void Ontaxa_debitoChanging(Nullable<global::System.Decimal> value);
        partial void Ontaxa_debitoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa_destino_debito
        {
            get
            {
                return _codi_banco_caixa_destino_debito;
            }
            set
            {
                Oncodi_banco_caixa_destino_debitoChanging(value);
                ReportPropertyChanging("codi_banco_caixa_destino_debito");
                _codi_banco_caixa_destino_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino_debito");
                ReportPropertyChanged("codi_banco_caixa_destino_debito");
                Oncodi_banco_caixa_destino_debitoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa_destino_debito;
        partial void Oncodi_banco_caixa_destino_debitoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixa_destino_debitoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_banco_caixa_destino_credito
        {
            get
            {
                return _codi_banco_caixa_destino_credito;
            }
            set
            {
                Oncodi_banco_caixa_destino_creditoChanging(value);
                ReportPropertyChanging("codi_banco_caixa_destino_credito");
                _codi_banco_caixa_destino_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino_credito");
                ReportPropertyChanged("codi_banco_caixa_destino_credito");
                Oncodi_banco_caixa_destino_creditoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_banco_caixa_destino_credito;
        partial void Oncodi_banco_caixa_destino_creditoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixa_destino_creditoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_operacional_taxa_credito
        {
            get
            {
                return _codi_conta_operacional_taxa_credito;
            }
            set
            {
                Oncodi_conta_operacional_taxa_creditoChanging(value);
                ReportPropertyChanging("codi_conta_operacional_taxa_credito");
                _codi_conta_operacional_taxa_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_credito");
                ReportPropertyChanged("codi_conta_operacional_taxa_credito");
                Oncodi_conta_operacional_taxa_creditoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_taxa_credito;
        partial void Oncodi_conta_operacional_taxa_creditoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_taxa_creditoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_conta_operacional_taxa_debito
        {
            get
            {
                return _codi_conta_operacional_taxa_debito;
            }
            set
            {
                Oncodi_conta_operacional_taxa_debitoChanging(value);
                ReportPropertyChanging("codi_conta_operacional_taxa_debito");
                _codi_conta_operacional_taxa_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_debito");
                ReportPropertyChanged("codi_conta_operacional_taxa_debito");
                Oncodi_conta_operacional_taxa_debitoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_conta_operacional_taxa_debito;
        partial void Oncodi_conta_operacional_taxa_debitoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_conta_operacional_taxa_debitoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_razao_social
        {
            get
            {
                return _nome_razao_social;
            }
            set
            {
                Onnome_razao_socialChanging(value);
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
                Onnome_razao_socialChanged();
            }
        }
        private global::System.String _nome_razao_social;
        partial void Onnome_razao_socialChanging(global::System.String value);
        partial void Onnome_razao_socialChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnpj
        {
            get
            {
                return _nume_cnpj;
            }
            set
            {
                Onnume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onnume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onnume_cnpjChanging(global::System.String value);
        partial void Onnume_cnpjChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_telefone
        {
            get
            {
                return _nume_telefone;
            }
            set
            {
                Onnume_telefoneChanging(value);
                ReportPropertyChanging("nume_telefone");
                _nume_telefone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_telefone");
                ReportPropertyChanged("nume_telefone");
                Onnume_telefoneChanged();
            }
        }
        private global::System.String _nume_telefone;
        partial void Onnume_telefoneChanging(global::System.String value);
        partial void Onnume_telefoneChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return _ende_logradouro;
            }
            set
            {
                Onende_logradouroChanging(value);
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
                Onende_logradouroChanged();
            }
        }
        private global::System.String _ende_logradouro;
        partial void Onende_logradouroChanging(global::System.String value);
        partial void Onende_logradouroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_numero
        {
            get
            {
                return _ende_numero;
            }
            set
            {
                Onende_numeroChanging(value);
                ReportPropertyChanging("ende_numero");
                _ende_numero = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_numero");
                ReportPropertyChanged("ende_numero");
                Onende_numeroChanged();
            }
        }
        private global::System.String _ende_numero;
        partial void Onende_numeroChanging(global::System.String value);
        partial void Onende_numeroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                Onende_complementoChanging(value);
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
                Onende_complementoChanged();
            }
        }
        private global::System.String _ende_complemento;
        partial void Onende_complementoChanging(global::System.String value);
        partial void Onende_complementoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                Onende_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                Onende_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void Onende_bairroChanging(global::System.String value);
        partial void Onende_bairroChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ie
        {
            get
            {
                return _nume_ie;
            }
            set
            {
                Onnume_ieChanging(value);
                ReportPropertyChanging("nume_ie");
                _nume_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
                Onnume_ieChanged();
            }
        }
        private global::System.String _nume_ie;
        partial void Onnume_ieChanging(global::System.String value);
        partial void Onnume_ieChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 indi_prioridade
        {
            get
            {
                return _indi_prioridade;
            }
            set
            {
                Onindi_prioridadeChanging(value);
                ReportPropertyChanging("indi_prioridade");
                _indi_prioridade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "indi_prioridade");
                ReportPropertyChanged("indi_prioridade");
                Onindi_prioridadeChanged();
            }
        }
        private global::System.Int16 _indi_prioridade;
        partial void Onindi_prioridadeChanging(global::System.Int16 value);
        partial void Onindi_prioridadeChanged();
    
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_bandeira_cartao_nfe
        {
            get
            {
                return _codi_bandeira_cartao_nfe;
            }
            set
            {
                Oncodi_bandeira_cartao_nfeChanging(value);
                ReportPropertyChanging("codi_bandeira_cartao_nfe");
                _codi_bandeira_cartao_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                ReportPropertyChanged("codi_bandeira_cartao_nfe");
                Oncodi_bandeira_cartao_nfeChanged();
            }
        }
        private global::System.Int16 _codi_bandeira_cartao_nfe;
        partial void Oncodi_bandeira_cartao_nfeChanging(global::System.Int16 value);
        partial void Oncodi_bandeira_cartao_nfeChanged();

        #endregion
    }
}
