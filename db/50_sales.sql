-- Sales: opportunities (c_intercust), quotations (c_quotation), orders (c_order), services and complaints
-- (c_service), the sales forecasts, and the shared approval setter UP_UpdateCheckState.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- Id lists ("3,7") are matched with FIND_IN_SET on the list without spaces.
-- Named here from other modules: c_custbase, c_custdetail, c_contactman, sys_options, sys_province,
-- sys_city, sys_biz, u_users, u_department, f_project, f_endproject.

CREATE TABLE c_intercust (
  interid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  custid INT NULL,
  contactmanid INT NULL,
  contactman VARCHAR(10) NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  followerid VARCHAR(500) NULL,
  followers VARCHAR(1000) NULL,
  custname VARCHAR(50) NULL,
  stepid INT NULL,
  stepstate INT NULL,
  visitdate DATETIME NULL,
  rate DECIMAL(5,2) NULL,
  descrips VARCHAR(1000) NULL,
  forecastsum DECIMAL(19,4) NULL,
  productnum INT NULL,
  forecasttime DATETIME NULL,
  profit DECIMAL(19,4) NULL,
  isupdate TINYINT(1) NOT NULL DEFAULT 0,
  isdelete TINYINT(1) NOT NULL DEFAULT 0,
  endstate TINYINT(1) NOT NULL DEFAULT 0,
  reason INT NULL,
  endtime DATETIME NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  flagcolor VARCHAR(20) NULL,
  diysortid INT NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL, field11 VARCHAR(50) NULL, field12 VARCHAR(50) NULL,
  field13 VARCHAR(50) NULL, field14 VARCHAR(50) NULL, field15 VARCHAR(50) NULL, field16 VARCHAR(50) NULL,
  field17 VARCHAR(50) NULL, field18 VARCHAR(50) NULL, field19 VARCHAR(50) NULL, field20 VARCHAR(50) NULL
);

CREATE TABLE c_quotation (
  quotaid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  quotacode VARCHAR(30) NULL,
  userid INT NULL,
  myname VARCHAR(10) NULL,
  customer VARCHAR(100) NULL,
  contactman VARCHAR(50) NULL,
  tel VARCHAR(50) NULL,
  fax VARCHAR(50) NULL,
  email VARCHAR(50) NULL,
  address VARCHAR(100) NULL,
  tiltle VARCHAR(50) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  sortid INT NULL,
  contents LONGTEXT NULL,
  custid INT NULL,
  objectid INT NULL,
  objectype INT NULL,
  checkstate INT NOT NULL DEFAULT 0,
  field1 VARCHAR(50) NULL, field2 VARCHAR(10) NULL, field3 VARCHAR(10) NULL, field4 VARCHAR(10) NULL,
  field5 VARCHAR(10) NULL, field6 VARCHAR(10) NULL, field7 VARCHAR(10) NULL, field8 VARCHAR(10) NULL,
  field9 VARCHAR(10) NULL, field10 VARCHAR(10) NULL, field11 VARCHAR(10) NULL, field12 VARCHAR(10) NULL,
  field13 VARCHAR(10) NULL, field14 VARCHAR(10) NULL, field15 VARCHAR(10) NULL, field16 VARCHAR(10) NULL,
  field17 VARCHAR(10) NULL, field18 VARCHAR(10) NULL, field19 VARCHAR(10) NULL, field20 VARCHAR(10) NULL
);

CREATE TABLE c_order (
  orderid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ordercode VARCHAR(30) NULL,
  custid INT NULL,
  contactmanid INT NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  followerid INT NULL,
  follower VARCHAR(10) NULL,
  custname VARCHAR(100) NULL,
  contactman VARCHAR(50) NULL,
  account DECIMAL(19,4) NULL,
  profit DECIMAL(19,4) NULL,
  payment DECIMAL(19,4) NULL,
  notpay DECIMAL(19,4) NULL,
  productnum INT NULL,
  paystate INT NULL,
  goodsstate INT NULL,
  paytype INT NULL,
  invoicetype INT NULL,
  invoicepay DECIMAL(19,4) NULL,
  planpaytime DATETIME NULL,
  plangoodstime DATETIME NULL,
  paytime DATETIME NULL,
  goodstime DATETIME NULL,
  visittime DATETIME NULL,
  endtime DATETIME NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  stepid INT NULL,
  state INT NULL,
  descrips VARCHAR(1000) NULL,
  checkstate INT NOT NULL DEFAULT 0,
  checkerid INT NULL,
  checker VARCHAR(50) NULL,
  diysortid INT NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL, field11 VARCHAR(50) NULL, field12 VARCHAR(50) NULL,
  field13 VARCHAR(50) NULL, field14 VARCHAR(50) NULL, field15 VARCHAR(50) NULL
);

CREATE TABLE c_service (
  serviceid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  servicecode VARCHAR(30) NULL,
  custid INT NULL,
  contactmanid INT NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  custname VARCHAR(100) NULL,
  contactman VARCHAR(50) NULL,
  dealid INT NULL,
  dealname VARCHAR(50) NULL,
  dealtype INT NULL,
  sortid INT NULL,
  urgentlevel INT NULL,
  source INT NULL,
  reqtime DATETIME NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  charge DECIMAL(19,4) NULL,
  pay DECIMAL(19,4) NULL,
  title VARCHAR(50) NULL,
  contents VARCHAR(1000) NULL,
  dealcontent VARCHAR(1000) NULL,
  feedback VARCHAR(500) NULL,
  result INT NULL,
  statisfied INT NULL,
  custtime DATETIME NULL,
  activetime DATETIME NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  remarks VARCHAR(200) NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL, field11 VARCHAR(50) NULL, field12 VARCHAR(50) NULL,
  field13 VARCHAR(50) NULL, field14 VARCHAR(50) NULL, field15 VARCHAR(50) NULL
);

DELIMITER $$

-- Opportunities ------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_c_intercust_ADD(OUT interid INT, custid INT, contactmanid INT, userid INT, myname VARCHAR(50),
  followerid VARCHAR(500), followers VARCHAR(1000), custname VARCHAR(50), stepid INT, stepstate INT,
  visitdate DATETIME, rate DECIMAL(5,2), descrips VARCHAR(1000), forecastsum DECIMAL(19,4), productnum INT,
  forecasttime DATETIME, profit DECIMAL(19,4),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50),
  field16 VARCHAR(50), field17 VARCHAR(50), field18 VARCHAR(50), field19 VARCHAR(50), field20 VARCHAR(50),
  contactman VARCHAR(10))
BEGIN
  INSERT INTO c_intercust (c_intercust.custid, c_intercust.contactmanid, c_intercust.userid, c_intercust.myname,
    c_intercust.followerid, c_intercust.followers, c_intercust.custname, c_intercust.stepid, c_intercust.stepstate,
    c_intercust.visitdate, c_intercust.rate, c_intercust.descrips, c_intercust.forecastsum, c_intercust.productnum,
    c_intercust.forecasttime, c_intercust.profit, c_intercust.field1, c_intercust.field2, c_intercust.field3,
    c_intercust.field4, c_intercust.field5, c_intercust.field6, c_intercust.field7, c_intercust.field8,
    c_intercust.field9, c_intercust.field10, c_intercust.field11, c_intercust.field12, c_intercust.field13,
    c_intercust.field14, c_intercust.field15, c_intercust.field16, c_intercust.field17, c_intercust.field18,
    c_intercust.field19, c_intercust.field20, c_intercust.contactman)
  VALUES (custid, contactmanid, userid, myname, followerid, followers, custname, stepid, stepstate, visitdate, rate,
    descrips, forecastsum, productnum, forecasttime, profit, field1, field2, field3, field4, field5, field6, field7,
    field8, field9, field10, field11, field12, field13, field14, field15, field16, field17, field18, field19,
    field20, contactman);
  SET interid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_intercust_Update(interid INT, custid INT, contactmanid INT, userid INT, myname VARCHAR(50),
  followerid VARCHAR(500), followers VARCHAR(1000), custname VARCHAR(50), stepid INT, stepstate INT,
  visitdate DATETIME, rate DECIMAL(5,2), descrips VARCHAR(1000), forecastsum DECIMAL(19,4), productnum INT,
  forecasttime DATETIME, profit DECIMAL(19,4),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50),
  field16 VARCHAR(50), field17 VARCHAR(50), field18 VARCHAR(50), field19 VARCHAR(50), field20 VARCHAR(50),
  contactman VARCHAR(10))
BEGIN
  UPDATE c_intercust i SET i.custid = custid, i.contactmanid = contactmanid, i.userid = userid, i.myname = myname,
    i.followerid = followerid, i.followers = followers, i.custname = custname, i.stepid = stepid,
    i.stepstate = stepstate, i.visitdate = visitdate, i.rate = rate, i.descrips = descrips,
    i.forecastsum = forecastsum, i.productnum = productnum, i.forecasttime = forecasttime, i.profit = profit,
    i.field1 = field1, i.field2 = field2, i.field3 = field3, i.field4 = field4, i.field5 = field5,
    i.field6 = field6, i.field7 = field7, i.field8 = field8, i.field9 = field9, i.field10 = field10,
    i.field11 = field11, i.field12 = field12, i.field13 = field13, i.field14 = field14, i.field15 = field15,
    i.field16 = field16, i.field17 = field17, i.field18 = field18, i.field19 = field19, i.field20 = field20,
    i.contactman = contactman
  WHERE i.interid = interid;
END $$

CREATE PROCEDURE UP_c_intercust_Delete(interids VARCHAR(4000))
BEGIN
  DELETE FROM c_intercust WHERE FIND_IN_SET(c_intercust.interid, REPLACE(interids, ' ', ''));
END $$

-- One opportunity with its customer, the customer's detail, its contact and the texts of their codes.
CREATE PROCEDURE UP_GetTrailInterCustData(interid INT)
BEGIN
  SELECT i.custid, i.custname, i.visitdate, i.setdate, i.userid, i.myname, i.stepid, i.stepstate, i.rate,
    i.reason, i.descrips, i.forecasttime, i.forecastsum, i.productnum, i.profit, i.followers, i.followerid,
    i.isupdate, i.isdelete,
    i.field1, i.field2, i.field3, i.field4, i.field5, i.field6, i.field7, i.field8, i.field9, i.field10,
    i.field11, i.field12, i.field13, i.field14, i.field15, i.field16, i.field17, i.field18, i.field19, i.field20,
    b.phone, b.fax, b.post, b.peoples, b.harvest, b.remark, b.industrys, b.address, b.website,
    p.name AS provincename, y.name AS cityname, z.bizName, so.optionText AS sourcetext, ds.optionText AS sortext,
    m.contactid, IFNULL(m.name, i.contactman) AS contactman, m.sex, m.business, m.department, m.mobile, m.email, m.imnumber,
    m.impression, m.otherphone, m.isremind, m.birthday, m.sortid AS cm_sortid, ms.optionText AS cm_sortText,
    m.nickname, m.mandemand, m.mansolution
  FROM c_intercust i
    LEFT JOIN c_custbase b ON b.custid = i.custid
    LEFT JOIN c_custdetail d ON d.custid = i.custid
    LEFT JOIN c_contactman m ON m.contactid = i.contactmanid
    LEFT JOIN sys_province p ON p.code = b.province
    LEFT JOIN sys_city y ON y.code = b.city
    LEFT JOIN sys_biz z ON z.bizID = b.bizid
    LEFT JOIN sys_options so ON so.optionID = b.sourceid
    LEFT JOIN sys_options ds ON ds.optionID = d.sortid
    LEFT JOIN sys_options ms ON ms.optionID = m.sortid
  WHERE i.interid = interid;
END $$

-- Updates an opportunity being followed together with its contact; phone is the customer's (c_custbase).
CREATE PROCEDURE UP_c_UpdateTailInterCust(interid INT, custid INT, stepid INT, visitdate DATETIME,
  forecastsum DECIMAL(19,4), profit DECIMAL(19,4), forecasttime DATETIME, stepstate INT, productnum INT,
  rate DECIMAL(5,2),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50),
  field16 VARCHAR(50), field17 VARCHAR(50), field18 VARCHAR(50), field19 VARCHAR(50), field20 VARCHAR(50),
  followerid VARCHAR(500), followers VARCHAR(1000), isupdate TINYINT(1), isdelete TINYINT(1), contactid INT,
  cm_sortid INT, name VARCHAR(10), sex VARCHAR(2), business VARCHAR(30), department VARCHAR(30),
  mobile VARCHAR(100), imnumber VARCHAR(50), phone VARCHAR(100), otherphone VARCHAR(100), impression INT,
  email VARCHAR(100), userid INT, nickname VARCHAR(50), mandemand VARCHAR(1000), mansolution VARCHAR(1000))
BEGIN
  UPDATE c_intercust i SET i.stepid = stepid, i.visitdate = visitdate, i.forecastsum = forecastsum,
    i.profit = profit, i.forecasttime = forecasttime, i.stepstate = stepstate, i.productnum = productnum,
    i.rate = rate, i.field1 = field1, i.field2 = field2, i.field3 = field3, i.field4 = field4, i.field5 = field5,
    i.field6 = field6, i.field7 = field7, i.field8 = field8, i.field9 = field9, i.field10 = field10,
    i.field11 = field11, i.field12 = field12, i.field13 = field13, i.field14 = field14, i.field15 = field15,
    i.field16 = field16, i.field17 = field17, i.field18 = field18, i.field19 = field19, i.field20 = field20,
    i.followerid = followerid, i.followers = followers, i.isupdate = IFNULL(isupdate, 0),
    i.isdelete = IFNULL(isdelete, 0), i.contactman = IFNULL(name, i.contactman)
  WHERE i.interid = interid;
  UPDATE c_contactman m SET m.sortid = cm_sortid, m.name = name, m.sex = sex, m.business = business,
    m.department = department, m.mobile = mobile, m.imnumber = imnumber, m.otherphone = otherphone,
    m.impression = impression, m.email = email, m.nickname = nickname, m.mandemand = mandemand,
    m.mansolution = mansolution
  WHERE m.contactid = contactid;
  UPDATE c_custbase b SET b.phone = phone WHERE b.custid = custid;
END $$

-- Makes an order of an opportunity (customer, contact, amounts from the opportunity, header from the caller);
-- with endstate 1 the opportunity is closed with the reason.
CREATE PROCEDURE UP_c_InterCreateOrder(OUT orderid INT, interid INT, ordercode VARCHAR(30), paystate INT, state INT,
  goodsstate INT, userid INT, myname VARCHAR(50), followerid INT, follower VARCHAR(10), reason INT,
  endstate TINYINT(1))
BEGIN
  INSERT INTO c_order (c_order.ordercode, c_order.custid, c_order.contactmanid, c_order.userid, c_order.myname,
    c_order.followerid, c_order.follower, c_order.custname, c_order.contactman, c_order.account, c_order.profit,
    c_order.payment, c_order.notpay, c_order.productnum, c_order.paystate, c_order.goodsstate, c_order.stepid,
    c_order.state)
  SELECT ordercode, i.custid, i.contactmanid, userid, myname, followerid, follower, i.custname, i.contactman,
    i.forecastsum, i.profit, 0, i.forecastsum, i.productnum, paystate, goodsstate, i.stepid, state
  FROM c_intercust i WHERE i.interid = interid;
  SET orderid = IF(ROW_COUNT() > 0, LAST_INSERT_ID(), -1);
  IF endstate THEN
    UPDATE c_intercust i SET i.endstate = 1, i.reason = reason, i.endtime = NOW() WHERE i.interid = interid;
  END IF;
END $$

-- Moves the opportunities in strid that olduserid owns to userid.
CREATE PROCEDURE UP_InterCustTransferToUsers(strid VARCHAR(4000), userid INT, username VARCHAR(20), olduserid INT,
  oldusername VARCHAR(20))
BEGIN
  UPDATE c_intercust i SET i.userid = userid, i.myname = username
  WHERE FIND_IN_SET(i.interid, REPLACE(strid, ' ', '')) AND i.userid = olduserid;
END $$

-- Adds each helper of userids (names in usernames, same order) to the opportunities in strid that lack him.
CREATE PROCEDURE UP_InterCustAddAssistUsers(strid VARCHAR(4000), usernames VARCHAR(1000), userids VARCHAR(500))
BEGIN
  DECLARE restids VARCHAR(500) DEFAULT REPLACE(userids, ' ', '');
  DECLARE restnames VARCHAR(1000) DEFAULT usernames;
  DECLARE oneid VARCHAR(20);
  DECLARE onename VARCHAR(50);
  WHILE restids <> '' DO
    SET oneid = SUBSTRING_INDEX(restids, ',', 1), onename = TRIM(SUBSTRING_INDEX(restnames, ',', 1));
    SET restids = IF(LOCATE(',', restids) > 0, SUBSTRING(restids, LOCATE(',', restids) + 1), ''),
        restnames = IF(LOCATE(',', restnames) > 0, SUBSTRING(restnames, LOCATE(',', restnames) + 1), '');
    UPDATE c_intercust i SET i.followerid = CONCAT_WS(',', NULLIF(i.followerid, ''), oneid),
      i.followers = CONCAT_WS(',', NULLIF(i.followers, ''), onename)
    WHERE FIND_IN_SET(i.interid, REPLACE(strid, ' ', '')) AND oneid <> ''
      AND NOT FIND_IN_SET(oneid, REPLACE(IFNULL(i.followerid, ''), ' ', ''));
  END WHILE;
END $$

CREATE PROCEDURE UP_UpdateInterCustState(stepstate INT, strid VARCHAR(4000))
BEGIN
  UPDATE c_intercust i SET i.stepstate = stepstate WHERE FIND_IN_SET(i.interid, REPLACE(strid, ' ', ''));
END $$

-- Quotations ---------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_c_quotation_ADD(OUT quotaid INT, quotacode VARCHAR(30), userid INT, myname VARCHAR(10),
  customer VARCHAR(100), contactman VARCHAR(50), tel VARCHAR(50), fax VARCHAR(50), email VARCHAR(50),
  address VARCHAR(100), tiltle VARCHAR(50), sortid INT, contents LONGTEXT, custid INT, field1 VARCHAR(50),
  field2 VARCHAR(10), field3 VARCHAR(10), field4 VARCHAR(10), field5 VARCHAR(10), field6 VARCHAR(10),
  field7 VARCHAR(10), field8 VARCHAR(10), field9 VARCHAR(10), field10 VARCHAR(10), field11 VARCHAR(10),
  field12 VARCHAR(10), field13 VARCHAR(10), field14 VARCHAR(10), field15 VARCHAR(10), field16 VARCHAR(10),
  field17 VARCHAR(10), field18 VARCHAR(10), field19 VARCHAR(10), field20 VARCHAR(10), objectid INT, objectype INT)
BEGIN
  INSERT INTO c_quotation (c_quotation.quotacode, c_quotation.userid, c_quotation.myname, c_quotation.customer,
    c_quotation.contactman, c_quotation.tel, c_quotation.fax, c_quotation.email, c_quotation.address,
    c_quotation.tiltle, c_quotation.sortid, c_quotation.contents, c_quotation.custid, c_quotation.field1,
    c_quotation.field2, c_quotation.field3, c_quotation.field4, c_quotation.field5, c_quotation.field6,
    c_quotation.field7, c_quotation.field8, c_quotation.field9, c_quotation.field10, c_quotation.field11,
    c_quotation.field12, c_quotation.field13, c_quotation.field14, c_quotation.field15, c_quotation.field16,
    c_quotation.field17, c_quotation.field18, c_quotation.field19, c_quotation.field20, c_quotation.objectid,
    c_quotation.objectype)
  VALUES (quotacode, userid, myname, customer, contactman, tel, fax, email, address, tiltle, sortid, contents, custid,
    field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13,
    field14, field15, field16, field17, field18, field19, field20, objectid, objectype);
  SET quotaid = LAST_INSERT_ID();
END $$

-- result: 1 updated, 0 refused because another quotation has the code or there is no such quotation.
CREATE PROCEDURE UP_c_quotation_Update(quotaid INT, quotacode VARCHAR(30), customer VARCHAR(100),
  contactman VARCHAR(50), tel VARCHAR(50), fax VARCHAR(50), email VARCHAR(50), address VARCHAR(100),
  tiltle VARCHAR(50), sortid INT, contents LONGTEXT, custid INT, field1 VARCHAR(50),
  field2 VARCHAR(10), field3 VARCHAR(10), field4 VARCHAR(10), field5 VARCHAR(10), field6 VARCHAR(10),
  field7 VARCHAR(10), field8 VARCHAR(10), field9 VARCHAR(10), field10 VARCHAR(10), field11 VARCHAR(10),
  field12 VARCHAR(10), field13 VARCHAR(10), field14 VARCHAR(10), field15 VARCHAR(10), field16 VARCHAR(10),
  field17 VARCHAR(10), field18 VARCHAR(10), field19 VARCHAR(10), field20 VARCHAR(10), OUT result INT)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM c_quotation q WHERE q.quotaid = quotaid)
     OR EXISTS (SELECT 1 FROM c_quotation q WHERE q.quotacode = quotacode AND q.quotaid <> quotaid) THEN
    SET result = 0;
  ELSE
    SET result = 1;
    UPDATE c_quotation q SET q.quotacode = quotacode, q.customer = customer, q.contactman = contactman, q.tel = tel,
      q.fax = fax, q.email = email, q.address = address, q.tiltle = tiltle, q.sortid = sortid, q.contents = contents,
      q.custid = custid, q.field1 = field1, q.field2 = field2, q.field3 = field3, q.field4 = field4,
      q.field5 = field5, q.field6 = field6, q.field7 = field7, q.field8 = field8, q.field9 = field9,
      q.field10 = field10, q.field11 = field11, q.field12 = field12, q.field13 = field13, q.field14 = field14,
      q.field15 = field15, q.field16 = field16, q.field17 = field17, q.field18 = field18, q.field19 = field19,
      q.field20 = field20
    WHERE q.quotaid = quotaid;
  END IF;
END $$

-- Sets checkstate of the rows of tablename whose keyid column is in strid (c_quotation/quotaid, aim_agenda/agendaid).
CREATE PROCEDURE UP_UpdateCheckState(strid VARCHAR(500), tablename VARCHAR(20), checkState INT, keyid VARCHAR(100))
BEGIN
  SET @checkstate_sql = CONCAT('UPDATE `', REPLACE(tablename, '`', '``'), '` SET checkstate = ? WHERE FIND_IN_SET(`',
    REPLACE(keyid, '`', '``'), '`, ?)');
  SET @checkstate_value = checkState, @checkstate_ids = REPLACE(strid, ' ', '');
  PREPARE checkstate_statement FROM @checkstate_sql;
  EXECUTE checkstate_statement USING @checkstate_value, @checkstate_ids;
  DEALLOCATE PREPARE checkstate_statement;
END $$

-- Orders -------------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_c_order_ADD(OUT orderid INT, ordercode VARCHAR(30), custid INT, contactmanid INT, userid INT,
  myname VARCHAR(50), followerid INT, follower VARCHAR(10), custname VARCHAR(100), contactman VARCHAR(50),
  account DECIMAL(19,4), profit DECIMAL(19,4), payment DECIMAL(19,4), notpay DECIMAL(19,4), productnum INT,
  paystate INT, goodsstate INT, paytype INT, invoicetype INT, invoicepay DECIMAL(19,4), planpaytime DATETIME,
  plangoodstime DATETIME, paytime DATETIME, goodstime DATETIME, visittime DATETIME, stepid INT, state INT,
  descrips VARCHAR(1000), field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50),
  field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50),
  field10 VARCHAR(50), field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50),
  field15 VARCHAR(50), checkstate INT, endtime DATETIME, isCreate TINYINT(1))
BEGIN
  INSERT INTO c_order (c_order.ordercode, c_order.custid, c_order.contactmanid, c_order.userid, c_order.myname,
    c_order.followerid, c_order.follower, c_order.custname, c_order.contactman, c_order.account, c_order.profit,
    c_order.payment, c_order.notpay, c_order.productnum, c_order.paystate, c_order.goodsstate, c_order.paytype,
    c_order.invoicetype, c_order.invoicepay, c_order.planpaytime, c_order.plangoodstime, c_order.paytime,
    c_order.goodstime, c_order.visittime, c_order.stepid, c_order.state, c_order.descrips, c_order.field1,
    c_order.field2, c_order.field3, c_order.field4, c_order.field5, c_order.field6, c_order.field7, c_order.field8,
    c_order.field9, c_order.field10, c_order.field11, c_order.field12, c_order.field13, c_order.field14,
    c_order.field15, c_order.checkstate, c_order.endtime)
  VALUES (ordercode, custid, contactmanid, userid, myname, followerid, follower, custname, contactman, account, profit,
    payment, notpay, productnum, paystate, goodsstate, paytype, invoicetype, invoicepay, planpaytime, plangoodstime,
    paytime, goodstime, visittime, stepid, state, descrips, field1, field2, field3, field4, field5, field6, field7,
    field8, field9, field10, field11, field12, field13, field14, field15, IFNULL(checkstate, 0), endtime);
  SET orderid = LAST_INSERT_ID();
END $$

-- result (not read by the DAL): 1 updated, 0 refused because another order has the code; the rows affected
-- are those of the UPDATE.
CREATE PROCEDURE UP_c_order_Update(orderid INT, ordercode VARCHAR(30), custid INT, contactmanid INT,
  custname VARCHAR(100), contactman VARCHAR(50), account DECIMAL(19,4), profit DECIMAL(19,4), payment DECIMAL(19,4),
  notpay DECIMAL(19,4), productnum INT, paystate INT, goodsstate INT, paytype INT, invoicetype INT,
  invoicepay DECIMAL(19,4), planpaytime DATETIME, plangoodstime DATETIME, paytime DATETIME, goodstime DATETIME,
  visittime DATETIME, stepid INT, state INT, descrips VARCHAR(1000), field1 VARCHAR(50), field2 VARCHAR(50),
  field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50),
  field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50), field11 VARCHAR(50), field12 VARCHAR(50),
  field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50), checkstate INT, OUT result INT, endtime DATETIME)
BEGIN
  IF EXISTS (SELECT 1 FROM c_order o WHERE o.ordercode = ordercode AND o.orderid <> orderid) THEN
    SET result = 0;
  ELSE
    SET result = 1;
    UPDATE c_order o SET o.ordercode = ordercode, o.custid = custid, o.contactmanid = contactmanid,
      o.custname = custname, o.contactman = contactman, o.account = account, o.profit = profit, o.payment = payment,
      o.notpay = notpay, o.productnum = productnum, o.paystate = paystate, o.goodsstate = goodsstate,
      o.paytype = paytype, o.invoicetype = invoicetype, o.invoicepay = invoicepay, o.planpaytime = planpaytime,
      o.plangoodstime = plangoodstime, o.paytime = paytime, o.goodstime = goodstime, o.visittime = visittime,
      o.stepid = stepid, o.state = state, o.descrips = descrips, o.field1 = field1, o.field2 = field2,
      o.field3 = field3, o.field4 = field4, o.field5 = field5, o.field6 = field6, o.field7 = field7,
      o.field8 = field8, o.field9 = field9, o.field10 = field10, o.field11 = field11, o.field12 = field12,
      o.field13 = field13, o.field14 = field14, o.field15 = field15, o.checkstate = IFNULL(checkstate, 0),
      o.endtime = endtime
    WHERE o.orderid = orderid;
  END IF;
END $$

CREATE PROCEDURE UP_c_order_Delete(orderids VARCHAR(1000))
BEGIN
  DELETE FROM c_order WHERE FIND_IN_SET(c_order.orderid, REPLACE(orderids, ' ', ''));
END $$

CREATE PROCEDURE UP_UpdateOrderCheckState(strid VARCHAR(4000), checkState INT, checkerid INT, checker VARCHAR(50))
BEGIN
  UPDATE c_order o SET o.checkstate = checkState, o.checkerid = checkerid, o.checker = checker
  WHERE FIND_IN_SET(o.orderid, REPLACE(strid, ' ', ''));
END $$

-- Services and complaints --------------------------------------------------------------------------------

CREATE PROCEDURE UP_c_service_ADD(OUT serviceid INT, custid INT, contactmanid INT, userid INT, myname VARCHAR(50),
  custname VARCHAR(100), contactman VARCHAR(50), dealid INT, dealname VARCHAR(50), dealtype INT, sortid INT,
  urgentlevel INT, source INT, reqtime DATETIME, charge DECIMAL(19,4), pay DECIMAL(19,4), title VARCHAR(50),
  contents VARCHAR(1000), dealcontent VARCHAR(1000), feedback VARCHAR(500), result INT, statisfied INT,
  custtime DATETIME, activetime DATETIME, begintime DATETIME, endtime DATETIME, remarks VARCHAR(200),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50),
  servicecode VARCHAR(30))
BEGIN
  INSERT INTO c_service (c_service.custid, c_service.contactmanid, c_service.userid, c_service.myname,
    c_service.custname, c_service.contactman, c_service.dealid, c_service.dealname, c_service.dealtype,
    c_service.sortid, c_service.urgentlevel, c_service.source, c_service.reqtime, c_service.charge, c_service.pay,
    c_service.title, c_service.contents, c_service.dealcontent, c_service.feedback, c_service.result,
    c_service.statisfied, c_service.custtime, c_service.activetime, c_service.begintime, c_service.endtime,
    c_service.remarks, c_service.field1, c_service.field2, c_service.field3, c_service.field4, c_service.field5,
    c_service.field6, c_service.field7, c_service.field8, c_service.field9, c_service.field10, c_service.field11,
    c_service.field12, c_service.field13, c_service.field14, c_service.field15, c_service.servicecode)
  VALUES (custid, contactmanid, userid, myname, custname, contactman, dealid, dealname, dealtype, sortid, urgentlevel,
    source, reqtime, charge, pay, title, contents, dealcontent, feedback, result, statisfied, custtime, activetime,
    begintime, endtime, remarks, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10,
    field11, field12, field13, field14, field15, servicecode);
  SET serviceid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_service_Update(serviceid INT, custid INT, contactmanid INT, custname VARCHAR(100),
  contactman VARCHAR(50), dealid INT, dealname VARCHAR(50), dealtype INT, sortid INT, urgentlevel INT, source INT,
  reqtime DATETIME, charge DECIMAL(19,4), pay DECIMAL(19,4), title VARCHAR(50), contents VARCHAR(1000),
  dealcontent VARCHAR(1000), feedback VARCHAR(500), result INT, statisfied INT, custtime DATETIME,
  activetime DATETIME, begintime DATETIME, endtime DATETIME, remarks VARCHAR(200),
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  field11 VARCHAR(50), field12 VARCHAR(50), field13 VARCHAR(50), field14 VARCHAR(50), field15 VARCHAR(50),
  servicecode VARCHAR(30))
BEGIN
  UPDATE c_service s SET s.custid = custid, s.contactmanid = contactmanid, s.custname = custname,
    s.contactman = contactman, s.dealid = dealid, s.dealname = dealname, s.dealtype = dealtype, s.sortid = sortid,
    s.urgentlevel = urgentlevel, s.source = source, s.reqtime = reqtime, s.charge = charge, s.pay = pay,
    s.title = title, s.contents = contents, s.dealcontent = dealcontent, s.feedback = feedback, s.result = result,
    s.statisfied = statisfied, s.custtime = custtime, s.activetime = activetime, s.begintime = begintime,
    s.endtime = endtime, s.remarks = remarks, s.field1 = field1, s.field2 = field2, s.field3 = field3,
    s.field4 = field4, s.field5 = field5, s.field6 = field6, s.field7 = field7, s.field8 = field8,
    s.field9 = field9, s.field10 = field10, s.field11 = field11, s.field12 = field12, s.field13 = field13,
    s.field14 = field14, s.field15 = field15, s.servicecode = servicecode
  WHERE s.serviceid = serviceid;
END $$

-- Sales forecasts ----------------------------------------------------------------------------------------
-- Over [begintime, the end of endtime's day]: salemoney is the amount of the users' orders, custsum (projectsum)
-- their count, avgrate the orders per opportunity of the same users and period (ended projects per project), at
-- most 1, and avgmoney the mean amount of a deal; each is 0 when there is nothing to count.

-- The figures of the simple flow (opportunity -> order) for the users in the list users.
CREATE PROCEDURE forecast_easyflow_of(begintime DATETIME, endtime DATETIME, users VARCHAR(4000),
  OUT salemoney DECIMAL(19,4), OUT custsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  DECLARE opportunities INT;
  SELECT IFNULL(SUM(o.account), 0), COUNT(*) INTO salemoney, custsum FROM c_order o
  WHERE FIND_IN_SET(o.userid, users) AND o.setdate >= begintime AND o.setdate < DATE(endtime) + INTERVAL 1 DAY;
  SELECT COUNT(*) INTO opportunities FROM c_intercust i
  WHERE FIND_IN_SET(i.userid, users) AND i.setdate >= begintime AND i.setdate < DATE(endtime) + INTERVAL 1 DAY;
  SET avgrate = IF(opportunities = 0, 0, LEAST(1, custsum / opportunities)),
      avgmoney = IF(custsum = 0, 0, salemoney / custsum);
END $$

-- The figures of the projects (f_project; ended ones in f_endproject with their actual sum) for the users.
CREATE PROCEDURE forecast_project_of(begintime DATETIME, endtime DATETIME, users VARCHAR(4000),
  OUT salemoney DECIMAL(19,4), OUT projectsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  DECLARE projects INT;
  SELECT IFNULL(SUM(e.factsum), 0), COUNT(*) INTO salemoney, projectsum
  FROM f_endproject e JOIN f_project p ON p.projectid = e.projectid
  WHERE FIND_IN_SET(p.userid, users) AND e.setdate >= begintime AND e.setdate < DATE(endtime) + INTERVAL 1 DAY;
  SELECT COUNT(*) INTO projects FROM f_project p
  WHERE FIND_IN_SET(p.userid, users) AND p.setdate >= begintime AND p.setdate < DATE(endtime) + INTERVAL 1 DAY;
  SET avgrate = IF(projects = 0, 0, LEAST(1, projectsum / projects)),
      avgmoney = IF(projectsum = 0, 0, salemoney / projectsum);
END $$

-- The team of userid: the users of his department and of the departments below it.
CREATE PROCEDURE forecast_team_of(userid INT, OUT users VARCHAR(4000))
BEGIN
  WITH RECURSIVE d AS (
    SELECT u.departmentid FROM u_users u WHERE u.userid = userid
    UNION SELECT c.departmentid FROM u_department c JOIN d ON c.parentid = d.departmentid)
  SELECT IFNULL(GROUP_CONCAT(u.userid), '') INTO users FROM u_users u JOIN d ON u.departmentid = d.departmentid;
END $$

CREATE PROCEDURE UP_forecast_easyflow(begintime DATETIME, endtime DATETIME, userid INT, OUT salemoney DECIMAL(19,4),
  OUT custsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  CALL forecast_easyflow_of(begintime, endtime, userid, salemoney, custsum, avgrate, avgmoney);
END $$

CREATE PROCEDURE UP_Teamforecast_easyflow2(begintime DATETIME, endtime DATETIME, userid INT,
  OUT salemoney DECIMAL(19,4), OUT custsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  DECLARE team VARCHAR(4000);
  CALL forecast_team_of(userid, team);
  CALL forecast_easyflow_of(begintime, endtime, team, salemoney, custsum, avgrate, avgmoney);
END $$

CREATE PROCEDURE UP_ProjectForecast(begintime DATETIME, endtime DATETIME, userid INT, OUT salemoney DECIMAL(19,4),
  OUT projectsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  CALL forecast_project_of(begintime, endtime, userid, salemoney, projectsum, avgrate, avgmoney);
END $$

CREATE PROCEDURE UP_TeamProjectForecast2(begintime DATETIME, endtime DATETIME, userid INT,
  OUT salemoney DECIMAL(19,4), OUT projectsum INT, OUT avgrate DECIMAL(3,2), OUT avgmoney DECIMAL(19,4))
BEGIN
  DECLARE team VARCHAR(4000);
  CALL forecast_team_of(userid, team);
  CALL forecast_project_of(begintime, endtime, team, salemoney, projectsum, avgrate, avgmoney);
END $$

-- One row of figures per user in the list userid.
CREATE PROCEDURE UP_Teamforecast_easyflow(begintime DATETIME, endtime DATETIME, userid VARCHAR(500))
BEGIN
  SELECT t.userid, t.myname, t.salemoney, t.custsum,
    CAST(IF(t.opportunities = 0, 0, LEAST(1, t.custsum / t.opportunities)) AS DECIMAL(3,2)) AS avgrate,
    CAST(IF(t.custsum = 0, 0, t.salemoney / t.custsum) AS DECIMAL(19,4)) AS avgmoney
  FROM (SELECT u.userid, u.myname,
      (SELECT IFNULL(SUM(o.account), 0) FROM c_order o WHERE o.userid = u.userid AND o.setdate >= begintime
         AND o.setdate < DATE(endtime) + INTERVAL 1 DAY) AS salemoney,
      (SELECT COUNT(*) FROM c_order o WHERE o.userid = u.userid AND o.setdate >= begintime
         AND o.setdate < DATE(endtime) + INTERVAL 1 DAY) AS custsum,
      (SELECT COUNT(*) FROM c_intercust i WHERE i.userid = u.userid AND i.setdate >= begintime
         AND i.setdate < DATE(endtime) + INTERVAL 1 DAY) AS opportunities
    FROM u_users u WHERE FIND_IN_SET(u.userid, REPLACE(userid, ' ', ''))) t
  ORDER BY t.userid;
END $$

CREATE PROCEDURE UP_TeamProjectForecast(begintime DATETIME, endtime DATETIME, userid VARCHAR(500))
BEGIN
  SELECT t.userid, t.myname, t.salemoney, t.projectsum,
    CAST(IF(t.projects = 0, 0, LEAST(1, t.projectsum / t.projects)) AS DECIMAL(3,2)) AS avgrate,
    CAST(IF(t.projectsum = 0, 0, t.salemoney / t.projectsum) AS DECIMAL(19,4)) AS avgmoney
  FROM (SELECT u.userid, u.myname,
      (SELECT IFNULL(SUM(e.factsum), 0) FROM f_endproject e JOIN f_project p ON p.projectid = e.projectid
       WHERE p.userid = u.userid AND e.setdate >= begintime AND e.setdate < DATE(endtime) + INTERVAL 1 DAY)
        AS salemoney,
      (SELECT COUNT(*) FROM f_endproject e JOIN f_project p ON p.projectid = e.projectid
       WHERE p.userid = u.userid AND e.setdate >= begintime AND e.setdate < DATE(endtime) + INTERVAL 1 DAY)
        AS projectsum,
      (SELECT COUNT(*) FROM f_project p WHERE p.userid = u.userid AND p.setdate >= begintime
         AND p.setdate < DATE(endtime) + INTERVAL 1 DAY) AS projects
    FROM u_users u WHERE FIND_IN_SET(u.userid, REPLACE(userid, ' ', ''))) t
  ORDER BY t.userid;
END $$

DELIMITER ;
