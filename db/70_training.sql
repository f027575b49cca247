-- Training and exams: appeals, training plans and their courses, chapters, learning and practice
-- records, papers, the question bank, exam items, and a user's exams and answers, in MariaDB's dialect.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- vw_course reads sys_options (db/20_system.sql) for its option texts.

CREATE TABLE a_advice (
  adviceid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(100) NULL,
  contents LONGTEXT NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  advicehour DECIMAL(9,2) NULL,
  isreply TINYINT(1) NULL,
  reply LONGTEXT NULL,
  actionerid VARCHAR(500) NULL,
  actioners VARCHAR(1000) NULL,
  styleid INT NULL,
  sortid INT NULL,
  purpose VARCHAR(500) NULL,
  coacher VARCHAR(1000) NULL,
  coacherid VARCHAR(500) NULL,
  commonview TINYINT(1) NULL,
  kind INT NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL
);

CREATE TABLE a_trainplan (
  tranid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(50) NULL,
  purpose VARCHAR(500) NULL,
  reason VARCHAR(500) NULL,
  tplan LONGTEXT NULL,
  kind INT NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  checkmanid INT NULL,
  checkman VARCHAR(10) NULL,
  checkdate DATETIME NULL,
  department VARCHAR(100) NULL,
  actionerid VARCHAR(500) NULL,
  actioners VARCHAR(1000) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  checkstate INT NULL
);

-- The courses of a training plan, in order.
CREATE TABLE a_traindetail (
  tranid INT NOT NULL,
  courseid INT NOT NULL,
  orderid INT NULL,
  PRIMARY KEY (tranid, courseid)
);

CREATE TABLE a_course (
  courseid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  coursename VARCHAR(50) NULL,
  source INT NULL,
  remarks VARCHAR(1000) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  sortid INT NULL,
  actionid INT NULL
);

CREATE TABLE a_chapter (
  chapterid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  courseid INT NULL,
  title VARCHAR(50) NULL,
  orderid INT NULL,
  contents LONGTEXT NULL,
  remarks VARCHAR(500) NULL,
  sortid INT NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  userid INT NULL,
  myname VARCHAR(50) NULL
);

CREATE TABLE a_learn (
  learnid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  courseid INT NULL,
  chapterid INT NULL,
  title VARCHAR(50) NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  experiences LONGTEXT NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  kind INT NULL,
  finished INT NULL
);

CREATE TABLE a_practice (
  practiceid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  tranid INT NULL,
  courseid INT NULL,
  coursename VARCHAR(50) NULL,
  chapterid VARCHAR(500) NULL,
  chapternames VARCHAR(1000) NULL,
  title VARCHAR(50) NULL,
  contents LONGTEXT NULL,
  kind INT NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  actionerid VARCHAR(500) NULL,
  actioners VARCHAR(1000) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP,
  userid INT NULL,
  myname VARCHAR(50) NULL
);

CREATE TABLE a_paper (
  paperid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  courseid INT NULL,
  title VARCHAR(50) NULL,
  setdate DATETIME NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  standard VARCHAR(1000) NULL,
  papertime DECIMAL(9,2) NULL,
  sortid INT NULL,
  remarks VARCHAR(500) NULL
);

CREATE TABLE a_exams (
  examid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  paperid INT NULL,
  sortid INT NULL,
  subject VARCHAR(1000) NULL,
  answer VARCHAR(2000) NULL,
  sorce DECIMAL(9,2) NULL,
  setdate DATETIME NULL,
  userid INT NULL,
  myname VARCHAR(10) NULL
);

CREATE TABLE a_examitem (
  eitemid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  examid INT NULL,
  itemtitle VARCHAR(50) NULL
);

CREATE TABLE a_userexam (
  eid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  paperid INT NULL,
  title VARCHAR(50) NULL,
  scorce DECIMAL(9,2) NULL,
  appraise VARCHAR(2000) NULL
);

-- One answer per question (examid) of one exam sitting (eid).
CREATE TABLE a_useranswer (
  eid INT NOT NULL,
  examid INT NOT NULL,
  answer VARCHAR(2000) NULL,
  success INT NULL,
  PRIMARY KEY (eid, examid)
);

-- A course with its option texts, once for each training plan it belongs to (TrainText is the plan's title).
CREATE VIEW vw_course AS
SELECT c.courseid, c.coursename, c.source, so.optionText AS sourceText, c.remarks, c.setdate, c.userid, c.myname,
  c.sortid, st.optionText AS sortText, c.actionid, ac.optionText AS actionText,
  d.tranid, d.orderid, p.title AS TrainText
FROM a_course c
  LEFT JOIN sys_options so ON so.optionID = c.source
  LEFT JOIN sys_options st ON st.optionID = c.sortid
  LEFT JOIN sys_options ac ON ac.optionID = c.actionid
  LEFT JOIN a_traindetail d ON d.courseid = c.courseid
  LEFT JOIN a_trainplan p ON p.tranid = d.tranid;

DELIMITER $$

CREATE PROCEDURE UP_a_advice_ADD(OUT adviceid INT, title VARCHAR(100), contents LONGTEXT, begintime DATETIME,
  endtime DATETIME, advicehour DECIMAL(9,2), isreply TINYINT(1), actionerid VARCHAR(500), actioners VARCHAR(1000),
  styleid INT, sortid INT, purpose VARCHAR(500), coacher VARCHAR(1000), coacherid VARCHAR(500), commonview TINYINT(1),
  kind INT, userid INT, myname VARCHAR(50), field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50),
  field4 VARCHAR(50), field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50),
  field9 VARCHAR(50), field10 VARCHAR(50), reply LONGTEXT)
BEGIN
  INSERT INTO a_advice (a_advice.title, a_advice.contents, a_advice.begintime, a_advice.endtime, a_advice.advicehour,
    a_advice.isreply, a_advice.reply, a_advice.actionerid, a_advice.actioners, a_advice.styleid, a_advice.sortid,
    a_advice.purpose, a_advice.coacher, a_advice.coacherid, a_advice.commonview, a_advice.kind, a_advice.userid,
    a_advice.myname, a_advice.field1, a_advice.field2, a_advice.field3, a_advice.field4, a_advice.field5,
    a_advice.field6, a_advice.field7, a_advice.field8, a_advice.field9, a_advice.field10)
  VALUES (title, contents, begintime, endtime, advicehour, isreply, reply, actionerid, actioners, styleid, sortid,
    purpose, coacher, coacherid, commonview, kind, userid, myname, field1, field2, field3, field4, field5, field6,
    field7, field8, field9, field10);
  SET adviceid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_advice_Update(adviceid INT, title VARCHAR(100), contents LONGTEXT, begintime DATETIME,
  endtime DATETIME, advicehour DECIMAL(9,2), isreply TINYINT(1), actionerid VARCHAR(500), actioners VARCHAR(1000),
  styleid INT, sortid INT, purpose VARCHAR(500), coacher VARCHAR(1000), coacherid VARCHAR(500), commonview TINYINT(1),
  kind INT, field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50),
  reply LONGTEXT)
BEGIN
  UPDATE a_advice a SET a.title = title, a.contents = contents, a.begintime = begintime, a.endtime = endtime,
    a.advicehour = advicehour, a.isreply = isreply, a.reply = reply, a.actionerid = actionerid,
    a.actioners = actioners, a.styleid = styleid, a.sortid = sortid, a.purpose = purpose, a.coacher = coacher,
    a.coacherid = coacherid, a.commonview = commonview, a.kind = kind, a.field1 = field1, a.field2 = field2,
    a.field3 = field3, a.field4 = field4, a.field5 = field5, a.field6 = field6, a.field7 = field7,
    a.field8 = field8, a.field9 = field9, a.field10 = field10
  WHERE a.adviceid = adviceid;
END $$

CREATE PROCEDURE UP_a_trainplan_ADD(OUT tranid INT, title VARCHAR(50), purpose VARCHAR(500), reason VARCHAR(500),
  tplan LONGTEXT, kind INT, begintime DATETIME, endtime DATETIME, checkmanid INT, checkman VARCHAR(10),
  checkdate DATETIME, department VARCHAR(100), actionerid VARCHAR(500), actioners VARCHAR(1000), userid INT,
  myname VARCHAR(50), checkstate INT)
BEGIN
  INSERT INTO a_trainplan (a_trainplan.title, a_trainplan.purpose, a_trainplan.reason, a_trainplan.tplan,
    a_trainplan.kind, a_trainplan.begintime, a_trainplan.endtime, a_trainplan.checkmanid, a_trainplan.checkman,
    a_trainplan.checkdate, a_trainplan.department, a_trainplan.actionerid, a_trainplan.actioners,
    a_trainplan.userid, a_trainplan.myname, a_trainplan.checkstate)
  VALUES (title, purpose, reason, tplan, kind, begintime, endtime, checkmanid, checkman, checkdate, department,
    actionerid, actioners, userid, myname, checkstate);
  SET tranid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_trainplan_Update(tranid INT, title VARCHAR(50), purpose VARCHAR(500), reason VARCHAR(500),
  tplan LONGTEXT, kind INT, begintime DATETIME, endtime DATETIME, checkmanid INT, checkman VARCHAR(10),
  checkdate DATETIME, department VARCHAR(100), actionerid VARCHAR(500), actioners VARCHAR(1000), checkstate INT)
BEGIN
  UPDATE a_trainplan t SET t.title = title, t.purpose = purpose, t.reason = reason, t.tplan = tplan, t.kind = kind,
    t.begintime = begintime, t.endtime = endtime, t.checkmanid = checkmanid, t.checkman = checkman,
    t.checkdate = checkdate, t.department = department, t.actionerid = actionerid, t.actioners = actioners,
    t.checkstate = checkstate
  WHERE t.tranid = tranid;
END $$

-- tranid: a comma-separated list of plans; their course links go with them.
CREATE PROCEDURE UP_a_trainplan_Delete(tranid VARCHAR(1000))
BEGIN
  DELETE FROM a_traindetail WHERE FIND_IN_SET(a_traindetail.tranid, REPLACE(tranid, ' ', '')) > 0;
  DELETE FROM a_trainplan WHERE FIND_IN_SET(a_trainplan.tranid, REPLACE(tranid, ' ', '')) > 0;
END $$

CREATE PROCEDURE UP_a_traindetail_ADD(tranid INT, courseid INT, orderid INT)
BEGIN
  INSERT INTO a_traindetail (a_traindetail.tranid, a_traindetail.courseid, a_traindetail.orderid)
  VALUES (tranid, courseid, orderid);
END $$

CREATE PROCEDURE UP_a_traindetail_Update(tranid INT, courseid INT, orderid INT)
BEGIN
  UPDATE a_traindetail d SET d.orderid = orderid WHERE d.tranid = tranid AND d.courseid = courseid;
END $$

CREATE PROCEDURE UP_a_traindetail_Delete(tranid INT, courseid INT)
BEGIN
  DELETE FROM a_traindetail WHERE a_traindetail.tranid = tranid AND a_traindetail.courseid = courseid;
END $$

CREATE PROCEDURE UP_a_traindetail_GetModel(tranid INT, courseid INT)
BEGIN
  SELECT d.tranid, d.courseid, d.orderid FROM a_traindetail d WHERE d.tranid = tranid AND d.courseid = courseid;
END $$

-- A new course; with tranid > 0 it is also added to that training plan at orderid.
CREATE PROCEDURE UP_a_course_ADD(OUT courseid INT, coursename VARCHAR(50), source INT, remarks VARCHAR(1000),
  userid INT, myname VARCHAR(50), sortid INT, actionid INT, tranid INT, orderid INT)
BEGIN
  INSERT INTO a_course (a_course.coursename, a_course.source, a_course.remarks, a_course.userid, a_course.myname,
    a_course.sortid, a_course.actionid)
  VALUES (coursename, source, remarks, userid, myname, sortid, actionid);
  SET courseid = LAST_INSERT_ID();
  IF tranid > 0 THEN
    INSERT INTO a_traindetail (a_traindetail.tranid, a_traindetail.courseid, a_traindetail.orderid)
    VALUES (tranid, courseid, orderid);
  END IF;
END $$

CREATE PROCEDURE UP_a_course_Update(courseid INT, coursename VARCHAR(50), source INT, remarks VARCHAR(1000),
  sortid INT, actionid INT)
BEGIN
  UPDATE a_course c SET c.coursename = coursename, c.source = source, c.remarks = remarks, c.sortid = sortid,
    c.actionid = actionid
  WHERE c.courseid = courseid;
END $$

-- courseid: a comma-separated list of courses; their chapters and plan links go with them.
CREATE PROCEDURE UP_a_course_Delete(courseid VARCHAR(1000))
BEGIN
  DELETE FROM a_traindetail WHERE FIND_IN_SET(a_traindetail.courseid, REPLACE(courseid, ' ', '')) > 0;
  DELETE FROM a_chapter WHERE FIND_IN_SET(a_chapter.courseid, REPLACE(courseid, ' ', '')) > 0;
  DELETE FROM a_course WHERE FIND_IN_SET(a_course.courseid, REPLACE(courseid, ' ', '')) > 0;
END $$

CREATE PROCEDURE UP_a_chapter_ADD(OUT chapterid INT, courseid INT, title VARCHAR(50), orderid INT,
  contents LONGTEXT, remarks VARCHAR(500), sortid INT, userid INT, myname VARCHAR(50))
BEGIN
  INSERT INTO a_chapter (a_chapter.courseid, a_chapter.title, a_chapter.orderid, a_chapter.contents,
    a_chapter.remarks, a_chapter.sortid, a_chapter.userid, a_chapter.myname)
  VALUES (courseid, title, orderid, contents, remarks, sortid, userid, myname);
  SET chapterid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_chapter_Update(chapterid INT, courseid INT, title VARCHAR(50), orderid INT,
  contents LONGTEXT, remarks VARCHAR(500), sortid INT)
BEGIN
  UPDATE a_chapter c SET c.courseid = courseid, c.title = title, c.orderid = orderid, c.contents = contents,
    c.remarks = remarks, c.sortid = sortid
  WHERE c.chapterid = chapterid;
END $$

-- strid: chapter ids in their new order; each chapter's orderid becomes its place in the list (from 1).
CREATE PROCEDURE UP_OrderByID_chapter(strid VARCHAR(500))
BEGIN
  UPDATE a_chapter c SET c.orderid = FIND_IN_SET(c.chapterid, REPLACE(strid, ' ', ''))
  WHERE FIND_IN_SET(c.chapterid, REPLACE(strid, ' ', '')) > 0;
END $$

CREATE PROCEDURE UP_a_learn_ADD(OUT learnid INT, courseid INT, chapterid INT, title VARCHAR(50),
  begintime DATETIME, endtime DATETIME, experiences LONGTEXT, userid INT, myname VARCHAR(50), kind INT,
  finished INT)
BEGIN
  INSERT INTO a_learn (a_learn.courseid, a_learn.chapterid, a_learn.title, a_learn.begintime, a_learn.endtime,
    a_learn.experiences, a_learn.userid, a_learn.myname, a_learn.kind, a_learn.finished)
  VALUES (courseid, chapterid, title, begintime, endtime, experiences, userid, myname, kind, finished);
  SET learnid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_learn_Update(learnid INT, courseid INT, chapterid INT, title VARCHAR(50),
  begintime DATETIME, endtime DATETIME, experiences LONGTEXT, kind INT, finished INT)
BEGIN
  UPDATE a_learn l SET l.courseid = courseid, l.chapterid = chapterid, l.title = title, l.begintime = begintime,
    l.endtime = endtime, l.experiences = experiences, l.kind = kind, l.finished = finished
  WHERE l.learnid = learnid;
END $$

CREATE PROCEDURE UP_a_practice_ADD(OUT practiceid INT, tranid INT, courseid INT, chapterid VARCHAR(500),
  title VARCHAR(50), contents LONGTEXT, kind INT, begintime DATETIME, endtime DATETIME, actionerid VARCHAR(500),
  actioners VARCHAR(1000), userid INT, myname VARCHAR(50), coursename VARCHAR(50), chapternames VARCHAR(1000))
BEGIN
  INSERT INTO a_practice (a_practice.tranid, a_practice.courseid, a_practice.chapterid, a_practice.title,
    a_practice.contents, a_practice.kind, a_practice.begintime, a_practice.endtime, a_practice.actionerid,
    a_practice.actioners, a_practice.userid, a_practice.myname, a_practice.coursename, a_practice.chapternames)
  VALUES (tranid, courseid, chapterid, title, contents, kind, begintime, endtime, actionerid, actioners, userid,
    myname, coursename, chapternames);
  SET practiceid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_practice_Update(practiceid INT, tranid INT, courseid INT, chapterid VARCHAR(500),
  title VARCHAR(50), contents LONGTEXT, kind INT, begintime DATETIME, endtime DATETIME, actionerid VARCHAR(500),
  actioners VARCHAR(1000), coursename VARCHAR(50), chapternames VARCHAR(1000))
BEGIN
  UPDATE a_practice p SET p.tranid = tranid, p.courseid = courseid, p.chapterid = chapterid, p.title = title,
    p.contents = contents, p.kind = kind, p.begintime = begintime, p.endtime = endtime,
    p.actionerid = actionerid, p.actioners = actioners, p.coursename = coursename, p.chapternames = chapternames
  WHERE p.practiceid = practiceid;
END $$

CREATE PROCEDURE UP_a_paper_ADD(OUT paperid INT, courseid INT, title VARCHAR(50), setdate DATETIME, userid INT,
  myname VARCHAR(50), standard VARCHAR(1000), papertime DECIMAL(9,2), sortid INT, remarks VARCHAR(500))
BEGIN
  INSERT INTO a_paper (a_paper.courseid, a_paper.title, a_paper.setdate, a_paper.userid, a_paper.myname,
    a_paper.standard, a_paper.papertime, a_paper.sortid, a_paper.remarks)
  VALUES (courseid, title, setdate, userid, myname, standard, papertime, sortid, remarks);
  SET paperid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_paper_Update(paperid INT, courseid INT, title VARCHAR(50), setdate DATETIME, userid INT,
  myname VARCHAR(50), standard VARCHAR(1000), papertime DECIMAL(9,2), sortid INT, remarks VARCHAR(500))
BEGIN
  UPDATE a_paper p SET p.courseid = courseid, p.title = title, p.setdate = setdate, p.userid = userid,
    p.myname = myname, p.standard = standard, p.papertime = papertime, p.sortid = sortid, p.remarks = remarks
  WHERE p.paperid = paperid;
END $$

CREATE PROCEDURE UP_a_paper_Delete(paperid INT)
BEGIN
  DELETE FROM a_paper WHERE a_paper.paperid = paperid;
END $$

CREATE PROCEDURE UP_a_paper_GetModel(paperid INT)
BEGIN
  SELECT p.paperid, p.courseid, p.title, p.setdate, p.userid, p.myname, p.standard, p.papertime, p.sortid, p.remarks
  FROM a_paper p WHERE p.paperid = paperid;
END $$

CREATE PROCEDURE UP_a_exams_ADD(OUT examid INT, paperid INT, sortid INT, subject VARCHAR(1000), answer VARCHAR(2000),
  sorce DECIMAL(9,2), setdate DATETIME, userid INT, myname VARCHAR(10))
BEGIN
  INSERT INTO a_exams (a_exams.paperid, a_exams.sortid, a_exams.subject, a_exams.answer, a_exams.sorce,
    a_exams.setdate, a_exams.userid, a_exams.myname)
  VALUES (paperid, sortid, subject, answer, sorce, setdate, userid, myname);
  SET examid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_exams_Update(examid INT, paperid INT, sortid INT, subject VARCHAR(1000), answer VARCHAR(2000),
  sorce DECIMAL(9,2), setdate DATETIME, userid INT, myname VARCHAR(10))
BEGIN
  UPDATE a_exams e SET e.paperid = paperid, e.sortid = sortid, e.subject = subject, e.answer = answer,
    e.sorce = sorce, e.setdate = setdate, e.userid = userid, e.myname = myname
  WHERE e.examid = examid;
END $$

CREATE PROCEDURE UP_a_exams_Delete(examid INT)
BEGIN
  DELETE FROM a_exams WHERE a_exams.examid = examid;
END $$

CREATE PROCEDURE UP_a_exams_GetModel(examid INT)
BEGIN
  SELECT e.examid, e.paperid, e.sortid, e.subject, e.answer, e.sorce, e.setdate, e.userid, e.myname
  FROM a_exams e WHERE e.examid = examid;
END $$

CREATE PROCEDURE UP_a_examitem_ADD(OUT eitemid INT, examid INT, itemtitle VARCHAR(50))
BEGIN
  INSERT INTO a_examitem (a_examitem.examid, a_examitem.itemtitle) VALUES (examid, itemtitle);
  SET eitemid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_examitem_Update(eitemid INT, examid INT, itemtitle VARCHAR(50))
BEGIN
  UPDATE a_examitem i SET i.examid = examid, i.itemtitle = itemtitle WHERE i.eitemid = eitemid;
END $$

CREATE PROCEDURE UP_a_examitem_Delete(eitemid INT)
BEGIN
  DELETE FROM a_examitem WHERE a_examitem.eitemid = eitemid;
END $$

CREATE PROCEDURE UP_a_userexam_ADD(OUT eid INT, userid INT, myname VARCHAR(50), begintime DATETIME, endtime DATETIME,
  paperid INT, title VARCHAR(50), scorce DECIMAL(9,2), appraise VARCHAR(2000))
BEGIN
  INSERT INTO a_userexam (a_userexam.userid, a_userexam.myname, a_userexam.begintime, a_userexam.endtime,
    a_userexam.paperid, a_userexam.title, a_userexam.scorce, a_userexam.appraise)
  VALUES (userid, myname, begintime, endtime, paperid, title, scorce, appraise);
  SET eid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_a_userexam_Update(eid INT, userid INT, myname VARCHAR(50), begintime DATETIME, endtime DATETIME,
  paperid INT, title VARCHAR(50), scorce DECIMAL(9,2), appraise VARCHAR(2000))
BEGIN
  UPDATE a_userexam u SET u.userid = userid, u.myname = myname, u.begintime = begintime, u.endtime = endtime,
    u.paperid = paperid, u.title = title, u.scorce = scorce, u.appraise = appraise
  WHERE u.eid = eid;
END $$

CREATE PROCEDURE UP_a_userexam_Delete(eid INT)
BEGIN
  DELETE FROM a_userexam WHERE a_userexam.eid = eid;
END $$

CREATE PROCEDURE UP_a_userexam_GetModel(eid INT)
BEGIN
  SELECT u.eid, u.userid, u.myname, u.begintime, u.endtime, u.paperid, u.title, u.scorce, u.appraise
  FROM a_userexam u WHERE u.eid = eid;
END $$

CREATE PROCEDURE UP_a_useranswer_ADD(eid INT, examid INT, answer VARCHAR(2000), success INT)
BEGIN
  INSERT INTO a_useranswer (a_useranswer.eid, a_useranswer.examid, a_useranswer.answer, a_useranswer.success)
  VALUES (eid, examid, answer, success);
END $$

CREATE PROCEDURE UP_a_useranswer_Update(eid INT, examid INT, answer VARCHAR(2000), success INT)
BEGIN
  UPDATE a_useranswer a SET a.answer = answer, a.success = success WHERE a.eid = eid AND a.examid = examid;
END $$

-- All the answers of one exam sitting.
CREATE PROCEDURE UP_a_useranswer_Delete(eid INT)
BEGIN
  DELETE FROM a_useranswer WHERE a_useranswer.eid = eid;
END $$

-- The first answer of one exam sitting.
CREATE PROCEDURE UP_a_useranswer_GetModel(eid INT)
BEGIN
  SELECT a.eid, a.examid, a.answer, a.success FROM a_useranswer a WHERE a.eid = eid ORDER BY a.examid LIMIT 1;
END $$

DELIMITER ;
