-- Core tables in MariaDB's dialect: sales curves (o_curves) and the one-row system settings (sys_base).
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.

CREATE TABLE o_curves (
  curveid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  title VARCHAR(30) NULL,
  remark VARCHAR(50) NULL,
  secondCon INT NULL,
  thirdCon INT NULL,
  fourthCon INT NULL,
  fifthCon INT NULL,
  everyCon INT NULL,
  myname VARCHAR(10) NULL
);

DELIMITER //
CREATE PROCEDURE UP_o_curves_ADD(OUT curveid INT, userid INT, title VARCHAR(30), remark VARCHAR(50),
  secondCon INT, thirdCon INT, fourthCon INT, fifthCon INT, everyCon INT, myname VARCHAR(10))
BEGIN
  INSERT INTO o_curves (o_curves.userid, o_curves.title, o_curves.remark, o_curves.secondCon, o_curves.thirdCon,
    o_curves.fourthCon, o_curves.fifthCon, o_curves.everyCon, o_curves.myname)
  VALUES (userid, title, remark, secondCon, thirdCon, fourthCon, fifthCon, everyCon, myname);
  SET curveid = LAST_INSERT_ID();
END //

CREATE PROCEDURE UP_o_curves_Update(curveid INT, title VARCHAR(30), remark VARCHAR(50),
  secondCon INT, thirdCon INT, fourthCon INT, fifthCon INT, everyCon INT)
BEGIN
  UPDATE o_curves c SET c.title = title, c.remark = remark, c.secondCon = secondCon, c.thirdCon = thirdCon,
    c.fourthCon = fourthCon, c.fifthCon = fifthCon, c.everyCon = everyCon
  WHERE c.curveid = curveid;
END //
DELIMITER ;

CREATE TABLE sys_base (
  systmeID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  companyName VARCHAR(100) NULL,
  website VARCHAR(100) NULL,
  contactman VARCHAR(20) NULL,
  business VARCHAR(30) NULL,
  mobile VARCHAR(50) NULL,
  phone VARCHAR(50) NULL,
  fax VARCHAR(50) NULL,
  email VARCHAR(100) NULL,
  address VARCHAR(200) NULL,
  province VARCHAR(50) NULL,
  city VARCHAR(50) NULL,
  industry VARCHAR(50) NULL,
  operation VARCHAR(50) NULL,
  regcode VARCHAR(35) NULL,
  machinecode VARCHAR(2000) NULL,
  seriesno VARCHAR(50) NULL,
  begintime DATETIME NULL,
  regusers INT NULL,
  endtime DATETIME NULL,
  useState VARCHAR(10) NULL,
  providerid INT NULL,
  version VARCHAR(20) NULL,
  updatetime DATETIME NULL,
  remark VARCHAR(500) NULL,
  logo LONGBLOB NULL
);

-- The one settings row, not registered: no registration code, no machine code.
INSERT INTO sys_base (companyName, regcode, machinecode, seriesno) VALUES ('', '', '', '');
