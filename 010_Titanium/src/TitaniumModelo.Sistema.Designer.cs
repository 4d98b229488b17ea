using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Titanium
{
    #region Classes de Entidade
    #region Classe de Entidade sistema_licenca_liberacao
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_licenca_liberacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_licenca_liberacao : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_licenca_liberacao.
        /// </summary>
        /// <param name="codi_licenca_liberacao">Valor inicial da propriedade codi_licenca_liberacao.</param>
        public static sistema_licenca_liberacao Createsistema_licenca_liberacao(global::System.Int16 codi_licenca_liberacao)
        {
            sistema_licenca_liberacao sistema_licenca_liberacao = new sistema_licenca_liberacao();
            sistema_licenca_liberacao.codi_licenca_liberacao = codi_licenca_liberacao;
            return sistema_licenca_liberacao;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_licenca_liberacao
        {
            get
            {
                return _codi_licenca_liberacao;
            }
            set
            {
                if (_codi_licenca_liberacao != value)
                {
                    Onscodi_licenca_liberacaoChanging(value);
                    ReportPropertyChanging("codi_licenca_liberacao");
                    _codi_licenca_liberacao = StructuralObject.SetValidValue(value, "codi_licenca_liberacao");
                    ReportPropertyChanged("codi_licenca_liberacao");
                    Onscodi_licenca_liberacaoChanged();
                }
            }
        }
        private global::System.Int16 _codi_licenca_liberacao;
        partial void Onscodi_licenca_liberacaoChanging(global::System.Int16 value);
        partial void Onscodi_licenca_liberacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_licenca_software
        {
            get
            {
                return _codi_licenca_software;
            }
            set
            {
                Oncodi_licenca_softwareChanging(value);
                ReportPropertyChanging("codi_licenca_software");
                _codi_licenca_software = StructuralObject.SetValidValue(value, "codi_licenca_software");
                ReportPropertyChanged("codi_licenca_software");
                Oncodi_licenca_softwareChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_licenca_software;
        partial void Oncodi_licenca_softwareChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_licenca_softwareChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_emissao_licenca
        {
            get
            {
                return _data_emissao_licenca;
            }
            set
            {
                Ondata_emissao_licencaChanging(value);
                ReportPropertyChanging("data_emissao_licenca");
                _data_emissao_licenca = StructuralObject.SetValidValue(value, "data_emissao_licenca");
                ReportPropertyChanged("data_emissao_licenca");
                Ondata_emissao_licencaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_emissao_licenca;
        partial void Ondata_emissao_licencaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_emissao_licencaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_validade_licenca
        {
            get
            {
                return _data_validade_licenca;
            }
            set
            {
                Ondata_validade_licencaChanging(value);
                ReportPropertyChanging("data_validade_licenca");
                _data_validade_licenca = StructuralObject.SetValidValue(value, "data_validade_licenca");
                ReportPropertyChanged("data_validade_licenca");
                Ondata_validade_licencaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_validade_licenca;
        partial void Ondata_validade_licencaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_validade_licencaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_usuario_emissao
        {
            get
            {
                return _nome_usuario_emissao;
            }
            set
            {
                Onnome_usuario_emissaoChanging(value);
                ReportPropertyChanging("nome_usuario_emissao");
                _nome_usuario_emissao = StructuralObject.SetValidValue(value, true, "nome_usuario_emissao");
                ReportPropertyChanged("nome_usuario_emissao");
                Onnome_usuario_emissaoChanged();
            }
        }
        private string _nome_usuario_emissao;
        partial void Onnome_usuario_emissaoChanging(string value);
        partial void Onnome_usuario_emissaoChanged();
    
        #endregion
        #region Propriedades de Navegação
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software")]
        public sistema_licenca_software sistema_licenca_software
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software").Value = value;
            }
        }
        /// <summary>
        /// Não use este método. Somente para serialização.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_licenca_software> sistema_licenca_softwareReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_licenca_software>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_licenca_software>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software", value);
                }
            }
        }

        #endregion
    }
    #endregion
    #region Classe de Entidade sistema_licenca_software
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_licenca_software")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_licenca_software : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_licenca_software.
        /// </summary>
        /// <param name="codi_licenca_software">Valor inicial da propriedade codi_licenca_software.</param>
        /// <param name="maxi_multi_empresa">Valor inicial da propriedade maxi_multi_empresa.</param>
        /// <param name="maxi_acesso_simultaneo">Valor inicial da propriedade maxi_acesso_simultaneo.</param>
        /// <param name="data_dia_renovacao">Valor inicial da propriedade data_dia_renovacao.</param>
        /// <param name="data_mes_renovacao">Valor inicial da propriedade data_mes_renovacao.</param>
        /// <param name="qtde_dias_tolerancia">Valor inicial da propriedade qtde_dias_tolerancia.</param>
        public static sistema_licenca_software Createsistema_licenca_software(global::System.Int16 codi_licenca_software, global::System.Int16 maxi_multi_empresa, global::System.Int16 maxi_acesso_simultaneo, global::System.SByte data_dia_renovacao, global::System.SByte data_mes_renovacao, global::System.SByte qtde_dias_tolerancia)
        {
            sistema_licenca_software sistema_licenca_software = new sistema_licenca_software();
            sistema_licenca_software.codi_licenca_software = codi_licenca_software;
            sistema_licenca_software.maxi_multi_empresa = maxi_multi_empresa;
            sistema_licenca_software.maxi_acesso_simultaneo = maxi_acesso_simultaneo;
            sistema_licenca_software.data_dia_renovacao = data_dia_renovacao;
            sistema_licenca_software.data_mes_renovacao = data_mes_renovacao;
            sistema_licenca_software.qtde_dias_tolerancia = qtde_dias_tolerancia;
            return sistema_licenca_software;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_licenca_software
        {
            get
            {
                return _codi_licenca_software;
            }
            set
            {
                if (_codi_licenca_software != value)
                {
                    Oncodi_licenca_softwareChanging(value);
                    ReportPropertyChanging("codi_licenca_software");
                    _codi_licenca_software = StructuralObject.SetValidValue(value, "codi_licenca_software");
                    ReportPropertyChanged("codi_licenca_software");
                    Oncodi_licenca_softwareChanged();
                }
            }
        }
        private global::System.Int16 _codi_licenca_software;
        partial void Oncodi_licenca_softwareChanging(global::System.Int16 value);
        partial void Oncodi_licenca_softwareChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_software
        {
            get
            {
                return _codi_software;
            }
            set
            {
                Oncodi_softwareChanging(value);
                ReportPropertyChanging("codi_software");
                _codi_software = StructuralObject.SetValidValue(value, "codi_software");
                ReportPropertyChanged("codi_software");
                Oncodi_softwareChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_software;
        partial void Oncodi_softwareChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_softwareChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string info_local_instalacao
        {
            get
            {
                return _info_local_instalacao;
            }
            set
            {
                Oninfo_local_instalacaoChanging(value);
                ReportPropertyChanging("info_local_instalacao");
                _info_local_instalacao = StructuralObject.SetValidValue(value, true, "info_local_instalacao");
                ReportPropertyChanged("info_local_instalacao");
                Oninfo_local_instalacaoChanged();
            }
        }
        private string _info_local_instalacao;
        partial void Oninfo_local_instalacaoChanging(string value);
        partial void Oninfo_local_instalacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_instalacao
        {
            get
            {
                return _data_instalacao;
            }
            set
            {
                Ondata_instalacaoChanging(value);
                ReportPropertyChanging("data_instalacao");
                _data_instalacao = StructuralObject.SetValidValue(value, "data_instalacao");
                ReportPropertyChanged("data_instalacao");
                Ondata_instalacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_instalacao;
        partial void Ondata_instalacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_instalacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_banco_atual
        {
            get
            {
                return _nome_banco_atual;
            }
            set
            {
                Onnome_banco_atualChanging(value);
                ReportPropertyChanging("nome_banco_atual");
                _nome_banco_atual = StructuralObject.SetValidValue(value, true, "nome_banco_atual");
                ReportPropertyChanged("nome_banco_atual");
                Onnome_banco_atualChanged();
            }
        }
        private string _nome_banco_atual;
        partial void Onnome_banco_atualChanging(string value);
        partial void Onnome_banco_atualChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 maxi_multi_empresa
        {
            get
            {
                return _maxi_multi_empresa;
            }
            set
            {
                Onmaxi_multi_empresaChanging(value);
                ReportPropertyChanging("maxi_multi_empresa");
                _maxi_multi_empresa = StructuralObject.SetValidValue(value, "maxi_multi_empresa");
                ReportPropertyChanged("maxi_multi_empresa");
                Onmaxi_multi_empresaChanged();
            }
        }
        private global::System.Int16 _maxi_multi_empresa;
        partial void Onmaxi_multi_empresaChanging(global::System.Int16 value);
        partial void Onmaxi_multi_empresaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string tipo_licenca
        {
            get
            {
                return _tipo_licenca;
            }
            set
            {
                Ontipo_licencaChanging(value);
                ReportPropertyChanging("tipo_licenca");
                _tipo_licenca = StructuralObject.SetValidValue(value, true, "tipo_licenca");
                ReportPropertyChanged("tipo_licenca");
                Ontipo_licencaChanged();
            }
        }
        private string _tipo_licenca;
        partial void Ontipo_licencaChanging(string value);
        partial void Ontipo_licencaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 maxi_acesso_simultaneo
        {
            get
            {
                return _maxi_acesso_simultaneo;
            }
            set
            {
                Onmaxi_acesso_simultaneoChanging(value);
                ReportPropertyChanging("maxi_acesso_simultaneo");
                _maxi_acesso_simultaneo = StructuralObject.SetValidValue(value, "maxi_acesso_simultaneo");
                ReportPropertyChanged("maxi_acesso_simultaneo");
                Onmaxi_acesso_simultaneoChanged();
            }
        }
        private global::System.Int16 _maxi_acesso_simultaneo;
        partial void Onmaxi_acesso_simultaneoChanging(global::System.Int16 value);
        partial void Onmaxi_acesso_simultaneoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte data_dia_renovacao
        {
            get
            {
                return _data_dia_renovacao;
            }
            set
            {
                Ondata_dia_renovacaoChanging(value);
                ReportPropertyChanging("data_dia_renovacao");
                _data_dia_renovacao = StructuralObject.SetValidValue(value, "data_dia_renovacao");
                ReportPropertyChanged("data_dia_renovacao");
                Ondata_dia_renovacaoChanged();
            }
        }
        private global::System.SByte _data_dia_renovacao;
        partial void Ondata_dia_renovacaoChanging(global::System.SByte value);
        partial void Ondata_dia_renovacaoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte data_mes_renovacao
        {
            get
            {
                return _data_mes_renovacao;
            }
            set
            {
                Ondata_mes_renovacaoChanging(value);
                ReportPropertyChanging("data_mes_renovacao");
                _data_mes_renovacao = StructuralObject.SetValidValue(value, "data_mes_renovacao");
                ReportPropertyChanged("data_mes_renovacao");
                Ondata_mes_renovacaoChanged();
            }
        }
        private global::System.SByte _data_mes_renovacao;
        partial void Ondata_mes_renovacaoChanging(global::System.SByte value);
        partial void Ondata_mes_renovacaoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.SByte qtde_dias_tolerancia
        {
            get
            {
                return _qtde_dias_tolerancia;
            }
            set
            {
                Onqtde_dias_toleranciaChanging(value);
                ReportPropertyChanging("qtde_dias_tolerancia");
                _qtde_dias_tolerancia = StructuralObject.SetValidValue(value, "qtde_dias_tolerancia");
                ReportPropertyChanged("qtde_dias_tolerancia");
                Onqtde_dias_toleranciaChanged();
            }
        }
        private global::System.SByte _qtde_dias_tolerancia;
        partial void Onqtde_dias_toleranciaChanging(global::System.SByte value);
        partial void Onqtde_dias_toleranciaChanged();
    
        #endregion
        #region Propriedades de Navegação
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao")]
        public EntityCollection<sistema_licenca_liberacao> sistema_licenca_liberacao
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<sistema_licenca_liberacao>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<sistema_licenca_liberacao>("TitaniumModelo.sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_liberacao", value);
                }
            }
        }

        #endregion
    }
    #endregion
    #region Classe de Entidade sistema_log_edicao
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_log_edicao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_log_edicao : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_log_edicao.
        /// </summary>
        /// <param name="codi_log_edicao">Valor inicial da propriedade codi_log_edicao.</param>
        public static sistema_log_edicao Createsistema_log_edicao(global::System.Int32 codi_log_edicao)
        {
            sistema_log_edicao sistema_log_edicao = new sistema_log_edicao();
            sistema_log_edicao.codi_log_edicao = codi_log_edicao;
            return sistema_log_edicao;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_log_edicao
        {
            get
            {
                return _codi_log_edicao;
            }
            set
            {
                if (_codi_log_edicao != value)
                {
                    Oncodi_log_edicaoChanging(value);
                    ReportPropertyChanging("codi_log_edicao");
                    _codi_log_edicao = StructuralObject.SetValidValue(value, "codi_log_edicao");
                    ReportPropertyChanged("codi_log_edicao");
                    Oncodi_log_edicaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_log_edicao;
        partial void Oncodi_log_edicaoChanging(global::System.Int32 value);
        partial void Oncodi_log_edicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_tabela_alterada
        {
            get
            {
                return _nome_tabela_alterada;
            }
            set
            {
                Onnome_tabela_alteradaChanging(value);
                ReportPropertyChanging("nome_tabela_alterada");
                _nome_tabela_alterada = StructuralObject.SetValidValue(value, true, "nome_tabela_alterada");
                ReportPropertyChanged("nome_tabela_alterada");
                Onnome_tabela_alteradaChanged();
            }
        }
        private string _nome_tabela_alterada;
        partial void Onnome_tabela_alteradaChanging(string value);
        partial void Onnome_tabela_alteradaChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string nome_campo_alterado
        {
            get
            {
                return _nome_campo_alterado;
            }
            set
            {
                Onnome_campo_alteradoChanging(value);
                ReportPropertyChanging("nome_campo_alterado");
                _nome_campo_alterado = StructuralObject.SetValidValue(value, true, "nome_campo_alterado");
                ReportPropertyChanged("nome_campo_alterado");
                Onnome_campo_alteradoChanged();
            }
        }
        private string _nome_campo_alterado;
        partial void Onnome_campo_alteradoChanging(string value);
        partial void Onnome_campo_alteradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_registro_alterado
        {
            get
            {
                return _codi_registro_alterado;
            }
            set
            {
                Oncodi_registro_alteradoChanging(value);
                ReportPropertyChanging("codi_registro_alterado");
                _codi_registro_alterado = StructuralObject.SetValidValue(value, "codi_registro_alterado");
                ReportPropertyChanged("codi_registro_alterado");
                Oncodi_registro_alteradoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_registro_alterado;
        partial void Oncodi_registro_alteradoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_registro_alteradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_valor_novo
        {
            get
            {
                return _text_valor_novo;
            }
            set
            {
                Ontext_valor_novoChanging(value);
                ReportPropertyChanging("text_valor_novo");
                _text_valor_novo = StructuralObject.SetValidValue(value, true, "text_valor_novo");
                ReportPropertyChanged("text_valor_novo");
                Ontext_valor_novoChanged();
            }
        }
        private string _text_valor_novo;
        partial void Ontext_valor_novoChanging(string value);
        partial void Ontext_valor_novoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_edicao
        {
            get
            {
                return _data_hora_edicao;
            }
            set
            {
                Ondata_hora_edicaoChanging(value);
                ReportPropertyChanging("data_hora_edicao");
                _data_hora_edicao = StructuralObject.SetValidValue(value, "data_hora_edicao");
                ReportPropertyChanged("data_hora_edicao");
                Ondata_hora_edicaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_edicao;
        partial void Ondata_hora_edicaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_edicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_ponto_acesso
        {
            get
            {
                return _codi_ponto_acesso;
            }
            set
            {
                Oncodi_ponto_acessoChanging(value);
                ReportPropertyChanging("codi_ponto_acesso");
                _codi_ponto_acesso = StructuralObject.SetValidValue(value, "codi_ponto_acesso");
                ReportPropertyChanged("codi_ponto_acesso");
                Oncodi_ponto_acessoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_ponto_acesso;
        partial void Oncodi_ponto_acessoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_ponto_acessoChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string orig_operacao
        {
            get
            {
                return _orig_operacao;
            }
            set
            {
                Onorig_operacaoChanging(value);
                ReportPropertyChanging("orig_operacao");
                _orig_operacao = StructuralObject.SetValidValue(value, true, "orig_operacao");
                ReportPropertyChanged("orig_operacao");
                Onorig_operacaoChanged();
            }
        }
        private string _orig_operacao;
        partial void Onorig_operacaoChanging(string value);
        partial void Onorig_operacaoChanged();
    
        #endregion

    }
    #endregion
    #region Classe de Entidade sistema_mensagem
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_mensagem")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_mensagem : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_mensagem.
        /// </summary>
        /// <param name="codi_mensagem">Valor inicial da propriedade codi_mensagem.</param>
        public static sistema_mensagem Createsistema_mensagem(global::System.Int16 codi_mensagem)
        {
            sistema_mensagem sistema_mensagem = new sistema_mensagem();
            sistema_mensagem.codi_mensagem = codi_mensagem;
            return sistema_mensagem;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_mensagem
        {
            get
            {
                return _codi_mensagem;
            }
            set
            {
                if (_codi_mensagem != value)
                {
                    Oncodi_mensagemChanging(value);
                    ReportPropertyChanging("codi_mensagem");
                    _codi_mensagem = StructuralObject.SetValidValue(value, "codi_mensagem");
                    ReportPropertyChanged("codi_mensagem");
                    Oncodi_mensagemChanged();
                }
            }
        }
        private global::System.Int16 _codi_mensagem;
        partial void Oncodi_mensagemChanging(global::System.Int16 value);
        partial void Oncodi_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_titulo
        {
            get
            {
                return _text_titulo;
            }
            set
            {
                Ontext_tituloChanging(value);
                ReportPropertyChanging("text_titulo");
                _text_titulo = StructuralObject.SetValidValue(value, true, "text_titulo");
                ReportPropertyChanged("text_titulo");
                Ontext_tituloChanged();
            }
        }
        private string _text_titulo;
        partial void Ontext_tituloChanging(string value);
        partial void Ontext_tituloChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string text_descricao
        {
            get
            {
                return _text_descricao;
            }
            set
            {
                Ontext_descricaoChanging(value);
                ReportPropertyChanging("text_descricao");
                _text_descricao = StructuralObject.SetValidValue(value, true, "text_descricao");
                ReportPropertyChanged("text_descricao");
                Ontext_descricaoChanged();
            }
        }
        private string _text_descricao;
        partial void Ontext_descricaoChanging(string value);
        partial void Ontext_descricaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_mensagem
        {
            get
            {
                return _tipo_mensagem;
            }
            set
            {
                Ontipo_mensagemChanging(value);
                ReportPropertyChanging("tipo_mensagem");
                _tipo_mensagem = StructuralObject.SetValidValue(value, true, "tipo_mensagem");
                ReportPropertyChanged("tipo_mensagem");
                Ontipo_mensagemChanged();
            }
        }
        private string _tipo_mensagem;
        partial void Ontipo_mensagemChanging(string value);
        partial void Ontipo_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string acao_mensagem
        {
            get
            {
                return _acao_mensagem;
            }
            set
            {
                Onacao_mensagemChanging(value);
                ReportPropertyChanging("acao_mensagem");
                _acao_mensagem = StructuralObject.SetValidValue(value, true, "acao_mensagem");
                ReportPropertyChanged("acao_mensagem");
                Onacao_mensagemChanged();
            }
        }
        private string _acao_mensagem;
        partial void Onacao_mensagemChanging(string value);
        partial void Onacao_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_mensagem
        {
            get
            {
                return _data_mensagem;
            }
            set
            {
                Ondata_mensagemChanging(value);
                ReportPropertyChanging("data_mensagem");
                _data_mensagem = StructuralObject.SetValidValue(value, "data_mensagem");
                ReportPropertyChanged("data_mensagem");
                Ondata_mensagemChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_mensagem;
        partial void Ondata_mensagemChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_mensagemChanged();
    
        #endregion

    }
    #endregion
    #region Classe de Entidade sistema_mensagem_leitura
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_mensagem_leitura")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_mensagem_leitura : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_mensagem_leitura.
        /// </summary>
        /// <param name="codi_mensagem_leitura">Valor inicial da propriedade codi_mensagem_leitura.</param>
        public static sistema_mensagem_leitura Createsistema_mensagem_leitura(global::System.Int16 codi_mensagem_leitura)
        {
            sistema_mensagem_leitura sistema_mensagem_leitura = new sistema_mensagem_leitura();
            sistema_mensagem_leitura.codi_mensagem_leitura = codi_mensagem_leitura;
            return sistema_mensagem_leitura;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_mensagem_leitura
        {
            get
            {
                return _codi_mensagem_leitura;
            }
            set
            {
                if (_codi_mensagem_leitura != value)
                {
                    Oncodi_mensagem_leituraChanging(value);
                    ReportPropertyChanging("codi_mensagem_leitura");
                    _codi_mensagem_leitura = StructuralObject.SetValidValue(value, "codi_mensagem_leitura");
                    ReportPropertyChanged("codi_mensagem_leitura");
                    Oncodi_mensagem_leituraChanged();
                }
            }
        }
        private global::System.Int16 _codi_mensagem_leitura;
        partial void Oncodi_mensagem_leituraChanging(global::System.Int16 value);
        partial void Oncodi_mensagem_leituraChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_mensagem
        {
            get
            {
                return _codi_mensagem;
            }
            set
            {
                Oncodi_mensagemChanging(value);
                ReportPropertyChanging("codi_mensagem");
                _codi_mensagem = StructuralObject.SetValidValue(value, "codi_mensagem");
                ReportPropertyChanged("codi_mensagem");
                Oncodi_mensagemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_mensagem;
        partial void Oncodi_mensagemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_mensagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                Oncodi_usuarioChanging(value);
                ReportPropertyChanging("codi_usuario");
                _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                ReportPropertyChanged("codi_usuario");
                Oncodi_usuarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string esta_leitura
        {
            get
            {
                return _esta_leitura;
            }
            set
            {
                Onesta_leituraChanging(value);
                ReportPropertyChanging("esta_leitura");
                _esta_leitura = StructuralObject.SetValidValue(value, true, "esta_leitura");
                ReportPropertyChanged("esta_leitura");
                Onesta_leituraChanged();
            }
        }
        private string _esta_leitura;
        partial void Onesta_leituraChanging(string value);
        partial void Onesta_leituraChanged();
    
        #endregion

    }
    #endregion
    #region Classe de Entidade sistema_municipio
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_municipio")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_municipio : EntityObject
    {
        #region Método de Fábrica
        /// <summary>
        /// Criar um novo objeto sistema_municipio.
        /// </summary>
        /// <param name="codi_municipio">Valor inicial da propriedade codi_municipio.</param>
        public static sistema_municipio Createsistema_municipio(global::System.Int16 codi_municipio)
        {
            sistema_municipio sistema_municipio = new sistema_municipio();
            sistema_municipio.codi_municipio = codi_municipio;
            return sistema_municipio;
        }
        #endregion
        #region Propriedades Primitivas
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                if (_codi_municipio != value)
                {
                    Oncodi_municipioChanging(value);
                    ReportPropertyChanging("codi_municipio");
                    _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                    ReportPropertyChanged("codi_municipio");
                    Oncodi_municipioChanged();
                }
            }
        }
        private global::System.Int16 _codi_municipio;
        partial void Oncodi_municipioChanging(global::System.Int16 value);
        partial void Oncodi_municipioChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string codi_ibge
        {
            get
            {
                return _codi_ibge;
            }
            set
            {
                Oncodi_ibgeChanging(value);
                ReportPropertyChanging("codi_ibge");
                _codi_ibge = StructuralObject.SetValidValue(value, true, "codi_ibge");
                ReportPropertyChanged("codi_ibge");
                Oncodi_ibgeChanged();
            }
        }
        private string _codi_ibge;
        partial void Oncodi_ibgeChanging(string value);
        partial void Oncodi_ibgeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_municipio
        {
            get
            {
                return _nome_municipio;
            }
            set
            {
                Onnome_municipioChanging(value);
                ReportPropertyChanging("nome_municipio");
                _nome_municipio = StructuralObject.SetValidValue(value, true, "nome_municipio");
                ReportPropertyChanged("nome_municipio");
                Onnome_municipioChanged();
            }
        }
        private string _nome_municipio;
        partial void Onnome_municipioChanging(string value);
        partial void Onnome_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string esta_municipio
        {
            get
            {
                return _esta_municipio;
            }
            set
            {
                Onesta_municipioChanging(value);
                ReportPropertyChanging("esta_municipio");
                _esta_municipio = StructuralObject.SetValidValue(value, true, "esta_municipio");
                ReportPropertyChanged("esta_municipio");
                Onesta_municipioChanged();
            }
        }
        private string _esta_municipio;
        partial void Onesta_municipioChanging(string value);
        partial void Onesta_municipioChanged();
    
        #endregion

    }
    #endregion
    #endregion
}
