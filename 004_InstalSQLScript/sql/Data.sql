~GO~
CREATE TABLE OITB (
  /* Data.sql: tables, views, procedures and demo data of the CNC lathe program database
     (MariaDB 10.11, utf8mb4). The database installer runs it inside the new database, one
     statement per batch; the first four characters of this file are the batch separator.
     A T-SQL parameter @Name is the procedure parameter p_Name; a return value is the last
     parameter, OUT p_RETURN_VALUE. */
  ItmsGrpCod INT NOT NULL,
  ItmsGrpNam VARCHAR(20) NOT NULL,
  PRIMARY KEY (ItmsGrpCod)
) COMMENT = 'Item groups (SAP Business One OITB)'
~GO~
CREATE TABLE OITM (
  ItemCode VARCHAR(20) NOT NULL,
  ItemName VARCHAR(100) NOT NULL,
  CodeBars VARCHAR(16) NULL,
  ItmsGrpCod INT NOT NULL,
  PRIMARY KEY (ItemCode)
) COMMENT = 'Items (SAP Business One OITM)'
~GO~
CREATE TABLE OCRD (
  CardCode VARCHAR(15) NOT NULL,
  CardName VARCHAR(100) NOT NULL,
  CardType CHAR(1) NOT NULL DEFAULT 'C',
  PRIMARY KEY (CardCode)
) COMMENT = 'Business partners (SAP Business One OCRD); CardType C = customer'
~GO~
CREATE TABLE OWOR (
  DocEntry INT NOT NULL,
  DocNum INT NOT NULL,
  ItemCode VARCHAR(20) NOT NULL,
  Status CHAR(1) NOT NULL DEFAULT 'P',
  PlannedQty DECIMAL(19,6) NOT NULL DEFAULT 0,
  CardCode VARCHAR(15) NULL,
  PostDate DATETIME NULL,
  DueDate DATETIME NULL,
  PRIMARY KEY (DocEntry),
  UNIQUE KEY OWOR_DocNum (DocNum)
) COMMENT = 'Production orders (SAP Business One OWOR); Status P planned, R released, L closed, C cancelled'
~GO~
CREATE TABLE jop_cnc_lathe (
  LatheNum INT NOT NULL,
  LatheName VARCHAR(50) NOT NULL,
  PRIMARY KEY (LatheNum)
) COMMENT = 'Lathes'
~GO~
CREATE TABLE jop_cnc_font (
  FontSize INT NOT NULL,
  FontName VARCHAR(10) NOT NULL,
  PRIMARY KEY (FontSize)
) COMMENT = 'Font sizes of the program text boxes'
~GO~
CREATE TABLE zenvitix_cnc_user (
  UserSign INT NOT NULL,
  UserLog VARCHAR(15) NOT NULL,
  UserName VARCHAR(35) NOT NULL,
  UserPass VARCHAR(3) NOT NULL,
  UserActive CHAR(1) NOT NULL DEFAULT 'Y',
  LatheNum INT NOT NULL DEFAULT 1,
  PRIMARY KEY (UserSign),
  UNIQUE KEY zenvitix_cnc_user_UserLog (UserLog)
) COMMENT = 'Application users; the badge code is YY 1 <UserSign 2 digits> <UserPass 3 digits> 10'
~GO~
CREATE TABLE zenvitix_cnc_service (
  ServID INT NOT NULL,
  ServCode VARCHAR(20) NOT NULL,
  ServName VARCHAR(50) NOT NULL,
  ServDesc VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (ServID)
) COMMENT = 'Operations with a barcode; the code is YY followed by ServCode from its third character'
~GO~
CREATE TABLE zenvitix_cnc_param_sound (
  SoundId INT NOT NULL,
  SoundFile VARCHAR(100) NOT NULL,
  PRIMARY KEY (SoundId)
) COMMENT = 'Sound files in the Sound folder: 1 success, 2 warning, 3 critical warning'
~GO~
CREATE TABLE zenvitix_cnc_param_user (
  HostName VARCHAR(64) NOT NULL,
  UserSign INT NOT NULL,
  LogScan CHAR(1) NOT NULL DEFAULT 'N',
  LogoutTimeNotUse INT NOT NULL DEFAULT -1,
  DelBitmapGen CHAR(1) NOT NULL DEFAULT 'N',
  TimeWaitNextCharScanMilSec INT NOT NULL DEFAULT 50,
  PRIMARY KEY (HostName, UserSign)
) COMMENT = 'Application settings per workstation; UserSign -1 = settings of the workstation'
~GO~
CREATE VIEW jop_cnc_param_user AS
SELECT HostName, UserSign, LogScan, LogoutTimeNotUse, DelBitmapGen, TimeWaitNextCharScanMilSec
FROM zenvitix_cnc_param_user
~GO~
CREATE TABLE jop_cnc_param_rs232 (
  HostName VARCHAR(64) NOT NULL,
  LatheNum INT NOT NULL,
  ComNum VARCHAR(10) NOT NULL,
  BaudRate INT NOT NULL DEFAULT 9600,
  Parity VARCHAR(10) NOT NULL DEFAULT 'None',
  BitStop VARCHAR(15) NOT NULL DEFAULT 'One',
  DataBits INT NOT NULL DEFAULT 8,
  DtrEnable CHAR(1) NOT NULL DEFAULT 'N',
  RtsEnable CHAR(1) NOT NULL DEFAULT 'N',
  Handshake VARCHAR(25) NOT NULL DEFAULT 'None',
  PRIMARY KEY (HostName)
) COMMENT = 'Lathe and serial port settings per workstation'
~GO~
CREATE TABLE jop_adn_item_cnc_prog (
  ItemCode VARCHAR(20) NOT NULL,
  ProgNum INT NOT NULL,
  LatheNum INT NOT NULL DEFAULT 0,
  ProgText MEDIUMTEXT NOT NULL,
  ProgDesc VARCHAR(50) NOT NULL DEFAULT '',
  ProgNote VARCHAR(255) NOT NULL DEFAULT '',
  ProgDef CHAR(1) NOT NULL DEFAULT 'N',
  Active CHAR(1) NOT NULL DEFAULT 'Y',
  FileDisk VARCHAR(255) NOT NULL DEFAULT '',
  CreateFrom VARCHAR(10) NOT NULL DEFAULT 'CNC',
  LatheNumAdd INT NOT NULL DEFAULT 0,
  UserSign INT NOT NULL DEFAULT 0,
  ProgDate DATETIME NOT NULL,
  CreateDate DATETIME NOT NULL,
  PRIMARY KEY (ItemCode, ProgNum)
) COMMENT = 'CNC programs of the items, numbered per item; ProgDef Y = default program of the item'
~GO~
CREATE TABLE jop_adn_item_cnc_prog_change (
  RecId INT NOT NULL AUTO_INCREMENT,
  ItemCode VARCHAR(20) NOT NULL,
  ProgNum INT NOT NULL,
  LatheNum INT NOT NULL DEFAULT 0,
  ProgText MEDIUMTEXT NOT NULL,
  ProgDesc VARCHAR(50) NOT NULL DEFAULT '',
  ProgNote VARCHAR(255) NOT NULL DEFAULT '',
  ProgDef CHAR(1) NOT NULL DEFAULT 'N',
  Active CHAR(1) NOT NULL DEFAULT 'Y',
  ProgDate DATETIME NOT NULL,
  ChangeDate DATETIME NOT NULL,
  UserSign INT NOT NULL DEFAULT 0,
  PRIMARY KEY (RecId),
  KEY jop_adn_item_cnc_prog_change_Prog (ItemCode, ProgNum)
) COMMENT = 'Program history: the previous version, saved each time a program is changed'
~GO~
CREATE PROCEDURE jop_cnc_cmb(IN p_FormName VARCHAR(50), IN p_ControlName VARCHAR(50))
COMMENT 'Combo box lists: value (int), text'
BEGIN
  IF p_ControlName = 'dtcLathe' THEN
    SELECT LatheNum, LatheName FROM jop_cnc_lathe ORDER BY LatheNum;
  ELSEIF p_ControlName = 'dtcGroup' THEN
    SELECT 0 AS ItmsGrpCod, 'Wszystkie grupy' AS ItmsGrpNam
    UNION ALL
    SELECT ItmsGrpCod, ItmsGrpNam FROM OITB
    ORDER BY ItmsGrpCod;
  ELSEIF p_ControlName = 'dtcFont' THEN
    SELECT FontSize, FontName FROM jop_cnc_font ORDER BY FontSize;
  ELSE
    SELECT LatheNum, LatheName FROM jop_cnc_lathe WHERE 1 = 0;
  END IF;
END
~GO~
CREATE PROCEDURE zenvitix_cnc_cmb(IN p_FormName VARCHAR(50), IN p_ControlName VARCHAR(50))
COMMENT 'Same as jop_cnc_cmb'
BEGIN
  CALL jop_cnc_cmb(p_FormName, p_ControlName);
END
~GO~
CREATE PROCEDURE zenvitix_cnc_cmb_item_program(IN p_FormName VARCHAR(50), IN p_ItemCode VARCHAR(20))
COMMENT 'Active programs of an item: ProgNum, text'
BEGIN
  SELECT ProgNum, CONCAT('Nr ', ProgNum, ' - ', ProgDesc) AS ProgName
  FROM jop_adn_item_cnc_prog
  WHERE ItemCode = p_ItemCode AND Active = 'Y'
  ORDER BY ProgNum;
END
~GO~
CREATE PROCEDURE jop_cnc_cmb_user()
COMMENT 'Users for the badge generator: UserSign, text'
BEGIN
  SELECT UserSign, CONCAT(UserLog, ' - ', UserName) AS UserDesc
  FROM zenvitix_cnc_user
  ORDER BY UserSign;
END
~GO~
CREATE PROCEDURE jop_cnc_cmb_service()
COMMENT 'Operations for the barcode generator: ServID, ServName'
BEGIN
  SELECT ServID, ServName FROM zenvitix_cnc_service ORDER BY ServID;
END
~GO~
CREATE PROCEDURE jop_cnc_grd_user()
COMMENT 'User list; the last five columns are LatheNum, UserSign, UserName, UserActive, UserLog'
BEGIN
  SELECT LatheNum AS `Obrabiarka;LatheNum:70:2::`,
         UserSign AS `Nr;UserSign:35:2::`,
         UserName AS `Nazwa użytkownika;UserName:175:0::`,
         UserActive AS `Aktywny;UserActive:55:2::`,
         UserLog AS `Login;UserLog:95:0::`
  FROM zenvitix_cnc_user
  ORDER BY UserSign;
END
~GO~
CREATE PROCEDURE jop_cnc_grd_item_serch(IN p_SortCol INT, IN p_KeyString VARCHAR(100), IN p_SerchAll CHAR(1),
                                        IN p_GroupNo INT, IN p_ProgItem CHAR(1))
COMMENT 'Item search list; p_SortCol is the list column (1 code, 2 name, ...); the last column is ItemCode'
BEGIN
  SELECT i.ItemCode AS `Indeks;ItemCode:150:0::`,
         i.ItemName AS `Nazwa;ItemName:230:0::`,
         IFNULL(g.ItmsGrpNam, '') AS `Grupa;ItmsGrpNam:90:0::`,
         IFNULL(i.CodeBars, '') AS `Kod kreskowy;CodeBars:95:0::`,
         IFNULL(p.ProgCount, 0) AS `Programy;ProgCount:50:1::`,
         i.ItemCode AS `Indeks;ItemCodeKey:0:0:K:`
  FROM OITM i
  LEFT JOIN OITB g ON g.ItmsGrpCod = i.ItmsGrpCod
  LEFT JOIN (SELECT ItemCode, COUNT(*) AS ProgCount FROM jop_adn_item_cnc_prog GROUP BY ItemCode) p
         ON p.ItemCode = i.ItemCode
  WHERE (p_KeyString IS NULL
         OR (p_SortCol = 2 AND i.ItemName LIKE CONCAT(IF(p_SerchAll = 'Y', '%', ''), p_KeyString, '%'))
         OR (p_SortCol <> 2 AND i.ItemCode LIKE CONCAT(IF(p_SerchAll = 'Y', '%', ''), p_KeyString, '%')))
    AND (IFNULL(p_GroupNo, 0) = 0 OR i.ItmsGrpCod = p_GroupNo)
    AND (IFNULL(p_ProgItem, 'N') <> 'Y' OR p.ProgCount > 0)
  ORDER BY CASE WHEN p_SortCol = 5 THEN IFNULL(p.ProgCount, 0) ELSE 0 END DESC,
           CASE p_SortCol WHEN 2 THEN i.ItemName WHEN 3 THEN g.ItmsGrpNam WHEN 4 THEN i.CodeBars ELSE i.ItemCode END,
           i.ItemCode;
END
~GO~
CREATE PROCEDURE jop_cnc_grd_prog_item(IN p_ItemCode VARCHAR(20), IN p_LatheNum INT, IN p_UserSign INT)
COMMENT 'Programs of an item; the last two columns are the program date (text) and ProgNum'
BEGIN
  SELECT ProgDesc AS `Opis programu;ProgDesc:250:0::`,
         ProgNote AS `Uwagi;ProgNote:250:0::`,
         LatheNum AS `Obrabiarka;LatheNum:75:2::`,
         ProgDef AS `Domyślny;ProgDef:65:2::`,
         Active AS `Aktywny;Active:60:2::`,
         DATE_FORMAT(ProgDate, '%Y-%m-%d %H:%i') AS `Data programu;ProgDate:110:0::`,
         ProgNum AS `Nr programu;ProgNum:70:1::`
  FROM jop_adn_item_cnc_prog
  WHERE ItemCode = p_ItemCode
  ORDER BY ProgNum;
END
~GO~
CREATE PROCEDURE jop_cnc_save_param_user(IN p_Operation CHAR(1), IN p_UserSign INT, IN p_Login VARCHAR(15),
                                         IN p_UserName VARCHAR(35), IN p_UserActive CHAR(1), IN p_LatheNum INT,
                                         IN p_UserSignChange INT)
COMMENT 'Adds (A), changes (U) or deletes (D) a user; returns Err, ErrDesc'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  DECLARE v_UserSign INT DEFAULT NULL;
  IF p_Operation = 'D' THEN
    IF p_UserSign IN (1, 99) THEN
      SET v_Err = 1;
      SET v_ErrDesc = 'Nie można usunąć użytkownika Manager ani Pracownik';
    ELSE
      DELETE FROM zenvitix_cnc_user WHERE UserSign = p_UserSign;
    END IF;
  ELSEIF IFNULL(p_Login, '') = '' OR IFNULL(p_UserName, '') = '' THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Brak loginu lub nazwy użytkownika';
  ELSEIF EXISTS (SELECT 1 FROM zenvitix_cnc_user WHERE UserLog = p_Login AND UserSign <> IFNULL(p_UserSign, -1)) THEN
    SET v_Err = 1;
    SET v_ErrDesc = CONCAT('Login ', p_Login, ' jest już używany');
  ELSEIF p_Operation = 'A' THEN
    SET v_UserSign = (SELECT MIN(u.UserSign) + 1 FROM zenvitix_cnc_user u
                      WHERE u.UserSign + 1 BETWEEN 2 AND 98
                        AND NOT EXISTS (SELECT 1 FROM zenvitix_cnc_user x WHERE x.UserSign = u.UserSign + 1));
    IF v_UserSign IS NULL THEN
      SET v_Err = 1;
      SET v_ErrDesc = 'Brak wolnego numeru użytkownika (2-98)';
    ELSE
      INSERT INTO zenvitix_cnc_user (UserSign, UserLog, UserName, UserPass, UserActive, LatheNum)
      VALUES (v_UserSign, p_Login, p_UserName, LPAD(FLOOR(RAND() * 1000), 3, '0'),
              IF(p_UserActive = 'Y', 'Y', 'N'), IFNULL(p_LatheNum, 1));
    END IF;
  ELSEIF p_Operation = 'U' THEN
    IF NOT EXISTS (SELECT 1 FROM zenvitix_cnc_user WHERE UserSign = p_UserSign) THEN
      SET v_Err = 1;
      SET v_ErrDesc = CONCAT('Brak użytkownika nr ', IFNULL(p_UserSign, ''));
    ELSE
      UPDATE zenvitix_cnc_user
      SET UserLog = p_Login, UserName = p_UserName, UserActive = IF(p_UserActive = 'Y', 'Y', 'N'),
          LatheNum = IFNULL(p_LatheNum, LatheNum)
      WHERE UserSign = p_UserSign;
    END IF;
  ELSE
    SET v_Err = 1;
    SET v_ErrDesc = CONCAT('Nieznana operacja: ', IFNULL(p_Operation, ''));
  END IF;
  SELECT v_Err AS Err, v_ErrDesc AS ErrDesc;
END
~GO~
CREATE PROCEDURE jop_cnc_save_param_app(IN p_UserSign INT, IN p_ParamName VARCHAR(30), IN p_ParamValue VARCHAR(100),
                                        OUT p_ErrDesc VARCHAR(255), OUT p_RETURN_VALUE INT)
COMMENT 'Saves one setting of this workstation (zenvitix_cnc_param_user); return value < 0 = error'
BEGIN
  SET p_ErrDesc = '';
  SET p_RETURN_VALUE = 0;
  IF IFNULL(p_ParamName, '') NOT IN ('LogScan', 'LogoutTimeNotUse', 'DelBitmapGen', 'TimeWaitNextCharScanMilSec') THEN
    SET p_ErrDesc = CONCAT('Nieznany parametr: ', IFNULL(p_ParamName, ''));
    SET p_RETURN_VALUE = -1;
  ELSE
    IF NOT EXISTS (SELECT 1 FROM zenvitix_cnc_param_user WHERE HostName = @@hostname AND UserSign = p_UserSign) THEN
      INSERT INTO zenvitix_cnc_param_user (HostName, UserSign) VALUES (@@hostname, p_UserSign);
    END IF;
    CASE p_ParamName
      WHEN 'LogScan' THEN
        UPDATE zenvitix_cnc_param_user SET LogScan = p_ParamValue WHERE HostName = @@hostname AND UserSign = p_UserSign;
      WHEN 'LogoutTimeNotUse' THEN
        UPDATE zenvitix_cnc_param_user SET LogoutTimeNotUse = p_ParamValue WHERE HostName = @@hostname AND UserSign = p_UserSign;
      WHEN 'DelBitmapGen' THEN
        UPDATE zenvitix_cnc_param_user SET DelBitmapGen = p_ParamValue WHERE HostName = @@hostname AND UserSign = p_UserSign;
      ELSE
        UPDATE zenvitix_cnc_param_user SET TimeWaitNextCharScanMilSec = p_ParamValue WHERE HostName = @@hostname AND UserSign = p_UserSign;
    END CASE;
  END IF;
END
~GO~
CREATE PROCEDURE jop_cnc_save_param_sound(IN p_Sound_1 VARCHAR(100), IN p_Sound_2 VARCHAR(100), IN p_Sound_3 VARCHAR(100),
                                          IN p_UserSign INT)
COMMENT 'Saves the three sound files; returns Err, ErrDesc'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  IF IFNULL(p_Sound_1, '') = '' OR IFNULL(p_Sound_2, '') = '' OR IFNULL(p_Sound_3, '') = '' THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Brak przypisania wszystkich efektów dźwiękowych';
  ELSE
    INSERT INTO zenvitix_cnc_param_sound (SoundId, SoundFile)
    VALUES (1, p_Sound_1), (2, p_Sound_2), (3, p_Sound_3)
    ON DUPLICATE KEY UPDATE SoundFile = VALUES(SoundFile);
  END IF;
  SELECT v_Err AS Err, v_ErrDesc AS ErrDesc;
END
~GO~
CREATE PROCEDURE jop_cnc_get_param_rs232(IN p_UserSign INT)
COMMENT 'Lathe and serial port of this workstation (or of the first one saved); returns Err, ErrDesc and the settings'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  IF NOT EXISTS (SELECT 1 FROM jop_cnc_param_rs232) THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Brak parametrów portu RS232';
    SELECT v_Err AS Err, v_ErrDesc AS ErrDesc;
  ELSE
    SELECT v_Err AS Err, v_ErrDesc AS ErrDesc, LatheNum, ComNum, BaudRate, Parity, BitStop,
           DataBits AS DataBist, DtrEnable, RtsEnable, Handshake
    FROM jop_cnc_param_rs232
    ORDER BY HostName = @@hostname DESC, HostName
    LIMIT 1;
  END IF;
END
~GO~
CREATE PROCEDURE jop_cnc_save_param_rs232(IN p_LatheNum INT, IN p_ComNum VARCHAR(10), IN p_BaudRate INT,
                                          IN p_Parity VARCHAR(10), IN p_BitStop VARCHAR(15), IN p_DataBist INT,
                                          IN p_DtrEnable CHAR(1), IN p_RtsEnable CHAR(1), IN p_Handshake VARCHAR(25),
                                          IN p_UserSign INT)
COMMENT 'Saves the lathe and serial port of this workstation; returns Err, ErrDesc'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  IF IFNULL(p_LatheNum, 0) <= 0 THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Nie wybrano obrabiarki';
  ELSEIF IFNULL(p_ComNum, '') NOT LIKE 'COM%' THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Nie wybrano portu COM';
  ELSEIF IFNULL(p_BaudRate, 0) <= 0 THEN
    SET v_Err = 1;
    SET v_ErrDesc = 'Błędna szybkość portu';
  ELSE
    IF NOT EXISTS (SELECT 1 FROM jop_cnc_lathe WHERE LatheNum = p_LatheNum) THEN
      INSERT INTO jop_cnc_lathe (LatheNum, LatheName) VALUES (p_LatheNum, CONCAT('Obrabiarka nr ', p_LatheNum));
    END IF;
    INSERT INTO jop_cnc_param_rs232 (HostName, LatheNum, ComNum, BaudRate, Parity, BitStop, DataBits,
                                     DtrEnable, RtsEnable, Handshake)
    VALUES (@@hostname, p_LatheNum, p_ComNum, p_BaudRate, p_Parity, p_BitStop, p_DataBist,
            p_DtrEnable, p_RtsEnable, p_Handshake)
    ON DUPLICATE KEY UPDATE LatheNum = p_LatheNum, ComNum = p_ComNum, BaudRate = p_BaudRate, Parity = p_Parity,
                            BitStop = p_BitStop, DataBits = p_DataBist, DtrEnable = p_DtrEnable,
                            RtsEnable = p_RtsEnable, Handshake = p_Handshake;
  END IF;
  SELECT v_Err AS Err, v_ErrDesc AS ErrDesc;
END
~GO~
CREATE PROCEDURE zenvitix_cnc_move_prog_item(IN p_ItemCode VARCHAR(20), IN p_SerchStat CHAR(1), IN p_ProgItem CHAR(1),
                                             OUT p_ErrDesc VARCHAR(500), OUT p_ItemCodeOut VARCHAR(20),
                                             OUT p_RETURN_VALUE INT)
COMMENT 'First (F), previous (B), next (N) or last (L) item, only items with programs when p_ProgItem = Y; return value 1 = message in p_ErrDesc'
BEGIN
  DECLARE v_ItemCode VARCHAR(20) DEFAULT NULL;
  SET p_ErrDesc = '';
  SET p_ItemCodeOut = '';
  SET p_RETURN_VALUE = 0;
  SET p_ItemCode = IFNULL(p_ItemCode, '');
  CASE p_SerchStat
    WHEN 'F' THEN
      SET v_ItemCode = (SELECT MIN(i.ItemCode) FROM OITM i
                        WHERE p_ProgItem <> 'Y' OR EXISTS (SELECT 1 FROM jop_adn_item_cnc_prog p WHERE p.ItemCode = i.ItemCode));
    WHEN 'L' THEN
      SET v_ItemCode = (SELECT MAX(i.ItemCode) FROM OITM i
                        WHERE p_ProgItem <> 'Y' OR EXISTS (SELECT 1 FROM jop_adn_item_cnc_prog p WHERE p.ItemCode = i.ItemCode));
    WHEN 'N' THEN
      SET v_ItemCode = (SELECT MIN(i.ItemCode) FROM OITM i
                        WHERE i.ItemCode > p_ItemCode
                          AND (p_ProgItem <> 'Y' OR EXISTS (SELECT 1 FROM jop_adn_item_cnc_prog p WHERE p.ItemCode = i.ItemCode)));
      IF v_ItemCode IS NULL AND p_ItemCode <> '' THEN
        SET v_ItemCode = p_ItemCode;
        SET p_ErrDesc = 'To jest ostatni indeks kartoteki';
        SET p_RETURN_VALUE = 1;
      END IF;
    WHEN 'B' THEN
      SET v_ItemCode = (SELECT MAX(i.ItemCode) FROM OITM i
                        WHERE i.ItemCode < p_ItemCode
                          AND (p_ProgItem <> 'Y' OR EXISTS (SELECT 1 FROM jop_adn_item_cnc_prog p WHERE p.ItemCode = i.ItemCode)));
      IF v_ItemCode IS NULL AND p_ItemCode <> '' THEN
        SET v_ItemCode = p_ItemCode;
        SET p_ErrDesc = 'To jest pierwszy indeks kartoteki';
        SET p_RETURN_VALUE = 1;
      END IF;
    ELSE
      SET p_ErrDesc = CONCAT('Nieznany kierunek: ', IFNULL(p_SerchStat, ''));
      SET p_RETURN_VALUE = -1;
  END CASE;
  SET p_ItemCodeOut = IFNULL(v_ItemCode, '');
END
~GO~
CREATE PROCEDURE jop_cnc_prog_getdata(IN p_ItemCode VARCHAR(20), IN p_ProgNum INT, IN p_LatheNum INT, IN p_UserSign INT)
COMMENT 'One program of an item; p_ProgNum -1 = the default program (else the newest active one); returns Err, ErrDesc and the program'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  DECLARE v_ProgNum INT DEFAULT NULL;
  IF IFNULL(p_ProgNum, -1) < 0 THEN
    SET v_ProgNum = (SELECT ProgNum FROM jop_adn_item_cnc_prog
                     WHERE ItemCode = p_ItemCode AND Active = 'Y'
                     ORDER BY ProgDef = 'Y' DESC, ProgNum DESC
                     LIMIT 1);
  ELSE
    SET v_ProgNum = (SELECT ProgNum FROM jop_adn_item_cnc_prog WHERE ItemCode = p_ItemCode AND ProgNum = p_ProgNum);
  END IF;
  IF v_ProgNum IS NULL THEN
    SET v_Err = 1;
    IF IFNULL(p_ProgNum, -1) < 0 THEN
      SET v_ErrDesc = CONCAT('Brak programu dla indeksu: ', IFNULL(p_ItemCode, ''));
    ELSE
      SET v_ErrDesc = CONCAT('Brak programu nr ', p_ProgNum, ' dla indeksu: ', IFNULL(p_ItemCode, ''));
    END IF;
    SELECT v_Err AS Err, v_ErrDesc AS ErrDesc;
  ELSE
    SELECT v_Err AS Err, v_ErrDesc AS ErrDesc, ProgText, ProgDesc, ProgNote, ProgDef, ProgDate,
           ProgNum AS ProgNumDef, Active
    FROM jop_adn_item_cnc_prog
    WHERE ItemCode = p_ItemCode AND ProgNum = v_ProgNum;
  END IF;
END
~GO~
CREATE PROCEDURE jop_adn_item_cnc_save(IN p_Operation CHAR(1), IN p_ItemCode VARCHAR(20), IN p_ProgNum INT,
                                       IN p_ProgLathe INT, IN p_ProgText MEDIUMTEXT, IN p_ProgDesc VARCHAR(50),
                                       IN p_ProgNote VARCHAR(255), IN p_ProgDef CHAR(1), IN p_Active CHAR(1),
                                       IN p_FileDisk VARCHAR(255), IN p_UserSign INT, IN p_CreateFrom VARCHAR(10),
                                       IN p_LatheNumAdd INT)
COMMENT 'Adds (A) a program with the next number of the item or changes (U) one, keeping its old version in jop_adn_item_cnc_prog_change; returns Err, ErrDesc, ProgNumNew'
BEGIN
  DECLARE v_Err INT DEFAULT 0;
  DECLARE v_ErrDesc VARCHAR(255) DEFAULT '';
  DECLARE v_ProgNumNew INT DEFAULT -1;
  IF NOT EXISTS (SELECT 1 FROM OITM WHERE ItemCode = p_ItemCode) THEN
    SET v_Err = 1;
    SET v_ErrDesc = CONCAT('Brak indeksu w kartotece: ', IFNULL(p_ItemCode, ''));
  ELSEIF p_Operation = 'A' THEN
    SET v_ProgNumNew = (SELECT IFNULL(MAX(ProgNum), 0) + 1 FROM jop_adn_item_cnc_prog WHERE ItemCode = p_ItemCode);
    IF p_ProgDef = 'Y' THEN
      UPDATE jop_adn_item_cnc_prog SET ProgDef = 'N' WHERE ItemCode = p_ItemCode;
    END IF;
    INSERT INTO jop_adn_item_cnc_prog (ItemCode, ProgNum, LatheNum, ProgText, ProgDesc, ProgNote, ProgDef, Active,
                                       FileDisk, CreateFrom, LatheNumAdd, UserSign, ProgDate, CreateDate)
    VALUES (p_ItemCode, v_ProgNumNew, IFNULL(p_ProgLathe, 0), IFNULL(p_ProgText, ''), IFNULL(p_ProgDesc, ''),
            IFNULL(p_ProgNote, ''), IF(p_ProgDef = 'Y', 'Y', 'N'), IF(p_Active = 'Y', 'Y', 'N'),
            IFNULL(p_FileDisk, ''), IFNULL(p_CreateFrom, ''), IFNULL(p_LatheNumAdd, 0), IFNULL(p_UserSign, 0),
            NOW(), NOW());
  ELSEIF p_Operation = 'U' THEN
    IF NOT EXISTS (SELECT 1 FROM jop_adn_item_cnc_prog WHERE ItemCode = p_ItemCode AND ProgNum = p_ProgNum) THEN
      SET v_Err = 1;
      SET v_ErrDesc = CONCAT('Brak programu nr ', IFNULL(p_ProgNum, ''), ' dla indeksu: ', p_ItemCode);
    ELSE
      INSERT INTO jop_adn_item_cnc_prog_change (ItemCode, ProgNum, LatheNum, ProgText, ProgDesc, ProgNote, ProgDef,
                                                Active, ProgDate, ChangeDate, UserSign)
      SELECT ItemCode, ProgNum, LatheNum, ProgText, ProgDesc, ProgNote, ProgDef, Active, ProgDate, NOW(),
             IFNULL(p_UserSign, 0)
      FROM jop_adn_item_cnc_prog
      WHERE ItemCode = p_ItemCode AND ProgNum = p_ProgNum;
      IF p_ProgDef = 'Y' THEN
        UPDATE jop_adn_item_cnc_prog SET ProgDef = 'N' WHERE ItemCode = p_ItemCode AND ProgNum <> p_ProgNum;
      END IF;
      UPDATE jop_adn_item_cnc_prog
      SET LatheNum = IFNULL(p_ProgLathe, LatheNum), ProgText = IFNULL(p_ProgText, ''), ProgDesc = IFNULL(p_ProgDesc, ''),
          ProgNote = IFNULL(p_ProgNote, ''), ProgDef = IF(p_ProgDef = 'Y', 'Y', 'N'), Active = IF(p_Active = 'Y', 'Y', 'N'),
          FileDisk = IFNULL(p_FileDisk, ''), UserSign = IFNULL(p_UserSign, 0), ProgDate = NOW()
      WHERE ItemCode = p_ItemCode AND ProgNum = p_ProgNum;
      SET v_ProgNumNew = p_ProgNum;
    END IF;
  ELSE
    SET v_Err = 1;
    SET v_ErrDesc = CONCAT('Nieznana operacja: ', IFNULL(p_Operation, ''));
  END IF;
  SELECT v_Err AS Err, v_ErrDesc AS ErrDesc, v_ProgNumNew AS ProgNumNew;
END
~GO~
CREATE PROCEDURE jop_cnc_confirm_docnum_prod(IN p_DocNumProd INT, IN p_UserSign INT,
                                             OUT p_ErrDesc VARCHAR(255), OUT p_RETURN_VALUE INT)
COMMENT 'Checks that a released production order exists and an active user is signed in; return value < 0 = refused, reason in p_ErrDesc'
BEGIN
  DECLARE v_Status CHAR(1) DEFAULT NULL;
  SET p_ErrDesc = '';
  SET p_RETURN_VALUE = 0;
  SET v_Status = (SELECT Status FROM OWOR WHERE DocNum = p_DocNumProd);
  IF NOT EXISTS (SELECT 1 FROM zenvitix_cnc_user WHERE UserSign = p_UserSign AND UserActive = 'Y') THEN
    SET p_ErrDesc = 'Brak zalogowanego aktywnego użytkownika';
    SET p_RETURN_VALUE = -1;
  ELSEIF v_Status IS NULL THEN
    SET p_ErrDesc = CONCAT('Brak zlecenia produkcyjnego nr: ', IFNULL(p_DocNumProd, ''));
    SET p_RETURN_VALUE = -1;
  ELSEIF v_Status <> 'R' THEN
    SET p_ErrDesc = CONCAT('Zlecenie produkcyjne nr: ', p_DocNumProd, ' nie jest zwolnione');
    SET p_RETURN_VALUE = -1;
  END IF;
END
~GO~
CREATE PROCEDURE jop_cnc_prod_data(IN p_DocEntry INT)
COMMENT 'Production order header: DocNum, customer, item'
BEGIN
  SELECT w.DocNum, IFNULL(w.CardCode, '') AS CardCode, IFNULL(c.CardName, '') AS CardName,
         w.ItemCode, IFNULL(i.ItemName, '') AS ItemName
  FROM OWOR w
  LEFT JOIN OCRD c ON c.CardCode = w.CardCode
  LEFT JOIN OITM i ON i.ItemCode = w.ItemCode
  WHERE w.DocEntry = p_DocEntry;
END
~GO~
INSERT INTO OITB (ItmsGrpCod, ItmsGrpNam) VALUES
(100, 'Tuleje'),
(101, 'Wałki'),
(102, 'Kołnierze')
~GO~
INSERT INTO OITM (ItemCode, ItemName, CodeBars, ItmsGrpCod) VALUES
('FP020068030030051904', 'Tuleja FP 68x30x30', '5901234560016', 100),
('FP020045025020041102', 'Tuleja FP 45x25x20', '5901234560023', 100),
('WA010030120000010001', 'Wałek napędowy 30x120', '5901234560030', 101),
('KL030110012000020003', 'Kołnierz KL 110x12', '5901234560047', 102)
~GO~
INSERT INTO OCRD (CardCode, CardName, CardType) VALUES
('K00012', 'Zakład Mechaniczny DEMO Sp. z o.o.', 'C')
~GO~
INSERT INTO OWOR (DocEntry, DocNum, ItemCode, Status, PlannedQty, CardCode, PostDate, DueDate) VALUES
(1, 14011471, 'FP020068030030051904', 'R', 120, 'K00012', CURDATE(), DATE_ADD(CURDATE(), INTERVAL 14 DAY))
~GO~
INSERT INTO jop_cnc_lathe (LatheNum, LatheName) VALUES
(1, 'Tokarka CNC nr 1'),
(2, 'Tokarka CNC nr 2')
~GO~
INSERT INTO jop_cnc_font (FontSize, FontName) VALUES
(8, '8'), (9, '9'), (10, '10'), (11, '11'), (12, '12'), (13, '13'), (14, '14')
~GO~
INSERT INTO zenvitix_cnc_user (UserSign, UserLog, UserName, UserPass, UserActive, LatheNum) VALUES
(1, 'Manager', 'Zarządzający Obrabiarką', '123', 'Y', 1),
(99, 'Pracownik', 'Pracownik Obrabiarki', '456', 'Y', 1)
~GO~
INSERT INTO zenvitix_cnc_service (ServID, ServCode, ServName, ServDesc) VALUES
(1, 'SV20100012', 'Wysyłka programów do obrabiarki', 'Otwiera okno wysyłki programów CNC do obrabiarki'),
(2, 'SV20200012', 'Raport ilości z produkcji', 'Zgłoszenie ilości wykonanych na zleceniu produkcyjnym')
~GO~
INSERT INTO zenvitix_cnc_param_sound (SoundId, SoundFile) VALUES
(1, 'Ok.wav'),
(2, 'Warning.wav'),
(3, 'Error.wav')
~GO~
INSERT INTO zenvitix_cnc_param_user (HostName, UserSign, LogScan, LogoutTimeNotUse, DelBitmapGen, TimeWaitNextCharScanMilSec)
VALUES (@@hostname, -1, DEFAULT, -1, DEFAULT, 50)
~GO~
INSERT INTO jop_cnc_param_rs232 (HostName, LatheNum, ComNum, BaudRate, Parity, BitStop, DataBits, DtrEnable, RtsEnable, Handshake)
VALUES (@@hostname, 1, 'COM1', 9600, 'None', 'One', 8, DEFAULT, DEFAULT, 'None')
~GO~
INSERT INTO jop_adn_item_cnc_prog (ItemCode, ProgNum, LatheNum, ProgText, ProgDesc, ProgNote, ProgDef, Active,
                                   FileDisk, CreateFrom, LatheNumAdd, UserSign, ProgDate, CreateDate) VALUES
('FP020068030030051904', 1, 1,
 CONCAT_WS(CHAR(13, 10 USING utf8mb4),
  '%',
  'O1001 (TULEJA FP 68X30X30)',
  'G21 G40 G90 G99',
  'G28 U0. W0.',
  'T0101 (NOZ ZEWNETRZNY)',
  'G50 S2500',
  'G96 S180 M03',
  'G00 X72. Z2. M08',
  'G71 U1.5 R0.5',
  'G71 P10 Q20 U0.4 W0.1 F0.25',
  'N10 G00 X64.',
  'G01 Z0. F0.12',
  'X68. Z-2.',
  'Z-31.',
  'N20 X72.',
  'G70 P10 Q20',
  'G00 X100. Z100. M09',
  'T0202 (WIERTLO 28)',
  'G97 S800 M03',
  'G00 X0. Z3. M08',
  'G01 Z-33. F0.1',
  'G00 Z100. M09',
  'M30',
  '%',
  ''),
 'Obróbka kompletna', 'Toczenie zgrubne i wykańczające, wiercenie otworu 28', 'Y', 'Y',
 '', 'CNC', 1, 1, DATE_SUB(NOW(), INTERVAL 30 DAY), DATE_SUB(NOW(), INTERVAL 60 DAY)),
('FP020068030030051904', 2, 1,
 CONCAT_WS(CHAR(13, 10 USING utf8mb4),
  '%',
  'O1002 (TULEJA FP 68X30X30 - WYKANCZANIE)',
  'G21 G40 G90 G99',
  'G28 U0. W0.',
  'T0303 (NOZ WYKANCZAJACY)',
  'G50 S3000',
  'G96 S220 M03',
  'G00 X70. Z2. M08',
  'G01 Z0. F0.1',
  'X68. Z-1.',
  'Z-31.',
  'G00 X100. Z100. M09',
  'M30',
  '%',
  ''),
 'Wykańczanie', 'Tylko przejście wykańczające', DEFAULT, 'Y',
 '', 'CNC', 1, 1, DATE_SUB(NOW(), INTERVAL 10 DAY), DATE_SUB(NOW(), INTERVAL 10 DAY)),
('WA010030120000010001', 1, 1,
 CONCAT_WS(CHAR(13, 10 USING utf8mb4),
  '%',
  'O2001 (WALEK 30X120)',
  'G21 G40 G90 G99',
  'G28 U0. W0.',
  'T0101 (NOZ ZEWNETRZNY)',
  'G50 S2000',
  'G96 S160 M03',
  'G00 X34. Z2. M08',
  'G71 U1.5 R0.5',
  'G71 P10 Q20 U0.4 W0.1 F0.25',
  'N10 G00 X28.',
  'G01 Z0. F0.12',
  'X30. Z-1.',
  'Z-121.',
  'N20 X34.',
  'G70 P10 Q20',
  'G00 X100. Z100. M09',
  'M30',
  '%',
  ''),
 'Toczenie wałka', '', 'Y', 'Y',
 '', 'CNC', 1, 1, DATE_SUB(NOW(), INTERVAL 20 DAY), DATE_SUB(NOW(), INTERVAL 20 DAY))
~GO~
INSERT INTO jop_adn_item_cnc_prog_change (ItemCode, ProgNum, LatheNum, ProgText, ProgDesc, ProgNote, ProgDef, Active,
                                          ProgDate, ChangeDate, UserSign) VALUES
('FP020068030030051904', 1, 1,
 CONCAT_WS(CHAR(13, 10 USING utf8mb4),
  '%',
  'O1001 (TULEJA FP 68X30X30)',
  'G21 G40 G90 G99',
  'G28 U0. W0.',
  'T0101 (NOZ ZEWNETRZNY)',
  'G50 S2500',
  'G96 S160 M03',
  'G00 X72. Z2. M08',
  'G71 U2. R0.5',
  'G71 P10 Q20 U0.4 W0.1 F0.3',
  'N10 G00 X64.',
  'G01 Z0. F0.15',
  'X68. Z-2.',
  'Z-31.',
  'N20 X72.',
  'G70 P10 Q20',
  'G00 X100. Z100. M09',
  'M30',
  '%',
  ''),
 'Obróbka kompletna', 'Pierwsza wersja bez wiercenia', 'Y', 'Y',
 DATE_SUB(NOW(), INTERVAL 60 DAY), DATE_SUB(NOW(), INTERVAL 30 DAY), 1)
