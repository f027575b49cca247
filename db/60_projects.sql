-- Projects in MariaDB's dialect: sales-flow templates (f_flow, f_stage, f_task), projects (f_project with its
-- customers, contact people, needs, participants and closing), a project's stages and follow-up tasks
-- (f_followstage, f_followtask), the views vw_followstage and vw_followtask, and their procedures.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.
-- A project's projectvalue holds the codes of the stages it has been given, one character each;
-- it is finished when it holds its flow's completion code (f_flow.maxvalue).

CREATE TABLE f_flow (
  flowid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  flowname VARCHAR(30) NULL,
  purpose VARCHAR(50) NULL,
  mynames VARCHAR(200) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cycles INT NULL,
  descript LONGTEXT NULL,
  custflow LONGTEXT NULL,
  `maxvalue` VARCHAR(50) NULL,
  share INT NULL,
  userid INT NULL
);

CREATE TABLE f_stage (
  stageid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  flowid INT NULL,
  orderbyid INT NOT NULL DEFAULT 0,
  stagename VARCHAR(50) NULL,
  stagecode CHAR(1) NULL,
  standard VARCHAR(100) NULL,
  cycles INT NULL,
  rate DECIMAL(9,2) NOT NULL DEFAULT 0,
  custflow LONGTEXT NULL,
  custvalue VARCHAR(2000) NULL,
  reqcheck TINYINT(1) NOT NULL DEFAULT 0,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE f_task (
  taskid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  stageid INT NULL,
  taskname VARCHAR(50) NULL,
  purpose VARCHAR(500) NULL,
  execneed INT NULL,
  userneed VARCHAR(500) NULL,
  budgetmin DECIMAL(19,4) NULL,
  budgetmax DECIMAL(19,4) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE f_project (
  projectid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  gafferid INT NULL,
  gaffer VARCHAR(20) NULL,
  projectcode VARCHAR(30) NULL,
  petitioner VARCHAR(200) NULL,
  projectname VARCHAR(50) NULL,
  forecastsum DECIMAL(19,4) NULL,
  forecastpay DECIMAL(19,4) NULL,
  forecastrate DECIMAL(9,2) NULL,
  descript LONGTEXT NULL,
  custflow LONGTEXT NULL,
  sortid INT NULL,
  forecasttime DATETIME NULL,
  endtime DATETIME NULL,
  checkstate INT NOT NULL DEFAULT 0,
  checkmanid INT NULL,
  checkman VARCHAR(20) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  checktime DATETIME NULL,
  field1 VARCHAR(50) NULL, field2 VARCHAR(50) NULL, field3 VARCHAR(50) NULL, field4 VARCHAR(50) NULL,
  field5 VARCHAR(50) NULL, field6 VARCHAR(50) NULL, field7 VARCHAR(50) NULL, field8 VARCHAR(50) NULL,
  field9 VARCHAR(50) NULL, field10 VARCHAR(50) NULL,
  flowid INT NULL,
  projectvalue VARCHAR(50) NOT NULL DEFAULT '',
  resultid INT NOT NULL DEFAULT 0,
  remark VARCHAR(500) NULL
);

CREATE TABLE f_actioner (
  actionerid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT NULL,
  userid INT NULL,
  myname VARCHAR(50) NULL,
  setdate DATETIME NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE f_customer (
  fcustid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT NULL,
  custid INT NULL,
  iskey TINYINT(1) NOT NULL DEFAULT 0,
  sortid INT NULL,
  remark VARCHAR(500) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE f_contactman (
  fcontactmanid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT NULL,
  contactmanid INT NULL,
  sortid INT NULL,
  custid INT NULL,
  remark VARCHAR(500) NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE f_custneeds (
  needid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT NULL,
  userid INT NULL,
  myname VARCHAR(20) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  title VARCHAR(50) NULL,
  needs LONGTEXT NULL,
  custid INT NULL,
  needer VARCHAR(50) NULL,
  important INT NULL,
  solutions LONGTEXT NULL,
  backcontent VARCHAR(500) NULL,
  backtime DATETIME NULL
);

CREATE TABLE f_endproject (
  projectid INT NOT NULL PRIMARY KEY,
  factsum DECIMAL(19,4) NULL,
  factpay DECIMAL(19,4) NULL,
  factprofit DECIMAL(19,4) NULL,
  acceptstate INT NOT NULL DEFAULT 0,
  checkmanid VARCHAR(200) NULL,
  checkman VARCHAR(500) NULL,
  setdate DATETIME NULL,
  remarks VARCHAR(500) NULL
);

CREATE TABLE f_followstage (
  followid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  projectid INT NULL,
  stageid INT NULL,
  orderbyid INT NOT NULL DEFAULT 0,
  stagename VARCHAR(50) NULL,
  state INT NOT NULL DEFAULT 0,
  begintime DATETIME NULL,
  planend DATETIME NULL,
  endtime DATETIME NULL,
  cycles INT NULL,
  compare INT NULL,
  checkstate INT NOT NULL DEFAULT 0,
  checker VARCHAR(50) NULL,
  checkerid INT NULL,
  custstep VARCHAR(2000) NULL,
  teamusers VARCHAR(1000) NULL,
  teamuserids VARCHAR(500) NULL,
  myname VARCHAR(50) NULL,
  userid INT NOT NULL DEFAULT 0,
  plancost DECIMAL(19,4) NULL,
  cost DECIMAL(19,4) NULL,
  iscostout TINYINT(1) NOT NULL DEFAULT 0,
  number INT NOT NULL DEFAULT 0,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  reqcheck TINYINT(1) NOT NULL DEFAULT 0,
  rate DECIMAL(9,2) NOT NULL DEFAULT 0,
  custflow LONGTEXT NULL,
  custvalue VARCHAR(2000) NULL,
  gafferid INT NOT NULL DEFAULT 0,
  gaffer VARCHAR(20) NULL,
  stagecode CHAR(1) NULL,
  valuenum INT NULL
);

CREATE TABLE f_followtask (
  actionid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  followid INT NULL,
  projectid INT NULL,
  taskid INT NULL,
  title VARCHAR(100) NULL,
  contents VARCHAR(2000) NULL,
  begintime DATETIME NULL,
  endtime DATETIME NULL,
  mustdo TINYINT(1) NOT NULL DEFAULT 0,
  actionerid VARCHAR(500) NULL,
  actioners VARCHAR(1000) NULL,
  myname VARCHAR(50) NULL,
  userid INT NULL,
  checkstate INT NOT NULL DEFAULT 0,
  checker VARCHAR(50) NULL,
  checkerid INT NULL,
  success TINYINT(1) NULL,
  state INT NOT NULL DEFAULT 0,
  forecastcost DECIMAL(19,4) NULL,
  cost DECIMAL(19,4) NULL,
  setdate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  updatetime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  solutions VARCHAR(2000) NULL,
  custvalue VARCHAR(1000) NULL
);

-- A project's stages with the text of their state (sys_options, db/20_system.sql).
CREATE VIEW vw_followstage AS
  SELECT fs.*, IFNULL(o.optionText, '') AS statetext
  FROM f_followstage fs LEFT JOIN sys_options o ON o.optionID = fs.state;

-- Follow-up tasks with the names of their project, stage and template task.
CREATE VIEW vw_followtask AS
  SELECT ft.*, p.projectname, fs.stagename, t.taskname
  FROM f_followtask ft
    LEFT JOIN f_project p ON p.projectid = ft.projectid
    LEFT JOIN f_followstage fs ON fs.followid = ft.followid
    LEFT JOIN f_task t ON t.taskid = ft.taskid;

DELIMITER $$

-- Flows

CREATE PROCEDURE UP_f_flow_ADD(OUT flowid INT, flowname VARCHAR(30), purpose VARCHAR(50), mynames VARCHAR(200),
  setdate DATETIME, updatetime DATETIME, cycles INT, descript LONGTEXT, custflow LONGTEXT, `maxvalue` VARCHAR(50),
  share INT, userid INT)
BEGIN
  INSERT INTO f_flow (flowname, purpose, mynames, setdate, updatetime, cycles, descript, custflow, `maxvalue`, share,
    userid)
  VALUES (flowname, purpose, mynames, IFNULL(setdate, NOW()), IFNULL(updatetime, NOW()), cycles, descript, custflow,
    `maxvalue`, share, userid);
  SET flowid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_f_flow_Update(flowid INT, flowname VARCHAR(30), purpose VARCHAR(50), mynames VARCHAR(200),
  setdate DATETIME, cycles INT, descript LONGTEXT, custflow LONGTEXT, share INT)
BEGIN
  UPDATE f_flow f SET f.flowname = flowname, f.purpose = purpose, f.mynames = mynames,
    f.setdate = IFNULL(setdate, f.setdate), f.cycles = cycles, f.descript = descript, f.custflow = custflow,
    f.share = share, f.updatetime = NOW()
  WHERE f.flowid = flowid;
END $$

-- A flow that a project follows stays; otherwise it goes with its stages and their tasks.
CREATE PROCEDURE UP_f_flow_Delete(flowid INT, OUT result TINYINT(1))
BEGIN
  SET result = 0;
  IF NOT EXISTS (SELECT 1 FROM f_project p WHERE p.flowid = flowid) THEN
    DELETE t FROM f_task t JOIN f_stage s ON s.stageid = t.stageid WHERE s.flowid = flowid;
    DELETE s FROM f_stage s WHERE s.flowid = flowid;
    DELETE f FROM f_flow f WHERE f.flowid = flowid;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- Copies a flow with its stages and their tasks to each user of the list, or to the user himself when it is empty.
CREATE PROCEDURE UP_CopyFlow(flowid INT, userid INT, userids VARCHAR(500))
BEGIN
  DECLARE v_users VARCHAR(500) DEFAULT IFNULL(NULLIF(TRIM(userids), ''), CAST(userid AS CHAR));
  DECLARE v_n INT DEFAULT 1;
  DECLARE v_user VARCHAR(20);
  DECLARE v_flow INT;
  DECLARE v_stage INT;
  DECLARE v_newstage INT;
  WHILE v_n <= 1 + LENGTH(v_users) - LENGTH(REPLACE(v_users, ',', '')) DO
    SET v_user = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(v_users, ',', v_n), ',', -1));
    IF v_user <> '' THEN
      INSERT INTO f_flow (flowname, purpose, mynames, setdate, updatetime, cycles, descript, custflow, `maxvalue`,
        share, userid)
      SELECT f.flowname, f.purpose, f.mynames, NOW(), NOW(), f.cycles, f.descript, f.custflow, f.`maxvalue`, f.share,
        v_user
      FROM f_flow f WHERE f.flowid = flowid;
      SET v_flow = LAST_INSERT_ID();
      SET v_stage = (SELECT MIN(s.stageid) FROM f_stage s WHERE s.flowid = flowid);
      WHILE v_stage IS NOT NULL DO
        INSERT INTO f_stage (flowid, orderbyid, stagename, stagecode, standard, cycles, rate, custflow, custvalue,
          reqcheck)
        SELECT v_flow, s.orderbyid, s.stagename, s.stagecode, s.standard, s.cycles, s.rate, s.custflow, s.custvalue,
          s.reqcheck
        FROM f_stage s WHERE s.stageid = v_stage;
        SET v_newstage = LAST_INSERT_ID();
        INSERT INTO f_task (stageid, taskname, purpose, execneed, userneed, budgetmin, budgetmax)
        SELECT v_newstage, t.taskname, t.purpose, t.execneed, t.userneed, t.budgetmin, t.budgetmax
        FROM f_task t WHERE t.stageid = v_stage ORDER BY t.taskid;
        SET v_stage = (SELECT MIN(s.stageid) FROM f_stage s WHERE s.flowid = flowid AND s.stageid > v_stage);
      END WHILE;
    END IF;
    SET v_n = v_n + 1;
  END WHILE;
END $$

-- Stages of a flow

CREATE PROCEDURE UP_f_stage_ADD(OUT stageid INT, flowid INT, orderbyid INT, stagename VARCHAR(50), stagecode CHAR(1),
  standard VARCHAR(100), cycles INT, rate DECIMAL(9,2), custflow LONGTEXT, custvalue VARCHAR(2000),
  reqcheck TINYINT(1))
BEGIN
  INSERT INTO f_stage (flowid, orderbyid, stagename, stagecode, standard, cycles, rate, custflow, custvalue, reqcheck)
  VALUES (flowid, IFNULL(orderbyid, 0), stagename, stagecode, standard, cycles, IFNULL(rate, 0), custflow, custvalue,
    IFNULL(reqcheck, 0));
  SET stageid = LAST_INSERT_ID();
END $$

-- A stage code is one per flow: an update that would give a second stage of the flow the same code is refused.
CREATE PROCEDURE UP_f_stage_Update(stageid INT, orderbyid INT, stagename VARCHAR(50), stagecode CHAR(5),
  standard VARCHAR(100), cycles INT, rate DECIMAL(9,2), custflow LONGTEXT, custvalue VARCHAR(2000),
  reqcheck TINYINT(1), OUT result TINYINT(1))
BEGIN
  SET result = 0;
  IF NOT EXISTS (SELECT 1 FROM f_stage s JOIN f_stage o ON o.flowid = s.flowid AND o.stageid <> s.stageid
                 WHERE s.stageid = stageid AND o.stagecode = stagecode) THEN
    UPDATE f_stage s SET s.orderbyid = IFNULL(orderbyid, s.orderbyid), s.stagename = stagename,
      s.stagecode = stagecode, s.standard = standard, s.cycles = cycles, s.rate = IFNULL(rate, 0),
      s.custflow = custflow, s.custvalue = custvalue, s.reqcheck = IFNULL(reqcheck, 0), s.updatetime = NOW()
    WHERE s.stageid = stageid;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- A stage that a project has taken on stays; otherwise it goes with its tasks.
CREATE PROCEDURE UP_f_stage_Delete(stageid INT, flowid INT, OUT result TINYINT(1))
BEGIN
  SET result = 0;
  IF NOT EXISTS (SELECT 1 FROM f_followstage fs WHERE fs.stageid = stageid) THEN
    DELETE t FROM f_task t JOIN f_stage s ON s.stageid = t.stageid WHERE s.stageid = stageid AND s.flowid = flowid;
    DELETE s FROM f_stage s WHERE s.stageid = stageid AND s.flowid = flowid;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- The stages in the order of the list.
CREATE PROCEDURE UP_f_stage_SetOrderby(stageids VARCHAR(500))
BEGIN
  DECLARE v_ids VARCHAR(500) DEFAULT IFNULL(stageids, '');
  DECLARE v_n INT DEFAULT 1;
  WHILE v_n <= 1 + LENGTH(v_ids) - LENGTH(REPLACE(v_ids, ',', '')) DO
    UPDATE f_stage s SET s.orderbyid = v_n
    WHERE s.stageid = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(v_ids, ',', v_n), ',', -1));
    SET v_n = v_n + 1;
  END WHILE;
END $$

-- The stages of a flow for a project to pick from; selected counts the project's stages made from each.
CREATE PROCEDURE UP_f_SelectStage(flowid INT, projectid INT)
BEGIN
  SELECT s.stageid, s.flowid, s.orderbyid, s.stagename, s.stagecode, s.standard, s.cycles, s.rate, s.custflow,
    s.custvalue, s.reqcheck,
    (SELECT COUNT(*) FROM f_followstage fs WHERE fs.projectid = projectid AND fs.stageid = s.stageid) AS selected
  FROM f_stage s WHERE s.flowid = flowid ORDER BY s.orderbyid, s.stageid;
END $$

-- Tasks of a stage

CREATE PROCEDURE UP_f_task_ADD(OUT taskid INT, stageid INT, taskname VARCHAR(50), purpose VARCHAR(500), execneed INT,
  userneed VARCHAR(500), budgetmin DECIMAL(19,4), budgetmax DECIMAL(19,4))
BEGIN
  INSERT INTO f_task (stageid, taskname, purpose, execneed, userneed, budgetmin, budgetmax)
  VALUES (stageid, taskname, purpose, execneed, userneed, budgetmin, budgetmax);
  SET taskid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_f_task_Update(taskid INT, taskname VARCHAR(50), purpose VARCHAR(500), execneed INT,
  userneed VARCHAR(500), budgetmin DECIMAL(19,4), budgetmax DECIMAL(19,4))
BEGIN
  UPDATE f_task t SET t.taskname = taskname, t.purpose = purpose, t.execneed = execneed, t.userneed = userneed,
    t.budgetmin = budgetmin, t.budgetmax = budgetmax, t.updatetime = NOW()
  WHERE t.taskid = taskid;
END $$

-- A task that a project follows up stays.
CREATE PROCEDURE UP_f_task_Delete(stageid INT, taskid INT, OUT result TINYINT(1))
BEGIN
  SET result = 0;
  IF NOT EXISTS (SELECT 1 FROM f_followtask ft WHERE ft.taskid = taskid) THEN
    DELETE t FROM f_task t WHERE t.taskid = taskid AND t.stageid = stageid;
    SET result = ROW_COUNT() > 0;
  END IF;
END $$

-- Projects

-- The participants of a project from a list of user ids and the list of their names in the same order.
CREATE PROCEDURE UP_f_SetActioners(projectid INT, actionerid VARCHAR(800), actionername VARCHAR(2000))
BEGIN
  DECLARE v_ids VARCHAR(800) DEFAULT IFNULL(actionerid, '');
  DECLARE v_names VARCHAR(2000) DEFAULT IFNULL(actionername, '');
  DECLARE v_n INT DEFAULT 1;
  DECLARE v_id VARCHAR(20);
  DELETE a FROM f_actioner a WHERE a.projectid = projectid;
  WHILE v_n <= 1 + LENGTH(v_ids) - LENGTH(REPLACE(v_ids, ',', '')) DO
    SET v_id = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(v_ids, ',', v_n), ',', -1));
    IF v_id <> '' THEN
      INSERT INTO f_actioner (projectid, userid, myname)
      VALUES (projectid, v_id, TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(v_names, ',', v_n), ',', -1)));
    END IF;
    SET v_n = v_n + 1;
  END WHILE;
END $$

-- A new project with its key customer and its participants.
CREATE PROCEDURE UP_f_project_ADD(userid INT, myname VARCHAR(20), gafferid INT, gaffer VARCHAR(20),
  projectcode VARCHAR(30), petitioner VARCHAR(200), projectname VARCHAR(50), forecastsum DECIMAL(19,4),
  forecastpay DECIMAL(19,4), forecastrate DECIMAL(9,2), sortid INT, forecasttime DATETIME, setdate DATETIME,
  field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50), field5 VARCHAR(50),
  field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50), field10 VARCHAR(50), flowid INT,
  remark VARCHAR(500), custid INT, actionerid VARCHAR(800), actionername VARCHAR(2000))
BEGIN
  DECLARE v_project INT;
  INSERT INTO f_project (userid, myname, gafferid, gaffer, projectcode, petitioner, projectname, forecastsum,
    forecastpay, forecastrate, sortid, forecasttime, setdate, field1, field2, field3, field4, field5, field6, field7,
    field8, field9, field10, flowid, remark)
  VALUES (userid, myname, gafferid, gaffer, projectcode, petitioner, projectname, forecastsum, forecastpay,
    forecastrate, sortid, forecasttime, IFNULL(setdate, NOW()), field1, field2, field3, field4, field5, field6, field7,
    field8, field9, field10, flowid, remark);
  SET v_project = LAST_INSERT_ID();
  IF IFNULL(custid, 0) > 0 THEN
    INSERT INTO f_customer (projectid, custid, iskey, userid, myname) VALUES (v_project, custid, 1, userid, myname);
  END IF;
  CALL UP_f_SetActioners(v_project, actionerid, actionername);
END $$

-- Changes a project; a new key customer takes the old one's place (and the old one's contact people leave
-- the project); updateaction = 1 sets the participants anew from the lists.
CREATE PROCEDURE UP_f_project_Update(projectid INT, gafferid INT, gaffer VARCHAR(20), projectcode VARCHAR(30),
  petitioner VARCHAR(200), projectname VARCHAR(50), forecastsum DECIMAL(19,4), forecastpay DECIMAL(19,4),
  forecastrate DECIMAL(9,2), descript LONGTEXT, custflow LONGTEXT, sortid INT, forecasttime DATETIME,
  setdate DATETIME, field1 VARCHAR(50), field2 VARCHAR(50), field3 VARCHAR(50), field4 VARCHAR(50),
  field5 VARCHAR(50), field6 VARCHAR(50), field7 VARCHAR(50), field8 VARCHAR(50), field9 VARCHAR(50),
  field10 VARCHAR(50), custid INT, flowid INT, remark VARCHAR(500), actionerid VARCHAR(800),
  actionername VARCHAR(2000), oldcustid INT, updateaction TINYINT(1), userid INT, myname VARCHAR(20))
BEGIN
  IF IFNULL(custid, 0) <> IFNULL(oldcustid, 0) THEN
    DELETE c FROM f_contactman c WHERE c.projectid = projectid AND c.custid = oldcustid;
    UPDATE f_customer c SET c.custid = custid WHERE c.projectid = projectid AND c.custid = oldcustid;
    IF ROW_COUNT() = 0 AND IFNULL(custid, 0) > 0 THEN
      INSERT INTO f_customer (projectid, custid, iskey, userid, myname) VALUES (projectid, custid, 1, userid, myname);
    END IF;
  END IF;
  IF updateaction THEN
    CALL UP_f_SetActioners(projectid, actionerid, actionername);
  END IF;
  UPDATE f_project p SET p.gafferid = gafferid, p.gaffer = gaffer, p.projectcode = projectcode,
    p.petitioner = petitioner, p.projectname = projectname, p.forecastsum = forecastsum, p.forecastpay = forecastpay,
    p.forecastrate = forecastrate, p.descript = descript, p.custflow = custflow, p.sortid = sortid,
    p.forecasttime = forecasttime, p.setdate = IFNULL(setdate, p.setdate), p.field1 = field1, p.field2 = field2,
    p.field3 = field3, p.field4 = field4, p.field5 = field5, p.field6 = field6, p.field7 = field7, p.field8 = field8,
    p.field9 = field9, p.field10 = field10, p.flowid = flowid, p.remark = remark
  WHERE p.projectid = projectid;
END $$

-- Only the project's creator or the person in charge of it may delete it: result 1 deleted (with all that
-- belongs to the project), 0 refused or not found.
CREATE PROCEDURE UP_f_project_Delete(projectid INT, userid INT, OUT result INT)
BEGIN
  SET result = 0;
  IF EXISTS (SELECT 1 FROM f_project p WHERE p.projectid = projectid AND (p.userid = userid OR p.gafferid = userid))
  THEN
    DELETE t FROM f_followtask t WHERE t.projectid = projectid;
    DELETE s FROM f_followstage s WHERE s.projectid = projectid;
    DELETE c FROM f_customer c WHERE c.projectid = projectid;
    DELETE c FROM f_contactman c WHERE c.projectid = projectid;
    DELETE n FROM f_custneeds n WHERE n.projectid = projectid;
    DELETE a FROM f_actioner a WHERE a.projectid = projectid;
    DELETE e FROM f_endproject e WHERE e.projectid = projectid;
    DELETE p FROM f_project p WHERE p.projectid = projectid;
    SET result = 1;
  END IF;
END $$

-- A project with its flow's completion code, and what the project screen shows of it.
CREATE PROCEDURE UP_f_project_GetModel(projectid INT, OUT customer VARCHAR(200), OUT flowname VARCHAR(30),
  OUT actioners VARCHAR(1000), OUT result VARCHAR(10), OUT checkstate VARCHAR(10), OUT custid INT,
  OUT endproject TINYINT(1), OUT isfinished TINYINT(1))
BEGIN
  SET custid = IFNULL((SELECT c.custid FROM f_customer c WHERE c.projectid = projectid
                       ORDER BY c.iskey DESC, c.fcustid LIMIT 1), 0);
  SET customer = IFNULL((SELECT b.custname FROM c_custbase b WHERE b.custid = custid), '');
  SET flowname = IFNULL((SELECT f.flowname FROM f_project p JOIN f_flow f ON f.flowid = p.flowid
                         WHERE p.projectid = projectid), '');
  SET actioners = IFNULL((SELECT GROUP_CONCAT(a.myname ORDER BY a.actionerid SEPARATOR ',') FROM f_actioner a
                          WHERE a.projectid = projectid), '');
  SET result = IFNULL((SELECT o.optionText FROM f_project p JOIN sys_options o ON o.optionID = p.resultid
                       WHERE p.projectid = projectid), '');
  SET checkstate = IFNULL((SELECT o.optionText FROM f_project p JOIN sys_options o ON o.optionID = p.checkstate
                           WHERE p.projectid = projectid), '');
  SET endproject = EXISTS (SELECT 1 FROM f_endproject e WHERE e.projectid = projectid);
  SET isfinished = EXISTS (SELECT 1 FROM f_project p JOIN f_flow f ON f.flowid = p.flowid
                           WHERE p.projectid = projectid AND IFNULL(f.`maxvalue`, '') <> ''
                             AND LOCATE(f.`maxvalue`, p.projectvalue) > 0);
  SELECT p.*, f.`maxvalue` FROM f_project p LEFT JOIN f_flow f ON f.flowid = p.flowid WHERE p.projectid = projectid;
END $$

-- A project's customers, needs and closing

CREATE PROCEDURE UP_f_customer_ADD(OUT fcustid INT, projectid INT, custid INT, iskey TINYINT(1), sortid INT,
  remark VARCHAR(500), userid INT, myname VARCHAR(20))
BEGIN
  INSERT INTO f_customer (projectid, custid, iskey, sortid, remark, userid, myname)
  VALUES (projectid, custid, IFNULL(iskey, 0), sortid, remark, userid, myname);
  SET fcustid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_f_customer_Update(fcustid INT, iskey TINYINT(1), sortid INT, remark VARCHAR(500))
BEGIN
  UPDATE f_customer c SET c.iskey = IFNULL(iskey, 0), c.sortid = sortid, c.remark = remark WHERE c.fcustid = fcustid;
END $$

-- A customer leaves the project with his contact people.
CREATE PROCEDURE UP_f_customer_Delete(fcustid INT, custid INT, projectid INT)
BEGIN
  DELETE m FROM f_contactman m WHERE m.projectid = projectid AND m.custid = custid;
  DELETE c FROM f_customer c WHERE c.fcustid = fcustid;
END $$

CREATE PROCEDURE UP_f_custneeds_ADD(OUT needid INT, projectid INT, userid INT, myname VARCHAR(20), setdate DATETIME,
  title VARCHAR(50), custid INT, needer VARCHAR(50), important INT)
BEGIN
  INSERT INTO f_custneeds (projectid, userid, myname, setdate, title, custid, needer, important)
  VALUES (projectid, userid, myname, IFNULL(setdate, NOW()), title, custid, needer, important);
  SET needid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_f_custneeds_Update(needid INT, userid INT, myname VARCHAR(20), setdate DATETIME,
  title VARCHAR(50), needs LONGTEXT, custid INT, needer VARCHAR(50), important INT, solutions LONGTEXT,
  backcontent VARCHAR(500), backtime DATETIME)
BEGIN
  UPDATE f_custneeds n SET n.userid = userid, n.myname = myname, n.setdate = IFNULL(setdate, n.setdate),
    n.title = title, n.needs = needs, n.custid = custid, n.needer = needer, n.important = important,
    n.solutions = solutions, n.backcontent = backcontent, n.backtime = backtime
  WHERE n.needid = needid;
END $$

-- Closing a project: its figures, and the project's end time.
CREATE PROCEDURE UP_f_endproject_ADD(projectid INT, factsum DECIMAL(19,4), factpay DECIMAL(19,4),
  factprofit DECIMAL(19,4), acceptstate INT, checkmanid VARCHAR(200), checkman VARCHAR(500), setdate DATETIME,
  remarks VARCHAR(500))
BEGIN
  INSERT INTO f_endproject (projectid, factsum, factpay, factprofit, acceptstate, checkmanid, checkman, setdate,
    remarks)
  VALUES (projectid, factsum, factpay, factprofit, IFNULL(acceptstate, 0), checkmanid, checkman,
    IFNULL(setdate, NOW()), remarks);
  UPDATE f_project p SET p.endtime = IFNULL(setdate, NOW()) WHERE p.projectid = projectid;
END $$

CREATE PROCEDURE UP_f_endproject_Update(projectid INT, factsum DECIMAL(19,4), factpay DECIMAL(19,4),
  factprofit DECIMAL(19,4), acceptstate INT, checkmanid VARCHAR(200), checkman VARCHAR(500), setdate DATETIME,
  remarks VARCHAR(500))
BEGIN
  UPDATE f_endproject e SET e.factsum = factsum, e.factpay = factpay, e.factprofit = factprofit,
    e.acceptstate = IFNULL(acceptstate, 0), e.checkmanid = checkmanid, e.checkman = checkman,
    e.setdate = IFNULL(setdate, e.setdate), e.remarks = remarks
  WHERE e.projectid = projectid;
END $$

CREATE PROCEDURE UP_f_endproject_GetModel(projectid INT)
BEGIN
  SELECT e.* FROM f_endproject e WHERE e.projectid = projectid;
END $$

-- A project's stages

-- A stage taken on by a project goes last, and its code joins the project's value.
CREATE PROCEDURE UP_f_followstage_ADD(OUT followid INT, projectid INT, stageid INT, stagename VARCHAR(50), state INT,
  begintime DATETIME, planend DATETIME, custstep VARCHAR(2000), teamusers VARCHAR(1000), teamuserids VARCHAR(500),
  myname VARCHAR(50), userid INT, plancost DECIMAL(19,4), setdate DATETIME, updatetime DATETIME,
  reqcheck TINYINT(1), rate DECIMAL(9,2), custflow LONGTEXT, custvalue VARCHAR(2000), gafferid INT,
  gaffer VARCHAR(20), stagecode CHAR(1), valuenum INT)
BEGIN
  INSERT INTO f_followstage (projectid, stageid, orderbyid, stagename, state, begintime, planend, cycles, custstep,
    teamusers, teamuserids, myname, userid, plancost, setdate, updatetime, reqcheck, rate, custflow, custvalue,
    gafferid, gaffer, stagecode, valuenum)
  SELECT projectid, stageid, IFNULL(MAX(fs.orderbyid), 0) + 1, stagename, IFNULL(state, 0), begintime, planend,
    DATEDIFF(planend, begintime), custstep, teamusers, teamuserids, myname, IFNULL(userid, 0), plancost,
    IFNULL(setdate, NOW()), IFNULL(updatetime, NOW()), IFNULL(reqcheck, 0), IFNULL(rate, 0), custflow, custvalue,
    IFNULL(gafferid, 0), gaffer, stagecode, valuenum
  FROM f_followstage fs WHERE fs.projectid = projectid;
  SET followid = LAST_INSERT_ID();
  UPDATE f_project p SET p.projectvalue = CONCAT(p.projectvalue, IFNULL(stagecode, '')) WHERE p.projectid = projectid;
END $$

-- Changes a project's stage; compare is the actual time in days less the planned; a changed code takes the
-- old code's place in the project's value.
CREATE PROCEDURE UP_f_followstage_Update(followid INT, projectid INT, stageid INT, stagename VARCHAR(50), state INT,
  begintime DATETIME, planend DATETIME, endtime DATETIME, cycles INT, checkstate INT, checker VARCHAR(50),
  checkerid INT, custstep VARCHAR(2000), teamusers VARCHAR(1000), teamuserids VARCHAR(500), plancost DECIMAL(19,4),
  cost DECIMAL(19,4), iscostout TINYINT(1), number INT, setdate DATETIME, reqcheck TINYINT(1), rate DECIMAL(9,2),
  custflow LONGTEXT, custvalue VARCHAR(2000), gafferid INT, gaffer VARCHAR(20), stagecode CHAR(1), valuenum INT,
  oldstagecode CHAR(1))
BEGIN
  IF IFNULL(oldstagecode, '') <> '' AND IFNULL(stagecode, '') <> '' AND oldstagecode <> stagecode THEN
    UPDATE f_project p SET p.projectvalue = INSERT(p.projectvalue, LOCATE(oldstagecode, p.projectvalue), 1, stagecode)
    WHERE p.projectid = projectid;
  END IF;
  UPDATE f_followstage fs SET fs.stageid = stageid, fs.stagename = stagename, fs.state = IFNULL(state, 0),
    fs.begintime = begintime, fs.planend = planend, fs.endtime = endtime, fs.cycles = cycles,
    fs.compare = DATEDIFF(endtime, begintime) - cycles, fs.checkstate = IFNULL(checkstate, 0), fs.checker = checker,
    fs.checkerid = checkerid, fs.custstep = custstep, fs.teamusers = teamusers, fs.teamuserids = teamuserids,
    fs.plancost = plancost, fs.cost = cost, fs.iscostout = IFNULL(iscostout, 0), fs.number = IFNULL(number, 0),
    fs.setdate = IFNULL(setdate, fs.setdate), fs.updatetime = NOW(), fs.reqcheck = IFNULL(reqcheck, 0),
    fs.rate = IFNULL(rate, 0), fs.custflow = custflow, fs.custvalue = custvalue, fs.gafferid = IFNULL(gafferid, 0),
    fs.gaffer = gaffer, fs.stagecode = stagecode, fs.valuenum = valuenum
  WHERE fs.followid = followid;
END $$

-- A project's stage goes with its follow-up tasks and its code leaves the project's value; result is the
-- number of stages deleted.
CREATE PROCEDURE UP_f_followstage_Delete(followid INT, projectid INT, OUT result INT)
BEGIN
  DECLARE v_code CHAR(1) DEFAULT (SELECT fs.stagecode FROM f_followstage fs
                                  WHERE fs.followid = followid AND fs.projectid = projectid);
  DELETE t FROM f_followtask t WHERE t.followid = followid AND t.projectid = projectid;
  DELETE fs FROM f_followstage fs WHERE fs.followid = followid AND fs.projectid = projectid;
  SET result = ROW_COUNT();
  IF result > 0 AND IFNULL(v_code, '') <> '' THEN
    UPDATE f_project p SET p.projectvalue = INSERT(p.projectvalue, LOCATE(v_code, p.projectvalue), 1, '')
    WHERE p.projectid = projectid;
  END IF;
END $$

CREATE PROCEDURE UP_f_followstage_GetModel(followid INT, OUT stagemodelname VARCHAR(50))
BEGIN
  SET stagemodelname = (SELECT s.stagename FROM f_followstage fs JOIN f_stage s ON s.stageid = fs.stageid
                        WHERE fs.followid = followid);
  SELECT fs.* FROM f_followstage fs WHERE fs.followid = followid;
END $$

CREATE PROCEDURE UP_f_followstage_SetOrderby(followids VARCHAR(500))
BEGIN
  DECLARE v_ids VARCHAR(500) DEFAULT IFNULL(followids, '');
  DECLARE v_n INT DEFAULT 1;
  WHILE v_n <= 1 + LENGTH(v_ids) - LENGTH(REPLACE(v_ids, ',', '')) DO
    UPDATE f_followstage fs SET fs.orderbyid = v_n
    WHERE fs.followid = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(v_ids, ',', v_n), ',', -1));
    SET v_n = v_n + 1;
  END WHILE;
END $$

-- Follow-up tasks

CREATE PROCEDURE UP_f_followtask_ADD(OUT actionid INT, followid INT, projectid INT, taskid INT, title VARCHAR(100),
  contents VARCHAR(2000), begintime DATETIME, mustdo TINYINT(1), actionerid VARCHAR(500), actioners VARCHAR(1000),
  myname VARCHAR(50), userid INT, state INT, forecastcost DECIMAL(19,4), setdate DATETIME, updatetime DATETIME,
  solutions VARCHAR(2000), custvalue VARCHAR(1000))
BEGIN
  INSERT INTO f_followtask (followid, projectid, taskid, title, contents, begintime, mustdo, actionerid, actioners,
    myname, userid, state, forecastcost, setdate, updatetime, solutions, custvalue)
  VALUES (followid, projectid, taskid, title, contents, begintime, IFNULL(mustdo, 0), actionerid, actioners, myname,
    userid, IFNULL(state, 0), forecastcost, IFNULL(setdate, NOW()), IFNULL(updatetime, NOW()), solutions, custvalue);
  SET actionid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_f_followtask_Update(actionid INT, taskid INT, title VARCHAR(100), contents VARCHAR(2000),
  begintime DATETIME, endtime DATETIME, mustdo TINYINT(1), actionerid VARCHAR(500), actioners VARCHAR(1000),
  checkstate INT, checker VARCHAR(50), checkerid INT, success TINYINT(1), state INT, forecastcost DECIMAL(19,4),
  cost DECIMAL(19,4), setdate DATETIME, solutions VARCHAR(2000), custvalue VARCHAR(1000))
BEGIN
  UPDATE f_followtask t SET t.taskid = taskid, t.title = title, t.contents = contents, t.begintime = begintime,
    t.endtime = endtime, t.mustdo = IFNULL(mustdo, 0), t.actionerid = actionerid, t.actioners = actioners,
    t.checkstate = IFNULL(checkstate, 0), t.checker = checker, t.checkerid = checkerid, t.success = success,
    t.state = IFNULL(state, 0), t.forecastcost = forecastcost, t.cost = cost, t.setdate = IFNULL(setdate, t.setdate),
    t.updatetime = NOW(), t.solutions = solutions, t.custvalue = custvalue
  WHERE t.actionid = actionid;
END $$

CREATE PROCEDURE UP_f_followtask_Delete(actionid INT, projectid INT)
BEGIN
  DELETE t FROM f_followtask t WHERE t.actionid = actionid AND t.projectid = projectid;
END $$

-- A follow-up task (none for actionid 0) with the name of its template task (taskid, or the task's own) and
-- that task's stage, the ids of its project's customers, and whether the project has been closed.
CREATE PROCEDURE UP_f_followtask_GetModel(actionid INT, taskid INT, OUT taskname VARCHAR(50),
  OUT stagename VARCHAR(50), OUT stageid INT, OUT custids VARCHAR(2000), OUT IsEndProject TINYINT(1))
BEGIN
  DECLARE v_task INT DEFAULT IFNULL(NULLIF(taskid, 0), (SELECT ft.taskid FROM f_followtask ft
                                                         WHERE ft.actionid = actionid));
  DECLARE v_project INT DEFAULT (SELECT ft.projectid FROM f_followtask ft WHERE ft.actionid = actionid);
  SET taskname = IFNULL((SELECT t.taskname FROM f_task t WHERE t.taskid = v_task), '');
  SET stageid = (SELECT t.stageid FROM f_task t WHERE t.taskid = v_task);
  SET stagename = IFNULL((SELECT s.stagename FROM f_stage s WHERE s.stageid = stageid), '');
  SET custids = IFNULL((SELECT GROUP_CONCAT(c.custid ORDER BY c.fcustid SEPARATOR ',') FROM f_customer c
                        WHERE c.projectid = v_project), '');
  SET IsEndProject = EXISTS (SELECT 1 FROM f_endproject e WHERE e.projectid = v_project);
  SELECT ft.* FROM f_followtask ft WHERE ft.actionid = actionid;
END $$

DELIMITER ;
