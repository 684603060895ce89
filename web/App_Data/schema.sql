-- Galratix 数据库：表和存储过程（MariaDB，由 stubs/TdsServer 以 SQL Server 存储过程的形式提供给程序）
CREATE DATABASE IF NOT EXISTS galratix CHARACTER SET utf8mb4;
USE galratix;

CREATE TABLE Member (
  Member_Id INT AUTO_INCREMENT PRIMARY KEY,
  Member_Email VARCHAR(100) NOT NULL UNIQUE,
  Member_friendName VARCHAR(50) NOT NULL UNIQUE,
  Member_Password VARCHAR(50) COLLATE utf8mb4_bin NOT NULL,
  Member_birthday DATETIME NULL,
  Member_sex TINYINT UNSIGNED NOT NULL DEFAULT 0,
  Member_face VARCHAR(200) NOT NULL DEFAULT '',
  Member_sign VARCHAR(200) NOT NULL DEFAULT '',
  Member_signIsVisiable TINYINT UNSIGNED NOT NULL DEFAULT 1,
  Member_BackPasswordCode VARCHAR(50) COLLATE utf8mb4_bin NULL,
  Member_BackPasswordTime DATETIME NULL
);

CREATE TABLE MemberRole (
  Role_Id INT AUTO_INCREMENT PRIMARY KEY,
  Role_Name VARCHAR(20) NOT NULL,
  Role_RightValue INT NOT NULL,
  Role_Description VARCHAR(200) NOT NULL
);

CREATE TABLE ModelRight (
  Right_Id INT AUTO_INCREMENT PRIMARY KEY,
  Right_Name VARCHAR(200) NOT NULL,
  Right_Value INT NOT NULL,
  Right_Description VARCHAR(200) NOT NULL
);

CREATE TABLE Message (
  Message_Id INT AUTO_INCREMENT PRIMARY KEY,
  Message_TeamId INT NOT NULL,
  Message_Author VARCHAR(50) NOT NULL,
  Message_Content VARCHAR(1000) NOT NULL,
  Message_Time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //

-- 会员
CREATE PROCEDURE mailExist(IN email VARCHAR(100))
  SELECT COUNT(*) FROM Member WHERE Member_Email = email //
CREATE PROCEDURE friendNameExist(IN friendname VARCHAR(50))
  SELECT COUNT(*) FROM Member WHERE Member_friendName = friendname //
CREATE PROCEDURE addUser(IN email VARCHAR(100), IN friendname VARCHAR(50), IN password VARCHAR(50), IN birthday DATETIME, IN sex TINYINT UNSIGNED)
  INSERT INTO Member (Member_Email, Member_friendName, Member_Password, Member_birthday, Member_sex)
  VALUES (email, friendname, password, birthday, sex) //
CREATE PROCEDURE userLogin(IN email VARCHAR(100), IN password VARCHAR(50))
  SELECT Member_Id FROM Member WHERE Member_Email = email AND Member_Password = password //
CREATE PROCEDURE getUserInfoById(IN userid INT)
  SELECT Member_sex, Member_Email, Member_friendName, Member_face, Member_sign, Member_signIsVisiable, Member_birthday FROM Member WHERE Member_Id = userid //
CREATE PROCEDURE setBackPasswordCode(IN email VARCHAR(100), IN code VARCHAR(50))
  UPDATE Member SET Member_BackPasswordCode = code, Member_BackPasswordTime = NOW() WHERE Member_Email = email //
-- 认证码24小时内有效，用过一次即作废
CREATE PROCEDURE rescoverPassword(IN code VARCHAR(50), IN password VARCHAR(50))
  UPDATE Member SET Member_Password = password, Member_BackPasswordCode = NULL
  WHERE Member_BackPasswordCode = code AND Member_BackPasswordTime >= NOW() - INTERVAL 1 DAY //

-- 角色：结果列名与参数名相同（带@）
CREATE PROCEDURE getOneRole(IN memberRole_Id INT)
  SELECT Role_Id AS `@memberRole_Id`, Role_Name AS `@memberRole_Name`, Role_RightValue AS `@memberRole_RightValue`, Role_Description AS `@memberRole_Description`
  FROM MemberRole WHERE Role_Id = memberRole_Id //
CREATE PROCEDURE getAllRole()
  SELECT Role_Id AS `@memberRole_Id`, Role_Name AS `@memberRole_Name`, Role_RightValue AS `@memberRole_RightValue`, Role_Description AS `@memberRole_Description`
  FROM MemberRole ORDER BY Role_Id //
CREATE PROCEDURE addRole(IN memberRole_Name VARCHAR(20), IN memberRole_RightValue INT, IN memberRole_Description VARCHAR(200))
  INSERT INTO MemberRole (Role_Name, Role_RightValue, Role_Description) VALUES (memberRole_Name, memberRole_RightValue, memberRole_Description) //
CREATE PROCEDURE updRole(IN memberRole_Id INT, IN memberRole_Name VARCHAR(20), IN memberRole_RightValue INT, IN memberRole_Description VARCHAR(200))
  UPDATE MemberRole SET Role_Name = memberRole_Name, Role_RightValue = memberRole_RightValue, Role_Description = memberRole_Description
  WHERE Role_Id = memberRole_Id //
CREATE PROCEDURE delRole(IN memberRole_Id INT)
  DELETE FROM MemberRole WHERE Role_Id = memberRole_Id //

-- 模块权限：结果列名与参数名相同（带@）
CREATE PROCEDURE getOneModeRight(IN modelRight_Id INT)
  SELECT Right_Id AS `@modelRight_Id`, Right_Name AS `@modelRight_Name`, Right_Value AS `@modelRight_Value`, Right_Description AS `@modelRight_Description`
  FROM ModelRight WHERE Right_Id = modelRight_Id //
CREATE PROCEDURE getAllModeRight()
  SELECT Right_Id AS `@modelRight_Id`, Right_Name AS `@modelRight_Name`, Right_Value AS `@modelRight_Value`, Right_Description AS `@modelRight_Description`
  FROM ModelRight ORDER BY Right_Id //
CREATE PROCEDURE addModeRight(IN modelRight_Name VARCHAR(200), IN modelRight_Value INT, IN modelRight_Description VARCHAR(200))
  INSERT INTO ModelRight (Right_Name, Right_Value, Right_Description) VALUES (modelRight_Name, modelRight_Value, modelRight_Description) //
CREATE PROCEDURE udpModeRight(IN modelRight_Id INT, IN modelRight_Name VARCHAR(200), IN modelRight_Value INT, IN modelRight_Description VARCHAR(200))
  UPDATE ModelRight SET Right_Name = modelRight_Name, Right_Value = modelRight_Value, Right_Description = modelRight_Description
  WHERE Right_Id = modelRight_Id //
CREATE PROCEDURE delModeRight(IN modelRight_Id INT)
  DELETE FROM ModelRight WHERE Right_Id = modelRight_Id //

-- 留言板
CREATE PROCEDURE addMessage(IN teamid INT, IN author VARCHAR(50), IN content VARCHAR(1000))
  INSERT INTO Message (Message_TeamId, Message_Author, Message_Content) VALUES (teamid, author, content) //
-- 一页留言，pageIndex 从1开始，新留言在前
CREATE PROCEDURE getMessagePage(IN teamid INT, IN pageIndex INT, IN pageSize INT)
BEGIN
  DECLARE skipRows INT DEFAULT (pageIndex - 1) * pageSize;
  SELECT Message_Id, Message_Author, Message_Content, Message_Time FROM Message
  WHERE Message_TeamId = teamid ORDER BY Message_Id DESC LIMIT pageSize OFFSET skipRows;
END //

DELIMITER ;
