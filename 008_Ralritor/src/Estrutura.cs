using Titanium;

namespace Ralritor
{

    /// <summary>
    /// The tables of the RalritorModelo model, as Titanium.Tabela definitions that EstruturaBase.VerificaEstrutura
    /// creates and brings up to date: the first column of each is its AUTO_INCREMENT key. Written by
    /// tools/gera-metadados.sh from the entity classes and the column types of the other parts' Estrutura.
    /// </summary>
    public class Estrutura
    {
        public System.Collections.Generic.List<Titanium.Tabela> Tabelas = new System.Collections.Generic.List<Titanium.Tabela>();

        public Estrutura()
        {



            Titanium.Tabela fiscal_cnae = new Titanium.Tabela("fiscal_cnae", "", false);
            fiscal_cnae.Campos.Add(new Titanium.Campo("codi_cnae", "smallint AUTO_INCREMENT", true));
            fiscal_cnae.Campos.Add(new Titanium.Campo("nume_cnae", "varchar(100)", false));
            fiscal_cnae.Campos.Add(new Titanium.Campo("desc_cnae", "varchar(500)", false));
            this.Tabelas.Add(fiscal_cnae);



            Titanium.Tabela fiscal_emissor_nf = new Titanium.Tabela("fiscal_emissor_nf", "", false);
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("codi_emissor_nf", "smallint AUTO_INCREMENT", true));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_serie_nfe", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_serie_nfce", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_serie_mdfe", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_serie_cte", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_id_token_nfce", "tinyint", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("text_token_nfce", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nome_certificado_digital", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_rntrc", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_proxima_nfe", "int", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_proxima_nfce", "int", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_proximo_mdfe", "int not null", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nume_proximo_cte", "int not null", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("info_adicionais_contribuinte", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("info_adicionais_fisco", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("info_adicionais_nfce", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nome_porta_impressora_nfce", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("nome_modelo_impressora", "varchar(100)", false));
            fiscal_emissor_nf.Campos.Add(new Titanium.Campo("data_validade_certificado_digital", "date", false));
            this.Tabelas.Add(fiscal_emissor_nf);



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



            Titanium.Tabela fiscal_nfe = new Titanium.Tabela("fiscal_nfe", "", false);
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_nfe", "int AUTO_INCREMENT", true));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("situ_nfe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_danfe_impresso", "tinyint(1)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_nfe_entrada_saida", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_nfe_origem", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cUF", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cNF", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_natOp", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_indPag", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_xPag", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_mod", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_serie", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_nNF", "int", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dEmi", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dSaiEnt", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_hSaiEnt", "time", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("data_sped", "date", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_tpNF", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_codi_cMunFG", "int", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_tpImp", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_tpEmis", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cDV", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_tpAmb", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_finNFe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_refNFe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_procEmi", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_verProc", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cont_dhCont", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cont_xJust", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_empresa_emitente", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_relacionamento_emitente", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_cnpj", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_cpf", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_xNome", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_xFant", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_xLgr", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_nro", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_xCpl", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_xBairro", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_codi_municipio", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_cep", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_ie", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_emit_crt", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_destinatario", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_empresa_destinatario", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_relacionamento_destinatario", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_cnpj", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_cpf", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_xNome", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_xLgr", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_nro", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_xCpl", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_xBairro", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_codi_municipio", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_cep", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dest_ie", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vBC", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vICMS", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vBCST", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vST", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vProd", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vFrete", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vSeg", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vDesc", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vII", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vIPI", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vPIS", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vCOFINS", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vPISST", "decimal(10,2) not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vCOFINSST", "decimal(10,2) not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vOutro", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("total_ICMSTot_vNF", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_modFrete", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_qVol", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_ufPlaca", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_codi_municipio", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_esp", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_marca", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_cnpj", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_cpf", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_ie", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_xNome", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_placa", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_codigo_antt", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_xEnder", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_vServ", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_vBCRet", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_pICMSRet", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_vICMSRet", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_CFOP", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_cMunFG", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_pesoL", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_pesoB", "decimal(10,2)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("infAdic_infCpl", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("infAdic_infAdFisco", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_chNFe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_dhRecbto", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_nProt", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_digVal", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_xJust", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_dhEnvio", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_dhRetorno", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("nome_txt_importacao", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_embarque_grao_comercial", "int not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_emissao_sefaz", "tinyint(1) not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_retirada_balcao", "tinyint(1) not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_ind_emit", "text not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_destino_mercadoria", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_operacao_presencial", "text not null", false));
            this.Tabelas.Add(fiscal_nfe);



            Titanium.Tabela fiscal_nfe_item = new Titanium.Tabela("fiscal_nfe_item", "", false);
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_nfe_item", "int AUTO_INCREMENT", true));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_item", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_codigo_barras_produto", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("unid_medida", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_origem_mercadoria", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_item", "decimal(10,3)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cst_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_csosn_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_modalidade_bc_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_icms", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_reducao_bc_icms", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_icms_credito_sn", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_credito_sn", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_modalidade_bc_icms_st", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms_st", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_valor_agregado_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_reducao_bc_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_st", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms_st_retido", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_icms_st_retido", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms_st_proprio", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_st_substituto", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms_uf_destino", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_fcp_uf_destino", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_icms_uf_destino", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_icms_interestadual", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cst_ipi", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_ipi", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_ipi", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_ipi", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cst_pis", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_pis", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_pis", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cst_cofins", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_cofins", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_cofins", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_seguro", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_outro", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_entrada_unitaria", "decimal(10,3)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("prec_unitario_venda", "decimal(10,4) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_codigo_anp", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("desc_produto_anp", "varchar(500)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("abre_uf_consumo", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("stat_estim_simp_mt", "tinyint(1) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_pedido_compra", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_item_pedido_compra", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_mono_un", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_mono_retencao_un", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_mistura_biodiesel", "decimal(6,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("indi_importacao_combustivel", "tinyint not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("abre_uf_produtor_importador", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("data_validade_item", "date", false));
            this.Tabelas.Add(fiscal_nfe_item);



            Titanium.Tabela fiscal_ajuste_icms = new Titanium.Tabela("fiscal_ajuste_icms", "", false);
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("codi_ajuste_icms", "int AUTO_INCREMENT", true));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("tipo_ajuste_icms", "varchar(2)", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("nume_ajuste_icms", "varchar(100)", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("peri_apuracao", "varchar(100)", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("data_utilizacao", "date", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("valo_ajuste_total", "decimal(10,2) not null", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("valo_utilizado_antes", "decimal(10,2) not null", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("valo_utilizado_periodo", "decimal(10,2) not null", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("valo_saldo_disponivel", "decimal(10,2) not null", false));
            fiscal_ajuste_icms.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            this.Tabelas.Add(fiscal_ajuste_icms);



            Titanium.Tabela fiscal_aliquota_icms_interestadual = new Titanium.Tabela("fiscal_aliquota_icms_interestadual", "", false);
            fiscal_aliquota_icms_interestadual.Campos.Add(new Titanium.Campo("codi_aliquota_icms_interestadual", "smallint AUTO_INCREMENT", true));
            fiscal_aliquota_icms_interestadual.Campos.Add(new Titanium.Campo("nome_uf_origem", "varchar(100)", false));
            fiscal_aliquota_icms_interestadual.Campos.Add(new Titanium.Campo("nome_uf_destino", "varchar(100)", false));
            fiscal_aliquota_icms_interestadual.Campos.Add(new Titanium.Campo("perc_aliquota", "smallint", false));
            this.Tabelas.Add(fiscal_aliquota_icms_interestadual);



            Titanium.Tabela fiscal_beneficio_icms = new Titanium.Tabela("fiscal_beneficio_icms", "", false);
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("codi_beneficio_icms", "smallint AUTO_INCREMENT", true));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("tipo_operacao", "varchar(2)", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("nume_beneficio_icms", "varchar(100)", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("desc_beneficio_icms", "varchar(500)", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("inic_vigencia", "datetime", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("fina_vigencia", "datetime", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            fiscal_beneficio_icms.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            this.Tabelas.Add(fiscal_beneficio_icms);



            Titanium.Tabela fiscal_cest = new Titanium.Tabela("fiscal_cest", "", false);
            fiscal_cest.Campos.Add(new Titanium.Campo("codi_cest", "smallint AUTO_INCREMENT", true));
            fiscal_cest.Campos.Add(new Titanium.Campo("item_cest", "varchar(100)", false));
            fiscal_cest.Campos.Add(new Titanium.Campo("nume_cest", "varchar(100)", false));
            fiscal_cest.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            fiscal_cest.Campos.Add(new Titanium.Campo("desc_cest", "varchar(500)", false));
            this.Tabelas.Add(fiscal_cest);



            Titanium.Tabela fiscal_cfop = new Titanium.Tabela("fiscal_cfop", "", false);
            fiscal_cfop.Campos.Add(new Titanium.Campo("codi_cfop", "smallint AUTO_INCREMENT", true));
            fiscal_cfop.Campos.Add(new Titanium.Campo("tipo_entrada_saida", "varchar(2)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("cfop_estadual", "varchar(100)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("cfop_interestadual", "varchar(100)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("cfop_internacional", "varchar(100)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("desc_cfop", "varchar(500)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("info_cfop", "varchar(100)", false));
            fiscal_cfop.Campos.Add(new Titanium.Campo("natu_operacao", "varchar(100)", false));
            this.Tabelas.Add(fiscal_cfop);



            Titanium.Tabela fiscal_contabilista = new Titanium.Tabela("fiscal_contabilista", "", false);
            fiscal_contabilista.Campos.Add(new Titanium.Campo("codi_contabilista", "smallint AUTO_INCREMENT", true));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nome_contabilista", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_cnpj", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_cpf", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_registro", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_telefone", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_celular", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("nume_fax", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("ende_logradouro", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("ende_numero", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("mail_contabilista", "varchar(100)", false));
            fiscal_contabilista.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            this.Tabelas.Add(fiscal_contabilista);



            Titanium.Tabela fiscal_cred_depreciacao_amortizacao = new Titanium.Tabela("fiscal_cred_depreciacao_amortizacao", "", false);
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("codi_cred_depreciacao_amortizacao", "int AUTO_INCREMENT", true));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("data_operacao", "date", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("natu_bc_credito", "varchar(100)", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("orig_credito", "varchar(100)", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("iden_bem_imobilizado", "varchar(100)", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("tipo_utilizacao_bem", "varchar(2)", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("desc_bem_imobilizado", "varchar(500)", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("valo_operacao", "decimal(10,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("parc_excluir_bc", "decimal(10,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("codi_st_pis_cofins", "smallint", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("valo_bc_pis_cofins", "decimal(10,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("perc_aliq_pis", "decimal(6,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("perc_aliq_cofins", "decimal(6,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2) not null", false));
            fiscal_cred_depreciacao_amortizacao.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            this.Tabelas.Add(fiscal_cred_depreciacao_amortizacao);



            Titanium.Tabela fiscal_credito_pis_cofins = new Titanium.Tabela("fiscal_credito_pis_cofins", "", false);
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("codi_credito_pis_cofins", "int AUTO_INCREMENT", true));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("tipo_credito", "varchar(2) not null", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("peri_apuracao_credito", "varchar(100)", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("data_utilizacao_credito", "date", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("valo_credito_total", "decimal(10,2) not null", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("valo_utilizado_antes", "decimal(10,2) not null", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("valo_utilizado_periodo", "decimal(10,2) not null", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("valo_saldo_disponivel", "decimal(10,2) not null", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("tipo_tributo", "varchar(2)", false));
            fiscal_credito_pis_cofins.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            this.Tabelas.Add(fiscal_credito_pis_cofins);



            Titanium.Tabela fiscal_cte = new Titanium.Tabela("fiscal_cte", "", false);
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_cte", "int AUTO_INCREMENT", true));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("situ_cte", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_cUF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_tpAmb", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_mod", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_tpCTe", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_serie", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_nCT", "int", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_cCT", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_cDV", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dEmi", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_hEmi", "time", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_tpEmis", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_procEmi", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_verProc", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_indGlobalizado", "tinyint(1)", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_tpServ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_retira", "tinyint(1)", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_xDetRetira", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_tpTomador", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_indIEToma", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_municipio_env", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_municipio_ini", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_municipio_fim", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_cst_icms", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_empresa_emitente", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_CNPJ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_CPF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_IE", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_xNome", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_xFant", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_xLgr", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_nro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_xCpl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_xBairro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_codi_municipio", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_CEP", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_email", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_rntrc", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_relacionamento_remetente", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_CNPJ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_CPF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_IE", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_xNome", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_xFant", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_xLgr", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_nro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_xCpl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_xBairro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_codi_municipio", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_CEP", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_rem_email", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_relacionamento_destinatario", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_CNPJ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_CPF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_IE", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_xNome", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_xLgr", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_nro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_xCpl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_xBairro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_codi_municipio", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_CEP", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_dest_email", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infModal_tpModal", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infModal_versaoModal", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("nome_motorista", "Varchar(25)", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ncpf_motorista", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("veic_tracao_placa", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("veic_tracao_placa_uf", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("base_calc_icms", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("aliq_icms", "decimal(6,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("perc_red_bc_icms", "decimal(6,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("vPercTrib", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("vTotTrib", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_prodPred", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_outCat", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_vCarga", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_qBruto", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_qLiquido", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_cUnid", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_qUnid", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_descVolume", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("tot_qVolume", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infAdic_xEmi", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infAdic_xObsl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infAdic_infCpl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("infAdic_infAdFisco", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("protCTe_infProt_chCTe", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("protCTe_infProt_dhRecbto", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("protCTe_infProt_nProt", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("protCTe_infProt_digVal", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_chave", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_emit_nome", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_emit_CNPJ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_emit_CPF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_emit_IE", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cte_original_emit_UF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_tpDoc", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_descOutros", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_nDoc", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_dEmi", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_dPrev", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("outr_doc_cte_vDocFisc", "decimal(10,2) not null", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cancCTe_dhCanc", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cancCTe_xJust", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("cancCTe_nProt", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("encCTe_dhEnc", "datetime", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("encCTe_nProt", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("codi_relacionamento_tomador", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_CNPJ", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_CPF", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_IE", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_xNome", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_xLgr", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_nro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_xCpl", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_xBairro", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_codi_municipio", "smallint", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_CEP", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_toma_email", "text", false));
            fiscal_cte.Campos.Add(new Titanium.Campo("ide_emit_crt", "text", false));
            this.Tabelas.Add(fiscal_cte);



            Titanium.Tabela fiscal_cte_carta_correcao = new Titanium.Tabela("fiscal_cte_carta_correcao", "", false);
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("codi_cte_carta_correcao", "int AUTO_INCREMENT", true));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("codi_cte", "int", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("titu_motivo_carta_correcao", "varchar(100)", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("nume_carta_correcao", "smallint", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("proc_eventoStatus", "varchar(100)", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("proc_eventoDhEvento", "datetime", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("proc_retDhRegEvento", "datetime", false));
            fiscal_cte_carta_correcao.Campos.Add(new Titanium.Campo("proc_retNProt", "varchar(100)", false));
            this.Tabelas.Add(fiscal_cte_carta_correcao);



            Titanium.Tabela fiscal_cte_carta_correcao_item = new Titanium.Tabela("fiscal_cte_carta_correcao_item", "", false);
            fiscal_cte_carta_correcao_item.Campos.Add(new Titanium.Campo("codi_cte_carta_correcao_item", "int AUTO_INCREMENT", true));
            fiscal_cte_carta_correcao_item.Campos.Add(new Titanium.Campo("codi_cte_carta_correcao", "int", false));
            fiscal_cte_carta_correcao_item.Campos.Add(new Titanium.Campo("grup_alterado", "varchar(100)", false));
            fiscal_cte_carta_correcao_item.Campos.Add(new Titanium.Campo("camp_alterado", "varchar(100)", false));
            fiscal_cte_carta_correcao_item.Campos.Add(new Titanium.Campo("valo_alterado", "varchar(100)", false));
            this.Tabelas.Add(fiscal_cte_carta_correcao_item);



            Titanium.Tabela fiscal_cte_nfe = new Titanium.Tabela("fiscal_cte_nfe", "", false);
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("codi_cte_nfe", "int AUTO_INCREMENT", true));
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("codi_cte", "int", false));
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("nume_nfe", "int not null", false));
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("seri_nfe", "varchar(100)", false));
            fiscal_cte_nfe.Campos.Add(new Titanium.Campo("chav_nfe", "varchar(100)", false));
            this.Tabelas.Add(fiscal_cte_nfe);



            Titanium.Tabela fiscal_inventario = new Titanium.Tabela("fiscal_inventario", "", false);
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_fiscal_inventario", "int AUTO_INCREMENT", true));
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_barras", "bigint not null default 0", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("tipo_produto", "varchar(2)", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_unidade_medida_unitaria", "smallint", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("data_inventario", "date", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("qtde_anterior", "decimal(10,3) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("qtde_saida", "decimal(10,3) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("qtde_final", "decimal(10,3) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("qtde_inventario", "decimal(10,3)", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("valo_unit_ultima_compra", "decimal(10,2) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("valo_estoque_estadual", "decimal(10,2) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("valo_estoque_interest", "decimal(10,2) not null", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            fiscal_inventario.Campos.Add(new Titanium.Campo("stat_estim_simp_mt", "tinyint(1) not null", false));
            this.Tabelas.Add(fiscal_inventario);



            Titanium.Tabela fiscal_lmc = new Titanium.Tabela("fiscal_lmc", "", false);
            fiscal_lmc.Campos.Add(new Titanium.Campo("codi_lmc", "int AUTO_INCREMENT", true));
            fiscal_lmc.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("data_lmc", "date", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("esto_inicial", "decimal(10,2) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("qtde_venda", "decimal(10,3) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("esto_final", "decimal(10,2) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("qtde_perda", "decimal(10,3) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("qtde_sobra", "decimal(10,3) not null", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("stat_inclusao_manual", "tinyint(1)", false));
            fiscal_lmc.Campos.Add(new Titanium.Campo("obse_lmc", "varchar(500)", false));
            this.Tabelas.Add(fiscal_lmc);



            Titanium.Tabela fiscal_lmc_entrada_tanque = new Titanium.Tabela("fiscal_lmc_entrada_tanque", "", false);
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("codi_lmc_entrada_tanque", "int AUTO_INCREMENT", true));
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("codi_lmc", "int", false));
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("nume_tanque", "smallint", false));
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4) not null", false));
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("nume_nf_entrada", "int not null", false));
            fiscal_lmc_entrada_tanque.Campos.Add(new Titanium.Campo("data_nf_entrada", "date", false));
            this.Tabelas.Add(fiscal_lmc_entrada_tanque);



            Titanium.Tabela fiscal_lmc_estoque_tanque = new Titanium.Tabela("fiscal_lmc_estoque_tanque", "", false);
            fiscal_lmc_estoque_tanque.Campos.Add(new Titanium.Campo("codi_lmc_estoque_tanque", "int AUTO_INCREMENT", true));
            fiscal_lmc_estoque_tanque.Campos.Add(new Titanium.Campo("codi_lmc", "int", false));
            fiscal_lmc_estoque_tanque.Campos.Add(new Titanium.Campo("nume_tanque", "smallint", false));
            fiscal_lmc_estoque_tanque.Campos.Add(new Titanium.Campo("esto_abertura", "decimal(10,2) not null", false));
            fiscal_lmc_estoque_tanque.Campos.Add(new Titanium.Campo("esto_fechamento", "decimal(10,2) not null", false));
            this.Tabelas.Add(fiscal_lmc_estoque_tanque);



            Titanium.Tabela fiscal_lmc_movimento_bico = new Titanium.Tabela("fiscal_lmc_movimento_bico", "", false);
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("codi_lmc_movimento_bico", "int AUTO_INCREMENT", true));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("codi_lmc", "int", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("qtde_abertura", "decimal(10,3) not null", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("qtde_venda", "decimal(10,3) not null", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("qtde_afericao", "decimal(10,3) not null", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("qtde_fechamento", "decimal(10,3) not null", false));
            fiscal_lmc_movimento_bico.Campos.Add(new Titanium.Campo("tanq_usado", "varchar(100)", false));
            this.Tabelas.Add(fiscal_lmc_movimento_bico);



            Titanium.Tabela fiscal_lmp = new Titanium.Tabela("fiscal_lmp", "", false);
            fiscal_lmp.Campos.Add(new Titanium.Campo("codi_lmp", "int AUTO_INCREMENT", true));
            fiscal_lmp.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("data_lmp", "date", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("esto_inicial", "decimal(10,2) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_compra", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_outra_entrada", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_venda", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_outra_saida", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("esto_final", "decimal(10,2) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_perda", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("qtde_sobra", "decimal(10,3) not null", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("stat_inclusao_manual", "tinyint(1)", false));
            fiscal_lmp.Campos.Add(new Titanium.Campo("obse_lmp", "varchar(500)", false));
            this.Tabelas.Add(fiscal_lmp);



            Titanium.Tabela fiscal_lmp_compra = new Titanium.Tabela("fiscal_lmp_compra", "", false);
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("codi_lmp_compra", "int AUTO_INCREMENT", true));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("codi_lmp", "int", false));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4) not null", false));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("nume_nf_compra", "int not null", false));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("seri_nf_compra", "varchar(100)", false));
            fiscal_lmp_compra.Campos.Add(new Titanium.Campo("data_nf_compra", "date", false));
            this.Tabelas.Add(fiscal_lmp_compra);



            Titanium.Tabela fiscal_lmp_venda = new Titanium.Tabela("fiscal_lmp_venda", "", false);
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("codi_lmp_venda", "int AUTO_INCREMENT", true));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("codi_lmp", "int", false));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("qtde_venda", "decimal(10,3) not null", false));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("nume_nf_venda", "int not null", false));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("seri_nf_venda", "varchar(100)", false));
            fiscal_lmp_venda.Campos.Add(new Titanium.Campo("data_nf_venda", "date", false));
            this.Tabelas.Add(fiscal_lmp_venda);



            Titanium.Tabela fiscal_manifestacao_destinatario = new Titanium.Tabela("fiscal_manifestacao_destinatario", "", false);
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("codi_manifestacao_destinatario", "int AUTO_INCREMENT", true));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("chav_nfe", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("seri_nfe", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("cnpj_cpf_emitente", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("nome_razao_social_emitente", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("data_inclusao", "date", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("situ_manifestacao", "tinyint", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("data_manifestacao", "date", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("valo_nfe", "decimal(10,2) not null", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("just_recusa", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("nome_ponto_de_acesso", "varchar(100)", false));
            fiscal_manifestacao_destinatario.Campos.Add(new Titanium.Campo("nome_usuario", "varchar(100)", false));
            this.Tabelas.Add(fiscal_manifestacao_destinatario);



            Titanium.Tabela fiscal_mdfe = new Titanium.Tabela("fiscal_mdfe", "", false);
            fiscal_mdfe.Campos.Add(new Titanium.Campo("codi_mdfe", "int AUTO_INCREMENT", true));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("situ_mdfe", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_cUF", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_tpAmb", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_tpEmit", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_mod", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_serie", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_nMDF", "int", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_cMDF", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_cDV", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_dEmi", "datetime", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_hEmi", "time", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_tpEmis", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_procEmi", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_verProc", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_UFIni", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_UFFim", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tipo_responsavel_seguro", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nome_seguradora", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_seguradora", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_apolice", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_averbacao", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("codi_empresa_emitente", "smallint", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_CNPJ", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_CPF", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_IE", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_xNome", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_xFant", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_xLgr", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_nro", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_xCpl", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_xBairro", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_codi_municipio", "smallint", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_CEP", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ide_emit_email", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("infModal_tpModal", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("infModal_versaoModal", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ncpf_contratante", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_contratante", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_rntrc", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_renavam", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_placa", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_placa_uf", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_tara", "int not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_capacidade_kg", "int not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_capacidade_m3", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_tpRod", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("veic_tracao_tpCar", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tipo_carga", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("prod_predominante", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tot_qNFe", "smallint not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tot_vCarga", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tot_cUnid", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tot_qCarga", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("infAdic_infCpl", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("infAdic_infAdFisco", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("protMDFe_infProt_chMDFe", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("protMDFe_infProt_dhRecbto", "datetime", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("protMDFe_infProt_nProt", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("protMDFe_infProt_digVal", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cancMDFe_dhCanc", "datetime", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cancMDFe_xJust", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cancMDFe_nProt", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("encMDFe_dhEnc", "datetime", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("encMDFe_nProt", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ncpf_responsavel_ciot", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_responsavel_ciot", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_ciot", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_contrato", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_global_contrato", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("gtin_ean_produto", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_fornecedor_valeped", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ncpf_pagamento_valeped", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_pagamento_valeped", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_compra_valeped", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valor_valeped", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tipo_valeped", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cate_combinacao_veicular", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_ncm_produto", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nome_contratante", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nome_pagador", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("ncpf_pagador", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_pagador", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("stat_alto_desempenho", "tinyint(1)", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_vale_pedagio", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_impostos_taxas", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_despesas_bancarias", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_outras_despesas", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("desc_outras_despesas", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("tipo_pagamento", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("valo_adiantamento", "decimal(10,2) not null", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("stat_antecipa_adiantamento", "tinyint(1)", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_compe_banco", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("nume_agencia", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("cnpj_pef", "text", false));
            fiscal_mdfe.Campos.Add(new Titanium.Campo("chav_pix_destino", "text", false));
            this.Tabelas.Add(fiscal_mdfe);



            Titanium.Tabela fiscal_mdfe_condutor = new Titanium.Tabela("fiscal_mdfe_condutor", "", false);
            fiscal_mdfe_condutor.Campos.Add(new Titanium.Campo("codi_mdfe_condutor", "int AUTO_INCREMENT", true));
            fiscal_mdfe_condutor.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_condutor.Campos.Add(new Titanium.Campo("nome_condutor", "varchar(100)", false));
            fiscal_mdfe_condutor.Campos.Add(new Titanium.Campo("ncpf_condutor", "varchar(100)", false));
            this.Tabelas.Add(fiscal_mdfe_condutor);



            Titanium.Tabela fiscal_mdfe_cte = new Titanium.Tabela("fiscal_mdfe_cte", "", false);
            fiscal_mdfe_cte.Campos.Add(new Titanium.Campo("codi_mdfe_cte", "int AUTO_INCREMENT", true));
            fiscal_mdfe_cte.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_cte.Campos.Add(new Titanium.Campo("codi_cte", "int", false));
            fiscal_mdfe_cte.Campos.Add(new Titanium.Campo("chav_cte", "varchar(100)", false));
            fiscal_mdfe_cte.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            this.Tabelas.Add(fiscal_mdfe_cte);



            Titanium.Tabela fiscal_mdfe_municipio_carga = new Titanium.Tabela("fiscal_mdfe_municipio_carga", "", false);
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("codi_mdfe_municipio_carga", "int AUTO_INCREMENT", true));
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("ncep_municipio", "varchar(100)", false));
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("pont_geografico_latitude", "varchar(100)", false));
            fiscal_mdfe_municipio_carga.Campos.Add(new Titanium.Campo("pont_geografico_longitude", "varchar(100)", false));
            this.Tabelas.Add(fiscal_mdfe_municipio_carga);



            Titanium.Tabela fiscal_mdfe_municipio_descarga = new Titanium.Tabela("fiscal_mdfe_municipio_descarga", "", false);
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("codi_mdfe_municipio_descarga", "int AUTO_INCREMENT", true));
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("ncep_municipio", "varchar(100)", false));
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("pont_geografico_latitude", "varchar(100)", false));
            fiscal_mdfe_municipio_descarga.Campos.Add(new Titanium.Campo("pont_geografico_longitude", "varchar(100)", false));
            this.Tabelas.Add(fiscal_mdfe_municipio_descarga);



            Titanium.Tabela fiscal_mdfe_nfe = new Titanium.Tabela("fiscal_mdfe_nfe", "", false);
            fiscal_mdfe_nfe.Campos.Add(new Titanium.Campo("codi_mdfe_nfe", "int AUTO_INCREMENT", true));
            fiscal_mdfe_nfe.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_nfe.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_mdfe_nfe.Campos.Add(new Titanium.Campo("chav_nfe", "varchar(100)", false));
            fiscal_mdfe_nfe.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            this.Tabelas.Add(fiscal_mdfe_nfe);



            Titanium.Tabela fiscal_mdfe_uf_percurso = new Titanium.Tabela("fiscal_mdfe_uf_percurso", "", false);
            fiscal_mdfe_uf_percurso.Campos.Add(new Titanium.Campo("codi_mdfe_uf_percurso", "int AUTO_INCREMENT", true));
            fiscal_mdfe_uf_percurso.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_uf_percurso.Campos.Add(new Titanium.Campo("abre_uf_percurso", "varchar(100)", false));
            this.Tabelas.Add(fiscal_mdfe_uf_percurso);



            Titanium.Tabela fiscal_mdfe_veiculo_reboque = new Titanium.Tabela("fiscal_mdfe_veiculo_reboque", "", false);
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("codi_mdfe_veiculo_reboque", "int AUTO_INCREMENT", true));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("plac_reboque", "varchar(100)", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("plac_uf_reboque", "varchar(100)", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("tipo_carroceria_reboque", "varchar(2)", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("nume_rntrc_reboque", "varchar(100)", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("nume_renavam_reboque", "varchar(100)", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("tara_reboque", "int not null", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("capa_carga_kg_reboque", "int not null", false));
            fiscal_mdfe_veiculo_reboque.Campos.Add(new Titanium.Campo("capa_carga_m3_reboque", "decimal(10,2) not null", false));
            this.Tabelas.Add(fiscal_mdfe_veiculo_reboque);



            Titanium.Tabela fiscal_natureza_receita_pis_cofins = new Titanium.Tabela("fiscal_natureza_receita_pis_cofins", "", false);
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint AUTO_INCREMENT", true));
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_saida", "smallint", false));
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("nume_natureza_receita_pis_cofins", "varchar(100)", false));
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("desc_natureza_receita_pis_cofins", "varchar(500)", false));
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("data_inicio_vigencia", "date", false));
            fiscal_natureza_receita_pis_cofins.Campos.Add(new Titanium.Campo("data_fim_vigencia", "date", false));
            this.Tabelas.Add(fiscal_natureza_receita_pis_cofins);



            Titanium.Tabela fiscal_ncm = new Titanium.Tabela("fiscal_ncm", "", false);
            fiscal_ncm.Campos.Add(new Titanium.Campo("codi_ncm", "smallint AUTO_INCREMENT", true));
            fiscal_ncm.Campos.Add(new Titanium.Campo("nume_codigo_ncm", "varchar(100)", false));
            fiscal_ncm.Campos.Add(new Titanium.Campo("desc_ncm", "varchar(500)", false));
            fiscal_ncm.Campos.Add(new Titanium.Campo("perc_imposto_nacional", "varchar(100)", false));
            fiscal_ncm.Campos.Add(new Titanium.Campo("perc_imposto_importacao", "varchar(100)", false));
            fiscal_ncm.Campos.Add(new Titanium.Campo("perc_imposto_estadual", "varchar(100)", false));
            fiscal_ncm.Campos.Add(new Titanium.Campo("stat_inclusao_manual", "tinyint(1)", false));
            this.Tabelas.Add(fiscal_ncm);



            Titanium.Tabela fiscal_nf_comunicacao = new Titanium.Tabela("fiscal_nf_comunicacao", "", false);
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("codi_nf_comunicacao", "int AUTO_INCREMENT", true));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("indi_oper", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("indi_emit", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("codi_modelo_documento", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("codi_situacao_documento", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("seri_nf", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("seri_subserie_nf", "varchar(100)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_total_documento", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_serv", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_terceiros", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_outras_despesas", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_serv_nao_trib", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_bc_icms", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_bc_pis_cofins", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("tipo_conta", "varchar(2)", false));
            fiscal_nf_comunicacao.Campos.Add(new Titanium.Campo("tipo_assinatura", "varchar(2)", false));
            this.Tabelas.Add(fiscal_nf_comunicacao);



            Titanium.Tabela fiscal_nf_energia = new Titanium.Tabela("fiscal_nf_energia", "", false);
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_nf_energia", "int AUTO_INCREMENT", true));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("indi_oper", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("indi_emit", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_modelo_documento", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_situacao_documento", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("seri_nf", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("seri_subserie_nf", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_classe_cons", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_total_documento", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_consumo", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("qtde_consumo", "varchar(100)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_serv_nao_trib", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_terceiros", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_desp_acessorias", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_bc_icms", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_bc_icms_st", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_icms_st", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_bc_pis", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_bc_cofins", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("tipo_ligacao", "varchar(2)", false));
            fiscal_nf_energia.Campos.Add(new Titanium.Campo("codi_grupo_tensao", "varchar(100)", false));
            this.Tabelas.Add(fiscal_nf_energia);



            Titanium.Tabela fiscal_nfe_arquivo = new Titanium.Tabela("fiscal_nfe_arquivo", "", false);
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_nfe", "int AUTO_INCREMENT", true));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("situ_nfe", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("stat_danfe_impresso", "tinyint(1)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_nfe_entrada_saida", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_nfe_origem", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_cUF", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_cNF", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_natOp", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_indPag", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_xPag", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_mod", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_serie", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_nNF", "int", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dEmi", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dSaiEnt", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_hSaiEnt", "time", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("data_sped", "date", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_tpNF", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_codi_cMunFG", "int", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_tpImp", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_tpEmis", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_cDV", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_tpAmb", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_finNFe", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_refNFe", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_procEmi", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_verProc", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_cont_dhCont", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_cont_xJust", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_empresa_emitente", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_relacionamento_emitente", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_cnpj", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_cpf", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_xNome", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_xFant", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_xLgr", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_nro", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_xCpl", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_xBairro", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_codi_municipio", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_cep", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_ie", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_emit_crt", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_destinatario", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_empresa_destinatario", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_relacionamento_destinatario", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_cnpj", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_cpf", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_xNome", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_xLgr", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_nro", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_xCpl", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_xBairro", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_codi_municipio", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_cep", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("ide_dest_ie", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vBC", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vICMS", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vBCST", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vST", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vProd", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vFrete", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vSeg", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vDesc", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vII", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vIPI", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vPIS", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vCOFINS", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vPISST", "decimal(10,2) not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vCOFINSST", "decimal(10,2) not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vOutro", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("total_ICMSTot_vNF", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_modFrete", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_qVol", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_ufPlaca", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_codi_municipio", "smallint", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_esp", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_marca", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_cnpj", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_cpf", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_ie", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_xNome", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_placa", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_codigo_antt", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_xEnder", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_vServ", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_vBCRet", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_pICMSRet", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_vICMSRet", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_CFOP", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_cMunFG", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_pesoL", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("transp_pesoB", "decimal(10,2)", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("infAdic_infCpl", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("infAdic_infAdFisco", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("protNFe_infProt_chNFe", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("protNFe_infProt_dhRecbto", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("protNFe_infProt_nProt", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("protNFe_infProt_digVal", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("cancNFe_xJust", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("cancNFe_dhEnvio", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("cancNFe_dhRetorno", "datetime", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("nome_txt_importacao", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("codi_embarque_grao_comercial", "int not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("stat_emissao_sefaz", "tinyint(1) not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("stat_retirada_balcao", "tinyint(1) not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_ind_emit", "text not null", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_destino_mercadoria", "text", false));
            fiscal_nfe_arquivo.Campos.Add(new Titanium.Campo("tipo_operacao_presencial", "text not null", false));
            this.Tabelas.Add(fiscal_nfe_arquivo);



            Titanium.Tabela fiscal_nfe_carta_correcao = new Titanium.Tabela("fiscal_nfe_carta_correcao", "", false);
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("codi_nfe_carta_correcao", "int AUTO_INCREMENT", true));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("nume_carta_correcao", "smallint", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("proc_eventoXCorrecao", "varchar(100)", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("proc_eventoStatus", "varchar(100)", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("proc_eventoDhEvento", "datetime", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("proc_retDhRegEvento", "datetime", false));
            fiscal_nfe_carta_correcao.Campos.Add(new Titanium.Campo("proc_retNProt", "varchar(100)", false));
            this.Tabelas.Add(fiscal_nfe_carta_correcao);



            Titanium.Tabela fiscal_nfe_doc_referenciado = new Titanium.Tabela("fiscal_nfe_doc_referenciado", "", false);
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("codi_nfe_doc_referenciado", "int AUTO_INCREMENT", true));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("mode_doc_ref", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("nume_nfe_referenciada", "int", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("nume_chave_nfe_referenciada", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("nume_chave_cte_referenciado", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("nume_nf_ref", "int", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("seri_nf_ref", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("emis_nf_ref_mes_ano", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("emit_nf_ref_cnpj", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("emit_nf_ref_uf", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("emit_nf_ref_cpf", "varchar(100)", false));
            fiscal_nfe_doc_referenciado.Campos.Add(new Titanium.Campo("emit_nf_ref_ie", "varchar(100)", false));
            this.Tabelas.Add(fiscal_nfe_doc_referenciado);



            Titanium.Tabela fiscal_nfe_item_arquivo = new Titanium.Tabela("fiscal_nfe_item_arquivo", "", false);
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_nfe_item", "int AUTO_INCREMENT", true));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("nume_item", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("nume_codigo_barras_produto", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("unid_medida", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_origem_mercadoria", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("qtde_item", "decimal(10,3)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_cst_icms", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_csosn_icms", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_modalidade_bc_icms", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_icms", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_icms", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_reducao_bc_icms", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_icms_credito_sn", "decimal(6,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms_credito_sn", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_modalidade_bc_icms_st", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_icms_st", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_valor_agregado_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_reducao_bc_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms_st", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_icms_st", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_icms_st_retido", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_icms_st_retido", "decimal(6,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_icms_st_proprio", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms_st_substituto", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_cst_ipi", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_ipi", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_ipi", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_ipi", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_cst_pis", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_pis", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_pis", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_cst_cofins", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_bc_cofins", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_aliq_cofins", "decimal(6,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_seguro", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_outro", "decimal(10,2)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("qtde_entrada_unitaria", "decimal(10,3)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("prec_unitario_venda", "decimal(10,4) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("nume_codigo_anp", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("desc_produto_anp", "varchar(500)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("abre_uf_consumo", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("stat_estim_simp_mt", "tinyint(1) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms_mono_un", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("valo_icms_mono_retencao_un", "decimal(10,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("perc_mistura_biodiesel", "decimal(6,2) not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("indi_importacao_combustivel", "tinyint not null", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("abre_uf_produtor_importador", "varchar(100)", false));
            fiscal_nfe_item_arquivo.Campos.Add(new Titanium.Campo("data_validade_item", "date", false));
            this.Tabelas.Add(fiscal_nfe_item_arquivo);



            Titanium.Tabela fiscal_nfe_item_d_i = new Titanium.Tabela("fiscal_nfe_item_d_i", "", false);
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("codi_nfe_item_d_i", "int AUTO_INCREMENT", true));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("codi_nfe_item", "int", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("nume_d_i", "varchar(100)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("data_registro_d_i", "date", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("cida_desembaraco", "varchar(100)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("esta_uf_desembaraco", "varchar(100)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("data_desembaraco", "date", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("tipo_via_transporte", "varchar(2)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("tipo_intermedio_importacao", "varchar(2)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("codi_exportador", "varchar(100)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("codi_fabricante", "varchar(100)", false));
            fiscal_nfe_item_d_i.Campos.Add(new Titanium.Campo("valo_afrmm", "decimal(10,2) not null", false));
            this.Tabelas.Add(fiscal_nfe_item_d_i);



            Titanium.Tabela fiscal_nfe_item_rastro_medicamento = new Titanium.Tabela("fiscal_nfe_item_rastro_medicamento", "", false);
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("codi_nfe_item_rastro_medicamento", "int AUTO_INCREMENT", true));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("codi_nfe_item", "int", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("nume_codigo_produto_anvisa", "varchar(100)", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("prec_maximo_consumidor", "decimal(10,4)", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("nume_lote_produto", "varchar(100)", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("qtde_produto_lote", "decimal(10,3)", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("data_fabricacao", "date", false));
            fiscal_nfe_item_rastro_medicamento.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            this.Tabelas.Add(fiscal_nfe_item_rastro_medicamento);



            Titanium.Tabela fiscal_nfe_local_entrega = new Titanium.Tabela("fiscal_nfe_local_entrega", "", false);
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("codi_nfe_local_entrega", "int AUTO_INCREMENT", true));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("nome_razao_social", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("nume_cnpj", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("nume_cpf", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("nume_ie", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("ende_logradouro", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("ende_nume", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            fiscal_nfe_local_entrega.Campos.Add(new Titanium.Campo("fone_celular", "varchar(100)", false));
            this.Tabelas.Add(fiscal_nfe_local_entrega);



            Titanium.Tabela fiscal_nfe_modalidade_pagamento = new Titanium.Tabela("fiscal_nfe_modalidade_pagamento", "", false);
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("codi_nfe_modalidade_pagamento", "int AUTO_INCREMENT", true));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("nume_parcela", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("codi_bandeira_cartao_nfe", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("valo_modalidade", "decimal(10,2) not null", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("nume_duplicata", "varchar(100)", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("nume_autorizacao_meio_eletronico", "varchar(100)", false));
            fiscal_nfe_modalidade_pagamento.Campos.Add(new Titanium.Campo("desc_modalidade_outros", "varchar(500)", false));
            this.Tabelas.Add(fiscal_nfe_modalidade_pagamento);



            Titanium.Tabela fiscal_nfe_modalidade_pagamento_arquivo = new Titanium.Tabela("fiscal_nfe_modalidade_pagamento_arquivo", "", false);
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("codi_nfe_modalidade_pagamento", "int AUTO_INCREMENT", true));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("nume_parcela", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("codi_bandeira_cartao_nfe", "smallint not null", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("valo_modalidade", "decimal(10,2) not null", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("nume_duplicata", "varchar(100)", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("nume_autorizacao_meio_eletronico", "varchar(100)", false));
            fiscal_nfe_modalidade_pagamento_arquivo.Campos.Add(new Titanium.Campo("desc_modalidade_outros", "varchar(500)", false));
            this.Tabelas.Add(fiscal_nfe_modalidade_pagamento_arquivo);



            Titanium.Tabela fiscal_outras_operacoes_pis_cofins = new Titanium.Tabela("fiscal_outras_operacoes_pis_cofins", "", false);
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("codi_outras_operacoes_pis_cofins", "int AUTO_INCREMENT", true));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("data_operacao", "date", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("tipo_operacao", "varchar(2)", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("desc_item", "varchar(500)", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("valo_operacao", "decimal(10,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("natu_bc_credito", "varchar(100)", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("orig_credito", "varchar(100)", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("codi_st_pis_cofins", "smallint", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("valo_bc_pis_cofins", "decimal(10,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("perc_aliq_pis", "decimal(6,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("valo_pis", "decimal(10,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("perc_aliq_cofins", "decimal(6,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("valo_cofins", "decimal(10,2) not null", false));
            fiscal_outras_operacoes_pis_cofins.Campos.Add(new Titanium.Campo("obse_documento", "varchar(500)", false));
            this.Tabelas.Add(fiscal_outras_operacoes_pis_cofins);



            Titanium.Tabela fiscal_st_combinacao = new Titanium.Tabela("fiscal_st_combinacao", "", false);
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_combinacao", "smallint AUTO_INCREMENT", true));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_clientepacto", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_cfop_entrada", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_cfop_saida", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_ipi_entrada", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_ipi_saida", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_ecf", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_origem_mercadoria", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_entrada", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_modalidade_icms", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_modalidade_icms_st", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_pis_entrada", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_pis_saida", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_csosn_entrada", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_csosn_saida", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_reducao_icms", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms_st", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_reducao_icms_st", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms_credito", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_ipi", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_pis", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_cofins", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_pis_entrada", "decimal(6,2) not null", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_cofins_entrada", "decimal(6,2) not null", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms_interestadual", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_reducao_icms_interestadual", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms_st_interestadual", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_reducao_icms_st_interestadual", "decimal(6,2)", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_icms_credito_sn", "decimal(6,2) not null", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_pis_saida", "decimal(6,2) not null", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("perc_aliq_cofins_saida", "decimal(6,2) not null", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_cfop_saida_pf", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_cfop_saida_pj", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pf", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pj", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pf_est", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pj_est", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pf_int", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_icms_nf_saida_pj_int", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_csosn_saida_pf", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_csosn_saida_pj", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_pis_cofins", "smallint", false));
            fiscal_st_combinacao.Campos.Add(new Titanium.Campo("codi_st_cofins_saida", "smallint", false));
            this.Tabelas.Add(fiscal_st_combinacao);



            Titanium.Tabela fiscal_st_csosn = new Titanium.Tabela("fiscal_st_csosn", "", false);
            fiscal_st_csosn.Campos.Add(new Titanium.Campo("codi_st_csosn", "smallint AUTO_INCREMENT", true));
            fiscal_st_csosn.Campos.Add(new Titanium.Campo("codi_situacao_tributaria", "varchar(100)", false));
            fiscal_st_csosn.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_csosn);



            Titanium.Tabela fiscal_st_icms_ecf = new Titanium.Tabela("fiscal_st_icms_ecf", "", false);
            fiscal_st_icms_ecf.Campos.Add(new Titanium.Campo("codi_st_icms_ecf", "smallint AUTO_INCREMENT", true));
            fiscal_st_icms_ecf.Campos.Add(new Titanium.Campo("codi_situacao_tributaria", "varchar(100)", false));
            fiscal_st_icms_ecf.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_icms_ecf);



            Titanium.Tabela fiscal_st_icms_nf = new Titanium.Tabela("fiscal_st_icms_nf", "", false);
            fiscal_st_icms_nf.Campos.Add(new Titanium.Campo("codi_st_icms_nf", "smallint AUTO_INCREMENT", true));
            fiscal_st_icms_nf.Campos.Add(new Titanium.Campo("codi_situacao_tributaria", "varchar(100)", false));
            fiscal_st_icms_nf.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_icms_nf);



            Titanium.Tabela fiscal_st_ipi = new Titanium.Tabela("fiscal_st_ipi", "", false);
            fiscal_st_ipi.Campos.Add(new Titanium.Campo("codi_st_ipi", "smallint AUTO_INCREMENT", true));
            fiscal_st_ipi.Campos.Add(new Titanium.Campo("codi_situacao_tributaria", "varchar(100)", false));
            fiscal_st_ipi.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_ipi);



            Titanium.Tabela fiscal_st_origem_mercadoria = new Titanium.Tabela("fiscal_st_origem_mercadoria", "", false);
            fiscal_st_origem_mercadoria.Campos.Add(new Titanium.Campo("codi_st_origem_mercadoria", "smallint AUTO_INCREMENT", true));
            fiscal_st_origem_mercadoria.Campos.Add(new Titanium.Campo("codi_origem_mercadoria", "varchar(100)", false));
            fiscal_st_origem_mercadoria.Campos.Add(new Titanium.Campo("desc_origem_mercadoria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_origem_mercadoria);



            Titanium.Tabela fiscal_st_pis_cofins = new Titanium.Tabela("fiscal_st_pis_cofins", "", false);
            fiscal_st_pis_cofins.Campos.Add(new Titanium.Campo("codi_st_pis_cofins", "smallint AUTO_INCREMENT", true));
            fiscal_st_pis_cofins.Campos.Add(new Titanium.Campo("codi_situacao_tributaria", "varchar(100)", false));
            fiscal_st_pis_cofins.Campos.Add(new Titanium.Campo("desc_situacao_tributaria", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_pis_cofins);



            Titanium.Tabela fiscal_st_pis_cofins_vigencia = new Titanium.Tabela("fiscal_st_pis_cofins_vigencia", "", false);
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_vigencia", "int AUTO_INCREMENT", true));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("titu_regra_pis_cofins", "varchar(100)", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("codi_departamento_produto", "smallint", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_entrada", "smallint", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_saida", "smallint", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("data_inicio_vigencia", "date not null", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("data_final_vigencia", "date not null", false));
            fiscal_st_pis_cofins_vigencia.Campos.Add(new Titanium.Campo("obse_regra_pis_cofins", "varchar(500)", false));
            this.Tabelas.Add(fiscal_st_pis_cofins_vigencia);



            Titanium.Tabela fiscal_st_pis_cofins_vigencia_item = new Titanium.Tabela("fiscal_st_pis_cofins_vigencia_item", "", false);
            fiscal_st_pis_cofins_vigencia_item.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_vigencia_item", "int AUTO_INCREMENT", true));
            fiscal_st_pis_cofins_vigencia_item.Campos.Add(new Titanium.Campo("codi_st_pis_cofins_vigencia", "int", false));
            fiscal_st_pis_cofins_vigencia_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            this.Tabelas.Add(fiscal_st_pis_cofins_vigencia_item);



            Titanium.Tabela fiscal_subst_trib_mt = new Titanium.Tabela("fiscal_subst_trib_mt", "", false);
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("codi_subst_trib_mt", "smallint AUTO_INCREMENT", true));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("desc_subst_trib_mt", "varchar(500)", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("nume_cest", "varchar(100)", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("stat_inclusao_manual", "tinyint(1) not null", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("nume_segmento_mercadoria", "smallint not null", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("perc_mva_ncm_mt", "decimal(6,2) not null", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("perc_mva_segmento_mt", "decimal(6,2) not null", false));
            fiscal_subst_trib_mt.Campos.Add(new Titanium.Campo("perc_mva_cred_outorgado_mt", "decimal(6,2) not null", false));
            this.Tabelas.Add(fiscal_subst_trib_mt);



            Titanium.Tabela fiscal_venda_cartao = new Titanium.Tabela("fiscal_venda_cartao", "", false);
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("codi_venda_cartao", "int AUTO_INCREMENT", true));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("codi_bandeira_cartao", "smallint", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("venda_credito", "decimal(10,2)", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("venda_debito", "decimal(10,2)", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            fiscal_venda_cartao.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            this.Tabelas.Add(fiscal_venda_cartao);



            Titanium.Tabela fiscal_venda_meio_pagamento = new Titanium.Tabela("fiscal_venda_meio_pagamento", "", false);
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("codi_venda_meio_pagamento", "int AUTO_INCREMENT", true));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("codi_intermediador_venda", "smallint", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("tipo_movimento", "varchar(2)", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_dinheiro", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_cart_deb", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_cart_cred", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_cheq_comp", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_boleto", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_cred_conta", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_pix", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("venda_produto_intermediador", "decimal(10,2) not null", false));
            fiscal_venda_meio_pagamento.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            this.Tabelas.Add(fiscal_venda_meio_pagamento);



            Titanium.Tabela ralritor_aeronave = new Titanium.Tabela("ralritor_aeronave", "", false);
            ralritor_aeronave.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint AUTO_INCREMENT", true));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("pref_aeronave", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("mode_aeronave", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("fabr_aeronave", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("fabr_helice_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("fabr_helice_2", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("fabr_motor_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("fabr_motor_2", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("mode_helice_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("mode_helice_2", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("mode_motor_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("mode_motor_2", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("seri_aeronave", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("seri_helice_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("seri_helice_2", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("seri_motor_1", "varchar(100)", false));
            ralritor_aeronave.Campos.Add(new Titanium.Campo("seri_motor_2", "varchar(100)", false));
            this.Tabelas.Add(ralritor_aeronave);



            Titanium.Tabela ralritor_animal = new Titanium.Tabela("ralritor_animal", "", false);
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_animal", "smallint AUTO_INCREMENT", true));
            ralritor_animal.Campos.Add(new Titanium.Campo("nome_animal", "varchar(100)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("sexo_animal", "varchar(100)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("stat_esterilizacao", "varchar(2)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("stat_vivo_obito", "varchar(2)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("data_nascimento", "date", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("ficha_clinica", "varchar(100)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_animal_cor", "smallint", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_animal_pelagem", "smallint", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("obse_animal", "varchar(500)", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_animal_especie", "smallint", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("codi_animal_raca", "smallint", false));
            ralritor_animal.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            this.Tabelas.Add(ralritor_animal);



            Titanium.Tabela ralritor_animal_atendimento = new Titanium.Tabela("ralritor_animal_atendimento", "", false);
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_animal_atendimento", "int AUTO_INCREMENT", true));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("data_atendimento", "date", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("tipo_atendimento", "varchar(2)", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_animal", "smallint", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("data_retorno", "date", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("qtde_credito_produto", "smallint", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("hora_atendimento", "time", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("qtde_produto_usado", "smallint", false));
            ralritor_animal_atendimento.Campos.Add(new Titanium.Campo("obse_atendimento", "varchar(500)", false));
            this.Tabelas.Add(ralritor_animal_atendimento);



            Titanium.Tabela ralritor_animal_cor = new Titanium.Tabela("ralritor_animal_cor", "", false);
            ralritor_animal_cor.Campos.Add(new Titanium.Campo("codi_animal_cor", "smallint AUTO_INCREMENT", true));
            ralritor_animal_cor.Campos.Add(new Titanium.Campo("nome_cor", "varchar(100)", false));
            this.Tabelas.Add(ralritor_animal_cor);



            Titanium.Tabela ralritor_animal_especie = new Titanium.Tabela("ralritor_animal_especie", "", false);
            ralritor_animal_especie.Campos.Add(new Titanium.Campo("codi_animal_especie", "smallint AUTO_INCREMENT", true));
            ralritor_animal_especie.Campos.Add(new Titanium.Campo("nome_especie", "varchar(100)", false));
            this.Tabelas.Add(ralritor_animal_especie);



            Titanium.Tabela ralritor_animal_pelagem = new Titanium.Tabela("ralritor_animal_pelagem", "", false);
            ralritor_animal_pelagem.Campos.Add(new Titanium.Campo("codi_animal_pelagem", "smallint AUTO_INCREMENT", true));
            ralritor_animal_pelagem.Campos.Add(new Titanium.Campo("nome_pelagem", "varchar(100)", false));
            this.Tabelas.Add(ralritor_animal_pelagem);



            Titanium.Tabela ralritor_animal_raca = new Titanium.Tabela("ralritor_animal_raca", "", false);
            ralritor_animal_raca.Campos.Add(new Titanium.Campo("codi_animal_raca", "smallint AUTO_INCREMENT", true));
            ralritor_animal_raca.Campos.Add(new Titanium.Campo("codi_animal_especie", "smallint", false));
            ralritor_animal_raca.Campos.Add(new Titanium.Campo("nome_raca", "varchar(100)", false));
            this.Tabelas.Add(ralritor_animal_raca);



            Titanium.Tabela ralritor_associacao_produto = new Titanium.Tabela("ralritor_associacao_produto", "", false);
            ralritor_associacao_produto.Campos.Add(new Titanium.Campo("codi_associacao_produto", "int AUTO_INCREMENT", true));
            ralritor_associacao_produto.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_associacao_produto.Campos.Add(new Titanium.Campo("nume_codigo_barras", "varchar(13)", false));
            ralritor_associacao_produto.Campos.Add(new Titanium.Campo("nome_produto_nf", "varchar(75)", false));
            ralritor_associacao_produto.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            this.Tabelas.Add(ralritor_associacao_produto);



            Titanium.Tabela ralritor_atend_medico = new Titanium.Tabela("ralritor_atend_medico", "", false);
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_atend_medico", "int AUTO_INCREMENT", true));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("data_atend_medico", "date", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("hora_atend_medico", "time", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_paciente", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("obse_atend_medico", "varchar(500)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("situ_atend_medico", "varchar(100)", false));
            ralritor_atend_medico.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            this.Tabelas.Add(ralritor_atend_medico);



            Titanium.Tabela ralritor_atend_medico_item = new Titanium.Tabela("ralritor_atend_medico_item", "", false);
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("codi_atend_medico_item", "int AUTO_INCREMENT", true));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("codi_atend_medico", "int", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("codi_procedimento", "int", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("qtde_procedimento", "decimal(10,3)", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_atend_medico_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(ralritor_atend_medico_item);



            Titanium.Tabela ralritor_atend_medico_parcela = new Titanium.Tabela("ralritor_atend_medico_parcela", "", false);
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_atend_medico_parcela", "int AUTO_INCREMENT", true));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_atend_medico", "int", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_atend_medico_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            this.Tabelas.Add(ralritor_atend_medico_parcela);



            Titanium.Tabela ralritor_bomba_combustivel = new Titanium.Tabela("ralritor_bomba_combustivel", "", false);
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint AUTO_INCREMENT", true));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nome_fabricante", "varchar(100)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("mode_bomba_combustivel", "varchar(100)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nume_bomba", "tinyint", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nume_bico", "tinyint", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nume_tanque_combustivel", "tinyint", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nume_lacre_bico", "varchar(100)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("data_lacre", "date", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("nume_serie_bico", "varchar(100)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_bico_horus", "varchar(100)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("tipo_medicao", "varchar(2)", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_bomba_combustivel.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3)", false));
            this.Tabelas.Add(ralritor_bomba_combustivel);



            Titanium.Tabela ralritor_combinacao_grade = new Titanium.Tabela("ralritor_combinacao_grade", "", false);
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint AUTO_INCREMENT", true));
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("nome_combinacao_grade", "varchar(100)", false));
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("codi_grade_produto_tamanho", "smallint", false));
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("codi_grade_produto_cor", "smallint", false));
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("codi_grade_produto_lote", "smallint", false));
            ralritor_combinacao_grade.Campos.Add(new Titanium.Campo("codi_grade_produto_vencimento", "smallint", false));
            this.Tabelas.Add(ralritor_combinacao_grade);



            Titanium.Tabela ralritor_comissao_produto = new Titanium.Tabela("ralritor_comissao_produto", "", false);
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_comissao_produto", "int AUTO_INCREMENT", true));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_grupo", "smallint", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_departamento", "smallint", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("codi_secao", "smallint", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("data_inicio", "date", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("data_fim", "date", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("perc_comissao_venda_propria", "decimal(6,2)", false));
            ralritor_comissao_produto.Campos.Add(new Titanium.Campo("perc_comissao_venda_outro", "decimal(6,2)", false));
            this.Tabelas.Add(ralritor_comissao_produto);



            Titanium.Tabela ralritor_comissao_produto_item = new Titanium.Tabela("ralritor_comissao_produto_item", "", false);
            ralritor_comissao_produto_item.Campos.Add(new Titanium.Campo("codi_comissao_produto_item", "int AUTO_INCREMENT", true));
            ralritor_comissao_produto_item.Campos.Add(new Titanium.Campo("codi_comissao_produto", "int", false));
            ralritor_comissao_produto_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_comissao_produto_item.Campos.Add(new Titanium.Campo("perc_comissao_venda_propria", "decimal(6,2)", false));
            ralritor_comissao_produto_item.Campos.Add(new Titanium.Campo("perc_comissao_venda_outro", "decimal(6,2)", false));
            this.Tabelas.Add(ralritor_comissao_produto_item);



            Titanium.Tabela ralritor_cubicagem_produto = new Titanium.Tabela("ralritor_cubicagem_produto", "", false);
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("codi_cubicagem_produto", "int AUTO_INCREMENT", true));
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("larg_peca_metro", "decimal(10,2)", false));
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("altu_peca_metro", "decimal(10,2)", false));
            ralritor_cubicagem_produto.Campos.Add(new Titanium.Campo("tota_peca_metro_cubico", "decimal(10,2)", false));
            this.Tabelas.Add(ralritor_cubicagem_produto);



            Titanium.Tabela ralritor_cupom_sorteio = new Titanium.Tabela("ralritor_cupom_sorteio", "", false);
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("codi_cupom_sorteio", "int AUTO_INCREMENT", true));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("codi_promocao_sorteio", "smallint", false));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("nume_cupom_sorteio", "int", false));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("nome_participante", "varchar(100)", false));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("nome_dependente", "varchar(100)", false));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("data_cupom", "date", false));
            ralritor_cupom_sorteio.Campos.Add(new Titanium.Campo("hora_cupom", "time", false));
            this.Tabelas.Add(ralritor_cupom_sorteio);



            Titanium.Tabela ralritor_devolucao_troca_item = new Titanium.Tabela("ralritor_devolucao_troca_item", "", false);
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("codi_devolucao_troca_item", "int AUTO_INCREMENT", true));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("qtde_trocada_produto", "decimal(10,3) not null", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_devolucao_troca_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            this.Tabelas.Add(ralritor_devolucao_troca_item);



            Titanium.Tabela ralritor_devolucao_troca_parcela = new Titanium.Tabela("ralritor_devolucao_troca_parcela", "", false);
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_troca_parcela", "int AUTO_INCREMENT", true));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2) not null", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            ralritor_devolucao_troca_parcela.Campos.Add(new Titanium.Campo("codi_cartao_prepago", "int", false));
            this.Tabelas.Add(ralritor_devolucao_troca_parcela);



            Titanium.Tabela ralritor_devolucao_venda_item = new Titanium.Tabela("ralritor_devolucao_venda_item", "", false);
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("codi_devolucao_venda_item", "int AUTO_INCREMENT", true));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("qtde_devolucao_produto", "decimal(10,3) not null", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2) not null", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_devolucao_venda_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            this.Tabelas.Add(ralritor_devolucao_venda_item);



            Titanium.Tabela ralritor_devolucao_venda_parcela = new Titanium.Tabela("ralritor_devolucao_venda_parcela", "", false);
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_venda_parcela", "int AUTO_INCREMENT", true));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2) not null", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_banco_caixa", "smallint", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_cheque_emitido", "int", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_devolucao_venda_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            this.Tabelas.Add(ralritor_devolucao_venda_parcela);



            Titanium.Tabela ralritor_entrada_produto = new Titanium.Tabela("ralritor_entrada_produto", "", false);
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("codi_entrada", "int AUTO_INCREMENT", true));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("nume_documento_entrada", "varchar(100)", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("tipo_entrada", "varchar(2)", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("esto_balcao_deposito", "varchar(100) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_icms_credito", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_icms_substituicao", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_ipi", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_outras", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_seguros", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null default 0", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("valo_total_liquido", "decimal(10,2) not null", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("obse_entrada_produto", "varchar(500)", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("codi_pedido_compra", "int not null default 0", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("codi_nf_entrada", "int not null default 0", false));
            ralritor_entrada_produto.Campos.Add(new Titanium.Campo("situ_entrada_produto", "varchar(100) not null", false));
            this.Tabelas.Add(ralritor_entrada_produto);



            Titanium.Tabela ralritor_entrada_produto_item = new Titanium.Tabela("ralritor_entrada_produto_item", "", false);
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("codi_entrada_item", "int AUTO_INCREMENT", true));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("codi_entrada", "int", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_icms_credito", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_icms_substituicao", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_seguros", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_outras", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_ipi", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("codi_unidade_medida_entrada", "smallint", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("valo_unitario_venda", "decimal(10,2) not null", false));
            ralritor_entrada_produto_item.Campos.Add(new Titanium.Campo("data_validade_item", "date", false));
            this.Tabelas.Add(ralritor_entrada_produto_item);



            Titanium.Tabela ralritor_estetica_depilacao = new Titanium.Tabela("ralritor_estetica_depilacao", "", false);
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_estetica_depilacao", "int AUTO_INCREMENT", true));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("data_atendimento", "date", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("hora_atendimento", "time", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("nume_sessao", "tinyint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("qtde_credito_produto", "smallint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("qtde_produto_usado", "smallint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("desc_regiao1", "varchar(500)", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("modo_regiao1", "varchar(100) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("foto_regiao1", "varchar(100) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("freq_regiao1", "tinyint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("velo_regiao1", "decimal(10,2) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("puls_regiao1", "tinyint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("desc_regiao2", "varchar(500)", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("modo_regiao2", "varchar(100) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("foto_regiao2", "varchar(100) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("freq_regiao2", "tinyint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("velo_regiao2", "decimal(10,2) not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("puls_regiao2", "tinyint not null", false));
            ralritor_estetica_depilacao.Campos.Add(new Titanium.Campo("obse_atendimento", "varchar(500)", false));
            this.Tabelas.Add(ralritor_estetica_depilacao);



            Titanium.Tabela ralritor_estoque_inicial_grade_produto = new Titanium.Tabela("ralritor_estoque_inicial_grade_produto", "", false);
            ralritor_estoque_inicial_grade_produto.Campos.Add(new Titanium.Campo("codi_estoque_inicial_grade_produto", "int AUTO_INCREMENT", true));
            ralritor_estoque_inicial_grade_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_estoque_inicial_grade_produto.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_estoque_inicial_grade_produto.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_estoque_inicial_grade_produto.Campos.Add(new Titanium.Campo("qtde_estoque_inicial", "decimal(10,3) not null", false));
            this.Tabelas.Add(ralritor_estoque_inicial_grade_produto);



            Titanium.Tabela ralritor_estoque_produto = new Titanium.Tabela("ralritor_estoque_produto", "", false);
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("codi_estoque_produto", "int AUTO_INCREMENT", true));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("data_estoque", "DATE", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("qtde_estoque_deposito", "decimal(10,3) not null", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("valo_custo_medio", "decimal(10,2) not null", false));
            ralritor_estoque_produto.Campos.Add(new Titanium.Campo("valo_estoque", "decimal(10,2)", false));
            this.Tabelas.Add(ralritor_estoque_produto);



            Titanium.Tabela ralritor_estoque_produto_arquivo = new Titanium.Tabela("ralritor_estoque_produto_arquivo", "", false);
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("codi_estoque_produto", "int AUTO_INCREMENT", true));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("data_estoque", "DATE", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("qtde_estoque_deposito", "decimal(10,3) not null", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("valo_custo_medio", "decimal(10,2) not null", false));
            ralritor_estoque_produto_arquivo.Campos.Add(new Titanium.Campo("valo_estoque", "decimal(10,2)", false));
            this.Tabelas.Add(ralritor_estoque_produto_arquivo);



            Titanium.Tabela ralritor_grade_produto_cor = new Titanium.Tabela("ralritor_grade_produto_cor", "", false);
            ralritor_grade_produto_cor.Campos.Add(new Titanium.Campo("codi_grade_produto_cor", "smallint AUTO_INCREMENT", true));
            ralritor_grade_produto_cor.Campos.Add(new Titanium.Campo("nome_grade_produto_cor", "varchar(100)", false));
            ralritor_grade_produto_cor.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date", false));
            ralritor_grade_produto_cor.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            this.Tabelas.Add(ralritor_grade_produto_cor);



            Titanium.Tabela ralritor_grade_produto_lote = new Titanium.Tabela("ralritor_grade_produto_lote", "", false);
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("codi_grade_produto_lote", "smallint AUTO_INCREMENT", true));
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("nome_grade_produto_lote", "varchar(100)", false));
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("nume_nf_fornecedor_lote", "int", false));
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date", false));
            ralritor_grade_produto_lote.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            this.Tabelas.Add(ralritor_grade_produto_lote);



            Titanium.Tabela ralritor_grade_produto_tamanho = new Titanium.Tabela("ralritor_grade_produto_tamanho", "", false);
            ralritor_grade_produto_tamanho.Campos.Add(new Titanium.Campo("codi_grade_produto_tamanho", "smallint AUTO_INCREMENT", true));
            ralritor_grade_produto_tamanho.Campos.Add(new Titanium.Campo("nome_grade_produto_tamanho", "varchar(100)", false));
            ralritor_grade_produto_tamanho.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date", false));
            ralritor_grade_produto_tamanho.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            this.Tabelas.Add(ralritor_grade_produto_tamanho);



            Titanium.Tabela ralritor_grade_produto_vencimento = new Titanium.Tabela("ralritor_grade_produto_vencimento", "", false);
            ralritor_grade_produto_vencimento.Campos.Add(new Titanium.Campo("codi_grade_produto_vencimento", "smallint AUTO_INCREMENT", true));
            ralritor_grade_produto_vencimento.Campos.Add(new Titanium.Campo("nome_grade_produto_vencimento", "varchar(100)", false));
            ralritor_grade_produto_vencimento.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date", false));
            ralritor_grade_produto_vencimento.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            this.Tabelas.Add(ralritor_grade_produto_vencimento);



            Titanium.Tabela ralritor_grupo_produto = new Titanium.Tabela("ralritor_grupo_produto", "", false);
            ralritor_grupo_produto.Campos.Add(new Titanium.Campo("codi_grupo_produto", "smallint AUTO_INCREMENT", true));
            ralritor_grupo_produto.Campos.Add(new Titanium.Campo("nome_grupo_produto", "varchar(100)", false));
            this.Tabelas.Add(ralritor_grupo_produto);



            Titanium.Tabela ralritor_leitura_abastecimento = new Titanium.Tabela("ralritor_leitura_abastecimento", "", false);
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("codi_leitura_abastecimento", "int AUTO_INCREMENT", true));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("nume_leitura_concentrador", "smallint not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("nume_rfid_abastecimento", "varchar(100)", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("data_abastecimento", "DATE", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("hora_abastecimento", "time", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("qtde_litros", "decimal(10,3) not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3) not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("qtde_encerrante_bico", "decimal(10,3) not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("codi_venda", "int not null", false));
            ralritor_leitura_abastecimento.Campos.Add(new Titanium.Campo("qtde_litros_venda", "decimal(10,3) not null", false));
            this.Tabelas.Add(ralritor_leitura_abastecimento);



            Titanium.Tabela ralritor_o_s_equipamento = new Titanium.Tabela("ralritor_o_s_equipamento", "", false);
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("codi_o_s_equipamento", "int AUTO_INCREMENT", true));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("data_ordem_servico", "date", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("hora_ordem_servico", "time", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("fone_contato", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("nome_atendente", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("nome_marca_equipamento", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("mode_cor_equipamento", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("nume_serie_equipamento", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("desc_acessorios", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("desc_defeito", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("desc_conserto", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("obse_adicionais", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("situ_ordem_servico", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("situ_entrega", "text", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("data_previsao_entrega", "date", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("data_entrega", "date", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("hora_entrega", "time", false));
            ralritor_o_s_equipamento.Campos.Add(new Titanium.Campo("nome_atendente_entrega", "text", false));
            this.Tabelas.Add(ralritor_o_s_equipamento);



            Titanium.Tabela ralritor_o_s_oficina = new Titanium.Tabela("ralritor_o_s_oficina", "", false);
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int AUTO_INCREMENT", true));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("data_ordem_servico_oficina", "date", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("hora_ordem_servico_oficina", "time", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_veiculo_cliente", "int", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("veic_km_atual", "int not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("veic_km_prox_troca", "int not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45) not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2) not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2) not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("valo_custo_ordem_servico_oficina", "decimal(10,2) not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("obse_ordem_servico_oficina", "varchar(500)", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("data_saida_aeronave", "date", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("data_saida_veiculo_aeronave", "date", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("situ_ordem_servico_oficina", "varchar(100)", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_orcamento", "int not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_venda", "int not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("nume_o_s_anual", "smallint not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("nume_o_s_anac", "smallint not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("codi_nfe", "int not null", false));
            ralritor_o_s_oficina.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            this.Tabelas.Add(ralritor_o_s_oficina);



            Titanium.Tabela ralritor_o_s_oficina_item = new Titanium.Tabela("ralritor_o_s_oficina_item", "", false);
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina_item", "int AUTO_INCREMENT", true));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("data_baixa_estoque", "date", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("stat_somente_custo", "tinyint(1) not null", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            ralritor_o_s_oficina_item.Campos.Add(new Titanium.Campo("veic_km_aplicacao", "int not null", false));
            this.Tabelas.Add(ralritor_o_s_oficina_item);



            Titanium.Tabela ralritor_o_s_oficina_item_nao_cad = new Titanium.Tabela("ralritor_o_s_oficina_item_nao_cad", "", false);
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina_item_nao_cad", "int AUTO_INCREMENT", true));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("desc_produto_servico", "varchar(500)", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("tipo_produto", "varchar(2)", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_o_s_oficina_item_nao_cad.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_o_s_oficina_item_nao_cad);



            Titanium.Tabela ralritor_o_s_oficina_parcela = new Titanium.Tabela("ralritor_o_s_oficina_parcela", "", false);
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina_parcela", "int AUTO_INCREMENT", true));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint not null", false));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint not null", false));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2) not null", false));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_o_s_oficina_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            this.Tabelas.Add(ralritor_o_s_oficina_parcela);



            Titanium.Tabela ralritor_o_s_oficina_servico_executar = new Titanium.Tabela("ralritor_o_s_oficina_servico_executar", "", false);
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("codi_o_s_oficina_servico_executar", "int AUTO_INCREMENT", true));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("desc_servico", "varchar(500)", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_o_s_oficina_servico_executar.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_o_s_oficina_servico_executar);



            Titanium.Tabela ralritor_orcamento = new Titanium.Tabela("ralritor_orcamento", "", false);
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_orcamento", "int AUTO_INCREMENT", true));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("data_orcamento", "date", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("hora_orcamento", "time", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("obse_orcamento", "varchar(500)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("dado_entrega", "varchar(100)", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("situ_orcamento", "varchar(100) not null", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint", false));
            ralritor_orcamento.Campos.Add(new Titanium.Campo("regi_log", "varchar(100)", false));
            this.Tabelas.Add(ralritor_orcamento);



            Titanium.Tabela ralritor_orcamento_item = new Titanium.Tabela("ralritor_orcamento_item", "", false);
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("codi_orcamento_item", "int AUTO_INCREMENT", true));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_orcamento_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            this.Tabelas.Add(ralritor_orcamento_item);



            Titanium.Tabela ralritor_orcamento_item_nao_cad = new Titanium.Tabela("ralritor_orcamento_item_nao_cad", "", false);
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("codi_orcamento_item_nao_cad", "int AUTO_INCREMENT", true));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("desc_produto_servico", "varchar(500)", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2) not null", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_orcamento_item_nao_cad.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_orcamento_item_nao_cad);



            Titanium.Tabela ralritor_orcamento_parcela = new Titanium.Tabela("ralritor_orcamento_parcela", "", false);
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_orcamento_parcela", "int AUTO_INCREMENT", true));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_caixa", "int", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_orcamento_parcela.Campos.Add(new Titanium.Campo("stat_emissao_nfce_auto", "bool", false));
            this.Tabelas.Add(ralritor_orcamento_parcela);



            Titanium.Tabela ralritor_pdv_movimento = new Titanium.Tabela("ralritor_pdv_movimento", "", false);
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("codi_pdv_movimento", "int AUTO_INCREMENT", true));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("hora_abertura", "time", false));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("codi_usuario_abertura", "smallint", false));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("hora_fechamento", "time", false));
            ralritor_pdv_movimento.Campos.Add(new Titanium.Campo("codi_usuario_fechamento", "smallint", false));
            this.Tabelas.Add(ralritor_pdv_movimento);



            Titanium.Tabela ralritor_pedido_compra = new Titanium.Tabela("ralritor_pedido_compra", "", false);
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("codi_pedido_compra", "int AUTO_INCREMENT", true));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("data_pedido_compra", "date", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("nume_documento_pedido_compra", "varchar(100)", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2) not null", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_outras", "decimal(10,2) not null", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_seguros", "decimal(10,2) not null", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2) not null", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null default 0", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("valo_total_liquido", "decimal(10,2) not null", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("obse_pedido_compra", "varchar(120)", false));
            ralritor_pedido_compra.Campos.Add(new Titanium.Campo("situ_pedido_compra", "char", false));
            this.Tabelas.Add(ralritor_pedido_compra);



            Titanium.Tabela ralritor_pedido_compra_item = new Titanium.Tabela("ralritor_pedido_compra_item", "", false);
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_item", "int AUTO_INCREMENT", true));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("codi_pedido_compra", "int", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_pedido_compra_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            this.Tabelas.Add(ralritor_pedido_compra_item);



            Titanium.Tabela ralritor_prevenda = new Titanium.Tabela("ralritor_prevenda", "", false);
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_prevenda", "int AUTO_INCREMENT", true));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("data_prevenda", "date", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("hora_prevenda", "time", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("valo_custo_prevenda", "decimal(10,2)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("obse_prevenda", "varchar(500)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("dado_entrega", "varchar(100)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("situ_prevenda", "varchar(100)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("regi_log", "varchar(100)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("nume_contrato", "smallint not null", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("form_pagto_contrato", "varchar(100)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("valo_total_contrato", "decimal(10,2) not null", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("desc_valor_total_contrato", "varchar(500)", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("codi_comprador2_contrato", "smallint", false));
            ralritor_prevenda.Campos.Add(new Titanium.Campo("tipo_operacao", "varchar(2)", false));
            this.Tabelas.Add(ralritor_prevenda);



            Titanium.Tabela ralritor_prevenda_item = new Titanium.Tabela("ralritor_prevenda_item", "", false);
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("codi_prevenda_item", "int AUTO_INCREMENT", true));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("codi_prevenda", "int", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_prevenda_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            this.Tabelas.Add(ralritor_prevenda_item);



            Titanium.Tabela ralritor_prevenda_parcela = new Titanium.Tabela("ralritor_prevenda_parcela", "", false);
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_prevenda_parcela", "int AUTO_INCREMENT", true));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_prevenda", "int", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_", "smallint", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_caixa", "int", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_prevenda_parcela.Campos.Add(new Titanium.Campo("stat_emissao_nfce_auto", "bool", false));
            this.Tabelas.Add(ralritor_prevenda_parcela);



            Titanium.Tabela ralritor_produto_arquivo = new Titanium.Tabela("ralritor_produto_arquivo", "", false);
            ralritor_produto_arquivo.Campos.Add(new Titanium.Campo("codi_produto_arquivo", "int AUTO_INCREMENT", true));
            this.Tabelas.Add(ralritor_produto_arquivo);



            Titanium.Tabela ralritor_produto_composicao_item = new Titanium.Tabela("ralritor_produto_composicao_item", "", false);
            ralritor_produto_composicao_item.Campos.Add(new Titanium.Campo("codi_produto_composicao_item", "int AUTO_INCREMENT", true));
            ralritor_produto_composicao_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_produto_composicao_item.Campos.Add(new Titanium.Campo("codi_produto_item", "int", false));
            ralritor_produto_composicao_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            this.Tabelas.Add(ralritor_produto_composicao_item);



            Titanium.Tabela ralritor_produto_inativo = new Titanium.Tabela("ralritor_produto_inativo", "", false);
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_produto", "int AUTO_INCREMENT", true));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_barras", "bigint not null default 0", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_custo_atual_unitario", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_unidade_embalagem", "smallint not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_unitario1", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_unidade_medida_embalagem", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("tipo_produto", "varchar(2)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_unidade_medida_unitaria", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("nume_referencia_fabricante", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_unidade_fracionavel", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_compra", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_unitario2", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_embalagem1", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_comissao_venda", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_imposto_federal", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_issqn", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_icms_venda", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_embalagem2", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_embalagem3", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_unitario3", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_unitario1", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_atual_imovel", "varchar(2)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_departamento_produto", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_embalagem3", "decimal(6,2)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_unitario2", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_unitario3", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_embalagem1", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_preco_embalagem2", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_estoque_inicial", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_grade_cor", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_grade_lote", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_grade_tamanho", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_grade_vencimento", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("tipo_controle_estoque", "varchar(2)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_icms_credito", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_icms_st", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_ipi", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("quad_imovel", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("lote_imovel", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_frete", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_custo_medio_unitario", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_estoque_balcao", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("data_alteracao", "date", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("data_preco", "date", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_custo_fixo", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_unidade_nfe", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_outras", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_seguros", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_estoque_deposito", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_fornecedor_exclusivo", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_estoque_ralritor_plus", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_secao_estoque", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_unidade_medida_nfe", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("qtde_estoque_total", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_produto_balanca", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_venda_por_metro_linear", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("metr_esquerda", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("metr_frente", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("metr_fundo", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_banho_petvet", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_sessao_estetica", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_sessao_laser", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_tosa_petvet", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("metr_direita", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("area_imovel", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prec_unitario_minimo", "decimal(10,4) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("data_estoque_atual", "date", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("indi_importacao_combustivel", "tinyint not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("nome_rua_imovel", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("nume_produto_anp", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("prox_troca_km", "int", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("hora_cadastro", "time", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("hora_preco", "time", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_gera_nfe_sem_impostos", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("valo_icms_mono_un", "decimal(10,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("abre_uf_produtor_importador", "varchar(100)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("perc_mistura_biodiesel", "decimal(6,2) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("desc_produto_anp", "varchar(500)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("dias_para_retorno_petvet", "smallint not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_clinico_petvet", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_procedimento_medico", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_servico", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("codi_reduzido", "int", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("peso_kg_unidade", "decimal(10,3) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_cubicagem", "tinyint(1)", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_vacina_petvet", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("stat_vermifugo_petvet", "tinyint(1) not null", false));
            ralritor_produto_inativo.Campos.Add(new Titanium.Campo("valo_icms_mono_retencao_un", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_produto_inativo);



            Titanium.Tabela ralritor_promocao_produto = new Titanium.Tabela("ralritor_promocao_produto", "", false);
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("codi_ralritor_promocao_produto", "int AUTO_INCREMENT", true));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("titu_promocao", "varchar(100)", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("tipo_promocao", "varchar(2)", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("tipo_preco_padrao", "tinyint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("codi_departamento", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("data_hora_inicio", "date", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("data_hora_final", "date", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("qtde_inicial", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("qtde_final", "smallint", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("prec_unitario_promocao", "decimal(10,4)", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("perc_acrescimo", "decimal(6,2)", false));
            ralritor_promocao_produto.Campos.Add(new Titanium.Campo("obse_promocao", "varchar(500)", false));
            this.Tabelas.Add(ralritor_promocao_produto);



            Titanium.Tabela ralritor_promocao_produto_associacao = new Titanium.Tabela("ralritor_promocao_produto_associacao", "", false);
            ralritor_promocao_produto_associacao.Campos.Add(new Titanium.Campo("codi_ralritor_promocao_produto_associacao", "int AUTO_INCREMENT", true));
            ralritor_promocao_produto_associacao.Campos.Add(new Titanium.Campo("codi_promocao", "int", false));
            ralritor_promocao_produto_associacao.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            this.Tabelas.Add(ralritor_promocao_produto_associacao);



            Titanium.Tabela ralritor_promocao_sorteio = new Titanium.Tabela("ralritor_promocao_sorteio", "", false);
            ralritor_promocao_sorteio.Campos.Add(new Titanium.Campo("codi_promocao_sorteio", "smallint AUTO_INCREMENT", true));
            ralritor_promocao_sorteio.Campos.Add(new Titanium.Campo("titu_promocao", "varchar(100)", false));
            ralritor_promocao_sorteio.Campos.Add(new Titanium.Campo("obse_promocao", "varchar(500)", false));
            this.Tabelas.Add(ralritor_promocao_sorteio);



            Titanium.Tabela ralritor_romaneio_entrega = new Titanium.Tabela("ralritor_romaneio_entrega", "", false);
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("codi_romaneio_entrega", "int AUTO_INCREMENT", true));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("iden_romaneio", "varchar(100)", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("data_romaneio", "date", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("situ_romaneio", "varchar(100)", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("obse_romaneio", "varchar(500)", false));
            ralritor_romaneio_entrega.Campos.Add(new Titanium.Campo("regi_log", "varchar(100)", false));
            this.Tabelas.Add(ralritor_romaneio_entrega);



            Titanium.Tabela ralritor_romaneio_entrega_item = new Titanium.Tabela("ralritor_romaneio_entrega_item", "", false);
            ralritor_romaneio_entrega_item.Campos.Add(new Titanium.Campo("codi_romaneio_entrega_item", "int AUTO_INCREMENT", true));
            ralritor_romaneio_entrega_item.Campos.Add(new Titanium.Campo("codi_romaneio_entrega", "int", false));
            ralritor_romaneio_entrega_item.Campos.Add(new Titanium.Campo("codi_venda", "int not null", false));
            ralritor_romaneio_entrega_item.Campos.Add(new Titanium.Campo("codi_prevenda", "int not null", false));
            this.Tabelas.Add(ralritor_romaneio_entrega_item);



            Titanium.Tabela ralritor_saida_produto = new Titanium.Tabela("ralritor_saida_produto", "", false);
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("codi_saida", "int AUTO_INCREMENT", true));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("tipo_saida", "varchar(2)", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("esto_balcao_deposito", "varchar(100) not null", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("data_saida", "date", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("nume_documento_saida", "varchar(100)", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("obse_saida_produto", "varchar(500)", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("valo_total_saida", "decimal(10,2) not null", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("valo_custo_saida", "decimal(10,2) not null", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("codi_nfe", "int not null", false));
            ralritor_saida_produto.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            this.Tabelas.Add(ralritor_saida_produto);



            Titanium.Tabela ralritor_saida_produto_item = new Titanium.Tabela("ralritor_saida_produto_item", "", false);
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("codi_saida_item", "int AUTO_INCREMENT", true));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("codi_saida", "int", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("codi_unidade_medida_saida", "smallint", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            ralritor_saida_produto_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_saida_produto_item);



            Titanium.Tabela ralritor_secao_estoque = new Titanium.Tabela("ralritor_secao_estoque", "", false);
            ralritor_secao_estoque.Campos.Add(new Titanium.Campo("codi_secao_estoque", "smallint AUTO_INCREMENT", true));
            ralritor_secao_estoque.Campos.Add(new Titanium.Campo("nome_secao_estoque", "varchar(100)", false));
            this.Tabelas.Add(ralritor_secao_estoque);



            Titanium.Tabela ralritor_transferencia_estoque = new Titanium.Tabela("ralritor_transferencia_estoque", "", false);
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("codi_transferencia", "int AUTO_INCREMENT", true));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("esto_origem", "varchar(100)", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("esto_destino", "varchar(100)", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("data_transferencia", "date", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("obse_transferencia", "varchar(500)", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_transferencia_estoque.Campos.Add(new Titanium.Campo("valo_custo", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_transferencia_estoque);



            Titanium.Tabela ralritor_transferencia_estoque_item = new Titanium.Tabela("ralritor_transferencia_estoque_item", "", false);
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("codi_transferencia_item", "int AUTO_INCREMENT", true));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("codi_transferencia", "int", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4) not null", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_transferencia_estoque_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3) not null", false));
            this.Tabelas.Add(ralritor_transferencia_estoque_item);



            Titanium.Tabela ralritor_transporte_carga = new Titanium.Tabela("ralritor_transporte_carga", "", false);
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_transporte_carga", "int AUTO_INCREMENT", true));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("nume_conhecimento", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("nume_serie", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("nume_subserie", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("data_emissao", "date", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("data_sped", "date", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("form_pagamento", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("mode_transporte", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_transportadora", "smallint", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_municipio_origem", "smallint", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_municipio_destino", "smallint", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_st_icms", "smallint not null", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("nume_chave", "varchar(100)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_adicionais", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_base_calculo", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_transporte_carga.Campos.Add(new Titanium.Campo("codi_st_icms_nf", "smallint", false));
            this.Tabelas.Add(ralritor_transporte_carga);



            Titanium.Tabela ralritor_vale_credito = new Titanium.Tabela("ralritor_vale_credito", "", false);
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_ralritor_vale_credito", "int AUTO_INCREMENT", true));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_empresa", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("data_baixa", "date", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_venda_baixa", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_conta_receber_baixa", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("codi_usuario_baixa", "smallint", false));
            ralritor_vale_credito.Campos.Add(new Titanium.Campo("valo_vale_credito", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_vale_credito);



            Titanium.Tabela ralritor_veiculo_cliente = new Titanium.Tabela("ralritor_veiculo_cliente", "", false);
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("codi_veiculo_cliente", "int AUTO_INCREMENT", true));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("plac_veiculo", "varchar(7)", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("tipo_veiculo", "varchar(2)", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("codi_veiculo_fabricante", "smallint", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("codi_veiculo_modelo", "smallint", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("tipo_motor_veiculo", "tinyint not null", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("afab_veiculo", "smallint not null", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("amod_veiculo", "smallint not null", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("tipo_combustivel", "varchar(2)", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("data_cadastro_veiculo", "date", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("veic_km_cadastro", "int not null", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("veic_km_movimento", "int not null", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_veiculo_cliente.Campos.Add(new Titanium.Campo("obse_veiculo_cliente", "varchar(500)", false));
            this.Tabelas.Add(ralritor_veiculo_cliente);



            Titanium.Tabela ralritor_veiculo_fabricante = new Titanium.Tabela("ralritor_veiculo_fabricante", "", false);
            ralritor_veiculo_fabricante.Campos.Add(new Titanium.Campo("codi_veiculo_fabricante", "smallint AUTO_INCREMENT", true));
            ralritor_veiculo_fabricante.Campos.Add(new Titanium.Campo("nome_fabricante", "varchar(100)", false));
            this.Tabelas.Add(ralritor_veiculo_fabricante);



            Titanium.Tabela ralritor_veiculo_modelo = new Titanium.Tabela("ralritor_veiculo_modelo", "", false);
            ralritor_veiculo_modelo.Campos.Add(new Titanium.Campo("codi_veiculo_modelo", "smallint AUTO_INCREMENT", true));
            ralritor_veiculo_modelo.Campos.Add(new Titanium.Campo("tipo_veiculo", "varchar(2)", false));
            ralritor_veiculo_modelo.Campos.Add(new Titanium.Campo("codi_veiculo_fabricante", "smallint", false));
            ralritor_veiculo_modelo.Campos.Add(new Titanium.Campo("mode_veiculo", "varchar(100)", false));
            this.Tabelas.Add(ralritor_veiculo_modelo);



            Titanium.Tabela ralritor_venda_arquivo = new Titanium.Tabela("ralritor_venda_arquivo", "", false);
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_venda", "int AUTO_INCREMENT", true));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("obse_venda", "varchar(500)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("data_venda", "date", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("situ_venda", "varchar(100)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_prevenda", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_custo_venda", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_nfce", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_nfce", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("perc_taxa_servico", "decimal(6,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_taxa_servico", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("qtde_pessoas", "tinyint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_unitario_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_total_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("qtde_pessoas_couvert", "tinyint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("qtde_unidades_vendidas", "decimal(10,3) not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_senha_atendimento", "smallint not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_ordem_servico_oficina", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_animal", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nome_autorizado", "varchar(100)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_ticket_frentista", "int not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_frentista", "smallint not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("form_pagto_contrato", "varchar(100)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("valo_total_contrato", "decimal(10,2) not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("desc_valor_total_contrato", "varchar(500)", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_comprador2_contrato", "smallint", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("data_cancelamento", "date", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_contrato", "smallint not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("nume_venda_empresa", "int not null", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("codi_veiculo_cliente", "int", false));
            ralritor_venda_arquivo.Campos.Add(new Titanium.Campo("tipo_atend_balcao_delivery", "char(1) not null default 'B'", false));
            this.Tabelas.Add(ralritor_venda_arquivo);



            Titanium.Tabela ralritor_venda_base = new Titanium.Tabela("ralritor_venda_base", "", false);
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_venda", "int AUTO_INCREMENT", true));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nume_nfe", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_nfce", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nume_nfce", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("data_venda", "date", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_orcamento", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_prevenda", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("obse_venda", "varchar(500)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("situ_venda", "varchar(100)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_custo_venda", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("perc_taxa_servico", "decimal(6,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_taxa_servico", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_unitario_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_total_couvert_artistico", "decimal(10,2)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("qtde_pessoas", "tinyint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("qtde_pessoas_couvert", "tinyint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("qtde_unidades_vendidas", "decimal(10,3) not null", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_aeronave", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_animal", "smallint", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nome_autorizado", "varchar(100)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("nume_ticket_frentista", "int", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_frentista", "smallint not null", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("form_pagto_contrato", "varchar(100)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("valo_total_contrato", "decimal(10,2) not null", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("desc_valor_total_contrato", "varchar(500)", false));
            ralritor_venda_base.Campos.Add(new Titanium.Campo("codi_comprador2_contrato", "smallint", false));
            this.Tabelas.Add(ralritor_venda_base);



            Titanium.Tabela ralritor_venda_base_item = new Titanium.Tabela("ralritor_venda_base_item", "", false);
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_venda_item", "int AUTO_INCREMENT", true));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("orig_lancamento", "varchar(100)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("codi_leitura_abastecimento", "int not null", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("data_abastecimento", "DATE", false));
            ralritor_venda_base_item.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            this.Tabelas.Add(ralritor_venda_base_item);



            Titanium.Tabela ralritor_venda_base_parcela = new Titanium.Tabela("ralritor_venda_base_parcela", "", false);
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int AUTO_INCREMENT", true));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_cartao_prepago", "int", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint not null", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("valo_comissao", "decimal(10,2) not null", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("nume_autorizacao_meio_eletronico", "varchar(100)", false));
            ralritor_venda_base_parcela.Campos.Add(new Titanium.Campo("nume_nsu_meio_eletronico", "varchar(100)", false));
            this.Tabelas.Add(ralritor_venda_base_parcela);



            Titanium.Tabela ralritor_venda_item_arquivo = new Titanium.Tabela("ralritor_venda_item_arquivo", "", false);
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_venda_item", "int AUTO_INCREMENT", true));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_combinacao_grade", "smallint", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("orig_lancamento", "varchar(100)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("codi_leitura_abastecimento", "int not null", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("stat_preco_manual", "tinyint(1)", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("data_abastecimento", "DATE", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("nume_bico_abastecimento", "tinyint", false));
            ralritor_venda_item_arquivo.Campos.Add(new Titanium.Campo("perc_encargos_sobre_venda", "decimal(6,2) not null", false));
            this.Tabelas.Add(ralritor_venda_item_arquivo);



            Titanium.Tabela ralritor_venda_item_placa = new Titanium.Tabela("ralritor_venda_item_placa", "", false);
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("codi_venda_item_placa", "int AUTO_INCREMENT", true));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("codi_venda_item", "int", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("nume_placa", "varchar(100)", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("nume_renavam", "varchar(100)", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("nume_chassi", "varchar(100) not null", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("mode_veiculo", "varchar(100) not null", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("ncor_veiculo", "varchar(100)", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("data_solicitacao", "date", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("hora_solicitacao", "time", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("data_entrega", "date", false));
            ralritor_venda_item_placa.Campos.Add(new Titanium.Campo("hora_entrega", "time", false));
            this.Tabelas.Add(ralritor_venda_item_placa);



            Titanium.Tabela ralritor_venda_parcela_arquivo = new Titanium.Tabela("ralritor_venda_parcela_arquivo", "", false);
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_venda_parcela", "int AUTO_INCREMENT", true));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_instituicao_financeira", "smallint", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_devolucao_venda", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_cartao_prepago", "int", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint not null", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("valo_comissao", "decimal(10,2) not null", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("nume_autorizacao_meio_eletronico", "varchar(100)", false));
            ralritor_venda_parcela_arquivo.Campos.Add(new Titanium.Campo("nume_nsu_meio_eletronico", "varchar(100)", false));
            this.Tabelas.Add(ralritor_venda_parcela_arquivo);



            Titanium.Tabela fiscal_mdfe_parcelas_frete = new Titanium.Tabela("fiscal_mdfe_parcelas_frete", "", false);
            fiscal_mdfe_parcelas_frete.Campos.Add(new Titanium.Campo("codi_parcelas_frete", "int AUTO_INCREMENT", true));
            fiscal_mdfe_parcelas_frete.Campos.Add(new Titanium.Campo("codi_mdfe", "int", false));
            fiscal_mdfe_parcelas_frete.Campos.Add(new Titanium.Campo("nume_parcela", "varchar(100)", false));
            fiscal_mdfe_parcelas_frete.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            fiscal_mdfe_parcelas_frete.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2) not null", false));
            this.Tabelas.Add(fiscal_mdfe_parcelas_frete);



            Titanium.Tabela fiscal_nfe_guia_transito = new Titanium.Tabela("fiscal_nfe_guia_transito", "", false);
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("codi_nfe_guia_transito", "int AUTO_INCREMENT", true));
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("tipo_guia", "varchar(2)", false));
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("esta_uf_guia", "varchar(100)", false));
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("nume_guia", "varchar(100)", false));
            fiscal_nfe_guia_transito.Campos.Add(new Titanium.Campo("seri_guia", "varchar(100)", false));
            this.Tabelas.Add(fiscal_nfe_guia_transito);



            Titanium.Tabela ralritor_despesa = new Titanium.Tabela("ralritor_despesa", "", false);
            ralritor_despesa.Campos.Add(new Titanium.Campo("codi_despesa", "int AUTO_INCREMENT", true));
            ralritor_despesa.Campos.Add(new Titanium.Campo("codi_entidade_responsavel_despesa", "int", false));
            ralritor_despesa.Campos.Add(new Titanium.Campo("codi_despesa_composta", "int", false));
            ralritor_despesa.Campos.Add(new Titanium.Campo("desc_despesa", "varchar(500)", false));
            ralritor_despesa.Campos.Add(new Titanium.Campo("tipo_valor_despesa", "varchar(2)", false));
            ralritor_despesa.Campos.Add(new Titanium.Campo("perc_despesa", "decimal(6,2)", false));
            this.Tabelas.Add(ralritor_despesa);



            Titanium.Tabela ralritor_devolucao_item = new Titanium.Tabela("ralritor_devolucao_item", "", false);
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("codi_devolucao_item", "int AUTO_INCREMENT", true));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("codi_venda_item", "int", false));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("data_devolucao", "date", false));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("qtde_devolucao_produto", "decimal(10,3) not null", false));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            ralritor_devolucao_item.Campos.Add(new Titanium.Campo("valo_complementar_credito", "decimal(10,2)", false));
            this.Tabelas.Add(ralritor_devolucao_item);



            Titanium.Tabela ralritor_devolucao_item_despesa = new Titanium.Tabela("ralritor_devolucao_item_despesa", "", false);
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("codi_devolucao_item_despesa", "int AUTO_INCREMENT", true));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("codi_devolucao_item", "int", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("codi_despesa", "int not null", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("codi_entidade_responsavel_despesa", "int", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("codi_despesa_composta", "int", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("desc_despesa", "varchar(500)", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("tipo_valor_despesa", "varchar(2)", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("perc_despesa", "decimal(6,2)", false));
            ralritor_devolucao_item_despesa.Campos.Add(new Titanium.Campo("valo_despesa", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_devolucao_item_despesa);



            Titanium.Tabela ralritor_venda_item_despesa = new Titanium.Tabela("ralritor_venda_item_despesa", "", false);
            ralritor_venda_item_despesa.Campos.Add(new Titanium.Campo("codi_venda_item_despesa", "int AUTO_INCREMENT", true));
            ralritor_venda_item_despesa.Campos.Add(new Titanium.Campo("codi_venda_item", "int", false));
            ralritor_venda_item_despesa.Campos.Add(new Titanium.Campo("codi_despesa", "int not null", false));
            ralritor_venda_item_despesa.Campos.Add(new Titanium.Campo("valo_despesa", "decimal(10,2) not null", false));
            this.Tabelas.Add(ralritor_venda_item_despesa);
        }

    }
}
