/*
 * Describes four database tables in code: the constructor creates each Titanium.Tabela, fills its
 * Campos with Titanium.Campo entries in column order, and appends it to the public Tabelas list.
 * Each Campo gets a column name, a MySQL-style column definition string and a flag that is true
 * only for the first, AUTO_INCREMENT column of every table. Nothing here opens a connection or
 * runs SQL; the list is only built, and whatever reads Tabelas decides what to do with it. Child
 * tables refer to gourmet_mesa_controle through an int codi_mesa_controle column whose type
 * matches the parent's key.
 */
using System.Collections.Generic;

namespace Gourmet
{
  public class Estrutura
  {
    /// <summary>
    /// Filled by the constructor and left public and mutable, so callers can add or remove tables
    /// afterwards; List keeps insertion order: mesa_controle, item, parcela, then pedido_consumo.
    /// </summary>
    public List<Titanium.Tabela> Tabelas = new List<Titanium.Tabela>();

    /// <summary>
    /// All definitions are built eagerly, so every new Estrutura allocates the full set of tables
    /// and columns again, and two instances share no Tabela or Campo objects.
    /// </summary>
    public Estrutura()
    {
      // mesa
      var Gourmet_mesa_controle = new Titanium.Tabela("gourmet_mesa_controle", "", false);
      // The third argument is true only here and on the other first columns, each paired with int
      // AUTO_INCREMENT; every other column passes false.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_mesa_controle", "int AUTO_INCREMENT", true));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("nume_mesa_controle", "smallint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("iden_mesa_controle", "varchar(30)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("stat_mesa_controle", "char", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("data_abertura", "date", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("hora_abertura", "time", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_funcionario_vendedor", "smallint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
      // decimal(10,3) keeps three places after the point, so a quantity such as 2.500 is stored
      // exactly, up to 9999999.999.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("qtde_itens", "decimal(10,3)", false));
      // In MySQL a signed tinyint holds -128 to 127, which bounds this headcount and
      // qtde_pessoas_couvert below.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("qtde_pessoas_mesa", "tinyint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("nome_consumidor", "varchar(45)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_relacionamento_cliente", "smallint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
      // varchar(14) fits a 14-digit CNPJ or an 11-digit CPF as bare digits; a CNPJ written with
      // its punctuation takes 18 characters and does not fit.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("nume_cpf_cnpj", "varchar(14)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("qtde_pessoas_couvert", "tinyint", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_couvert_unitario", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_couvert_total", "decimal(10,2)", false));
      // decimal(6,2) caps the percentage at 9999.99 with two decimals, e.g. 10.00 for ten percent.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("taxa_servico_percentual", "decimal(6,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_taxa_servico", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_parcial", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("obse_mesa_controle", "varchar(100)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_venda", "int", false));
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("codi_caixa_diario_controle", "int", false));
      // Unlike the other entries, this string carries NOT NULL and a default, so the second
      // argument here is a whole column definition rather than a bare type name; under MySQL rules
      // a row inserted without this column gets 'B'.
      Gourmet_mesa_controle.Campos.Add(new Titanium.Campo("tipo_atend_balcao_delivery", "char(1) not null default 'B'", false));
      Tabelas.Add(Gourmet_mesa_controle);

      var Gourmet_mesa_controle_item = new Titanium.Tabela("gourmet_mesa_controle_item", "", false);
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("codi_mesa_controle_item", "int AUTO_INCREMENT", true));
      // Holds the parent row's codi_mesa_controle and shares its int type; no foreign key is
      // declared in this list, so the link rests on matching values.
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("codi_mesa_controle", "int", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("codi_funcionario", "smallint", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,3)", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(12,3)", false));
      // Quantity and unit price keep three decimals while valo_total keeps two, so a product such
      // as 1.500 x 12.345 = 18.5175 is stored by MySQL rounded to 18.52.
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(12,2)", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("data_item", "date", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("hora_item", "time", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(12,2)", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(12,3)", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(12,2)", false));
      // A row inserted without this column gets false; in MySQL boolean is a synonym for
      // tinyint(1), as is the bool used further down.
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("stat_pedido_impresso", "boolean default false", false));
      Gourmet_mesa_controle_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
      Tabelas.Add(Gourmet_mesa_controle_item);

      var Gourmet_mesa_controle_parcela = new Titanium.Tabela("gourmet_mesa_controle_parcela", "", false);
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_mesa_controle_parcela", "int AUTO_INCREMENT", true));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_mesa_controle", "int", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("nume_parcela", "smallint", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("nume_modalidade", "smallint", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_cliente", "smallint", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("stat_emissao_nfce_auto", "bool", false));
      Gourmet_mesa_controle_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
      Tabelas.Add(Gourmet_mesa_controle_parcela);

      // Has no codi_mesa_controle column, so nothing in these definitions ties a row of this table
      // to gourmet_mesa_controle.
      var Gourmet_pedido_consumo = new Titanium.Tabela("gourmet_pedido_consumo", "", false);
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("codi_pedido_consumo", "int AUTO_INCREMENT", true));
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("data_pedido", "date", false));
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("hora_pedido", "time", false));
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("nome_cliente", "varchar(45)", false));
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("obse_pedido", "varchar(500)", false));
      Gourmet_pedido_consumo.Campos.Add(new Titanium.Campo("nume_pedido", "int", false));
      Tabelas.Add(Gourmet_pedido_consumo);
    }
  }
}
