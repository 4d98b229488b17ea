using System;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_contatogeral_contato_grupo", "geral_contato", RelationshipMultiplicity.Many, typeof(Titanium.geral_contato), "geral_contato_grupo", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_contato_grupo), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_contatosistema_municipio", "geral_contato", RelationshipMultiplicity.Many, typeof(Titanium.geral_contato), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_departamento_setorcash_centro_custo", "geral_departamento_setor", RelationshipMultiplicity.Many, typeof(Titanium.geral_departamento_setor), "cash_centro_custo", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.cash_centro_custo), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_funcionariogeral_cargo", "geral_funcionario", RelationshipMultiplicity.Many, typeof(Titanium.geral_funcionario), "geral_cargo", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_cargo), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_funcionariogeral_departamento_setor", "geral_funcionario", RelationshipMultiplicity.Many, typeof(Titanium.geral_funcionario), "geral_departamento_setor", RelationshipMultiplicity.One, typeof(Titanium.geral_departamento_setor), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_marcacao_pontogeral_funcionario", "geral_marcacao_ponto", RelationshipMultiplicity.Many, typeof(Titanium.geral_marcacao_ponto), "geral_funcionario", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_funcionario), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_relacionamentogeral_carta_frete", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_relacionamento), "geral_carta_frete", RelationshipMultiplicity.Many, typeof(Titanium.geral_carta_frete), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_relacionamentogeral_relacionamento_anotacao_item", "geral_relacionamento", RelationshipMultiplicity.One, typeof(Titanium.geral_relacionamento), "geral_relacionamento_anotacao_item", RelationshipMultiplicity.Many, typeof(Titanium.geral_relacionamento_anotacao_item), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_relacionamentosistema_municipio", "geral_relacionamento", RelationshipMultiplicity.Many, typeof(Titanium.geral_relacionamento), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_transportadorasistema_municipio", "geral_transportadora", RelationshipMultiplicity.Many, typeof(Titanium.geral_transportadora), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_transportadorfrota_pesagem", "geral_transportador", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_transportador), "frota_pesagem", RelationshipMultiplicity.Many, typeof(Titanium.frota_pesagem), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_transportadorgeral_carta_frete", "geral_transportador", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_transportador), "geral_carta_frete", RelationshipMultiplicity.Many, typeof(Titanium.geral_carta_frete), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_transportadorgeral_transportadora", "geral_transportador", RelationshipMultiplicity.Many, typeof(Titanium.geral_transportador), "geral_transportadora", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_transportadora), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_transportadorsistema_municipio", "geral_transportador", RelationshipMultiplicity.Many, typeof(Titanium.geral_transportador), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_veiculo_maquinageral_motorista_operador", "geral_veiculo_maquina", RelationshipMultiplicity.Many, typeof(Titanium.geral_veiculo_maquina), "geral_motorista_operador", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.geral_motorista_operador), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "geral_vendedor_representantesistema_municipio", "geral_vendedor_representante", RelationshipMultiplicity.Many, typeof(Titanium.geral_vendedor_representante), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_clientepactosistema_empresa", "sistema_clientepacto", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_clientepacto), "sistema_empresa", RelationshipMultiplicity.Many, typeof(Titanium.sistema_empresa), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_empresasistema_municipio", "sistema_empresa", RelationshipMultiplicity.Many, typeof(Titanium.sistema_empresa), "sistema_municipio", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_municipio), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_licenca_softwaresistema_licenca_liberacao", "sistema_licenca_software", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_licenca_software), "sistema_licenca_liberacao", RelationshipMultiplicity.Many, typeof(Titanium.sistema_licenca_liberacao), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_usuariogeral_funcionario", "sistema_usuario", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_usuario), "geral_funcionario", RelationshipMultiplicity.Many, typeof(Titanium.geral_funcionario), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_usuariosistema_permissao", "sistema_usuario", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_usuario), "sistema_permissao", RelationshipMultiplicity.Many, typeof(Titanium.sistema_permissao), true)]
[assembly: EdmRelationshipAttribute("TitaniumModelo", "sistema_usuariosistema_usuario_responsavel", "sistema_usuario", RelationshipMultiplicity.Many, typeof(Titanium.sistema_usuario), "sistema_usuario_responsavel", RelationshipMultiplicity.ZeroOrOne, typeof(Titanium.sistema_usuario), true)]

namespace Titanium
{
    public partial class TitaniumEntidades : ObjectContext
    {
        #region Constructors

        public TitaniumEntidades() : base("name=TitaniumEntidades", "TitaniumEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        public TitaniumEntidades(string connectionString) : base(connectionString, "TitaniumEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        public TitaniumEntidades(EntityConnection connection) : base(connection, "TitaniumEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        public ObjectSet<cash_banco_caixa> cash_banco_caixa
        {
            get
            {
                if ((_cash_banco_caixa == null))
                {
                    _cash_banco_caixa = base.CreateObjectSet<cash_banco_caixa>("cash_banco_caixa");
                }
                return _cash_banco_caixa;
            }
        }
        private ObjectSet<cash_banco_caixa> _cash_banco_caixa;

        public ObjectSet<cash_centro_custo> cash_centro_custo
        {
            get
            {
                if ((_cash_centro_custo == null))
                {
                    _cash_centro_custo = base.CreateObjectSet<cash_centro_custo>("cash_centro_custo");
                }
                return _cash_centro_custo;
            }
        }
        private ObjectSet<cash_centro_custo> _cash_centro_custo;

        public ObjectSet<cash_conta_operacional> cash_conta_operacional
        {
            get
            {
                if ((_cash_conta_operacional == null))
                {
                    _cash_conta_operacional = base.CreateObjectSet<cash_conta_operacional>("cash_conta_operacional");
                }
                return _cash_conta_operacional;
            }
        }
        private ObjectSet<cash_conta_operacional> _cash_conta_operacional;

        public ObjectSet<farms_especie> farms_especie
        {
            get
            {
                if ((_farms_especie == null))
                {
                    _farms_especie = base.CreateObjectSet<farms_especie>("farms_especie");
                }
                return _farms_especie;
            }
        }
        private ObjectSet<farms_especie> _farms_especie;

        public ObjectSet<farms_fazenda> farms_fazenda
        {
            get
            {
                if ((_farms_fazenda == null))
                {
                    _farms_fazenda = base.CreateObjectSet<farms_fazenda>("farms_fazenda");
                }
                return _farms_fazenda;
            }
        }
        private ObjectSet<farms_fazenda> _farms_fazenda;

        public ObjectSet<farms_safra> farms_safra
        {
            get
            {
                if ((_farms_safra == null))
                {
                    _farms_safra = base.CreateObjectSet<farms_safra>("farms_safra");
                }
                return _farms_safra;
            }
        }
        private ObjectSet<farms_safra> _farms_safra;

        public ObjectSet<farms_talhao> farms_talhao
        {
            get
            {
                if ((_farms_talhao == null))
                {
                    _farms_talhao = base.CreateObjectSet<farms_talhao>("farms_talhao");
                }
                return _farms_talhao;
            }
        }
        private ObjectSet<farms_talhao> _farms_talhao;

        public ObjectSet<fiscal_cnae> fiscal_cnae
        {
            get
            {
                if ((_fiscal_cnae == null))
                {
                    _fiscal_cnae = base.CreateObjectSet<fiscal_cnae>("fiscal_cnae");
                }
                return _fiscal_cnae;
            }
        }
        private ObjectSet<fiscal_cnae> _fiscal_cnae;

        public ObjectSet<fiscal_emissor_nf> fiscal_emissor_nf
        {
            get
            {
                if ((_fiscal_emissor_nf == null))
                {
                    _fiscal_emissor_nf = base.CreateObjectSet<fiscal_emissor_nf>("fiscal_emissor_nf");
                }
                return _fiscal_emissor_nf;
            }
        }
        private ObjectSet<fiscal_emissor_nf> _fiscal_emissor_nf;

        public ObjectSet<frota_bomba_combustivel> frota_bomba_combustivel
        {
            get
            {
                if ((_frota_bomba_combustivel == null))
                {
                    _frota_bomba_combustivel = base.CreateObjectSet<frota_bomba_combustivel>("frota_bomba_combustivel");
                }
                return _frota_bomba_combustivel;
            }
        }
        private ObjectSet<frota_bomba_combustivel> _frota_bomba_combustivel;

        public ObjectSet<frota_pesagem> frota_pesagem
        {
            get
            {
                if ((_frota_pesagem == null))
                {
                    _frota_pesagem = base.CreateObjectSet<frota_pesagem>("frota_pesagem");
                }
                return _frota_pesagem;
            }
        }
        private ObjectSet<frota_pesagem> _frota_pesagem;

        public ObjectSet<geral_cargo> geral_cargo
        {
            get
            {
                if ((_geral_cargo == null))
                {
                    _geral_cargo = base.CreateObjectSet<geral_cargo>("geral_cargo");
                }
                return _geral_cargo;
            }
        }
        private ObjectSet<geral_cargo> _geral_cargo;

        public ObjectSet<geral_carta_frete> geral_carta_frete
        {
            get
            {
                if ((_geral_carta_frete == null))
                {
                    _geral_carta_frete = base.CreateObjectSet<geral_carta_frete>("geral_carta_frete");
                }
                return _geral_carta_frete;
            }
        }
        private ObjectSet<geral_carta_frete> _geral_carta_frete;

        public ObjectSet<geral_categoria_imobilizado> geral_categoria_imobilizado
        {
            get
            {
                if ((_geral_categoria_imobilizado == null))
                {
                    _geral_categoria_imobilizado = base.CreateObjectSet<geral_categoria_imobilizado>("geral_categoria_imobilizado");
                }
                return _geral_categoria_imobilizado;
            }
        }
        private ObjectSet<geral_categoria_imobilizado> _geral_categoria_imobilizado;

        public ObjectSet<geral_contato> geral_contato
        {
            get
            {
                if ((_geral_contato == null))
                {
                    _geral_contato = base.CreateObjectSet<geral_contato>("geral_contato");
                }
                return _geral_contato;
            }
        }
        private ObjectSet<geral_contato> _geral_contato;

        public ObjectSet<geral_contato_grupo> geral_contato_grupo
        {
            get
            {
                if ((_geral_contato_grupo == null))
                {
                    _geral_contato_grupo = base.CreateObjectSet<geral_contato_grupo>("geral_contato_grupo");
                }
                return _geral_contato_grupo;
            }
        }
        private ObjectSet<geral_contato_grupo> _geral_contato_grupo;

        public ObjectSet<geral_departamento_setor> geral_departamento_setor
        {
            get
            {
                if ((_geral_departamento_setor == null))
                {
                    _geral_departamento_setor = base.CreateObjectSet<geral_departamento_setor>("geral_departamento_setor");
                }
                return _geral_departamento_setor;
            }
        }
        private ObjectSet<geral_departamento_setor> _geral_departamento_setor;

        public ObjectSet<geral_funcionario> geral_funcionario
        {
            get
            {
                if ((_geral_funcionario == null))
                {
                    _geral_funcionario = base.CreateObjectSet<geral_funcionario>("geral_funcionario");
                }
                return _geral_funcionario;
            }
        }
        private ObjectSet<geral_funcionario> _geral_funcionario;

        public ObjectSet<geral_marca_fabricante> geral_marca_fabricante
        {
            get
            {
                if ((_geral_marca_fabricante == null))
                {
                    _geral_marca_fabricante = base.CreateObjectSet<geral_marca_fabricante>("geral_marca_fabricante");
                }
                return _geral_marca_fabricante;
            }
        }
        private ObjectSet<geral_marca_fabricante> _geral_marca_fabricante;

        public ObjectSet<geral_marcacao_ponto> geral_marcacao_ponto
        {
            get
            {
                if ((_geral_marcacao_ponto == null))
                {
                    _geral_marcacao_ponto = base.CreateObjectSet<geral_marcacao_ponto>("geral_marcacao_ponto");
                }
                return _geral_marcacao_ponto;
            }
        }
        private ObjectSet<geral_marcacao_ponto> _geral_marcacao_ponto;

        public ObjectSet<geral_motorista_operador> geral_motorista_operador
        {
            get
            {
                if ((_geral_motorista_operador == null))
                {
                    _geral_motorista_operador = base.CreateObjectSet<geral_motorista_operador>("geral_motorista_operador");
                }
                return _geral_motorista_operador;
            }
        }
        private ObjectSet<geral_motorista_operador> _geral_motorista_operador;

        public ObjectSet<geral_relacionamento> geral_relacionamento
        {
            get
            {
                if ((_geral_relacionamento == null))
                {
                    _geral_relacionamento = base.CreateObjectSet<geral_relacionamento>("geral_relacionamento");
                }
                return _geral_relacionamento;
            }
        }
        private ObjectSet<geral_relacionamento> _geral_relacionamento;

        public ObjectSet<geral_relacionamento_anotacao_item> geral_relacionamento_anotacao_item
        {
            get
            {
                if ((_geral_relacionamento_anotacao_item == null))
                {
                    _geral_relacionamento_anotacao_item = base.CreateObjectSet<geral_relacionamento_anotacao_item>("geral_relacionamento_anotacao_item");
                }
                return _geral_relacionamento_anotacao_item;
            }
        }
        private ObjectSet<geral_relacionamento_anotacao_item> _geral_relacionamento_anotacao_item;

        public ObjectSet<geral_transportador> geral_transportador
        {
            get
            {
                if ((_geral_transportador == null))
                {
                    _geral_transportador = base.CreateObjectSet<geral_transportador>("geral_transportador");
                }
                return _geral_transportador;
            }
        }
        private ObjectSet<geral_transportador> _geral_transportador;

        public ObjectSet<geral_transportadora> geral_transportadora
        {
            get
            {
                if ((_geral_transportadora == null))
                {
                    _geral_transportadora = base.CreateObjectSet<geral_transportadora>("geral_transportadora");
                }
                return _geral_transportadora;
            }
        }
        private ObjectSet<geral_transportadora> _geral_transportadora;

        public ObjectSet<geral_unidade_medida> geral_unidade_medida
        {
            get
            {
                if ((_geral_unidade_medida == null))
                {
                    _geral_unidade_medida = base.CreateObjectSet<geral_unidade_medida>("geral_unidade_medida");
                }
                return _geral_unidade_medida;
            }
        }
        private ObjectSet<geral_unidade_medida> _geral_unidade_medida;

        public ObjectSet<geral_veiculo_maquina> geral_veiculo_maquina
        {
            get
            {
                if ((_geral_veiculo_maquina == null))
                {
                    _geral_veiculo_maquina = base.CreateObjectSet<geral_veiculo_maquina>("geral_veiculo_maquina");
                }
                return _geral_veiculo_maquina;
            }
        }
        private ObjectSet<geral_veiculo_maquina> _geral_veiculo_maquina;

        public ObjectSet<geral_vendedor_representante> geral_vendedor_representante
        {
            get
            {
                if ((_geral_vendedor_representante == null))
                {
                    _geral_vendedor_representante = base.CreateObjectSet<geral_vendedor_representante>("geral_vendedor_representante");
                }
                return _geral_vendedor_representante;
            }
        }
        private ObjectSet<geral_vendedor_representante> _geral_vendedor_representante;

        public ObjectSet<sistema_ambiente> sistema_ambiente
        {
            get
            {
                if ((_sistema_ambiente == null))
                {
                    _sistema_ambiente = base.CreateObjectSet<sistema_ambiente>("sistema_ambiente");
                }
                return _sistema_ambiente;
            }
        }
        private ObjectSet<sistema_ambiente> _sistema_ambiente;

        public ObjectSet<sistema_banco> sistema_banco
        {
            get
            {
                if ((_sistema_banco == null))
                {
                    _sistema_banco = base.CreateObjectSet<sistema_banco>("sistema_banco");
                }
                return _sistema_banco;
            }
        }
        private ObjectSet<sistema_banco> _sistema_banco;

        public ObjectSet<sistema_clientepacto> sistema_clientepacto
        {
            get
            {
                if ((_sistema_clientepacto == null))
                {
                    _sistema_clientepacto = base.CreateObjectSet<sistema_clientepacto>("sistema_clientepacto");
                }
                return _sistema_clientepacto;
            }
        }
        private ObjectSet<sistema_clientepacto> _sistema_clientepacto;

        public ObjectSet<sistema_empresa> sistema_empresa
        {
            get
            {
                if ((_sistema_empresa == null))
                {
                    _sistema_empresa = base.CreateObjectSet<sistema_empresa>("sistema_empresa");
                }
                return _sistema_empresa;
            }
        }
        private ObjectSet<sistema_empresa> _sistema_empresa;

        public ObjectSet<sistema_licenca_liberacao> sistema_licenca_liberacao
        {
            get
            {
                if ((_sistema_licenca_liberacao == null))
                {
                    _sistema_licenca_liberacao = base.CreateObjectSet<sistema_licenca_liberacao>("sistema_licenca_liberacao");
                }
                return _sistema_licenca_liberacao;
            }
        }
        private ObjectSet<sistema_licenca_liberacao> _sistema_licenca_liberacao;

        public ObjectSet<sistema_licenca_software> sistema_licenca_software
        {
            get
            {
                if ((_sistema_licenca_software == null))
                {
                    _sistema_licenca_software = base.CreateObjectSet<sistema_licenca_software>("sistema_licenca_software");
                }
                return _sistema_licenca_software;
            }
        }
        private ObjectSet<sistema_licenca_software> _sistema_licenca_software;

        public ObjectSet<sistema_log_edicao> sistema_log_edicao
        {
            get
            {
                if ((_sistema_log_edicao == null))
                {
                    _sistema_log_edicao = base.CreateObjectSet<sistema_log_edicao>("sistema_log_edicao");
                }
                return _sistema_log_edicao;
            }
        }
        private ObjectSet<sistema_log_edicao> _sistema_log_edicao;

        public ObjectSet<sistema_mensagem> sistema_mensagem
        {
            get
            {
                if ((_sistema_mensagem == null))
                {
                    _sistema_mensagem = base.CreateObjectSet<sistema_mensagem>("sistema_mensagem");
                }
                return _sistema_mensagem;
            }
        }
        private ObjectSet<sistema_mensagem> _sistema_mensagem;

        public ObjectSet<sistema_mensagem_leitura> sistema_mensagem_leitura
        {
            get
            {
                if ((_sistema_mensagem_leitura == null))
                {
                    _sistema_mensagem_leitura = base.CreateObjectSet<sistema_mensagem_leitura>("sistema_mensagem_leitura");
                }
                return _sistema_mensagem_leitura;
            }
        }
        private ObjectSet<sistema_mensagem_leitura> _sistema_mensagem_leitura;

        public ObjectSet<sistema_municipio> sistema_municipio
        {
            get
            {
                if ((_sistema_municipio == null))
                {
                    _sistema_municipio = base.CreateObjectSet<sistema_municipio>("sistema_municipio");
                }
                return _sistema_municipio;
            }
        }
        private ObjectSet<sistema_municipio> _sistema_municipio;

        public ObjectSet<sistema_permissao> sistema_permissao
        {
            get
            {
                if ((_sistema_permissao == null))
                {
                    _sistema_permissao = base.CreateObjectSet<sistema_permissao>("sistema_permissao");
                }
                return _sistema_permissao;
            }
        }
        private ObjectSet<sistema_permissao> _sistema_permissao;

        public ObjectSet<sistema_ponto_de_acesso> sistema_ponto_de_acesso
        {
            get
            {
                if ((_sistema_ponto_de_acesso == null))
                {
                    _sistema_ponto_de_acesso = base.CreateObjectSet<sistema_ponto_de_acesso>("sistema_ponto_de_acesso");
                }
                return _sistema_ponto_de_acesso;
            }
        }
        private ObjectSet<sistema_ponto_de_acesso> _sistema_ponto_de_acesso;

        public ObjectSet<sistema_trava> sistema_trava
        {
            get
            {
                if ((_sistema_trava == null))
                {
                    _sistema_trava = base.CreateObjectSet<sistema_trava>("sistema_trava");
                }
                return _sistema_trava;
            }
        }
        private ObjectSet<sistema_trava> _sistema_trava;

        public ObjectSet<sistema_usuario> sistema_usuario
        {
            get
            {
                if ((_sistema_usuario == null))
                {
                    _sistema_usuario = base.CreateObjectSet<sistema_usuario>("sistema_usuario");
                }
                return _sistema_usuario;
            }
        }
        private ObjectSet<sistema_usuario> _sistema_usuario;

        #endregion
    }
}
