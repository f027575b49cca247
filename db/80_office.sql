-- Plans, office work, mail and customer care in MariaDB's dialect: goals and schedule items (aim_*), the office
-- tables (o_* but o_curves), attachments, mail accounts, short messages, notices and the customer-care tables (c_care*).
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- Named here from other modules: c_contact (UP_u_AddMailInfo), u_users (UP_u_message_ADD).

CREATE TABLE aim_aim (
  aimid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  contents VARCHAR(2000) NULL,
  methods VARCHAR(2000) NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  finishid INT NULL,
  userid INT NULL,
  salemoney DECIMAL(19,4) NULL,
  parentid INT NULL,
  aimtypeid INT NULL,
  cycles VARCHAR(10) NULL,
  aimstate VARCHAR(2000) NULL,
  unreason VARCHAR(2000) NULL,
  overcome VARCHAR(2000) NULL,
  harvest VARCHAR(2000) NULL,
  myname VARCHAR(20) NULL,
  createtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- aimcolor is no parameter of the ADD: a new item takes the default colour "R,G,B" that ScheduleList splits.
CREATE TABLE aim_agenda (
  agendaid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  aimid INT NULL,
  aimlevel INT NULL,
  beginTime DATETIME NULL,
  endTime DATETIME NULL,
  title VARCHAR(100) NULL,
  contents VARCHAR(2000) NULL,
  finishid INT NULL,
  userid INT NULL,
  executetype VARCHAR(5) NULL,
  executers VARCHAR(1000) NULL,
  executerids VARCHAR(500) NULL,
  cycles VARCHAR(10) NULL,
  checkstate INT NULL,
  reqcheck BOOLEAN NOT NULL DEFAULT 0,
  checkadvice VARCHAR(200) NULL,
  aimcolor VARCHAR(20) NOT NULL DEFAULT '255,255,255',
  custid INT NOT NULL DEFAULT 0
);

CREATE TABLE o_blackuser (
  blackid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  phonenumber VARCHAR(50) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  remark VARCHAR(100) NULL,
  status INT NOT NULL DEFAULT 0,
  phonetype INT NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_comdetails (
  comdetailid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  contactman VARCHAR(50) NULL,
  contactway VARCHAR(50) NULL,
  result INT NULL,
  failreason VARCHAR(50) NULL,
  taskid VARCHAR(17) NULL,
  contents VARCHAR(200) NULL,
  num INT NULL,
  account VARCHAR(100) NULL,
  sec INT NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_encourage (
  endid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  contents VARCHAR(500) NULL,
  wordfrom VARCHAR(100) NULL,
  nowid INT NULL,
  reply BOOLEAN NULL,
  myname VARCHAR(10) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_mailcontents (
  mailid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(200) NULL,
  contents LONGTEXT NULL,
  myname VARCHAR(20) NULL,
  userid INT NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_note (
  noteid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  custid INT NULL,
  custname VARCHAR(200) NULL,
  contactid INT NULL,
  contactman VARCHAR(20) NULL,
  contents VARCHAR(200) NULL,
  phonenumber VARCHAR(20) NULL,
  direction INT NULL,
  resultText VARCHAR(50) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_remind (
  remindid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  contents VARCHAR(50) NULL,
  important INT NULL,
  remindtime DATETIME NULL,
  state BOOLEAN NULL,
  objectid INT NULL,
  objectype INT NULL,
  myname VARCHAR(10) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_resource (
  resid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  name VARCHAR(100) NULL,
  website VARCHAR(200) NULL,
  sort INT NULL,
  industry VARCHAR(50) NULL,
  myname VARCHAR(50) NULL,
  share BOOLEAN NULL,
  remark VARCHAR(500) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE o_sellwords (
  wordid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  title VARCHAR(100) NULL,
  sort INT NULL,
  contents LONGTEXT NULL,
  share BOOLEAN NULL,
  myname VARCHAR(50) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

-- Fax and SMS batch tasks: Id is the key, taskid the batch number the sender writes back under.
CREATE TABLE o_task (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(17) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  tasktotal INT NULL,
  successtotal INT NULL,
  failtotal INT NULL,
  notsendtotal INT NULL,
  subject VARCHAR(100) NULL,
  contentlist LONGTEXT NULL,
  accessory VARCHAR(200) NULL,
  objectType INT NULL,
  starttime DATETIME NULL,
  endtime DATETIME NULL,
  account VARCHAR(50) NULL,
  GetFlag BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE u_document (
  docid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  myname VARCHAR(10) NULL,
  title VARCHAR(100) NULL,
  descript LONGTEXT NULL,
  sortid INT NULL,
  share CHAR(1) NULL,
  docurl LONGBLOB NULL,
  spaces DECIMAL(9,2) NULL,
  objectid INT NULL,
  objetype INT NULL,
  filename VARCHAR(50) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Mail accounts with their send counters (kept by UP_u_AddMailInfo).
CREATE TABLE u_mail (
  mailID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  smtpServer VARCHAR(50) NULL,
  SMTPPort INT NULL,
  IsESMTP BOOLEAN NULL,
  username VARCHAR(50) NULL,
  pwd VARCHAR(20) NULL,
  Email VARCHAR(50) NULL,
  userid INT NULL,
  todaynum INT NOT NULL DEFAULT 0,
  totalnum INT NOT NULL DEFAULT 0,
  errornum INT NOT NULL DEFAULT 0,
  sendTime DATETIME NULL
);

CREATE TABLE u_message (
  msgid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sid INT NULL,
  rid INT NULL,
  sname VARCHAR(10) NULL,
  rname VARCHAR(10) NULL,
  contents VARCHAR(500) NULL,
  title VARCHAR(100) NULL,
  isread BOOLEAN NOT NULL DEFAULT 0,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE u_notice (
  noticeid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userID INT NULL,
  title VARCHAR(100) NULL,
  contents LONGTEXT NULL,
  myname VARCHAR(30) NULL,
  departments VARCHAR(500) NULL,
  departmentid VARCHAR(100) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_care (
  careid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(30) NULL,
  myname VARCHAR(10) NULL,
  custid INT NULL,
  custname VARCHAR(100) NULL,
  contactmanid INT NULL,
  contactman VARCHAR(50) NULL,
  contents VARCHAR(500) NULL,
  dealid INT NULL,
  dealname VARCHAR(50) NULL,
  userid INT NULL,
  sortid INT NULL,
  feedback VARCHAR(500) NULL,
  remarks VARCHAR(200) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Care tasks: id is the key, taskid the task number the per-task rows below carry.
CREATE TABLE c_caretask (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(32) NULL,
  status INT NULL,
  tasktype INT NULL,
  taskconfig VARCHAR(1000) NULL,
  total INT NULL,
  successnum INT NULL,
  waitnum INT NULL,
  failednum INT NULL,
  usedmoney DECIMAL(19,4) NULL,
  dismantlenum INT NULL,
  userid INT NULL,
  myname VARCHAR(17) NULL,
  remark VARCHAR(200) NULL,
  contactids LONGTEXT NULL,
  carestyle INT NULL,
  updatetime DATETIME NULL,
  motifyuserid INT NULL,
  motifyusername VARCHAR(17) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_carecontactman (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(32) NULL,
  contactid INT NULL,
  custid INT NULL
);

CREATE TABLE c_caredetails (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(32) NULL,
  contactid INT NULL,
  caredate DATETIME NULL,
  myname VARCHAR(20) NULL,
  userid INT NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_caremail (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(32) NULL,
  title VARCHAR(200) NULL,
  contents VARCHAR(2000) NULL,
  filename VARCHAR(150) NULL,
  myname VARCHAR(20) NULL,
  userid INT NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE c_carenote (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  taskid VARCHAR(32) NULL,
  contents VARCHAR(500) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER $$

CREATE PROCEDURE UP_aim_aim_ADD(OUT aimid INT, contents VARCHAR(2000), methods VARCHAR(2000), begintime DATETIME,
  endtime DATETIME, finishid INT, userid INT, salemoney DECIMAL(19,4), parentid INT, aimtypeid INT, cycles VARCHAR(10),
  aimstate VARCHAR(2000), unreason VARCHAR(2000), overcome VARCHAR(2000), harvest VARCHAR(2000), myname VARCHAR(20))
BEGIN
  INSERT INTO aim_aim (aim_aim.contents, aim_aim.methods, aim_aim.begintime, aim_aim.endtime, aim_aim.finishid,
    aim_aim.userid, aim_aim.salemoney, aim_aim.parentid, aim_aim.aimtypeid, aim_aim.cycles, aim_aim.aimstate,
    aim_aim.unreason, aim_aim.overcome, aim_aim.harvest, aim_aim.myname)
  VALUES (contents, methods, begintime, endtime, finishid, userid, salemoney, parentid, aimtypeid, cycles, aimstate,
    unreason, overcome, harvest, myname);
  SET aimid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_aim_aim_Update(aimid INT, contents VARCHAR(2000), methods VARCHAR(2000), begintime DATETIME,
  endtime DATETIME, finishid INT, userid INT, salemoney DECIMAL(19,4), parentid INT, aimtypeid INT, cycles VARCHAR(10),
  aimstate VARCHAR(2000), unreason VARCHAR(2000), overcome VARCHAR(2000), harvest VARCHAR(2000), myname VARCHAR(20))
BEGIN
  UPDATE aim_aim a SET a.contents = contents, a.methods = methods, a.begintime = begintime, a.endtime = endtime,
    a.finishid = finishid, a.userid = userid, a.salemoney = salemoney, a.parentid = parentid, a.aimtypeid = aimtypeid,
    a.cycles = cycles, a.aimstate = aimstate, a.unreason = unreason, a.overcome = overcome, a.harvest = harvest,
    a.myname = myname
  WHERE a.aimid = aimid;
END $$

CREATE PROCEDURE UP_aim_agenda_ADD(OUT agendaid INT, aimid INT, aimlevel INT, beginTime DATETIME, endTime DATETIME,
  title VARCHAR(100), contents VARCHAR(2000), finishid INT, userid INT, executetype VARCHAR(5), executers VARCHAR(1000),
  executerids VARCHAR(500), cycles VARCHAR(10), checkstate INT, reqcheck BOOLEAN, checkadvice VARCHAR(200))
BEGIN
  INSERT INTO aim_agenda (aim_agenda.aimid, aim_agenda.aimlevel, aim_agenda.beginTime, aim_agenda.endTime,
    aim_agenda.title, aim_agenda.contents, aim_agenda.finishid, aim_agenda.userid, aim_agenda.executetype,
    aim_agenda.executers, aim_agenda.executerids, aim_agenda.cycles, aim_agenda.checkstate, aim_agenda.reqcheck,
    aim_agenda.checkadvice)
  VALUES (aimid, aimlevel, beginTime, endTime, title, contents, finishid, userid, executetype, executers, executerids,
    cycles, checkstate, IFNULL(reqcheck, 0), checkadvice);
  SET agendaid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_aim_agenda_Update(agendaid INT, aimid INT, aimlevel INT, beginTime DATETIME, endTime DATETIME,
  title VARCHAR(100), contents VARCHAR(2000), finishid INT, userid INT, executetype VARCHAR(5), executers VARCHAR(1000),
  executerids VARCHAR(500), cycles VARCHAR(10), checkstate INT, reqcheck BOOLEAN, checkadvice VARCHAR(200))
BEGIN
  UPDATE aim_agenda a SET a.aimid = aimid, a.aimlevel = aimlevel, a.beginTime = beginTime, a.endTime = endTime,
    a.title = title, a.contents = contents, a.finishid = finishid, a.userid = userid, a.executetype = executetype,
    a.executers = executers, a.executerids = executerids, a.cycles = cycles, a.checkstate = checkstate,
    a.reqcheck = IFNULL(reqcheck, 0), a.checkadvice = checkadvice
  WHERE a.agendaid = agendaid;
END $$

CREATE PROCEDURE UP_o_blackuser_ADD(OUT blackid INT, phonenumber VARCHAR(50), userid INT, myname VARCHAR(20),
  remark VARCHAR(100), status INT, phonetype INT)
BEGIN
  INSERT INTO o_blackuser (o_blackuser.phonenumber, o_blackuser.userid, o_blackuser.myname, o_blackuser.remark,
    o_blackuser.status, o_blackuser.phonetype)
  VALUES (phonenumber, userid, myname, remark, IFNULL(status, 0), phonetype);
  SET blackid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_blackuser_Update(blackid INT, phonenumber VARCHAR(50), remark VARCHAR(100), status INT)
BEGIN
  UPDATE o_blackuser b SET b.phonenumber = phonenumber, b.remark = remark, b.status = IFNULL(status, 0)
  WHERE b.blackid = blackid;
END $$

CREATE PROCEDURE UP_o_comdetails_ADD(OUT comdetailid INT, userid INT, myname VARCHAR(20), contactman VARCHAR(50),
  contactway VARCHAR(50), result INT, failreason VARCHAR(50), taskid VARCHAR(17), contents VARCHAR(200), num INT,
  account VARCHAR(100))
BEGIN
  INSERT INTO o_comdetails (o_comdetails.userid, o_comdetails.myname, o_comdetails.contactman, o_comdetails.contactway,
    o_comdetails.result, o_comdetails.failreason, o_comdetails.taskid, o_comdetails.contents, o_comdetails.num,
    o_comdetails.account)
  VALUES (userid, myname, contactman, contactway, result, failreason, taskid, contents, num, account);
  SET comdetailid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_comdetails_Update(comdetailid INT, userid INT, myname VARCHAR(20), contactman VARCHAR(50),
  contactway VARCHAR(50), result INT, failreason VARCHAR(50), taskid VARCHAR(17), sec INT)
BEGIN
  UPDATE o_comdetails d SET d.userid = userid, d.myname = myname, d.contactman = contactman, d.contactway = contactway,
    d.result = result, d.failreason = failreason, d.taskid = taskid, d.sec = sec
  WHERE d.comdetailid = comdetailid;
END $$

CREATE PROCEDURE UP_o_encourage_ADD(OUT endid INT, userid INT, contents VARCHAR(500), wordfrom VARCHAR(100), nowid INT,
  reply BOOLEAN, myname VARCHAR(10))
BEGIN
  INSERT INTO o_encourage (o_encourage.userid, o_encourage.contents, o_encourage.wordfrom, o_encourage.nowid,
    o_encourage.reply, o_encourage.myname)
  VALUES (userid, contents, wordfrom, nowid, reply, myname);
  SET endid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_encourage_Update(endid INT, contents VARCHAR(500), wordfrom VARCHAR(100), nowid INT, reply BOOLEAN)
BEGIN
  UPDATE o_encourage e SET e.contents = contents, e.wordfrom = wordfrom, e.nowid = nowid, e.reply = reply
  WHERE e.endid = endid;
END $$

CREATE PROCEDURE UP_o_mailcontents_ADD(OUT mailid INT, title VARCHAR(200), contents LONGTEXT, myname VARCHAR(20),
  userid INT)
BEGIN
  INSERT INTO o_mailcontents (o_mailcontents.title, o_mailcontents.contents, o_mailcontents.myname, o_mailcontents.userid)
  VALUES (title, contents, myname, userid);
  SET mailid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_mailcontents_Update(mailid INT, title VARCHAR(200), contents LONGTEXT)
BEGIN
  UPDATE o_mailcontents m SET m.title = title, m.contents = contents WHERE m.mailid = mailid;
END $$

CREATE PROCEDURE UP_o_note_ADD(OUT noteid INT, userid INT, myname VARCHAR(20), custid INT, custname VARCHAR(200),
  contactid INT, contactman VARCHAR(20), contents VARCHAR(200), phonenumber VARCHAR(20), direction INT,
  resultText VARCHAR(50))
BEGIN
  INSERT INTO o_note (o_note.userid, o_note.myname, o_note.custid, o_note.custname, o_note.contactid, o_note.contactman,
    o_note.contents, o_note.phonenumber, o_note.direction, o_note.resultText)
  VALUES (userid, myname, custid, custname, contactid, contactman, contents, phonenumber, direction, resultText);
  SET noteid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_note_Update(noteid INT, userid INT, myname VARCHAR(20), custid INT, custname VARCHAR(200),
  contactid INT, contactman VARCHAR(20), contents VARCHAR(200), phonenumber VARCHAR(20), direction INT,
  resultText VARCHAR(50))
BEGIN
  UPDATE o_note n SET n.userid = userid, n.myname = myname, n.custid = custid, n.custname = custname,
    n.contactid = contactid, n.contactman = contactman, n.contents = contents, n.phonenumber = phonenumber,
    n.direction = direction, n.resultText = resultText
  WHERE n.noteid = noteid;
END $$

CREATE PROCEDURE UP_o_remind_ADD(OUT remindid INT, userid INT, contents VARCHAR(50), important INT, remindtime DATETIME,
  state BOOLEAN, objectid INT, objectype INT, myname VARCHAR(10))
BEGIN
  INSERT INTO o_remind (o_remind.userid, o_remind.contents, o_remind.important, o_remind.remindtime, o_remind.state,
    o_remind.objectid, o_remind.objectype, o_remind.myname)
  VALUES (userid, contents, important, remindtime, state, objectid, objectype, myname);
  SET remindid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_remind_Update(remindid INT, contents VARCHAR(50), important INT, remindtime DATETIME,
  state BOOLEAN, objectid INT, objectype INT)
BEGIN
  UPDATE o_remind r SET r.contents = contents, r.important = important, r.remindtime = remindtime, r.state = state,
    r.objectid = objectid, r.objectype = objectype
  WHERE r.remindid = remindid;
END $$

CREATE PROCEDURE UP_o_resource_ADD(OUT resid INT, userid INT, name VARCHAR(100), website VARCHAR(200), sort INT,
  industry VARCHAR(50), myname VARCHAR(50), share BOOLEAN, remark VARCHAR(500))
BEGIN
  INSERT INTO o_resource (o_resource.userid, o_resource.name, o_resource.website, o_resource.sort, o_resource.industry,
    o_resource.myname, o_resource.share, o_resource.remark)
  VALUES (userid, name, website, sort, industry, myname, share, remark);
  SET resid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_resource_Update(resid INT, name VARCHAR(100), website VARCHAR(200), sort INT,
  industry VARCHAR(50), share BOOLEAN, remark VARCHAR(500))
BEGIN
  UPDATE o_resource r SET r.name = name, r.website = website, r.sort = sort, r.industry = industry, r.share = share,
    r.remark = remark
  WHERE r.resid = resid;
END $$

CREATE PROCEDURE UP_o_sellwords_ADD(OUT wordid INT, userid INT, title VARCHAR(100), sort INT, contents LONGTEXT,
  share BOOLEAN, myname VARCHAR(50))
BEGIN
  INSERT INTO o_sellwords (o_sellwords.userid, o_sellwords.title, o_sellwords.sort, o_sellwords.contents,
    o_sellwords.share, o_sellwords.myname)
  VALUES (userid, title, sort, contents, share, myname);
  SET wordid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_o_sellwords_Update(wordid INT, title VARCHAR(100), sort INT, contents LONGTEXT, share BOOLEAN)
BEGIN
  UPDATE o_sellwords w SET w.title = title, w.sort = sort, w.contents = contents, w.share = share
  WHERE w.wordid = wordid;
END $$

CREATE PROCEDURE UP_o_task_ADD(OUT Id INT, taskid VARCHAR(17), userid INT, myname VARCHAR(20), tasktotal INT,
  successtotal INT, failtotal INT, notsendtotal INT, subject VARCHAR(100), contentlist LONGTEXT, accessory VARCHAR(200),
  objectType INT, starttime DATETIME, endtime DATETIME, account VARCHAR(50))
BEGIN
  INSERT INTO o_task (o_task.taskid, o_task.userid, o_task.myname, o_task.tasktotal, o_task.successtotal,
    o_task.failtotal, o_task.notsendtotal, o_task.subject, o_task.contentlist, o_task.accessory, o_task.objectType,
    o_task.starttime, o_task.endtime, o_task.account)
  VALUES (taskid, userid, myname, tasktotal, successtotal, failtotal, notsendtotal, subject, contentlist, accessory,
    objectType, starttime, endtime, account);
  SET Id = LAST_INSERT_ID();
END $$

-- A batch reports back under its taskid: the end time and the counters.
CREATE PROCEDURE UP_o_task_Update(taskid VARCHAR(17), endtime DATETIME, tasktotal INT, successtotal INT,
  failtotal INT, notsendtotal INT)
BEGIN
  UPDATE o_task t SET t.endtime = endtime, t.tasktotal = tasktotal, t.successtotal = successtotal,
    t.failtotal = failtotal, t.notsendtotal = notsendtotal
  WHERE t.taskid = taskid;
END $$

CREATE PROCEDURE UP_u_document_ADD(OUT docid INT, userid INT, myname VARCHAR(10), title VARCHAR(100),
  descript LONGTEXT, sortid INT, share CHAR(1), docurl LONGBLOB, spaces DECIMAL(9,2), objectid INT, objetype INT,
  filename VARCHAR(50))
BEGIN
  INSERT INTO u_document (u_document.userid, u_document.myname, u_document.title, u_document.descript,
    u_document.sortid, u_document.share, u_document.docurl, u_document.spaces, u_document.objectid,
    u_document.objetype, u_document.filename)
  VALUES (userid, myname, title, descript, sortid, share, docurl, spaces, objectid, objetype, filename);
  SET docid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_document_Update(docid INT, title VARCHAR(100), descript LONGTEXT, sortid INT, share CHAR(1),
  docurl LONGBLOB, spaces DECIMAL(9,2), objectid INT, objetype INT, filename VARCHAR(50))
BEGIN
  UPDATE u_document d SET d.title = title, d.descript = descript, d.sortid = sortid, d.share = share,
    d.docurl = docurl, d.spaces = spaces, d.objectid = objectid, d.objetype = objetype, d.filename = filename
  WHERE d.docid = docid;
END $$

CREATE PROCEDURE UP_u_mail_ADD(OUT mailID INT, smtpServer VARCHAR(50), SMTPPort INT, IsESMTP BOOLEAN,
  username VARCHAR(50), pwd VARCHAR(20), Email VARCHAR(50), userid INT)
BEGIN
  INSERT INTO u_mail (u_mail.smtpServer, u_mail.SMTPPort, u_mail.IsESMTP, u_mail.username, u_mail.pwd, u_mail.Email,
    u_mail.userid)
  VALUES (smtpServer, SMTPPort, IsESMTP, username, pwd, Email, userid);
  SET mailID = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_mail_Update(mailID INT, smtpServer VARCHAR(50), SMTPPort INT, IsESMTP BOOLEAN,
  username VARCHAR(50), pwd VARCHAR(20), Email VARCHAR(50))
BEGIN
  UPDATE u_mail m SET m.smtpServer = smtpServer, m.SMTPPort = SMTPPort, m.IsESMTP = IsESMTP, m.username = username,
    m.pwd = pwd, m.Email = Email
  WHERE m.mailID = mailID;
END $$

-- After a mail is sent from account mailID: a sent mail goes into the contact records (c_contact) and counts in
-- the account's today/total counters (today's restarts on a new day); a failed one sets the account's error count
-- to the caller's.
CREATE PROCEDURE UP_u_AddMailInfo(custid INT, contactmanid INT, userid INT, contents VARCHAR(1000), contactype INT,
  objectid INT, objectype INT, stepid INT, numbers VARCHAR(50), myname VARCHAR(10), mailID INT, errornum INT,
  result BOOLEAN)
BEGIN
  IF result THEN
    INSERT INTO c_contact (c_contact.custid, c_contact.contactmanid, c_contact.userid, c_contact.contents,
      c_contact.contactype, c_contact.objectid, c_contact.objectype, c_contact.stepid, c_contact.numbers,
      c_contact.myname)
    VALUES (custid, contactmanid, userid, contents, contactype, objectid, objectype, stepid, numbers, myname);
    UPDATE u_mail m SET m.todaynum = IF(DATE(m.sendTime) = CURDATE(), m.todaynum + 1, 1),
      m.totalnum = m.totalnum + 1, m.sendTime = NOW()
    WHERE m.mailID = mailID;
  ELSE
    UPDATE u_mail m SET m.errornum = IFNULL(errornum, m.errornum) WHERE m.mailID = mailID;
  END IF;
END $$

-- No receiver id is given: the receiver is the user of that name.
CREATE PROCEDURE UP_u_message_ADD(OUT msgid INT, sid INT, sname VARCHAR(10), rname VARCHAR(10), contents VARCHAR(500),
  title VARCHAR(100))
BEGIN
  INSERT INTO u_message (u_message.sid, u_message.rid, u_message.sname, u_message.rname, u_message.contents,
    u_message.title)
  VALUES (sid, (SELECT MIN(u.userid) FROM u_users u WHERE u.myname = rname), sname, rname, contents, title);
  SET msgid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_message_Update(msgid INT, title VARCHAR(100), isread BOOLEAN)
BEGIN
  UPDATE u_message m SET m.title = title, m.isread = IFNULL(isread, 0) WHERE m.msgid = msgid;
END $$

CREATE PROCEDURE UP_u_notice_ADD(OUT noticeid INT, userID INT, title VARCHAR(100), contents LONGTEXT,
  myname VARCHAR(30), departments VARCHAR(500), departmentid VARCHAR(100))
BEGIN
  INSERT INTO u_notice (u_notice.userID, u_notice.title, u_notice.contents, u_notice.myname, u_notice.departments,
    u_notice.departmentid)
  VALUES (userID, title, contents, myname, departments, departmentid);
  SET noticeid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_u_notice_Update(noticeid INT, userID INT, title VARCHAR(100), contents LONGTEXT, setdate DATETIME,
  myname VARCHAR(30), departments VARCHAR(500))
BEGIN
  UPDATE u_notice n SET n.userID = userID, n.title = title, n.contents = contents,
    n.setdate = IFNULL(setdate, n.setdate), n.myname = myname, n.departments = departments
  WHERE n.noticeid = noticeid;
END $$

CREATE PROCEDURE UP_c_care_ADD(OUT careid INT, title VARCHAR(30), myname VARCHAR(10), custid INT,
  custname VARCHAR(100), contactmanid INT, contactman VARCHAR(50), contents VARCHAR(500), dealid INT,
  dealname VARCHAR(50), userid INT, sortid INT, feedback VARCHAR(500), remarks VARCHAR(200))
BEGIN
  INSERT INTO c_care (c_care.title, c_care.myname, c_care.custid, c_care.custname, c_care.contactmanid,
    c_care.contactman, c_care.contents, c_care.dealid, c_care.dealname, c_care.userid, c_care.sortid, c_care.feedback,
    c_care.remarks)
  VALUES (title, myname, custid, custname, contactmanid, contactman, contents, dealid, dealname, userid, sortid,
    feedback, remarks);
  SET careid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_care_Update(careid INT, title VARCHAR(30), contents VARCHAR(500), sortid INT,
  feedback VARCHAR(500), remarks VARCHAR(200), custid INT, custname VARCHAR(100), contactmanid INT,
  contactman VARCHAR(50), dealid INT, dealname VARCHAR(50))
BEGIN
  UPDATE c_care c SET c.title = title, c.contents = contents, c.sortid = sortid, c.feedback = feedback,
    c.remarks = remarks, c.custid = custid, c.custname = custname, c.contactmanid = contactmanid,
    c.contactman = contactman, c.dealid = dealid, c.dealname = dealname
  WHERE c.careid = careid;
END $$

CREATE PROCEDURE UP_c_carecontactman_ADD(OUT id INT, taskid VARCHAR(32), contactid INT, custid INT)
BEGIN
  INSERT INTO c_carecontactman (c_carecontactman.taskid, c_carecontactman.contactid, c_carecontactman.custid)
  VALUES (taskid, contactid, custid);
  SET id = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_carecontactman_Update(id INT, taskid VARCHAR(32), contactid INT)
BEGIN
  UPDATE c_carecontactman c SET c.taskid = taskid, c.contactid = contactid WHERE c.id = id;
END $$

CREATE PROCEDURE UP_c_caredetails_ADD(OUT id INT, taskid VARCHAR(32), contactid INT, caredate DATETIME,
  myname VARCHAR(20), userid INT)
BEGIN
  INSERT INTO c_caredetails (c_caredetails.taskid, c_caredetails.contactid, c_caredetails.caredate,
    c_caredetails.myname, c_caredetails.userid)
  VALUES (taskid, contactid, caredate, myname, userid);
  SET id = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_caredetails_Update(id INT, taskid VARCHAR(32), contactid INT, caredate DATETIME)
BEGIN
  UPDATE c_caredetails d SET d.taskid = taskid, d.contactid = contactid, d.caredate = caredate WHERE d.id = id;
END $$

CREATE PROCEDURE UP_c_caremail_ADD(OUT id INT, taskid VARCHAR(32), title VARCHAR(200), contents VARCHAR(2000),
  filename VARCHAR(150), myname VARCHAR(20), userid INT)
BEGIN
  INSERT INTO c_caremail (c_caremail.taskid, c_caremail.title, c_caremail.contents, c_caremail.filename,
    c_caremail.myname, c_caremail.userid)
  VALUES (taskid, title, contents, filename, myname, userid);
  SET id = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_caremail_Update(id INT, taskid VARCHAR(32), title VARCHAR(200), contents VARCHAR(2000),
  filename VARCHAR(150), myname VARCHAR(20), userid INT)
BEGIN
  UPDATE c_caremail m SET m.taskid = taskid, m.title = title, m.contents = contents, m.filename = filename,
    m.myname = myname, m.userid = userid
  WHERE m.id = id;
END $$

CREATE PROCEDURE UP_c_carenote_ADD(OUT id INT, taskid VARCHAR(32), contents VARCHAR(500), userid INT,
  myname VARCHAR(20))
BEGIN
  INSERT INTO c_carenote (c_carenote.taskid, c_carenote.contents, c_carenote.userid, c_carenote.myname)
  VALUES (taskid, contents, userid, myname);
  SET id = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_carenote_Update(id INT, taskid VARCHAR(32), contents VARCHAR(500))
BEGIN
  UPDATE c_carenote n SET n.taskid = taskid, n.contents = contents WHERE n.id = id;
END $$

CREATE PROCEDURE UP_c_caretask_ADD(OUT id INT, taskid VARCHAR(32), status INT, tasktype INT, taskconfig VARCHAR(1000),
  total INT, successnum INT, waitnum INT, failednum INT, usedmoney DECIMAL(19,4), dismantlenum INT, userid INT,
  myname VARCHAR(17), remark VARCHAR(200), contactids LONGTEXT, carestyle INT)
BEGIN
  INSERT INTO c_caretask (c_caretask.taskid, c_caretask.status, c_caretask.tasktype, c_caretask.taskconfig,
    c_caretask.total, c_caretask.successnum, c_caretask.waitnum, c_caretask.failednum, c_caretask.usedmoney,
    c_caretask.dismantlenum, c_caretask.userid, c_caretask.myname, c_caretask.remark, c_caretask.contactids,
    c_caretask.carestyle)
  VALUES (taskid, status, tasktype, taskconfig, total, successnum, waitnum, failednum, usedmoney, dismantlenum, userid,
    myname, remark, contactids, carestyle);
  SET id = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_c_caretask_Update(id INT, taskid VARCHAR(32), status INT, tasktype INT, taskconfig VARCHAR(1000),
  total INT, successnum INT, waitnum INT, updatetime DATETIME, motifyuserid INT, motifyusername VARCHAR(17),
  remark VARCHAR(200), contactids LONGTEXT)
BEGIN
  UPDATE c_caretask t SET t.taskid = taskid, t.status = status, t.tasktype = tasktype, t.taskconfig = taskconfig,
    t.total = total, t.successnum = successnum, t.waitnum = waitnum, t.updatetime = updatetime,
    t.motifyuserid = motifyuserid, t.motifyusername = motifyusername, t.remark = remark, t.contactids = contactids
  WHERE t.id = id;
END $$

-- strid: comma list of care-task ids; the tasks go with their people, details, mails and notes.
CREATE PROCEDURE UP_CareTask_delete(strid VARCHAR(4000))
BEGIN
  SET strid = REPLACE(strid, ' ', '');
  DELETE c FROM c_carecontactman c JOIN c_caretask t ON t.taskid = c.taskid WHERE FIND_IN_SET(t.id, strid);
  DELETE d FROM c_caredetails d JOIN c_caretask t ON t.taskid = d.taskid WHERE FIND_IN_SET(t.id, strid);
  DELETE m FROM c_caremail m JOIN c_caretask t ON t.taskid = m.taskid WHERE FIND_IN_SET(t.id, strid);
  DELETE n FROM c_carenote n JOIN c_caretask t ON t.taskid = n.taskid WHERE FIND_IN_SET(t.id, strid);
  DELETE t FROM c_caretask t WHERE FIND_IN_SET(t.id, strid);
END $$

DELIMITER ;
