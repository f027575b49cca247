-- Customers, their details and contacts, contact records, profiles, managers' advice, chances, pains, products sold,
-- competitors, common phrases, call records and the call-centre details, in MariaDB's dialect.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- Procedures that name other modules' tables (c_intercust, c_order, c_quotation, c_service, c_care, c_caretask,
-- f_customer, f_project, u_document, o_sellwords, sys_province, sys_city) resolve them when run.
-- The views read sys_options and sys_biz (db/20_system.sql).

CREATE TABLE c_custbase (
  custid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  custname VARCHAR(200) NULL,
  shortname VARCHAR(50) NULL,
  province INT NULL,
  city INT NULL,
  provincename VARCHAR(40) NULL,
  cityname VARCHAR(40) NULL,
  bizid INT NULL,
  industrys VARCHAR(100) NULL,
  sourceid INT NULL,
  post VARCHAR(10) NULL,
  address VARCHAR(200) NULL,
  website VARCHAR(100) NULL,
  phone VARCHAR(100) NULL,
  fax VARCHAR(100) NULL,
  peoples VARCHAR(10) NULL,
  harvest VARCHAR(30) NULL,
  remark VARCHAR(500) NULL,
  myname VARCHAR(10) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  comanpytype VARCHAR(2) NULL,
  updatetime DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

-- One row per customer: its sales-tracking state.
CREATE TABLE c_custdetail (
  custid INT NOT NULL PRIMARY KEY,
  isfirst INT NULL,
  stepid INT NULL,
  visitdate DATETIME NULL,
  sortid INT NULL,
  diysortid INT NULL,
  flagcolor VARCHAR(20) NULL,
  followerid VARCHAR(500) NULL,
  follower VARCHAR(1000) NULL,
  followstate INT NULL,
  custfrom INT NULL,
  state INT NULL,
  isupdate TINYINT(1) NOT NULL DEFAULT 0,
  isdelete TINYINT(1) NOT NULL DEFAULT 0,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL, field11 VARCHAR(50) NULL, field12 VARCHAR(50) NULL,
  field13 VARCHAR(50) NULL, field14 VARCHAR(50) NULL, field15 VARCHAR(50) NULL, field16 VARCHAR(50) NULL,
  field17 VARCHAR(50) NULL, field18 VARCHAR(50) NULL, field19 VARCHAR(50) NULL, field20 VARCHAR(50) NULL
);

CREATE TABLE c_contactman (
  contactid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  userid INT NULL,
  name VARCHAR(50) NULL,
  nickname VARCHAR(50) NULL,
  sex VARCHAR(2) NULL,
  business VARCHAR(30) NULL,
  mobile VARCHAR(100) NULL,
  phone VARCHAR(100) NULL,
  fax VARCHAR(100) NULL,
  post VARCHAR(100) NULL,
  email VARCHAR(100) NULL,
  birthday DATETIME NULL,
  isremind TINYINT(1) NOT NULL DEFAULT 0,
  iskey TINYINT(1) NOT NULL DEFAULT 0,
  sortid INT NULL,
  upid INT NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL,
  remark VARCHAR(500) NULL,
  department VARCHAR(30) NULL,
  imnumber VARCHAR(50) NULL,
  impression INT NULL,
  otherphone VARCHAR(100) NULL,
  mandemand VARCHAR(1000) NULL,
  mansolution VARCHAR(1000) NULL,
  myname VARCHAR(10) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Contact records (calls, mails, messages, visits) of a customer's contact.
CREATE TABLE c_contact (
  contactid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  contactmanid INT NULL,
  userid INT NULL,
  contents VARCHAR(1000) NULL,
  contactype INT NULL,
  objectid INT NULL,
  objectype INT NULL,
  stepid INT NULL,
  numbers VARCHAR(50) NULL,
  myname VARCHAR(10) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A contact's personal profile, keyed by the contact.
CREATE TABLE c_mackay (
  contactid INT NOT NULL PRIMARY KEY,
  nickname VARCHAR(20) NULL, jobtitle VARCHAR(30) NULL, placebirth VARCHAR(50) NULL, origo VARCHAR(20) NULL,
  height VARCHAR(20) NULL, weight VARCHAR(20) NULL, fiveorgans TEXT NULL, hightschool TEXT NULL,
  college VARCHAR(200) NULL, graduationdate VARCHAR(50) NULL, degree VARCHAR(50) NULL, awards TEXT NULL,
  institute TEXT NULL, sorority VARCHAR(200) NULL, goodsport VARCHAR(200) NULL, association TEXT NULL,
  minddegree VARCHAR(50) NULL, edubackground TEXT NULL, army VARCHAR(100) NULL, permanentgrade VARCHAR(100) NULL,
  armyattitude TEXT NULL, maritalstatus VARCHAR(20) NULL, spousename VARCHAR(20) NULL, spouseedu VARCHAR(50) NULL,
  spouseinter TEXT NULL, anniversay VARCHAR(50) NULL, childrens TEXT NULL, custody VARCHAR(50) NULL,
  childrensedu TEXT NULL, childrenhobby TEXT NULL, lastwork VARCHAR(100) NULL, lastcompany VARCHAR(200) NULL,
  lastcomaddress VARCHAR(200) NULL, employdate VARCHAR(50) NULL, employbusiness VARCHAR(50) NULL,
  nowlastbusiness VARCHAR(50) NULL, nowemploydate VARCHAR(50) NULL, statusinoffice VARCHAR(100) NULL,
  tradeblock VARCHAR(100) NULL, tradebusiness VARCHAR(50) NULL, haveadviser VARCHAR(50) NULL, otherbiz TEXT NULL,
  relations VARCHAR(50) NULL, reasons TEXT NULL, custunderstand TEXT NULL, connections VARCHAR(100) NULL,
  ralationproperty VARCHAR(100) NULL, custattitude TEXT NULL, custlongtarget TEXT NULL, custshorttarget TEXT NULL,
  prospectjudge TEXT NULL, thinkfuture TEXT NULL, thinkwhy TEXT NULL, privateclub VARCHAR(200) NULL,
  joinpartyactive VARCHAR(200) NULL, party VARCHAR(200) NULL, partyforcust TEXT NULL, likeactivity VARCHAR(50) NULL,
  howjoin TEXT NULL, religion VARCHAR(50) NULL, likereligion VARCHAR(30) NULL, custsecret TEXT NULL,
  subjectadvise TEXT NULL, casehistory TEXT NULL, drinkhabit VARCHAR(50) NULL, drinkcategory VARCHAR(100) NULL,
  opposedrink VARCHAR(50) NULL, smoking VARCHAR(50) NULL, opposesmoke VARCHAR(50) NULL, lunchplace VARCHAR(200) NULL,
  supperplace VARCHAR(200) NULL, cuisine VARCHAR(200) NULL, opposespringfor VARCHAR(50) NULL, entertainment TEXT NULL,
  readbooks VARCHAR(200) NULL, vacationway VARCHAR(200) NULL, viewsport VARCHAR(200) NULL, carlabel VARCHAR(50) NULL,
  talksubject VARCHAR(100) NULL, attentioner VARCHAR(100) NULL, howattention TEXT NULL, describecust TEXT NULL,
  custachievenment TEXT NULL, privatorlongtarget TEXT NULL, privatorshorttarget TEXT NULL, morality TEXT NULL,
  custfeelcharge VARCHAR(100) NULL, chargecontents TEXT NULL, changehabit VARCHAR(100) NULL,
  somebodyadvise VARCHAR(50) NULL, egocentricity VARCHAR(100) NULL, moralityfeel VARCHAR(50) NULL,
  keyquestion TEXT NULL, custimportent TEXT NULL, conflict TEXT NULL, hoarkae TEXT NULL, competition TEXT NULL,
  otherremark TEXT NULL, setdate DATETIME NULL, updatetime DATETIME NULL, myname VARCHAR(20) NULL,
  privateaddress VARCHAR(200) NULL, privatephone VARCHAR(100) NULL, birthday DATETIME NULL, business VARCHAR(30) NULL
);

CREATE TABLE c_manageradvice (
  adviceid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  interid INT NULL,
  custname VARCHAR(200) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  contents VARCHAR(500) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_chance (
  chanceid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  contactmanid INT NULL,
  userid INT NULL,
  title VARCHAR(50) NULL,
  chancedate DATETIME NULL,
  provider VARCHAR(30) NULL,
  contents VARCHAR(500) NULL,
  stepid INT NULL,
  sorts VARCHAR(4) NULL,
  myname VARCHAR(20) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_pain (
  painid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  contents VARCHAR(500) NULL,
  reason VARCHAR(500) NULL,
  painer VARCHAR(100) NULL,
  influence VARCHAR(500) NULL,
  updatetime DATETIME NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Products sold on an order or a chance of a customer (intertid: the chance, c_intercust).
CREATE TABLE c_sellproduct (
  sellid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  productid INT NULL,
  orderid INT NULL,
  intertid INT NULL,
  userid INT NULL,
  custid INT NULL,
  productnum INT NULL,
  pricesum DECIMAL(19,4) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE u_competitor (
  cmpid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  objectid INT NULL,
  objectype INT NULL,
  company VARCHAR(200) NULL,
  bizid INT NULL,
  industry VARCHAR(50) NULL,
  contactman VARCHAR(50) NULL,
  phone VARCHAR(50) NULL,
  fax VARCHAR(50) NULL,
  email VARCHAR(50) NULL,
  website VARCHAR(100) NULL,
  address VARCHAR(100) NULL,
  provice INT NULL,
  city INT NULL,
  provinceName VARCHAR(20) NULL,
  cityName VARCHAR(20) NULL,
  pepoles VARCHAR(30) NULL,
  cmptype INT NULL,
  stepdescrip VARCHAR(1000) NULL,
  advantage VARCHAR(500) NULL,
  weakness VARCHAR(500) NULL,
  userid INT NULL,
  myname VARCHAR(10) NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_offenword (
  offenid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  title VARCHAR(30) NULL,
  contents VARCHAR(1000) NULL,
  ishare TINYINT(1) NOT NULL DEFAULT 0,
  sortid INT NULL,
  objectType INT NULL
);

-- Call records of the seats (one per call; dataid is the call-centre's key of the call, contactid the contact
-- record written for it). The call-centre details (GetCallSearch, GetAgentCount) are read from here.
CREATE TABLE c_recordlist (
  recordid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  customerid INT NULL,
  customer VARCHAR(100) NULL,
  contactman VARCHAR(30) NULL,
  fileurl VARCHAR(300) NULL,
  userid INT NULL,
  myname VARCHAR(30) NULL,
  direction VARCHAR(5) NULL,
  callphone VARCHAR(20) NULL,
  callstarttime DATETIME NULL,
  talkstarttime DATETIME NULL,
  talkendtime DATETIME NULL,
  strResult VARCHAR(20) NULL,
  contents VARCHAR(1000) NULL,
  istalk INT NULL,
  dataid VARCHAR(30) NULL,
  contactid INT NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER $$

-- ---------------------------------------------------------------- customers

-- A customer with its details and its first (key) contact; result = the new custid.
CREATE PROCEDURE UP_v_customer_ADD(OUT result INT, business VARCHAR(30), mobile VARCHAR(100), phone VARCHAR(100),
  fax VARCHAR(100), post VARCHAR(10), email VARCHAR(100), peoples VARCHAR(10), harvest VARCHAR(30), remark VARCHAR(500),
  myname VARCHAR(10), userid INT, comanpytype VARCHAR(2), follower VARCHAR(100), visitdate DATETIME,
  province VARCHAR(40), city INT, bizid INT, sourceid INT, stepid INT, custname VARCHAR(200), sortid INT,
  followstate INT, isfirst INT, custfrom INT, shortname VARCHAR(50), field1 VARCHAR(50), field2 VARCHAR(50),
  field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50), industrys VARCHAR(100), field6 VARCHAR(50),
  field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50), field11 VARCHAR(50),
  field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50), address VARCHAR(200),
  field16 VARCHAR(50), field17 VARCHAR(50), field18 VARCHAR(50), field19 VARCHAR(50), field20 VARCHAR(50),
  website VARCHAR(100), name VARCHAR(50), sex VARCHAR(2), followerid VARCHAR(500), state INT, isremind TINYINT(1),
  birthday DATETIME, cm_sortid INT, department VARCHAR(30), imnumber VARCHAR(50), impression INT,
  otherphone VARCHAR(100), provincename VARCHAR(10), cityname VARCHAR(10), OUT contactid INT)
BEGIN
  INSERT INTO c_custbase (userid, custname, shortname, province, city, provincename, cityname, bizid, industrys,
    sourceid, post, address, website, phone, fax, peoples, harvest, remark, myname, comanpytype)
  VALUES (userid, custname, shortname, province, city, provincename, cityname, bizid, industrys,
    sourceid, post, address, website, phone, fax, peoples, harvest, remark, myname, comanpytype);
  SET result = LAST_INSERT_ID();
  INSERT INTO c_custdetail (custid, isfirst, stepid, visitdate, sortid, followerid, follower, followstate, custfrom,
    state, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13,
    field14, field15, field16, field17, field18, field19, field20)
  VALUES (result, isfirst, stepid, visitdate, sortid, followerid, follower, followstate, custfrom,
    state, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13,
    field14, field15, field16, field17, field18, field19, field20);
  INSERT INTO c_contactman (custid, userid, name, sex, business, mobile, email, birthday, isremind, iskey, sortid,
    department, imnumber, impression, otherphone, myname)
  VALUES (result, userid, name, sex, business, mobile, email, birthday, IFNULL(isremind, 0), 1, cm_sortid,
    department, imnumber, impression, otherphone, myname);
  SET contactid = LAST_INSERT_ID();
END$$

-- The customer, its details and the contact contactid; result 1, or 0 when the customer isn't there.
CREATE PROCEDURE UP_v_customer_UPDATE(custid INT, business VARCHAR(30), mobile VARCHAR(100), phone VARCHAR(100),
  fax VARCHAR(100), post VARCHAR(10), email VARCHAR(100), peoples VARCHAR(10), harvest VARCHAR(30), remark VARCHAR(500),
  comanpytype VARCHAR(2), visitdate DATETIME, province INT, city INT, bizid INT, sourceid INT, stepid INT,
  custname VARCHAR(200), sortid INT, followstate INT, isfirst INT, custfrom INT, shortname VARCHAR(50),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  industrys VARCHAR(100), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50),
  field10 VARCHAR(50), field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50),
  field15 VARCHAR(50), address VARCHAR(200), field16 VARCHAR(50), field17 VARCHAR(50), field18 VARCHAR(50),
  field19 VARCHAR(50), field20 VARCHAR(50), website VARCHAR(100), name VARCHAR(50), sex VARCHAR(2), state INT,
  isremind TINYINT(1), birthday DATETIME, cm_sortid INT, department VARCHAR(30), imnumber VARCHAR(50),
  impression INT, otherphone VARCHAR(100), contactid INT, userid INT, myname VARCHAR(10), iskey TINYINT(1),
  provincename VARCHAR(10), cityname VARCHAR(10), followerid VARCHAR(500), follower VARCHAR(100),
  isupdate TINYINT(1), isdelete TINYINT(1), nickname VARCHAR(50), mandemand VARCHAR(1000),
  mansolution VARCHAR(1000), OUT result INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM c_custbase b WHERE b.custid = custid) THEN
    SET result = 0;
  ELSE
    UPDATE c_custbase b SET b.custname = custname, b.shortname = shortname, b.province = province, b.city = city,
      b.provincename = provincename, b.cityname = cityname, b.bizid = bizid, b.industrys = industrys,
      b.sourceid = sourceid, b.post = post, b.address = address, b.website = website, b.phone = phone, b.fax = fax,
      b.peoples = peoples, b.harvest = harvest, b.remark = remark, b.comanpytype = comanpytype, b.updatetime = NOW()
    WHERE b.custid = custid;
    INSERT IGNORE INTO c_custdetail (custid) VALUES (custid);
    UPDATE c_custdetail d SET d.isfirst = isfirst, d.stepid = stepid, d.visitdate = visitdate, d.sortid = sortid,
      d.followerid = followerid, d.follower = follower, d.followstate = followstate, d.custfrom = custfrom,
      d.state = state, d.isupdate = IFNULL(isupdate, 0), d.isdelete = IFNULL(isdelete, 0),
      d.field1 = field1, d.field2 = field2, d.field3 = field3, d.field4 = field4, d.field5 = field5,
      d.field6 = field6, d.field7 = field7, d.field8 = field8, d.field9 = field9, d.field10 = field10,
      d.field11 = field11, d.field12 = field12, d.field13 = field13, d.field14 = field14, d.field15 = field15,
      d.field16 = field16, d.field17 = field17, d.field18 = field18, d.field19 = field19, d.field20 = field20
    WHERE d.custid = custid;
    UPDATE c_contactman m SET m.name = name, m.nickname = nickname, m.sex = sex, m.business = business,
      m.mobile = mobile, m.email = email, m.birthday = birthday, m.isremind = IFNULL(isremind, 0),
      m.iskey = IFNULL(iskey, 0), m.sortid = cm_sortid, m.department = department, m.imnumber = imnumber,
      m.impression = impression, m.otherphone = otherphone, m.mandemand = mandemand, m.mansolution = mansolution
    WHERE m.contactid = contactid AND m.custid = custid;
    SET result = 1;
  END IF;
END$$

-- Deletes the customers of the list (with their details, contacts, profiles and records) that have no project,
-- chance, order or care; the counts tell how many of the list were kept for each reason and how many were deleted.
CREATE PROCEDURE UP_v_customer_Delete(custid LONGTEXT, OUT projectnum INT, OUT intercustnum INT, OUT ordernum INT,
  OUT delnum INT, OUT carenum INT)
BEGIN
  DECLARE ids LONGTEXT DEFAULT REPLACE(IFNULL(custid, ''), ' ', '');
  SELECT COUNT(*) INTO projectnum FROM c_custbase b
  WHERE FIND_IN_SET(b.custid, ids) AND EXISTS (SELECT 1 FROM f_customer x WHERE x.custid = b.custid);
  SELECT COUNT(*) INTO intercustnum FROM c_custbase b
  WHERE FIND_IN_SET(b.custid, ids) AND EXISTS (SELECT 1 FROM c_intercust x WHERE x.custid = b.custid);
  SELECT COUNT(*) INTO ordernum FROM c_custbase b
  WHERE FIND_IN_SET(b.custid, ids) AND EXISTS (SELECT 1 FROM c_order x WHERE x.custid = b.custid);
  SELECT COUNT(*) INTO carenum FROM c_custbase b
  WHERE FIND_IN_SET(b.custid, ids) AND EXISTS (SELECT 1 FROM c_care x WHERE x.custid = b.custid);
  DROP TEMPORARY TABLE IF EXISTS tmp_delete_customer;
  CREATE TEMPORARY TABLE tmp_delete_customer (custid INT NOT NULL PRIMARY KEY);
  INSERT INTO tmp_delete_customer (custid)
  SELECT b.custid FROM c_custbase b
  WHERE FIND_IN_SET(b.custid, ids)
    AND NOT EXISTS (SELECT 1 FROM f_customer x WHERE x.custid = b.custid)
    AND NOT EXISTS (SELECT 1 FROM c_intercust x WHERE x.custid = b.custid)
    AND NOT EXISTS (SELECT 1 FROM c_order x WHERE x.custid = b.custid)
    AND NOT EXISTS (SELECT 1 FROM c_care x WHERE x.custid = b.custid);
  SELECT COUNT(*) INTO delnum FROM tmp_delete_customer t;
  DELETE m FROM c_mackay m JOIN c_contactman c ON c.contactid = m.contactid
    JOIN tmp_delete_customer t ON t.custid = c.custid;
  DELETE x FROM c_contactman x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_contact x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_chance x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_pain x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_manageradvice x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_custdetail x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DELETE x FROM c_custbase x JOIN tmp_delete_customer t ON t.custid = x.custid;
  DROP TEMPORARY TABLE tmp_delete_customer;
END$$

CREATE PROCEDURE UP_UpdateCustomerState(state INT, followstate INT, custfrom INT, strid LONGTEXT, userid INT,
  myname VARCHAR(20))
BEGIN
  UPDATE c_custdetail d SET d.state = state, d.followstate = followstate, d.custfrom = custfrom
  WHERE FIND_IN_SET(d.custid, REPLACE(strid, ' ', ''));
END$$

-- Hands the customers of the list, with their contacts and the chances, quotations, orders, services and cares
-- of them that olduserid owns, to userid.
CREATE PROCEDURE UP_CustTransferToUsers(strid LONGTEXT, userid INT, username VARCHAR(20), olduserid INT,
  oldusername VARCHAR(20))
BEGIN
  DECLARE ids LONGTEXT DEFAULT REPLACE(IFNULL(strid, ''), ' ', '');
  UPDATE c_custbase x SET x.userid = userid, x.myname = username WHERE FIND_IN_SET(x.custid, ids);
  UPDATE c_contactman x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
  UPDATE c_intercust x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
  UPDATE c_quotation x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
  UPDATE c_order x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
  UPDATE c_service x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
  UPDATE c_care x SET x.userid = userid, x.myname = username
  WHERE FIND_IN_SET(x.custid, ids) AND x.userid = olduserid;
END$$

-- Adds the users of userids/usernames (comma lists, same order) to the followers of the customers of the list;
-- a user who already follows a customer isn't added again.
CREATE PROCEDURE UP_CustAddAssistUsers(strid VARCHAR(4000), usernames VARCHAR(1000), userids VARCHAR(500))
BEGIN
  DECLARE ids VARCHAR(4000) DEFAULT REPLACE(IFNULL(strid, ''), ' ', '');
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT 0;
  DECLARE oneid VARCHAR(20);
  DECLARE onename VARCHAR(100);
  IF IFNULL(userids, '') <> '' THEN
    SET n = LENGTH(userids) - LENGTH(REPLACE(userids, ',', '')) + 1;
  END IF;
  WHILE i <= n DO
    SET oneid = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(userids, ',', i), ',', -1)),
      onename = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(IFNULL(usernames, ''), ',', i), ',', -1));
    IF oneid <> '' THEN
      UPDATE c_custdetail d
      SET d.followerid = CONCAT_WS(',', NULLIF(d.followerid, ''), oneid),
        d.follower = CONCAT_WS(',', NULLIF(d.follower, ''), onename)
      WHERE FIND_IN_SET(d.custid, ids) AND NOT FIND_IN_SET(oneid, REPLACE(IFNULL(d.followerid, ''), ' ', ''));
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- The customers of the chances in strid become managed customers with followstate/state; interid = the last of
-- those chances (0 when none).
CREATE PROCEDURE UP_InterCustToCust(strid LONGTEXT, followstate INT, state INT, OUT interid INT)
BEGIN
  DECLARE ids LONGTEXT DEFAULT REPLACE(IFNULL(strid, ''), ' ', '');
  UPDATE c_custdetail d JOIN c_intercust i ON i.custid = d.custid
  SET d.followstate = followstate, d.state = state
  WHERE FIND_IN_SET(i.interid, ids);
  SELECT IFNULL(MAX(i.interid), 0) INTO interid FROM c_intercust i WHERE FIND_IN_SET(i.interid, ids);
END$$

-- The customers of the orders in strid become managed customers with followstate/state.
CREATE PROCEDURE UP_OrderCustToCust(strid VARCHAR(4000), followstate INT, state INT)
BEGIN
  UPDATE c_custdetail d JOIN c_order o ON o.custid = d.custid
  SET d.followstate = followstate, d.state = state
  WHERE FIND_IN_SET(o.orderid, REPLACE(IFNULL(strid, ''), ' ', ''));
END$$

-- Gives the customers of the list (and their contacts) to userid, with state, follow state, followers and source.
CREATE PROCEDURE UP_DistributeCust(strid LONGTEXT, userid INT, myname VARCHAR(20), state INT, followstate INT,
  followerid VARCHAR(500), follower VARCHAR(1000), custfrom INT)
BEGIN
  DECLARE ids LONGTEXT DEFAULT REPLACE(IFNULL(strid, ''), ' ', '');
  UPDATE c_custbase b SET b.userid = userid, b.myname = myname WHERE FIND_IN_SET(b.custid, ids);
  UPDATE c_contactman m SET m.userid = userid, m.myname = myname WHERE FIND_IN_SET(m.custid, ids);
  UPDATE c_custdetail d SET d.state = state, d.followstate = followstate, d.followerid = followerid,
    d.follower = follower, d.custfrom = custfrom
  WHERE FIND_IN_SET(d.custid, ids);
END$$

-- Counts for the work meeting over the where-clause strWhere (on columns every counted table has, such as userid
-- and setdate): new customers, chances, orders, quotations, projects, documents, sales words, cares, complaints
-- (services of the service category 投诉, column 645, as the complaint charts count them), services, contact
-- records, and customers not new that were contacted.
CREATE PROCEDURE UP_c_workmeeting(OUT custnum INT, OUT intercustnum INT, OUT ordernum INT, OUT quotationum INT,
  OUT projectnum INT, OUT documentnum INT, OUT sellwordsnum INT, OUT carenum INT, OUT complaintnum INT,
  OUT servicenum INT, OUT contactnum INT, strWhere VARCHAR(1000), OUT oldcustnum INT)
BEGIN
  DECLARE w VARCHAR(1100) DEFAULT CONCAT(' WHERE (', IFNULL(NULLIF(TRIM(strWhere), ''), '1=1'), ')');
  SET @workmeeting_sql = CONCAT('SELECT (SELECT COUNT(*) FROM c_custbase', w, '), (SELECT COUNT(*) FROM c_intercust', w,
    '), (SELECT COUNT(*) FROM c_order', w, '), (SELECT COUNT(*) FROM c_quotation', w,
    '), (SELECT COUNT(*) FROM f_project', w, '), (SELECT COUNT(*) FROM u_document', w,
    '), (SELECT COUNT(*) FROM o_sellwords', w, '), (SELECT COUNT(*) FROM c_care', w,
    '), (SELECT COUNT(*) FROM (SELECT s.* FROM c_service s JOIN sys_options x ON x.optionID = s.sortid',
    ' AND x.columnid = 645 AND x.optionText = ''投诉'') c_service', w, '), (SELECT COUNT(*) FROM c_service', w,
    '), (SELECT COUNT(*) FROM c_contact', w,
    '), (SELECT COUNT(DISTINCT custid) FROM c_contact', w, ' AND custid NOT IN (SELECT custid FROM c_custbase', w, '))',
    ' INTO @wm_cust, @wm_inter, @wm_order, @wm_quota, @wm_project, @wm_document, @wm_sellwords, @wm_care,',
    ' @wm_complaint, @wm_service, @wm_contact, @wm_oldcust');
  PREPARE workmeeting_statement FROM @workmeeting_sql;
  EXECUTE workmeeting_statement;
  DEALLOCATE PREPARE workmeeting_statement;
  SET custnum = @wm_cust, intercustnum = @wm_inter, ordernum = @wm_order, quotationum = @wm_quota,
    projectnum = @wm_project, documentnum = @wm_document, sellwordsnum = @wm_sellwords, carenum = @wm_care,
    complaintnum = @wm_complaint, servicenum = @wm_service, contactnum = @wm_contact, oldcustnum = @wm_oldcust;
END$$

-- The customer categories (options of column 413) with the number of customers in each; strWhere, when given,
-- limits the customers counted (a where-clause on c_custbase columns).
CREATE PROCEDURE UP_c_GetCustomerSort(strWhere VARCHAR(10))
BEGIN
  SET @customersort_sql = CONCAT('SELECT o.optionID AS sortid, o.optionText AS sortname, COUNT(b.custid) AS custnum',
    ' FROM sys_options o LEFT JOIN c_custdetail d ON d.sortid = o.optionID',
    ' LEFT JOIN c_custbase b ON b.custid = d.custid',
    IF(IFNULL(TRIM(strWhere), '') = '', '', CONCAT(' AND (', strWhere, ')')),
    ' WHERE o.columnid = 413 GROUP BY o.optionID, o.optionText, o.orderbyid ORDER BY o.orderbyid, o.optionID');
  PREPARE customersort_statement FROM @customersort_sql;
  EXECUTE customersort_statement;
  DEALLOCATE PREPARE customersort_statement;
END$$

-- One row of an imported sheet: a customer with its details and first contact, province and city given by name.
-- result = the new custid, or 0 when a customer of that name exists already.
CREATE PROCEDURE UP_customer_Excel(userid INT, custname VARCHAR(200), province VARCHAR(10), city VARCHAR(10),
  industrys VARCHAR(100), sourceid INT, post VARCHAR(8), address VARCHAR(200), website VARCHAR(100),
  phone VARCHAR(100), fax VARCHAR(100), remark VARCHAR(500), myname VARCHAR(10), followerid VARCHAR(500),
  follower VARCHAR(100), stepid INT, followstate INT, state INT, sortid INT, field1 VARCHAR(50),
  field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50), field6 VARCHAR(50),
  field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50), field11 VARCHAR(50),
  field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50), field16 VARCHAR(50),
  field17 VARCHAR(50), field18 VARCHAR(50), field19 VARCHAR(50), field20 VARCHAR(50), name VARCHAR(50),
  sex VARCHAR(2), business VARCHAR(30), mobile VARCHAR(100), email VARCHAR(100), birthday DATETIME,
  department VARCHAR(30), imnumber VARCHAR(50), otherphone VARCHAR(100), custfrom INT, OUT result INT,
  cm_sortid INT)
BEGIN
  DECLARE provincecode INT DEFAULT NULL;
  DECLARE citycode INT DEFAULT NULL;
  IF EXISTS (SELECT 1 FROM c_custbase b WHERE b.custname = TRIM(custname)) THEN
    SET result = 0;
  ELSE
    SELECT MIN(p.code) INTO provincecode FROM sys_province p WHERE p.name = TRIM(province);
    SELECT MIN(c.code) INTO citycode FROM sys_city c
    WHERE c.name = TRIM(city) AND (provincecode IS NULL OR c.provinceId = provincecode);
    INSERT INTO c_custbase (userid, custname, province, city, provincename, cityname, industrys, sourceid, post,
      address, website, phone, fax, myname)
    VALUES (userid, TRIM(custname), provincecode, citycode, province, city, industrys, sourceid, post,
      address, website, phone, fax, myname);
    SET result = LAST_INSERT_ID();
    INSERT INTO c_custdetail (custid, stepid, sortid, followerid, follower, followstate, custfrom, state,
      field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13,
      field14, field15, field16, field17, field18, field19, field20)
    VALUES (result, stepid, sortid, followerid, follower, followstate, custfrom, state,
      field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13,
      field14, field15, field16, field17, field18, field19, field20);
    INSERT INTO c_contactman (custid, userid, name, sex, business, mobile, email, birthday, iskey, sortid,
      department, imnumber, otherphone, remark, myname)
    VALUES (result, userid, name, sex, business, mobile, email, birthday, 1, cm_sortid,
      department, imnumber, otherphone, remark, myname);
  END IF;
END$$

CREATE PROCEDURE UP_c_custbase_ADD(OUT custid INT, userid INT, custname VARCHAR(200), province INT, city INT,
  bizid INT, industrys VARCHAR(100), sourceid INT, post VARCHAR(8), address VARCHAR(200), website VARCHAR(100),
  phone VARCHAR(100), fax VARCHAR(100), peoples VARCHAR(10), harvest VARCHAR(30), remark VARCHAR(500),
  myname VARCHAR(10), setdate DATETIME, comanpytype VARCHAR(2), updatetime DATETIME)
BEGIN
  INSERT INTO c_custbase (userid, custname, province, city, bizid, industrys, sourceid, post, address, website,
    phone, fax, peoples, harvest, remark, myname, setdate, comanpytype, updatetime)
  VALUES (userid, custname, province, city, bizid, industrys, sourceid, post, address, website,
    phone, fax, peoples, harvest, remark, myname, IFNULL(setdate, NOW()), comanpytype, updatetime);
  SET custid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_custbase_Update(custid INT, userid INT, custname VARCHAR(200), province INT, city INT,
  bizid INT, industrys VARCHAR(100), sourceid INT, post VARCHAR(8), address VARCHAR(200), website VARCHAR(100),
  phone VARCHAR(100), fax VARCHAR(100), peoples VARCHAR(10), harvest VARCHAR(30), remark VARCHAR(500),
  myname VARCHAR(10), setdate DATETIME, comanpytype VARCHAR(2), updatetime DATETIME)
BEGIN
  UPDATE c_custbase b SET b.userid = userid, b.custname = custname, b.province = province, b.city = city,
    b.bizid = bizid, b.industrys = industrys, b.sourceid = sourceid, b.post = post, b.address = address,
    b.website = website, b.phone = phone, b.fax = fax, b.peoples = peoples, b.harvest = harvest, b.remark = remark,
    b.myname = myname, b.setdate = IFNULL(setdate, b.setdate), b.comanpytype = comanpytype, b.updatetime = updatetime
  WHERE b.custid = custid;
END$$

CREATE PROCEDURE UP_c_custbase_Delete(custid INT)
BEGIN
  DELETE FROM c_custdetail WHERE c_custdetail.custid = custid;
  DELETE FROM c_custbase WHERE c_custbase.custid = custid;
END$$

CREATE PROCEDURE UP_c_custbase_GetModel(custid INT)
BEGIN
  SELECT b.custid, b.userid, b.custname, b.province, b.city, b.bizid, b.industrys, b.sourceid, b.post, b.address,
    b.website, b.phone, b.fax, b.peoples, b.harvest, b.remark, b.myname, b.setdate, b.comanpytype, b.updatetime
  FROM c_custbase b WHERE b.custid = custid;
END$$

-- ---------------------------------------------------------------- contacts

CREATE PROCEDURE UP_c_contactman_ADD(OUT contactid INT, custid INT, userid INT, name VARCHAR(50), sex VARCHAR(2),
  business VARCHAR(30), mobile VARCHAR(100), phone VARCHAR(100), fax VARCHAR(100), post VARCHAR(100),
  email VARCHAR(100), birthday DATETIME, isremind TINYINT(1), iskey TINYINT(1), sortid INT, upid INT,
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  remark VARCHAR(500), department VARCHAR(30), imnumber VARCHAR(50), impression INT, otherphone VARCHAR(100),
  myname VARCHAR(10), nickname VARCHAR(50))
BEGIN
  INSERT INTO c_contactman (custid, userid, name, sex, business, mobile, phone, fax, post, email, birthday, isremind,
    iskey, sortid, upid, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, remark,
    department, imnumber, impression, otherphone, myname, nickname)
  VALUES (custid, userid, name, sex, business, mobile, phone, fax, post, email, birthday, IFNULL(isremind, 0),
    IFNULL(iskey, 0), sortid, upid, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10,
    remark, department, imnumber, impression, otherphone, myname, nickname);
  SET contactid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_contactman_Update(contactid INT, custid INT, userid INT, name VARCHAR(50), sex VARCHAR(2),
  business VARCHAR(30), mobile VARCHAR(100), phone VARCHAR(100), fax VARCHAR(100), post VARCHAR(100),
  email VARCHAR(100), birthday DATETIME, isremind TINYINT(1), iskey TINYINT(1), sortid INT, upid INT,
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  remark VARCHAR(500), department VARCHAR(30), imnumber VARCHAR(50), impression INT, otherphone VARCHAR(100),
  myname VARCHAR(10), nickname VARCHAR(50))
BEGIN
  UPDATE c_contactman m SET m.custid = custid, m.userid = userid, m.name = name, m.sex = sex, m.business = business,
    m.mobile = mobile, m.phone = phone, m.fax = fax, m.post = post, m.email = email, m.birthday = birthday,
    m.isremind = IFNULL(isremind, 0), m.iskey = IFNULL(iskey, 0), m.sortid = sortid, m.upid = upid,
    m.field1 = field1, m.field2 = field2, m.field3 = field3, m.field4 = field4, m.field5 = field5,
    m.field6 = field6, m.field7 = field7, m.field8 = field8, m.field9 = field9, m.field10 = field10,
    m.remark = remark, m.department = department, m.imnumber = imnumber, m.impression = impression,
    m.otherphone = otherphone, m.myname = myname, m.nickname = nickname
  WHERE m.contactid = contactid;
END$$

-- The contacts of the list with their profiles.
CREATE PROCEDURE UP_c_contactman_Delete(strids VARCHAR(1000))
BEGIN
  DECLARE ids VARCHAR(1000) DEFAULT REPLACE(IFNULL(strids, ''), ' ', '');
  DELETE FROM c_mackay WHERE FIND_IN_SET(c_mackay.contactid, ids);
  DELETE FROM c_contactman WHERE FIND_IN_SET(c_contactman.contactid, ids);
END$$

-- ---------------------------------------------------------------- contact records

CREATE PROCEDURE UP_c_contact_ADD(OUT contactid INT, custid INT, contactmanid INT, userid INT, contents VARCHAR(1000),
  contactype INT, objectid INT, objectype INT, stepid INT, numbers VARCHAR(50), myname VARCHAR(10))
BEGIN
  INSERT INTO c_contact (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers,
    myname)
  VALUES (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers, myname);
  SET contactid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_contact_Update(contactid INT, custid INT, contactmanid INT, contents VARCHAR(1000),
  contactype INT, stepid INT, numbers VARCHAR(50))
BEGIN
  UPDATE c_contact c SET c.custid = custid, c.contactmanid = contactmanid, c.contents = contents,
    c.contactype = contactype, c.stepid = stepid, c.numbers = numbers
  WHERE c.contactid = contactid;
END$$

-- One send of a care task to one contact: the contact record (resultid), and the task's counters (result 1 is a
-- success, anything else a failure; dismantlenum = the message parts sent).
CREATE PROCEDURE UP_c_careTaskdetails_ADD(OUT resultid INT, custid INT, contactmanid INT, contents VARCHAR(1000),
  contactype INT, objectid INT, objectype INT, stepid INT, numbers VARCHAR(50), userid INT, myname VARCHAR(10),
  result INT, failreason VARCHAR(50), contactman VARCHAR(20), taskid VARCHAR(32), dismantlenum INT)
BEGIN
  INSERT INTO c_contact (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers,
    myname)
  VALUES (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers, myname);
  SET resultid = LAST_INSERT_ID();
  UPDATE c_caretask t
  SET t.successnum = IFNULL(t.successnum, 0) + IF(result = 1, 1, 0),
    t.failednum = IFNULL(t.failednum, 0) + IF(result = 1, 0, 1),
    t.waitnum = GREATEST(IFNULL(t.waitnum, 0) - 1, 0),
    t.dismantlenum = IFNULL(t.dismantlenum, 0) + IF(result = 1, IFNULL(dismantlenum, 0), 0)
  WHERE t.taskid = taskid;
END$$

-- The customer of contact contactid, its latest chance (0 if none) and its name; 0, 0 and '' for no contact.
CREATE PROCEDURE UP_c_getCustidByContactID(contactid INT, OUT custid INT, OUT interid INT, OUT custname VARCHAR(200))
BEGIN
  SELECT IFNULL(MIN(m.custid), 0) INTO custid FROM c_contactman m WHERE m.contactid = contactid;
  SELECT IFNULL(MAX(i.interid), 0) INTO interid FROM c_intercust i WHERE i.custid = custid AND custid > 0;
  SELECT IFNULL(MIN(b.custname), '') INTO custname FROM c_custbase b WHERE b.custid = custid;
END$$

-- ---------------------------------------------------------------- profiles and managers' advice

CREATE PROCEDURE UP_c_mackay_ADD(
  contactid INT, nickname VARCHAR(20), jobtitle VARCHAR(30), placebirth VARCHAR(50), origo VARCHAR(20),
  height VARCHAR(20), weight VARCHAR(20), fiveorgans VARCHAR(1000), hightschool VARCHAR(1000), college VARCHAR(200),
  graduationdate VARCHAR(50), degree VARCHAR(50), awards VARCHAR(1000), institute VARCHAR(1000),
  sorority VARCHAR(200), goodsport VARCHAR(200), association VARCHAR(500), minddegree VARCHAR(50),
  edubackground VARCHAR(1000), army VARCHAR(100), permanentgrade VARCHAR(100), armyattitude VARCHAR(1000),
  maritalstatus VARCHAR(20), spousename VARCHAR(20), spouseedu VARCHAR(50), spouseinter VARCHAR(1000),
  anniversay VARCHAR(50), childrens VARCHAR(1000), custody VARCHAR(50), childrensedu VARCHAR(1000),
  childrenhobby VARCHAR(1000), lastwork VARCHAR(100), lastcompany VARCHAR(200), lastcomaddress VARCHAR(200),
  employdate VARCHAR(50), employbusiness VARCHAR(50), nowlastbusiness VARCHAR(50), nowemploydate VARCHAR(50),
  statusinoffice VARCHAR(100), tradeblock VARCHAR(100), tradebusiness VARCHAR(50), haveadviser VARCHAR(50),
  otherbiz VARCHAR(500), relations VARCHAR(50), reasons VARCHAR(500), custunderstand VARCHAR(1000),
  connections VARCHAR(100), ralationproperty VARCHAR(100), custattitude VARCHAR(500), custlongtarget VARCHAR(1000),
  custshorttarget VARCHAR(1000), prospectjudge VARCHAR(500), thinkfuture VARCHAR(500), thinkwhy VARCHAR(1000),
  privateclub VARCHAR(200), joinpartyactive VARCHAR(200), party VARCHAR(200), partyforcust VARCHAR(1000),
  likeactivity VARCHAR(50), howjoin VARCHAR(500), religion VARCHAR(50), likereligion VARCHAR(30),
  custsecret VARCHAR(1000), subjectadvise VARCHAR(1000), casehistory VARCHAR(1000), drinkhabit VARCHAR(50),
  drinkcategory VARCHAR(100), opposedrink VARCHAR(50), smoking VARCHAR(50), opposesmoke VARCHAR(50),
  lunchplace VARCHAR(200), supperplace VARCHAR(200), cuisine VARCHAR(200), opposespringfor VARCHAR(50),
  entertainment VARCHAR(500), readbooks VARCHAR(200), vacationway VARCHAR(200), viewsport VARCHAR(200),
  carlabel VARCHAR(50), talksubject VARCHAR(100), attentioner VARCHAR(100), howattention VARCHAR(500),
  describecust VARCHAR(500), custachievenment VARCHAR(500), privatorlongtarget VARCHAR(1000),
  privatorshorttarget VARCHAR(1000), morality VARCHAR(500), custfeelcharge VARCHAR(100), chargecontents VARCHAR(500),
  changehabit VARCHAR(100), somebodyadvise VARCHAR(50), egocentricity VARCHAR(100), moralityfeel VARCHAR(50),
  keyquestion VARCHAR(1000), custimportent VARCHAR(1000), conflict VARCHAR(1000), hoarkae VARCHAR(1000),
  competition VARCHAR(1000), otherremark VARCHAR(2000), setdate DATETIME, updatetime DATETIME, myname VARCHAR(20),
  privateaddress VARCHAR(200), privatephone VARCHAR(100), birthday DATETIME, business VARCHAR(30))
BEGIN
  INSERT INTO c_mackay (
    contactid, nickname, jobtitle, placebirth, origo, height, weight, fiveorgans, hightschool, college,
    graduationdate, degree, awards, institute, sorority, goodsport, association, minddegree, edubackground, army,
    permanentgrade, armyattitude, maritalstatus, spousename, spouseedu, spouseinter, anniversay, childrens, custody,
    childrensedu, childrenhobby, lastwork, lastcompany, lastcomaddress, employdate, employbusiness, nowlastbusiness,
    nowemploydate, statusinoffice, tradeblock, tradebusiness, haveadviser, otherbiz, relations, reasons,
    custunderstand, connections, ralationproperty, custattitude, custlongtarget, custshorttarget, prospectjudge,
    thinkfuture, thinkwhy, privateclub, joinpartyactive, party, partyforcust, likeactivity, howjoin, religion,
    likereligion, custsecret, subjectadvise, casehistory, drinkhabit, drinkcategory, opposedrink, smoking,
    opposesmoke, lunchplace, supperplace, cuisine, opposespringfor, entertainment, readbooks, vacationway, viewsport,
    carlabel, talksubject, attentioner, howattention, describecust, custachievenment, privatorlongtarget,
    privatorshorttarget, morality, custfeelcharge, chargecontents, changehabit, somebodyadvise, egocentricity,
    moralityfeel, keyquestion, custimportent, conflict, hoarkae, competition, otherremark, setdate, updatetime,
    myname, privateaddress, privatephone, birthday, business)
  VALUES (
    contactid, nickname, jobtitle, placebirth, origo, height, weight, fiveorgans, hightschool, college,
    graduationdate, degree, awards, institute, sorority, goodsport, association, minddegree, edubackground, army,
    permanentgrade, armyattitude, maritalstatus, spousename, spouseedu, spouseinter, anniversay, childrens, custody,
    childrensedu, childrenhobby, lastwork, lastcompany, lastcomaddress, employdate, employbusiness, nowlastbusiness,
    nowemploydate, statusinoffice, tradeblock, tradebusiness, haveadviser, otherbiz, relations, reasons,
    custunderstand, connections, ralationproperty, custattitude, custlongtarget, custshorttarget, prospectjudge,
    thinkfuture, thinkwhy, privateclub, joinpartyactive, party, partyforcust, likeactivity, howjoin, religion,
    likereligion, custsecret, subjectadvise, casehistory, drinkhabit, drinkcategory, opposedrink, smoking,
    opposesmoke, lunchplace, supperplace, cuisine, opposespringfor, entertainment, readbooks, vacationway, viewsport,
    carlabel, talksubject, attentioner, howattention, describecust, custachievenment, privatorlongtarget,
    privatorshorttarget, morality, custfeelcharge, chargecontents, changehabit, somebodyadvise, egocentricity,
    moralityfeel, keyquestion, custimportent, conflict, hoarkae, competition, otherremark, IFNULL(setdate, NOW()),
    IFNULL(updatetime, NOW()), myname, privateaddress, privatephone, birthday, business);
END$$

CREATE PROCEDURE UP_c_mackay_Update(
  contactid INT, nickname VARCHAR(20), jobtitle VARCHAR(30), placebirth VARCHAR(50), origo VARCHAR(20),
  height VARCHAR(20), weight VARCHAR(20), fiveorgans VARCHAR(1000), hightschool VARCHAR(1000), college VARCHAR(200),
  graduationdate VARCHAR(50), degree VARCHAR(50), awards VARCHAR(1000), institute VARCHAR(1000),
  sorority VARCHAR(200), goodsport VARCHAR(200), association VARCHAR(500), minddegree VARCHAR(50),
  edubackground VARCHAR(1000), army VARCHAR(100), permanentgrade VARCHAR(100), armyattitude VARCHAR(1000),
  maritalstatus VARCHAR(20), spousename VARCHAR(20), spouseedu VARCHAR(50), spouseinter VARCHAR(1000),
  anniversay VARCHAR(50), childrens VARCHAR(1000), custody VARCHAR(50), childrensedu VARCHAR(1000),
  childrenhobby VARCHAR(1000), lastwork VARCHAR(100), lastcompany VARCHAR(200), lastcomaddress VARCHAR(200),
  employdate VARCHAR(50), employbusiness VARCHAR(50), nowlastbusiness VARCHAR(50), nowemploydate VARCHAR(50),
  statusinoffice VARCHAR(100), tradeblock VARCHAR(100), tradebusiness VARCHAR(50), haveadviser VARCHAR(50),
  otherbiz VARCHAR(500), relations VARCHAR(50), reasons VARCHAR(500), custunderstand VARCHAR(1000),
  connections VARCHAR(100), ralationproperty VARCHAR(100), custattitude VARCHAR(500), custlongtarget VARCHAR(1000),
  custshorttarget VARCHAR(1000), prospectjudge VARCHAR(500), thinkfuture VARCHAR(500), thinkwhy VARCHAR(1000),
  privateclub VARCHAR(200), joinpartyactive VARCHAR(200), party VARCHAR(200), partyforcust VARCHAR(1000),
  likeactivity VARCHAR(50), howjoin VARCHAR(500), religion VARCHAR(50), likereligion VARCHAR(30),
  custsecret VARCHAR(1000), subjectadvise VARCHAR(1000), casehistory VARCHAR(1000), drinkhabit VARCHAR(50),
  drinkcategory VARCHAR(100), opposedrink VARCHAR(50), smoking VARCHAR(50), opposesmoke VARCHAR(50),
  lunchplace VARCHAR(200), supperplace VARCHAR(200), cuisine VARCHAR(200), opposespringfor VARCHAR(50),
  entertainment VARCHAR(500), readbooks VARCHAR(200), vacationway VARCHAR(200), viewsport VARCHAR(200),
  carlabel VARCHAR(50), talksubject VARCHAR(100), attentioner VARCHAR(100), howattention VARCHAR(500),
  describecust VARCHAR(500), custachievenment VARCHAR(500), privatorlongtarget VARCHAR(1000),
  privatorshorttarget VARCHAR(1000), morality VARCHAR(500), custfeelcharge VARCHAR(100), chargecontents VARCHAR(500),
  changehabit VARCHAR(100), somebodyadvise VARCHAR(50), egocentricity VARCHAR(100), moralityfeel VARCHAR(50),
  keyquestion VARCHAR(1000), custimportent VARCHAR(1000), conflict VARCHAR(1000), hoarkae VARCHAR(1000),
  competition VARCHAR(1000), otherremark VARCHAR(2000), updatetime DATETIME, myname VARCHAR(20),
  privateaddress VARCHAR(200), privatephone VARCHAR(100), birthday DATETIME, business VARCHAR(30))
BEGIN
  UPDATE c_mackay m SET
    m.nickname = nickname, m.jobtitle = jobtitle, m.placebirth = placebirth, m.origo = origo, m.height = height,
    m.weight = weight, m.fiveorgans = fiveorgans, m.hightschool = hightschool, m.college = college,
    m.graduationdate = graduationdate, m.degree = degree, m.awards = awards, m.institute = institute,
    m.sorority = sorority, m.goodsport = goodsport, m.association = association, m.minddegree = minddegree,
    m.edubackground = edubackground, m.army = army, m.permanentgrade = permanentgrade, m.armyattitude = armyattitude,
    m.maritalstatus = maritalstatus, m.spousename = spousename, m.spouseedu = spouseedu, m.spouseinter = spouseinter,
    m.anniversay = anniversay, m.childrens = childrens, m.custody = custody, m.childrensedu = childrensedu,
    m.childrenhobby = childrenhobby, m.lastwork = lastwork, m.lastcompany = lastcompany,
    m.lastcomaddress = lastcomaddress, m.employdate = employdate, m.employbusiness = employbusiness,
    m.nowlastbusiness = nowlastbusiness, m.nowemploydate = nowemploydate, m.statusinoffice = statusinoffice,
    m.tradeblock = tradeblock, m.tradebusiness = tradebusiness, m.haveadviser = haveadviser, m.otherbiz = otherbiz,
    m.relations = relations, m.reasons = reasons, m.custunderstand = custunderstand, m.connections = connections,
    m.ralationproperty = ralationproperty, m.custattitude = custattitude, m.custlongtarget = custlongtarget,
    m.custshorttarget = custshorttarget, m.prospectjudge = prospectjudge, m.thinkfuture = thinkfuture,
    m.thinkwhy = thinkwhy, m.privateclub = privateclub, m.joinpartyactive = joinpartyactive, m.party = party,
    m.partyforcust = partyforcust, m.likeactivity = likeactivity, m.howjoin = howjoin, m.religion = religion,
    m.likereligion = likereligion, m.custsecret = custsecret, m.subjectadvise = subjectadvise,
    m.casehistory = casehistory, m.drinkhabit = drinkhabit, m.drinkcategory = drinkcategory,
    m.opposedrink = opposedrink, m.smoking = smoking, m.opposesmoke = opposesmoke, m.lunchplace = lunchplace,
    m.supperplace = supperplace, m.cuisine = cuisine, m.opposespringfor = opposespringfor,
    m.entertainment = entertainment, m.readbooks = readbooks, m.vacationway = vacationway, m.viewsport = viewsport,
    m.carlabel = carlabel, m.talksubject = talksubject, m.attentioner = attentioner, m.howattention = howattention,
    m.describecust = describecust, m.custachievenment = custachievenment, m.privatorlongtarget = privatorlongtarget,
    m.privatorshorttarget = privatorshorttarget, m.morality = morality, m.custfeelcharge = custfeelcharge,
    m.chargecontents = chargecontents, m.changehabit = changehabit, m.somebodyadvise = somebodyadvise,
    m.egocentricity = egocentricity, m.moralityfeel = moralityfeel, m.keyquestion = keyquestion,
    m.custimportent = custimportent, m.conflict = conflict, m.hoarkae = hoarkae, m.competition = competition,
    m.otherremark = otherremark, m.myname = myname, m.privateaddress = privateaddress, m.privatephone = privatephone,
    m.birthday = birthday, m.business = business,
    m.updatetime = IFNULL(updatetime, NOW())
  WHERE m.contactid = contactid;
END$$

-- The contact with its customer and, when it has one, its profile; IsAddOrUpdate = 1 when it has none yet.
CREATE PROCEDURE UP_c_mackay_GetModel(contactid INT, OUT IsAddOrUpdate TINYINT(1))
BEGIN
  SET IsAddOrUpdate = NOT EXISTS (SELECT 1 FROM c_mackay m WHERE m.contactid = contactid);
  SELECT cm.contactid, cm.name, b.custname, b.address, cm.phone, IFNULL(m.business, cm.business) AS business,
    m.privatephone, IFNULL(m.birthday, cm.birthday) AS birthday,
    m.nickname, m.jobtitle, m.placebirth, m.origo, m.height, m.weight, m.fiveorgans, m.hightschool, m.college,
    m.graduationdate, m.degree, m.awards, m.institute, m.sorority, m.goodsport, m.association, m.minddegree,
    m.edubackground, m.army, m.permanentgrade, m.armyattitude, m.maritalstatus, m.spousename, m.spouseedu,
    m.spouseinter, m.anniversay, m.childrens, m.custody, m.childrensedu, m.childrenhobby, m.lastwork, m.lastcompany,
    m.lastcomaddress, m.employdate, m.employbusiness, m.nowlastbusiness, m.nowemploydate, m.statusinoffice,
    m.tradeblock, m.tradebusiness, m.haveadviser, m.otherbiz, m.relations, m.reasons, m.custunderstand, m.connections,
    m.ralationproperty, m.custattitude, m.custlongtarget, m.custshorttarget, m.prospectjudge, m.thinkfuture,
    m.thinkwhy, m.privateclub, m.joinpartyactive, m.party, m.partyforcust, m.likeactivity, m.howjoin, m.religion,
    m.likereligion, m.custsecret, m.subjectadvise, m.casehistory, m.drinkhabit, m.drinkcategory, m.opposedrink,
    m.smoking, m.opposesmoke, m.lunchplace, m.supperplace, m.cuisine, m.opposespringfor, m.entertainment, m.readbooks,
    m.vacationway, m.viewsport, m.carlabel, m.talksubject, m.attentioner, m.howattention, m.describecust,
    m.custachievenment, m.privatorlongtarget, m.privatorshorttarget, m.morality, m.custfeelcharge, m.chargecontents,
    m.changehabit, m.somebodyadvise, m.egocentricity, m.moralityfeel, m.keyquestion, m.custimportent, m.conflict,
    m.hoarkae, m.competition, m.otherremark, m.setdate, m.updatetime, m.myname, m.privateaddress
  FROM c_contactman cm LEFT JOIN c_custbase b ON b.custid = cm.custid
    LEFT JOIN c_mackay m ON m.contactid = cm.contactid
  WHERE cm.contactid = contactid;
END$$

CREATE PROCEDURE UP_c_manageradvice_ADD(OUT adviceid INT, custid INT, userid INT, myname VARCHAR(20),
  contents VARCHAR(500), setdate DATETIME, interid INT, custname VARCHAR(200))
BEGIN
  INSERT INTO c_manageradvice (custid, userid, myname, contents, setdate, interid, custname)
  VALUES (custid, userid, myname, contents, IFNULL(setdate, NOW()), interid, custname);
  SET adviceid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_manageradvice_Update(adviceid INT, contents VARCHAR(500))
BEGIN
  UPDATE c_manageradvice a SET a.contents = contents WHERE a.adviceid = adviceid;
END$$

-- ---------------------------------------------------------------- chances, pains, products sold, competitors

CREATE PROCEDURE UP_c_chance_ADD(OUT chanceid INT, custid INT, contactmanid INT, userid INT, title VARCHAR(50),
  chancedate DATETIME, provider VARCHAR(30), contents VARCHAR(500), stepid INT, sorts VARCHAR(4), myname VARCHAR(20))
BEGIN
  INSERT INTO c_chance (custid, contactmanid, userid, title, chancedate, provider, contents, stepid, sorts, myname)
  VALUES (custid, contactmanid, userid, title, chancedate, provider, contents, stepid, sorts, myname);
  SET chanceid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_chance_Update(chanceid INT, custid INT, contactmanid INT, title VARCHAR(50),
  chancedate DATETIME, provider VARCHAR(30), contents VARCHAR(500), stepid INT, sorts VARCHAR(4))
BEGIN
  UPDATE c_chance c SET c.custid = custid, c.contactmanid = contactmanid, c.title = title, c.chancedate = chancedate,
    c.provider = provider, c.contents = contents, c.stepid = stepid, c.sorts = sorts
  WHERE c.chanceid = chanceid;
END$$

CREATE PROCEDURE UP_c_pain_ADD(OUT painid INT, custid INT, userid INT, myname VARCHAR(50), contents VARCHAR(500),
  reason VARCHAR(500), painer VARCHAR(100), influence VARCHAR(500), updatetime DATETIME)
BEGIN
  INSERT INTO c_pain (custid, userid, myname, contents, reason, painer, influence, updatetime)
  VALUES (custid, userid, myname, contents, reason, painer, influence, updatetime);
  SET painid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_pain_Update(painid INT, custid INT, userid INT, myname VARCHAR(50), contents VARCHAR(500),
  reason VARCHAR(500), painer VARCHAR(100), influence VARCHAR(500), updatetime DATETIME)
BEGIN
  UPDATE c_pain p SET p.custid = custid, p.userid = userid, p.myname = myname, p.contents = contents,
    p.reason = reason, p.painer = painer, p.influence = influence, p.updatetime = updatetime
  WHERE p.painid = painid;
END$$

CREATE PROCEDURE UP_c_sellproduct_ADD(OUT sellid INT, productid INT, orderid INT, intertid INT, userid INT, custid INT,
  productnum INT, pricesum DECIMAL(19,4))
BEGIN
  INSERT INTO c_sellproduct (productid, orderid, intertid, userid, custid, productnum, pricesum)
  VALUES (productid, orderid, intertid, userid, custid, productnum, pricesum);
  SET sellid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_sellproduct_Update(sellid INT, productid INT, orderid INT, intertid INT, custid INT,
  productnum INT, pricesum DECIMAL(19,4))
BEGIN
  UPDATE c_sellproduct s SET s.productid = productid, s.orderid = orderid, s.intertid = intertid, s.custid = custid,
    s.productnum = productnum, s.pricesum = pricesum
  WHERE s.sellid = sellid;
END$$

CREATE PROCEDURE UP_u_competitor_ADD(OUT cmpid INT, objectid INT, company VARCHAR(200), bizid INT,
  industry VARCHAR(50), contactman VARCHAR(50), phone VARCHAR(50), fax VARCHAR(50), email VARCHAR(50),
  website VARCHAR(100), address VARCHAR(100), provice INT, city INT, pepoles VARCHAR(30), cmptype INT,
  stepdescrip VARCHAR(1000), advantage VARCHAR(500), weakness VARCHAR(500), userid INT, myname VARCHAR(10),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  provinceName VARCHAR(20), cityName VARCHAR(20), objectype INT)
BEGIN
  INSERT INTO u_competitor (objectid, objectype, company, bizid, industry, contactman, phone, fax, email, website,
    address, provice, city, provinceName, cityName, pepoles, cmptype, stepdescrip, advantage, weakness, userid, myname,
    field1, field2, field3, field4, field5, field6, field7, field8, field9, field10)
  VALUES (objectid, objectype, company, bizid, industry, contactman, phone, fax, email, website,
    address, provice, city, provinceName, cityName, pepoles, cmptype, stepdescrip, advantage, weakness, userid, myname,
    field1, field2, field3, field4, field5, field6, field7, field8, field9, field10);
  SET cmpid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_u_competitor_Update(cmpid INT, company VARCHAR(200), bizid INT, industry VARCHAR(50),
  contactman VARCHAR(50), phone VARCHAR(50), fax VARCHAR(50), email VARCHAR(50), website VARCHAR(100),
  address VARCHAR(100), provice INT, city INT, pepoles VARCHAR(30), cmptype INT, stepdescrip VARCHAR(1000),
  advantage VARCHAR(500), weakness VARCHAR(500), field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50),
  field4 VARCHAR(50), field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50),
  field9 VARCHAR(50), field10 VARCHAR(50), provinceName VARCHAR(20), cityName VARCHAR(20))
BEGIN
  UPDATE u_competitor c SET c.company = company, c.bizid = bizid, c.industry = industry, c.contactman = contactman,
    c.phone = phone, c.fax = fax, c.email = email, c.website = website, c.address = address, c.provice = provice,
    c.city = city, c.pepoles = pepoles, c.cmptype = cmptype, c.stepdescrip = stepdescrip, c.advantage = advantage,
    c.weakness = weakness, c.field1 = field1, c.field2 = field2, c.field3 = field3, c.field4 = field4,
    c.field5 = field5, c.field6 = field6, c.field7 = field7, c.field8 = field8, c.field9 = field9,
    c.field10 = field10, c.provinceName = provinceName, c.cityName = cityName
  WHERE c.cmpid = cmpid;
END$$

-- ---------------------------------------------------------------- common phrases

CREATE PROCEDURE UP_c_offenword_ADD(OUT offenid INT, userid INT, title VARCHAR(30), contents VARCHAR(1000),
  ishare TINYINT(1), sortid INT, objectType INT)
BEGIN
  INSERT INTO c_offenword (userid, title, contents, ishare, sortid, objectType)
  VALUES (userid, title, contents, IFNULL(ishare, 0), sortid, objectType);
  SET offenid = LAST_INSERT_ID();
END$$

CREATE PROCEDURE UP_c_offenword_Update(offenid INT, title VARCHAR(30), contents VARCHAR(1000), ishare TINYINT(1),
  sortid INT, objectType INT)
BEGIN
  UPDATE c_offenword o SET o.title = title, o.contents = contents, o.ishare = IFNULL(ishare, 0), o.sortid = sortid,
    o.objectType = objectType
  WHERE o.offenid = offenid;
END$$

-- ---------------------------------------------------------------- call records and call-centre details

-- result = 1 when one of userid's contacts has the number phone (mobile, phone or other phone), else 0.
CREATE PROCEDURE UP_c_GetContactPhoneExists(phone VARCHAR(20), userid INT, OUT result INT)
BEGIN
  SET result = EXISTS (SELECT 1 FROM c_contactman m
    WHERE m.userid = userid AND (m.mobile = phone OR m.phone = phone OR m.otherphone = phone));
END$$

-- The contact record of a call (contactid), linked to the call's record dataid with its result; colorstr, when
-- given, becomes the customer's flag colour.
CREATE PROCEDURE UP_c_contactCall_ADD(OUT contactid INT, custid INT, contactmanid INT, userid INT,
  contents VARCHAR(1000), contactype INT, objectid INT, objectype INT, stepid INT, numbers VARCHAR(50),
  myname VARCHAR(10), dataid VARCHAR(30), colorstr VARCHAR(17), strResult VARCHAR(20))
BEGIN
  INSERT INTO c_contact (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers,
    myname)
  VALUES (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers, myname);
  SET contactid = LAST_INSERT_ID();
  UPDATE c_recordlist r SET r.contactid = contactid, r.strResult = strResult WHERE r.dataid = TRIM(dataid);
  IF IFNULL(TRIM(colorstr), '') <> '' THEN
    UPDATE c_custdetail d SET d.flagcolor = TRIM(colorstr) WHERE d.custid = custid;
  END IF;
END$$

CREATE PROCEDURE UP_c_recordlist_ADD(OUT recordid INT, customerid INT, customer VARCHAR(100), contactman VARCHAR(30),
  fileurl VARCHAR(300), userid INT, myname VARCHAR(30), direction VARCHAR(5), callphone VARCHAR(20),
  callstarttime DATETIME, talkstarttime DATETIME, talkendtime DATETIME, strResult VARCHAR(20),
  contents VARCHAR(1000), istalk INT, dataid VARCHAR(30))
BEGIN
  INSERT INTO c_recordlist (customerid, customer, contactman, fileurl, userid, myname, direction, callphone,
    callstarttime, talkstarttime, talkendtime, strResult, contents, istalk, dataid)
  VALUES (customerid, customer, contactman, fileurl, userid, myname, direction, callphone,
    callstarttime, talkstarttime, talkendtime, strResult, contents, istalk, TRIM(dataid));
  SET recordid = LAST_INSERT_ID();
END$$

-- Page PageIndex (from 1) of PageSize calls matching the where-clause, latest first; TotalPage = all matching calls.
CREATE PROCEDURE GetCallSearch(PageIndex INT, PageSize INT, OUT TotalPage INT, `Where` VARCHAR(1000))
BEGIN
  DECLARE w VARCHAR(1100) DEFAULT IF(IFNULL(TRIM(`Where`), '') = '', '', CONCAT(' WHERE ', `Where`));
  SET @callsearch_sql = CONCAT('SELECT COUNT(*) INTO @callsearch_total FROM c_recordlist', w);
  PREPARE callsearch_statement FROM @callsearch_sql;
  EXECUTE callsearch_statement;
  DEALLOCATE PREPARE callsearch_statement;
  SET TotalPage = @callsearch_total,
    @callsearch_size = GREATEST(IFNULL(PageSize, 30), 1),
    @callsearch_skip = (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * @callsearch_size,
    @callsearch_sql = CONCAT('SELECT recordid, userid, myname, direction, callphone, customerid, customer, contactman,',
      ' callstarttime, talkstarttime, talkendtime, TIMESTAMPDIFF(SECOND, talkstarttime, talkendtime) AS talkseconds,',
      ' istalk, strResult, fileurl, dataid, contactid FROM c_recordlist', w,
      ' ORDER BY callstarttime DESC, recordid DESC LIMIT ?, ?');
  PREPARE callsearch_statement FROM @callsearch_sql;
  EXECUTE callsearch_statement USING @callsearch_skip, @callsearch_size;
  DEALLOCATE PREPARE callsearch_statement;
END$$

-- Per seat (user) over the calls matching the where-clause: calls, answered calls and talk time, one page of
-- seats; TotalPage = all such seats.
CREATE PROCEDURE GetAgentCount(PageIndex INT, PageSize INT, OUT TotalPage INT, `Where` VARCHAR(255))
BEGIN
  DECLARE w VARCHAR(300) DEFAULT IF(IFNULL(TRIM(`Where`), '') = '', '', CONCAT(' WHERE ', `Where`));
  SET @agentcount_sql = CONCAT('SELECT COUNT(DISTINCT userid) INTO @agentcount_total FROM c_recordlist', w);
  PREPARE agentcount_statement FROM @agentcount_sql;
  EXECUTE agentcount_statement;
  DEALLOCATE PREPARE agentcount_statement;
  SET TotalPage = @agentcount_total,
    @agentcount_size = GREATEST(IFNULL(PageSize, 30), 1),
    @agentcount_skip = (GREATEST(IFNULL(PageIndex, 1), 1) - 1) * @agentcount_size,
    @agentcount_sql = CONCAT('SELECT userid, MAX(myname) AS myname, COUNT(*) AS callnum,',
      ' SUM(CASE WHEN istalk = 1 THEN 1 ELSE 0 END) AS talknum,',
      ' IFNULL(SUM(TIMESTAMPDIFF(SECOND, talkstarttime, talkendtime)), 0) AS talkseconds',
      ' FROM c_recordlist', w, ' GROUP BY userid ORDER BY userid LIMIT ?, ?');
  PREPARE agentcount_statement FROM @agentcount_sql;
  EXECUTE agentcount_statement USING @agentcount_skip, @agentcount_size;
  DEALLOCATE PREPARE agentcount_statement;
END$$

DELIMITER ;

-- ---------------------------------------------------------------- views

-- A customer with its details, its key contact (else its first), the option texts and its latest contact record.
CREATE VIEW vw_customer AS
SELECT b.custid, b.userid, b.myname, b.custname, b.shortname, b.province, b.city, b.provincename, b.cityname,
  b.bizid, z.bizName, b.industrys, b.sourceid, os.optionText AS sourcetext, b.post, b.address, b.website, b.phone,
  b.fax, b.peoples, b.harvest, b.remark, b.setdate, b.comanpytype, b.updatetime,
  d.isfirst, CASE d.isfirst WHEN 1 THEN '是' ELSE '否' END AS isfirsttext, d.stepid, ot.optionText AS step,
  d.visitdate, d.sortid, oo.optionText AS sortext, d.diysortid, d.flagcolor, d.followerid, d.follower,
  d.followstate, ofs.optionText AS followstatetext, d.custfrom, d.state, IFNULL(d.isupdate, 0) AS isupdate,
  IFNULL(d.isdelete, 0) AS isdelete,
  d.field1, d.field2, d.field3, d.field4, d.field5, d.field6, d.field7, d.field8, d.field9, d.field10, d.field11,
  d.field12, d.field13, d.field14, d.field15, d.field16, d.field17, d.field18, d.field19, d.field20,
  m.contactid, m.name AS contactman, m.nickname, m.sex, m.business, m.mobile, m.email, m.birthday, m.isremind,
  m.iskey, m.sortid AS cm_sortid, oc.optionText AS cm_sortText, m.department, m.imnumber, m.impression,
  m.otherphone, m.mandemand, m.mansolution,
  (SELECT x.contents FROM c_contact x WHERE x.custid = b.custid ORDER BY x.setdate DESC, x.contactid DESC LIMIT 1)
    AS lastcontent
FROM c_custbase b
  LEFT JOIN c_custdetail d ON d.custid = b.custid
  LEFT JOIN c_contactman m ON m.contactid = (SELECT y.contactid FROM c_contactman y WHERE y.custid = b.custid
    ORDER BY y.iskey DESC, y.contactid LIMIT 1)
  LEFT JOIN sys_biz z ON z.bizID = b.bizid
  LEFT JOIN sys_options os ON os.optionID = b.sourceid
  LEFT JOIN sys_options ot ON ot.optionID = d.stepid
  LEFT JOIN sys_options oo ON oo.optionID = d.sortid
  LEFT JOIN sys_options ofs ON ofs.optionID = d.followstate
  LEFT JOIN sys_options oc ON oc.optionID = m.sortid;

-- One row per contact of a customer, for calling out.
CREATE VIEW vw_customercallout AS
SELECT m.contactid, b.custid, b.custname, b.industrys, b.provincename, b.cityname, b.userid, m.name, m.sex,
  m.business, m.mobile, m.phone, m.fax, m.post, m.email, m.birthday, m.imnumber, m.department, m.otherphone,
  m.sortid, o.optionText AS sortText
FROM c_contactman m JOIN c_custbase b ON b.custid = m.custid
  LEFT JOIN sys_options o ON o.optionID = m.sortid;

CREATE VIEW vw_contactman AS
SELECT m.contactid, m.custid, m.userid, m.name, m.nickname, m.sex, m.business, m.mobile, m.phone, m.fax, m.post,
  m.email, m.birthday, m.isremind, m.iskey, m.sortid AS cm_sortid, oc.optionText AS cm_sortText, m.department,
  m.imnumber, m.impression, oi.optionText AS impressiontext, m.otherphone, m.remark, m.myname, m.setdate,
  b.custname, b.shortname, b.address, b.website
FROM c_contactman m LEFT JOIN c_custbase b ON b.custid = m.custid
  LEFT JOIN sys_options oc ON oc.optionID = m.sortid
  LEFT JOIN sys_options oi ON oi.optionID = m.impression;

CREATE VIEW vw_contact AS
SELECT c.contactid, c.custid, b.custname, c.contactmanid, m.name AS contactman, c.userid, c.myname, c.contents,
  c.contactype, oc.optionText AS contactypeText, c.stepid, os.optionText AS stepText, c.objectid, c.objectype,
  c.numbers, c.setdate
FROM c_contact c LEFT JOIN c_custbase b ON b.custid = c.custid
  LEFT JOIN c_contactman m ON m.contactid = c.contactmanid
  LEFT JOIN sys_options oc ON oc.optionID = c.contactype
  LEFT JOIN sys_options os ON os.optionID = c.stepid;
