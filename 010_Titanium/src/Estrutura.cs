using Titanium;

namespace Titanium
{

    /// <summary>
    /// The tables of the TitaniumModelo model, as Titanium.Tabela definitions that EstruturaBase.VerificaEstrutura
    /// creates and brings up to date: the first column of each is its AUTO_INCREMENT key. Written by
    /// tools/gera-metadados.sh from the entity classes and the column types of the other parts' Estrutura.
    /// </summary>
    public class Estrutura
    {
        public System.Collections.Generic.List<Titanium.Tabela> Tabelas = new System.Collections.Generic.List<Titanium.Tabela>();

        public Estrutura()
        {



            Titanium.Tabela geral_cargo = new Titanium.Tabela("geral_cargo", "", false);
            geral_cargo.Campos.Add(new Titanium.Campo("codi_cargo", "smallint AUTO_INCREMENT", true));
            geral_cargo.Campos.Add(new Titanium.Campo("desc_cargo", "varchar(500)", false));
            this.Tabelas.Add(geral_cargo);



            Titanium.Tabela geral_carta_frete = new Titanium.Tabela("geral_carta_frete", "", false);
            geral_carta_frete.Campos.Add(new Titanium.Campo("codi_carta_frete", "smallint AUTO_INCREMENT", true));
            geral_carta_frete.Campos.Add(new Titanium.Campo("data_carta_frete", "date", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2) not null", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("valo_adiantamento", "decimal(10,2) not null", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("qtde_carga", "decimal(8,3) not null default 0", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("unid_medida", "varchar(100)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "varchar(100)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("plac_veiculo", "varchar(7)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("plac_carreta1", "varchar(100)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("plac_carreta2", "varchar(100)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("plac_carreta3", "varchar(100)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            geral_carta_frete.Campos.Add(new Titanium.Campo("valo_impostos_outros", "decimal(10,2) not null", false));
            this.Tabelas.Add(geral_carta_frete);



            Titanium.Tabela geral_categoria_imobilizado = new Titanium.Tabela("geral_categoria_imobilizado", "", false);
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("codi_categoria_imobilizado", "smallint AUTO_INCREMENT", true));
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("nome_categoria_imobilizado", "varchar(100)", false));
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("stat_utiliza_combustivel", "tinyint(1) not null", false));
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("stat_utiliza_horimetro_hodometro", "tinyint(1) not null", false));
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("stat_utiliza_operador", "tinyint(1) not null", false));
            geral_categoria_imobilizado.Campos.Add(new Titanium.Campo("stat_utiliza_renavam", "tinyint(1) not null", false));
            this.Tabelas.Add(geral_categoria_imobilizado);



            Titanium.Tabela geral_contato = new Titanium.Tabela("geral_contato", "", false);
            geral_contato.Campos.Add(new Titanium.Campo("codi_contato", "smallint AUTO_INCREMENT", true));
            geral_contato.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_contato.Campos.Add(new Titanium.Campo("nome_contato", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("ende_contato", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_contato.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("fone_primario", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("fone_secundario", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("fone_celular", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("mail_contato", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("data_nascimento", "date", false));
            geral_contato.Campos.Add(new Titanium.Campo("nome_pessoa_contato", "varchar(100)", false));
            geral_contato.Campos.Add(new Titanium.Campo("codi_contato_grupo", "smallint", false));
            geral_contato.Campos.Add(new Titanium.Campo("obse_contato", "varchar(500)", false));
            geral_contato.Campos.Add(new Titanium.Campo("tipo_pessoa", "varchar(2)", false));
            geral_contato.Campos.Add(new Titanium.Campo("codi_pessoa", "smallint", false));
            this.Tabelas.Add(geral_contato);



            Titanium.Tabela geral_contato_grupo = new Titanium.Tabela("geral_contato_grupo", "", false);
            geral_contato_grupo.Campos.Add(new Titanium.Campo("codi_contato_grupo", "smallint AUTO_INCREMENT", true));
            geral_contato_grupo.Campos.Add(new Titanium.Campo("nome_contato_grupo", "varchar(100)", false));
            geral_contato_grupo.Campos.Add(new Titanium.Campo("hexa_cor_grupo", "varchar(100)", false));
            this.Tabelas.Add(geral_contato_grupo);



            Titanium.Tabela geral_departamento_setor = new Titanium.Tabela("geral_departamento_setor", "", false);
            geral_departamento_setor.Campos.Add(new Titanium.Campo("codi_departamento_setor", "smallint AUTO_INCREMENT", true));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nome_departamento_setor", "varchar(100)", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_salario_base", "int not null", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_outros_proventos", "int not null", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_pro_labore", "smallint not null", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_salario_familia", "int not null", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_ferias", "int not null", false));
            geral_departamento_setor.Campos.Add(new Titanium.Campo("nume_conta_decimo_terceiro", "int not null", false));
            this.Tabelas.Add(geral_departamento_setor);



            Titanium.Tabela geral_funcionario = new Titanium.Tabela("geral_funcionario", "", false);
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint AUTO_INCREMENT", true));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nome_funcionario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_admissao", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_saida", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("obse_funcionario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("sala_fixo", "decimal(10,2)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_cargo", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_vendedor", "tinyint(1)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_desligamento", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_usuario_desligamento", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_nascimento", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nome_pai", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nome_mae", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_cpf", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_rg", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_pis", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_reservista", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_cnh", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("vali_cnh", "datetime", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ctps_numero", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ctps_serie", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ctps_emissao", "datetime", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ctps_uf", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_nacionalidade", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_chegada_brasil", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("sexo_masc_fem", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("esta_civil", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ende_logradouro", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ende_nume", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ende_complemento", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ende_bairro", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("ende_cep", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("fone_primario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("fone_secundario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("fone_celular", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("mail_funcionario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_aviso_previo", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("data_afastamento", "date", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("tipo_demissao", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("sala_inicial", "decimal(10,2)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("sala_quinzenal", "decimal(10,2)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("sala_adicional", "decimal(10,2)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("grau_instrucao", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("tipo_remuneracao", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("turn_trabalho", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("hora_semanal", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("hora_entrada", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("peri_intervalo", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("hora_saida", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("peri_descanso", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_dep_irr", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_dep_salario_familia", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_auxilio_energia", "tinyint(1)", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_funcionario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_departamento_setor", "smallint", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint not null", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("nume_rfid_funcionario", "text", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_atend_clinico", "tinyint(1) not null", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_conta_comissao", "tinyint(1) not null", false));
            geral_funcionario.Campos.Add(new Titanium.Campo("stat_atend_pet_vet", "tinyint(1)", false));
            this.Tabelas.Add(geral_funcionario);



            Titanium.Tabela geral_marca_fabricante = new Titanium.Tabela("geral_marca_fabricante", "", false);
            geral_marca_fabricante.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint AUTO_INCREMENT", true));
            geral_marca_fabricante.Campos.Add(new Titanium.Campo("nome_marca_fabricante", "varchar(100)", false));
            this.Tabelas.Add(geral_marca_fabricante);



            Titanium.Tabela geral_marcacao_ponto = new Titanium.Tabela("geral_marcacao_ponto", "", false);
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("codi_marcacao_ponto", "int AUTO_INCREMENT", true));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("data_ponto", "date", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("hora_entrada", "time", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("hora_saida_almoco", "time", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("hora_retorno_almoco", "time", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("hora_saida", "time", false));
            geral_marcacao_ponto.Campos.Add(new Titanium.Campo("obse_marcacao", "varchar(500)", false));
            this.Tabelas.Add(geral_marcacao_ponto);



            Titanium.Tabela geral_motorista_operador = new Titanium.Tabela("geral_motorista_operador", "", false);
            geral_motorista_operador.Campos.Add(new Titanium.Campo("codi_motorista_operador", "smallint AUTO_INCREMENT", true));
            geral_motorista_operador.Campos.Add(new Titanium.Campo("nome_motorista_operador", "varchar(100)", false));
            geral_motorista_operador.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date", false));
            geral_motorista_operador.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            geral_motorista_operador.Campos.Add(new Titanium.Campo("obse_motorista_operador", "varchar(500)", false));
            this.Tabelas.Add(geral_motorista_operador);



            Titanium.Tabela geral_relacionamento = new Titanium.Tabela("geral_relacionamento", "", false);
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint AUTO_INCREMENT", true));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_codigo_reduzido", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("tipo_relacionamento", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("tipo_fisica_juridica", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("tipo_contrato", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_razao_social", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_fantasia", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_contato", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_cnpj", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_cpf", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_ie", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_rg", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("ende_logradouro", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("ende_nume", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("ende_complemento", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("ende_bairro", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("ende_cep", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("fone_primario", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("fone_secundario", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("fone_celular", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("mail_relacionamento", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("esta_civil", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("data_nascimento", "date", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_banco1", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_agencia1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_conta_corrente1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_banco2", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_agencia2", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_conta_corrente2", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_banco3", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_agencia3", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_banco_conta_corrente3", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_cnae", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_centro_custo", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_conta_operacional", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_conta_radar", "int not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("limi_total_cliente", "decimal(10,2)", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("limi_usado", "decimal(10,2)", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("limi_disponivel", "decimal(10,2)", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("limi_pre_pago", "decimal(10,2)", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("stat_ativo", "tinyint(1) not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("stat_restricao", "tinyint(1) not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("stat_checar_debito_online", "tinyint(1) not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("stat_nf_consumo", "tinyint(1) not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("stat_usa_credito_outorgado_mt", "tinyint(1) not null", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("obse_relacionamento", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("obse_adicionais", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_agencia1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_conta1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("codi_pais_exterior", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("func_contato", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_autorizado1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_autorizado2", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_autorizado3", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_autorizado4", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_autorizado5", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nome_pais_exterior", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("nume_cidade_ibge", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("refe_pessoal1", "text", false));
            geral_relacionamento.Campos.Add(new Titanium.Campo("desc_rua", "text", false));
            this.Tabelas.Add(geral_relacionamento);



            Titanium.Tabela geral_relacionamento_anotacao_item = new Titanium.Tabela("geral_relacionamento_anotacao_item", "", false);
            geral_relacionamento_anotacao_item.Campos.Add(new Titanium.Campo("codi_relacionamento_anotacao_item", "int AUTO_INCREMENT", true));
            geral_relacionamento_anotacao_item.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            geral_relacionamento_anotacao_item.Campos.Add(new Titanium.Campo("data_hora_anotacao", "date", false));
            geral_relacionamento_anotacao_item.Campos.Add(new Titanium.Campo("desc_anotacao", "varchar(500)", false));
            geral_relacionamento_anotacao_item.Campos.Add(new Titanium.Campo("nome_usuario", "varchar(100)", false));
            this.Tabelas.Add(geral_relacionamento_anotacao_item);



            Titanium.Tabela geral_transportador = new Titanium.Tabela("geral_transportador", "", false);
            geral_transportador.Campos.Add(new Titanium.Campo("codi_transportador", "smallint AUTO_INCREMENT", true));
            geral_transportador.Campos.Add(new Titanium.Campo("codi_transportadora", "smallint", false));
            geral_transportador.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nome_transportador", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_cpf", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("n_rg_transportador", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("ende_transportador", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_transportador.Campos.Add(new Titanium.Campo("fone_primario", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("fone_secundario", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("fone_celular", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_veiculo", "varchar(7)", false));
            geral_transportador.Campos.Add(new Titanium.Campo("mode_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("obse_transportador", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("ende_nume", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("ende_complemento", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("ende_bairro", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("ende_cep", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_carreta1", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_carreta2", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_carreta3", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nome_proprietario", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_cpf_proprietario", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_cnpj_proprietario", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_uf_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_rntrc_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tipo_carroceria_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tipo_rodado_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tara_veiculo", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_kg_veiculo", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_m3_veiculo", "decimal(10,2) not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_uf_carreta1", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tipo_carroceria_carreta1", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_rntrc_carreta1", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_renavam_carreta1", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tara_carreta1", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_kg_carreta1", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_m3_carreta1", "decimal(10,2) not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_uf_carreta2", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tipo_carroceria_carreta2", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_rntrc_carreta2", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_renavam_carreta2", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tara_carreta2", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_kg_carreta2", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_m3_carreta2", "decimal(10,2) not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("plac_uf_carreta3", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tipo_carroceria_carreta3", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_rntrc_carreta3", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_renavam_carreta3", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("tara_carreta3", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_kg_carreta3", "int not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("capa_carga_m3_carreta3", "decimal(10,2) not null", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nume_renavam_veiculo", "text", false));
            geral_transportador.Campos.Add(new Titanium.Campo("data_hora_cadastro", "date", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nome_usuario_cadastro", "varchar(25)", false));
            geral_transportador.Campos.Add(new Titanium.Campo("data_hora_alteracao", "date", false));
            geral_transportador.Campos.Add(new Titanium.Campo("nome_usuario_alteracao", "text", false));
            this.Tabelas.Add(geral_transportador);



            Titanium.Tabela geral_transportadora = new Titanium.Tabela("geral_transportadora", "", false);
            geral_transportadora.Campos.Add(new Titanium.Campo("codi_transportadora", "smallint AUTO_INCREMENT", true));
            geral_transportadora.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("nome_transportadora", "varchar(30)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("tipo_transportadora", "varchar(2)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("nume_cpf", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("nume_cnpj", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("ende_transportadora", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("fone_primario", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("fone_secundario", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("fone_celular", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("obse_transportadora", "varchar(500)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("ende_nume", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("stat_contribuinte_icms", "tinyint(1)", false));
            geral_transportadora.Campos.Add(new Titanium.Campo("nume_inscricao_estadual", "varchar(100)", false));
            this.Tabelas.Add(geral_transportadora);



            Titanium.Tabela geral_unidade_medida = new Titanium.Tabela("geral_unidade_medida", "", false);
            geral_unidade_medida.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint AUTO_INCREMENT", true));
            geral_unidade_medida.Campos.Add(new Titanium.Campo("unid_medida", "varchar(100)", false));
            geral_unidade_medida.Campos.Add(new Titanium.Campo("desc_unidade_medida", "varchar(500)", false));
            this.Tabelas.Add(geral_unidade_medida);



            Titanium.Tabela geral_veiculo_maquina = new Titanium.Tabela("geral_veiculo_maquina", "", false);
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint AUTO_INCREMENT", true));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("desc_veiculo_maquina", "varchar(500)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("afab_veiculo_maquina", "varchar(100)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("mode_veiculo_maquina", "varchar(100)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("nume_serie", "varchar(100)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("tipo_veiculo_maquina", "varchar(2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("tipo_combustivel", "varchar(2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("tipo_marcador", "varchar(2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("obse_veiculo_maquina", "varchar(500)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("plac_veiculo", "varchar(7)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("stat_veiculo_maquina", "varchar(2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("hora_km_atual", "decimal(10,2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_centro_custo_padrao", "smallint not null", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("data_aquisicao", "date", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("valo_aquisicao", "decimal(10,2)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("vida_util_meses", "smallint", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("data_baixa", "date", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_motorista_operador", "smallint", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("nume_renavam", "varchar(100)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("stat_maquina_colheitadeira", "tinyint(1)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_patrimonio", "varchar(100)", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_categoria_imobilizado", "smallint", false));
            geral_veiculo_maquina.Campos.Add(new Titanium.Campo("stat_aeronave", "tinyint(1)", false));
            this.Tabelas.Add(geral_veiculo_maquina);



            Titanium.Tabela geral_vendedor_representante = new Titanium.Tabela("geral_vendedor_representante", "", false);
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint AUTO_INCREMENT", true));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("tipo_vendedor_representante", "varchar(2)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("tipo_fisica_juridica", "varchar(2)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("nome_razao_social", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("nome_fantasia", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("nume_ie", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("fone_primario", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("fone_secundario", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("fone_celular", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("mail_vendedor_representante", "varchar(100)", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("perc_comissao", "decimal(6,2) not null", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("stat_vendedor", "tinyint(1) not null", false));
            geral_vendedor_representante.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            this.Tabelas.Add(geral_vendedor_representante);



            Titanium.Tabela sistema_ambiente = new Titanium.Tabela("sistema_ambiente", "", false);
            sistema_ambiente.Campos.Add(new Titanium.Campo("codi_parametro", "smallint AUTO_INCREMENT", true));
            sistema_ambiente.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("codi_clientepacto", "smallint", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("tipo_parametro", "varchar(2)", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("nome_parametro", "varchar(100)", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("tipo_sistema", "varchar(2)", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("desc_parametro", "varchar(500)", false));
            sistema_ambiente.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint", false));
            this.Tabelas.Add(sistema_ambiente);



            Titanium.Tabela sistema_banco = new Titanium.Tabela("sistema_banco", "", false);
            sistema_banco.Campos.Add(new Titanium.Campo("codi_banco", "smallint AUTO_INCREMENT", true));
            sistema_banco.Campos.Add(new Titanium.Campo("nume_codigo_compensacao", "varchar(100)", false));
            sistema_banco.Campos.Add(new Titanium.Campo("nome_banco", "varchar(100)", false));
            this.Tabelas.Add(sistema_banco);



            Titanium.Tabela sistema_clientepacto = new Titanium.Tabela("sistema_clientepacto", "", false);
            sistema_clientepacto.Campos.Add(new Titanium.Campo("codi_clientepacto", "smallint AUTO_INCREMENT", true));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nome_razao_social", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nome_fantasia", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_cnpj", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_ie", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("ende_logradouro", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("ende_nume", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("ende_complemento", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("ende_bairro", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("ende_cep", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("fone_primario", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("fone_secundario", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("fone_celular", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("mail_clientepacto", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nome_contato", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("data_periodo_ativo", "date", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_versao_instalada", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_versao_contacerta", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_versao_gdoc", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_versao_gourmet", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("nume_versao_personal", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_cash", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_contacerta", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_dalvatec", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_epark", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_farms", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_frota", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_gdoc", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_gourmet", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_hospedare", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_multitaxi", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_personal", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_ralritor", "text", false));
            sistema_clientepacto.Campos.Add(new Titanium.Campo("vali_licenca_suprapdv", "text", false));
            this.Tabelas.Add(sistema_clientepacto);



            Titanium.Tabela sistema_empresa = new Titanium.Tabela("sistema_empresa", "", false);
            sistema_empresa.Campos.Add(new Titanium.Campo("codi_empresa", "smallint AUTO_INCREMENT", true));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_cnpj", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_razao_social", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_fantasia", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("ende_numero", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("ende_complemento", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("ende_bairro", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("ende_cep", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("fone_primario", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("fone_secundario", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("fone_celular", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("mail_empresa", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_contato", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("data_inicio", "date", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("codi_clientepacto", "smallint", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("ende_logradouro", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("obse_empresa", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_inscricao_estadual", "text not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_junta_comercial", "text not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("codi_cnae", "smallint not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("codi_regime_tributario", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_ultNSU", "text not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_maxNSU", "text not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_cpf", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("mail_login_usuario", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("mail_senha_usuario", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("mail_smtp_server", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_razao_social_emitente", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_fantasia_emitente", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("tipo_tributacao_lucro", "text not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("hora_final_atividade", "time", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nome_usuario_final_atividade", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("stat_ativa", "tinyint(1) not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("port_smtp_server", "smallint not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("prot_smtp_ssl_tls", "tinyint(1) not null", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_codigo_agente_simp", "text", false));
            sistema_empresa.Campos.Add(new Titanium.Campo("nume_codigo_instalacao_simp", "text", false));
            this.Tabelas.Add(sistema_empresa);



            Titanium.Tabela sistema_licenca_liberacao = new Titanium.Tabela("sistema_licenca_liberacao", "", false);
            sistema_licenca_liberacao.Campos.Add(new Titanium.Campo("codi_licenca_liberacao", "smallint AUTO_INCREMENT", true));
            sistema_licenca_liberacao.Campos.Add(new Titanium.Campo("codi_licenca_software", "smallint", false));
            sistema_licenca_liberacao.Campos.Add(new Titanium.Campo("data_emissao_licenca", "date", false));
            sistema_licenca_liberacao.Campos.Add(new Titanium.Campo("data_validade_licenca", "date", false));
            sistema_licenca_liberacao.Campos.Add(new Titanium.Campo("nome_usuario_emissao", "varchar(100)", false));
            this.Tabelas.Add(sistema_licenca_liberacao);



            Titanium.Tabela sistema_licenca_software = new Titanium.Tabela("sistema_licenca_software", "", false);
            sistema_licenca_software.Campos.Add(new Titanium.Campo("codi_licenca_software", "smallint AUTO_INCREMENT", true));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("codi_software", "smallint", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("info_local_instalacao", "varchar(100)", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("data_instalacao", "date", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("nome_banco_atual", "varchar(100)", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("maxi_multi_empresa", "smallint not null", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("tipo_licenca", "varchar(2)", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("maxi_acesso_simultaneo", "smallint not null", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("data_dia_renovacao", "tinyint not null", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("data_mes_renovacao", "tinyint not null", false));
            sistema_licenca_software.Campos.Add(new Titanium.Campo("qtde_dias_tolerancia", "tinyint not null", false));
            this.Tabelas.Add(sistema_licenca_software);



            Titanium.Tabela sistema_log_edicao = new Titanium.Tabela("sistema_log_edicao", "", false);
            sistema_log_edicao.Campos.Add(new Titanium.Campo("codi_log_edicao", "int AUTO_INCREMENT", true));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("nome_tabela_alterada", "varchar(100)", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("nome_campo_alterado", "varchar(100)", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("codi_registro_alterado", "int", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("text_valor_novo", "varchar(100)", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("data_hora_edicao", "date", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("codi_ponto_acesso", "smallint", false));
            sistema_log_edicao.Campos.Add(new Titanium.Campo("orig_operacao", "varchar(100)", false));
            this.Tabelas.Add(sistema_log_edicao);



            Titanium.Tabela sistema_mensagem = new Titanium.Tabela("sistema_mensagem", "", false);
            sistema_mensagem.Campos.Add(new Titanium.Campo("codi_mensagem", "smallint AUTO_INCREMENT", true));
            sistema_mensagem.Campos.Add(new Titanium.Campo("text_titulo", "varchar(100)", false));
            sistema_mensagem.Campos.Add(new Titanium.Campo("text_descricao", "varchar(100)", false));
            sistema_mensagem.Campos.Add(new Titanium.Campo("tipo_mensagem", "varchar(2)", false));
            sistema_mensagem.Campos.Add(new Titanium.Campo("acao_mensagem", "varchar(100)", false));
            sistema_mensagem.Campos.Add(new Titanium.Campo("data_mensagem", "date", false));
            this.Tabelas.Add(sistema_mensagem);



            Titanium.Tabela sistema_mensagem_leitura = new Titanium.Tabela("sistema_mensagem_leitura", "", false);
            sistema_mensagem_leitura.Campos.Add(new Titanium.Campo("codi_mensagem_leitura", "smallint AUTO_INCREMENT", true));
            sistema_mensagem_leitura.Campos.Add(new Titanium.Campo("codi_mensagem", "smallint", false));
            sistema_mensagem_leitura.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            sistema_mensagem_leitura.Campos.Add(new Titanium.Campo("esta_leitura", "varchar(100)", false));
            this.Tabelas.Add(sistema_mensagem_leitura);



            Titanium.Tabela sistema_municipio = new Titanium.Tabela("sistema_municipio", "", false);
            sistema_municipio.Campos.Add(new Titanium.Campo("codi_municipio", "smallint AUTO_INCREMENT", true));
            sistema_municipio.Campos.Add(new Titanium.Campo("codi_ibge", "varchar(100)", false));
            sistema_municipio.Campos.Add(new Titanium.Campo("nome_municipio", "varchar(100)", false));
            sistema_municipio.Campos.Add(new Titanium.Campo("esta_municipio", "varchar(100)", false));
            this.Tabelas.Add(sistema_municipio);



            Titanium.Tabela sistema_permissao = new Titanium.Tabela("sistema_permissao", "", false);
            sistema_permissao.Campos.Add(new Titanium.Campo("codi_permissao", "smallint AUTO_INCREMENT", true));
            sistema_permissao.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            sistema_permissao.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            sistema_permissao.Campos.Add(new Titanium.Campo("matriz_permissoes", "varchar(100)", false));
            sistema_permissao.Campos.Add(new Titanium.Campo("nome_sistema", "varchar(100)", false));
            this.Tabelas.Add(sistema_permissao);



            Titanium.Tabela sistema_ponto_de_acesso = new Titanium.Tabela("sistema_ponto_de_acesso", "", false);
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("codi_ponto_de_acesso", "smallint AUTO_INCREMENT", true));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nome_ponto_de_acesso", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nume_mac_address", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("stat_ativo", "tinyint(1)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nome_usuario_cadastro", "varchar(25)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nome_usuario_final_atividade", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("data_hora_login", "date", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nome_usuario_login", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("data_hora_logout", "date", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("hora_final_atividade", "time", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("codi_empresa_venda", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("codi_caixa_diario", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("codi_banco_caixa_conta", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_ticket", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_ticket", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_ticket", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_nfce", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_nfce", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_nfce", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_cozinha", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_cozinha", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_cozinha", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_bebida", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_bebida", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_bebida", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_caixa_diario", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_caixa_diario", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_caixa_diario", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_impressora_tef", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_impressora_tef", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_impressora_tef", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("mode_balanca_checkout", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("port_balanca_checkout", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("prov_tef", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("nume_ponto_captura_tef", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("perc_escala_botao_menu", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_danfce", "smallint", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_ticket", "smallint", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_recibo", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_etiqueta_cod_barras", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_etiqueta_gondola", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_etiqueta_joias", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("layo_etiqueta_embalagem", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("marg_esquerda_etiqueta_cod_barras", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("marg_esquerda_etiqueta_gondola", "smallint not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("path_backup_ponto_acesso", "varchar(100)", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("stat_desativa_backup_auto_webpacto", "tinyint(1) not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("stat_exclusivo_pdv", "tinyint(1) not null", false));
            sistema_ponto_de_acesso.Campos.Add(new Titanium.Campo("stat_clinica_medica", "tinyint(1) not null", false));
            this.Tabelas.Add(sistema_ponto_de_acesso);



            Titanium.Tabela sistema_trava = new Titanium.Tabela("sistema_trava", "", false);
            sistema_trava.Campos.Add(new Titanium.Campo("codi_trava", "int AUTO_INCREMENT", true));
            sistema_trava.Campos.Add(new Titanium.Campo("codi_usuario", "smallint", false));
            sistema_trava.Campos.Add(new Titanium.Campo("hora_trava", "datetime", false));
            sistema_trava.Campos.Add(new Titanium.Campo("nome_tabela", "varchar(100)", false));
            sistema_trava.Campos.Add(new Titanium.Campo("codi_registro", "int", false));
            this.Tabelas.Add(sistema_trava);



            Titanium.Tabela sistema_usuario = new Titanium.Tabela("sistema_usuario", "", false);
            sistema_usuario.Campos.Add(new Titanium.Campo("codi_usuario", "smallint AUTO_INCREMENT", true));
            sistema_usuario.Campos.Add(new Titanium.Campo("nome_usuario", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("logi_usuario", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("senh_usuario", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("senh_supervisor_caixa", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("path_imagem", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("path_fundo", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("hexa_cor_botao", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("hexa_cor_cabecalho_menu", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("perc_desconto_maximo_venda", "decimal(6,2)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("stat_usuario_registrado", "tinyint(1) not null", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("data_hora_login", "date", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("data_hora_logout", "date", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("nome_ponto_de_acesso_login", "varchar(100)", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("data_desligamento", "date", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("codi_usuario_desligamento", "smallint", false));
            sistema_usuario.Campos.Add(new Titanium.Campo("codi_sistema_usuario_responsavel", "smallint", false));
            this.Tabelas.Add(sistema_usuario);



            Titanium.Tabela sistema_usuario_banco_caixa_permissao = new Titanium.Tabela("sistema_usuario_banco_caixa_permissao", "", false);
            sistema_usuario_banco_caixa_permissao.Campos.Add(new Titanium.Campo("codi_usuario_banco_caixa_permissao", "int AUTO_INCREMENT", true));
            this.Tabelas.Add(sistema_usuario_banco_caixa_permissao);



            Titanium.Tabela farms_especie = new Titanium.Tabela("farms_especie", "", false);
            farms_especie.Campos.Add(new Titanium.Campo("codi_especie", "smallint AUTO_INCREMENT", true));
            farms_especie.Campos.Add(new Titanium.Campo("nome_especie", "varchar(100)", false));
            farms_especie.Campos.Add(new Titanium.Campo("nome_cientifico", "varchar(100)", false));
            farms_especie.Campos.Add(new Titanium.Campo("peso_padrao_sc_grao_comercial", "decimal(10,3)", false));
            farms_especie.Campos.Add(new Titanium.Campo("peso_padrao_sc_semente", "decimal(10,3)", false));
            this.Tabelas.Add(farms_especie);



            Titanium.Tabela farms_fazenda = new Titanium.Tabela("farms_fazenda", "", false);
            farms_fazenda.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint AUTO_INCREMENT", true));
            farms_fazenda.Campos.Add(new Titanium.Campo("nome_fazenda", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("nume_itr", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("nume_caepf", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("nume_ie", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("ende_fazenda", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("ende_nume", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            farms_fazenda.Campos.Add(new Titanium.Campo("tipo_exploracao", "varchar(2)", false));
            this.Tabelas.Add(farms_fazenda);



            Titanium.Tabela farms_safra = new Titanium.Tabela("farms_safra", "", false);
            farms_safra.Campos.Add(new Titanium.Campo("codi_safra", "smallint AUTO_INCREMENT", true));
            farms_safra.Campos.Add(new Titanium.Campo("nome_safra", "varchar(100)", false));
            farms_safra.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_safra.Campos.Add(new Titanium.Campo("nome_registro_mapa", "varchar(100)", false));
            farms_safra.Campos.Add(new Titanium.Campo("area_total_plantada", "decimal(10,2)", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_colhido", "int", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_semente_produzida", "int", false));
            this.Tabelas.Add(farms_safra);



            Titanium.Tabela farms_talhao = new Titanium.Tabela("farms_talhao", "", false);
            farms_talhao.Campos.Add(new Titanium.Campo("codi_talhao", "smallint AUTO_INCREMENT", true));
            farms_talhao.Campos.Add(new Titanium.Campo("nome_talhao", "varchar(100)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_categoria_semente", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("area_total", "decimal(10,2)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("area_plantada", "decimal(10,2)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_kg_adubo", "decimal(10,3)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_inicio_plantio", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_final_plantio", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_saco_plantado", "decimal(10,3)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_inicio_colheita", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_final_colheita", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_kg_colhido", "decimal(10,3)", false));
            this.Tabelas.Add(farms_talhao);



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



            Titanium.Tabela frota_bomba_combustivel = new Titanium.Tabela("frota_bomba_combustivel", "", false);
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint AUTO_INCREMENT", true));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("nome_bomba_combustivel", "varchar(45)", false));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("data_inicio_atividade", "DATE", false));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("data_final_atividade", "DATE", false));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("cust_medio_atual", "decimal(10,3)", false));
            this.Tabelas.Add(frota_bomba_combustivel);



            Titanium.Tabela frota_pesagem = new Titanium.Tabela("frota_pesagem", "", false);
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_pesagem", "int AUTO_INCREMENT", true));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("nome_usuario", "varchar(100)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("desc_operacao", "varchar(500)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("orig_carga", "varchar(100)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("dest_carga", "varchar(100)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("data_hora_entrada", "date", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("data_hora_saida", "date", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_bruto_carga", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_tara_veiculo", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_umidade", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_impureza", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_avariado", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("obse_pesagem", "varchar(500)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("stat_exclusao", "tinyint(1) not null", false));
            this.Tabelas.Add(frota_pesagem);
        }

    }
}
