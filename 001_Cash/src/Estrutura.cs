using Titanium;

namespace Cash
{

    /// <summary>
    /// The tables of the CashModelo model, as Titanium.Tabela definitions that EstruturaBase.VerificaEstrutura
    /// creates and brings up to date: the first column of each is its AUTO_INCREMENT key. Written by
    /// tools/gera-metadados.sh from the entity classes and the column types of the other parts' Estrutura.
    /// </summary>
    public class Estrutura
    {
        public System.Collections.Generic.List<Titanium.Tabela> Tabelas = new System.Collections.Generic.List<Titanium.Tabela>();

        public Estrutura()
        {



            Titanium.Tabela cash_banco_caixa = new Titanium.Tabela("cash_banco_caixa", "", false);
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint AUTO_INCREMENT", true));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_codigo_reduzido", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nome_banco_caixa", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("tipo_banco_caixa", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_banco", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_banco_agencia", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_banco_operacao", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_banco_conta_corrente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_cheque_inicial", "int", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("qtde_cheque_talao", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_cheque_proximo", "int", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_layout_cheque", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("impr_apuracao_resultado", "tinyint(1)", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("impr_fluxo_caixa", "tinyint(1)", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("seri_cheque", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_talao_atual", "int", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_carteira", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_proximo_boleto", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("text_instrucao_boleto", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("tipo_especie_documento_boleto", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nome_titular", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("cnpj_cpf_titular", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("valo_limite_conta", "decimal(10,2)", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("stat_caixa_diario", "tinyint(1) not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_empresa_radar", "smallint not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("exig_mapa_de_bomba", "tinyint(1)", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("exig_debito_funcionario", "tinyint(1)", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_variacao_carteira", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_convenio_cobranca", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nome_razao_social_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_cnpj_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("ende_logradouro_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("ende_numero_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("ende_complemento_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("ende_bairro_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_municipio_cedente", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("ende_cep_cedente", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("nume_proxima_remessa", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("stat_caixa_manual", "tinyint(1) not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("stat_caixa_diario_multi_data", "tinyint(1) not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("exig_rateio_entrada_caixa_manual", "tinyint(1) not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("desc_rateio_entrada_caixa_manual", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_conta_operacional_despesa_cobranca", "smallint", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("tipo_chave_pix", "tinyint not null", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("chav_pix", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("oaut_client_id", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("oaut_client_secret", "text", false));
            cash_banco_caixa.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            this.Tabelas.Add(cash_banco_caixa);



            Titanium.Tabela cash_centro_custo = new Titanium.Tabela("cash_centro_custo", "", false);
            cash_centro_custo.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint AUTO_INCREMENT", true));
            cash_centro_custo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_centro_custo.Campos.Add(new Titanium.Campo("nume_codigo_reduzido", "varchar(100)", false));
            cash_centro_custo.Campos.Add(new Titanium.Campo("nome_centro_custo", "varchar(100)", false));
            cash_centro_custo.Campos.Add(new Titanium.Campo("codi_empresa_radar", "smallint not null", false));
            this.Tabelas.Add(cash_centro_custo);



            Titanium.Tabela cash_conta_operacional = new Titanium.Tabela("cash_conta_operacional", "", false);
            cash_conta_operacional.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint AUTO_INCREMENT", true));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nome_conta_operacional", "varchar(100)", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_nivel_primeiro", "smallint", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_nivel_segundo", "smallint", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_nivel_terceiro", "smallint", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_nivel_quarto", "smallint not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_codigo_reduzido", "varchar(100)", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("nume_codigo_extendido", "varchar(100)", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("tipo_natureza_conta", "varchar(2)", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("esta_inativo", "tinyint(1) not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("stat_oculta_relatorio_operacional", "tinyint(1) not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("codi_centro_custo_padrao", "smallint not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("codi_empresa_radar", "smallint not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("stat_nao_contabiliza", "tinyint(1) not null", false));
            cash_conta_operacional.Campos.Add(new Titanium.Campo("tipo_fixa_variavel", "varchar(2)", false));
            this.Tabelas.Add(cash_conta_operacional);



            Titanium.Tabela cash_agrupamento_conta_receber = new Titanium.Tabela("cash_agrupamento_conta_receber", "", false);
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber", "int AUTO_INCREMENT", true));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_agrupamento", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_vencimento", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_recebimento", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_documento", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("situ_conta", "varchar(100) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("perc_multa", "decimal(6,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("perc_juro_diario", "decimal(6,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_vencimento_inicial", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_vencimento_final", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_emissao_inicial", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_emissao_final", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("data_juros", "date not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_carteira_cobranca_agrupar", "smallint", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("perc_acrescimo", "decimal(6,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("perc_deducao", "decimal(6,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_nfe", "int not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("nume_nfe", "int not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("stat_entra_cartao_deb_cred", "tinyint(1) not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("nume_boleto", "varchar(100)", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("info_adicional_boleto", "varchar(100)", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("codi_nfce", "int not null", false));
            cash_agrupamento_conta_receber.Campos.Add(new Titanium.Campo("nume_nfce", "int not null", false));
            this.Tabelas.Add(cash_agrupamento_conta_receber);



            Titanium.Tabela cash_agrupamento_conta_receber_item = new Titanium.Tabela("cash_agrupamento_conta_receber_item", "", false);
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_item", "int AUTO_INCREMENT", true));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber", "int", false));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber_item.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_agrupamento_conta_receber_item);



            Titanium.Tabela cash_agrupamento_conta_receber_recebimento = new Titanium.Tabela("cash_agrupamento_conta_receber_recebimento", "", false);
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int AUTO_INCREMENT", true));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber", "int", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("data_recebimento", "date not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("valo_recebimento", "decimal(10,2) not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_cheque", "int not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("nume_modalidade", "tinyint not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int not null", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            cash_agrupamento_conta_receber_recebimento.Campos.Add(new Titanium.Campo("nume_nsu_meio_eletronico", "varchar(100)", false));
            this.Tabelas.Add(cash_agrupamento_conta_receber_recebimento);



            Titanium.Tabela cash_balanco_financeiro = new Titanium.Tabela("cash_balanco_financeiro", "", false);
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("codi_balanco_financeiro", "int AUTO_INCREMENT", true));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("codi_balanco_financeiro_controle", "int", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("nome_conta_patrimonial", "varchar(100)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("tipo_ativo_passivo", "varchar(2)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("grup_conta", "varchar(100)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("subg_conta", "varchar(100)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("item_conta", "varchar(100)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("tota_grupo", "tinyint(1) not null", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("sald_inicial_conta", "decimal(10,2)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("sald_final_conta", "decimal(10,2)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("sald_inicial_grupo", "decimal(10,2)", false));
            cash_balanco_financeiro.Campos.Add(new Titanium.Campo("sald_final_grupo", "decimal(10,2)", false));
            this.Tabelas.Add(cash_balanco_financeiro);



            Titanium.Tabela cash_balanco_financeiro_controle = new Titanium.Tabela("cash_balanco_financeiro_controle", "", false);
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("codi_balanco_financeiro_controle", "int AUTO_INCREMENT", true));
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("data_hora_abertura", "date", false));
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("data_hora_fechamento", "date", false));
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("usua_abertura", "varchar(100)", false));
            cash_balanco_financeiro_controle.Campos.Add(new Titanium.Campo("usua_fechamento", "varchar(100)", false));
            this.Tabelas.Add(cash_balanco_financeiro_controle);



            Titanium.Tabela cash_bandeira_cartao = new Titanium.Tabela("cash_bandeira_cartao", "", false);
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_bandeira_cartao", "smallint AUTO_INCREMENT", true));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("nome_bandeira_cartao", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("dias_prazo_debito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("dias_prazo_credito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("taxa_credito", "decimal(6,2)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("taxa_debito", "decimal(6,2)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_banco_caixa_destino_debito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_banco_caixa_destino_credito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_conta_operacional_taxa_credito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_conta_operacional_taxa_debito", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("nome_razao_social", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("nume_cnpj", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("nume_telefone", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("ende_logradouro", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("ende_numero", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("nume_ie", "varchar(100)", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("indi_prioridade", "smallint not null", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_bandeira_cartao.Campos.Add(new Titanium.Campo("codi_bandeira_cartao_nfe", "smallint not null", false));
            this.Tabelas.Add(cash_bandeira_cartao);



            Titanium.Tabela cash_boleto_cobranca = new Titanium.Tabela("cash_boleto_cobranca", "", false);
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("codi_boleto_cobranca", "int AUTO_INCREMENT", true));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("nume_boleto", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("nosso_numero", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("data_remessa", "date", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("nome_arquivo_remessa", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("codi_conta_receber", "int not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber", "int not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_boleto", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("situ_boleto", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("info_adicional", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("stat_retorno", "varchar(2)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("data_retorno", "date", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("nome_arquivo_retorno", "varchar(100)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_abatimento", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_juros", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_multa", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_recebido", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("valo_despesa_cobranca", "decimal(10,2) not null", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("stat_motivo", "varchar(2)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("obse_retorno", "varchar(500)", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_area_do_cliente", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_whats", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_api_meta", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_email", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_nfse_whats", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_nfse_api_meta", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_nfse_email", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("hora_enviado_nfse_area_do_cliente", "datetime", false));
            cash_boleto_cobranca.Campos.Add(new Titanium.Campo("nume_nfse", "smallint", false));
            this.Tabelas.Add(cash_boleto_cobranca);



            Titanium.Tabela cash_caixa_diario = new Titanium.Tabela("cash_caixa_diario", "", false);
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int AUTO_INCREMENT", true));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2)", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("hist_movimento", "varchar(100)", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_conta_pagar_pagamento", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("tipo_origem_movimento", "smallint", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_caixa_diario_estornado", "int not null", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_caixa_diario_estorno", "int not null", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("stat_debita_ficha_funcionario", "tinyint(1) not null", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("stat_nao_altera_saldo", "tinyint(1) not null", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_atend_medico", "int", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            cash_caixa_diario.Campos.Add(new Titanium.Campo("codi_modalidade", "smallint", false));
            this.Tabelas.Add(cash_caixa_diario);



            Titanium.Tabela cash_caixa_diario_controle = new Titanium.Tabela("cash_caixa_diario_controle", "", false);
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int AUTO_INCREMENT", true));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("data_hora_abertura", "date", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("data_hora_fechamento", "date", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("usua_abertura", "varchar(100)", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("usua_fechamento", "varchar(100)", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("saldo_inicial", "decimal(10,2)", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("saldo_final", "decimal(10,2)", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("nume_caixa_diario_controle", "int not null", false));
            cash_caixa_diario_controle.Campos.Add(new Titanium.Campo("stat_conferido", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_caixa_diario_controle);



            Titanium.Tabela cash_caixa_diario_estoque_produto = new Titanium.Tabela("cash_caixa_diario_estoque_produto", "", false);
            cash_caixa_diario_estoque_produto.Campos.Add(new Titanium.Campo("codi_caixa_diario_estoque_produto", "int AUTO_INCREMENT", true));
            cash_caixa_diario_estoque_produto.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            cash_caixa_diario_estoque_produto.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            cash_caixa_diario_estoque_produto.Campos.Add(new Titanium.Campo("codi_departamento_produto", "smallint", false));
            cash_caixa_diario_estoque_produto.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            this.Tabelas.Add(cash_caixa_diario_estoque_produto);



            Titanium.Tabela cash_caixa_diario_manual_conta_rateio = new Titanium.Tabela("cash_caixa_diario_manual_conta_rateio", "", false);
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("codi_conta", "smallint AUTO_INCREMENT", true));
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("nome_conta", "varchar(100)", false));
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("tipo_conta", "varchar(2)", false));
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint not null", false));
            cash_caixa_diario_manual_conta_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint not null", false));
            this.Tabelas.Add(cash_caixa_diario_manual_conta_rateio);



            Titanium.Tabela cash_caixa_diario_manual_rateio = new Titanium.Tabela("cash_caixa_diario_manual_rateio", "", false);
            cash_caixa_diario_manual_rateio.Campos.Add(new Titanium.Campo("codi_caixa_diario_manual_rateio", "int AUTO_INCREMENT", true));
            cash_caixa_diario_manual_rateio.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            cash_caixa_diario_manual_rateio.Campos.Add(new Titanium.Campo("codi_conta_rateio", "smallint", false));
            cash_caixa_diario_manual_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_caixa_diario_manual_rateio);



            Titanium.Tabela cash_caixa_diario_rateio = new Titanium.Tabela("cash_caixa_diario_rateio", "", false);
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_caixa_diario_rateio", "int AUTO_INCREMENT", true));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_caixa_diario_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_caixa_diario_rateio);



            Titanium.Tabela cash_cartao_prepago = new Titanium.Tabela("cash_cartao_prepago", "", false);
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_cartao_prepago", "int AUTO_INCREMENT", true));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2)", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("hist_movimento", "varchar(100)", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_cartao_prepago_estornado", "int not null", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_cartao_prepago_estorno", "int not null", false));
            cash_cartao_prepago.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            this.Tabelas.Add(cash_cartao_prepago);



            Titanium.Tabela cash_carteira_cobranca = new Titanium.Tabela("cash_carteira_cobranca", "", false);
            cash_carteira_cobranca.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint AUTO_INCREMENT", true));
            cash_carteira_cobranca.Campos.Add(new Titanium.Campo("desc_carteira_cobranca", "varchar(500)", false));
            cash_carteira_cobranca.Campos.Add(new Titanium.Campo("abre_carteira_cobranca", "varchar(100)", false));
            cash_carteira_cobranca.Campos.Add(new Titanium.Campo("codi_centro_custo_exclusivo", "smallint", false));
            this.Tabelas.Add(cash_carteira_cobranca);



            Titanium.Tabela cash_cheque_proprio = new Titanium.Tabela("cash_cheque_proprio", "", false);
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_cheque_proprio", "int AUTO_INCREMENT", true));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_cheque_proprio_emitente", "smallint", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("nume_cheque_proprio", "int", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("data_compensacao", "date", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("valo_cheque_proprio", "decimal(10,2)", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("tipo_favorecido", "varchar(2)", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("nome_favorecido", "varchar(100)", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("desc_cheque_proprio", "varchar(500)", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("stat_cancelado", "tinyint(1) not null", false));
            cash_cheque_proprio.Campos.Add(new Titanium.Campo("stat_impresso", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_cheque_proprio);



            Titanium.Tabela cash_cheque_proprio_emitente = new Titanium.Tabela("cash_cheque_proprio_emitente", "", false);
            cash_cheque_proprio_emitente.Campos.Add(new Titanium.Campo("codi_cheque_proprio_emitente", "smallint AUTO_INCREMENT", true));
            cash_cheque_proprio_emitente.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_cheque_proprio_emitente.Campos.Add(new Titanium.Campo("nome_emitente", "varchar(100)", false));
            this.Tabelas.Add(cash_cheque_proprio_emitente);



            Titanium.Tabela cash_cheque_proprio_layout = new Titanium.Tabela("cash_cheque_proprio_layout", "", false);
            cash_cheque_proprio_layout.Campos.Add(new Titanium.Campo("codi_cheque_proprio_layout", "smallint AUTO_INCREMENT", true));
            cash_cheque_proprio_layout.Campos.Add(new Titanium.Campo("nome_layout", "varchar(100)", false));
            this.Tabelas.Add(cash_cheque_proprio_layout);



            Titanium.Tabela cash_cheque_proprio_rateio = new Titanium.Tabela("cash_cheque_proprio_rateio", "", false);
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_cheque_proprio_rateio", "int AUTO_INCREMENT", true));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_cheque_proprio", "int", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_cheque_proprio_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_cheque_proprio_rateio);



            Titanium.Tabela cash_cheque_recebido = new Titanium.Tabela("cash_cheque_recebido", "", false);
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_cheque", "int AUTO_INCREMENT", true));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("valo_cheque", "decimal(10,2)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("obse_cheque", "varchar(500)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("nume_cheque", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("ncpf_emitente", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("cnpj_emitente", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_sistema_banco", "smallint", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("nume_agencia", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("nume_conta_corrente", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("nome_emitente", "varchar(100)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_cheque_status", "smallint", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_baixa", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_cancelamento", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_devolucao", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("stat_restricao_cpf_cnpj", "tinyint(1) not null", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("tipo_cheque", "varchar(2)", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("data_status", "date", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_banco_caixa_baixa", "smallint", false));
            cash_cheque_recebido.Campos.Add(new Titanium.Campo("codi_venda_ralritor", "int", false));
            this.Tabelas.Add(cash_cheque_recebido);



            Titanium.Tabela cash_cheque_recebido_rateio = new Titanium.Tabela("cash_cheque_recebido_rateio", "", false);
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_cheque_recebido_rateio", "int AUTO_INCREMENT", true));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_cheque_recebido_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_cheque_recebido_rateio);



            Titanium.Tabela cash_cheque_recebido_status = new Titanium.Tabela("cash_cheque_recebido_status", "", false);
            cash_cheque_recebido_status.Campos.Add(new Titanium.Campo("codi_cheque_status", "smallint AUTO_INCREMENT", true));
            cash_cheque_recebido_status.Campos.Add(new Titanium.Campo("abre_cheque_status", "varchar(100)", false));
            cash_cheque_recebido_status.Campos.Add(new Titanium.Campo("desc_cheque_status", "varchar(500)", false));
            cash_cheque_recebido_status.Campos.Add(new Titanium.Campo("stat_visivel_venda", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_cheque_recebido_status);



            Titanium.Tabela cash_conciliacao_tef = new Titanium.Tabela("cash_conciliacao_tef", "", false);
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("codi_conciliacao_tef", "int AUTO_INCREMENT", true));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("tipo_meio_pagamento", "tinyint not null", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("data_lancamento", "date", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("valo_taxa", "decimal(10,2)", false));
            cash_conciliacao_tef.Campos.Add(new Titanium.Campo("valo_recebido", "decimal(10,2)", false));
            this.Tabelas.Add(cash_conciliacao_tef);



            Titanium.Tabela cash_conta_cliente = new Titanium.Tabela("cash_conta_cliente", "", false);
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_cliente", "int AUTO_INCREMENT", true));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("desc_movimento", "varchar(500)", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2) not null", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("tipo_origem_movimento", "varchar(2)", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_estorno", "int not null", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int not null", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_pagar_pagamento", "int", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("tipo_destino_movimento", "varchar(2)", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_banco_caixa_destino", "smallint not null", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("codi_conta_estornado", "int not null", false));
            cash_conta_cliente.Campos.Add(new Titanium.Campo("valo_saldo", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_conta_cliente);



            Titanium.Tabela cash_conta_comissao = new Titanium.Tabela("cash_conta_comissao", "", false);
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_comissao", "int AUTO_INCREMENT", true));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2) not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("valo_saldo", "decimal(10,2) not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_pedido_venda_recebimento", "int not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_pagar_pagamento", "int not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("hist_inclusao_edicao", "varchar(100)", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_comissao_estorno", "int not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_comissao_estornado", "int not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("hist_movimento", "varchar(100)", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_parcela_venda", "int not null", false));
            cash_conta_comissao.Campos.Add(new Titanium.Campo("codi_conta_receber", "int not null", false));
            this.Tabelas.Add(cash_conta_comissao);



            Titanium.Tabela cash_conta_corrente = new Titanium.Tabela("cash_conta_corrente", "", false);
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int AUTO_INCREMENT", true));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("hist_movimento", "varchar(100)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("nome_origem_favorecido", "varchar(100)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("tipo_origem_favorecido", "varchar(2)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("tipo_conta_origem", "varchar(2)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_conta_pagar_pagamento", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_cheque", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_cheque_proprio", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("valo_saldo", "decimal(10,2) not null", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_conta_corrente_estorno", "int not null", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_conta_corrente_estornado", "int not null", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("stat_debita_ficha_funcionario", "tinyint(1) not null", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_vale_haver", "int", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("tipo_documento", "varchar(2)", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            cash_conta_corrente.Campos.Add(new Titanium.Campo("tipo_lancamento", "varchar(2)", false));
            this.Tabelas.Add(cash_conta_corrente);



            Titanium.Tabela cash_conta_corrente_rateio = new Titanium.Tabela("cash_conta_corrente_rateio", "", false);
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_corrente_rateio", "int AUTO_INCREMENT", true));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_corrente_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_conta_corrente_rateio);



            Titanium.Tabela cash_conta_corrente_transferencia = new Titanium.Tabela("cash_conta_corrente_transferencia", "", false);
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_conta_corrente_transferencia", "int AUTO_INCREMENT", true));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("tipo_origem", "varchar(2)", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_conta_corrente_origem", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_banco_caixa_origem", "smallint", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("tipo_destino", "varchar(2)", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_conta_corrente_destino", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_banco_caixa_destino", "smallint", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("hist_movimento", "varchar(100)", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("valo_movimento", "decimal(10,2)", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_cheque_proprio_origem", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_caixa_diario_origem", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_caixa_diario_destino", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_conta_corrente_transferencia_estornado", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_conta_corrente_transferencia_estorno", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("stat_debita_ficha_funcionario", "tinyint(1) not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_conta_debito_destino", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_conta_credito_origem", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_filial_contabil_origem", "smallint not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_conta_debito_origem", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_filial_contabil_destino", "smallint not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("nume_conta_credito_destino", "int not null", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("codi_cheque_recebido_destino", "int", false));
            cash_conta_corrente_transferencia.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_corrente_transferencia);



            Titanium.Tabela cash_conta_pagar = new Titanium.Tabela("cash_conta_pagar", "", false);
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int AUTO_INCREMENT", true));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_agrupamento", "int", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_provisao", "int", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("nume_parcela_atual", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("nume_parcela_total", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("valo_documento", "decimal(10,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("data_pagamento", "date", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("tipo_favorecido", "varchar(2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("nome_favorecido", "varchar(100)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("situ_conta", "varchar(100)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("perc_multa", "decimal(6,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("perc_juro_diario", "decimal(6,2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("iden_parcela", "varchar(100)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("stat_debita_ficha_funcionario", "tinyint(1) not null", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("stat_debita_conta_comissao", "tinyint(1) not null", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("tipo_documento", "varchar(2)", false));
            cash_conta_pagar.Campos.Add(new Titanium.Campo("data_despesa_dre", "date", false));
            this.Tabelas.Add(cash_conta_pagar);



            Titanium.Tabela cash_conta_pagar_agrupamento = new Titanium.Tabela("cash_conta_pagar_agrupamento", "", false);
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_agrupamento", "int AUTO_INCREMENT", true));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_agrupamento", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_vencimento", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_pagamento", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_documento", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("situ_conta", "varchar(100)", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("perc_multa", "decimal(6,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("perc_juro_diario", "decimal(6,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_vencimento_inicial", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_vencimento_final", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_emissao_inicial", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_emissao_final", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("data_juros", "date not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("codi_carteira_cobranca_agrupar", "smallint", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("perc_acrescimo", "decimal(6,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("perc_deducao", "decimal(6,2) not null", false));
            cash_conta_pagar_agrupamento.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_conta_pagar_agrupamento);



            Titanium.Tabela cash_conta_pagar_agrupamento_item = new Titanium.Tabela("cash_conta_pagar_agrupamento_item", "", false);
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("codi_conta_pagar_agrupamento_item", "int AUTO_INCREMENT", true));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("codi_conta_pagar_agrupamento", "int", false));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int", false));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento_item.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_conta_pagar_agrupamento_item);



            Titanium.Tabela cash_conta_pagar_agrupamento_pagamento = new Titanium.Tabela("cash_conta_pagar_agrupamento_pagamento", "", false);
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_agrupamento_pagamento", "int AUTO_INCREMENT", true));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_agrupamento", "int", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("data_pagamento", "date not null", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("nume_modalidade", "tinyint not null", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("valo_pagamento", "decimal(10,2) not null", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint not null", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("codi_cheque", "int not null", false));
            cash_conta_pagar_agrupamento_pagamento.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int not null", false));
            this.Tabelas.Add(cash_conta_pagar_agrupamento_pagamento);



            Titanium.Tabela cash_conta_pagar_dedu_acres = new Titanium.Tabela("cash_conta_pagar_dedu_acres", "", false);
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("codi_conta_pagar_dedu_acres", "int AUTO_INCREMENT", true));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("tipo_dedu_acres", "varchar(2)", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("data_dedu_acres", "date", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("valo_dedu_acres", "decimal(10,2)", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("desc_dedu_acres", "varchar(500)", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("codi_conta_pagar_rateio", "int", false));
            cash_conta_pagar_dedu_acres.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_pagar_dedu_acres);



            Titanium.Tabela cash_conta_pagar_pagamento = new Titanium.Tabela("cash_conta_pagar_pagamento", "", false);
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_pagamento", "int AUTO_INCREMENT", true));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_agrupamento", "int", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("data_pagamento", "date", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("tipo_pagamento", "varchar(2)", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("valo_pagamento", "decimal(10,2)", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_cheque_proprio", "int", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("obse_pagamento", "varchar(500)", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            cash_conta_pagar_pagamento.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_pagar_pagamento);



            Titanium.Tabela cash_conta_pagar_provisao = new Titanium.Tabela("cash_conta_pagar_provisao", "", false);
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("codi_conta_pagar_provisao", "int AUTO_INCREMENT", true));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("qtde_parcela", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("tipo_frequencia_parcela", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("dias_intervalo", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("data_primeiro_vencimento", "date", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("tipo_favorecido", "varchar(2)", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("nome_favorecido", "varchar(100)", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_conta_pagar_provisao.Campos.Add(new Titanium.Campo("stat_debita_ficha_funcionario", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_conta_pagar_provisao);



            Titanium.Tabela cash_conta_pagar_provisao_rateio = new Titanium.Tabela("cash_conta_pagar_provisao_rateio", "", false);
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_conta_pagar_provisao_rateio", "int AUTO_INCREMENT", true));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_conta_pagar_provisao", "int", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_conta_pagar_provisao_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_conta_pagar_provisao_rateio);



            Titanium.Tabela cash_conta_pagar_rateio = new Titanium.Tabela("cash_conta_pagar_rateio", "", false);
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_pagar_rateio", "int AUTO_INCREMENT", true));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_pagar", "int", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_pagar_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_conta_pagar_rateio);



            Titanium.Tabela cash_conta_receber = new Titanium.Tabela("cash_conta_receber", "", false);
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_conta_receber", "int AUTO_INCREMENT", true));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_agrupamento", "int", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_provisao", "int", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_parcela_atual", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_parcela_total", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("tipo_documento", "varchar(2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_documento", "decimal(10,2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("situ_conta", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("tipo_operacao_cartao", "varchar(2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_bandeira_cartao", "smallint", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("tipo_origem", "varchar(2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_venda_ralritor", "int", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_fatura", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_ordem_duplicata", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_fatura", "decimal(10,2)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("prac_pagamento", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_boleto", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("stat_perdida", "tinyint(1) not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("info_adicional_boleto", "varchar(100)", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("nume_nfe", "int not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("valo_duplicata", "decimal(10,2) not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_pedido_venda_semente", "int not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_atend_medico", "int", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("stat_marcada", "tinyint(1) not null", false));
            cash_conta_receber.Campos.Add(new Titanium.Campo("codi_contrato_recorrencia", "int", false));
            this.Tabelas.Add(cash_conta_receber);



            Titanium.Tabela cash_conta_receber_arquivo = new Titanium.Tabela("cash_conta_receber_arquivo", "", false);
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber", "int AUTO_INCREMENT", true));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_agrupamento", "int", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_provisao", "int", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_venda_ralritor", "int", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_atend_medico", "int", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_pedido_venda_semente", "int not null", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint not null", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_nfe", "int not null", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("tipo_origem", "varchar(2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_parcela_atual", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_parcela_total", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("tipo_documento", "varchar(2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_documento", "decimal(10,2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_aberto", "decimal(10,2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("codi_bandeira_cartao", "smallint", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("tipo_operacao_cartao", "varchar(2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("situ_conta", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_fatura", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_ordem_duplicata", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_fatura", "decimal(10,2)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("valo_duplicata", "decimal(10,2) not null", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("prac_pagamento", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("nume_boleto", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("info_adicional_boleto", "varchar(100)", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("stat_perdida", "tinyint(1) not null", false));
            cash_conta_receber_arquivo.Campos.Add(new Titanium.Campo("stat_marcada", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_conta_receber_arquivo);



            Titanium.Tabela cash_conta_receber_dedu_acres = new Titanium.Tabela("cash_conta_receber_dedu_acres", "", false);
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("codi_conta_receber_dedu_acres", "int AUTO_INCREMENT", true));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("data_dedu_acres", "date", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("valo_dedu_acres", "decimal(10,2) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("desc_dedu_acres", "varchar(500) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("tipo_dedu_acres", "varchar(2) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("perc_multa", "decimal(6,2) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("perc_juro_diario", "decimal(6,2) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("perc_deducao", "decimal(6,2) not null", false));
            cash_conta_receber_dedu_acres.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_receber_dedu_acres);



            Titanium.Tabela cash_conta_receber_rateio = new Titanium.Tabela("cash_conta_receber_rateio", "", false);
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_receber_rateio", "int AUTO_INCREMENT", true));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_receber_rateio.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            this.Tabelas.Add(cash_conta_receber_rateio);



            Titanium.Tabela cash_conta_receber_rateio_arquivo = new Titanium.Tabela("cash_conta_receber_rateio_arquivo", "", false);
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber_rateio", "int AUTO_INCREMENT", true));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_contabil_debito", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_conta_contabil_credito", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            cash_conta_receber_rateio_arquivo.Campos.Add(new Titanium.Campo("valo_rateio", "decimal(10,2)", false));
            this.Tabelas.Add(cash_conta_receber_rateio_arquivo);



            Titanium.Tabela cash_conta_receber_recebimento = new Titanium.Tabela("cash_conta_receber_recebimento", "", false);
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int AUTO_INCREMENT", true));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("valo_recebimento", "decimal(10,2)", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_cheque", "int", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int not null", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_conta_receber_destino", "int not null", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            cash_conta_receber_recebimento.Campos.Add(new Titanium.Campo("nume_nsu_meio_eletronico", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_receber_recebimento);



            Titanium.Tabela cash_conta_receber_recebimento_arquivo = new Titanium.Tabela("cash_conta_receber_recebimento_arquivo", "", false);
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int AUTO_INCREMENT", true));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_agrupamento_conta_receber_recebimento", "int", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("valo_recebimento", "decimal(10,2)", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int not null", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_cheque", "int", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber_destino", "int not null", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            cash_conta_receber_recebimento_arquivo.Campos.Add(new Titanium.Campo("usua_responsavel", "varchar(100)", false));
            this.Tabelas.Add(cash_conta_receber_recebimento_arquivo);



            Titanium.Tabela cash_evento_folha_pagamento = new Titanium.Tabela("cash_evento_folha_pagamento", "", false);
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("codi_evento", "smallint AUTO_INCREMENT", true));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("nome_evento", "varchar(100)", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("tipo_provento_desconto", "varchar(2)", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("valo_fixo", "decimal(10,2)", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("hist_padrao", "varchar(100)", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_salario_base", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_interno_sistema", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_ocorrencia_unica_periodo", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_evento_fixo", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_agrupa_hollerith", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("nume_evento", "smallint not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("perc_salario_base", "decimal(6,2) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_desconto_inss", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_pro_labore", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_salario_familia", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_desconto_irrf", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_outros_proventos", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_desconto_sindical", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_outros_eventos", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_ferias", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_decimo_terceiro", "tinyint(1) not null", false));
            cash_evento_folha_pagamento.Campos.Add(new Titanium.Campo("stat_desconto_falta", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_evento_folha_pagamento);



            Titanium.Tabela cash_folha_adiantamento = new Titanium.Tabela("cash_folha_adiantamento", "", false);
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_adiantamento", "int AUTO_INCREMENT", true));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("tipo_adiantamento", "varchar(2)", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_evento", "smallint", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("tipo_provento_desconto", "varchar(2)", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("data_documento", "date", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("data_lancamento", "date", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("valo_lancamento", "decimal(10,2)", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint not null", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_departamento_setor", "smallint not null", false));
            cash_folha_adiantamento.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint not null", false));
            this.Tabelas.Add(cash_folha_adiantamento);



            Titanium.Tabela cash_folha_decimo_terceiro = new Titanium.Tabela("cash_folha_decimo_terceiro", "", false);
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_decimo_terceiro", "int AUTO_INCREMENT", true));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("parc_decimo_terceiro", "varchar(100)", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("data_documento", "date", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("data_lancamento", "date", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_evento", "smallint", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("valo_lancamento", "decimal(10,2)", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("tipo_provento_desconto", "varchar(2)", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_departamento_setor", "smallint not null", false));
            cash_folha_decimo_terceiro.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint not null", false));
            this.Tabelas.Add(cash_folha_decimo_terceiro);



            Titanium.Tabela cash_folha_pagamento = new Titanium.Tabela("cash_folha_pagamento", "", false);
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_folha_pagamento", "int AUTO_INCREMENT", true));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("data_lancamento", "date", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_evento", "smallint", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("valo_lancamento", "decimal(10,2)", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_origem", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_folha_pagamento_periodo", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("tipo_provento_desconto", "varchar(2)", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_conta_pagar_destino", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("data_documento", "date", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_conta_corrente_origem", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_departamento_setor", "smallint not null", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint not null", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_caixa_diario_origem", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_transferencia_origem", "int", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("nume_conta_despesa", "int not null", false));
            cash_folha_pagamento.Campos.Add(new Titanium.Campo("codi_conta_receber", "int not null", false));
            this.Tabelas.Add(cash_folha_pagamento);



            Titanium.Tabela cash_folha_pagamento_periodo = new Titanium.Tabela("cash_folha_pagamento_periodo", "", false);
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("codi_folha_pagamento_periodo", "int AUTO_INCREMENT", true));
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("data_termino_periodo", "date", false));
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("valo_encerramento", "decimal(10,2)", false));
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("codi_conta_pagar_destino", "int", false));
            cash_folha_pagamento_periodo.Campos.Add(new Titanium.Campo("codi_transferencia_saldo_devedor", "int", false));
            this.Tabelas.Add(cash_folha_pagamento_periodo);



            Titanium.Tabela cash_forma_pagamento = new Titanium.Tabela("cash_forma_pagamento", "", false);
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint AUTO_INCREMENT", true));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("desc_forma_pagamento", "varchar(25)", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_cliente_padrao", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("exig_cliente_cadastrado", "tinyint(1)", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("dias_prazo_emissao_cobranca", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("exig_entrada", "tinyint(1)", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("exig_cheques", "tinyint(1)", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("nume_parcelas", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("dias_intervalo_prim_segunda", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("dias_intervalo_seg_terceira", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("dias_intervalo_primeira", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_modalidade_venda", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("nume_preco_base", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_carteira_cobranca", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_cheque_recebido_status", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_forma_pagamento_padrao_venda", "tinyint(1)", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_emissao_nfce_auto", "bool", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_exclusivo_atacado", "tinyint(1) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_exclusivo_varejo", "tinyint(1) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_banco_caixa_baixa_automatica", "smallint not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_baixa_automatica", "tinyint(1) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_inativa", "tinyint(1) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("perc_auto_acrescimo", "decimal(6,2) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("perc_taxa_adm", "decimal(6,2) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("codi_conta_operacional_taxa_adm", "smallint", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_atend_medico", "tinyint(1) not null", false));
            cash_forma_pagamento.Campos.Add(new Titanium.Campo("stat_modalidade_venda_fixa", "tinyint(1) not null", false));
            this.Tabelas.Add(cash_forma_pagamento);



            Titanium.Tabela cash_instituicao_financeira = new Titanium.Tabela("cash_instituicao_financeira", "", false);
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint AUTO_INCREMENT", true));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("nome_instituicao_financeira", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("nome_razao_social", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("nume_cnpj", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("nume_ie", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("nume_telefone", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("ende_logradouro", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("ende_numero", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            cash_instituicao_financeira.Campos.Add(new Titanium.Campo("indi_prioridade", "smallint not null", false));
            this.Tabelas.Add(cash_instituicao_financeira);



            Titanium.Tabela cash_meio_pagamento = new Titanium.Tabela("cash_meio_pagamento", "", false);
            cash_meio_pagamento.Campos.Add(new Titanium.Campo("codi_meio_pagamento", "smallint AUTO_INCREMENT", true));
            cash_meio_pagamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_meio_pagamento.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint not null", false));
            this.Tabelas.Add(cash_meio_pagamento);



            Titanium.Tabela cash_meio_pagamento_item = new Titanium.Tabela("cash_meio_pagamento_item", "", false);
            cash_meio_pagamento_item.Campos.Add(new Titanium.Campo("codi_meio_pagamento_item", "smallint AUTO_INCREMENT", true));
            cash_meio_pagamento_item.Campos.Add(new Titanium.Campo("codi_meio_pagamento", "smallint", false));
            cash_meio_pagamento_item.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            cash_meio_pagamento_item.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            this.Tabelas.Add(cash_meio_pagamento_item);



            Titanium.Tabela cash_vale_haver = new Titanium.Tabela("cash_vale_haver", "", false);
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_vale_haver", "int AUTO_INCREMENT", true));
            cash_vale_haver.Campos.Add(new Titanium.Campo("valo_vale_haver", "decimal(10,2) not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("usua_emissao", "varchar(100)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_venda_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_conta_corrente_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_cheque_recebido_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_caixa_diario_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("data_baixa", "date", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_venda_parcela_baixa", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_conta_corrente_baixa", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento_baixa", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_caixa_diario_baixa", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("usua_baixa", "varchar(100)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("stat_cancelado", "tinyint(1) not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("usua_cancelado", "varchar(100)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("just_cancelamento", "varchar(100)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("desc_equivalencia", "varchar(500)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("hora_emissao", "time", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("obse_vale_haver", "varchar(500)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("tipo_origem_vale_haver", "tinyint not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("tipo_baixa_vale_haver", "tinyint not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("hist_baixa", "varchar(100)", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_conta_receber_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_agrupamento_recebimento_origem", "int not null", false));
            cash_vale_haver.Campos.Add(new Titanium.Campo("codi_agrupamento_recebimento_baixa", "int not null", false));
            this.Tabelas.Add(cash_vale_haver);



            Titanium.Tabela cash_conciliacao_tef_item = new Titanium.Tabela("cash_conciliacao_tef_item", "", false);
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("codi_conciliacao_tef_item", "int AUTO_INCREMENT", true));
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("codi_conciliacao_tef", "int", false));
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int", false));
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("valo_venda", "decimal(10,2) not null", false));
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("valo_recebido", "decimal(10,2) not null", false));
            cash_conciliacao_tef_item.Campos.Add(new Titanium.Campo("valo_taxa", "decimal(10,2) not null", false));
            this.Tabelas.Add(cash_conciliacao_tef_item);



            Titanium.Tabela cash_conta_corrente_saldo = new Titanium.Tabela("cash_conta_corrente_saldo", "", false);
            cash_conta_corrente_saldo.Campos.Add(new Titanium.Campo("codi_conta_corrente_saldo", "int AUTO_INCREMENT", true));
            cash_conta_corrente_saldo.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            cash_conta_corrente_saldo.Campos.Add(new Titanium.Campo("data_fechamento", "date", false));
            cash_conta_corrente_saldo.Campos.Add(new Titanium.Campo("valo_saldo_caixa", "decimal(10,2)", false));
            this.Tabelas.Add(cash_conta_corrente_saldo);



            Titanium.Tabela farms_safra = new Titanium.Tabela("farms_safra", "", false);
            farms_safra.Campos.Add(new Titanium.Campo("codi_safra", "smallint AUTO_INCREMENT", true));
            farms_safra.Campos.Add(new Titanium.Campo("nome_safra", "varchar(100)", false));
            farms_safra.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_safra.Campos.Add(new Titanium.Campo("nome_registro_mapa", "varchar(100)", false));
            farms_safra.Campos.Add(new Titanium.Campo("area_total_plantada", "decimal(10,2)", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_colhido", "int", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_semente_produzida", "int", false));
            this.Tabelas.Add(farms_safra);



            Titanium.Tabela farms_venda_grao_comercial = new Titanium.Tabela("farms_venda_grao_comercial", "", false);
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint AUTO_INCREMENT", true));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("nume_venda_grao_comercial", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("nume_contrato_venda", "varchar(100)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("data_venda_grao_comercial", "date", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_externo", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("peso_kg_venda", "decimal(10,3)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("peso_sc_venda", "decimal(10,3)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("qtde_sc_venda", "decimal(10,3)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_ptax_dolar", "decimal(10,2)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("prec_sc_venda_dolar", "decimal(10,4)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_total_venda_dolar", "decimal(10,2)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("prec_sc_venda_real", "decimal(10,4)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_total_venda_real", "decimal(10,2)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_conta_receber", "int not null", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("obse_contrato_venda", "varchar(500)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("situ_recebimento", "varchar(100)", false));
            this.Tabelas.Add(farms_venda_grao_comercial);



            Titanium.Tabela farms_venda_grao_comercial_recebimento = new Titanium.Tabela("farms_venda_grao_comercial_recebimento", "", false);
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial_recebimento", "smallint AUTO_INCREMENT", true));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("peso_kg_recebido", "decimal(10,3) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("qtde_sc_recebido", "decimal(10,3) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_recebido_real", "decimal(10,2) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_ptax_dolar", "decimal(10,2) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_recebido_dolar", "decimal(10,2) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("obse_recebimento", "varchar(500)", false));
            this.Tabelas.Add(farms_venda_grao_comercial_recebimento);



            Titanium.Tabela ralritor_contrato_recorrencia = new Titanium.Tabela("ralritor_contrato_recorrencia", "", false);
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("codi_contrato_recorrencia", "int AUTO_INCREMENT", true));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("tipo_recorrencia", "varchar(2)", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("data_dia_vencimento", "tinyint not null", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("data_mes_vencimento", "tinyint not null", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("valo_recorrencia", "decimal(10,2) not null", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("mail_cobranca", "varchar(100)", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("nome_destinatario", "varchar(100)", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("nume_whatsapp_cobranca", "varchar(100)", false));
            ralritor_contrato_recorrencia.Campos.Add(new Titanium.Campo("stat_emissao_nfse", "tinyint(1)", false));
            this.Tabelas.Add(ralritor_contrato_recorrencia);



            Titanium.Tabela ralritor_contrato_recorrencia_item = new Titanium.Tabela("ralritor_contrato_recorrencia_item", "", false);
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("codi_contrato_recorrencia_item", "int AUTO_INCREMENT", true));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("codi_contrato_recorrencia", "int", false));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("valo_recorrencia", "decimal(10,2) not null", false));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("data_inicio_recorrencia", "date", false));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("perc_comissao", "decimal(6,2) not null", false));
            ralritor_contrato_recorrencia_item.Campos.Add(new Titanium.Campo("data_final_recorrencia", "date", false));
            this.Tabelas.Add(ralritor_contrato_recorrencia_item);



            Titanium.Tabela ralritor_departamento_produto = new Titanium.Tabela("ralritor_departamento_produto", "", false);
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_departamento_produto", "smallint AUTO_INCREMENT", true));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("nome_departamento_produto", "varchar(100)", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_grupo_produto", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_ncm_padrao", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp1", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp1", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp2", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp2", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp3", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp3", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp4", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp4", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp5", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp5", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda_emp6", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda_emp6", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_redu_conta_contabil", "int not null", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_conta_operacional_venda", "smallint", false));
            ralritor_departamento_produto.Campos.Add(new Titanium.Campo("codi_centro_custo_venda", "smallint", false));
            this.Tabelas.Add(ralritor_departamento_produto);



            Titanium.Tabela ralritor_devolucao_venda = new Titanium.Tabela("ralritor_devolucao_venda", "", false);
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int AUTO_INCREMENT", true));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("data_devolucao", "date", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("hora_devolucao", "time", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("valo_total_devolucao", "decimal(10,2)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("obse_devolucao", "varchar(500)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nome_cliente", "varchar(45)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nome_consumidor_devolucao", "varchar(100)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nume_cpf_cnpj_consumidor", "varchar(100)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nume_cpf_cnpj_consumidor_devolucao", "varchar(100)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("data_venda", "date", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("situ_devolucao", "varchar(100)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_usuario_impressao", "smallint", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("valo_total_troca", "decimal(10,2)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_nfe_devolucao", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nume_nfe_devolucao", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_nfe_troca", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nume_nfe_troca", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("codi_nfce_troca", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("nume_nfce_troca", "int", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("valo_saldo_devolucao_troca", "decimal(10,2)", false));
            ralritor_devolucao_venda.Campos.Add(new Titanium.Campo("valo_liquidado", "decimal(10,2)", false));
            this.Tabelas.Add(ralritor_devolucao_venda);



            Titanium.Tabela ralritor_mapa_bomba = new Titanium.Tabela("ralritor_mapa_bomba", "", false);
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("codi_mapa_bomba", "int AUTO_INCREMENT", true));
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("data_mapa_bomba", "date", false));
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("obse_mapa_bomba", "varchar(500)", false));
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            ralritor_mapa_bomba.Campos.Add(new Titanium.Campo("valo_total_saida", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_mapa_bomba);



            Titanium.Tabela ralritor_mapa_bomba_item = new Titanium.Tabela("ralritor_mapa_bomba_item", "", false);
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("codi_mapa_bomba_item", "int AUTO_INCREMENT", true));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("codi_mapa_bomba", "int", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("qtde_leitura_anterior", "decimal(10,3) not null", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("qtde_leitura_atual", "decimal(10,3) not null", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3) not null", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("qtde_saida_litros", "decimal(10,3) not null", false));
            ralritor_mapa_bomba_item.Campos.Add(new Titanium.Campo("valo_total_saida", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_mapa_bomba_item);



            Titanium.Tabela ralritor_produto = new Titanium.Tabela("ralritor_produto", "", false);
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_produto", "int AUTO_INCREMENT", true));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_barras", "bigint not null default 0", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_departamento_produto", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_unidade_medida_unitaria", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_unidade_medida_embalagem", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_unidade_embalagem", "smallint not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_unitario1", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_unitario2", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_embalagem1", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_embalagem2", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_unidade_fracionavel", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_produto_cozinha", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_produto_bebida", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_custo_atual_unitario", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("tipo_produto", "varchar(2)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("nume_referencia_fabricante", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_compra", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_comissao_venda", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_imposto_federal", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_issqn", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_icms_venda", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_embalagem3", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_unitario3", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_unitario1", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_atual_imovel", "varchar(2)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_embalagem3", "decimal(6,2)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_unitario2", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_unitario3", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_embalagem1", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_preco_embalagem2", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_estoque_inicial", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_grade_cor", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_grade_lote", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_grade_tamanho", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_grade_vencimento", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("tipo_controle_estoque", "varchar(2)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_icms_credito", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_icms_st", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_ipi", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("quad_imovel", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("lote_imovel", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_frete", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_custo_medio_unitario", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_estoque_balcao", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("data_alteracao", "date", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("data_preco", "date", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_custo_fixo", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_unidade_nfe", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_outras", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_seguros", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_estoque_deposito", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_fornecedor_exclusivo", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_estoque_ralritor_plus", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_secao_estoque", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_unidade_medida_nfe", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("qtde_estoque_total", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_produto_balanca", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_venda_por_metro_linear", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("metr_esquerda", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("metr_frente", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("metr_fundo", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_banho_petvet", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_sessao_estetica", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_sessao_laser", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_tosa_petvet", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("metr_direita", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("area_imovel", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prec_unitario_minimo", "decimal(10,4) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("data_estoque_atual", "date", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("indi_importacao_combustivel", "tinyint not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("nome_rua_imovel", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("nume_produto_anp", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("prox_troca_km", "int", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("hora_cadastro", "time", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("hora_preco", "time", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_gera_nfe_sem_impostos", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("valo_icms_mono_un", "decimal(10,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("abre_uf_produtor_importador", "varchar(100)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("perc_mistura_biodiesel", "decimal(6,2) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("desc_produto_anp", "varchar(500)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("dias_para_retorno_petvet", "smallint not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_clinico_petvet", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_procedimento_medico", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_servico", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("codi_reduzido", "int", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("peso_kg_unidade", "decimal(10,3) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_cubicagem", "tinyint(1)", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_vacina_petvet", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("stat_vermifugo_petvet", "tinyint(1) not null", false));
            ralritor_produto.Campos.Add(new Titanium.Campo("valo_icms_mono_retencao_un", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_produto);



            Titanium.Tabela ralritor_venda = new Titanium.Tabela("ralritor_venda", "", false);
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_venda", "int AUTO_INCREMENT", true));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_nfce", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_nfce", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("data_venda", "date", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_prevenda", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("obse_venda", "varchar(500)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("situ_venda", "varchar(100)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_custo_venda", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("perc_taxa_servico", "decimal(6,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_taxa_servico", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("qtde_pessoas", "tinyint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_unitario_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_total_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("qtde_pessoas_couvert", "tinyint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("qtde_unidades_vendidas", "decimal(10,3) not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_senha_atendimento", "smallint not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_animal", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nome_autorizado", "varchar(100)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_ticket_frentista", "int not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_frentista", "smallint not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("form_pagto_contrato", "varchar(100)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("valo_total_contrato", "decimal(10,2) not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("desc_valor_total_contrato", "varchar(500)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_comprador2_contrato", "smallint", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("data_cancelamento", "date", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_contrato", "smallint not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("nume_venda_empresa", "int not null", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_veiculo_cliente", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("tipo_atend_balcao_delivery", "char(1) not null default 'B'", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("pessSemLimiteSN", "varchar(100)", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("timestamp", "datetime", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_venda_devolucao", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_venda_complementar", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_venda_complementar_devolucao", "int", false));
            ralritor_venda.Campos.Add(new Titanium.Campo("codi_venda_complementar_cupom", "int", false));
            this.Tabelas.Add(ralritor_venda);



            Titanium.Tabela ralritor_venda_item = new Titanium.Tabela("ralritor_venda_item", "", false);
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_venda_item", "int AUTO_INCREMENT", true));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("orig_lancamento", "varchar(100)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_leitura_abastecimento", "int", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("data_abastecimento", "DATE", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("nume_bico_abastecimento", "tinyint", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("nume_pedido_compra", "varchar(100)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("qtde_item_pedido_compra", "smallint", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("valo_complementar_credito", "decimal(10,2)", false));
            ralritor_venda_item.Campos.Add(new Titanium.Campo("codi_orcamento_item", "int", false));
            this.Tabelas.Add(ralritor_venda_item);



            Titanium.Tabela ralritor_venda_item_nao_cad = new Titanium.Tabela("ralritor_venda_item_nao_cad", "", false);
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("codi_venda_item_nao_cad", "int AUTO_INCREMENT", true));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("desc_produto_servico", "varchar(500)", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("stat_nota_fiscal", "tinyint(1) not null", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            ralritor_venda_item_nao_cad.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            this.Tabelas.Add(ralritor_venda_item_nao_cad);



            Titanium.Tabela ralritor_venda_parcela = new Titanium.Tabela("ralritor_venda_parcela", "", false);
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int AUTO_INCREMENT", true));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_cartao_prepago", "int", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint not null", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("valo_comissao", "decimal(10,2) not null", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("nume_autorizacao_meio_eletronico", "varchar(100)", false));
            ralritor_venda_parcela.Campos.Add(new Titanium.Campo("nume_nsu_meio_eletronico", "varchar(100)", false));
            this.Tabelas.Add(ralritor_venda_parcela);
        }

    }
}
