/*
 * Builds, in one constructor, an in-memory catalogue of database tables. Each Titanium.Tabela gets
 * a name and an ordered run of Titanium.Campo entries, and each entry is a column name, a SQL type
 * text in MySQL style and a boolean flag. Each table is filled with all its columns and then
 * appended to the public Tabelas list, so the list order is the order of the blocks below and each
 * Campos run keeps its columns in the written order. Nothing is read from a database or a file:
 * each new Estrutura rebuilds the whole catalogue from these literals. In every table shown, only
 * the first column, whose type text carries AUTO_INCREMENT, passes true as the flag, and every
 * other column passes false.
 */
using Titanium;

namespace Frota
{

    /// <summary>
    /// Holds the catalogue as plain data and has no method besides its constructor, so callers read
    /// Tabelas directly once the object exists; building two instances gives two separate lists of
    /// separate Tabela objects.
    /// </summary>
    public class Estrutura
    {
        /// <summary>
        /// Initialised where it is declared, so the list already exists when the constructor body
        /// starts its Add calls. As a public, non-readonly field, callers can add to it, remove
        /// from it or replace it after construction, and List keeps duplicates and insertion order,
        /// so the position of a table here is the position of its block.
        /// </summary>
        public System.Collections.Generic.List<Titanium.Tabela> Tabelas = new System.Collections.Generic.List<Titanium.Tabela>();

        /// <summary>
        /// Each block repeats one pattern: create a Tabela with the table name, an empty second
        /// argument and false, Add its Campo entries in column order, then Add the table to
        /// Tabelas. The local variable always has the same spelling as the name string, but only
        /// the string is passed on; the variable just scopes the Add calls. Moving a block changes
        /// the table's index in Tabelas, and reordering Campo lines changes the column order any
        /// reader of Campos sees.
        /// </summary>
        public Estrutura()
        {


            // First table added, so it sits at index 0 of Tabelas. Its key is int AUTO_INCREMENT,
            // which as a signed int counts up to 2,147,483,647, while the codi_ columns it carries
            // are smallint, signed range -32,768 to 32,767, so any key copied into them must stay
            // at or below 32,767.
            Titanium.Tabela farms_aplicacao_aerea = new Titanium.Tabela("farms_aplicacao_aerea", "", false);
            // The flag passed as true here goes only with the AUTO_INCREMENT type text; by default
            // MySQL hands out AUTO_INCREMENT values from 1 upward, so a stored 0 in any codi_
            // column elsewhere never equals a generated value.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("codi_aplicacao_aerea", "int AUTO_INCREMENT", true));
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            // codi_talhao is smallint, the same type as the AUTO_INCREMENT key declared for
            // farms_talhao further down, so the two columns can hold the same values without
            // conversion.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("codi_talhao", "smallint", false));
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("codi_motorista_operador", "smallint", false));
            // date not null with no default: the column may not hold NULL, so each insert has to
            // supply a date; a date column keeps day, month and year only, never a time of day.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("data_aplicacao", "date not null", false));
            // Held as text of at most 8 characters rather than as a number or time type, so the
            // database does no arithmetic or range check on it; a value such as 12345.67 is
            // exactly 8 characters and fits, one more character does not.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("hora_horimetro", "varchar(8)", false));
            // decimal(8,3) keeps 3 decimal places and 5 integer digits, so the largest value is
            // 99,999.999; not null default 0 means an insert that leaves the column out stores 0
            // instead of NULL, and sums over it need no NULL handling.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("qtde_vazao", "decimal(8,3) not null default 0", false));
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("qtde_carga", "decimal (8,3) not null default 0", false));
            // varchar(2) holds at most two characters; nothing in this schema limits which
            // two-character codes may be written.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("unid_carga_vazao", "varchar(2)", false));
            // Same not null default 0 rule as qtde_vazao: an insert that omits qtde_combustivel,
            // qtde_oleo or qtde_hectares stores 0 in each rather than NULL.
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("qtde_combustivel", "decimal (8,3) not null default 0", false));
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("qtde_oleo", "decimal (8,3) not null default 0", false));
            farms_aplicacao_aerea.Campos.Add(new Titanium.Campo("qtde_hectares", "decimal (8,3) not null default 0", false));
            // Added only after all of its columns, so when this line runs the Tabela already holds
            // its full list of twelve columns.
            this.Tabelas.Add(farms_aplicacao_aerea);



            // Second table in Tabelas. Its key is smallint AUTO_INCREMENT, so at most 32,767
            // positive keys can be generated; the entrada_tora table below carries
            // codi_mato_extracao as smallint too, matching this width. No foreign key is declared,
            // so the two are tied only by column name and type.
            Titanium.Tabela dalvatec_mato_extracao = new Titanium.Tabela("dalvatec_mato_extracao", "", false);
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("codi_mato_extracao", "smallint AUTO_INCREMENT", true));
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("nome_mato_extracao", "varchar(45)", false));
            // decimal(10,2) keeps two decimal places and eight integer digits, so the largest
            // value is 99,999,999.99; a value such as 12.345 has one decimal place more than the
            // column keeps.
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("valo_frete_metro_cubico", "decimal(10,2)", false));
            // smallint stores whole numbers only, up to 32,767; a distance given as 12.5 cannot be
            // kept with its fraction in this column.
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("dist_km_mato_extracao", "smallint", false));
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("loca_mato_extracao", "varchar(45)", false));
            // Neither date column is marked not null, so either may be NULL; nothing in these
            // definitions requires data_final_extracao to be on or after data_inicio_extracao.
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("data_inicio_extracao", "date", false));
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("data_final_extracao", "date", false));
            // varchar(100): up to 100 characters of free text, the only long text column in this
            // table.
            dalvatec_mato_extracao.Campos.Add(new Titanium.Campo("obse_mato_extracao", "varchar(100)", false));
            this.Tabelas.Add(dalvatec_mato_extracao);



            // Three-column table whose key is int AUTO_INCREMENT and which carries codi_tora as a
            // plain int; no table named for codi_tora is declared in this constructor.
            Titanium.Tabela dalvatec_extracao_tora = new Titanium.Tabela("dalvatec_extracao_tora", "", false);
            dalvatec_extracao_tora.Campos.Add(new Titanium.Campo("codi_extracao_tora", "int AUTO_INCREMENT", true));
            dalvatec_extracao_tora.Campos.Add(new Titanium.Campo("codi_tora", "int", false));
            // data_corte_tora may be NULL, since no not null is given.
            dalvatec_extracao_tora.Campos.Add(new Titanium.Campo("data_corte_tora", "date", false));
            this.Tabelas.Add(dalvatec_extracao_tora);



            // Largest of the tora tables. Its key is int AUTO_INCREMENT, and it carries two
            // vehicle columns, codi_veiculo_maquina and codi_veiculo_maquina_carreta, both
            // smallint, so one row can point to two vehicles at once.
            Titanium.Tabela dalvatec_entrada_tora = new Titanium.Tabela("dalvatec_entrada_tora", "", false);
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_entrada_tora", "int AUTO_INCREMENT", true));
            // Char without a length is a one-character column in SQL, and type names are
            // case-insensitive, so Char here, char and CHAR elsewhere in this file all give the
            // same one-character type.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("tipo_origem_tora", "Char", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("data_entrada_tora", "date", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_transporte_tora", "int", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_veiculo_maquina_carreta", "smallint", false));
            // Varchar(25) is the same type as varchar(25); the driver's name is stored as text of
            // up to 25 characters, not as a key into another table.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("nome_motorista", "Varchar(25)", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_mato_extracao", "smallint", false));
            // codi_patio_estoque_tora is smallint; no table with that name as its key is declared
            // in this constructor.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_patio_estoque_tora", "smallint", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("qtde_tora_carga", "int", false));
            // decimal(10,4) keeps four decimal places and six integer digits, so the largest value
            // is 999,999.9999, for example 38.1250 fits.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("metr_cubico_aritmetico_carga", "decimal(10,4)", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("metr_cubico_geometrico_carga", "decimal(10,4)", false));
            // Unlike the two volume columns above, this one is not null default 0, so a row
            // inserted without any of the three holds NULL in the first two and 0 in this one.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("metr_cubico_geometrico_amb", "decimal(10,4) not null default 0", false));
            // Per-unit and total freight are stored side by side, both at two places; nothing in
            // these definitions computes the total, so for 37.5 cubic metres at 45.20 the value
            // 1,695.00 has to be written by whatever inserts the row.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("fret_por_metro_cubico", "decimal(10,2)", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("fret_total", "decimal(10,2)", false));
            // Same per-unit and total pair as the freight columns, for price; both decimal(10,2),
            // up to 99,999,999.99.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("prec_por_metro_cubico", "decimal(10,2)", false));
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("prec_total", "decimal(10,2)", false));
            // codi_relacionamento is smallint here and in every other table of this file that
            // declares it, so values copied between those tables need no conversion.
            dalvatec_entrada_tora.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            this.Tabelas.Add(dalvatec_entrada_tora);


            // Ties to three other tables by column name only: codi_bomba_combustivel is smallint
            // like the key of frota_bomba_combustivel, codi_aplicacao_aerea is int like the key of
            // farms_aplicacao_aerea, and codi_veiculo_maquina is smallint like every other column
            // of that name.
            Titanium.Tabela frota_abastecimento_veiculo_maquina = new Titanium.Tabela("frota_abastecimento_veiculo_maquina", "", false);
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_abastecimento_veiculo_maquina", "int AUTO_INCREMENT", true));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_aplicacao_aerea", "int", false));

            // decimal(10,1) keeps one decimal place and nine integer digits, so the largest value
            // is 999,999,999.9; a reading of 12345.67 keeps only one decimal place here.
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("qtde_registrador_bomba", "decimal(10,1)", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("codi_motorista_operador", "smallint", false));
            // DATE in capitals is the same type as date; SQL type keywords are case-insensitive.
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("data_abastecimento", "DATE", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            // Litres and unit cost both keep three decimal places while cust_total keeps two, so a
            // product of the two must be brought to two places before it fits without loss: 40.125
            // times 5.499 gives 220.647375, which is 220.65 when rounded half up.
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("qtde_litros", "decimal(10,3)", false));
            // hora_km_atual is decimal(10,2), numeric here and in frota_manutencao, so the
            // database can compare and sort it by value.
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("hora_km_atual", "decimal(10,2)", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            // varchar(150): free text of up to 150 characters; a longer value does not fit this
            // column.
            frota_abastecimento_veiculo_maquina.Campos.Add(new Titanium.Campo("obse_abastecimento", "varchar(150)", false));
            this.Tabelas.Add(frota_abastecimento_veiculo_maquina);


            // Header table of a header and item pair. In this file each table whose name ends in
            // _item is declared right after the table whose key it carries; here the item table's
            // codi_ajuste_estoque_defensivo_fertilizante is int, matching this int AUTO_INCREMENT
            // key.
            Titanium.Tabela frota_ajuste_estoque_defensivo_fertilizante = new Titanium.Tabela("frota_ajuste_estoque_defensivo_fertilizante", "", false);
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_defensivo_fertilizante", "int AUTO_INCREMENT", true));
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_ajuste", "date", false));
            // One-character column; nothing in these definitions restricts which characters are
            // allowed.
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("tipo_ajuste", "Char", false));
            // nume_documento has different lengths across tables, 10, 15, 16 or 20 characters, so
            // a 16-character document number that fits in frota_manutencao does not fit a
            // varchar(10) nume_documento elsewhere.
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nume_documento", "varchar(15)", false));
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("obse_ajuste", "varchar(150)", false));
            // valo_ajuste is kept on the header while each item has its own cust_total; nothing in
            // these definitions keeps the header value equal to the sum of its items.
            frota_ajuste_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_ajuste", "decimal(10,2)", false));
            this.Tabelas.Add(frota_ajuste_estoque_defensivo_fertilizante);


            // Item table for the header above. Quantity and unit cost keep three decimal places
            // and the total two, for example 2.000 at 10.125 gives 20.250, which fits cust_total
            // as 20.25.
            Titanium.Tabela frota_ajuste_estoque_defensivo_fertilizante_item = new Titanium.Tabela("frota_ajuste_estoque_defensivo_fertilizante_item", "", false);
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_defensivo_fertilizante_item", "int AUTO_INCREMENT", true));
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_defensivo_fertilizante", "int", false));
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("qtde_ajuste", "decimal(10,3)", false));
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_ajuste_estoque_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            this.Tabelas.Add(frota_ajuste_estoque_defensivo_fertilizante_item);


            // Same shape as the defensivo_fertilizante adjustment header, with codi_almoxarifado
            // added as smallint, the type of the frota_almoxarifado key.
            Titanium.Tabela frota_ajuste_estoque_peca = new Titanium.Tabela("frota_ajuste_estoque_peca", "", false);
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_peca", "int AUTO_INCREMENT", true));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("data_ajuste", "date", false));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("tipo_ajuste", "Char", false));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("nume_documento", "varchar(15)", false));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("obse_ajuste", "varchar(150)", false));
            frota_ajuste_estoque_peca.Campos.Add(new Titanium.Campo("valo_ajuste", "decimal(10,2)", false));

            this.Tabelas.Add(frota_ajuste_estoque_peca);


            // Item table for the header above; codi_ajuste_estoque_peca is int like that header's
            // key, and codi_peca_reposicao is int like the key of frota_peca_reposicao.
            Titanium.Tabela frota_ajuste_estoque_peca_item = new Titanium.Tabela("frota_ajuste_estoque_peca_item", "", false);
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_peca_item", "int AUTO_INCREMENT", true));
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("codi_ajuste_estoque_peca", "int", false));
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            // decimal(10,3) keeps three decimal places, so fractional quantities such as 1.250 are
            // stored; the largest value is 9,999,999.999.
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("qtde_peca", "decimal(10,3)", false));
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_ajuste_estoque_peca_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            this.Tabelas.Add(frota_ajuste_estoque_peca_item);

            // Key is smallint AUTO_INCREMENT; tables such as frota_ajuste_estoque_peca,
            // frota_manutencao and frota_venda_almoxarifado carry codi_almoxarifado as smallint,
            // matching it.
            Titanium.Tabela frota_almoxarifado = new Titanium.Tabela("frota_almoxarifado", "", false);
            frota_almoxarifado.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint AUTO_INCREMENT", true));
            frota_almoxarifado.Campos.Add(new Titanium.Campo("nome_almoxarifado", "varchar(45)", false));
            // data_inicio_atividade may not be NULL and has no default, while data_final_atividade
            // below may be NULL, so a row always has a start date but may have no end date.
            frota_almoxarifado.Campos.Add(new Titanium.Campo("data_inicio_atividade", "date not null", false));
            frota_almoxarifado.Campos.Add(new Titanium.Campo("data_final_atividade", "date", false));
            this.Tabelas.Add(frota_almoxarifado);



            // Five-column table with an int AUTO_INCREMENT key and codi_defensivo_fertilizante as
            // int, the type of that product table's key.
            Titanium.Tabela frota_associacao_defensivo = new Titanium.Tabela("frota_associacao_defensivo", "", false);
            frota_associacao_defensivo.Campos.Add(new Titanium.Campo("codi_associacao_defensivo", "int AUTO_INCREMENT", true));
            frota_associacao_defensivo.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            // varchar(13) holds up to 13 characters as text, so leading zeros survive:
            // 0012345678905 stays 0012345678905 here, whereas the bigint codi_barras columns store
            // it as the number 12345678905.
            frota_associacao_defensivo.Campos.Add(new Titanium.Campo("nume_codigo_barras", "varchar(13)", false));
            frota_associacao_defensivo.Campos.Add(new Titanium.Campo("nome_produto_nf", "varchar(75)", false));
            // decimal(12,4) keeps four decimal places and eight integer digits, up to
            // 99,999,999.9999; fiscal_nfe_item declares qtde_por_unidade_nf with the same type, so
            // values can move between them without loss.
            frota_associacao_defensivo.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            this.Tabelas.Add(frota_associacao_defensivo);



            // Same five columns as frota_associacao_defensivo, with codi_peca as int in place of
            // codi_defensivo_fertilizante; the barcode is again text of up to 13 characters.
            Titanium.Tabela frota_associacao_peca = new Titanium.Tabela("frota_associacao_peca", "", false);
            frota_associacao_peca.Campos.Add(new Titanium.Campo("codi_associacao_peca", "int AUTO_INCREMENT", true));
            frota_associacao_peca.Campos.Add(new Titanium.Campo("codi_peca", "int", false));
            frota_associacao_peca.Campos.Add(new Titanium.Campo("nume_codigo_barras", "varchar(13)", false));
            frota_associacao_peca.Campos.Add(new Titanium.Campo("nome_produto_nf", "varchar(75)", false));
            frota_associacao_peca.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            this.Tabelas.Add(frota_associacao_peca);



            // Key is smallint AUTO_INCREMENT; abastecimento, entrada, estoque, outra saida and
            // venda tables for combustivel all carry codi_bomba_combustivel as smallint.
            Titanium.Tabela frota_bomba_combustivel = new Titanium.Tabela("frota_bomba_combustivel", "", false);
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint AUTO_INCREMENT", true));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("nome_bomba_combustivel", "varchar(45)", false));
            // Both activity dates may be NULL here, unlike frota_almoxarifado, where the start
            // date is not null.
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("data_inicio_atividade", "DATE", false));
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("data_final_atividade", "DATE", false));
            // cust_medio_atual is decimal(10,3), the same scale as the cust_unitario columns of
            // the combustivel tables, so a unit cost copied from this column keeps all three
            // decimal places.
            frota_bomba_combustivel.Campos.Add(new Titanium.Campo("cust_medio_atual", "decimal(10,3)", false));
            this.Tabelas.Add(frota_bomba_combustivel);



            // Product table with an int AUTO_INCREMENT key. Several tables carry
            // codi_defensivo_fertilizante as int: the estoque, associacao, ajuste item, entrada
            // item, saida item and pedido compra item tables, and fiscal_nfe_item.
            Titanium.Tabela frota_defensivo_fertilizante = new Titanium.Tabela("frota_defensivo_fertilizante", "", false);
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int AUTO_INCREMENT", true));

            // bigint holds up to 9,223,372,036,854,775,807, so a 13-digit barcode fits, but as a
            // number it drops leading zeros; not null default 0 stores 0 when an insert leaves it
            // out.
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_barras", "bigint not null default 0", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nome_defensivo_fertilizante", "varchar(50)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("refe_fabricante", "varchar(20)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            // codi_grupo_defensivo_fertilizante is smallint, the type of the
            // frota_grupo_defensivo_fertilizante key declared further down.
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_grupo_defensivo_fertilizante", "smallint", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_secao_estoque", "smallint", false));
            // Minimum and current stock are both decimal(10,3); nothing in these definitions
            // updates esto_atual from the estoque, entrada or saida tables.
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("esto_minimo", "decimal(10,3)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("esto_atual", "decimal(10,3)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("prec_ultima_compra", "decimal(10,3)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("cust_medio_atual", "decimal(10,3)", false));
            // Two free-text columns of up to 200 characters each, the longest text columns in this
            // table.
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("form_defensivo_fertilizante", "varchar(200)", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("apli_defensivo_fertilizante", "varchar(200)", false));
            // data_cadastro and data_baixa_cadastro are both nullable dates; a NULL
            // data_baixa_cadastro is simply an absent value as far as the schema goes.
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            frota_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_baixa_cadastro", "DATE", false));
            this.Tabelas.Add(frota_defensivo_fertilizante);




            // Key is smallint AUTO_INCREMENT; frota_outra_saida_almoxarifado and
            // frota_outra_saida_combustivel carry codi_destinacao_outra_saida as smallint.
            Titanium.Tabela frota_destinacao_outra_saida = new Titanium.Tabela("frota_destinacao_outra_saida", "", false);
            frota_destinacao_outra_saida.Campos.Add(new Titanium.Campo("codi_destinacao_outra_saida", "smallint AUTO_INCREMENT", true));
            frota_destinacao_outra_saida.Campos.Add(new Titanium.Campo("nome_destinacao_outra_saida", "varchar(45)", false));
            frota_destinacao_outra_saida.Campos.Add(new Titanium.Campo("data_inicio_atividade", "DATE", false));
            frota_destinacao_outra_saida.Campos.Add(new Titanium.Campo("data_final_atividade", "DATE", false));
            this.Tabelas.Add(frota_destinacao_outra_saida);



            // Key is smallint AUTO_INCREMENT, carried as smallint by frota_movimentacao_documento;
            // peri_vencimento is char, one character.
            Titanium.Tabela frota_documento_vistoria = new Titanium.Tabela("frota_documento_vistoria", "", false);
            frota_documento_vistoria.Campos.Add(new Titanium.Campo("codi_documento_vistoria", "smallint AUTO_INCREMENT", true));
            frota_documento_vistoria.Campos.Add(new Titanium.Campo("desc_documento_vistoria", "varchar(45)", false));
            frota_documento_vistoria.Campos.Add(new Titanium.Campo("peri_vencimento", "char", false));
            this.Tabelas.Add(frota_documento_vistoria);



            // Stores quantity and unit price at three places and the total at two: 1,000.000 at
            // 5.123 gives 5,123.000, which fits valo_total_entrada as 5,123.00.
            Titanium.Tabela frota_entrada_combustivel = new Titanium.Tabela("frota_entrada_combustivel", "", false);
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("codi_entrada_combustivel", "int AUTO_INCREMENT", true));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("data_entrada_combustivel", "DATE", false));
            // codi_fornecedor is smallint here and in frota_manutencao; no table keyed by
            // codi_fornecedor is declared in this constructor.
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("codi_fornecedor", "smallint", false));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("qtde_entrada_combustivel", "decimal(10,3)", false));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3)", false));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("valo_total_entrada", "decimal(10,2)", false));
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("obse_entrada_combustivel", "varchar(150)", false));
            // nume_documento here is varchar(20), the longest nume_documento in this file
            // alongside frota_venda_combustivel.
            frota_entrada_combustivel.Campos.Add(new Titanium.Campo("nume_documento", "varchar(20)", false));
            this.Tabelas.Add(frota_entrada_combustivel);



            // Header of an entry with money totals. Only valo_total_icms and valo_total_desconto
            // are not null default 0; valo_total_produto, valo_total_frete and valo_liquido may be
            // NULL, so a query adding them needs to treat NULL explicitly.
            Titanium.Tabela frota_entrada_defensivo_fertilizante = new Titanium.Tabela("frota_entrada_defensivo_fertilizante", "", false);
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_entrada_defensivo_fertilizante", "int AUTO_INCREMENT", true));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nume_documento", "varchar(15)", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2)", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_icms", "decimal(10,2) not null default 0", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2)", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null default 0", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            // Both link columns are int not null default 0: an insert that omits them stores 0,
            // and since AUTO_INCREMENT keys start at 1 by default, 0 equals no generated key of
            // the tables they name.
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_pedido_compra", "int not null default 0", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_nf_entrada", "int not null default 0", false));
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("obse_entrada", "varchar(150)", false));
            // Two separate free-text columns of up to 150 characters, obse_entrada and
            // hist_lancamento.
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            // char(1) is the same one-character type as the bare char used in other tables.
            frota_entrada_defensivo_fertilizante.Campos.Add(new Titanium.Campo("situ_entrada", "char(1)", false));
            this.Tabelas.Add(frota_entrada_defensivo_fertilizante);



            // Item table for the entry header above. Quantity and unit value keep four decimal
            // places and the total two: 2.5000 at 123.4567 gives 308.64175, which fits valo_total
            // as 308.64 when rounded half up.
            Titanium.Tabela frota_entrada_defensivo_fertilizante_item = new Titanium.Tabela("frota_entrada_defensivo_fertilizante_item", "", false);
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_entrada_defensivo_fertilizante_item", "int AUTO_INCREMENT", true));
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_entrada_defensivo_fertilizante", "int", false));
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4)", false));
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            // Int, matching the int AUTO_INCREMENT key of
            // frota_pedido_compra_defensivo_fertilizante_item declared further down.
            frota_entrada_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_defensivo_fertilizante_item", "int", false));
            this.Tabelas.Add(frota_entrada_defensivo_fertilizante_item);



            // Same columns as frota_entrada_defensivo_fertilizante plus codi_almoxarifado, with
            // the status column named situ_entrada_peca instead of situ_entrada; code that reads
            // both tables has to use the two names.
            Titanium.Tabela frota_entrada_peca_reposicao = new Titanium.Tabela("frota_entrada_peca_reposicao", "", false);
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("codi_entrada_peca_reposicao", "int AUTO_INCREMENT", true));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("data_entrada", "date", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("nume_documento", "varchar(15)", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2)", false));
            // Same default rule as the defensivo entry: ICMS and discount default to 0, product,
            // freight and net totals may be NULL.
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("valo_total_icms", "decimal(10,2) not null default 0", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2)", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null default 0", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("codi_pedido_compra", "int not null default 0", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("codi_nf_entrada", "int not null default 0", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("obse_entrada", "varchar(150)", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("hist_lancamento", "varchar(150)", false));
            frota_entrada_peca_reposicao.Campos.Add(new Titanium.Campo("situ_entrada_peca", "char(1)", false));
            this.Tabelas.Add(frota_entrada_peca_reposicao);


            // Item table for the part entry above, with the same four-place quantity and unit
            // value and two-place total as the defensivo entry item.
            Titanium.Tabela frota_entrada_peca_reposicao_item = new Titanium.Tabela("frota_entrada_peca_reposicao_item", "", false);
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("codi_entrada_peca_reposicao_item", "int AUTO_INCREMENT", true));
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("codi_entrada_peca_reposicao", "int", false));
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("qtde_entrada", "decimal(10,4)", false));
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            // Int, matching the int AUTO_INCREMENT key of frota_pedido_compra_almoxarifado_item.
            frota_entrada_peca_reposicao_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_almoxarifado_item", "int", false));
            this.Tabelas.Add(frota_entrada_peca_reposicao_item);



            // Stock row with a smallint pump column, a date, a three-place quantity and a
            // two-place value; only the AUTO_INCREMENT column is flagged, so these definitions
            // mark no pair of pump and date as unique.
            Titanium.Tabela frota_estoque_combustivel = new Titanium.Tabela("frota_estoque_combustivel", "", false);
            frota_estoque_combustivel.Campos.Add(new Titanium.Campo("codi_estoque_combustivel", "int AUTO_INCREMENT", true));
            frota_estoque_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            frota_estoque_combustivel.Campos.Add(new Titanium.Campo("data_estoque", "DATE", false));
            // decimal(10,3) for quantity and decimal(10,2) for value, the same pair used by the
            // defensivo and peca stock tables below.
            frota_estoque_combustivel.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            frota_estoque_combustivel.Campos.Add(new Titanium.Campo("valo_estoque", "decimal(10,2)", false));
            this.Tabelas.Add(frota_estoque_combustivel);



            // Same shape as the fuel stock table, with codi_defensivo_fertilizante as int in place
            // of the pump column.
            Titanium.Tabela frota_estoque_defensivo_fertilizante = new Titanium.Tabela("frota_estoque_defensivo_fertilizante", "", false);
            frota_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_estoque_defensivo_fertilizante", "int AUTO_INCREMENT", true));
            frota_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            frota_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_estoque", "DATE", false));
            frota_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            frota_estoque_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_estoque", "decimal(10,2)", false));
            this.Tabelas.Add(frota_estoque_defensivo_fertilizante);



            // Same shape again, with both codi_almoxarifado (smallint) and codi_peca_reposicao
            // (int), so one row can pair a warehouse with a part.
            Titanium.Tabela frota_estoque_peca_reposicao = new Titanium.Tabela("frota_estoque_peca_reposicao", "", false);
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("codi_estoque_peca_reposicao", "int AUTO_INCREMENT", true));
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("data_estoque", "DATE", false));
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("qtde_estoque", "decimal(10,3)", false));
            frota_estoque_peca_reposicao.Campos.Add(new Titanium.Campo("valo_estoque", "decimal(10,2)", false));
            this.Tabelas.Add(frota_estoque_peca_reposicao);



            // Key is smallint AUTO_INCREMENT, carried as smallint by
            // frota_romaneio_carga_madeira_item.
            Titanium.Tabela frota_especie_madeira = new Titanium.Tabela("frota_especie_madeira", "", false);
            frota_especie_madeira.Campos.Add(new Titanium.Campo("codi_especie_madeira", "smallint AUTO_INCREMENT", true));
            frota_especie_madeira.Campos.Add(new Titanium.Campo("nome_especie_madeira", "varchar(45)", false));
            frota_especie_madeira.Campos.Add(new Titanium.Campo("nome_cientifico_madeira", "varchar(45)", false));
            // Nullable start and end dates, with the same column names as in the mato_extracao
            // table but on a separate table.
            frota_especie_madeira.Campos.Add(new Titanium.Campo("data_inicio_extracao", "date", false));
            frota_especie_madeira.Campos.Add(new Titanium.Campo("data_final_extracao", "date", false));
            this.Tabelas.Add(frota_especie_madeira);


            // Two-column table; frota_madeira_serrada carries codi_grupo_madeira_serrada as
            // smallint, matching this key.
            Titanium.Tabela frota_grupo_madeira_serrada = new Titanium.Tabela("frota_grupo_madeira_serrada", "", false);
            frota_grupo_madeira_serrada.Campos.Add(new Titanium.Campo("codi_grupo_madeira_serrada", "smallint AUTO_INCREMENT", true));
            frota_grupo_madeira_serrada.Campos.Add(new Titanium.Campo("nome_grupo_madeira_serrada", "varchar(45)", false));
            this.Tabelas.Add(frota_grupo_madeira_serrada);


            // Key is smallint AUTO_INCREMENT, carried as smallint by
            // frota_romaneio_carga_madeira_item.
            Titanium.Tabela frota_madeira_serrada = new Titanium.Tabela("frota_madeira_serrada", "", false);
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("codi_madeira_serrada", "smallint AUTO_INCREMENT", true));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("codi_grupo_madeira_serrada", "smallint", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("nome_madeira_serrada", "varchar(45)", false));
            // varchar(2), at most two characters, with no restriction on which codes are written.
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("unid_venda", "varchar(2)", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("valo_pauta", "decimal(10,2)", false));
            // decimal(5,2) keeps two decimal places and three integer digits, so the largest value
            // is 999.99; decimal(4,2) in the next columns stops at 99.99.
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("cabe_peca_metro", "decimal(4,2)", false));
            // The three cm columns are decimal(4,2), so values such as 30.00 or 5.50 fit, and
            // 100.00 does not.
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("larg_peca_cm", "decimal(4,2)", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("espe_peca_cm", "decimal(4,2)", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("reba_peca_cm", "decimal(4,2)", false));
            frota_madeira_serrada.Campos.Add(new Titanium.Campo("cabe_peca_metro", "decimal(4,2)", false));
            this.Tabelas.Add(frota_madeira_serrada);


            // Header of a maintenance record with an int AUTO_INCREMENT key; frota_manutencao_item
            // carries codi_manutencao as int. Of its link columns, codi_entrada_peca_reposicao is
            // int like that table's key, the rest are smallint.
            Titanium.Tabela frota_manutencao = new Titanium.Tabela("frota_manutencao", "", false);
            frota_manutencao.Campos.Add(new Titanium.Campo("codi_manutencao", "int AUTO_INCREMENT", true));
            frota_manutencao.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));

            frota_manutencao.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));

            frota_manutencao.Campos.Add(new Titanium.Campo("codi_entrada_peca_reposicao", "int", false));

            frota_manutencao.Campos.Add(new Titanium.Campo("codi_fornecedor", "smallint", false));
            frota_manutencao.Campos.Add(new Titanium.Campo("codi_motorista", "smallint", false));
            // varchar(16), one of four different nume_documento lengths in this file.
            frota_manutencao.Campos.Add(new Titanium.Campo("nume_documento", "varchar(16)", false));

            // Two smallint user columns sit side by side; both have the same type as the
            // frota_usuario_almoxarifado key.
            frota_manutencao.Campos.Add(new Titanium.Campo("codi_usuario_responsavel_entrega", "smallint", false));

            frota_manutencao.Campos.Add(new Titanium.Campo("codi_usuario_responsavel_recebimento", "smallint", false));

            frota_manutencao.Campos.Add(new Titanium.Campo("data_manutencao", "date", false));
            frota_manutencao.Campos.Add(new Titanium.Campo("valo_manutencao", "decimal(10,2)", false));
            // char, a single character; nothing in these definitions restricts which characters
            // are used.
            frota_manutencao.Campos.Add(new Titanium.Campo("tipo_interno_externo", "char", false));
            // decimal(10,2), the same type as hora_km_atual in
            // frota_abastecimento_veiculo_maquina.
            frota_manutencao.Campos.Add(new Titanium.Campo("hora_km_atual", "decimal(10,2)", false));
            frota_manutencao.Campos.Add(new Titanium.Campo("obse_manutencao", "varchar(150)", false));
            this.Tabelas.Add(frota_manutencao);



            // Item table for the maintenance header. Each row carries both codi_peca_reposicao and
            // codi_servico_manutencao, plus a one-character tipo_grupo_peca_servico and a text
            // name of up to 50 characters.
            Titanium.Tabela frota_manutencao_item = new Titanium.Tabela("frota_manutencao_item", "", false);
            frota_manutencao_item.Campos.Add(new Titanium.Campo("codi_manutencao_item", "int AUTO_INCREMENT", true));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("codi_manutencao", "int", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("tipo_grupo_peca_servico", "CHAR", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("codi_servico_manutencao", "smallint", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("nome_peca_servico", "varchar(50)", false));
            // Quantity keeps three places, unit value four and the total two: 3.000 at 15.7550
            // gives 47.2650, which is 47.27 when rounded half up into valo_total_manutencao_item.
            frota_manutencao_item.Campos.Add(new Titanium.Campo("qtde_peca_servico", "decimal(10,3)", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            frota_manutencao_item.Campos.Add(new Titanium.Campo("valo_total_manutencao_item", "decimal(10,2)", false));
            // Int, matching the int AUTO_INCREMENT key of frota_entrada_peca_reposicao_item.
            frota_manutencao_item.Campos.Add(new Titanium.Campo("codi_entrada_peca_reposicao_item", "int", false));
            this.Tabelas.Add(frota_manutencao_item);



            // Document movement row: a smallint codi_documento_vistoria matching
            // frota_documento_vistoria, two nullable dates, a 150-character history text, and
            // smallint vehicle and company columns.
            Titanium.Tabela frota_movimentacao_documento = new Titanium.Tabela("frota_movimentacao_documento", "", false);
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("codi_movimentacao_documento", "int AUTO_INCREMENT", true));
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("data_movimentacao_documento", "DATE", false));
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("codi_documento_vistoria", "smallint", false));
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("hist_movimentacao_documento", "varchar(150)", false));
            // data_validade_documento is a plain date column, so the database can compare and sort
            // it chronologically.
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("data_validade_documento", "DATE", false));
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            frota_movimentacao_documento.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            this.Tabelas.Add(frota_movimentacao_documento);



            // Tyre movement row with smallint columns for motorista, vehicle, tyre, position and
            // company; codi_pneu and codi_posicao_pneu are smallint like the keys of frota_pneu
            // and frota_posicao_pneu.
            Titanium.Tabela frota_movimentacao_pneu = new Titanium.Tabela("frota_movimentacao_pneu", "", false);
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_movimentacao_pneu", "int AUTO_INCREMENT", true));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("data_movimentacao_pneu", "DATE", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("valo_custo_operacao", "decimal(10,2)", false));
            // oper_pneu is char, one character.
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("oper_pneu", "char", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_motorista", "smallint", false));
            // Stored as text of up to 10 characters, so comparisons are by character rather than
            // by value: '900' sorts after '1200', because '9' comes after '1'.
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("hora_km_veiculo", "varchar(10)", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("hist_movimentacao_pneu", "varchar(150)", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_pneu", "smallint", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_posicao_pneu", "smallint", false));
            frota_movimentacao_pneu.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            this.Tabelas.Add(frota_movimentacao_pneu);



            // Key is smallint AUTO_INCREMENT; the description is at most 25 characters and
            // codi_marca_fabricante is smallint.
            Titanium.Tabela frota_modelo_pneu = new Titanium.Tabela("frota_modelo_pneu", "", false);
            frota_modelo_pneu.Campos.Add(new Titanium.Campo("codi_modelo_pneu", "smallint AUTO_INCREMENT", true));
            frota_modelo_pneu.Campos.Add(new Titanium.Campo("desc_modelo_pneu", "varchar(25)", false));
            frota_modelo_pneu.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            this.Tabelas.Add(frota_modelo_pneu);



            // Key is smallint AUTO_INCREMENT, the type that frota_defensivo_fertilizante uses for
            // codi_grupo_defensivo_fertilizante; tipo_grupo_defensivo_fertilizante is char(1).
            Titanium.Tabela frota_grupo_defensivo_fertilizante = new Titanium.Tabela("frota_grupo_defensivo_fertilizante", "", false);
            frota_grupo_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_grupo_defensivo_fertilizante", "smallint AUTO_INCREMENT", true));
            frota_grupo_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nome_grupo_defensivo_fertilizante", "varchar(45)", false));
            frota_grupo_defensivo_fertilizante.Campos.Add(new Titanium.Campo("tipo_grupo_defensivo_fertilizante", "char(1)", false));
            this.Tabelas.Add(frota_grupo_defensivo_fertilizante);



            // Key is smallint AUTO_INCREMENT, carried as smallint by frota_peca_reposicao and
            // frota_servico_manutencao; tipo_grupo_peca_servico is char(1), the same width as the
            // CHAR column of that name in frota_manutencao_item.
            Titanium.Tabela frota_grupo_peca_servico = new Titanium.Tabela("frota_grupo_peca_servico", "", false);
            frota_grupo_peca_servico.Campos.Add(new Titanium.Campo("codi_grupo_peca_servico", "smallint AUTO_INCREMENT", true));
            frota_grupo_peca_servico.Campos.Add(new Titanium.Campo("nome_grupo_peca_servico", "varchar(45)", false));
            frota_grupo_peca_servico.Campos.Add(new Titanium.Campo("tipo_grupo_peca_servico", "char(1)", false));
            this.Tabelas.Add(frota_grupo_peca_servico);



            // Header for an outgoing warehouse record; codi_almoxarifado and
            // codi_destinacao_outra_saida are smallint like the keys of those tables.
            Titanium.Tabela frota_outra_saida_almoxarifado = new Titanium.Tabela("frota_outra_saida_almoxarifado", "", false);
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("codi_outra_saida_almoxarifado", "int AUTO_INCREMENT", true));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("codi_destinacao_outra_saida", "smallint", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            // Both person columns are plain text of up to 20 characters rather than keys, so a
            // longer name does not fit.
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("nome_entregue_por", "varchar(20)", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("nome_recebido_por", "varchar(20)", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("data_outra_saida_almoxarifado", "date", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("valo_outra_saida_almoxarifado", "decimal(10,2)", false));
            frota_outra_saida_almoxarifado.Campos.Add(new Titanium.Campo("obse_outra_saida_almoxarifado", "varchar(150)", false));
            this.Tabelas.Add(frota_outra_saida_almoxarifado);


            // Item table for the header above, with the same quantity, unit cost and total types
            // as the ajuste_estoque_peca item.
            Titanium.Tabela frota_outra_saida_almoxarifado_item = new Titanium.Tabela("frota_outra_saida_almoxarifado_item", "", false);
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_outra_saida_almoxarifado_item", "int AUTO_INCREMENT", true));
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_outra_saida_almoxarifado", "int", false));
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("qtde_peca", "decimal(10,3)", false));
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_outra_saida_almoxarifado_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            this.Tabelas.Add(frota_outra_saida_almoxarifado_item);



            // Mirrors the fuel supply table's pump, register, litre and cost columns, with
            // codi_destinacao_outra_saida in place of vehicle and operator.
            Titanium.Tabela frota_outra_saida_combustivel = new Titanium.Tabela("frota_outra_saida_combustivel", "", false);
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("codi_outra_saida_combustivel", "int AUTO_INCREMENT", true));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            // decimal(10,1), the same type as qtde_registrador_bomba in
            // frota_abastecimento_veiculo_maquina.
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("qtde_registrador_bomba", "decimal(10,1)", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("codi_destinacao_outra_saida", "smallint", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("data_outra_saida_combustivel", "DATE", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("qtde_litros", "decimal(10,3)", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            frota_outra_saida_combustivel.Campos.Add(new Titanium.Campo("obse_outra_saida_combustivel", "varchar(150)", false));
            this.Tabelas.Add(frota_outra_saida_combustivel);



            // Part table with an int AUTO_INCREMENT key; the ajuste, entrada, estoque, manutencao,
            // outra saida, pedido compra and venda item tables, and fiscal_nfe_item, carry
            // codi_peca_reposicao as int.
            Titanium.Tabela frota_peca_reposicao = new Titanium.Tabela("frota_peca_reposicao", "", false);
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int AUTO_INCREMENT", true));

            // Same bigint not null default 0 barcode as frota_defensivo_fertilizante: 13 digits
            // fit, leading zeros are not kept, and 0 is stored when the column is left out.
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_barras", "bigint not null default 0", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("nome_peca_reposicao", "varchar(50)", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            // codi_secao_peca and codi_grupo_peca_servico are smallint like the keys of
            // frota_secao_peca and frota_grupo_peca_servico.
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_secao_peca", "smallint", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("codi_grupo_peca_servico", "smallint", false));
            // Two 20-character text columns, kept as text so that letters, dashes and leading
            // zeros survive.
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("nume_original", "varchar(20)", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("nume_paralelo", "varchar(20)", false));
            // decimal(10,3) for both minimum stock and average cost.
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("esto_minimo_peca", "decimal(10,3)", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("cust_medio_atual", "decimal(10,3)", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("apli_peca_reposicao", "varchar(200)", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            frota_peca_reposicao.Campos.Add(new Titanium.Campo("data_baixa_cadastro", "DATE", false));
            this.Tabelas.Add(frota_peca_reposicao);


            // Purchase order header with an int AUTO_INCREMENT key;
            // frota_pedido_compra_almoxarifado_item carries codi_pedido_compra_almoxarifado as
            // int. It has five smallint user columns and a smallint codi_veiculo_maquina.
            Titanium.Tabela frota_pedido_compra_almoxarifado = new Titanium.Tabela("frota_pedido_compra_almoxarifado", "", false);
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_pedido_compra_almoxarifado", "int AUTO_INCREMENT", true));

            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("data_pedido_compra", "date", false));
            // nota_fiscal is int, so a number with leading zeros or letters cannot be stored as
            // written.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("nota_fiscal", "int", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_comprador", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_solicitante", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_recebedor", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_conferente", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_montador", "smallint", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            // just_motivo_compra and cond_pagamento are each free text of up to 60 characters.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("just_motivo_compra", "varchar(60)", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("cond_pagamento", "varchar(60)", false));
            // not null default 0: a row inserted without these columns stores 0 in both.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_vista", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_prazo", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("data_vencimento", "date", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("nome_vendedor", "varchar(30)", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("nome_transportadora", "varchar(30)", false));
            // Only valo_total_produto and valo_total_icms get default 0; the five columns after
            // them are not null without a default, so each insert has to give them a value, even
            // if that value is 0.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_icms", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_outras", "decimal(10,2) not null", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_seguros", "decimal(10,2) not null", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2) not null", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("valo_total_liquido", "decimal(10,2) not null", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("obse_pedido_compra", "varchar(120)", false));
            // Three separate nullable dates, each holding day, month and year only.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("data_entrega", "date", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("data_montagem", "date", false));
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("data_autorizacao", "date", false));
            // Free text of up to 80 characters.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("chav_autorizacao", "varchar(80)", false));
            // char, a single character.
            frota_pedido_compra_almoxarifado.Campos.Add(new Titanium.Campo("situ_pedido_compra", "char", false));
            this.Tabelas.Add(frota_pedido_compra_almoxarifado);


            // Item table for the order above. All four value columns are not null default 0, so an
            // item inserted with only its links stores zeros rather than NULLs.
            Titanium.Tabela frota_pedido_compra_almoxarifado_item = new Titanium.Tabela("frota_pedido_compra_almoxarifado_item", "", false);
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_almoxarifado_item", "int AUTO_INCREMENT", true));
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_almoxarifado", "int", false));
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            // Quantity keeps three places, unit value four and total two: 4.000 at 12.3456 gives
            // 49.3824, which is 49.38 when rounded.
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("qtde_peca", "decimal(10,3) not null default 0", false));
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null default 0", false));
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_almoxarifado_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2) not null default 0", false));
            this.Tabelas.Add(frota_pedido_compra_almoxarifado_item);


            // Purchase order header for defensivo_fertilizante; valo_total_icms defaults to 0,
            // while product, freight, discount and net totals are not null without a default and
            // must be supplied.
            Titanium.Tabela frota_pedido_compra_defensivo_fertilizante = new Titanium.Tabela("frota_pedido_compra_defensivo_fertilizante", "", false);
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_pedido_compra_defensivo_fertilizante", "int AUTO_INCREMENT", true));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_pedido_compra", "date", false));
            // A second nullable date beside data_pedido_compra.
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_vencimento_pedido", "date", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nume_documento", "varchar(15)", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("obse_pedido_compra", "varchar(150)", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2) not null", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_icms", "decimal(10,2) not null default 0", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_frete", "decimal(10,2) not null", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_total_desconto", "decimal(10,2) not null", false));
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2) not null", false));
            // char(1), a single character.
            frota_pedido_compra_defensivo_fertilizante.Campos.Add(new Titanium.Campo("situ_pedido_compra", "char(1)", false));
            this.Tabelas.Add(frota_pedido_compra_defensivo_fertilizante);


            // Item table for the order above. All five numeric columns are not null without a
            // default, so each insert must supply qtde_pedido_compra, valo_unitario, valo_total
            // and qtde_entregue.
            Titanium.Tabela frota_pedido_compra_defensivo_fertilizante_item = new Titanium.Tabela("frota_pedido_compra_defensivo_fertilizante_item", "", false);
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_defensivo_fertilizante_item", "int AUTO_INCREMENT", true));
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_pedido_compra_defensivo_fertilizante", "int", false));
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("qtde_pedido_compra", "decimal(10,3) not null", false));
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            // qtde_entregue has the same decimal(10,3) type as qtde_pedido_compra, so the two can
            // be compared without conversion.
            frota_pedido_compra_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("qtde_entregue", "decimal(10,3) not null", false));
            this.Tabelas.Add(frota_pedido_compra_defensivo_fertilizante_item);



            // Sales order header with an int AUTO_INCREMENT key. It carries
            // codi_romaneio_carga_madeira as int while frota_romaneio_carga_madeira carries
            // codi_pedido_venda_madeira as int, so each of the two tables holds the other's key.
            Titanium.Tabela frota_pedido_venda_madeira = new Titanium.Tabela("frota_pedido_venda_madeira", "", false);
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_pedido_venda_madeira", "int AUTO_INCREMENT", true));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("nume_pedido_venda", "varchar(10)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_forma_pagamento", "smallint", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("desc_forma_pagamento", "varchar(25)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("data_pedido_venda", "date", false));
            // time holds a time of day with no date; data_pedido_venda and hora_pedido_venda are
            // kept in separate columns.
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("hora_pedido_venda", "time", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_vendedor_representante", "smallint", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("nume_pedido_representante", "varchar(20)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("tipo_carga_aceito", "varchar(20)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_usuario_responsavel", "smallint", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("valo_bruto", "decimal(10,2)", false));
            // decimal(6,2) stops at 9,999.99, so a value such as 12.50 fits; the type alone places
            // no upper limit of 100 on it.
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("valo_liquido", "decimal(10,2)", false));
            // varchar(1024), the widest text column in this table.
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("obse_pedido_venda", "varchar(1024)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("data_previsao_carregamento", "date", false));
            // tipo_frete and stat_pedido_venda are each char, a single character.
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("tipo_frete", "char", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("valo_frete_unitario", "decimal(10,2)", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("stat_pedido_venda", "char", false));
            frota_pedido_venda_madeira.Campos.Add(new Titanium.Campo("codi_romaneio_carga_madeira", "int", false));
            this.Tabelas.Add(frota_pedido_venda_madeira);


            // Item table for the sales order; codi_pedido_venda_madeira is int like the header
            // key, and codi_unidade_medida is smallint.
            Titanium.Tabela frota_pedido_venda_madeira_item = new Titanium.Tabela("frota_pedido_venda_madeira_item", "", false);
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("codi_pedido_venda_madeira_item", "smallint AUTO_INCREMENT", true));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("codi_pedido_venda_madeira", "int", false));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            // decimal(12,4) for quantity and unit value, up to 99,999,999.9999; the money columns
            // are decimal(12,2), up to 9,999,999,999.99.
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("qtde_produto", "decimal(12,4)", false));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(12,4)", false));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("valo_total_liquido", "decimal(12,2)", false));
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(12,2)", false));
            // decimal(6,2), the same type as perc_desconto in the header.
            frota_pedido_venda_madeira_item.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(frota_pedido_venda_madeira_item);



            // Tyre table with a smallint AUTO_INCREMENT key, carried as smallint by
            // frota_movimentacao_pneu; codi_tipo_pneu is smallint like the key of frota_tipo_pneu.
            Titanium.Tabela frota_pneu = new Titanium.Tabela("frota_pneu", "", false);
            frota_pneu.Campos.Add(new Titanium.Campo("codi_pneu", "smallint AUTO_INCREMENT", true));
            // nume_pneu is text of up to 10 characters; nume_medida_pneu and mode_pneu are text of
            // up to 15.
            frota_pneu.Campos.Add(new Titanium.Campo("nume_pneu", "varchar(10)", false));
            frota_pneu.Campos.Add(new Titanium.Campo("codi_marca_fabricante", "smallint", false));
            frota_pneu.Campos.Add(new Titanium.Campo("nume_medida_pneu", "varchar(15)", false));
            frota_pneu.Campos.Add(new Titanium.Campo("mode_pneu", "varchar(15)", false));
            frota_pneu.Campos.Add(new Titanium.Campo("codi_tipo_pneu", "smallint", false));
            // char, a single character.
            frota_pneu.Campos.Add(new Titanium.Campo("stat_pneu", "char", false));
            frota_pneu.Campos.Add(new Titanium.Campo("data_cadastro", "DATE", false));
            // Both user columns are text of up to 25 characters rather than keys.
            frota_pneu.Campos.Add(new Titanium.Campo("nome_usuario_cadastro", "varchar(25)", false));
            frota_pneu.Campos.Add(new Titanium.Campo("data_movimento", "DATE", false));
            frota_pneu.Campos.Add(new Titanium.Campo("data_baixa_pneu", "DATE", false));
            frota_pneu.Campos.Add(new Titanium.Campo("nome_usuario_baixa", "varchar(25)", false));
            frota_pneu.Campos.Add(new Titanium.Campo("obse_pneu", "varchar(150)", false));
            this.Tabelas.Add(frota_pneu);



            // Two-column table; the key is smallint AUTO_INCREMENT and the description holds up to
            // 25 characters.
            Titanium.Tabela frota_posicao_pneu = new Titanium.Tabela("frota_posicao_pneu", "", false);
            frota_posicao_pneu.Campos.Add(new Titanium.Campo("codi_posicao_pneu", "smallint AUTO_INCREMENT", true));
            frota_posicao_pneu.Campos.Add(new Titanium.Campo("desc_posicao_pneu", "varchar(25)", false));
            this.Tabelas.Add(frota_posicao_pneu);



            // Revenue row with smallint company and vehicle columns and a text number of up to 10
            // characters.
            Titanium.Tabela frota_receita_frete_servico = new Titanium.Tabela("frota_receita_frete_servico", "", false);
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("codi_receita_frete_servico", "int AUTO_INCREMENT", true));
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("nume_receita", "varchar(10)", false));
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("data_receita", "date", false));
            // decimal(12,2) keeps two decimal places and ten integer digits, up to
            // 9,999,999,999.99, wider than the decimal(10,2) money columns in most tables here.
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("valo_receita", "decimal(12,2)", false));
            frota_receita_frete_servico.Campos.Add(new Titanium.Campo("obse_receita", "varchar(128)", false));
            this.Tabelas.Add(frota_receita_frete_servico);



            // Load header with an int AUTO_INCREMENT key, carried as int by
            // frota_romaneio_carga_madeira_item; it also holds codi_pedido_venda_madeira as int.
            Titanium.Tabela frota_romaneio_carga_madeira = new Titanium.Tabela("frota_romaneio_carga_madeira", "", false);
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("codi_romaneio_carga_madeira", "int AUTO_INCREMENT", true));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("codi_pedido_venda_madeira", "int", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("nume_romaneio_carga_madeira", "varchar(10)", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("data_romaneio_carga_madeira", "date", false));
            // Volume keeps four places up to 999,999.9999; the linear total keeps four places up
            // to 99,999,999.9999.
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("metr_cubico_total", "decimal(10,4)", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("metr_linear_total", "decimal(12,4)", false));
            // decimal(6,0) keeps no decimal places, so piece count and weight are whole numbers up
            // to 999,999; a weight of 32,450.5 cannot be stored with its fraction.
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("qtde_pecas_total", "decimal(6,0)", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("peso_carga", "decimal(6,0)", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("obse_romaneio_carga_madeira", "varchar(128)", false));
            // nume_nota_fiscal is int, a whole number up to 2,147,483,647.
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "int", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            // plac_veiculo holds up to 7 characters and plac_carreta up to 21.
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("plac_veiculo", "varchar(7)", false));
            frota_romaneio_carga_madeira.Campos.Add(new Titanium.Campo("plac_carreta", "varchar(21)", false));
            this.Tabelas.Add(frota_romaneio_carga_madeira);



            // Item table for the load above. The piece size columns use the same decimal types as
            // frota_madeira_serrada, so sizes copied from there keep their precision.
            Titanium.Tabela frota_romaneio_carga_madeira_item = new Titanium.Tabela("frota_romaneio_carga_madeira_item", "", false);
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("codi_romaneio_carga_madeira_item", "int AUTO_INCREMENT", true));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("codi_romaneio_carga_madeira", "int", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("codi_especie_madeira", "smallint", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("codi_madeira_serrada", "smallint", false));
            // qtde_pecas_carga is int, a whole number.
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("qtde_pecas_carga", "int", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("comp_peca_metro", "decimal(5,2)", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("cabe_peca_metro", "decimal(4,2)", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("larg_peca_cm", "decimal(4,2)", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("espe_peca_cm", "decimal(4,2)", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("reba_peca_cm", "decimal(4,2)", false));
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("cabe_peca_metro", "decimal(4,2)", false));
            // decimal(6,4) keeps four decimal places and only two integer digits, so 0.0750 fits
            // and 100.0000 does not.
            frota_romaneio_carga_madeira_item.Campos.Add(new Titanium.Campo("metr_cubico_total_peca", "decimal(6,4)", false));
            this.Tabelas.Add(frota_romaneio_carga_madeira_item);



            // Outgoing defensivo_fertilizante header with two smallint user columns, a smallint
            // codi_destinacao_saida and a two-place value.
            Titanium.Tabela frota_saida_defensivo_fertilizante = new Titanium.Tabela("frota_saida_defensivo_fertilizante", "", false);
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_saida_defensivo_fertilizante", "int AUTO_INCREMENT", true));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_destinacao_saida", "smallint", false));
            // varchar(10) document number.
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_usuario_responsavel_entrega", "smallint", false));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_usuario_responsavel_recebimento", "smallint", false));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("data_saida", "date", false));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("valo_saida", "decimal(10,2)", false));
            frota_saida_defensivo_fertilizante.Campos.Add(new Titanium.Campo("obse_saida", "varchar(150)", false));
            this.Tabelas.Add(frota_saida_defensivo_fertilizante);


            // Item table for the header above, with a three-place quantity and unit cost and a
            // two-place total, like the other stock movement item tables.
            Titanium.Tabela frota_saida_defensivo_fertilizante_item = new Titanium.Tabela("frota_saida_defensivo_fertilizante_item", "", false);
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_saida_defensivo_fertilizante_item", "int AUTO_INCREMENT", true));
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_saida_defensivo_fertilizante", "int", false));
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("qtde_saida", "decimal(10,3)", false));
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_saida_defensivo_fertilizante_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            this.Tabelas.Add(frota_saida_defensivo_fertilizante_item);



            // Section table; the key is smallint AUTO_INCREMENT, the type frota_peca_reposicao
            // uses for codi_secao_peca.
            Titanium.Tabela frota_secao_peca = new Titanium.Tabela("frota_secao_peca", "", false);
            frota_secao_peca.Campos.Add(new Titanium.Campo("codi_secao_peca", "smallint AUTO_INCREMENT", true));
            frota_secao_peca.Campos.Add(new Titanium.Campo("nome_secao_peca", "varchar(45)", false));
            frota_secao_peca.Campos.Add(new Titanium.Campo("obse_secao_peca", "varchar(150)", false));
            this.Tabelas.Add(frota_secao_peca);



            // Same three-column shape as frota_secao_peca, a smallint key, a 45-character name and
            // a 150-character note.
            Titanium.Tabela frota_secao_defensivo_fertilizante = new Titanium.Tabela("frota_secao_defensivo_fertilizante", "", false);
            frota_secao_defensivo_fertilizante.Campos.Add(new Titanium.Campo("codi_secao_defensivo_fertilizante", "smallint AUTO_INCREMENT", true));
            frota_secao_defensivo_fertilizante.Campos.Add(new Titanium.Campo("nome_secao_defensivo_fertilizante", "varchar(45)", false));
            frota_secao_defensivo_fertilizante.Campos.Add(new Titanium.Campo("obse_secao_defensivo_fertilizante", "varchar(150)", false));
            this.Tabelas.Add(frota_secao_defensivo_fertilizante);



            // Key is smallint AUTO_INCREMENT, carried as smallint by frota_manutencao_item;
            // codi_grupo_peca_servico is smallint like the frota_grupo_peca_servico key.
            Titanium.Tabela frota_servico_manutencao = new Titanium.Tabela("frota_servico_manutencao", "", false);
            frota_servico_manutencao.Campos.Add(new Titanium.Campo("codi_servico_manutencao", "smallint AUTO_INCREMENT", true));
            frota_servico_manutencao.Campos.Add(new Titanium.Campo("nome_servico_manutencao", "varchar(45)", false));
            frota_servico_manutencao.Campos.Add(new Titanium.Campo("codi_grupo_peca_servico", "smallint", false));
            this.Tabelas.Add(frota_servico_manutencao);



            // Two-column table with a smallint AUTO_INCREMENT key and a description of up to 25
            // characters.
            Titanium.Tabela frota_tipo_pneu = new Titanium.Tabela("frota_tipo_pneu", "", false);
            frota_tipo_pneu.Campos.Add(new Titanium.Campo("codi_tipo_pneu", "smallint AUTO_INCREMENT", true));
            frota_tipo_pneu.Campos.Add(new Titanium.Campo("desc_tipo_pneu", "varchar(25)", false));
            this.Tabelas.Add(frota_tipo_pneu);



            // Key is smallint AUTO_INCREMENT; the name holds up to 20 characters and the two
            // activity dates may be NULL.
            Titanium.Tabela frota_usuario_almoxarifado = new Titanium.Tabela("frota_usuario_almoxarifado", "", false);
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("codi_usuario_almoxarifado", "smallint AUTO_INCREMENT", true));
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("nome_usuario_almoxarifado", "varchar(20)", false));
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("data_inicio_atividade", "DATE", false));
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("data_final_atividade", "DATE", false));
            // In MySQL boolean is a synonym for tinyint(1), and false is stored as 0, so an insert
            // that leaves stat_inativo out stores 0.
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("stat_inativo", "boolean default false", false));
            // char(1), a single character.
            frota_usuario_almoxarifado.Campos.Add(new Titanium.Campo("tipo_usuario", "char(1)", false));
            this.Tabelas.Add(frota_usuario_almoxarifado);



            // Sale header; codi_relacionamento and codi_almoxarifado are smallint, and the two
            // person columns are text of up to 20 characters.
            Titanium.Tabela frota_venda_almoxarifado = new Titanium.Tabela("frota_venda_almoxarifado", "", false);
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("codi_venda_almoxarifado", "int AUTO_INCREMENT", true));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("codi_almoxarifado", "smallint", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("nume_documento", "varchar(10)", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("nome_entregue_por", "varchar(20)", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("nome_recebido_por", "varchar(20)", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("data_venda_almoxarifado", "date", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("valo_venda_almoxarifado", "decimal(10,2)", false));
            frota_venda_almoxarifado.Campos.Add(new Titanium.Campo("obse_venda_almoxarifado", "varchar(150)", false));
            this.Tabelas.Add(frota_venda_almoxarifado);


            // Item table for the sale above. It keeps both a sale value pair (valo_) and a cost
            // pair (cust_), each with a four-place unit and a two-place total, so price and cost
            // stay side by side on one line.
            Titanium.Tabela frota_venda_almoxarifado_item = new Titanium.Tabela("frota_venda_almoxarifado_item", "", false);
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_venda_almoxarifado_item", "int AUTO_INCREMENT", true));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_venda_almoxarifado", "int", false));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("qtde_peca", "decimal(10,3)", false));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            // cust_unitario here is decimal(10,4), four places, while the cust_unitario columns of
            // the combustivel tables are decimal(10,3).
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,4)", false));
            frota_venda_almoxarifado_item.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            this.Tabelas.Add(frota_venda_almoxarifado_item);



            // Fuel sale row with a smallint pump and a smallint codi_relacionamento. Price and
            // cost units keep three places and the totals two: 100.000 at 6.125 gives 612.500,
            // which fits valo_total as 612.50.
            Titanium.Tabela frota_venda_combustivel = new Titanium.Tabela("frota_venda_combustivel", "", false);
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("codi_venda_combustivel", "int AUTO_INCREMENT", true));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("codi_bomba_combustivel", "smallint", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("data_venda_combustivel", "DATE", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("nume_documento", "varchar(20)", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("qtde_venda_combustivel", "decimal(10,3)", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("prec_unitario", "decimal(10,3)", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            // Cost pair beside the price pair, with the same types as prec_unitario and
            // valo_total.
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("cust_unitario", "decimal(10,3)", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("cust_total", "decimal(10,2)", false));
            frota_venda_combustivel.Campos.Add(new Titanium.Campo("obse_venda_combustivel", "varchar(150)", false));
            this.Tabelas.Add(frota_venda_combustivel);
            // <gerado por tools/gera-metadados.sh: tabelas dos modelos que esta Estrutura não descrevia>
            Titanium.Tabela farms_especie = new Titanium.Tabela("farms_especie", "", false);
            // Key is smallint AUTO_INCREMENT; farms_safra, frota_pesagem, farms_variedade and the
            // seven farms_tabela_ tables carry codi_especie as smallint.
            farms_especie.Campos.Add(new Titanium.Campo("codi_especie", "smallint AUTO_INCREMENT", true));
            farms_especie.Campos.Add(new Titanium.Campo("nome_especie", "varchar(100)", false));
            farms_especie.Campos.Add(new Titanium.Campo("nome_cientifico", "varchar(100)", false));
            // Two three-place weights, each up to 9,999,999.999.
            farms_especie.Campos.Add(new Titanium.Campo("peso_padrao_sc_grao_comercial", "decimal(10,3)", false));
            farms_especie.Campos.Add(new Titanium.Campo("peso_padrao_sc_semente", "decimal(10,3)", false));
            this.Tabelas.Add(farms_especie);
            // Most columns here are varchar(100), so number-like values such as nume_itr or
            // ende_cep are kept as text with any leading zeros; codi_municipio is smallint.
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
            // varchar(2), at most two characters.
            farms_fazenda.Campos.Add(new Titanium.Campo("tipo_exploracao", "varchar(2)", false));
            this.Tabelas.Add(farms_fazenda);
            // Key is smallint AUTO_INCREMENT; talhao, lote_semente, boletim_analise,
            // colheita_cooperado, termo_conformidade, venda_grao_comercial,
            // embarque_grao_comercial, pedido_venda and producao_semente carry codi_safra as
            // smallint.
            Titanium.Tabela farms_safra = new Titanium.Tabela("farms_safra", "", false);
            farms_safra.Campos.Add(new Titanium.Campo("codi_safra", "smallint AUTO_INCREMENT", true));
            farms_safra.Campos.Add(new Titanium.Campo("nome_safra", "varchar(100)", false));
            farms_safra.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_safra.Campos.Add(new Titanium.Campo("nome_registro_mapa", "varchar(100)", false));
            // decimal(10,2) area, and two int counts that are whole numbers only.
            farms_safra.Campos.Add(new Titanium.Campo("area_total_plantada", "decimal(10,2)", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_colhido", "int", false));
            farms_safra.Campos.Add(new Titanium.Campo("saco_total_semente_produzida", "int", false));
            this.Tabelas.Add(farms_safra);
            // Key is smallint AUTO_INCREMENT, matching codi_talhao in farms_aplicacao_aerea,
            // farms_colheita_propria and farms_lote_semente; it links to fazenda, safra, variedade
            // and categoria_semente through smallint columns.
            Titanium.Tabela farms_talhao = new Titanium.Tabela("farms_talhao", "", false);
            farms_talhao.Campos.Add(new Titanium.Campo("codi_talhao", "smallint AUTO_INCREMENT", true));
            farms_talhao.Campos.Add(new Titanium.Campo("nome_talhao", "varchar(100)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("codi_categoria_semente", "smallint", false));
            farms_talhao.Campos.Add(new Titanium.Campo("area_total", "decimal(10,2)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("area_plantada", "decimal(10,2)", false));
            // Three-place quantities up to 9,999,999.999 and two pairs of nullable start and end
            // dates; nothing in these definitions orders the dates in a pair.
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_kg_adubo", "decimal(10,3)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_inicio_plantio", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_final_plantio", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_saco_plantado", "decimal(10,3)", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_inicio_colheita", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("data_final_colheita", "date", false));
            farms_talhao.Campos.Add(new Titanium.Campo("qtde_kg_colhido", "decimal(10,3)", false));
            this.Tabelas.Add(farms_talhao);
            // Weighing row with an int AUTO_INCREMENT key. Weights are int not null and
            // percentages decimal(6,2) not null, none with a default, so each insert must supply
            // all of them.
            Titanium.Tabela frota_pesagem = new Titanium.Tabela("frota_pesagem", "", false);
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_pesagem", "int AUTO_INCREMENT", true));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("nome_usuario", "varchar(100)", false));
            // desc_operacao and obse_pesagem are each text of up to 500 characters.
            frota_pesagem.Campos.Add(new Titanium.Campo("desc_operacao", "varchar(500)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("orig_carga", "varchar(100)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("dest_carga", "varchar(100)", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("desc_produto", "varchar(45)", false));
            // Both columns use the date type, which keeps day, month and year only.
            frota_pesagem.Campos.Add(new Titanium.Campo("data_hora_entrada", "date", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("data_hora_saida", "date", false));
            // int holds whole numbers only, so a weight such as 45,320 fits and 45,320.5 cannot
            // keep its fraction.
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_bruto_carga", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_tara_veiculo", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_umidade", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_impureza", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2) not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("peso_desconto_avariado", "int not null", false));
            frota_pesagem.Campos.Add(new Titanium.Campo("obse_pesagem", "varchar(500)", false));
            // tinyint(1) not null: the (1) is only a display width, so the column still holds -128
            // to 127, and each insert must supply a value.
            frota_pesagem.Campos.Add(new Titanium.Campo("stat_exclusao", "tinyint(1) not null", false));
            this.Tabelas.Add(frota_pesagem);
            // Sale header with a smallint AUTO_INCREMENT key, carried as smallint by
            // farms_venda_grao_comercial_recebimento; codi_safra, codi_armazem_externo and
            // codi_produtor are smallint.
            Titanium.Tabela farms_venda_grao_comercial = new Titanium.Tabela("farms_venda_grao_comercial", "", false);
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint AUTO_INCREMENT", true));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("nume_venda_grao_comercial", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("nume_contrato_venda", "varchar(100)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("data_venda_grao_comercial", "date", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_externo", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            // Kilogram weight, sack weight and sack count are each decimal(10,3), up to
            // 9,999,999.999.
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("peso_kg_venda", "decimal(10,3)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("peso_sc_venda", "decimal(10,3)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("qtde_sc_venda", "decimal(10,3)", false));
            // valo_ptax_dolar keeps two decimal places, so a rate given as 5.4321 is stored as
            // 5.43 after rounding.
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_ptax_dolar", "decimal(10,2)", false));
            // Unit prices keep four places and totals two, in both the dolar and real column
            // pairs.
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("prec_sc_venda_dolar", "decimal(10,4)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_total_venda_dolar", "decimal(10,2)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("prec_sc_venda_real", "decimal(10,4)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("valo_total_venda_real", "decimal(10,2)", false));
            // int not null without a default, so each insert has to give codi_conta_receber a
            // value.
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_conta_receber", "int not null", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("obse_contrato_venda", "varchar(500)", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            // situ_recebimento is text of up to 100 characters rather than a single char.
            farms_venda_grao_comercial.Campos.Add(new Titanium.Campo("situ_recebimento", "varchar(100)", false));
            this.Tabelas.Add(farms_venda_grao_comercial);
            // Receipt rows for a sale: codi_venda_grao_comercial is smallint like that table's
            // key, and all numeric columns are not null without a default.
            Titanium.Tabela farms_venda_grao_comercial_recebimento = new Titanium.Tabela("farms_venda_grao_comercial_recebimento", "", false);
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial_recebimento", "smallint AUTO_INCREMENT", true));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_venda_grao_comercial", "smallint", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            // Weight and sack count keep three places, the money columns two.
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("peso_kg_recebido", "decimal(10,3) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("qtde_sc_recebido", "decimal(10,3) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_recebido_real", "decimal(10,2) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_ptax_dolar", "decimal(10,2) not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("valo_recebido_dolar", "decimal(10,2) not null", false));
            // int not null, like codi_conta_receber in the sale header.
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("codi_conta_receber_recebimento", "int not null", false));
            farms_venda_grao_comercial_recebimento.Campos.Add(new Titanium.Campo("obse_recebimento", "varchar(500)", false));
            this.Tabelas.Add(farms_venda_grao_comercial_recebimento);
            // First of seven farms_tabela_ tables with the same four columns: a smallint key,
            // codi_especie, one percentage named after the table, and perc_desconto, all
            // percentages decimal(6,2), up to 9,999.99. Their seven names, ardido, avariado,
            // grao_quebrado, grao_verde, impureza, percevejo and umidade, are the seven perc_
            // columns of the colheita tables.
            Titanium.Tabela farms_tabela_ardido = new Titanium.Tabela("farms_tabela_ardido", "", false);
            farms_tabela_ardido.Campos.Add(new Titanium.Campo("codi_tabela_ardido", "smallint AUTO_INCREMENT", true));
            farms_tabela_ardido.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            // perc_ardido and perc_desconto share decimal(6,2), so two decimal places such as 3.25
            // fit.
            farms_tabela_ardido.Campos.Add(new Titanium.Campo("perc_ardido", "decimal(6,2)", false));
            farms_tabela_ardido.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_ardido);
            // Same four-column shape as farms_tabela_ardido.
            Titanium.Tabela farms_tabela_avariado = new Titanium.Tabela("farms_tabela_avariado", "", false);
            farms_tabela_avariado.Campos.Add(new Titanium.Campo("codi_tabela_avariado", "smallint AUTO_INCREMENT", true));
            farms_tabela_avariado.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_avariado.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2)", false));
            farms_tabela_avariado.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_avariado);
            // Same four-column shape as farms_tabela_ardido.
            Titanium.Tabela farms_tabela_grao_quebrado = new Titanium.Tabela("farms_tabela_grao_quebrado", "", false);
            farms_tabela_grao_quebrado.Campos.Add(new Titanium.Campo("codi_tabela_grao_quebrado", "smallint AUTO_INCREMENT", true));
            farms_tabela_grao_quebrado.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_grao_quebrado.Campos.Add(new Titanium.Campo("perc_grao_quebrado", "decimal(6,2)", false));
            farms_tabela_grao_quebrado.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_grao_quebrado);
            // Same four-column shape as farms_tabela_ardido.
            Titanium.Tabela farms_tabela_grao_verde = new Titanium.Tabela("farms_tabela_grao_verde", "", false);
            farms_tabela_grao_verde.Campos.Add(new Titanium.Campo("codi_tabela_grao_verde", "smallint AUTO_INCREMENT", true));
            farms_tabela_grao_verde.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_grao_verde.Campos.Add(new Titanium.Campo("perc_grao_verde", "decimal(6,2)", false));
            farms_tabela_grao_verde.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_grao_verde);
            // Same four-column shape; perc_impureza is also a column of frota_pesagem and the
            // colheita and embarque tables.
            Titanium.Tabela farms_tabela_impureza = new Titanium.Tabela("farms_tabela_impureza", "", false);
            farms_tabela_impureza.Campos.Add(new Titanium.Campo("codi_tabela_impureza", "smallint AUTO_INCREMENT", true));
            farms_tabela_impureza.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_impureza.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2)", false));
            farms_tabela_impureza.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_impureza);
            // Same four-column shape as farms_tabela_ardido.
            Titanium.Tabela farms_tabela_percevejo = new Titanium.Tabela("farms_tabela_percevejo", "", false);
            farms_tabela_percevejo.Campos.Add(new Titanium.Campo("codi_tabela_percevejo", "smallint AUTO_INCREMENT", true));
            farms_tabela_percevejo.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_percevejo.Campos.Add(new Titanium.Campo("perc_percevejo", "decimal(6,2)", false));
            farms_tabela_percevejo.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_percevejo);
            // Same four-column shape; perc_umidade also appears in frota_pesagem and the colheita
            // and embarque tables, with the same decimal(6,2) type.
            Titanium.Tabela farms_tabela_umidade = new Titanium.Tabela("farms_tabela_umidade", "", false);
            farms_tabela_umidade.Campos.Add(new Titanium.Campo("codi_tabela_umidade", "smallint AUTO_INCREMENT", true));
            farms_tabela_umidade.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_tabela_umidade.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2)", false));
            farms_tabela_umidade.Campos.Add(new Titanium.Campo("perc_desconto", "decimal(6,2)", false));
            this.Tabelas.Add(farms_tabela_umidade);
            // Key is smallint AUTO_INCREMENT, carried as smallint by farms_venda_grao_comercial,
            // farms_colheita_propria and the two externo columns of farms_embarque_grao_comercial.
            Titanium.Tabela farms_armazem_externo = new Titanium.Tabela("farms_armazem_externo", "", false);
            farms_armazem_externo.Campos.Add(new Titanium.Campo("codi_armazem_externo", "smallint AUTO_INCREMENT", true));
            farms_armazem_externo.Campos.Add(new Titanium.Campo("nome_armazem_externo", "varchar(100)", false));
            farms_armazem_externo.Campos.Add(new Titanium.Campo("nome_pessoa_contato", "varchar(100)", false));
            farms_armazem_externo.Campos.Add(new Titanium.Campo("ende_armazem_externo", "varchar(100)", false));
            // Phone and mail are text of up to 100 characters; obse_armazem_externo holds up to
            // 500.
            farms_armazem_externo.Campos.Add(new Titanium.Campo("fone_armazem_externo", "varchar(100)", false));
            farms_armazem_externo.Campos.Add(new Titanium.Campo("mail_contato", "varchar(100)", false));
            farms_armazem_externo.Campos.Add(new Titanium.Campo("obse_armazem_externo", "varchar(500)", false));
            this.Tabelas.Add(farms_armazem_externo);
            // Key is smallint AUTO_INCREMENT, carried as smallint by colheita_cooperado,
            // colheita_propria, lote_semente and the two proprio columns of
            // embarque_grao_comercial.
            Titanium.Tabela farms_armazem_proprio = new Titanium.Tabela("farms_armazem_proprio", "", false);
            farms_armazem_proprio.Campos.Add(new Titanium.Campo("codi_armazem_proprio", "smallint AUTO_INCREMENT", true));
            farms_armazem_proprio.Campos.Add(new Titanium.Campo("nome_armazem_proprio", "varchar(100)", false));
            farms_armazem_proprio.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            // varchar(2), at most two characters.
            farms_armazem_proprio.Campos.Add(new Titanium.Campo("tipo_estoque", "varchar(2)", false));
            this.Tabelas.Add(farms_armazem_proprio);
            // Key is smallint AUTO_INCREMENT, carried as smallint by farms_boletim_analise_item
            // and farms_termo_conformidade.
            Titanium.Tabela farms_boletim_analise = new Titanium.Tabela("farms_boletim_analise", "", false);
            farms_boletim_analise.Campos.Add(new Titanium.Campo("codi_boletim_analise", "smallint AUTO_INCREMENT", true));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("nume_boletim_analise", "varchar(100)", false));
            // varchar(100), so this column is held as text and compared by character, not as a
            // date.
            farms_boletim_analise.Campos.Add(new Titanium.Campo("data_validade_boletim_analise", "varchar(100)", false));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("codi_categoria_semente", "smallint", false));
            // Three nullable date columns, each day, month and year only.
            farms_boletim_analise.Campos.Add(new Titanium.Campo("data_amostragem", "date", false));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("data_recebimento_amostra", "date", false));
            farms_boletim_analise.Campos.Add(new Titanium.Campo("data_conclusao_tg", "date", false));
            // tinyint holds -128 to 127, so a whole count up to 127 fits.
            farms_boletim_analise.Campos.Add(new Titanium.Campo("dias_duracao_tg", "tinyint", false));
            this.Tabelas.Add(farms_boletim_analise);
            // Item table for the boletim; codi_boletim_analise and codi_lote_semente are smallint
            // like the keys of those tables.
            Titanium.Tabela farms_boletim_analise_item = new Titanium.Tabela("farms_boletim_analise_item", "", false);
            farms_boletim_analise_item.Campos.Add(new Titanium.Campo("codi_boletim_analise_item", "smallint AUTO_INCREMENT", true));
            farms_boletim_analise_item.Campos.Add(new Titanium.Campo("codi_boletim_analise", "smallint", false));
            farms_boletim_analise_item.Campos.Add(new Titanium.Campo("nume_amostra_laboratorio", "varchar(100)", false));
            farms_boletim_analise_item.Campos.Add(new Titanium.Campo("codi_lote_semente", "smallint", false));
            // tinyint: whole values up to 127, so 0 to 100 fits but a fraction such as 92.5 does
            // not.
            farms_boletim_analise_item.Campos.Add(new Titanium.Campo("perc_germinacao_lote", "tinyint", false));
            this.Tabelas.Add(farms_boletim_analise_item);
            // Key is smallint AUTO_INCREMENT; talhao, boletim_analise and lote_semente carry
            // codi_categoria_semente as smallint.
            Titanium.Tabela farms_categoria_semente = new Titanium.Tabela("farms_categoria_semente", "", false);
            farms_categoria_semente.Campos.Add(new Titanium.Campo("codi_categoria_semente", "smallint AUTO_INCREMENT", true));
            farms_categoria_semente.Campos.Add(new Titanium.Campo("nome_categoria_semente", "varchar(100)", false));
            farms_categoria_semente.Campos.Add(new Titanium.Campo("tipo_boletim_analise", "varchar(2)", false));
            this.Tabelas.Add(farms_categoria_semente);
            // Harvest row with an int AUTO_INCREMENT key. After the weights it repeats one triplet
            // for each of seven factors: perc_ (decimal(6,2)), perc_desconto_ (decimal(6,2)) and
            // peso_desconto_ (decimal(10,3)), then a total, a net weight and a sack count.
            Titanium.Tabela farms_colheita_cooperado = new Titanium.Tabela("farms_colheita_cooperado", "", false);
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_colheita_cooperado", "int AUTO_INCREMENT", true));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("nume_colheita_cooperado", "smallint", false));
            // nume_ticket_balanca is text of up to 100 characters.
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("nume_ticket_balanca", "varchar(100)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("data_colheita_cooperado", "date", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_cooperado", "smallint", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "int", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_armazem_proprio", "smallint", false));
            // Gross, tare and gross harvested weights keep three places here, unlike the int
            // weights of frota_pesagem.
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_bruto_carga", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_tara_caminhao", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_bruto_colhido", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            // decimal(10,2), up to 99,999,999.99.
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("fret_tonelada", "decimal(10,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            // Seven triplets follow in the order umidade, impureza, percevejo, ardido,
            // grao_quebrado, grao_verde and avariado, the same order used in
            // farms_colheita_propria.
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_umidade", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_umidade", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_impureza", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_impureza", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_percevejo", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_percevejo", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_percevejo", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_ardido", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_ardido", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_ardido", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_grao_quebrado", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_grao_quebrado", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_grao_quebrado", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_grao_verde", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_grao_verde", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_grao_verde", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("perc_desconto_avariado", "decimal(6,2)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_avariado", "decimal(10,3)", false));
            // peso_desconto_total and peso_liquido_colhido are stored columns; nothing in these
            // definitions computes them from the triplets above.
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_desconto_total", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("peso_liquido_colhido", "decimal(10,3)", false));
            farms_colheita_cooperado.Campos.Add(new Titanium.Campo("qtde_saco_carga", "decimal(10,3)", false));
            this.Tabelas.Add(farms_colheita_cooperado);
            // Per-machine rows for the harvest above: codi_colheita_cooperado is int like that
            // key, each row holds a three-place weight, a decimal(6,2) percentage and a smallint
            // vehicle.
            Titanium.Tabela farms_colheita_cooperado_colheitadeira_item = new Titanium.Tabela("farms_colheita_cooperado_colheitadeira_item", "", false);
            farms_colheita_cooperado_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_colheita_cooperado_colheitadeira_item", "int AUTO_INCREMENT", true));
            farms_colheita_cooperado_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_colheita_cooperado", "int", false));
            farms_colheita_cooperado_colheitadeira_item.Campos.Add(new Titanium.Campo("peso_colhido", "decimal(10,3)", false));
            farms_colheita_cooperado_colheitadeira_item.Campos.Add(new Titanium.Campo("perc_pagamento_colheita", "decimal(6,2)", false));
            farms_colheita_cooperado_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            this.Tabelas.Add(farms_colheita_cooperado_colheitadeira_item);
            // Same weight, freight and seven-triplet layout as farms_colheita_cooperado, with
            // codi_talhao, both armazem columns and codi_produtor in place of the cooperado and
            // variedade columns.
            Titanium.Tabela farms_colheita_propria = new Titanium.Tabela("farms_colheita_propria", "", false);
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_colheita_propria", "int AUTO_INCREMENT", true));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("nume_colheita_propria", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("nume_ticket_balanca", "varchar(100)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("data_colheita_propria", "date", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_talhao", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_armazem_proprio", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_armazem_externo", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "int", false));
            // grao_semente_comercial is text of up to 100 characters.
            farms_colheita_propria.Campos.Add(new Titanium.Campo("grao_semente_comercial", "varchar(100)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_bruto_carga", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_tara_caminhao", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_bruto_colhido", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("fret_tonelada", "decimal(10,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_umidade", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_umidade", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_impureza", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_impureza", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_percevejo", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_percevejo", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_percevejo", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_ardido", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_ardido", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_ardido", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_grao_quebrado", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_grao_quebrado", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_grao_quebrado", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_grao_verde", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_grao_verde", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_grao_verde", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("perc_desconto_avariado", "decimal(6,2)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_avariado", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_desconto_total", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("peso_liquido_colhido", "decimal(10,3)", false));
            farms_colheita_propria.Campos.Add(new Titanium.Campo("qtde_saco_carga", "decimal(10,3)", false));
            // tinyint(1) not null without a default, so each insert must supply it; the same
            // column exists in farms_embarque_grao_comercial.
            farms_colheita_propria.Campos.Add(new Titanium.Campo("stat_tabela_desconto_externo", "tinyint(1) not null", false));
            this.Tabelas.Add(farms_colheita_propria);
            // Per-machine rows for the harvest above, with the same four columns as
            // farms_colheita_cooperado_colheitadeira_item.
            Titanium.Tabela farms_colheita_propria_colheitadeira_item = new Titanium.Tabela("farms_colheita_propria_colheitadeira_item", "", false);
            farms_colheita_propria_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_colheita_propria_colheitadeira_item", "int AUTO_INCREMENT", true));
            farms_colheita_propria_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_colheita_propria", "int", false));
            farms_colheita_propria_colheitadeira_item.Campos.Add(new Titanium.Campo("peso_colhido", "decimal(10,3)", false));
            farms_colheita_propria_colheitadeira_item.Campos.Add(new Titanium.Campo("perc_pagamento_colheita", "decimal(6,2)", false));
            farms_colheita_propria_colheitadeira_item.Campos.Add(new Titanium.Campo("codi_veiculo_maquina", "smallint", false));
            this.Tabelas.Add(farms_colheita_propria_colheitadeira_item);
            // Holds only its smallint AUTO_INCREMENT key, the type that colheita_cooperado and
            // lote_semente use for codi_cooperado.
            Titanium.Tabela farms_cooperado = new Titanium.Tabela("farms_cooperado", "", false);
            farms_cooperado.Campos.Add(new Titanium.Campo("codi_cooperado", "smallint AUTO_INCREMENT", true));
            this.Tabelas.Add(farms_cooperado);
            // Load header with a smallint AUTO_INCREMENT key and four smallint armazem columns,
            // origem and destino, each proprio and externo. Its codi_nfe is int not null like the
            // fiscal_nfe key, and fiscal_nfe carries codi_embarque_grao_comercial, so each table
            // holds the other's key.
            Titanium.Tabela farms_embarque_grao_comercial = new Titanium.Tabela("farms_embarque_grao_comercial", "", false);
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_embarque_grao_comercial", "smallint AUTO_INCREMENT", true));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("nume_embarque_grao_comercial", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("nume_ticket_balanca", "varchar(100)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("data_embarque_grao_comercial", "date", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_origem_proprio", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_origem_externo", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_destino_proprio", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_armazem_destino_externo", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "int", false));
            // int not null without a default, so each insert must give codi_nfe a value.
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_nfe", "int not null", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_bruto_carga", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_tara_caminhao", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_bruto_embarcado", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("fret_tonelada", "decimal(10,2)", false));
            // Six triplets follow, umidade, impureza, percevejo, ardido, grao_verde and avariado;
            // unlike the colheita tables there is no grao_quebrado triplet.
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_umidade", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_umidade", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_umidade", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_impureza", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_impureza", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_impureza", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_percevejo", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_percevejo", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_percevejo", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_ardido", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_ardido", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_ardido", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_grao_verde", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_grao_verde", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_grao_verde", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_avariado", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("perc_desconto_avariado", "decimal(6,2)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_avariado", "decimal(10,3)", false));
            // Total, net embarcado weight and sack count, each decimal(10,3).
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_desconto_total", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("peso_liquido_embarcado", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("qtde_saco_carga", "decimal(10,3)", false));
            farms_embarque_grao_comercial.Campos.Add(new Titanium.Campo("stat_tabela_desconto_externo", "tinyint(1) not null", false));
            this.Tabelas.Add(farms_embarque_grao_comercial);
            // Shipment header with an int AUTO_INCREMENT key, carried as int by
            // farms_embarque_semente_item; codi_pedido_venda is int like the farms_pedido_venda
            // key.
            Titanium.Tabela farms_embarque_semente = new Titanium.Tabela("farms_embarque_semente", "", false);
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_embarque_semente", "int AUTO_INCREMENT", true));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_pedido_venda", "int", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("nume_embarque_semente", "varchar(100)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("nume_nota_fiscal", "int", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            // codi_cfop is smallint and desc_cfop is text of up to 500 characters.
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("desc_cfop", "varchar(500)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("data_embarque_semente", "date", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("data_nota_fiscal", "date", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_destinatario", "smallint", false));
            // Both not null without a default, so each insert must supply them;
            // valo_total_embarque may be NULL.
            farms_embarque_semente.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2) not null", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2) not null", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("valo_total_embarque", "decimal(10,2)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("peso_bruto_embarcado", "decimal(10,3)", false));
            // Sack and bag counts are int not null, whole numbers that each insert must supply.
            farms_embarque_semente.Campos.Add(new Titanium.Campo("qtde_saco_embarcado", "int not null", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("qtde_bag_embarcado", "int not null", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("obse_embarque_semente", "varchar(500)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            // Transport details are kept as text on the row itself, next to the smallint
            // codi_transportador.
            farms_embarque_semente.Campos.Add(new Titanium.Campo("nome_transportador", "varchar(100)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("nume_cpf_transportador", "varchar(100)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("plac_veiculo_transportador", "varchar(100)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("esta_uf_placa_veiculo", "varchar(100)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("mode_veiculo_transportador", "varchar(100)", false));
            // Both status columns are varchar(2), up to two characters.
            farms_embarque_semente.Campos.Add(new Titanium.Campo("stat_embarque_semente", "varchar(2)", false));
            farms_embarque_semente.Campos.Add(new Titanium.Campo("stat_destino_embarque", "varchar(2)", false));
            this.Tabelas.Add(farms_embarque_semente);
            // Item table for the shipment above: codi_embarque_semente is int like the header key,
            // codi_lote_semente is smallint.
            Titanium.Tabela farms_embarque_semente_item = new Titanium.Tabela("farms_embarque_semente_item", "", false);
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("codi_embarque_semente_item", "int AUTO_INCREMENT", true));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("codi_embarque_semente", "int", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("codi_embarque_semente_lista_pedido", "int", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("codi_lote_semente", "smallint", false));
            // tinyint(1) not null without a default; the same column appears in farms_lote_semente
            // and farms_pedido_venda_item.
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("stat_bag", "tinyint(1) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("qtde_saco_embarcado", "int not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("qtde_bag_embarcado", "int not null", false));
            // valo_unitario keeps four places and the other money columns two, all not null
            // without defaults.
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_royalties_por_kg", "decimal(10,2) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_royalties_por_bag", "decimal(10,2) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_royalties_total", "decimal(10,2) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_frete_por_bag", "decimal(10,2) not null", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_frete_total", "decimal(10,2) not null", false));
            // codi_st_combinacao_tributaria is smallint.
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("codi_st_combinacao_tributaria", "smallint", false));
            farms_embarque_semente_item.Campos.Add(new Titanium.Campo("valo_trat_semente_por_bag", "decimal(10,2) not null", false));
            this.Tabelas.Add(farms_embarque_semente_item);
            // Yearly area row for a fazenda; vige_ano is smallint not null, and a four-digit year
            // fits under 32,767.
            Titanium.Tabela farms_fazenda_participacao = new Titanium.Tabela("farms_fazenda_participacao", "", false);
            farms_fazenda_participacao.Campos.Add(new Titanium.Campo("codi_fazenda_participacao", "smallint AUTO_INCREMENT", true));
            farms_fazenda_participacao.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            farms_fazenda_participacao.Campos.Add(new Titanium.Campo("vige_ano", "smallint not null", false));
            // Both areas are decimal(10,2) not null without a default.
            farms_fazenda_participacao.Campos.Add(new Titanium.Campo("area_total_ha", "decimal(10,2) not null", false));
            farms_fazenda_participacao.Campos.Add(new Titanium.Campo("area_explorada_ha", "decimal(10,2) not null", false));
            this.Tabelas.Add(farms_fazenda_participacao);
            // Lot table with a smallint AUTO_INCREMENT key. Sack counts are decimal(10,3) and
            // nullable, while bag counts are int not null; each count, disponivel included, is its
            // own stored column.
            Titanium.Tabela farms_lote_semente = new Titanium.Tabela("farms_lote_semente", "", false);
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_lote_semente", "smallint AUTO_INCREMENT", true));
            farms_lote_semente.Campos.Add(new Titanium.Campo("nume_lote_semente", "varchar(100)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("stat_lote", "varchar(2)", false));
            // Text of up to 100 characters, like the nume_registro_mapa columns of farms_safra and
            // farms_variedade.
            farms_lote_semente.Campos.Add(new Titanium.Campo("nume_registro_mapa", "varchar(100)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("data_lote_semente", "date", false));
            // Nine smallint link columns, from codi_produtor to codi_termo_conformidade, each the
            // same type as the key of its table.
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_talhao", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_cooperado", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_armazem_proprio", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_peneira", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_categoria_semente", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_boletim_analise_item", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("codi_termo_conformidade", "smallint", false));
            // Three-place weights and per-sack quantity, up to 9,999,999.999.
            farms_lote_semente.Campos.Add(new Titanium.Campo("peso_mil_semente", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("peso_saco_semente", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_semente_saco", "decimal(10,3)", false));
            // Six sack counts in decimal(10,3); qtde_saco_disponivel is one of them and is not
            // derived from the others in these definitions.
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_inicial", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_saida_embarque", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_reprovado", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_cortado", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_saida_plantio", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_saco_disponivel", "decimal(10,3)", false));
            // tinyint(1) not null without a default.
            farms_lote_semente.Campos.Add(new Titanium.Campo("stat_bag", "tinyint(1) not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("peso_bag_semente", "decimal(10,3)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_semente_bag", "decimal(10,3)", false));
            // Six bag counts, int not null without defaults, parallel to the six sack counts
            // above.
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_inicial", "int not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_saida_embarque", "int not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_reprovado", "int not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_cortado", "int not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_saida_plantio", "int not null", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_bag_disponivel", "int not null", false));
            // Two smallint label counts, whole numbers up to 32,767.
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_etiqueta_imprimir", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("qtde_etiqueta_impressa", "smallint", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("nume_renasem", "varchar(100)", false));
            // Unlike stat_bag, these two flags are nullable tinyint(1), each paired with a
            // nullable date.
            farms_lote_semente.Campos.Add(new Titanium.Campo("stat_corte_lote", "tinyint(1)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("data_corte_lote", "date", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("stat_reprovacao_lote", "tinyint(1)", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("data_reprovacao_lote", "date", false));
            farms_lote_semente.Campos.Add(new Titanium.Campo("obse_lote_semente", "varchar(500)", false));
            this.Tabelas.Add(farms_lote_semente);
            // Links a lot to a codi_relacionamento_reserva, both smallint.
            Titanium.Tabela farms_lote_semente_reserva_item = new Titanium.Tabela("farms_lote_semente_reserva_item", "", false);
            farms_lote_semente_reserva_item.Campos.Add(new Titanium.Campo("codi_lote_semente_reserva_item", "smallint AUTO_INCREMENT", true));
            farms_lote_semente_reserva_item.Campos.Add(new Titanium.Campo("codi_lote_semente", "smallint", false));
            farms_lote_semente_reserva_item.Campos.Add(new Titanium.Campo("codi_relacionamento_reserva", "smallint", false));
            this.Tabelas.Add(farms_lote_semente_reserva_item);
            // Order header with an int AUTO_INCREMENT key, carried as int by the item, parcela and
            // recebimento tables and by farms_embarque_semente. Five fixed date and value pairs
            // for vencimentos sit on the row, separate from farms_pedido_venda_parcela.
            Titanium.Tabela farms_pedido_venda = new Titanium.Tabela("farms_pedido_venda", "", false);
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_pedido_venda", "int AUTO_INCREMENT", true));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("nume_pedido_venda", "varchar(10)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_vencimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_primeiro_vencimento_pedido_venda", "date", false));
            // Each vencimento value is decimal(10,2), up to 99,999,999.99, and each date may be
            // NULL.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_primeiro_vencimento_pedido_venda", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_segundo_vencimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_segundo_vencimento_pedido_venda", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_terceiro_vencimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_terceiro_vencimento_pedido_venda", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_quarto_vencimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_quarto_vencimento_pedido_venda", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_quinto_vencimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_quinto_vencimento_pedido_venda", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_recebimento_pedido_venda", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_relacionamento", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("tipo_pagamento", "varchar(2)", false));
            // Totals are decimal(10,2); valo_recebido and valo_receber are stored columns, not
            // derived from the recebimento rows in these definitions.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_total_produto", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_deducao", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_acrescimo", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_total_pedido", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_recebido", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_receber", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_representante", "smallint", false));
            // Each comissao pair is a decimal(6,2) percentage and a decimal(10,2) amount: 2.50
            // fits the first and 1,000.00 the second; the same pair repeats for vendedor and
            // gerente.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("perc_comissao_representante", "decimal(6,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_comissao_representante", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_vendedor", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("perc_comissao_vendedor", "decimal(6,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_comissao_vendedor", "decimal(10,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("obse_pedido_venda", "varchar(1024)", false));
            // Four int counts for sacks and bags sold and embarcado.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("qtde_saco_vendido", "int", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("qtde_saco_embarcado", "int", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("qtde_bag_vendido", "int", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("qtde_bag_embarcado", "int", false));
            // char, a single character; stat_destino_embarque is varchar(2), the same as in
            // farms_embarque_semente.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("stat_pedido_venda", "char", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("stat_destino_embarque", "varchar(2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_royalties", "decimal(10,2)", false));
            // Both not null without a default, while valo_royalties may be NULL.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2) not null", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_trat_semente", "decimal(10,2) not null", false));
            // Three nullable dates for royalties.
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_vcto_royalties", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_recebto_royalties", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("data_repasse_royalties", "date", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("codi_gerente", "smallint", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("perc_comissao_gerente", "decimal(6,2)", false));
            farms_pedido_venda.Campos.Add(new Titanium.Campo("valo_comissao_gerente", "decimal(10,2)", false));
            this.Tabelas.Add(farms_pedido_venda);
            // Item table for the order above: codi_pedido_venda is int like the header key,
            // codi_variedade and codi_peneira are smallint.
            Titanium.Tabela farms_pedido_venda_item = new Titanium.Tabela("farms_pedido_venda_item", "", false);
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("codi_pedido_venda_item", "int AUTO_INCREMENT", true));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("codi_pedido_venda", "int", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("codi_variedade", "smallint", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("codi_peneira", "smallint", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("stat_bag", "tinyint(1) not null", false));
            // Five int not null counts without defaults, each a whole number that every insert
            // must supply.
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_saco_vendido", "int not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_saco_vendido_reprovado", "int not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_saco_embarcado", "int not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_bag_vendido", "int not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_bag_vendido_reprovado", "int not null", false));
            // smallint not null: whole numbers up to 32,767.
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("peso_bag_vendido", "smallint not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("qtde_bag_embarcado", "int not null", false));
            // Unit value keeps four places; royalties, total, freight and treatment per bag keep
            // two, all not null without defaults.
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4) not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_royalties_por_kg", "decimal(10,2) not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_royalties_por_bag", "decimal(10,2) not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2) not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_frete_por_bag", "decimal(10,2) not null", false));
            farms_pedido_venda_item.Campos.Add(new Titanium.Campo("valo_trat_semente_por_bag", "decimal(10,2) not null", false));
            this.Tabelas.Add(farms_pedido_venda_item);
            // Instalment rows for an order: a date, a decimal(10,2) value, a smallint modality and
            // four int link columns.
            Titanium.Tabela farms_pedido_venda_parcela = new Titanium.Tabela("farms_pedido_venda_parcela", "", false);
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_pedido_venda_parcela", "int AUTO_INCREMENT", true));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_pedido_venda", "int", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("data_vencimento_parcela", "date", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("valo_parcela", "decimal(10,2)", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("nume_modalidade_pagamento", "smallint", false));
            // Four int link columns, each a whole number; whether a given row fills one or several
            // is not fixed by these definitions.
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_receber", "int", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_cheque_recebido", "int", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_conta_corrente", "int", false));
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_caixa_diario", "int", false));
            // codi_peneira is smallint like the farms_peneira key.
            farms_pedido_venda_parcela.Campos.Add(new Titanium.Campo("codi_peneira", "smallint", false));
            this.Tabelas.Add(farms_pedido_venda_parcela);
            // Receipt rows for an order, each with its own date, decimal(10,2) amount and
            // 500-character note.
            Titanium.Tabela farms_pedido_venda_recebimento = new Titanium.Tabela("farms_pedido_venda_recebimento", "", false);
            farms_pedido_venda_recebimento.Campos.Add(new Titanium.Campo("codi_pedido_venda_recebimento", "int AUTO_INCREMENT", true));
            farms_pedido_venda_recebimento.Campos.Add(new Titanium.Campo("codi_pedido_venda", "int", false));
            farms_pedido_venda_recebimento.Campos.Add(new Titanium.Campo("data_recebimento", "date", false));
            farms_pedido_venda_recebimento.Campos.Add(new Titanium.Campo("valo_recebido", "decimal(10,2)", false));
            farms_pedido_venda_recebimento.Campos.Add(new Titanium.Campo("obse_recebimento", "varchar(500)", false));
            this.Tabelas.Add(farms_pedido_venda_recebimento);
            // Two-column table; the smallint key is carried by lote_semente, pedido_venda_item and
            // pedido_venda_parcela.
            Titanium.Tabela farms_peneira = new Titanium.Tabela("farms_peneira", "", false);
            farms_peneira.Campos.Add(new Titanium.Campo("codi_peneira", "smallint AUTO_INCREMENT", true));
            farms_peneira.Campos.Add(new Titanium.Campo("nome_peneira", "varchar(100)", false));
            this.Tabelas.Add(farms_peneira);
            // Production row with a smallint AUTO_INCREMENT key; codi_lote_semente, codi_safra and
            // codi_armazem_ubs_origem are smallint.
            Titanium.Tabela farms_producao_semente = new Titanium.Tabela("farms_producao_semente", "", false);
            farms_producao_semente.Campos.Add(new Titanium.Campo("codi_producao_semente", "smallint AUTO_INCREMENT", true));
            farms_producao_semente.Campos.Add(new Titanium.Campo("nume_producao_semente", "smallint", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("data_producao_semente", "date", false));
            // turn_producao_semente is text of up to 100 characters.
            farms_producao_semente.Campos.Add(new Titanium.Campo("turn_producao_semente", "varchar(100)", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("valo_chapa_tonelada", "decimal(10,2)", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("codi_lote_semente", "smallint", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("codi_armazem_ubs_origem", "smallint", false));
            // Sack count is decimal(10,3) not null and bag count is int not null, neither with a
            // default.
            farms_producao_semente.Campos.Add(new Titanium.Campo("qtde_saco_producao_semente", "decimal(10,3) not null", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("peso_saco_semente", "decimal(10,3)", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("qtde_bag_producao_semente", "int not null", false));
            farms_producao_semente.Campos.Add(new Titanium.Campo("peso_bag_semente", "decimal(10,3)", false));
            // peso_producao_semente is int, a whole number, while the two weights above keep three
            // places.
            farms_producao_semente.Campos.Add(new Titanium.Campo("peso_producao_semente", "int", false));
            // varchar(2) not null without a default, so each insert must give this column a value.
            farms_producao_semente.Campos.Add(new Titanium.Campo("tipo_producao_compra", "varchar(2) not null", false));
            this.Tabelas.Add(farms_producao_semente);
            // Key is smallint AUTO_INCREMENT, carried as smallint by the colheita_propria,
            // embarque_grao_comercial, lote_semente, pedido_venda, venda_grao_comercial and
            // produtor_participacao tables.
            Titanium.Tabela farms_produtor = new Titanium.Tabela("farms_produtor", "", false);
            farms_produtor.Campos.Add(new Titanium.Campo("codi_produtor", "smallint AUTO_INCREMENT", true));
            farms_produtor.Campos.Add(new Titanium.Campo("nome_produtor", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("nume_renasem", "varchar(100)", false));
            // tinyint(1), nullable, -128 to 127 with a display width of 1.
            farms_produtor.Campos.Add(new Titanium.Campo("stat_rateio_despesa_ubs", "tinyint(1)", false));
            // Identity, address and contact columns are text of up to 100 characters, so leading
            // zeros and punctuation are kept as written.
            farms_produtor.Campos.Add(new Titanium.Campo("ncpf_produtor", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("ende_cep", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("ende_logradouro", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("ende_numero", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("ende_complemento", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("ende_bairro", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("codi_municipio", "smallint", false));
            farms_produtor.Campos.Add(new Titanium.Campo("fone_primario", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("fone_celular", "varchar(100)", false));
            farms_produtor.Campos.Add(new Titanium.Campo("mail_produtor", "varchar(100)", false));
            this.Tabelas.Add(farms_produtor);
            // Yearly share row for a produtor: two percentages, decimal(6,2) not null, up to
            // 9,999.99; nothing here caps them at 100 or keeps a sum across rows.
            Titanium.Tabela farms_produtor_participacao = new Titanium.Tabela("farms_produtor_participacao", "", false);
            farms_produtor_participacao.Campos.Add(new Titanium.Campo("codi_produtor_participacao", "smallint AUTO_INCREMENT", true));
            farms_produtor_participacao.Campos.Add(new Titanium.Campo("codi_produtor", "smallint", false));
            farms_produtor_participacao.Campos.Add(new Titanium.Campo("vige_ano", "smallint not null", false));
            farms_produtor_participacao.Campos.Add(new Titanium.Campo("perc_participacao_receita", "decimal(6,2) not null", false));
            farms_produtor_participacao.Campos.Add(new Titanium.Campo("perc_participacao_despesa", "decimal(6,2) not null", false));
            this.Tabelas.Add(farms_produtor_participacao);
            // Per-fazenda split of a participacao row: codi_produtor_participacao and codi_fazenda
            // are smallint, and the two percentages are decimal(6,2) not null.
            Titanium.Tabela farms_produtor_participacao_fazenda = new Titanium.Tabela("farms_produtor_participacao_fazenda", "", false);
            farms_produtor_participacao_fazenda.Campos.Add(new Titanium.Campo("codi_produtor_participacao_fazenda", "smallint AUTO_INCREMENT", true));
            farms_produtor_participacao_fazenda.Campos.Add(new Titanium.Campo("codi_produtor_participacao", "smallint", false));
            farms_produtor_participacao_fazenda.Campos.Add(new Titanium.Campo("codi_fazenda", "smallint", false));
            farms_produtor_participacao_fazenda.Campos.Add(new Titanium.Campo("perc_participacao_receita", "decimal(6,2) not null", false));
            farms_produtor_participacao_fazenda.Campos.Add(new Titanium.Campo("perc_participacao_despesa", "decimal(6,2) not null", false));
            this.Tabelas.Add(farms_produtor_participacao_fazenda);
            // The key is named codi_tecnologia, not after the table; farms_variedade carries it as
            // codi_tecnologia smallint.
            Titanium.Tabela farms_tecnologia_variedade = new Titanium.Tabela("farms_tecnologia_variedade", "", false);
            farms_tecnologia_variedade.Campos.Add(new Titanium.Campo("codi_tecnologia", "smallint AUTO_INCREMENT", true));
            farms_tecnologia_variedade.Campos.Add(new Titanium.Campo("nome_tecnologia", "varchar(100)", false));
            this.Tabelas.Add(farms_tecnologia_variedade);
            // Key is smallint AUTO_INCREMENT, carried by farms_lote_semente; codi_safra and
            // codi_boletim_analise are smallint.
            Titanium.Tabela farms_termo_conformidade = new Titanium.Tabela("farms_termo_conformidade", "", false);
            farms_termo_conformidade.Campos.Add(new Titanium.Campo("codi_termo_conformidade", "smallint AUTO_INCREMENT", true));
            farms_termo_conformidade.Campos.Add(new Titanium.Campo("nume_termo_conformidade", "varchar(100)", false));
            farms_termo_conformidade.Campos.Add(new Titanium.Campo("data_termo_conformidade", "date", false));
            farms_termo_conformidade.Campos.Add(new Titanium.Campo("codi_safra", "smallint", false));
            farms_termo_conformidade.Campos.Add(new Titanium.Campo("codi_boletim_analise", "smallint", false));
            this.Tabelas.Add(farms_termo_conformidade);
            // Key is smallint AUTO_INCREMENT, carried by talhao, boletim_analise,
            // colheita_cooperado, lote_semente and pedido_venda_item.
            Titanium.Tabela farms_variedade = new Titanium.Tabela("farms_variedade", "", false);
            farms_variedade.Campos.Add(new Titanium.Campo("codi_variedade", "smallint AUTO_INCREMENT", true));
            farms_variedade.Campos.Add(new Titanium.Campo("codi_especie", "smallint", false));
            farms_variedade.Campos.Add(new Titanium.Campo("nome_variedade", "varchar(100)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("nome_registro_mapa", "varchar(100)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("nome_convenio", "varchar(100)", false));
            // varchar(2), at most two characters.
            farms_variedade.Campos.Add(new Titanium.Campo("tipo_convencional_transgenico", "varchar(2)", false));
            // Three text columns of up to 100 characters each, differing only in the number in
            // their names.
            farms_variedade.Campos.Add(new Titanium.Campo("regu_plan_35cm", "varchar(100)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("regu_plan_40cm", "varchar(100)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("regu_plan_45cm", "varchar(100)", false));
            // Two three-place weights, then two royalties values not null without defaults.
            farms_variedade.Campos.Add(new Titanium.Campo("peso_saco_bruto", "decimal(10,3)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("peso_saco_beneficiado", "decimal(10,3)", false));
            farms_variedade.Campos.Add(new Titanium.Campo("valo_royalties_por_kg", "decimal(10,2) not null", false));
            farms_variedade.Campos.Add(new Titanium.Campo("valo_royalties_por_bag", "decimal(10,2) not null", false));
            farms_variedade.Campos.Add(new Titanium.Campo("codi_tecnologia", "smallint", false));
            this.Tabelas.Add(farms_variedade);
            // Largest table in the list, with an int AUTO_INCREMENT key carried as int by
            // fiscal_nfe_item and farms_embarque_grao_comercial. Most of its columns are text,
            // which has no declared length, so values of any length fit; the rest are
            // decimal(10,2), dates and times, or small integers.
            Titanium.Tabela fiscal_nfe = new Titanium.Tabela("fiscal_nfe", "", false);
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_nfe", "int AUTO_INCREMENT", true));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_empresa", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("situ_nfe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_danfe_impresso", "tinyint(1)", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_nfe_entrada_saida", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_nfe_origem", "text", false));
            // Column names here mix upper and lower case; MySQL compares column names without
            // regard to case, so a new column differing only in case from one of these would
            // clash.
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cUF", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_cNF", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_natOp", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_indPag", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_xPag", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_mod", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_serie", "text", false));
            // ide_nNF is int, a whole number up to 2,147,483,647, while the neighbouring ide_
            // columns are text.
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_nNF", "int", false));
            // ide_dEmi and ide_dSaiEnt are datetime, holding date and time together, while
            // ide_hSaiEnt is a separate time column.
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dEmi", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_dSaiEnt", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("ide_hSaiEnt", "time", false));
            // data_sped is a plain date column with no time part.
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
            // Emitente data is held both as smallint links, codi_empresa_emitente and
            // codi_relacionamento_emitente, and as text copies of identity and address.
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
            // Destinatario columns repeat the emitente layout: a text type, two smallint links,
            // then text identity and address, with ide_dest_codi_municipio as smallint.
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
            // Sixteen total_ICMSTot_ columns, all decimal(10,2); only vPISST and vCOFINSST are not
            // null, and neither has a default.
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
            // Transport columns mix a smallint codi_transportador and municipality with text
            // values and decimal(10,2) amounts.
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_transportador", "smallint", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("transp_modFrete", "text", false));
            // decimal(10,2), so a volume count keeps two decimal places.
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
            // Two free-text columns with no declared length.
            fiscal_nfe.Campos.Add(new Titanium.Campo("infAdic_infCpl", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("infAdic_infAdFisco", "text", false));
            // Three protNFe text columns and one datetime for the receipt time.
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_chNFe", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_dhRecbto", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_nProt", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("protNFe_infProt_digVal", "text", false));
            // Cancellation text plus two datetime columns for send and return times.
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_xJust", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_dhEnvio", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("cancNFe_dhRetorno", "datetime", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("nome_txt_importacao", "text", false));
            // int not null without a default, so each insert must give it a value.
            fiscal_nfe.Campos.Add(new Titanium.Campo("codi_embarque_grao_comercial", "int not null", false));
            // Two tinyint(1) not null flags, each requiring a value on insert.
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_emissao_sefaz", "tinyint(1) not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("stat_retirada_balcao", "tinyint(1) not null", false));
            // tipo_ind_emit and tipo_operacao_presencial are text not null without a default;
            // tipo_destino_mercadoria between them may be NULL.
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_ind_emit", "text not null", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_destino_mercadoria", "text", false));
            fiscal_nfe.Campos.Add(new Titanium.Campo("tipo_operacao_presencial", "text not null", false));
            this.Tabelas.Add(fiscal_nfe);
            // Item table for fiscal_nfe, added last, so it is the final entry of Tabelas. codi_nfe
            // is int like that key, nume_item is smallint, and three int product columns,
            // codi_produto, codi_peca_reposicao and codi_defensivo_fertilizante, sit side by side.
            Titanium.Tabela fiscal_nfe_item = new Titanium.Tabela("fiscal_nfe_item", "", false);
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_nfe_item", "int AUTO_INCREMENT", true));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_nfe", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_item", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_produto", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_peca_reposicao", "int", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_defensivo_fertilizante", "int", false));
            // Barcode is text of up to 100 characters here, wider than the varchar(13) of the
            // associacao tables.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_codigo_barras_produto", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nome_produto", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("info_adicionais", "varchar(500)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_unidade_medida", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("unid_medida", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_combinacao_tributaria", "smallint", false));
            // Both a smallint codi_ncm and a text nume_ncm are stored.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_ncm", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_ncm", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cfop", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_origem_mercadoria", "smallint", false));
            // Quantity keeps three places, unit value four and total two: 10.000 at 3.4567 gives
            // 34.5670, which is 34.57 when rounded.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_item", "decimal(10,3)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_unitario", "decimal(10,4)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_total", "decimal(10,2)", false));
            // From here the item carries its tax columns in groups; each percentage is
            // decimal(6,2), up to 9,999.99, and each amount decimal(10,2).
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_cst_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_csosn_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_modalidade_bc_icms", "smallint", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_bc_icms", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_aliq_icms", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_reducao_bc_icms", "decimal(6,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms", "decimal(10,2)", false));
            // not null without a default, like most of the ST and UF destino columns below.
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
            // IPI, PIS and COFINS each get a smallint CST column followed by amount, base and rate
            // columns; PIS and COFINS list the amount before the base.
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
            // Four decimal(10,2) columns that may be NULL.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_desconto", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_frete", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_seguro", "decimal(10,2)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_outro", "decimal(10,2)", false));
            // qtde_por_unidade_nf has the same decimal(12,4) type as in the associacao tables;
            // qtde_entrada_unitaria keeps three places.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_por_unidade_nf", "decimal(12,4)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_entrada_unitaria", "decimal(10,3)", false));
            // decimal(10,4) not null without a default.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("prec_unitario_venda", "decimal(10,4) not null", false));
            // Two text columns of up to 100 and 500 characters.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_codigo_anp", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("desc_produto_anp", "varchar(500)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("abre_uf_consumo", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("codi_natureza_receita_pis_cofins", "smallint", false));
            // tinyint(1) not null without a default.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("stat_estim_simp_mt", "tinyint(1) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("nume_pedido_compra", "varchar(100)", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("qtde_item_pedido_compra", "smallint", false));
            // Two amounts and one percentage, each not null without a default.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_mono_un", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("valo_icms_mono_retencao_un", "decimal(10,2) not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("perc_mistura_biodiesel", "decimal(6,2) not null", false));
            // tinyint not null: -128 to 127, with a value required on insert.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("indi_importacao_combustivel", "tinyint not null", false));
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("abre_uf_produtor_importador", "varchar(100)", false));
            // Nullable date, the last column declared for fiscal_nfe_item.
            fiscal_nfe_item.Campos.Add(new Titanium.Campo("data_validade_item", "date", false));
            // Last Add of the constructor; after it Tabelas is complete, and nothing else changes
            // the list inside this class.
            this.Tabelas.Add(fiscal_nfe_item);
            // </gerado>
        }

    }
}
