using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_bandeira_cartao")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_bandeira_cartao : global::System.Data.Objects.DataClasses.EntityObject
    {
        public static cash_bandeira_cartao Createcash_bandeira_cartao(short codi_bandeira_cartao, short indi_prioridade, short codi_bandeira_cartao_nfe)
        {
            cash_bandeira_cartao cash_bandeira_cartao = new cash_bandeira_cartao();
            cash_bandeira_cartao.codi_bandeira_cartao = codi_bandeira_cartao;
            cash_bandeira_cartao.indi_prioridade = indi_prioridade;
            cash_bandeira_cartao.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            return cash_bandeira_cartao;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_bandeira_cartao
        {
            get
            {
                return this._codi_bandeira_cartao;
            }
            set
            {
                if (this._codi_bandeira_cartao != value)
                {
                    this.ReportPropertyChanging("codi_bandeira_cartao");
                    this._codi_bandeira_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                    this.ReportPropertyChanged("codi_bandeira_cartao");
                }
            }
        }
        private short _codi_bandeira_cartao;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_bandeira_cartao
        {
            get
            {
                return this._nome_bandeira_cartao;
            }
            set
            {
                this.ReportPropertyChanging("nome_bandeira_cartao");
                this._nome_bandeira_cartao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_bandeira_cartao");
                this.ReportPropertyChanged("nome_bandeira_cartao");
            }
        }
        private string _nome_bandeira_cartao;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> dias_prazo_debito
        {
            get
            {
                return this._dias_prazo_debito;
            }
            set
            {
                this.ReportPropertyChanging("dias_prazo_debito");
                this._dias_prazo_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "dias_prazo_debito");
                this.ReportPropertyChanged("dias_prazo_debito");
            }
        }
        private global::System.Nullable<short> _dias_prazo_debito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> dias_prazo_credito
        {
            get
            {
                return this._dias_prazo_credito;
            }
            set
            {
                this.ReportPropertyChanging("dias_prazo_credito");
                this._dias_prazo_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "dias_prazo_credito");
                this.ReportPropertyChanged("dias_prazo_credito");
            }
        }
        private global::System.Nullable<short> _dias_prazo_credito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> taxa_credito
        {
            get
            {
                return this._taxa_credito;
            }
            set
            {
                this.ReportPropertyChanging("taxa_credito");
                this._taxa_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "taxa_credito");
                this.ReportPropertyChanged("taxa_credito");
            }
        }
        private global::System.Nullable<decimal> _taxa_credito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> taxa_debito
        {
            get
            {
                return this._taxa_debito;
            }
            set
            {
                this.ReportPropertyChanging("taxa_debito");
                this._taxa_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "taxa_debito");
                this.ReportPropertyChanged("taxa_debito");
            }
        }
        private global::System.Nullable<decimal> _taxa_debito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_banco_caixa_destino_debito
        {
            get
            {
                return this._codi_banco_caixa_destino_debito;
            }
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa_destino_debito");
                this._codi_banco_caixa_destino_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino_debito");
                this.ReportPropertyChanged("codi_banco_caixa_destino_debito");
            }
        }
        private global::System.Nullable<short> _codi_banco_caixa_destino_debito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_banco_caixa_destino_credito
        {
            get
            {
                return this._codi_banco_caixa_destino_credito;
            }
            set
            {
                this.ReportPropertyChanging("codi_banco_caixa_destino_credito");
                this._codi_banco_caixa_destino_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa_destino_credito");
                this.ReportPropertyChanged("codi_banco_caixa_destino_credito");
            }
        }
        private global::System.Nullable<short> _codi_banco_caixa_destino_credito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_conta_operacional_taxa_credito
        {
            get
            {
                return this._codi_conta_operacional_taxa_credito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_operacional_taxa_credito");
                this._codi_conta_operacional_taxa_credito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_credito");
                this.ReportPropertyChanged("codi_conta_operacional_taxa_credito");
            }
        }
        private global::System.Nullable<short> _codi_conta_operacional_taxa_credito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_conta_operacional_taxa_debito
        {
            get
            {
                return this._codi_conta_operacional_taxa_debito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_operacional_taxa_debito");
                this._codi_conta_operacional_taxa_debito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional_taxa_debito");
                this.ReportPropertyChanged("codi_conta_operacional_taxa_debito");
            }
        }
        private global::System.Nullable<short> _codi_conta_operacional_taxa_debito;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_razao_social
        {
            get
            {
                return this._nome_razao_social;
            }
            set
            {
                this.ReportPropertyChanging("nome_razao_social");
                this._nome_razao_social = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_razao_social");
                this.ReportPropertyChanged("nome_razao_social");
            }
        }
        private string _nome_razao_social;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_cnpj
        {
            get
            {
                return this._nume_cnpj;
            }
            set
            {
                this.ReportPropertyChanging("nume_cnpj");
                this._nume_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnpj");
                this.ReportPropertyChanged("nume_cnpj");
            }
        }
        private string _nume_cnpj;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_telefone
        {
            get
            {
                return this._nume_telefone;
            }
            set
            {
                this.ReportPropertyChanging("nume_telefone");
                this._nume_telefone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_telefone");
                this.ReportPropertyChanged("nume_telefone");
            }
        }
        private string _nume_telefone;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ende_logradouro
        {
            get
            {
                return this._ende_logradouro;
            }
            set
            {
                this.ReportPropertyChanging("ende_logradouro");
                this._ende_logradouro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_logradouro");
                this.ReportPropertyChanged("ende_logradouro");
            }
        }
        private string _ende_logradouro;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ende_numero
        {
            get
            {
                return this._ende_numero;
            }
            set
            {
                this.ReportPropertyChanging("ende_numero");
                this._ende_numero = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_numero");
                this.ReportPropertyChanged("ende_numero");
            }
        }
        private string _ende_numero;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ende_complemento
        {
            get
            {
                return this._ende_complemento;
            }
            set
            {
                this.ReportPropertyChanging("ende_complemento");
                this._ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                this.ReportPropertyChanged("ende_complemento");
            }
        }
        private string _ende_complemento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ende_cep
        {
            get
            {
                return this._ende_cep;
            }
            set
            {
                this.ReportPropertyChanging("ende_cep");
                this._ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                this.ReportPropertyChanged("ende_cep");
            }
        }
        private string _ende_cep;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ende_bairro
        {
            get
            {
                return this._ende_bairro;
            }
            set
            {
                this.ReportPropertyChanging("ende_bairro");
                this._ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                this.ReportPropertyChanged("ende_bairro");
            }
        }
        private string _ende_bairro;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_municipio
        {
            get
            {
                return this._codi_municipio;
            }
            set
            {
                this.ReportPropertyChanging("codi_municipio");
                this._codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                this.ReportPropertyChanged("codi_municipio");
            }
        }
        private global::System.Nullable<short> _codi_municipio;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_ie
        {
            get
            {
                return this._nume_ie;
            }
            set
            {
                this.ReportPropertyChanging("nume_ie");
                this._nume_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ie");
                this.ReportPropertyChanged("nume_ie");
            }
        }
        private string _nume_ie;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short indi_prioridade
        {
            get
            {
                return this._indi_prioridade;
            }
            set
            {
                this.ReportPropertyChanging("indi_prioridade");
                this._indi_prioridade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "indi_prioridade");
                this.ReportPropertyChanged("indi_prioridade");
            }
        }
        private short _indi_prioridade;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<short> _codi_empresa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_bandeira_cartao_nfe
        {
            get
            {
                return this._codi_bandeira_cartao_nfe;
            }
            set
            {
                this.ReportPropertyChanging("codi_bandeira_cartao_nfe");
                this._codi_bandeira_cartao_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                this.ReportPropertyChanged("codi_bandeira_cartao_nfe");
            }
        }
        private short _codi_bandeira_cartao_nfe;
    
        #region Navigation Properties
    
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_bandeira_cartaosistema_municipio", "sistema_municipio")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Dalvatec.sistema_municipio sistema_municipio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.cash_bandeira_cartaosistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.cash_bandeira_cartaosistema_municipio", "sistema_municipio").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.cash_bandeira_cartaosistema_municipio", "sistema_municipio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.sistema_municipio>("DalvatecModelo.cash_bandeira_cartaosistema_municipio", "sistema_municipio", value);
                }
            }
        }
    
        #endregion
    }
}
