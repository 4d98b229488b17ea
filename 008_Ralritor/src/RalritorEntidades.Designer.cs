using System.Data.Objects;
using System.Data.EntityClient;
namespace Ralritor {
    public partial class RalritorEntidades : ObjectContext {
        /// <summary>
        /// Initializes a new RalritorEntidades object using the connection string found in the 'RalritorEntidades' section of the application configuration file.
        /// </summary>
        public RalritorEntidades() : base("name=RalritorEntidades", "RalritorEntidades") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new RalritorEntidades object.
        /// </summary>
        public RalritorEntidades(string connectionString) : base(connectionString, "RalritorEntidades") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new RalritorEntidades object.
        /// </summary>
        public RalritorEntidades(EntityConnection connection) : base(connection, "RalritorEntidades") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #region ObjectSet Properties
    
        public ObjectSet<geral_relacionamento> geral_relacionamento {
            get { return _geral_relacionamento  ?? (_geral_relacionamento = CreateObjectSet<geral_relacionamento>("geral_relacionamento")); }
        }
        private ObjectSet<geral_relacionamento> _geral_relacionamento;
    
        public ObjectSet<geral_veiculo_maquina> geral_veiculo_maquina {
            get { return _geral_veiculo_maquina  ?? (_geral_veiculo_maquina = CreateObjectSet<geral_veiculo_maquina>("geral_veiculo_maquina")); }
        }
        private ObjectSet<geral_veiculo_maquina> _geral_veiculo_maquina;
    
        public ObjectSet<cash_cheque_recebido> cash_cheque_recebido {
            get { return _cash_cheque_recebido  ?? (_cash_cheque_recebido = CreateObjectSet<cash_cheque_recebido>("cash_cheque_recebido")); }
        }
        private ObjectSet<cash_cheque_recebido> _cash_cheque_recebido;
    
        public ObjectSet<ralritor_secao_estoque> ralritor_secao_estoque {
            get { return _ralritor_secao_estoque  ?? (_ralritor_secao_estoque = CreateObjectSet<ralritor_secao_estoque>("ralritor_secao_estoque")); }
        }
        private ObjectSet<ralritor_secao_estoque> _ralritor_secao_estoque;
    
        public ObjectSet<ralritor_produto> ralritor_produto {
            get { return _ralritor_produto  ?? (_ralritor_produto = CreateObjectSet<ralritor_produto>("ralritor_produto")); }
        }
        private ObjectSet<ralritor_produto> _ralritor_produto;
    
        public ObjectSet<ralritor_grupo_produto> ralritor_grupo_produto {
            get { return _ralritor_grupo_produto  ?? (_ralritor_grupo_produto = CreateObjectSet<ralritor_grupo_produto>("ralritor_grupo_produto")); }
        }
        private ObjectSet<ralritor_grupo_produto> _ralritor_grupo_produto;
    
        public ObjectSet<geral_unidade_medida> geral_unidade_medida {
            get { return _geral_unidade_medida  ?? (_geral_unidade_medida = CreateObjectSet<geral_unidade_medida>("geral_unidade_medida")); }
        }
        private ObjectSet<geral_unidade_medida> _geral_unidade_medida;
    
        public ObjectSet<ralritor_departamento_produto> ralritor_departamento_produto {
            get { return _ralritor_departamento_produto  ?? (_ralritor_departamento_produto = CreateObjectSet<ralritor_departamento_produto>("ralritor_departamento_produto")); }
        }
        private ObjectSet<ralritor_departamento_produto> _ralritor_departamento_produto;
    
        public ObjectSet<geral_marca_fabricante> geral_marca_fabricante {
            get { return _geral_marca_fabricante  ?? (_geral_marca_fabricante = CreateObjectSet<geral_marca_fabricante>("geral_marca_fabricante")); }
        }
        private ObjectSet<geral_marca_fabricante> _geral_marca_fabricante;
    
        public ObjectSet<ralritor_venda> ralritor_venda {
            get { return _ralritor_venda  ?? (_ralritor_venda = CreateObjectSet<ralritor_venda>("ralritor_venda")); }
        }
        private ObjectSet<ralritor_venda> _ralritor_venda;
    
        public ObjectSet<ralritor_venda_item> ralritor_venda_item {
            get { return _ralritor_venda_item  ?? (_ralritor_venda_item = CreateObjectSet<ralritor_venda_item>("ralritor_venda_item")); }
        }
        private ObjectSet<ralritor_venda_item> _ralritor_venda_item;
    
        public ObjectSet<geral_funcionario> geral_funcionario {
            get { return _geral_funcionario  ?? (_geral_funcionario = CreateObjectSet<geral_funcionario>("geral_funcionario")); }
        }
        private ObjectSet<geral_funcionario> _geral_funcionario;
    
        public ObjectSet<ralritor_venda_parcela> ralritor_venda_parcela {
            get { return _ralritor_venda_parcela  ?? (_ralritor_venda_parcela = CreateObjectSet<ralritor_venda_parcela>("ralritor_venda_parcela")); }
        }
        private ObjectSet<ralritor_venda_parcela> _ralritor_venda_parcela;
    
        public ObjectSet<ralritor_prevenda> ralritor_prevenda {
            get { return _ralritor_prevenda  ?? (_ralritor_prevenda = CreateObjectSet<ralritor_prevenda>("ralritor_prevenda")); }
        }
        private ObjectSet<ralritor_prevenda> _ralritor_prevenda;
    
        public ObjectSet<ralritor_prevenda_item> ralritor_prevenda_item {
            get { return _ralritor_prevenda_item  ?? (_ralritor_prevenda_item = CreateObjectSet<ralritor_prevenda_item>("ralritor_prevenda_item")); }
        }
        private ObjectSet<ralritor_prevenda_item> _ralritor_prevenda_item;
    
        public ObjectSet<ralritor_orcamento> ralritor_orcamento {
            get { return _ralritor_orcamento  ?? (_ralritor_orcamento = CreateObjectSet<ralritor_orcamento>("ralritor_orcamento")); }
        }
        private ObjectSet<ralritor_orcamento> _ralritor_orcamento;
    
        public ObjectSet<ralritor_orcamento_item> ralritor_orcamento_item {
            get { return _ralritor_orcamento_item  ?? (_ralritor_orcamento_item = CreateObjectSet<ralritor_orcamento_item>("ralritor_orcamento_item")); }
        }
        private ObjectSet<ralritor_orcamento_item> _ralritor_orcamento_item;
    
        public ObjectSet<cash_conta_corrente> cash_conta_corrente {
            get { return _cash_conta_corrente  ?? (_cash_conta_corrente = CreateObjectSet<cash_conta_corrente>("cash_conta_corrente")); }
        }
        private ObjectSet<cash_conta_corrente> _cash_conta_corrente;
    
        public ObjectSet<cash_conta_receber> cash_conta_receber {
            get { return _cash_conta_receber  ?? (_cash_conta_receber = CreateObjectSet<cash_conta_receber>("cash_conta_receber")); }
        }
        private ObjectSet<cash_conta_receber> _cash_conta_receber;
    
        public ObjectSet<cash_conta_corrente_rateio> cash_conta_corrente_rateio {
            get { return _cash_conta_corrente_rateio  ?? (_cash_conta_corrente_rateio = CreateObjectSet<cash_conta_corrente_rateio>("cash_conta_corrente_rateio")); }
        }
        private ObjectSet<cash_conta_corrente_rateio> _cash_conta_corrente_rateio;
    
        public ObjectSet<cash_conta_receber_rateio> cash_conta_receber_rateio {
            get { return _cash_conta_receber_rateio  ?? (_cash_conta_receber_rateio = CreateObjectSet<cash_conta_receber_rateio>("cash_conta_receber_rateio")); }
        }
        private ObjectSet<cash_conta_receber_rateio> _cash_conta_receber_rateio;
    
        public ObjectSet<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio {
            get { return _cash_cheque_recebido_rateio  ?? (_cash_cheque_recebido_rateio = CreateObjectSet<cash_cheque_recebido_rateio>("cash_cheque_recebido_rateio")); }
        }
        private ObjectSet<cash_cheque_recebido_rateio> _cash_cheque_recebido_rateio;
    
        public ObjectSet<cash_conta_receber_dedu_acres> cash_conta_receber_dedu_acres {
            get { return _cash_conta_receber_dedu_acres  ?? (_cash_conta_receber_dedu_acres = CreateObjectSet<cash_conta_receber_dedu_acres>("cash_conta_receber_dedu_acres")); }
        }
        private ObjectSet<cash_conta_receber_dedu_acres> _cash_conta_receber_dedu_acres;
    
        public ObjectSet<cash_forma_pagamento> cash_forma_pagamento {
            get { return _cash_forma_pagamento  ?? (_cash_forma_pagamento = CreateObjectSet<cash_forma_pagamento>("cash_forma_pagamento")); }
        }
        private ObjectSet<cash_forma_pagamento> _cash_forma_pagamento;
    
        public ObjectSet<fiscal_st_combinacao> fiscal_st_combinacao {
            get { return _fiscal_st_combinacao  ?? (_fiscal_st_combinacao = CreateObjectSet<fiscal_st_combinacao>("fiscal_st_combinacao")); }
        }
        private ObjectSet<fiscal_st_combinacao> _fiscal_st_combinacao;
    
        public ObjectSet<fiscal_st_csosn> fiscal_st_csosn {
            get { return _fiscal_st_csosn  ?? (_fiscal_st_csosn = CreateObjectSet<fiscal_st_csosn>("fiscal_st_csosn")); }
        }
        private ObjectSet<fiscal_st_csosn> _fiscal_st_csosn;
    
        public ObjectSet<fiscal_st_icms_ecf> fiscal_st_icms_ecf {
            get { return _fiscal_st_icms_ecf  ?? (_fiscal_st_icms_ecf = CreateObjectSet<fiscal_st_icms_ecf>("fiscal_st_icms_ecf")); }
        }
        private ObjectSet<fiscal_st_icms_ecf> _fiscal_st_icms_ecf;
    
        public ObjectSet<fiscal_st_icms_nf> fiscal_st_icms_nf {
            get { return _fiscal_st_icms_nf  ?? (_fiscal_st_icms_nf = CreateObjectSet<fiscal_st_icms_nf>("fiscal_st_icms_nf")); }
        }
        private ObjectSet<fiscal_st_icms_nf> _fiscal_st_icms_nf;
    
        public ObjectSet<fiscal_st_ipi> fiscal_st_ipi {
            get { return _fiscal_st_ipi  ?? (_fiscal_st_ipi = CreateObjectSet<fiscal_st_ipi>("fiscal_st_ipi")); }
        }
        private ObjectSet<fiscal_st_ipi> _fiscal_st_ipi;
    
        public ObjectSet<fiscal_st_origem_mercadoria> fiscal_st_origem_mercadoria {
            get { return _fiscal_st_origem_mercadoria  ?? (_fiscal_st_origem_mercadoria = CreateObjectSet<fiscal_st_origem_mercadoria>("fiscal_st_origem_mercadoria")); }
        }
        private ObjectSet<fiscal_st_origem_mercadoria> _fiscal_st_origem_mercadoria;
    
        public ObjectSet<fiscal_st_pis_cofins> fiscal_st_pis_cofins {
            get { return _fiscal_st_pis_cofins  ?? (_fiscal_st_pis_cofins = CreateObjectSet<fiscal_st_pis_cofins>("fiscal_st_pis_cofins")); }
        }
        private ObjectSet<fiscal_st_pis_cofins> _fiscal_st_pis_cofins;
    
        public ObjectSet<fiscal_nfe> fiscal_nfe {
            get { return _fiscal_nfe  ?? (_fiscal_nfe = CreateObjectSet<fiscal_nfe>("fiscal_nfe")); }
        }
        private ObjectSet<fiscal_nfe> _fiscal_nfe;
    
        public ObjectSet<fiscal_nfe_item> fiscal_nfe_item {
            get { return _fiscal_nfe_item  ?? (_fiscal_nfe_item = CreateObjectSet<fiscal_nfe_item>("fiscal_nfe_item")); }
        }
        private ObjectSet<fiscal_nfe_item> _fiscal_nfe_item;
    
        public ObjectSet<fiscal_cfop> fiscal_cfop {
            get { return _fiscal_cfop  ?? (_fiscal_cfop = CreateObjectSet<fiscal_cfop>("fiscal_cfop")); }
        }
        private ObjectSet<fiscal_cfop> _fiscal_cfop;
    
        public ObjectSet<fiscal_ncm> fiscal_ncm {
            get { return _fiscal_ncm  ?? (_fiscal_ncm = CreateObjectSet<fiscal_ncm>("fiscal_ncm")); }
        }
        private ObjectSet<fiscal_ncm> _fiscal_ncm;
    
        public ObjectSet<ralritor_cubicagem_produto> ralritor_cubicagem_produto {
            get { return _ralritor_cubicagem_produto  ?? (_ralritor_cubicagem_produto = CreateObjectSet<ralritor_cubicagem_produto>("ralritor_cubicagem_produto")); }
        }
        private ObjectSet<ralritor_cubicagem_produto> _ralritor_cubicagem_produto;
    
        public ObjectSet<sistema_empresa> sistema_empresa {
            get { return _sistema_empresa  ?? (_sistema_empresa = CreateObjectSet<sistema_empresa>("sistema_empresa")); }
        }
        private ObjectSet<sistema_empresa> _sistema_empresa;
    
        public ObjectSet<fiscal_cnae> fiscal_cnae {
            get { return _fiscal_cnae  ?? (_fiscal_cnae = CreateObjectSet<fiscal_cnae>("fiscal_cnae")); }
        }
        private ObjectSet<fiscal_cnae> _fiscal_cnae;
    
        public ObjectSet<fiscal_emissor_nf> fiscal_emissor_nf {
            get { return _fiscal_emissor_nf  ?? (_fiscal_emissor_nf = CreateObjectSet<fiscal_emissor_nf>("fiscal_emissor_nf")); }
        }
        private ObjectSet<fiscal_emissor_nf> _fiscal_emissor_nf;
    
        public ObjectSet<fiscal_aliquota_icms_interestadual> fiscal_aliquota_icms_interestadual {
            get { return _fiscal_aliquota_icms_interestadual  ?? (_fiscal_aliquota_icms_interestadual = CreateObjectSet<fiscal_aliquota_icms_interestadual>("fiscal_aliquota_icms_interestadual")); }
        }
        private ObjectSet<fiscal_aliquota_icms_interestadual> _fiscal_aliquota_icms_interestadual;
    
        public ObjectSet<sistema_municipio> sistema_municipio {
            get { return _sistema_municipio  ?? (_sistema_municipio = CreateObjectSet<sistema_municipio>("sistema_municipio")); }
        }
        private ObjectSet<sistema_municipio> _sistema_municipio;
    
        public ObjectSet<geral_transportador> geral_transportador {
            get { return _geral_transportador  ?? (_geral_transportador = CreateObjectSet<geral_transportador>("geral_transportador")); }
        }
        private ObjectSet<geral_transportador> _geral_transportador;
    
        public ObjectSet<geral_transportadora> geral_transportadora {
            get { return _geral_transportadora  ?? (_geral_transportadora = CreateObjectSet<geral_transportadora>("geral_transportadora")); }
        }
        private ObjectSet<geral_transportadora> _geral_transportadora;
    
        public ObjectSet<fiscal_nfe_carta_correcao> fiscal_nfe_carta_correcao {
            get { return _fiscal_nfe_carta_correcao  ?? (_fiscal_nfe_carta_correcao = CreateObjectSet<fiscal_nfe_carta_correcao>("fiscal_nfe_carta_correcao")); }
        }
        private ObjectSet<fiscal_nfe_carta_correcao> _fiscal_nfe_carta_correcao;
    
        public ObjectSet<ralritor_entrada_produto> ralritor_entrada_produto {
            get { return _ralritor_entrada_produto  ?? (_ralritor_entrada_produto = CreateObjectSet<ralritor_entrada_produto>("ralritor_entrada_produto")); }
        }
        private ObjectSet<ralritor_entrada_produto> _ralritor_entrada_produto;
    
        public ObjectSet<ralritor_entrada_produto_item> ralritor_entrada_produto_item {
            get { return _ralritor_entrada_produto_item  ?? (_ralritor_entrada_produto_item = CreateObjectSet<ralritor_entrada_produto_item>("ralritor_entrada_produto_item")); }
        }
        private ObjectSet<ralritor_entrada_produto_item> _ralritor_entrada_produto_item;
    
        public ObjectSet<ralritor_estoque_produto> ralritor_estoque_produto {
            get { return _ralritor_estoque_produto  ?? (_ralritor_estoque_produto = CreateObjectSet<ralritor_estoque_produto>("ralritor_estoque_produto")); }
        }
        private ObjectSet<ralritor_estoque_produto> _ralritor_estoque_produto;
    
        public ObjectSet<ralritor_saida_produto> ralritor_saida_produto {
            get { return _ralritor_saida_produto  ?? (_ralritor_saida_produto = CreateObjectSet<ralritor_saida_produto>("ralritor_saida_produto")); }
        }
        private ObjectSet<ralritor_saida_produto> _ralritor_saida_produto;
    
        public ObjectSet<ralritor_saida_produto_item> ralritor_saida_produto_item {
            get { return _ralritor_saida_produto_item  ?? (_ralritor_saida_produto_item = CreateObjectSet<ralritor_saida_produto_item>("ralritor_saida_produto_item")); }
        }
        private ObjectSet<ralritor_saida_produto_item> _ralritor_saida_produto_item;
    
        public ObjectSet<ralritor_combinacao_grade> ralritor_combinacao_grade {
            get { return _ralritor_combinacao_grade  ?? (_ralritor_combinacao_grade = CreateObjectSet<ralritor_combinacao_grade>("ralritor_combinacao_grade")); }
        }
        private ObjectSet<ralritor_combinacao_grade> _ralritor_combinacao_grade;
    
        public ObjectSet<ralritor_grade_produto_cor> ralritor_grade_produto_cor {
            get { return _ralritor_grade_produto_cor  ?? (_ralritor_grade_produto_cor = CreateObjectSet<ralritor_grade_produto_cor>("ralritor_grade_produto_cor")); }
        }
        private ObjectSet<ralritor_grade_produto_cor> _ralritor_grade_produto_cor;
    
        public ObjectSet<ralritor_grade_produto_lote> ralritor_grade_produto_lote {
            get { return _ralritor_grade_produto_lote  ?? (_ralritor_grade_produto_lote = CreateObjectSet<ralritor_grade_produto_lote>("ralritor_grade_produto_lote")); }
        }
        private ObjectSet<ralritor_grade_produto_lote> _ralritor_grade_produto_lote;
    
        public ObjectSet<ralritor_grade_produto_tamanho> ralritor_grade_produto_tamanho {
            get { return _ralritor_grade_produto_tamanho  ?? (_ralritor_grade_produto_tamanho = CreateObjectSet<ralritor_grade_produto_tamanho>("ralritor_grade_produto_tamanho")); }
        }
        private ObjectSet<ralritor_grade_produto_tamanho> _ralritor_grade_produto_tamanho;
    
        public ObjectSet<ralritor_grade_produto_vencimento> ralritor_grade_produto_vencimento {
            get { return _ralritor_grade_produto_vencimento  ?? (_ralritor_grade_produto_vencimento = CreateObjectSet<ralritor_grade_produto_vencimento>("ralritor_grade_produto_vencimento")); }
        }
        private ObjectSet<ralritor_grade_produto_vencimento> _ralritor_grade_produto_vencimento;
    
        public ObjectSet<ralritor_pdv_movimento> ralritor_pdv_movimento {
            get { return _ralritor_pdv_movimento  ?? (_ralritor_pdv_movimento = CreateObjectSet<ralritor_pdv_movimento>("ralritor_pdv_movimento")); }
        }
        private ObjectSet<ralritor_pdv_movimento> _ralritor_pdv_movimento;
    
        public ObjectSet<fiscal_nfe_modalidade_pagamento> fiscal_nfe_modalidade_pagamento {
            get { return _fiscal_nfe_modalidade_pagamento  ?? (_fiscal_nfe_modalidade_pagamento = CreateObjectSet<fiscal_nfe_modalidade_pagamento>("fiscal_nfe_modalidade_pagamento")); }
        }
        private ObjectSet<fiscal_nfe_modalidade_pagamento> _fiscal_nfe_modalidade_pagamento;
    
        public ObjectSet<ralritor_prevenda_parcela> ralritor_prevenda_parcela {
            get { return _ralritor_prevenda_parcela  ?? (_ralritor_prevenda_parcela = CreateObjectSet<ralritor_prevenda_parcela>("ralritor_prevenda_parcela")); }
        }
        private ObjectSet<ralritor_prevenda_parcela> _ralritor_prevenda_parcela;
    
        public ObjectSet<fiscal_contabilista> fiscal_contabilista {
            get { return _fiscal_contabilista  ?? (_fiscal_contabilista = CreateObjectSet<fiscal_contabilista>("fiscal_contabilista")); }
        }
        private ObjectSet<fiscal_contabilista> _fiscal_contabilista;
    
        public ObjectSet<cash_bandeira_cartao> cash_bandeira_cartao {
            get { return _cash_bandeira_cartao  ?? (_cash_bandeira_cartao = CreateObjectSet<cash_bandeira_cartao>("cash_bandeira_cartao")); }
        }
        private ObjectSet<cash_bandeira_cartao> _cash_bandeira_cartao;
    
        public ObjectSet<fiscal_venda_cartao> fiscal_venda_cartao {
            get { return _fiscal_venda_cartao  ?? (_fiscal_venda_cartao = CreateObjectSet<fiscal_venda_cartao>("fiscal_venda_cartao")); }
        }
        private ObjectSet<fiscal_venda_cartao> _fiscal_venda_cartao;
    
        public ObjectSet<ralritor_transporte_carga> ralritor_transporte_carga {
            get { return _ralritor_transporte_carga  ?? (_ralritor_transporte_carga = CreateObjectSet<ralritor_transporte_carga>("ralritor_transporte_carga")); }
        }
        private ObjectSet<ralritor_transporte_carga> _ralritor_transporte_carga;
    
        public ObjectSet<sistema_ponto_de_acesso> sistema_ponto_de_acesso {
            get { return _sistema_ponto_de_acesso  ?? (_sistema_ponto_de_acesso = CreateObjectSet<sistema_ponto_de_acesso>("sistema_ponto_de_acesso")); }
        }
        private ObjectSet<sistema_ponto_de_acesso> _sistema_ponto_de_acesso;
    
        public ObjectSet<ralritor_orcamento_parcela> ralritor_orcamento_parcela {
            get { return _ralritor_orcamento_parcela  ?? (_ralritor_orcamento_parcela = CreateObjectSet<ralritor_orcamento_parcela>("ralritor_orcamento_parcela")); }
        }
        private ObjectSet<ralritor_orcamento_parcela> _ralritor_orcamento_parcela;
    
        public ObjectSet<ralritor_cupom_sorteio> ralritor_cupom_sorteio {
            get { return _ralritor_cupom_sorteio  ?? (_ralritor_cupom_sorteio = CreateObjectSet<ralritor_cupom_sorteio>("ralritor_cupom_sorteio")); }
        }
        private ObjectSet<ralritor_cupom_sorteio> _ralritor_cupom_sorteio;
    
        public ObjectSet<ralritor_promocao_sorteio> ralritor_promocao_sorteio {
            get { return _ralritor_promocao_sorteio  ?? (_ralritor_promocao_sorteio = CreateObjectSet<ralritor_promocao_sorteio>("ralritor_promocao_sorteio")); }
        }
        private ObjectSet<ralritor_promocao_sorteio> _ralritor_promocao_sorteio;
    
        public ObjectSet<ralritor_associacao_produto> ralritor_associacao_produto {
            get { return _ralritor_associacao_produto  ?? (_ralritor_associacao_produto = CreateObjectSet<ralritor_associacao_produto>("ralritor_associacao_produto")); }
        }
        private ObjectSet<ralritor_associacao_produto> _ralritor_associacao_produto;
    
        public ObjectSet<ralritor_estoque_inicial_grade_produto> ralritor_estoque_inicial_grade_produto {
            get { return _ralritor_estoque_inicial_grade_produto  ?? (_ralritor_estoque_inicial_grade_produto = CreateObjectSet<ralritor_estoque_inicial_grade_produto>("ralritor_estoque_inicial_grade_produto")); }
        }
        private ObjectSet<ralritor_estoque_inicial_grade_produto> _ralritor_estoque_inicial_grade_produto;
    
        public ObjectSet<cash_caixa_diario> cash_caixa_diario {
            get { return _cash_caixa_diario  ?? (_cash_caixa_diario = CreateObjectSet<cash_caixa_diario>("cash_caixa_diario")); }
        }
        private ObjectSet<cash_caixa_diario> _cash_caixa_diario;
    
        public ObjectSet<cash_caixa_diario_rateio> cash_caixa_diario_rateio {
            get { return _cash_caixa_diario_rateio  ?? (_cash_caixa_diario_rateio = CreateObjectSet<cash_caixa_diario_rateio>("cash_caixa_diario_rateio")); }
        }
        private ObjectSet<cash_caixa_diario_rateio> _cash_caixa_diario_rateio;
    
        public ObjectSet<ralritor_promocao_produto> ralritor_promocao_produto {
            get { return _ralritor_promocao_produto  ?? (_ralritor_promocao_produto = CreateObjectSet<ralritor_promocao_produto>("ralritor_promocao_produto")); }
        }
        private ObjectSet<ralritor_promocao_produto> _ralritor_promocao_produto;
    
        public ObjectSet<cash_caixa_diario_controle> cash_caixa_diario_controle {
            get { return _cash_caixa_diario_controle  ?? (_cash_caixa_diario_controle = CreateObjectSet<cash_caixa_diario_controle>("cash_caixa_diario_controle")); }
        }
        private ObjectSet<cash_caixa_diario_controle> _cash_caixa_diario_controle;
    
        public ObjectSet<cash_banco_caixa> cash_banco_caixa {
            get { return _cash_banco_caixa  ?? (_cash_banco_caixa = CreateObjectSet<cash_banco_caixa>("cash_banco_caixa")); }
        }
        private ObjectSet<cash_banco_caixa> _cash_banco_caixa;
    
        public ObjectSet<ralritor_promocao_produto_associacao> ralritor_promocao_produto_associacao {
            get { return _ralritor_promocao_produto_associacao  ?? (_ralritor_promocao_produto_associacao = CreateObjectSet<ralritor_promocao_produto_associacao>("ralritor_promocao_produto_associacao")); }
        }
        private ObjectSet<ralritor_promocao_produto_associacao> _ralritor_promocao_produto_associacao;
    
        public ObjectSet<fiscal_inventario> fiscal_inventario {
            get { return _fiscal_inventario  ?? (_fiscal_inventario = CreateObjectSet<fiscal_inventario>("fiscal_inventario")); }
        }
        private ObjectSet<fiscal_inventario> _fiscal_inventario;
    
        public ObjectSet<ralritor_vale_credito> ralritor_vale_credito {
            get { return _ralritor_vale_credito  ?? (_ralritor_vale_credito = CreateObjectSet<ralritor_vale_credito>("ralritor_vale_credito")); }
        }
        private ObjectSet<ralritor_vale_credito> _ralritor_vale_credito;
    
        public ObjectSet<sistema_usuario> sistema_usuario {
            get { return _sistema_usuario  ?? (_sistema_usuario = CreateObjectSet<sistema_usuario>("sistema_usuario")); }
        }
        private ObjectSet<sistema_usuario> _sistema_usuario;
    
        public ObjectSet<ralritor_devolucao_venda> ralritor_devolucao_venda {
            get { return _ralritor_devolucao_venda  ?? (_ralritor_devolucao_venda = CreateObjectSet<ralritor_devolucao_venda>("ralritor_devolucao_venda")); }
        }
        private ObjectSet<ralritor_devolucao_venda> _ralritor_devolucao_venda;
    
        public ObjectSet<ralritor_devolucao_venda_item> ralritor_devolucao_venda_item {
            get { return _ralritor_devolucao_venda_item  ?? (_ralritor_devolucao_venda_item = CreateObjectSet<ralritor_devolucao_venda_item>("ralritor_devolucao_venda_item")); }
        }
        private ObjectSet<ralritor_devolucao_venda_item> _ralritor_devolucao_venda_item;
    
        public ObjectSet<fiscal_nf_comunicacao> fiscal_nf_comunicacao {
            get { return _fiscal_nf_comunicacao  ?? (_fiscal_nf_comunicacao = CreateObjectSet<fiscal_nf_comunicacao>("fiscal_nf_comunicacao")); }
        }
        private ObjectSet<fiscal_nf_comunicacao> _fiscal_nf_comunicacao;
    
        public ObjectSet<fiscal_nf_energia> fiscal_nf_energia {
            get { return _fiscal_nf_energia  ?? (_fiscal_nf_energia = CreateObjectSet<fiscal_nf_energia>("fiscal_nf_energia")); }
        }
        private ObjectSet<fiscal_nf_energia> _fiscal_nf_energia;
    
        public ObjectSet<ralritor_venda_base> ralritor_venda_base {
            get { return _ralritor_venda_base  ?? (_ralritor_venda_base = CreateObjectSet<ralritor_venda_base>("ralritor_venda_base")); }
        }
        private ObjectSet<ralritor_venda_base> _ralritor_venda_base;
    
        public ObjectSet<ralritor_venda_base_item> ralritor_venda_base_item {
            get { return _ralritor_venda_base_item  ?? (_ralritor_venda_base_item = CreateObjectSet<ralritor_venda_base_item>("ralritor_venda_base_item")); }
        }
        private ObjectSet<ralritor_venda_base_item> _ralritor_venda_base_item;
    
        public ObjectSet<ralritor_venda_base_parcela> ralritor_venda_base_parcela {
            get { return _ralritor_venda_base_parcela  ?? (_ralritor_venda_base_parcela = CreateObjectSet<ralritor_venda_base_parcela>("ralritor_venda_base_parcela")); }
        }
        private ObjectSet<ralritor_venda_base_parcela> _ralritor_venda_base_parcela;
    
        public ObjectSet<ralritor_venda_item_placa> ralritor_venda_item_placa {
            get { return _ralritor_venda_item_placa  ?? (_ralritor_venda_item_placa = CreateObjectSet<ralritor_venda_item_placa>("ralritor_venda_item_placa")); }
        }
        private ObjectSet<ralritor_venda_item_placa> _ralritor_venda_item_placa;
    
        public ObjectSet<fiscal_nfe_doc_referenciado> fiscal_nfe_doc_referenciado {
            get { return _fiscal_nfe_doc_referenciado  ?? (_fiscal_nfe_doc_referenciado = CreateObjectSet<fiscal_nfe_doc_referenciado>("fiscal_nfe_doc_referenciado")); }
        }
        private ObjectSet<fiscal_nfe_doc_referenciado> _fiscal_nfe_doc_referenciado;
    
        public ObjectSet<ralritor_o_s_equipamento> ralritor_o_s_equipamento {
            get { return _ralritor_o_s_equipamento  ?? (_ralritor_o_s_equipamento = CreateObjectSet<ralritor_o_s_equipamento>("ralritor_o_s_equipamento")); }
        }
        private ObjectSet<ralritor_o_s_equipamento> _ralritor_o_s_equipamento;
    
        public ObjectSet<ralritor_devolucao_troca_item> ralritor_devolucao_troca_item {
            get { return _ralritor_devolucao_troca_item  ?? (_ralritor_devolucao_troca_item = CreateObjectSet<ralritor_devolucao_troca_item>("ralritor_devolucao_troca_item")); }
        }
        private ObjectSet<ralritor_devolucao_troca_item> _ralritor_devolucao_troca_item;
    
        public ObjectSet<ralritor_devolucao_troca_parcela> ralritor_devolucao_troca_parcela {
            get { return _ralritor_devolucao_troca_parcela  ?? (_ralritor_devolucao_troca_parcela = CreateObjectSet<ralritor_devolucao_troca_parcela>("ralritor_devolucao_troca_parcela")); }
        }
        private ObjectSet<ralritor_devolucao_troca_parcela> _ralritor_devolucao_troca_parcela;
    
        public ObjectSet<ralritor_devolucao_venda_parcela> ralritor_devolucao_venda_parcela {
            get { return _ralritor_devolucao_venda_parcela  ?? (_ralritor_devolucao_venda_parcela = CreateObjectSet<ralritor_devolucao_venda_parcela>("ralritor_devolucao_venda_parcela")); }
        }
        private ObjectSet<ralritor_devolucao_venda_parcela> _ralritor_devolucao_venda_parcela;
    
        public ObjectSet<cash_cartao_prepago> cash_cartao_prepago {
            get { return _cash_cartao_prepago  ?? (_cash_cartao_prepago = CreateObjectSet<cash_cartao_prepago>("cash_cartao_prepago")); }
        }
        private ObjectSet<cash_cartao_prepago> _cash_cartao_prepago;
    
        public ObjectSet<ralritor_aeronave> ralritor_aeronave {
            get { return _ralritor_aeronave  ?? (_ralritor_aeronave = CreateObjectSet<ralritor_aeronave>("ralritor_aeronave")); }
        }
        private ObjectSet<ralritor_aeronave> _ralritor_aeronave;
    
        public ObjectSet<ralritor_o_s_oficina> ralritor_o_s_oficina {
            get { return _ralritor_o_s_oficina  ?? (_ralritor_o_s_oficina = CreateObjectSet<ralritor_o_s_oficina>("ralritor_o_s_oficina")); }
        }
        private ObjectSet<ralritor_o_s_oficina> _ralritor_o_s_oficina;
    
        public ObjectSet<ralritor_o_s_oficina_item> ralritor_o_s_oficina_item {
            get { return _ralritor_o_s_oficina_item  ?? (_ralritor_o_s_oficina_item = CreateObjectSet<ralritor_o_s_oficina_item>("ralritor_o_s_oficina_item")); }
        }
        private ObjectSet<ralritor_o_s_oficina_item> _ralritor_o_s_oficina_item;
    
        public ObjectSet<ralritor_o_s_oficina_parcela> ralritor_o_s_oficina_parcela {
            get { return _ralritor_o_s_oficina_parcela  ?? (_ralritor_o_s_oficina_parcela = CreateObjectSet<ralritor_o_s_oficina_parcela>("ralritor_o_s_oficina_parcela")); }
        }
        private ObjectSet<ralritor_o_s_oficina_parcela> _ralritor_o_s_oficina_parcela;
    
        public ObjectSet<ralritor_o_s_oficina_item_nao_cad> ralritor_o_s_oficina_item_nao_cad {
            get { return _ralritor_o_s_oficina_item_nao_cad  ?? (_ralritor_o_s_oficina_item_nao_cad = CreateObjectSet<ralritor_o_s_oficina_item_nao_cad>("ralritor_o_s_oficina_item_nao_cad")); }
        }
        private ObjectSet<ralritor_o_s_oficina_item_nao_cad> _ralritor_o_s_oficina_item_nao_cad;
    
        public ObjectSet<ralritor_o_s_oficina_servico_executar> ralritor_o_s_oficina_servico_executar {
            get { return _ralritor_o_s_oficina_servico_executar  ?? (_ralritor_o_s_oficina_servico_executar = CreateObjectSet<ralritor_o_s_oficina_servico_executar>("ralritor_o_s_oficina_servico_executar")); }
        }
        private ObjectSet<ralritor_o_s_oficina_servico_executar> _ralritor_o_s_oficina_servico_executar;
    
        public ObjectSet<ralritor_venda_item_nao_cad> ralritor_venda_item_nao_cad {
            get { return _ralritor_venda_item_nao_cad  ?? (_ralritor_venda_item_nao_cad = CreateObjectSet<ralritor_venda_item_nao_cad>("ralritor_venda_item_nao_cad")); }
        }
        private ObjectSet<ralritor_venda_item_nao_cad> _ralritor_venda_item_nao_cad;
    
        public ObjectSet<ralritor_pedido_compra> ralritor_pedido_compra {
            get { return _ralritor_pedido_compra  ?? (_ralritor_pedido_compra = CreateObjectSet<ralritor_pedido_compra>("ralritor_pedido_compra")); }
        }
        private ObjectSet<ralritor_pedido_compra> _ralritor_pedido_compra;
    
        public ObjectSet<ralritor_pedido_compra_item> ralritor_pedido_compra_item {
            get { return _ralritor_pedido_compra_item  ?? (_ralritor_pedido_compra_item = CreateObjectSet<ralritor_pedido_compra_item>("ralritor_pedido_compra_item")); }
        }
        private ObjectSet<ralritor_pedido_compra_item> _ralritor_pedido_compra_item;
    
        public ObjectSet<cash_conta_receber_recebimento> cash_conta_receber_recebimento {
            get { return _cash_conta_receber_recebimento  ?? (_cash_conta_receber_recebimento = CreateObjectSet<cash_conta_receber_recebimento>("cash_conta_receber_recebimento")); }
        }
        private ObjectSet<cash_conta_receber_recebimento> _cash_conta_receber_recebimento;
    
        public ObjectSet<fiscal_natureza_receita_pis_cofins> fiscal_natureza_receita_pis_cofins {
            get { return _fiscal_natureza_receita_pis_cofins  ?? (_fiscal_natureza_receita_pis_cofins = CreateObjectSet<fiscal_natureza_receita_pis_cofins>("fiscal_natureza_receita_pis_cofins")); }
        }
        private ObjectSet<fiscal_natureza_receita_pis_cofins> _fiscal_natureza_receita_pis_cofins;
    
        public ObjectSet<fiscal_st_pis_cofins_vigencia> fiscal_st_pis_cofins_vigencia {
            get { return _fiscal_st_pis_cofins_vigencia  ?? (_fiscal_st_pis_cofins_vigencia = CreateObjectSet<fiscal_st_pis_cofins_vigencia>("fiscal_st_pis_cofins_vigencia")); }
        }
        private ObjectSet<fiscal_st_pis_cofins_vigencia> _fiscal_st_pis_cofins_vigencia;
    
        public ObjectSet<fiscal_st_pis_cofins_vigencia_item> fiscal_st_pis_cofins_vigencia_item {
            get { return _fiscal_st_pis_cofins_vigencia_item  ?? (_fiscal_st_pis_cofins_vigencia_item = CreateObjectSet<fiscal_st_pis_cofins_vigencia_item>("fiscal_st_pis_cofins_vigencia_item")); }
        }
        private ObjectSet<fiscal_st_pis_cofins_vigencia_item> _fiscal_st_pis_cofins_vigencia_item;
    
        public ObjectSet<fiscal_cest> fiscal_cest {
            get { return _fiscal_cest  ?? (_fiscal_cest = CreateObjectSet<fiscal_cest>("fiscal_cest")); }
        }
        private ObjectSet<fiscal_cest> _fiscal_cest;
    
        public ObjectSet<fiscal_credito_pis_cofins> fiscal_credito_pis_cofins {
            get { return _fiscal_credito_pis_cofins  ?? (_fiscal_credito_pis_cofins = CreateObjectSet<fiscal_credito_pis_cofins>("fiscal_credito_pis_cofins")); }
        }
        private ObjectSet<fiscal_credito_pis_cofins> _fiscal_credito_pis_cofins;
    
        public ObjectSet<fiscal_mdfe> fiscal_mdfe {
            get { return _fiscal_mdfe  ?? (_fiscal_mdfe = CreateObjectSet<fiscal_mdfe>("fiscal_mdfe")); }
        }
        private ObjectSet<fiscal_mdfe> _fiscal_mdfe;
    
        public ObjectSet<fiscal_mdfe_condutor> fiscal_mdfe_condutor {
            get { return _fiscal_mdfe_condutor  ?? (_fiscal_mdfe_condutor = CreateObjectSet<fiscal_mdfe_condutor>("fiscal_mdfe_condutor")); }
        }
        private ObjectSet<fiscal_mdfe_condutor> _fiscal_mdfe_condutor;
    
        public ObjectSet<fiscal_mdfe_municipio_carga> fiscal_mdfe_municipio_carga {
            get { return _fiscal_mdfe_municipio_carga  ?? (_fiscal_mdfe_municipio_carga = CreateObjectSet<fiscal_mdfe_municipio_carga>("fiscal_mdfe_municipio_carga")); }
        }
        private ObjectSet<fiscal_mdfe_municipio_carga> _fiscal_mdfe_municipio_carga;
    
        public ObjectSet<fiscal_mdfe_municipio_descarga> fiscal_mdfe_municipio_descarga {
            get { return _fiscal_mdfe_municipio_descarga  ?? (_fiscal_mdfe_municipio_descarga = CreateObjectSet<fiscal_mdfe_municipio_descarga>("fiscal_mdfe_municipio_descarga")); }
        }
        private ObjectSet<fiscal_mdfe_municipio_descarga> _fiscal_mdfe_municipio_descarga;
    
        public ObjectSet<fiscal_mdfe_nfe> fiscal_mdfe_nfe {
            get { return _fiscal_mdfe_nfe  ?? (_fiscal_mdfe_nfe = CreateObjectSet<fiscal_mdfe_nfe>("fiscal_mdfe_nfe")); }
        }
        private ObjectSet<fiscal_mdfe_nfe> _fiscal_mdfe_nfe;
    
        public ObjectSet<fiscal_mdfe_uf_percurso> fiscal_mdfe_uf_percurso {
            get { return _fiscal_mdfe_uf_percurso  ?? (_fiscal_mdfe_uf_percurso = CreateObjectSet<fiscal_mdfe_uf_percurso>("fiscal_mdfe_uf_percurso")); }
        }
        private ObjectSet<fiscal_mdfe_uf_percurso> _fiscal_mdfe_uf_percurso;
    
        public ObjectSet<fiscal_mdfe_veiculo_reboque> fiscal_mdfe_veiculo_reboque {
            get { return _fiscal_mdfe_veiculo_reboque  ?? (_fiscal_mdfe_veiculo_reboque = CreateObjectSet<fiscal_mdfe_veiculo_reboque>("fiscal_mdfe_veiculo_reboque")); }
        }
        private ObjectSet<fiscal_mdfe_veiculo_reboque> _fiscal_mdfe_veiculo_reboque;
    
        public ObjectSet<fiscal_mdfe_cte> fiscal_mdfe_cte {
            get { return _fiscal_mdfe_cte  ?? (_fiscal_mdfe_cte = CreateObjectSet<fiscal_mdfe_cte>("fiscal_mdfe_cte")); }
        }
        private ObjectSet<fiscal_mdfe_cte> _fiscal_mdfe_cte;
    
        public ObjectSet<ralritor_animal> ralritor_animal {
            get { return _ralritor_animal  ?? (_ralritor_animal = CreateObjectSet<ralritor_animal>("ralritor_animal")); }
        }
        private ObjectSet<ralritor_animal> _ralritor_animal;
    
        public ObjectSet<ralritor_animal_cor> ralritor_animal_cor {
            get { return _ralritor_animal_cor  ?? (_ralritor_animal_cor = CreateObjectSet<ralritor_animal_cor>("ralritor_animal_cor")); }
        }
        private ObjectSet<ralritor_animal_cor> _ralritor_animal_cor;
    
        public ObjectSet<ralritor_animal_especie> ralritor_animal_especie {
            get { return _ralritor_animal_especie  ?? (_ralritor_animal_especie = CreateObjectSet<ralritor_animal_especie>("ralritor_animal_especie")); }
        }
        private ObjectSet<ralritor_animal_especie> _ralritor_animal_especie;
    
        public ObjectSet<ralritor_animal_pelagem> ralritor_animal_pelagem {
            get { return _ralritor_animal_pelagem  ?? (_ralritor_animal_pelagem = CreateObjectSet<ralritor_animal_pelagem>("ralritor_animal_pelagem")); }
        }
        private ObjectSet<ralritor_animal_pelagem> _ralritor_animal_pelagem;
    
        public ObjectSet<ralritor_animal_raca> ralritor_animal_raca {
            get { return _ralritor_animal_raca  ?? (_ralritor_animal_raca = CreateObjectSet<ralritor_animal_raca>("ralritor_animal_raca")); }
        }
        private ObjectSet<ralritor_animal_raca> _ralritor_animal_raca;
    
        public ObjectSet<ralritor_orcamento_item_nao_cad> ralritor_orcamento_item_nao_cad {
            get { return _ralritor_orcamento_item_nao_cad  ?? (_ralritor_orcamento_item_nao_cad = CreateObjectSet<ralritor_orcamento_item_nao_cad>("ralritor_orcamento_item_nao_cad")); }
        }
        private ObjectSet<ralritor_orcamento_item_nao_cad> _ralritor_orcamento_item_nao_cad;
    
        public ObjectSet<ralritor_produto_composicao_item> ralritor_produto_composicao_item {
            get { return _ralritor_produto_composicao_item  ?? (_ralritor_produto_composicao_item = CreateObjectSet<ralritor_produto_composicao_item>("ralritor_produto_composicao_item")); }
        }
        private ObjectSet<ralritor_produto_composicao_item> _ralritor_produto_composicao_item;
    
        public ObjectSet<ralritor_animal_atendimento> ralritor_animal_atendimento {
            get { return _ralritor_animal_atendimento  ?? (_ralritor_animal_atendimento = CreateObjectSet<ralritor_animal_atendimento>("ralritor_animal_atendimento")); }
        }
        private ObjectSet<ralritor_animal_atendimento> _ralritor_animal_atendimento;
    
        public ObjectSet<ralritor_bomba_combustivel> ralritor_bomba_combustivel {
            get { return _ralritor_bomba_combustivel  ?? (_ralritor_bomba_combustivel = CreateObjectSet<ralritor_bomba_combustivel>("ralritor_bomba_combustivel")); }
        }
        private ObjectSet<ralritor_bomba_combustivel> _ralritor_bomba_combustivel;
    
        public ObjectSet<ralritor_veiculo_modelo> ralritor_veiculo_modelo {
            get { return _ralritor_veiculo_modelo  ?? (_ralritor_veiculo_modelo = CreateObjectSet<ralritor_veiculo_modelo>("ralritor_veiculo_modelo")); }
        }
        private ObjectSet<ralritor_veiculo_modelo> _ralritor_veiculo_modelo;
    
        public ObjectSet<ralritor_leitura_abastecimento> ralritor_leitura_abastecimento {
            get { return _ralritor_leitura_abastecimento  ?? (_ralritor_leitura_abastecimento = CreateObjectSet<ralritor_leitura_abastecimento>("ralritor_leitura_abastecimento")); }
        }
        private ObjectSet<ralritor_leitura_abastecimento> _ralritor_leitura_abastecimento;
    
        public ObjectSet<ralritor_mapa_bomba> ralritor_mapa_bomba {
            get { return _ralritor_mapa_bomba  ?? (_ralritor_mapa_bomba = CreateObjectSet<ralritor_mapa_bomba>("ralritor_mapa_bomba")); }
        }
        private ObjectSet<ralritor_mapa_bomba> _ralritor_mapa_bomba;
    
        public ObjectSet<ralritor_mapa_bomba_item> ralritor_mapa_bomba_item {
            get { return _ralritor_mapa_bomba_item  ?? (_ralritor_mapa_bomba_item = CreateObjectSet<ralritor_mapa_bomba_item>("ralritor_mapa_bomba_item")); }
        }
        private ObjectSet<ralritor_mapa_bomba_item> _ralritor_mapa_bomba_item;
    
        public ObjectSet<fiscal_lmc> fiscal_lmc {
            get { return _fiscal_lmc  ?? (_fiscal_lmc = CreateObjectSet<fiscal_lmc>("fiscal_lmc")); }
        }
        private ObjectSet<fiscal_lmc> _fiscal_lmc;
    
        public ObjectSet<fiscal_lmc_estoque_tanque> fiscal_lmc_estoque_tanque {
            get { return _fiscal_lmc_estoque_tanque  ?? (_fiscal_lmc_estoque_tanque = CreateObjectSet<fiscal_lmc_estoque_tanque>("fiscal_lmc_estoque_tanque")); }
        }
        private ObjectSet<fiscal_lmc_estoque_tanque> _fiscal_lmc_estoque_tanque;
    
        public ObjectSet<fiscal_lmc_movimento_bico> fiscal_lmc_movimento_bico {
            get { return _fiscal_lmc_movimento_bico  ?? (_fiscal_lmc_movimento_bico = CreateObjectSet<fiscal_lmc_movimento_bico>("fiscal_lmc_movimento_bico")); }
        }
        private ObjectSet<fiscal_lmc_movimento_bico> _fiscal_lmc_movimento_bico;
    
        public ObjectSet<fiscal_lmc_entrada_tanque> fiscal_lmc_entrada_tanque {
            get { return _fiscal_lmc_entrada_tanque  ?? (_fiscal_lmc_entrada_tanque = CreateObjectSet<fiscal_lmc_entrada_tanque>("fiscal_lmc_entrada_tanque")); }
        }
        private ObjectSet<fiscal_lmc_entrada_tanque> _fiscal_lmc_entrada_tanque;
    
        public ObjectSet<ralritor_transferencia_estoque> ralritor_transferencia_estoque {
            get { return _ralritor_transferencia_estoque  ?? (_ralritor_transferencia_estoque = CreateObjectSet<ralritor_transferencia_estoque>("ralritor_transferencia_estoque")); }
        }
        private ObjectSet<ralritor_transferencia_estoque> _ralritor_transferencia_estoque;
    
        public ObjectSet<ralritor_transferencia_estoque_item> ralritor_transferencia_estoque_item {
            get { return _ralritor_transferencia_estoque_item  ?? (_ralritor_transferencia_estoque_item = CreateObjectSet<ralritor_transferencia_estoque_item>("ralritor_transferencia_estoque_item")); }
        }
        private ObjectSet<ralritor_transferencia_estoque_item> _ralritor_transferencia_estoque_item;
    
        public ObjectSet<ralritor_comissao_produto> ralritor_comissao_produto {
            get { return _ralritor_comissao_produto  ?? (_ralritor_comissao_produto = CreateObjectSet<ralritor_comissao_produto>("ralritor_comissao_produto")); }
        }
        private ObjectSet<ralritor_comissao_produto> _ralritor_comissao_produto;
    
        public ObjectSet<ralritor_comissao_produto_item> ralritor_comissao_produto_item {
            get { return _ralritor_comissao_produto_item  ?? (_ralritor_comissao_produto_item = CreateObjectSet<ralritor_comissao_produto_item>("ralritor_comissao_produto_item")); }
        }
        private ObjectSet<ralritor_comissao_produto_item> _ralritor_comissao_produto_item;
    
        public ObjectSet<fiscal_outras_operacoes_pis_cofins> fiscal_outras_operacoes_pis_cofins {
            get { return _fiscal_outras_operacoes_pis_cofins  ?? (_fiscal_outras_operacoes_pis_cofins = CreateObjectSet<fiscal_outras_operacoes_pis_cofins>("fiscal_outras_operacoes_pis_cofins")); }
        }
        private ObjectSet<fiscal_outras_operacoes_pis_cofins> _fiscal_outras_operacoes_pis_cofins;
    
        public ObjectSet<fiscal_cred_depreciacao_amortizacao> fiscal_cred_depreciacao_amortizacao {
            get { return _fiscal_cred_depreciacao_amortizacao  ?? (_fiscal_cred_depreciacao_amortizacao = CreateObjectSet<fiscal_cred_depreciacao_amortizacao>("fiscal_cred_depreciacao_amortizacao")); }
        }
        private ObjectSet<fiscal_cred_depreciacao_amortizacao> _fiscal_cred_depreciacao_amortizacao;
    
        public ObjectSet<fiscal_subst_trib_mt> fiscal_subst_trib_mt {
            get { return _fiscal_subst_trib_mt  ?? (_fiscal_subst_trib_mt = CreateObjectSet<fiscal_subst_trib_mt>("fiscal_subst_trib_mt")); }
        }
        private ObjectSet<fiscal_subst_trib_mt> _fiscal_subst_trib_mt;
    
        public ObjectSet<ralritor_romaneio_entrega> ralritor_romaneio_entrega {
            get { return _ralritor_romaneio_entrega  ?? (_ralritor_romaneio_entrega = CreateObjectSet<ralritor_romaneio_entrega>("ralritor_romaneio_entrega")); }
        }
        private ObjectSet<ralritor_romaneio_entrega> _ralritor_romaneio_entrega;
    
        public ObjectSet<ralritor_romaneio_entrega_item> ralritor_romaneio_entrega_item {
            get { return _ralritor_romaneio_entrega_item  ?? (_ralritor_romaneio_entrega_item = CreateObjectSet<ralritor_romaneio_entrega_item>("ralritor_romaneio_entrega_item")); }
        }
        private ObjectSet<ralritor_romaneio_entrega_item> _ralritor_romaneio_entrega_item;
    
        public ObjectSet<fiscal_beneficio_icms> fiscal_beneficio_icms {
            get { return _fiscal_beneficio_icms  ?? (_fiscal_beneficio_icms = CreateObjectSet<fiscal_beneficio_icms>("fiscal_beneficio_icms")); }
        }
        private ObjectSet<fiscal_beneficio_icms> _fiscal_beneficio_icms;
    
        public ObjectSet<ralritor_atend_medico> ralritor_atend_medico {
            get { return _ralritor_atend_medico  ?? (_ralritor_atend_medico = CreateObjectSet<ralritor_atend_medico>("ralritor_atend_medico")); }
        }
        private ObjectSet<ralritor_atend_medico> _ralritor_atend_medico;
    
        public ObjectSet<ralritor_atend_medico_item> ralritor_atend_medico_item {
            get { return _ralritor_atend_medico_item  ?? (_ralritor_atend_medico_item = CreateObjectSet<ralritor_atend_medico_item>("ralritor_atend_medico_item")); }
        }
        private ObjectSet<ralritor_atend_medico_item> _ralritor_atend_medico_item;
    
        public ObjectSet<ralritor_atend_medico_parcela> ralritor_atend_medico_parcela {
            get { return _ralritor_atend_medico_parcela  ?? (_ralritor_atend_medico_parcela = CreateObjectSet<ralritor_atend_medico_parcela>("ralritor_atend_medico_parcela")); }
        }
        private ObjectSet<ralritor_atend_medico_parcela> _ralritor_atend_medico_parcela;
    
        public ObjectSet<fiscal_cte> fiscal_cte {
            get { return _fiscal_cte  ?? (_fiscal_cte = CreateObjectSet<fiscal_cte>("fiscal_cte")); }
        }
        private ObjectSet<fiscal_cte> _fiscal_cte;
    
        public ObjectSet<fiscal_cte_nfe> fiscal_cte_nfe {
            get { return _fiscal_cte_nfe  ?? (_fiscal_cte_nfe = CreateObjectSet<fiscal_cte_nfe>("fiscal_cte_nfe")); }
        }
        private ObjectSet<fiscal_cte_nfe> _fiscal_cte_nfe;
    
        public ObjectSet<ralritor_estetica_depilacao> ralritor_estetica_depilacao {
            get { return _ralritor_estetica_depilacao  ?? (_ralritor_estetica_depilacao = CreateObjectSet<ralritor_estetica_depilacao>("ralritor_estetica_depilacao")); }
        }
        private ObjectSet<ralritor_estetica_depilacao> _ralritor_estetica_depilacao;
    
        public ObjectSet<fiscal_ajuste_icms> fiscal_ajuste_icms {
            get { return _fiscal_ajuste_icms  ?? (_fiscal_ajuste_icms = CreateObjectSet<fiscal_ajuste_icms>("fiscal_ajuste_icms")); }
        }
        private ObjectSet<fiscal_ajuste_icms> _fiscal_ajuste_icms;
    
        public ObjectSet<fiscal_nfe_arquivo> fiscal_nfe_arquivo {
            get { return _fiscal_nfe_arquivo  ?? (_fiscal_nfe_arquivo = CreateObjectSet<fiscal_nfe_arquivo>("fiscal_nfe_arquivo")); }
        }
        private ObjectSet<fiscal_nfe_arquivo> _fiscal_nfe_arquivo;
    
        public ObjectSet<fiscal_nfe_item_arquivo> fiscal_nfe_item_arquivo {
            get { return _fiscal_nfe_item_arquivo  ?? (_fiscal_nfe_item_arquivo = CreateObjectSet<fiscal_nfe_item_arquivo>("fiscal_nfe_item_arquivo")); }
        }
        private ObjectSet<fiscal_nfe_item_arquivo> _fiscal_nfe_item_arquivo;
    
        public ObjectSet<fiscal_nfe_modalidade_pagamento_arquivo> fiscal_nfe_modalidade_pagamento_arquivo {
            get { return _fiscal_nfe_modalidade_pagamento_arquivo  ?? (_fiscal_nfe_modalidade_pagamento_arquivo = CreateObjectSet<fiscal_nfe_modalidade_pagamento_arquivo>("fiscal_nfe_modalidade_pagamento_arquivo")); }
        }
        private ObjectSet<fiscal_nfe_modalidade_pagamento_arquivo> _fiscal_nfe_modalidade_pagamento_arquivo;
    
        public ObjectSet<ralritor_estoque_produto_arquivo> ralritor_estoque_produto_arquivo {
            get { return _ralritor_estoque_produto_arquivo  ?? (_ralritor_estoque_produto_arquivo = CreateObjectSet<ralritor_estoque_produto_arquivo>("ralritor_estoque_produto_arquivo")); }
        }
        private ObjectSet<ralritor_estoque_produto_arquivo> _ralritor_estoque_produto_arquivo;
    
        public ObjectSet<ralritor_venda_arquivo> ralritor_venda_arquivo {
            get { return _ralritor_venda_arquivo  ?? (_ralritor_venda_arquivo = CreateObjectSet<ralritor_venda_arquivo>("ralritor_venda_arquivo")); }
        }
        private ObjectSet<ralritor_venda_arquivo> _ralritor_venda_arquivo;
    
        public ObjectSet<ralritor_venda_item_arquivo> ralritor_venda_item_arquivo {
            get { return _ralritor_venda_item_arquivo  ?? (_ralritor_venda_item_arquivo = CreateObjectSet<ralritor_venda_item_arquivo>("ralritor_venda_item_arquivo")); }
        }
        private ObjectSet<ralritor_venda_item_arquivo> _ralritor_venda_item_arquivo;
    
        public ObjectSet<ralritor_venda_parcela_arquivo> ralritor_venda_parcela_arquivo {
            get { return _ralritor_venda_parcela_arquivo  ?? (_ralritor_venda_parcela_arquivo = CreateObjectSet<ralritor_venda_parcela_arquivo>("ralritor_venda_parcela_arquivo")); }
        }
        private ObjectSet<ralritor_venda_parcela_arquivo> _ralritor_venda_parcela_arquivo;
    
        public ObjectSet<fiscal_lmp> fiscal_lmp {
            get { return _fiscal_lmp  ?? (_fiscal_lmp = CreateObjectSet<fiscal_lmp>("fiscal_lmp")); }
        }
        private ObjectSet<fiscal_lmp> _fiscal_lmp;
    
        public ObjectSet<fiscal_lmp_compra> fiscal_lmp_compra {
            get { return _fiscal_lmp_compra  ?? (_fiscal_lmp_compra = CreateObjectSet<fiscal_lmp_compra>("fiscal_lmp_compra")); }
        }
        private ObjectSet<fiscal_lmp_compra> _fiscal_lmp_compra;
    
        public ObjectSet<fiscal_lmp_venda> fiscal_lmp_venda {
            get { return _fiscal_lmp_venda  ?? (_fiscal_lmp_venda = CreateObjectSet<fiscal_lmp_venda>("fiscal_lmp_venda")); }
        }
        private ObjectSet<fiscal_lmp_venda> _fiscal_lmp_venda;
    
        public ObjectSet<ralritor_veiculo_cliente> ralritor_veiculo_cliente {
            get { return _ralritor_veiculo_cliente  ?? (_ralritor_veiculo_cliente = CreateObjectSet<ralritor_veiculo_cliente>("ralritor_veiculo_cliente")); }
        }
        private ObjectSet<ralritor_veiculo_cliente> _ralritor_veiculo_cliente;
    
        public ObjectSet<ralritor_veiculo_fabricante> ralritor_veiculo_fabricante {
            get { return _ralritor_veiculo_fabricante  ?? (_ralritor_veiculo_fabricante = CreateObjectSet<ralritor_veiculo_fabricante>("ralritor_veiculo_fabricante")); }
        }
        private ObjectSet<ralritor_veiculo_fabricante> _ralritor_veiculo_fabricante;
    
        public ObjectSet<fiscal_cte_carta_correcao> fiscal_cte_carta_correcao {
            get { return _fiscal_cte_carta_correcao  ?? (_fiscal_cte_carta_correcao = CreateObjectSet<fiscal_cte_carta_correcao>("fiscal_cte_carta_correcao")); }
        }
        private ObjectSet<fiscal_cte_carta_correcao> _fiscal_cte_carta_correcao;
    
        public ObjectSet<fiscal_cte_carta_correcao_item> fiscal_cte_carta_correcao_item {
            get { return _fiscal_cte_carta_correcao_item  ?? (_fiscal_cte_carta_correcao_item = CreateObjectSet<fiscal_cte_carta_correcao_item>("fiscal_cte_carta_correcao_item")); }
        }
        private ObjectSet<fiscal_cte_carta_correcao_item> _fiscal_cte_carta_correcao_item;
    
        public ObjectSet<fiscal_nfe_item_d_i> fiscal_nfe_item_d_i {
            get { return _fiscal_nfe_item_d_i  ?? (_fiscal_nfe_item_d_i = CreateObjectSet<fiscal_nfe_item_d_i>("fiscal_nfe_item_d_i")); }
        }
        private ObjectSet<fiscal_nfe_item_d_i> _fiscal_nfe_item_d_i;
    
        public ObjectSet<fiscal_nfe_item_rastro_medicamento> fiscal_nfe_item_rastro_medicamento {
            get { return _fiscal_nfe_item_rastro_medicamento  ?? (_fiscal_nfe_item_rastro_medicamento = CreateObjectSet<fiscal_nfe_item_rastro_medicamento>("fiscal_nfe_item_rastro_medicamento")); }
        }
        private ObjectSet<fiscal_nfe_item_rastro_medicamento> _fiscal_nfe_item_rastro_medicamento;
    
        public ObjectSet<ralritor_produto_inativo> ralritor_produto_inativo {
            get { return _ralritor_produto_inativo  ?? (_ralritor_produto_inativo = CreateObjectSet<ralritor_produto_inativo>("ralritor_produto_inativo")); }
        }
        private ObjectSet<ralritor_produto_inativo> _ralritor_produto_inativo;
    
        public ObjectSet<fiscal_venda_meio_pagamento> fiscal_venda_meio_pagamento {
            get { return _fiscal_venda_meio_pagamento  ?? (_fiscal_venda_meio_pagamento = CreateObjectSet<fiscal_venda_meio_pagamento>("fiscal_venda_meio_pagamento")); }
        }
        private ObjectSet<fiscal_venda_meio_pagamento> _fiscal_venda_meio_pagamento;
    
        public ObjectSet<cash_instituicao_financeira> cash_instituicao_financeira {
            get { return _cash_instituicao_financeira  ?? (_cash_instituicao_financeira = CreateObjectSet<cash_instituicao_financeira>("cash_instituicao_financeira")); }
        }
        private ObjectSet<cash_instituicao_financeira> _cash_instituicao_financeira;
    
        public ObjectSet<fiscal_manifestacao_destinatario> fiscal_manifestacao_destinatario {
            get { return _fiscal_manifestacao_destinatario  ?? (_fiscal_manifestacao_destinatario = CreateObjectSet<fiscal_manifestacao_destinatario>("fiscal_manifestacao_destinatario")); }
        }
        private ObjectSet<fiscal_manifestacao_destinatario> _fiscal_manifestacao_destinatario;
    
        public ObjectSet<fiscal_nfe_local_entrega> fiscal_nfe_local_entrega {
            get { return _fiscal_nfe_local_entrega  ?? (_fiscal_nfe_local_entrega = CreateObjectSet<fiscal_nfe_local_entrega>("fiscal_nfe_local_entrega")); }
        }
        private ObjectSet<fiscal_nfe_local_entrega> _fiscal_nfe_local_entrega;
    
        public ObjectSet<ralritor_contrato_recorrencia> ralritor_contrato_recorrencia {
            get { return _ralritor_contrato_recorrencia  ?? (_ralritor_contrato_recorrencia = CreateObjectSet<ralritor_contrato_recorrencia>("ralritor_contrato_recorrencia")); }
        }
        private ObjectSet<ralritor_contrato_recorrencia> _ralritor_contrato_recorrencia;
    
        public ObjectSet<ralritor_contrato_recorrencia_item> ralritor_contrato_recorrencia_item {
            get { return _ralritor_contrato_recorrencia_item  ?? (_ralritor_contrato_recorrencia_item = CreateObjectSet<ralritor_contrato_recorrencia_item>("ralritor_contrato_recorrencia_item")); }
        }
        private ObjectSet<ralritor_contrato_recorrencia_item> _ralritor_contrato_recorrencia_item;
    
        public ObjectSet<geral_relacionamento_anotacao_item> geral_relacionamento_anotacao_item {
            get { return _geral_relacionamento_anotacao_item  ?? (_geral_relacionamento_anotacao_item = CreateObjectSet<geral_relacionamento_anotacao_item>("geral_relacionamento_anotacao_item")); }
        }
        private ObjectSet<geral_relacionamento_anotacao_item> _geral_relacionamento_anotacao_item;
    
        public ObjectSet<cash_boleto_cobranca> cash_boleto_cobranca {
            get { return _cash_boleto_cobranca  ?? (_cash_boleto_cobranca = CreateObjectSet<cash_boleto_cobranca>("cash_boleto_cobranca")); }
        }
        private ObjectSet<cash_boleto_cobranca> _cash_boleto_cobranca;
    
        public ObjectSet<fiscal_nfe_guia_transito> fiscal_nfe_guia_transito {
            get { return _fiscal_nfe_guia_transito  ?? (_fiscal_nfe_guia_transito = CreateObjectSet<fiscal_nfe_guia_transito>("fiscal_nfe_guia_transito")); }
        }
        private ObjectSet<fiscal_nfe_guia_transito> _fiscal_nfe_guia_transito;
    
        public ObjectSet<fiscal_mdfe_parcelas_frete> fiscal_mdfe_parcelas_frete {
            get { return _fiscal_mdfe_parcelas_frete  ?? (_fiscal_mdfe_parcelas_frete = CreateObjectSet<fiscal_mdfe_parcelas_frete>("fiscal_mdfe_parcelas_frete")); }
        }
        private ObjectSet<fiscal_mdfe_parcelas_frete> _fiscal_mdfe_parcelas_frete;

        #endregion
    }
}
