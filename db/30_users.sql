-- Users, departments, roles and rights, the system settings procedures, SMS accounts, products, the users' own
-- customer sorts, the home page and the supervisor reports, in MariaDB's dialect.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- Procedures that name other modules' tables (c_custbase, c_intercust, c_order, u_notice, ...) resolve them when run.

CREATE TABLE u_department (
  departmentid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  departmentName VARCHAR(50) NULL,
  parentid INT NOT NULL DEFAULT 0,
  layer INT NOT NULL DEFAULT 0,
  manager VARCHAR(30) NULL,
  remark VARCHAR(100) NULL
);

CREATE TABLE u_role (
  roleID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  rolename VARCHAR(20) NULL,
  rightset VARCHAR(4000) NULL,
  remark VARCHAR(200) NULL
);

CREATE TABLE sys_right (
  rigthid INT NOT NULL PRIMARY KEY,
  rightname VARCHAR(50) NULL,
  parentid INT NOT NULL DEFAULT 0,
  layer INT NOT NULL DEFAULT 1,
  remark VARCHAR(100) NULL
);

CREATE TABLE u_users (
  userID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userName VARCHAR(15) NOT NULL,
  passwords VARCHAR(15) NULL,
  myname VARCHAR(50) NULL,
  sex TINYINT(1) NULL,
  roleid INT NULL,
  business INT NULL,
  departmentid INT NULL,
  headpic LONGBLOB NULL,
  isopen TINYINT(1) NOT NULL DEFAULT 1,
  online TINYINT(1) NOT NULL DEFAULT 0,
  companyName VARCHAR(200) NULL,
  mobile VARCHAR(50) NULL,
  phone VARCHAR(50) NULL,
  email VARCHAR(100) NULL,
  fax VARCHAR(50) NULL,
  address VARCHAR(200) NULL,
  shortphone VARCHAR(20) NULL,
  remark VARCHAR(200) NULL,
  createtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  lastLoginTime DATETIME NULL,
  UNIQUE KEY (userName)
);

CREATE TABLE c_phoneconfig (
  id INT NOT NULL PRIMARY KEY,
  phoneconfig LONGTEXT NULL
);

CREATE TABLE sys_setnote (
  accountid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  account VARCHAR(20) NULL,
  ps VARCHAR(32) NULL,
  openstate TINYINT(1) NULL,
  comType INT NULL,
  enterprise VARCHAR(30) NULL,
  uesedeps VARCHAR(200) NULL,
  uesedepids VARCHAR(200) NULL
);

CREATE TABLE u_msgaccount (
  mcid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  account VARCHAR(50) NULL,
  msgsum INT NULL,
  isopen TINYINT(1) NULL,
  backs VARCHAR(50) NULL,
  comType INT NULL,
  sendnum INT NOT NULL DEFAULT 0,
  accountid INT NULL
);

CREATE TABLE sys_product (
  productid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  product VARCHAR(100) NULL,
  code VARCHAR(30) NULL,
  sortid INT NULL,
  unit VARCHAR(5) NULL,
  pic LONGBLOB NULL,
  priceout DECIMAL(18,2) NULL,
  pricein DECIMAL(18,2) NULL,
  profit DECIMAL(18,2) NULL,
  remark VARCHAR(2000) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL
);

-- Products with the name of their category (sys_sort of type 0, db/20_system.sql).
CREATE VIEW vw_product AS
SELECT p.productid, p.product, p.code, p.sortid, p.unit, p.pic, p.priceout, p.pricein, p.profit, p.remark, p.setdate,
  p.field1, p.field2, p.field3, p.field4, p.field5, p.field6, p.field7, p.field8, p.field9, p.field10,
  s.name AS sortText
FROM sys_product p LEFT JOIN sys_sort s ON s.sortid = p.sortid;

CREATE TABLE sys_custsort (
  sortid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sortname VARCHAR(50) NULL,
  tableid INT NULL,
  userid INT NULL,
  remark VARCHAR(200) NULL,
  parentid INT NULL,
  iswrite TINYINT(1) NOT NULL DEFAULT 1
);

-- Seed: the company's root department, the administrator role with every right, and the administrator.
INSERT INTO sys_right (rigthid, rightname, parentid, layer) VALUES
  (1, '客户管理', 0, 1), (11, '客户资料', 1, 2), (12, '联系人', 1, 2), (13, '联系记录', 1, 2), (14, '客户关怀', 1, 2),
  (2, '销售管理', 0, 1), (21, '销售机会', 2, 2), (22, '报价单', 2, 2), (23, '订单', 2, 2), (24, '销售预测', 2, 2),
  (3, '服务管理', 0, 1), (31, '客户服务', 3, 2), (32, '客户投诉', 3, 2),
  (4, '项目管理', 0, 1), (41, '项目', 4, 2), (42, '项目流程', 4, 2),
  (5, '培训管理', 0, 1), (51, '培训计划', 5, 2), (52, '课程', 5, 2), (53, '考试', 5, 2),
  (6, '办公管理', 0, 1), (61, '日程', 6, 2), (62, '目标', 6, 2), (63, '文档', 6, 2), (64, '公告', 6, 2),
  (65, '短信传真', 6, 2), (66, '邮件', 6, 2),
  (7, '统计分析', 0, 1), (71, '统计图表', 7, 2), (72, '主管报表', 7, 2),
  (8, '系统设置', 0, 1), (81, '用户管理', 8, 2), (82, '部门管理', 8, 2), (83, '角色权限', 8, 2), (84, '产品资料', 8, 2),
  (85, '数据字典', 8, 2), (86, '系统参数', 8, 2);

INSERT INTO u_department (departmentid, departmentName, parentid, layer, manager, remark)
VALUES (1, '总公司', 0, 1, '系统管理员', '');
INSERT INTO u_role (roleID, rolename, rightset, remark)
SELECT 1, '系统管理员', GROUP_CONCAT(r.rigthid ORDER BY r.rigthid), '' FROM sys_right r;
INSERT INTO u_users (userID, userName, passwords, myname, sex, roleid, business, departmentid, isopen)
VALUES (1, 'admin', 'admin', '系统管理员', 1, 1, 0, 1, 1);

INSERT INTO c_phoneconfig (id, phoneconfig) VALUES (1, '');

DELIMITER $$

-- ---------------------------------------------------------------- users

-- result: 1 signed in (outputs set), 0 unknown user name or wrong password, 2 account closed.
CREATE PROCEDURE UP_u_user_Login(username VARCHAR(15), pwd VARCHAR(15), OUT myname VARCHAR(50), OUT departmentid INT,
  OUT departmentName VARCHAR(50), OUT rightset VARCHAR(4000), OUT roleid INT, OUT rolename VARCHAR(20), OUT userid INT,
  OUT result INT, OUT mobile VARCHAR(50), OUT shortphone VARCHAR(20))
BEGIN
  DECLARE isopen TINYINT DEFAULT NULL;
  SELECT u.userID, IFNULL(u.myname, ''), IFNULL(u.departmentid, 0), IFNULL(d.departmentName, ''), IFNULL(r.rightset, ''),
      IFNULL(u.roleid, 0), IFNULL(r.rolename, ''), u.mobile, u.shortphone, u.isopen
    INTO userid, myname, departmentid, departmentName, rightset, roleid, rolename, mobile, shortphone, isopen
    FROM u_users u LEFT JOIN u_department d ON d.departmentid = u.departmentid LEFT JOIN u_role r ON r.roleID = u.roleid
    WHERE u.userName = username AND BINARY u.passwords = BINARY pwd;
  IF isopen IS NULL THEN
    SET result = 0;
  ELSEIF isopen = 0 THEN
    SET result = 2;
  ELSE
    UPDATE u_users u SET u.lastLoginTime = NOW() WHERE u.userID = userid;
    SET result = 1;
  END IF;
END $$

-- result: 1 added (userID set), 0 the user name is taken (userID 0).
CREATE PROCEDURE UP_u_users_ADD(OUT userID INT, userName VARCHAR(15), passwords VARCHAR(15), myname VARCHAR(50),
  sex TINYINT, roleid INT, business INT, departmentid INT, headpic LONGBLOB, isopen TINYINT, OUT result INT,
  shortphone VARCHAR(20))
BEGIN
  IF EXISTS (SELECT 1 FROM u_users u WHERE u.userName = userName) THEN
    SET userID = 0, result = 0;
  ELSE
    INSERT INTO u_users (u_users.userName, u_users.passwords, u_users.myname, u_users.sex, u_users.roleid,
      u_users.business, u_users.departmentid, u_users.headpic, u_users.isopen, u_users.shortphone)
    VALUES (userName, passwords, myname, sex, roleid, business, departmentid, headpic, IFNULL(isopen, 1), shortphone);
    SET userID = LAST_INSERT_ID(), result = 1;
  END IF;
END $$

CREATE PROCEDURE UP_u_users_Update(userID INT, myname VARCHAR(50), sex TINYINT, companyName VARCHAR(200),
  mobile VARCHAR(50), phone VARCHAR(50), email VARCHAR(100), fax VARCHAR(50), address VARCHAR(200))
BEGIN
  UPDATE u_users u SET u.myname = myname, u.sex = sex, u.companyName = companyName, u.mobile = mobile, u.phone = phone,
    u.email = email, u.fax = fax, u.address = address
  WHERE u.userID = userID;
END $$

CREATE PROCEDURE UP_u_users_AdminUpdate(userID INT, userName VARCHAR(15), passwords VARCHAR(15), myname VARCHAR(50),
  sex TINYINT, roleid INT, business INT, departmentid INT, isopen TINYINT, shortphone VARCHAR(20))
BEGIN
  UPDATE u_users u SET u.userName = userName, u.passwords = passwords, u.myname = myname, u.sex = sex, u.roleid = roleid,
    u.business = business, u.departmentid = departmentid, u.isopen = isopen, u.shortphone = shortphone
  WHERE u.userID = userID;
END $$

-- result: 1 changed, 0 the old password does not match.
CREATE PROCEDURE UP_u_users_UpdatePWD(userid INT, oldpwd VARCHAR(15), newpwd VARCHAR(15), OUT result TINYINT)
BEGIN
  UPDATE u_users u SET u.passwords = newpwd WHERE u.userID = userid AND BINARY u.passwords = BINARY oldpwd;
  SET result = ROW_COUNT() > 0;
END $$

CREATE PROCEDURE UP_u_users_UpdateHeadPic(userid INT, headpic LONGBLOB)
BEGIN
  UPDATE u_users u SET u.headpic = headpic WHERE u.userID = userid;
END $$

-- The kinds of data a user owns (object = table, objectname, num = rows he owns), for handing them over.
CREATE PROCEDURE UP_GetDataTransferObject(userID INT)
BEGIN
  SELECT 'c_custbase' AS object, '客户' AS objectname, COUNT(*) AS num FROM c_custbase x WHERE x.userid = userID
  UNION ALL SELECT 'c_contactman', '联系人', COUNT(*) FROM c_contactman x WHERE x.userid = userID
  UNION ALL SELECT 'c_intercust', '销售机会', COUNT(*) FROM c_intercust x WHERE x.userid = userID
  UNION ALL SELECT 'c_quotation', '报价单', COUNT(*) FROM c_quotation x WHERE x.userid = userID
  UNION ALL SELECT 'c_order', '订单', COUNT(*) FROM c_order x WHERE x.userid = userID
  UNION ALL SELECT 'c_service', '客户服务', COUNT(*) FROM c_service x WHERE x.userid = userID
  UNION ALL SELECT 'f_project', '项目', COUNT(*) FROM f_project x WHERE x.userid = userID;
END $$

-- Hands the rows of one kind (object, as UP_GetDataTransferObject names it) from Fuserid over to Ruserid.
CREATE PROCEDURE UP_DataTransfer(Fuserid INT, Fmyname VARCHAR(20), object VARCHAR(30), Ruserid INT, Rmyname VARCHAR(20))
BEGIN
  IF object NOT IN ('c_custbase', 'c_contactman', 'c_intercust', 'c_quotation', 'c_order', 'c_service', 'f_project') THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'UP_DataTransfer: unknown object';
  END IF;
  SET @transfer_sql = CONCAT('UPDATE ', object, ' x SET x.userid = ?, x.myname = ? WHERE x.userid = ?'),
    @transfer_to = Ruserid, @transfer_name = Rmyname, @transfer_from = Fuserid;
  PREPARE transfer_statement FROM @transfer_sql;
  EXECUTE transfer_statement USING @transfer_to, @transfer_name, @transfer_from;
  DEALLOCATE PREPARE transfer_statement;
END $$

-- result: 1 deleted, 0 refused (the user still owns data; hand it over first) or no such user.
CREATE PROCEDURE UP_u_users_Delete(userID INT, OUT result INT)
BEGIN
  IF EXISTS (SELECT 1 FROM c_custbase x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM c_contactman x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM c_intercust x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM c_quotation x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM c_order x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM c_service x WHERE x.userid = userID)
    OR EXISTS (SELECT 1 FROM f_project x WHERE x.userid = userID) THEN
    SET result = 0;
  ELSE
    DELETE FROM u_users WHERE u_users.userID = userID;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- The users of the user's department and of all departments below it, the user himself left out.
CREATE PROCEDURE UP_GetDownUserlist(userID INT)
BEGIN
  WITH RECURSIVE d AS (
    SELECT m.departmentid FROM u_users m WHERE m.userID = userID
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT u.userID AS userid, u.userName, u.myname, u.departmentid, p.departmentName
  FROM u_users u JOIN d ON d.departmentid = u.departmentid LEFT JOIN u_department p ON p.departmentid = u.departmentid
  WHERE u.userID <> userID
  ORDER BY u.departmentid, u.userID;
END $$

-- The department and all departments below it (the stand-in runs `select * from fn_GetDepartmentListByID(n)` as a CALL).
CREATE PROCEDURE fn_GetDepartmentListByID(departmentid INT)
BEGIN
  WITH RECURSIVE d AS (
    SELECT x.departmentid FROM u_department x WHERE x.departmentid = departmentid
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT x.departmentid, x.departmentName, x.parentid, x.layer, x.manager, x.remark
  FROM u_department x JOIN d ON d.departmentid = x.departmentid
  ORDER BY x.layer, x.departmentid;
END $$

-- Department/user tree for pickers: flag 0 the whole company, 1 the department (the user's when departmentid is 0)
-- and those below it. isuser 0: a department (id, parentid = parent department); 1: a user (parentid = department).
CREATE PROCEDURE UP_u_GetUsersTree(flag INT, userid INT, departmentid INT)
BEGIN
  DECLARE root INT DEFAULT departmentid;
  IF IFNULL(root, 0) = 0 THEN
    SELECT u.departmentid INTO root FROM u_users u WHERE u.userID = userid;
  END IF;
  WITH RECURSIVE d AS (
    SELECT x.departmentid FROM u_department x WHERE x.departmentid = root OR flag = 0
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT x.departmentid AS id, x.departmentName AS name, x.parentid, 0 AS isuser
  FROM u_department x JOIN d ON d.departmentid = x.departmentid
  UNION ALL
  SELECT u.userID, u.myname, u.departmentid, 1
  FROM u_users u JOIN d ON d.departmentid = u.departmentid
  ORDER BY isuser, parentid, id;
END $$

-- Home page: outputs the greeting and the user's signed amount this month; result sets 0..8 as BLL u_users reads them:
-- the user, last month's top five signers, notices for his department, his customers and opportunities of the last
-- week, his orders not fully paid, managers' advice on his customers, his open reminders, his unread messages.
CREATE PROCEDURE UP_GetIndexData(userid INT, departmentid INT, OUT contents VARCHAR(50), OUT account DECIMAL(19,4))
BEGIN
  SET contents = CASE WHEN HOUR(NOW()) < 12 THEN '上午好' WHEN HOUR(NOW()) < 18 THEN '下午好' ELSE '晚上好' END;
  SELECT SUM(o.account) INTO account FROM c_order o
  WHERE o.userid = userid AND o.setdate >= DATE_FORMAT(CURDATE(), '%Y-%m-01');

  SELECT u.myname, IFNULL(u.lastLoginTime, u.createtime) AS lastlogintime, u.headpic
  FROM u_users u WHERE u.userID = userid;

  SELECT u.headpic, u.myname, t.account
  FROM (SELECT o.userid, SUM(o.account) AS account FROM c_order o
        WHERE o.setdate >= DATE_FORMAT(CURDATE() - INTERVAL 1 MONTH, '%Y-%m-01')
          AND o.setdate < DATE_FORMAT(CURDATE(), '%Y-%m-01')
        GROUP BY o.userid) t
  JOIN u_users u ON u.userID = t.userid
  ORDER BY t.account DESC LIMIT 5;

  SELECT n.noticeid, n.title, n.myname, n.setdate FROM u_notice n
  WHERE IFNULL(n.departmentid, '') = '' OR FIND_IN_SET(departmentid, REPLACE(n.departmentid, ' ', '')) > 0
  ORDER BY n.setdate DESC LIMIT 5;

  SELECT c.custid, c.custname FROM c_custbase c
  WHERE c.userid = userid AND c.updatetime >= NOW() - INTERVAL 7 DAY ORDER BY c.updatetime DESC;

  SELECT i.custid, i.custname, i.interid FROM c_intercust i
  WHERE i.userid = userid AND i.setdate >= NOW() - INTERVAL 7 DAY ORDER BY i.setdate DESC;

  SELECT o.orderid, o.custname FROM c_order o WHERE o.userid = userid AND o.notpay > 0 ORDER BY o.orderid DESC;

  SELECT a.interid, a.custname, a.custid, a.contents, a.myname, a.setdate
  FROM c_manageradvice a JOIN c_custbase c ON c.custid = a.custid
  WHERE c.userid = userid ORDER BY a.setdate DESC LIMIT 5;

  SELECT r.contents, s.optionText AS importanttext, r.remindid
  FROM o_remind r LEFT JOIN sys_options s ON s.optionID = r.important
  WHERE r.userid = userid AND IFNULL(r.state, 0) = 0 ORDER BY r.remindtime;

  SELECT m.contents, m.sname, m.setdate, m.msgid FROM u_message m
  WHERE m.rid = userid AND IFNULL(m.isread, 0) = 0 ORDER BY m.setdate DESC;
END $$

-- ---------------------------------------------------------------- departments and roles

CREATE PROCEDURE UP_u_department_ADD(OUT departmentid INT, departmentName VARCHAR(50), parentid INT, layer INT,
  manager VARCHAR(30), remark VARCHAR(100))
BEGIN
  INSERT INTO u_department (u_department.departmentName, u_department.parentid, u_department.layer,
    u_department.manager, u_department.remark)
  VALUES (departmentName, IFNULL(parentid, 0), IFNULL(layer, 0), manager, remark);
  SET departmentid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_department_Update(departmentid INT, departmentName VARCHAR(50), manager VARCHAR(30),
  remark VARCHAR(100))
BEGIN
  UPDATE u_department d SET d.departmentName = departmentName, d.manager = manager, d.remark = remark
  WHERE d.departmentid = departmentid;
END $$

-- result: 1 deleted, 0 refused (it has departments below it or users in it) or no such department.
CREATE PROCEDURE UP_u_department_Delete(departmentid INT, OUT result INT)
BEGIN
  IF EXISTS (SELECT 1 FROM u_department c WHERE c.parentid = departmentid)
    OR EXISTS (SELECT 1 FROM u_users u WHERE u.departmentid = departmentid) THEN
    SET result = 0;
  ELSE
    DELETE FROM u_department WHERE u_department.departmentid = departmentid;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

CREATE PROCEDURE UP_u_role_ADD(OUT roleID INT, rolename VARCHAR(20), rightset VARCHAR(4000), remark VARCHAR(200))
BEGIN
  INSERT INTO u_role (u_role.rolename, u_role.rightset, u_role.remark) VALUES (rolename, rightset, remark);
  SET roleID = LAST_INSERT_ID();
END $$

-- result: 1 deleted, 0 refused (a user has the role) or no such role.
CREATE PROCEDURE UP_u_role_Delete(roleID INT, OUT result TINYINT)
BEGIN
  IF EXISTS (SELECT 1 FROM u_users u WHERE u.roleid = roleID) THEN
    SET result = 0;
  ELSE
    DELETE FROM u_role WHERE u_role.roleID = roleID;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- ---------------------------------------------------------------- system settings (sys_base: db/10_core.sql)

CREATE PROCEDURE UP_sys_base_Update(website VARCHAR(100), contactman VARCHAR(20), business VARCHAR(30),
  mobile VARCHAR(50), phone VARCHAR(50), fax VARCHAR(50), email VARCHAR(100), address VARCHAR(200), remark VARCHAR(500))
BEGIN
  UPDATE sys_base b SET b.website = website, b.contactman = contactman, b.business = business, b.mobile = mobile,
    b.phone = phone, b.fax = fax, b.email = email, b.address = address, b.remark = remark, b.updatetime = NOW();
END $$

CREATE PROCEDURE UP_sys_base_UpdateLOGO(logo LONGBLOB)
BEGIN
  UPDATE sys_base b SET b.logo = logo, b.updatetime = NOW();
END $$

-- The base data: the company's departments, roles, users (filtered by strWhere when given) and the rights tree.
CREATE PROCEDURE UP_GetBaseData(strWhere VARCHAR(100))
BEGIN
  SELECT d.departmentid, d.departmentName, d.parentid, d.layer, d.manager FROM u_department d ORDER BY d.layer, d.departmentid;
  SELECT r.roleID, r.rolename FROM u_role r ORDER BY r.roleID;
  SET @base_sql = CONCAT('SELECT u.userID, u.userName, u.myname, u.departmentid, u.roleid, u.isopen FROM u_users u',
    IF(IFNULL(strWhere, '') = '', '', CONCAT(' WHERE ', strWhere)), ' ORDER BY u.userID');
  PREPARE base_statement FROM @base_sql;
  EXECUTE base_statement;
  DEALLOCATE PREPARE base_statement;
  SELECT r.rigthid, r.rightname, r.parentid, r.layer FROM sys_right r ORDER BY r.rigthid;
END $$

-- ---------------------------------------------------------------- SMS accounts

CREATE PROCEDURE UP_sys_setnote_ADD(OUT accountid INT, account VARCHAR(20), ps VARCHAR(32), openstate TINYINT,
  comType INT, enterprise VARCHAR(30), uesedeps VARCHAR(200), uesedepids VARCHAR(200))
BEGIN
  INSERT INTO sys_setnote (sys_setnote.account, sys_setnote.ps, sys_setnote.openstate, sys_setnote.comType,
    sys_setnote.enterprise, sys_setnote.uesedeps, sys_setnote.uesedepids)
  VALUES (account, ps, openstate, comType, enterprise, uesedeps, uesedepids);
  SET accountid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_sys_setnote_Update(accountid INT, account VARCHAR(20), ps VARCHAR(32), openstate TINYINT,
  enterprise VARCHAR(30), uesedeps VARCHAR(200), uesedepids VARCHAR(200))
BEGIN
  UPDATE sys_setnote s SET s.account = account, s.ps = ps, s.openstate = openstate, s.enterprise = enterprise,
    s.uesedeps = uesedeps, s.uesedepids = uesedepids
  WHERE s.accountid = accountid;
END $$

CREATE PROCEDURE UP_u_msgaccount_ADD(OUT mcid INT, userid INT, account VARCHAR(50), isopen TINYINT, backs VARCHAR(50),
  comType INT, sendnum INT, accountid INT)
BEGIN
  INSERT INTO u_msgaccount (u_msgaccount.userid, u_msgaccount.account, u_msgaccount.isopen, u_msgaccount.backs,
    u_msgaccount.comType, u_msgaccount.sendnum, u_msgaccount.accountid)
  VALUES (userid, account, isopen, backs, comType, IFNULL(sendnum, 0), accountid);
  SET mcid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_msgaccount_Update(mcid INT, userid INT, account VARCHAR(50), backs VARCHAR(50), sendnum INT,
  accountid INT)
BEGIN
  UPDATE u_msgaccount m SET m.userid = userid, m.account = account, m.backs = backs, m.sendnum = IFNULL(sendnum, 0),
    m.accountid = accountid
  WHERE m.mcid = mcid;
END $$

-- ---------------------------------------------------------------- products

-- result: the new productid, or 0 when another product has the same code.
CREATE PROCEDURE UP_sys_product_ADD(product VARCHAR(100), code VARCHAR(30), sortid INT, unit VARCHAR(5), pic LONGBLOB,
  priceout DECIMAL(18,2), pricein DECIMAL(18,2), profit DECIMAL(18,2), remark VARCHAR(2000),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50), OUT result INT)
BEGIN
  IF IFNULL(code, '') <> '' AND EXISTS (SELECT 1 FROM sys_product p WHERE p.code = code) THEN
    SET result = 0;
  ELSE
    INSERT INTO sys_product (sys_product.product, sys_product.code, sys_product.sortid, sys_product.unit,
      sys_product.pic, sys_product.priceout, sys_product.pricein, sys_product.profit, sys_product.remark,
      sys_product.field1, sys_product.field2, sys_product.field3, sys_product.field4, sys_product.field5,
      sys_product.field6, sys_product.field7, sys_product.field8, sys_product.field9, sys_product.field10)
    VALUES (product, code, sortid, unit, pic, priceout, pricein, profit, remark,
      field1, field2, field3, field4, field5, field6, field7, field8, field9, field10);
    SET result = LAST_INSERT_ID();
  END IF;
END $$

CREATE PROCEDURE UP_sys_product_Update(productid INT, product VARCHAR(100), code VARCHAR(30), sortid INT,
  unit VARCHAR(5), pic LONGBLOB, priceout DECIMAL(18,2), pricein DECIMAL(18,2), profit DECIMAL(18,2),
  remark VARCHAR(2000), field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50),
  field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50))
BEGIN
  UPDATE sys_product p SET p.product = product, p.code = code, p.sortid = sortid, p.unit = unit, p.pic = pic,
    p.priceout = priceout, p.pricein = pricein, p.profit = profit, p.remark = remark,
    p.field1 = field1, p.field2 = field2, p.field3 = field3, p.field4 = field4, p.field5 = field5,
    p.field6 = field6, p.field7 = field7, p.field8 = field8, p.field9 = field9, p.field10 = field10
  WHERE p.productid = productid;
END $$

-- ---------------------------------------------------------------- supervisor reports

-- Per user in scope (flag 0: the whole company; otherwise the user's department and those below it): the customers,
-- contacts, opportunities and orders he entered between begintime and endtime (either may be NULL: open).
CREATE PROCEDURE UP_u_userWorkMonitoring(begintime DATETIME, endtime DATETIME, userid INT, flag INT)
BEGIN
  WITH RECURSIVE d AS (
    SELECT x.departmentid FROM u_department x WHERE flag = 0
      OR x.departmentid = (SELECT m.departmentid FROM u_users m WHERE m.userID = userid)
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT u.userID AS userid, u.myname,
    (SELECT COUNT(*) FROM c_custbase x WHERE x.userid = u.userID
      AND x.setdate >= IFNULL(begintime, x.setdate) AND x.setdate <= IFNULL(endtime, x.setdate)) AS custnum,
    (SELECT COUNT(*) FROM c_contact x WHERE x.userid = u.userID
      AND x.setdate >= IFNULL(begintime, x.setdate) AND x.setdate <= IFNULL(endtime, x.setdate)) AS contactnum,
    (SELECT COUNT(*) FROM c_intercust x WHERE x.userid = u.userID
      AND x.setdate >= IFNULL(begintime, x.setdate) AND x.setdate <= IFNULL(endtime, x.setdate)) AS internum,
    (SELECT COUNT(*) FROM c_order x WHERE x.userid = u.userID
      AND x.setdate >= IFNULL(begintime, x.setdate) AND x.setdate <= IFNULL(endtime, x.setdate)) AS ordernum
  FROM u_users u JOIN d ON d.departmentid = u.departmentid
  ORDER BY u.departmentid, u.userID;
END $$

-- Orders per user in scope (flag as above) and period (timesortid 0: day, 1: week, otherwise month) between begintime
-- and endtime: the number of orders, their amount and profit.
CREATE PROCEDURE UP_u_userBussinessOrder(begintime DATETIME, endtime DATETIME, userid INT, flag INT, timesortid INT)
BEGIN
  WITH RECURSIVE d AS (
    SELECT x.departmentid FROM u_department x WHERE flag = 0
      OR x.departmentid = (SELECT m.departmentid FROM u_users m WHERE m.userID = userid)
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT u.userID AS userid, u.myname,
    DATE_FORMAT(o.setdate, CASE timesortid WHEN 0 THEN '%Y-%m-%d' WHEN 1 THEN '%x-%v' ELSE '%Y-%m' END) AS period,
    COUNT(*) AS ordernum, SUM(o.account) AS account, SUM(o.profit) AS profit
  FROM c_order o JOIN u_users u ON u.userID = o.userid JOIN d ON d.departmentid = u.departmentid
  WHERE o.setdate >= IFNULL(begintime, o.setdate) AND o.setdate <= IFNULL(endtime, o.setdate)
  GROUP BY u.userID, u.myname, period
  ORDER BY u.userID, period;
END $$

DELIMITER ;
