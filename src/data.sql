-- Schema and default rows of data.db; the build makes data.db from this file when it is absent.
CREATE TABLE Persons (ID INTEGER PRIMARY KEY AUTOINCREMENT, PersonNo TEXT NOT NULL, Remark TEXT, GroupName TEXT, Photo TEXT);
CREATE VIEW [Person] AS SELECT * FROM Persons;

CREATE TABLE [Prize] (ID INTEGER PRIMARY KEY AUTOINCREMENT, DrawOrder INTEGER, PrizeItem TEXT, PrizeName TEXT,
  PrizeCount INTEGER, PerCount INTEGER, Batches INTEGER, BatchIndex INTEGER NOT NULL DEFAULT 0, GroupName TEXT,
  PictureFile TEXT, Picture BLOB, FontName TEXT, FontSize INTEGER, FontStyle TEXT, JumpColumns INTEGER,
  PerGroupWinCount INTEGER, PerGroupWinCountWay BOOLEAN NOT NULL DEFAULT 0, Remark TEXT DEFAULT '',
  WinWay INT NOT NULL DEFAULT 0, WinWayValue TEXT NOT NULL DEFAULT '');
CREATE VIEW Prizes AS SELECT * FROM [Prize];

-- One row per drawn person; BatchOrder is the prize's round, OrderInBatch the place in it.
CREATE TABLE Winners (ID INTEGER PRIMARY KEY AUTOINCREMENT, PrizeID INTEGER NOT NULL, BatchOrder INTEGER NOT NULL,
  OrderInBatch INTEGER NOT NULL, PersonID INTEGER, IsReceive INTEGER NOT NULL DEFAULT 0, IsAbstain INTEGER NOT NULL DEFAULT 0);
-- A win counts as drawn for its prize unless the person abstained.
CREATE VIEW [Winner] AS SELECT Winners.ID, Winners.PrizeID, Winners.BatchOrder AS PrizeBatch, [Prize].PrizeItem,
  [Prize].PrizeName, [Prize].DrawOrder AS Grade, [Prize].DrawOrder AS [Order], Winners.IsAbstain = 0 AS Drawed, Winners.PersonID
  FROM Winners INNER JOIN [Prize] ON Winners.PrizeID = [Prize].ID;

-- The draw pool: persons who haven't won and aren't blacklisted, in the order they were added.
CREATE VIEW NoWinners AS SELECT PersonNo, Photo, GroupName, Remark, ID FROM Persons
  WHERE ID NOT IN (SELECT PersonID FROM Winners) AND ID NOT IN (SELECT PersonID FROM BlackName WHERE IsDelete = 0) ORDER BY ID;

-- Preset winners of a prize.
CREATE TABLE FixWinners (ID INTEGER PRIMARY KEY AUTOINCREMENT, PrizeID INTEGER NOT NULL, PersonID INTEGER NOT NULL);
-- Persons left out of every draw.
CREATE TABLE BlackName (ID INTEGER PRIMARY KEY AUTOINCREMENT, PersonID INTEGER NOT NULL UNIQUE, IsDelete INTEGER NOT NULL DEFAULT 0);
-- Fixed-position list: persons drawn only for the given prize.
CREATE TABLE Blackers (ID INTEGER PRIMARY KEY AUTOINCREMENT, PrizeID INTEGER NOT NULL, PersonID INTEGER NOT NULL);
CREATE VIEW View_PrizeSetting AS SELECT ID, 0 AS GroupID, PrizeItem AS GroupName, DrawOrder AS PrizeIndex, PrizeName,
  PrizeCount AS Counts, (SELECT COUNT(*) FROM Winners WHERE Winners.PrizeID = [Prize].ID) AS HasPrized FROM [Prize];

CREATE TABLE Configs (MachineCode TEXT, RegCode TEXT);
CREATE TABLE config (name TEXT PRIMARY KEY, value TEXT);
INSERT INTO config (name, value) VALUES ('PageSize', '10'), ('FixWinnerRandom', '0'), ('KeyLightStatus', 'Enabled');

CREATE TABLE tbUserInfo (AdminPwd TEXT NOT NULL DEFAULT '', UserPwd TEXT NOT NULL DEFAULT '', UserPwdEnabled INTEGER NOT NULL DEFAULT 0);
INSERT INTO tbUserInfo (AdminPwd, UserPwd, UserPwdEnabled) VALUES ('', '', 0);

-- The win log: one row per round.
CREATE TABLE tbResult (ID INTEGER PRIMARY KEY AUTOINCREMENT, PrizeID INTEGER, PrizeOrder INTEGER, PrizeCount INTEGER,
  PerCount INTEGER, BatchIndex INTEGER, WinCount INTEGER, PrizeItem TEXT, PrizeName TEXT, GroupName TEXT, PersonNo TEXT,
  PrizeFullName TEXT, PersonName TEXT, PersonDepart TEXT, IsMakeUp INTEGER,
  UpdateTime DATETIME NOT NULL DEFAULT (datetime('now', 'localtime')));

-- Guests and their draws.
CREATE TABLE t_Guests (ID INTEGER PRIMARY KEY AUTOINCREMENT, RealName TEXT, IDNumber TEXT, Mobile TEXT, Custom TEXT,
  Amount DECIMAL, AddTime DATETIME);
CREATE TABLE GuestStruct (ID INTEGER PRIMARY KEY AUTOINCREMENT, IsOpen BOOLEAN NOT NULL DEFAULT 1, SerialNo INTEGER NOT NULL,
  FieldText TEXT, FieldName TEXT, FieldType TEXT, MinLength INTEGER NOT NULL DEFAULT 0, IsUnique BOOLEAN NOT NULL DEFAULT 0);
INSERT INTO GuestStruct (IsOpen, SerialNo, FieldText, FieldName, FieldType, MinLength, IsUnique) VALUES
  (1, 1, '姓名', 'RealName', 'Text', 2, 0),
  (1, 2, '手机', 'Mobile', 'Text', 11, 1),
  (0, 3, '身份证', 'IDNumber', 'IDNumber', 15, 1),
  (0, 4, '自定义', 'Custom', 'Text', 0, 0),
  (1, 5, '消费金额', 'Amount', 'Number', 0, 0);
CREATE TABLE Formula (ID INTEGER PRIMARY KEY AUTOINCREMENT, FormulaText TEXT, IsOpen BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE GuestWinner (ID INTEGER PRIMARY KEY AUTOINCREMENT, GuestID INTEGER, PrizeID INTEGER, PrizeItem TEXT,
  PrizeName TEXT, WinOrder INTEGER, WinTime DATETIME, RealName TEXT, Mobile TEXT, IDNumber TEXT, Custom TEXT, Amount DECIMAL);
