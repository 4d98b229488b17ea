using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="sistema_usuario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_usuario : EntityObject
    {
        public static sistema_usuario Createsistema_usuario(global::System.Int16 codi_usuario, global::System.Boolean stat_usuario_registrado)
        {
            sistema_usuario sistema_usuario = new sistema_usuario();
            sistema_usuario.codi_usuario = codi_usuario;
            sistema_usuario.stat_usuario_registrado = stat_usuario_registrado;
            return sistema_usuario;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_usuario
        {
            get
            {
                return _codi_usuario;
            }
            set
            {
                if (_codi_usuario != value)
                {
                    Oncodi_usuarioChanging(value);
                    ReportPropertyChanging("codi_usuario");
                    _codi_usuario = StructuralObject.SetValidValue(value, "codi_usuario");
                    ReportPropertyChanged("codi_usuario");
                    Oncodi_usuarioChanged();
                }
            }
        }
        private global::System.Int16 _codi_usuario;
        partial void Oncodi_usuarioChanging(global::System.Int16 value);
        partial void Oncodi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario
        {
            get
            {
                return _nome_usuario;
            }
            set
            {
                Onnome_usuarioChanging(value);
                ReportPropertyChanging("nome_usuario");
                _nome_usuario = StructuralObject.SetValidValue(value, true, "nome_usuario");
                ReportPropertyChanged("nome_usuario");
                Onnome_usuarioChanged();
            }
        }
        private global::System.String _nome_usuario;
        partial void Onnome_usuarioChanging(global::System.String value);
        partial void Onnome_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String logi_usuario
        {
            get
            {
                return _logi_usuario;
            }
            set
            {
                Onlogi_usuarioChanging(value);
                ReportPropertyChanging("logi_usuario");
                _logi_usuario = StructuralObject.SetValidValue(value, true, "logi_usuario");
                ReportPropertyChanged("logi_usuario");
                Onlogi_usuarioChanged();
            }
        }
        private global::System.String _logi_usuario;
        partial void Onlogi_usuarioChanging(global::System.String value);
        partial void Onlogi_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String senh_usuario
        {
            get
            {
                return _senh_usuario;
            }
            set
            {
                Onsenh_usuarioChanging(value);
                ReportPropertyChanging("senh_usuario");
                _senh_usuario = StructuralObject.SetValidValue(value, true, "senh_usuario");
                ReportPropertyChanged("senh_usuario");
                Onsenh_usuarioChanged();
            }
        }
        private global::System.String _senh_usuario;
        partial void Onsenh_usuarioChanging(global::System.String value);
        partial void Onsenh_usuarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String senh_supervisor_caixa
        {
            get
            {
                return _senh_supervisor_caixa;
            }
            set
            {
                Onsenh_supervisor_caixaChanging(value);
                ReportPropertyChanging("senh_supervisor_caixa");
                _senh_supervisor_caixa = StructuralObject.SetValidValue(value, true, "senh_supervisor_caixa");
                ReportPropertyChanged("senh_supervisor_caixa");
                Onsenh_supervisor_caixaChanged();
            }
        }
        private global::System.String _senh_supervisor_caixa;
        partial void Onsenh_supervisor_caixaChanging(global::System.String value);
        partial void Onsenh_supervisor_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cadastro
        {
            get
            {
                return _data_cadastro;
            }
            set
            {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_imagem
        {
            get
            {
                return _path_imagem;
            }
            set
            {
                Onpath_imagemChanging(value);
                ReportPropertyChanging("path_imagem");
                _path_imagem = StructuralObject.SetValidValue(value, true, "path_imagem");
                ReportPropertyChanged("path_imagem");
                Onpath_imagemChanged();
            }
        }
        private global::System.String _path_imagem;
        partial void Onpath_imagemChanging(global::System.String value);
        partial void Onpath_imagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_fundo
        {
            get
            {
                return _path_fundo;
            }
            set
            {
                Onpath_fundoChanging(value);
                ReportPropertyChanging("path_fundo");
                _path_fundo = StructuralObject.SetValidValue(value, true, "path_fundo");
                ReportPropertyChanged("path_fundo");
                Onpath_fundoChanged();
            }
        }
        private global::System.String _path_fundo;
        partial void Onpath_fundoChanging(global::System.String value);
        partial void Onpath_fundoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hexa_cor_botao
        {
            get
            {
                return _hexa_cor_botao;
            }
            set
            {
                Onhexa_cor_botaoChanging(value);
                ReportPropertyChanging("hexa_cor_botao");
                _hexa_cor_botao = StructuralObject.SetValidValue(value, true, "hexa_cor_botao");
                ReportPropertyChanged("hexa_cor_botao");
                Onhexa_cor_botaoChanged();
            }
        }
        private global::System.String _hexa_cor_botao;
        partial void Onhexa_cor_botaoChanging(global::System.String value);
        partial void Onhexa_cor_botaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String hexa_cor_cabecalho_menu
        {
            get
            {
                return _hexa_cor_cabecalho_menu;
            }
            set
            {
                Onhexa_cor_cabecalho_menuChanging(value);
                ReportPropertyChanging("hexa_cor_cabecalho_menu");
                _hexa_cor_cabecalho_menu = StructuralObject.SetValidValue(value, true, "hexa_cor_cabecalho_menu");
                ReportPropertyChanged("hexa_cor_cabecalho_menu");
                Onhexa_cor_cabecalho_menuChanged();
            }
        }
        private global::System.String _hexa_cor_cabecalho_menu;
        partial void Onhexa_cor_cabecalho_menuChanging(global::System.String value);
        partial void Onhexa_cor_cabecalho_menuChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_maximo_venda
        {
            get
            {
                return _perc_desconto_maximo_venda;
            }
            set
            {
                Onperc_desconto_maximo_vendaChanging(value);
                ReportPropertyChanging("perc_desconto_maximo_venda");
                _perc_desconto_maximo_venda = StructuralObject.SetValidValue(value, "perc_desconto_maximo_venda");
                ReportPropertyChanged("perc_desconto_maximo_venda");
                Onperc_desconto_maximo_vendaChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_maximo_venda;
        partial void Onperc_desconto_maximo_vendaChanging(Nullable<global::System.Decimal> value);
        partial void Onperc_desconto_maximo_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_usuario_registrado
        {
            get
            {
                return _stat_usuario_registrado;
            }
            set
            {
                Onstat_usuario_registradoChanging(value);
                ReportPropertyChanging("stat_usuario_registrado");
                _stat_usuario_registrado = StructuralObject.SetValidValue(value, "stat_usuario_registrado");
                ReportPropertyChanged("stat_usuario_registrado");
                Onstat_usuario_registradoChanged();
            }
        }
        private global::System.Boolean _stat_usuario_registrado;
        partial void Onstat_usuario_registradoChanging(global::System.Boolean value);
        partial void Onstat_usuario_registradoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_login
        {
            get
            {
                return _data_hora_login;
            }
            set
            {
                Ondata_hora_loginChanging(value);
                ReportPropertyChanging("data_hora_login");
                _data_hora_login = StructuralObject.SetValidValue(value, "data_hora_login");
                ReportPropertyChanged("data_hora_login");
                Ondata_hora_loginChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_login;
        partial void Ondata_hora_loginChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_hora_loginChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_hora_logout
        {
            get
            {
                return _data_hora_logout;
            }
            set
            {
                Ondata_hora_logoutChanging(value);
                ReportPropertyChanging("data_hora_logout");
                _data_hora_logout = StructuralObject.SetValidValue(value, "data_hora_logout");
                ReportPropertyChanged("data_hora_logout");
                Ondata_hora_logoutChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_hora_logout;
        partial void Ondata_hora_logoutChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_hora_logoutChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_ponto_de_acesso_login
        {
            get
            {
                return _nome_ponto_de_acesso_login;
            }
            set
            {
                Onnome_ponto_de_acesso_loginChanging(value);
                ReportPropertyChanging("nome_ponto_de_acesso_login");
                _nome_ponto_de_acesso_login = StructuralObject.SetValidValue(value, true, "nome_ponto_de_acesso_login");
                ReportPropertyChanged("nome_ponto_de_acesso_login");
                Onnome_ponto_de_acesso_loginChanged();
            }
        }
        private global::System.String _nome_ponto_de_acesso_login;
        partial void Onnome_ponto_de_acesso_loginChanging(global::System.String value);
        partial void Onnome_ponto_de_acesso_loginChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_desligamento
        {
            get
            {
                return _data_desligamento;
            }
            set
            {
                Ondata_desligamentoChanging(value);
                ReportPropertyChanging("data_desligamento");
                _data_desligamento = StructuralObject.SetValidValue(value, "data_desligamento");
                ReportPropertyChanged("data_desligamento");
                Ondata_desligamentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_desligamento;
        partial void Ondata_desligamentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_desligamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_usuario_desligamento
        {
            get
            {
                return _codi_usuario_desligamento;
            }
            set
            {
                Oncodi_usuario_desligamentoChanging(value);
                ReportPropertyChanging("codi_usuario_desligamento");
                _codi_usuario_desligamento = StructuralObject.SetValidValue(value, "codi_usuario_desligamento");
                ReportPropertyChanged("codi_usuario_desligamento");
                Oncodi_usuario_desligamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_usuario_desligamento;
        partial void Oncodi_usuario_desligamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_desligamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_sistema_usuario_responsavel
        {
            get
            {
                return _codi_sistema_usuario_responsavel;
            }
            set
            {
                Oncodi_sistema_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_sistema_usuario_responsavel");
                _codi_sistema_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_sistema_usuario_responsavel");
                ReportPropertyChanged("codi_sistema_usuario_responsavel");
                Oncodi_sistema_usuario_responsavelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_sistema_usuario_responsavel;
        partial void Oncodi_sistema_usuario_responsavelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_sistema_usuario_responsavelChanged();

        #endregion

        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_usuariogeral_funcionario", "geral_funcionario")]
        public EntityCollection<geral_funcionario> geral_funcionario
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<geral_funcionario>("DalvatecModelo.sistema_usuariogeral_funcionario", "geral_funcionario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<geral_funcionario>("DalvatecModelo.sistema_usuariogeral_funcionario", "geral_funcionario", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "sistema_usuariosistema_usuario_responsavel", "sistema_usuario_responsavel")]
        public sistema_usuario sistema_usuario_responsavel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_usuario_responsavel", "sistema_usuario_responsavel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_usuario_responsavel", "sistema_usuario_responsavel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_usuario> sistema_usuario_responsavelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_usuario_responsavel", "sistema_usuario_responsavel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_usuario>("DalvatecModelo.sistema_usuariosistema_usuario_responsavel", "sistema_usuario_responsavel", value);
                }
            }
        }

        #endregion
    }
}
