namespace Titanium
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_ponto_de_acesso")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_ponto_de_acesso : EntityObject
    {
        public static sistema_ponto_de_acesso Createsistema_ponto_de_acesso(global::System.Int16 codi_ponto_de_acesso, global::System.Int16 codi_empresa_venda, global::System.Int16 codi_caixa_diario, global::System.Int16 codi_banco_caixa_conta, global::System.Int16 mode_impressora_ticket, global::System.Int16 port_impressora_ticket, global::System.Int16 mode_impressora_nfce, global::System.Int16 port_impressora_nfce, global::System.Int16 mode_impressora_cozinha, global::System.Int16 port_impressora_cozinha, global::System.Int16 mode_impressora_bebida, global::System.Int16 port_impressora_bebida, global::System.Int16 mode_impressora_caixa_diario, global::System.Int16 port_impressora_caixa_diario, global::System.Int16 mode_impressora_tef, global::System.Int16 port_impressora_tef, global::System.Int16 prov_tef, global::System.Int16 nume_ponto_captura_tef, global::System.Int16 perc_escala_botao_menu, global::System.Int16 layo_recibo, global::System.Int16 layo_etiqueta_cod_barras, global::System.Int16 layo_etiqueta_gondola, global::System.Int16 layo_etiqueta_joias, global::System.Int16 layo_etiqueta_embalagem, global::System.Int16 marg_esquerda_etiqueta_cod_barras, global::System.Int16 marg_esquerda_etiqueta_gondola, global::System.Boolean stat_desativa_backup_auto_webpacto, global::System.Boolean stat_exclusivo_pdv)
        {
            sistema_ponto_de_acesso sistema_ponto_de_acesso = new sistema_ponto_de_acesso();
            sistema_ponto_de_acesso.codi_ponto_de_acesso = codi_ponto_de_acesso;
            sistema_ponto_de_acesso.codi_empresa_venda = codi_empresa_venda;
            sistema_ponto_de_acesso.codi_caixa_diario = codi_caixa_diario;
            sistema_ponto_de_acesso.codi_banco_caixa_conta = codi_banco_caixa_conta;
            sistema_ponto_de_acesso.mode_impressora_ticket = mode_impressora_ticket;
            sistema_ponto_de_acesso.port_impressora_ticket = port_impressora_ticket;
            sistema_ponto_de_acesso.mode_impressora_nfce = mode_impressora_nfce;
            sistema_ponto_de_acesso.port_impressora_nfce = port_impressora_nfce;
            sistema_ponto_de_acesso.mode_impressora_cozinha = mode_impressora_cozinha;
            sistema_ponto_de_acesso.port_impressora_cozinha = port_impressora_cozinha;
            sistema_ponto_de_acesso.mode_impressora_bebida = mode_impressora_bebida;
            sistema_ponto_de_acesso.port_impressora_bebida = port_impressora_bebida;
            sistema_ponto_de_acesso.mode_impressora_caixa_diario = mode_impressora_caixa_diario;
            sistema_ponto_de_acesso.port_impressora_caixa_diario = port_impressora_caixa_diario;
            sistema_ponto_de_acesso.mode_impressora_tef = mode_impressora_tef;
            sistema_ponto_de_acesso.port_impressora_tef = port_impressora_tef;
            sistema_ponto_de_acesso.prov_tef = prov_tef;
            sistema_ponto_de_acesso.nume_ponto_captura_tef = nume_ponto_captura_tef;
            sistema_ponto_de_acesso.perc_escala_botao_menu = perc_escala_botao_menu;
            sistema_ponto_de_acesso.layo_recibo = layo_recibo;
            sistema_ponto_de_acesso.layo_etiqueta_cod_barras = layo_etiqueta_cod_barras;
            sistema_ponto_de_acesso.layo_etiqueta_gondola = layo_etiqueta_gondola;
            sistema_ponto_de_acesso.layo_etiqueta_joias = layo_etiqueta_joias;
            sistema_ponto_de_acesso.layo_etiqueta_embalagem = layo_etiqueta_embalagem;
            sistema_ponto_de_acesso.marg_esquerda_etiqueta_cod_barras = marg_esquerda_etiqueta_cod_barras;
            sistema_ponto_de_acesso.marg_esquerda_etiqueta_gondola = marg_esquerda_etiqueta_gondola;
            sistema_ponto_de_acesso.stat_desativa_backup_auto_webpacto = stat_desativa_backup_auto_webpacto;
            sistema_ponto_de_acesso.stat_exclusivo_pdv = stat_exclusivo_pdv;
            return sistema_ponto_de_acesso;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_ponto_de_acesso
        {
            get
            {
                return _codi_ponto_de_acesso;
            }
            set
            {
                if (_codi_ponto_de_acesso != value)
                {
                    Oncodi_ponto_de_acessoChanging(value);
                    ReportPropertyChanging("codi_ponto_de_acesso");
                    _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                    ReportPropertyChanged("codi_ponto_de_acesso");
                    Oncodi_ponto_de_acessoChanged();
                }
            }
        }
        private global::System.Int16 _codi_ponto_de_acesso;
        partial void Oncodi_ponto_de_acessoChanging(global::System.Int16 value);
        partial void Oncodi_ponto_de_acessoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_ponto_de_acesso
        {
            get
            {
                return _nome_ponto_de_acesso;
            }
            set
            {
                Onnome_ponto_de_acessoChanging(value);
                ReportPropertyChanging("nome_ponto_de_acesso");
                _nome_ponto_de_acesso = StructuralObject.SetValidValue(value, true, "nome_ponto_de_acesso");
                ReportPropertyChanged("nome_ponto_de_acesso");
                Onnome_ponto_de_acessoChanged();
            }
        }
        private global::System.String _nome_ponto_de_acesso;
        partial void Onnome_ponto_de_acessoChanging(global::System.String value);
        partial void Onnome_ponto_de_acessoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_mac_address
        {
            get
            {
                return _nume_mac_address;
            }
            set
            {
                Onnume_mac_addressChanging(value);
                ReportPropertyChanging("nume_mac_address");
                _nume_mac_address = StructuralObject.SetValidValue(value, true, "nume_mac_address");
                ReportPropertyChanged("nume_mac_address");
                Onnume_mac_addressChanged();
            }
        }
        private global::System.String _nume_mac_address;
        partial void Onnume_mac_addressChanging(global::System.String value);
        partial void Onnume_mac_addressChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_ativo
        {
            get
            {
                return _stat_ativo;
            }
            set
            {
                Onstat_ativoChanging(value);
                ReportPropertyChanging("stat_ativo");
                _stat_ativo = StructuralObject.SetValidValue(value, "stat_ativo");
                ReportPropertyChanged("stat_ativo");
                Onstat_ativoChanged();
            }
        }
        private Nullable<global::System.Boolean> _stat_ativo;
        partial void Onstat_ativoChanging(Nullable<global::System.Boolean> value);
        partial void Onstat_ativoChanged();
    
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
        public global::System.String nome_usuario_cadastro
        {
            get
            {
                return _nome_usuario_cadastro;
            }
            set
            {
                Onnome_usuario_cadastroChanging(value);
                ReportPropertyChanging("nome_usuario_cadastro");
                _nome_usuario_cadastro = StructuralObject.SetValidValue(value, true, "nome_usuario_cadastro");
                ReportPropertyChanged("nome_usuario_cadastro");
                Onnome_usuario_cadastroChanged();
            }
        }
        private global::System.String _nome_usuario_cadastro;
        partial void Onnome_usuario_cadastroChanging(global::System.String value);
        partial void Onnome_usuario_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                Ondata_final_atividadeChanging(value);
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
                Ondata_final_atividadeChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        partial void Ondata_final_atividadeChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_atividadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_final_atividade
        {
            get
            {
                return _nome_usuario_final_atividade;
            }
            set
            {
                Onnome_usuario_final_atividadeChanging(value);
                ReportPropertyChanging("nome_usuario_final_atividade");
                _nome_usuario_final_atividade = StructuralObject.SetValidValue(value, true, "nome_usuario_final_atividade");
                ReportPropertyChanged("nome_usuario_final_atividade");
                Onnome_usuario_final_atividadeChanged();
            }
        }
        private global::System.String _nome_usuario_final_atividade;
        partial void Onnome_usuario_final_atividadeChanging(global::System.String value);
        partial void Onnome_usuario_final_atividadeChanged();
    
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
        public global::System.String nome_usuario_login
        {
            get
            {
                return _nome_usuario_login;
            }
            set
            {
                Onnome_usuario_loginChanging(value);
                ReportPropertyChanging("nome_usuario_login");
                _nome_usuario_login = StructuralObject.SetValidValue(value, true, "nome_usuario_login");
                ReportPropertyChanged("nome_usuario_login");
                Onnome_usuario_loginChanged();
            }
        }
        private global::System.String _nome_usuario_login;
        partial void Onnome_usuario_loginChanging(global::System.String value);
        partial void Onnome_usuario_loginChanged();
    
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
        public Nullable<global::System.TimeSpan> hora_final_atividade
        {
            get
            {
                return _hora_final_atividade;
            }
            set
            {
                Onhora_final_atividadeChanging(value);
                ReportPropertyChanging("hora_final_atividade");
                _hora_final_atividade = StructuralObject.SetValidValue(value, "hora_final_atividade");
                ReportPropertyChanged("hora_final_atividade");
                Onhora_final_atividadeChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_final_atividade;
        partial void Onhora_final_atividadeChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_final_atividadeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_empresa_venda
        {
            get
            {
                return _codi_empresa_venda;
            }
            set
            {
                Oncodi_empresa_vendaChanging(value);
                ReportPropertyChanging("codi_empresa_venda");
                _codi_empresa_venda = StructuralObject.SetValidValue(value, "codi_empresa_venda");
                ReportPropertyChanged("codi_empresa_venda");
                Oncodi_empresa_vendaChanged();
            }
        }
        private global::System.Int16 _codi_empresa_venda;
        partial void Oncodi_empresa_vendaChanging(global::System.Int16 value);
        partial void Oncodi_empresa_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Int16 _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Int16 value);
        partial void Oncodi_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco_caixa_conta
        {
            get
            {
                return _codi_banco_caixa_conta;
            }
            set
            {
                Oncodi_banco_caixa_contaChanging(value);
                ReportPropertyChanging("codi_banco_caixa_conta");
                _codi_banco_caixa_conta = StructuralObject.SetValidValue(value, "codi_banco_caixa_conta");
                ReportPropertyChanged("codi_banco_caixa_conta");
                Oncodi_banco_caixa_contaChanged();
            }
        }
        private global::System.Int16 _codi_banco_caixa_conta;
        partial void Oncodi_banco_caixa_contaChanging(global::System.Int16 value);
        partial void Oncodi_banco_caixa_contaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_ticket
        {
            get
            {
                return _mode_impressora_ticket;
            }
            set
            {
                Onmode_impressora_ticketChanging(value);
                ReportPropertyChanging("mode_impressora_ticket");
                _mode_impressora_ticket = StructuralObject.SetValidValue(value, "mode_impressora_ticket");
                ReportPropertyChanged("mode_impressora_ticket");
                Onmode_impressora_ticketChanged();
            }
        }
        private global::System.Int16 _mode_impressora_ticket;
        partial void Onmode_impressora_ticketChanging(global::System.Int16 value);
        partial void Onmode_impressora_ticketChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_ticket
        {
            get
            {
                return _port_impressora_ticket;
            }
            set
            {
                Onport_impressora_ticketChanging(value);
                ReportPropertyChanging("port_impressora_ticket");
                _port_impressora_ticket = StructuralObject.SetValidValue(value, "port_impressora_ticket");
                ReportPropertyChanged("port_impressora_ticket");
                Onport_impressora_ticketChanged();
            }
        }
        private global::System.Int16 _port_impressora_ticket;
        partial void Onport_impressora_ticketChanging(global::System.Int16 value);
        partial void Onport_impressora_ticketChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_ticket
        {
            get
            {
                return _path_impressora_ticket;
            }
            set
            {
                Onpath_impressora_ticketChanging(value);
                ReportPropertyChanging("path_impressora_ticket");
                _path_impressora_ticket = StructuralObject.SetValidValue(value, true, "path_impressora_ticket");
                ReportPropertyChanged("path_impressora_ticket");
                Onpath_impressora_ticketChanged();
            }
        }
        private global::System.String _path_impressora_ticket;
        partial void Onpath_impressora_ticketChanging(global::System.String value);
        partial void Onpath_impressora_ticketChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_nfce
        {
            get
            {
                return _mode_impressora_nfce;
            }
            set
            {
                Onmode_impressora_nfceChanging(value);
                ReportPropertyChanging("mode_impressora_nfce");
                _mode_impressora_nfce = StructuralObject.SetValidValue(value, "mode_impressora_nfce");
                ReportPropertyChanged("mode_impressora_nfce");
                Onmode_impressora_nfceChanged();
            }
        }
        private global::System.Int16 _mode_impressora_nfce;
        partial void Onmode_impressora_nfceChanging(global::System.Int16 value);
        partial void Onmode_impressora_nfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_nfce
        {
            get
            {
                return _port_impressora_nfce;
            }
            set
            {
                Onport_impressora_nfceChanging(value);
                ReportPropertyChanging("port_impressora_nfce");
                _port_impressora_nfce = StructuralObject.SetValidValue(value, "port_impressora_nfce");
                ReportPropertyChanged("port_impressora_nfce");
                Onport_impressora_nfceChanged();
            }
        }
        private global::System.Int16 _port_impressora_nfce;
        partial void Onport_impressora_nfceChanging(global::System.Int16 value);
        partial void Onport_impressora_nfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_nfce
        {
            get
            {
                return _path_impressora_nfce;
            }
            set
            {
                Onpath_impressora_nfceChanging(value);
                ReportPropertyChanging("path_impressora_nfce");
                _path_impressora_nfce = StructuralObject.SetValidValue(value, true, "path_impressora_nfce");
                ReportPropertyChanged("path_impressora_nfce");
                Onpath_impressora_nfceChanged();
            }
        }
        private global::System.String _path_impressora_nfce;
        partial void Onpath_impressora_nfceChanging(global::System.String value);
        partial void Onpath_impressora_nfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_cozinha
        {
            get
            {
                return _mode_impressora_cozinha;
            }
            set
            {
                Onmode_impressora_cozinhaChanging(value);
                ReportPropertyChanging("mode_impressora_cozinha");
                _mode_impressora_cozinha = StructuralObject.SetValidValue(value, "mode_impressora_cozinha");
                ReportPropertyChanged("mode_impressora_cozinha");
                Onmode_impressora_cozinhaChanged();
            }
        }
        private global::System.Int16 _mode_impressora_cozinha;
        partial void Onmode_impressora_cozinhaChanging(global::System.Int16 value);
        partial void Onmode_impressora_cozinhaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_cozinha
        {
            get
            {
                return _port_impressora_cozinha;
            }
            set
            {
                Onport_impressora_cozinhaChanging(value);
                ReportPropertyChanging("port_impressora_cozinha");
                _port_impressora_cozinha = StructuralObject.SetValidValue(value, "port_impressora_cozinha");
                ReportPropertyChanged("port_impressora_cozinha");
                Onport_impressora_cozinhaChanged();
            }
        }
        private global::System.Int16 _port_impressora_cozinha;
        partial void Onport_impressora_cozinhaChanging(global::System.Int16 value);
        partial void Onport_impressora_cozinhaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_cozinha
        {
            get
            {
                return _path_impressora_cozinha;
            }
            set
            {
                Onpath_impressora_cozinhaChanging(value);
                ReportPropertyChanging("path_impressora_cozinha");
                _path_impressora_cozinha = StructuralObject.SetValidValue(value, true, "path_impressora_cozinha");
                ReportPropertyChanged("path_impressora_cozinha");
                Onpath_impressora_cozinhaChanged();
            }
        }
        private global::System.String _path_impressora_cozinha;
        partial void Onpath_impressora_cozinhaChanging(global::System.String value);
        partial void Onpath_impressora_cozinhaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_bebida
        {
            get
            {
                return _mode_impressora_bebida;
            }
            set
            {
                Onmode_impressora_bebidaChanging(value);
                ReportPropertyChanging("mode_impressora_bebida");
                _mode_impressora_bebida = StructuralObject.SetValidValue(value, "mode_impressora_bebida");
                ReportPropertyChanged("mode_impressora_bebida");
                Onmode_impressora_bebidaChanged();
            }
        }
        private global::System.Int16 _mode_impressora_bebida;
        partial void Onmode_impressora_bebidaChanging(global::System.Int16 value);
        partial void Onmode_impressora_bebidaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_bebida
        {
            get
            {
                return _port_impressora_bebida;
            }
            set
            {
                Onport_impressora_bebidaChanging(value);
                ReportPropertyChanging("port_impressora_bebida");
                _port_impressora_bebida = StructuralObject.SetValidValue(value, "port_impressora_bebida");
                ReportPropertyChanged("port_impressora_bebida");
                Onport_impressora_bebidaChanged();
            }
        }
        private global::System.Int16 _port_impressora_bebida;
        partial void Onport_impressora_bebidaChanging(global::System.Int16 value);
        partial void Onport_impressora_bebidaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_bebida
        {
            get
            {
                return _path_impressora_bebida;
            }
            set
            {
                Onpath_impressora_bebidaChanging(value);
                ReportPropertyChanging("path_impressora_bebida");
                _path_impressora_bebida = StructuralObject.SetValidValue(value, true, "path_impressora_bebida");
                ReportPropertyChanged("path_impressora_bebida");
                Onpath_impressora_bebidaChanged();
            }
        }
        private global::System.String _path_impressora_bebida;
        partial void Onpath_impressora_bebidaChanging(global::System.String value);
        partial void Onpath_impressora_bebidaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_caixa_diario
        {
            get
            {
                return _mode_impressora_caixa_diario;
            }
            set
            {
                Onmode_impressora_caixa_diarioChanging(value);
                ReportPropertyChanging("mode_impressora_caixa_diario");
                _mode_impressora_caixa_diario = StructuralObject.SetValidValue(value, "mode_impressora_caixa_diario");
                ReportPropertyChanged("mode_impressora_caixa_diario");
                Onmode_impressora_caixa_diarioChanged();
            }
        }
        private global::System.Int16 _mode_impressora_caixa_diario;
        partial void Onmode_impressora_caixa_diarioChanging(global::System.Int16 value);
        partial void Onmode_impressora_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_caixa_diario
        {
            get
            {
                return _port_impressora_caixa_diario;
            }
            set
            {
                Onport_impressora_caixa_diarioChanging(value);
                ReportPropertyChanging("port_impressora_caixa_diario");
                _port_impressora_caixa_diario = StructuralObject.SetValidValue(value, "port_impressora_caixa_diario");
                ReportPropertyChanged("port_impressora_caixa_diario");
                Onport_impressora_caixa_diarioChanged();
            }
        }
        private global::System.Int16 _port_impressora_caixa_diario;
        partial void Onport_impressora_caixa_diarioChanging(global::System.Int16 value);
        partial void Onport_impressora_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_caixa_diario
        {
            get
            {
                return _path_impressora_caixa_diario;
            }
            set
            {
                Onpath_impressora_caixa_diarioChanging(value);
                ReportPropertyChanging("path_impressora_caixa_diario");
                _path_impressora_caixa_diario = StructuralObject.SetValidValue(value, true, "path_impressora_caixa_diario");
                ReportPropertyChanged("path_impressora_caixa_diario");
                Onpath_impressora_caixa_diarioChanged();
            }
        }
        private global::System.String _path_impressora_caixa_diario;
        partial void Onpath_impressora_caixa_diarioChanging(global::System.String value);
        partial void Onpath_impressora_caixa_diarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 mode_impressora_tef
        {
            get
            {
                return _mode_impressora_tef;
            }
            set
            {
                Onmode_impressora_tefChanging(value);
                ReportPropertyChanging("mode_impressora_tef");
                _mode_impressora_tef = StructuralObject.SetValidValue(value, "mode_impressora_tef");
                ReportPropertyChanged("mode_impressora_tef");
                Onmode_impressora_tefChanged();
            }
        }
        private global::System.Int16 _mode_impressora_tef;
        partial void Onmode_impressora_tefChanging(global::System.Int16 value);
        partial void Onmode_impressora_tefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 port_impressora_tef
        {
            get
            {
                return _port_impressora_tef;
            }
            set
            {
                Onport_impressora_tefChanging(value);
                ReportPropertyChanging("port_impressora_tef");
                _port_impressora_tef = StructuralObject.SetValidValue(value, "port_impressora_tef");
                ReportPropertyChanged("port_impressora_tef");
                Onport_impressora_tefChanged();
            }
        }
        private global::System.Int16 _port_impressora_tef;
        partial void Onport_impressora_tefChanging(global::System.Int16 value);
        partial void Onport_impressora_tefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_impressora_tef
        {
            get
            {
                return _path_impressora_tef;
            }
            set
            {
                Onpath_impressora_tefChanging(value);
                ReportPropertyChanging("path_impressora_tef");
                _path_impressora_tef = StructuralObject.SetValidValue(value, true, "path_impressora_tef");
                ReportPropertyChanged("path_impressora_tef");
                Onpath_impressora_tefChanged();
            }
        }
        private global::System.String _path_impressora_tef;
        partial void Onpath_impressora_tefChanging(global::System.String value);
        partial void Onpath_impressora_tefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_balanca_checkout
        {
            get
            {
                return _mode_balanca_checkout;
            }
            set
            {
                Onmode_balanca_checkoutChanging(value);
                ReportPropertyChanging("mode_balanca_checkout");
                _mode_balanca_checkout = StructuralObject.SetValidValue(value, true, "mode_balanca_checkout");
                ReportPropertyChanged("mode_balanca_checkout");
                Onmode_balanca_checkoutChanged();
            }
        }
        private global::System.String _mode_balanca_checkout;
        partial void Onmode_balanca_checkoutChanging(global::System.String value);
        partial void Onmode_balanca_checkoutChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String port_balanca_checkout
        {
            get
            {
                return _port_balanca_checkout;
            }
            set
            {
                Onport_balanca_checkoutChanging(value);
                ReportPropertyChanging("port_balanca_checkout");
                _port_balanca_checkout = StructuralObject.SetValidValue(value, true, "port_balanca_checkout");
                ReportPropertyChanged("port_balanca_checkout");
                Onport_balanca_checkoutChanged();
            }
        }
        private global::System.String _port_balanca_checkout;
        partial void Onport_balanca_checkoutChanging(global::System.String value);
        partial void Onport_balanca_checkoutChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 prov_tef
        {
            get
            {
                return _prov_tef;
            }
            set
            {
                Onprov_tefChanging(value);
                ReportPropertyChanging("prov_tef");
                _prov_tef = StructuralObject.SetValidValue(value, "prov_tef");
                ReportPropertyChanged("prov_tef");
                Onprov_tefChanged();
            }
        }
        private global::System.Int16 _prov_tef;
        partial void Onprov_tefChanging(global::System.Int16 value);
        partial void Onprov_tefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_ponto_captura_tef
        {
            get
            {
                return _nume_ponto_captura_tef;
            }
            set
            {
                Onnume_ponto_captura_tefChanging(value);
                ReportPropertyChanging("nume_ponto_captura_tef");
                _nume_ponto_captura_tef = StructuralObject.SetValidValue(value, "nume_ponto_captura_tef");
                ReportPropertyChanged("nume_ponto_captura_tef");
                Onnume_ponto_captura_tefChanged();
            }
        }
        private global::System.Int16 _nume_ponto_captura_tef;
        partial void Onnume_ponto_captura_tefChanging(global::System.Int16 value);
        partial void Onnume_ponto_captura_tefChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 perc_escala_botao_menu
        {
            get
            {
                return _perc_escala_botao_menu;
            }
            set
            {
                Onperc_escala_botao_menuChanging(value);
                ReportPropertyChanging("perc_escala_botao_menu");
                _perc_escala_botao_menu = StructuralObject.SetValidValue(value, "perc_escala_botao_menu");
                ReportPropertyChanged("perc_escala_botao_menu");
                Onperc_escala_botao_menuChanged();
            }
        }
        private global::System.Int16 _perc_escala_botao_menu;
        partial void Onperc_escala_botao_menuChanging(global::System.Int16 value);
        partial void Onperc_escala_botao_menuChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> layo_danfce
        {
            get
            {
                return _layo_danfce;
            }
            set
            {
                Onlayo_danfceChanging(value);
                ReportPropertyChanging("layo_danfce");
                _layo_danfce = StructuralObject.SetValidValue(value, "layo_danfce");
                ReportPropertyChanged("layo_danfce");
                Onlayo_danfceChanged();
            }
        }
        private Nullable<global::System.Int16> _layo_danfce;
        partial void Onlayo_danfceChanging(Nullable<global::System.Int16> value);
        partial void Onlayo_danfceChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> layo_ticket
        {
            get
            {
                return _layo_ticket;
            }
            set
            {
                Onlayo_ticketChanging(value);
                ReportPropertyChanging("layo_ticket");
                _layo_ticket = StructuralObject.SetValidValue(value, "layo_ticket");
                ReportPropertyChanged("layo_ticket");
                Onlayo_ticketChanged();
            }
        }
        private Nullable<global::System.Int16> _layo_ticket;
        partial void Onlayo_ticketChanging(Nullable<global::System.Int16> value);
        partial void Onlayo_ticketChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 layo_recibo
        {
            get
            {
                return _layo_recibo;
            }
            set
            {
                Onlayo_reciboChanging(value);
                ReportPropertyChanging("layo_recibo");
                _layo_recibo = StructuralObject.SetValidValue(value, "layo_recibo");
                ReportPropertyChanged("layo_recibo");
                Onlayo_reciboChanged();
            }
        }
        private global::System.Int16 _layo_recibo;
        partial void Onlayo_reciboChanging(global::System.Int16 value);
        partial void Onlayo_reciboChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 layo_etiqueta_cod_barras
        {
            get
            {
                return _layo_etiqueta_cod_barras;
            }
            set
            {
                Onlayo_etiqueta_cod_barrasChanging(value);
                ReportPropertyChanging("layo_etiqueta_cod_barras");
                _layo_etiqueta_cod_barras = StructuralObject.SetValidValue(value, "layo_etiqueta_cod_barras");
                ReportPropertyChanged("layo_etiqueta_cod_barras");
                Onlayo_etiqueta_cod_barrasChanged();
            }
        }
        private global::System.Int16 _layo_etiqueta_cod_barras;
        partial void Onlayo_etiqueta_cod_barrasChanging(global::System.Int16 value);
        partial void Onlayo_etiqueta_cod_barrasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 layo_etiqueta_gondola
        {
            get
            {
                return _layo_etiqueta_gondola;
            }
            set
            {
                Onlayo_etiqueta_gondolaChanging(value);
                ReportPropertyChanging("layo_etiqueta_gondola");
                _layo_etiqueta_gondola = StructuralObject.SetValidValue(value, "layo_etiqueta_gondola");
                ReportPropertyChanged("layo_etiqueta_gondola");
                Onlayo_etiqueta_gondolaChanged();
            }
        }
        private global::System.Int16 _layo_etiqueta_gondola;
        partial void Onlayo_etiqueta_gondolaChanging(global::System.Int16 value);
        partial void Onlayo_etiqueta_gondolaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 layo_etiqueta_joias
        {
            get
            {
                return _layo_etiqueta_joias;
            }
            set
            {
                Onlayo_etiqueta_joiasChanging(value);
                ReportPropertyChanging("layo_etiqueta_joias");
                _layo_etiqueta_joias = StructuralObject.SetValidValue(value, "layo_etiqueta_joias");
                ReportPropertyChanged("layo_etiqueta_joias");
                Onlayo_etiqueta_joiasChanged();
            }
        }
        private global::System.Int16 _layo_etiqueta_joias;
        partial void Onlayo_etiqueta_joiasChanging(global::System.Int16 value);
        partial void Onlayo_etiqueta_joiasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 layo_etiqueta_embalagem
        {
            get
            {
                return _layo_etiqueta_embalagem;
            }
            set
            {
                Onlayo_etiqueta_embalagemChanging(value);
                ReportPropertyChanging("layo_etiqueta_embalagem");
                _layo_etiqueta_embalagem = StructuralObject.SetValidValue(value, "layo_etiqueta_embalagem");
                ReportPropertyChanged("layo_etiqueta_embalagem");
                Onlayo_etiqueta_embalagemChanged();
            }
        }
        private global::System.Int16 _layo_etiqueta_embalagem;
        partial void Onlayo_etiqueta_embalagemChanging(global::System.Int16 value);
        partial void Onlayo_etiqueta_embalagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 marg_esquerda_etiqueta_cod_barras
        {
            get
            {
                return _marg_esquerda_etiqueta_cod_barras;
            }
            set
            {
                Onmarg_esquerda_etiqueta_cod_barrasChanging(value);
                ReportPropertyChanging("marg_esquerda_etiqueta_cod_barras");
                _marg_esquerda_etiqueta_cod_barras = StructuralObject.SetValidValue(value, "marg_esquerda_etiqueta_cod_barras");
                ReportPropertyChanged("marg_esquerda_etiqueta_cod_barras");
                Onmarg_esquerda_etiqueta_cod_barrasChanged();
            }
        }
        private global::System.Int16 _marg_esquerda_etiqueta_cod_barras;
        partial void Onmarg_esquerda_etiqueta_cod_barrasChanging(global::System.Int16 value);
        partial void Onmarg_esquerda_etiqueta_cod_barrasChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 marg_esquerda_etiqueta_gondola
        {
            get
            {
                return _marg_esquerda_etiqueta_gondola;
            }
            set
            {
                Onmarg_esquerda_etiqueta_gondolaChanging(value);
                ReportPropertyChanging("marg_esquerda_etiqueta_gondola");
                _marg_esquerda_etiqueta_gondola = StructuralObject.SetValidValue(value, "marg_esquerda_etiqueta_gondola");
                ReportPropertyChanged("marg_esquerda_etiqueta_gondola");
                Onmarg_esquerda_etiqueta_gondolaChanged();
            }
        }
        private global::System.Int16 _marg_esquerda_etiqueta_gondola;
        partial void Onmarg_esquerda_etiqueta_gondolaChanging(global::System.Int16 value);
        partial void Onmarg_esquerda_etiqueta_gondolaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String path_backup_ponto_acesso
        {
            get
            {
                return _path_backup_ponto_acesso;
            }
            set
            {
                Onpath_backup_ponto_acessoChanging(value);
                ReportPropertyChanging("path_backup_ponto_acesso");
                _path_backup_ponto_acesso = StructuralObject.SetValidValue(value, true, "path_backup_ponto_acesso");
                ReportPropertyChanged("path_backup_ponto_acesso");
                Onpath_backup_ponto_acessoChanged();
            }
        }
        private global::System.String _path_backup_ponto_acesso;
        partial void Onpath_backup_ponto_acessoChanging(global::System.String value);
        partial void Onpath_backup_ponto_acessoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_desativa_backup_auto_webpacto
        {
            get
            {
                return _stat_desativa_backup_auto_webpacto;
            }
            set
            {
                Onstat_desativa_backup_auto_webpactoChanging(value);
                ReportPropertyChanging("stat_desativa_backup_auto_webpacto");
                _stat_desativa_backup_auto_webpacto = StructuralObject.SetValidValue(value, "stat_desativa_backup_auto_webpacto");
                ReportPropertyChanged("stat_desativa_backup_auto_webpacto");
                Onstat_desativa_backup_auto_webpactoChanged();
            }
        }
        private global::System.Boolean _stat_desativa_backup_auto_webpacto;
        partial void Onstat_desativa_backup_auto_webpactoChanging(global::System.Boolean value);
        partial void Onstat_desativa_backup_auto_webpactoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_exclusivo_pdv
        {
            get
            {
                return _stat_exclusivo_pdv;
            }
            set
            {
                Onstat_exclusivo_pdvChanging(value);
                ReportPropertyChanging("stat_exclusivo_pdv");
                _stat_exclusivo_pdv = StructuralObject.SetValidValue(value, "stat_exclusivo_pdv");
                ReportPropertyChanged("stat_exclusivo_pdv");
                Onstat_exclusivo_pdvChanged();
            }
        }
        private global::System.Boolean _stat_exclusivo_pdv;
        partial void Onstat_exclusivo_pdvChanging(global::System.Boolean value);
        partial void Onstat_exclusivo_pdvChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_clinica_medica
        {
            get
            {
                return _stat_clinica_medica;
            }
            set
            {
                Onstat_clinica_medicaChanging(value);
                ReportPropertyChanging("stat_clinica_medica");
                _stat_clinica_medica = StructuralObject.SetValidValue(value, "stat_clinica_medica");
                ReportPropertyChanged("stat_clinica_medica");
                Onstat_clinica_medicaChanged();
            }
        }
        private global::System.Boolean _stat_clinica_medica;
        partial void Onstat_clinica_medicaChanging(global::System.Boolean value);
        partial void Onstat_clinica_medicaChanged();

        #endregion
    }
}
