~GO~
SELECT CASE WHEN COUNT(*) = 1 THEN 0 ELSE 1 END AS Status FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = DATABASE() AND LEFT(SCHEMA_NAME, 14) = 'RENVARIA_DEMO_' AND DEFAULT_CHARACTER_SET_NAME = 'utf8mb4'
/* Confirm.sql: checks that the installer is connected to the new, empty demo database
   before Data.sql runs. Each batch returns one row; Status 0 means ready. */
~GO~
SELECT COUNT(*) AS Status FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE()
~GO~
SELECT COUNT(*) AS Status FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE()
