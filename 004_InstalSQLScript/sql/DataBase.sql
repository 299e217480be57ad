~GO~
BEGIN NOT ATOMIC
  -- DataBase.sql: creates the demo database RENVARIA_DEMO_<yyMMdd of today> on MariaDB.
  -- The database installer runs it on its tempdb connection. The first four characters of
  -- this file are the batch separator; each batch is one statement.
  EXECUTE IMMEDIATE CONCAT('CREATE DATABASE `RENVARIA_DEMO_', DATE_FORMAT(NOW(), '%y%m%d'), '` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci');
END
~GO~
SELECT CASE WHEN COUNT(*) = 1 THEN 0 ELSE 1 END AS Status FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = CONCAT('RENVARIA_DEMO_', DATE_FORMAT(NOW(), '%y%m%d'))
