-- The stored procedures that EstruturaBase.VerificaEstrutura calls, table by table, to create and bring up to
-- date the tables that the parts' Estrutura classes describe. Run once on each database, for example:
--   mysql -u root -p titanium < 010_Titanium/src/EstruturaBase.sql

DELIMITER $$

-- Creates the table, with its key column, if the schema doesn't have it.
DROP PROCEDURE IF EXISTS CriaTabela$$
CREATE PROCEDURE CriaTabela(IN nomeSchema VARCHAR(64), IN nomeTabela VARCHAR(64), IN nomeChave VARCHAR(64), IN definicaoChave VARCHAR(255))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM information_schema.tables WHERE table_schema = nomeSchema AND table_name = nomeTabela) THEN
        SET @comando = CONCAT('CREATE TABLE `', nomeSchema, '`.`', nomeTabela, '` (`', nomeChave, '` ', definicaoChave, ', PRIMARY KEY (`', nomeChave, '`))');
        PREPARE comando FROM @comando;
        EXECUTE comando;
        DEALLOCATE PREPARE comando;
    END IF;
END$$

-- Adds the column, or gives an existing one the definition of the Estrutura.
DROP PROCEDURE IF EXISTS AdicionaColuna$$
CREATE PROCEDURE AdicionaColuna(IN nomeSchema VARCHAR(64), IN nomeTabela VARCHAR(64), IN nomeCampo VARCHAR(64), IN definicaoCampo VARCHAR(255))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM information_schema.columns WHERE table_schema = nomeSchema AND table_name = nomeTabela AND column_name = nomeCampo) THEN
        SET @comando = CONCAT('ALTER TABLE `', nomeSchema, '`.`', nomeTabela, '` ADD COLUMN `', nomeCampo, '` ', definicaoCampo);
    ELSE
        SET @comando = CONCAT('ALTER TABLE `', nomeSchema, '`.`', nomeTabela, '` MODIFY COLUMN `', nomeCampo, '` ', definicaoCampo);
    END IF;
    PREPARE comando FROM @comando;
    EXECUTE comando;
    DEALLOCATE PREPARE comando;
END$$

-- Drops the columns of the table that the Estrutura doesn't list (nomeCampos: "campo1;campo2;...;").
DROP PROCEDURE IF EXISTS RemoveColunasInexistentes$$
CREATE PROCEDURE RemoveColunasInexistentes(IN nomeSchema VARCHAR(64), IN nomeTabela VARCHAR(64), IN nomeCampos TEXT)
BEGIN
    DECLARE fim INT DEFAULT 0;
    DECLARE coluna VARCHAR(64);
    DECLARE colunas CURSOR FOR
        SELECT column_name FROM information_schema.columns
        WHERE table_schema = nomeSchema AND table_name = nomeTabela
          AND LOCATE(CONCAT(';', LOWER(column_name), ';'), CONCAT(';', LOWER(nomeCampos))) = 0;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET fim = 1;
    OPEN colunas;
    percorre: LOOP
        FETCH colunas INTO coluna;
        IF fim THEN
            LEAVE percorre;
        END IF;
        SET @comando = CONCAT('ALTER TABLE `', nomeSchema, '`.`', nomeTabela, '` DROP COLUMN `', coluna, '`');
        PREPARE comando FROM @comando;
        EXECUTE comando;
        DEALLOCATE PREPARE comando;
    END LOOP;
    CLOSE colunas;
END$$

DELIMITER ;
