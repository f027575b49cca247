-- System settings: drop-down options (sys_options), custom fields (sys_field_N), product and note sorts (sys_sort),
-- business lines (sys_biz), provinces, cities and areas. Read at start-up into the Allerex.SMS.SysOperation caches.
-- Procedure parameters carry the DAL's names without @; inside a body every column is qualified.

-- Options of a (tableid, columnid): tableid is SysOperation's OptionTable, columnid the E_* value (the sys_field id of the column).
-- iswrite 0 marks the fixed options the code reads by id; they cannot be deleted.
CREATE TABLE sys_options (
  optionID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  tablename VARCHAR(30) NULL,
  tableid INT NOT NULL DEFAULT 0,
  columnname VARCHAR(50) NULL,
  columnid INT NOT NULL DEFAULT 0,
  optionText VARCHAR(50) NULL,
  remark VARCHAR(50) NULL,
  orderbyid INT NOT NULL DEFAULT 0,
  iswrite BOOLEAN NOT NULL DEFAULT 1
);

-- Field settings of the views (tableid is SysOperation's FiledTable); columnType 0 text, 1 dictionary; valueType the SQL type id.
CREATE TABLE sys_field_N (
  fieldID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  tablename VARCHAR(50) NULL,
  tableid INT NULL,
  columnName VARCHAR(50) NULL,
  columnType INT NOT NULL DEFAULT 0,
  columnText VARCHAR(50) NULL,
  columnWidth INT NOT NULL DEFAULT 80,
  columnShow INT NOT NULL DEFAULT 1,
  valueType INT NOT NULL DEFAULT 231,
  isfield BOOLEAN NOT NULL DEFAULT 1,
  orderbyid INT NOT NULL DEFAULT 0,
  remark VARCHAR(50) NULL
);

-- type 0 product sorts, 1 and 2 the two note sorts.
CREATE TABLE sys_sort (
  sortid INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(100) NULL,
  parentid INT NOT NULL DEFAULT 0,
  layer INT NOT NULL DEFAULT 1,
  type INT NOT NULL DEFAULT 0
);

CREATE TABLE sys_biz (
  bizID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  bizName VARCHAR(50) NULL,
  description LONGTEXT NULL
);

CREATE TABLE sys_province (
  code INT NOT NULL PRIMARY KEY,
  name VARCHAR(50) NULL
);

CREATE TABLE sys_city (
  code INT NOT NULL PRIMARY KEY,
  name VARCHAR(50) NULL,
  provinceId INT NULL
);

CREATE TABLE sys_area (
  code INT NOT NULL PRIMARY KEY,
  name VARCHAR(50) NULL,
  cityId INT NULL
);

-- The common options (tableid 0) with the ids the code reads: state 8 is completed, checkstate 2 and 5 are approved.
INSERT INTO sys_options (optionID, tablename, tableid, columnname, columnid, optionText, orderbyid, iswrite) VALUES
 (1, 'commom', 0, 'checkstate', 1, '待审核', 1, 0), (2, 'commom', 0, 'checkstate', 1, '审核通过', 2, 0),
 (3, 'commom', 0, 'checkstate', 1, '审核未通过', 3, 0), (4, 'commom', 0, 'checkstate', 1, '审核中', 4, 0),
 (5, 'commom', 0, 'checkstate', 1, '免审核', 5, 0),
 (6, 'commom', 0, 'state', 2, '未开始', 1, 0), (7, 'commom', 0, 'state', 2, '进行中', 2, 0),
 (8, 'commom', 0, 'state', 2, '已完成', 3, 0), (9, 'commom', 0, 'state', 2, '已取消', 4, 0),
 (10, 'commom', 0, 'importantlevel', 3, '一般', 1, 0), (11, 'commom', 0, 'importantlevel', 3, '重要', 2, 0),
 (12, 'commom', 0, 'importantlevel', 3, '非常重要', 3, 0),
 (13, 'commom', 0, 'resultid', 4, '成功', 1, 0), (14, 'commom', 0, 'resultid', 4, '失败', 2, 0),
 (15, 'commom', 0, 'resultid', 4, '待定', 3, 0),
 (16, 'commom', 0, 'acceptstate', 5, '未受理', 1, 0), (17, 'commom', 0, 'acceptstate', 5, '已受理', 2, 0),
 (18, 'commom', 0, 'acceptstate', 5, '已处理', 3, 0),
 (19, 'commom', 0, 'business', 548, '咨询', 1, 0), (20, 'commom', 0, 'business', 548, '投诉', 2, 0),
 (21, 'commom', 0, 'business', 548, '建议', 3, 0);

-- The options of each table column (SysOperation's E_* enums); ids follow on, orderbyid is set below.
INSERT INTO sys_options (tablename, tableid, columnname, columnid, optionText) VALUES
 ('f_project', 4, 'sortid', 50, '软件项目'), ('f_project', 4, 'sortid', 50, '硬件项目'), ('f_project', 4, 'sortid', 50, '服务项目'),
 ('a_advice', 7, 'styleid', 147, '文字'), ('a_advice', 7, 'styleid', 147, '图片'),
 ('a_advice', 7, 'sortid', 148, '销售'), ('a_advice', 7, 'sortid', 148, '服务'),
 ('a_advice', 7, 'kind', 153, '成功案例'), ('a_advice', 7, 'kind', 153, '失败案例'),
 ('a_trainplan', 8, 'kind', 172, '内训'), ('a_trainplan', 8, 'kind', 172, '外训'),
 ('a_course', 10, 'source', 189, '内部'), ('a_course', 10, 'source', 189, '外部'),
 ('a_course', 10, 'sortid', 194, '销售技巧'), ('a_course', 10, 'sortid', 194, '产品知识'),
 ('a_course', 10, 'actionid', 195, '必修'), ('a_course', 10, 'actionid', 195, '选修'),
 ('a_chapter', 11, 'sortid', 202, '基础'), ('a_chapter', 11, 'sortid', 202, '进阶'),
 ('a_learn', 12, 'kind', 217, '视频'), ('a_learn', 12, 'kind', 217, '文档'),
 ('a_practice', 13, 'kind', 225, '单选'), ('a_practice', 13, 'kind', 225, '多选'),
 ('a_paper', 14, 'sortid', 241, '月考'), ('a_paper', 14, 'sortid', 241, '年考'),
 ('a_exams', 15, 'sortid', 245, '入职考试'), ('a_exams', 15, 'sortid', 245, '晋级考试'),
 ('aim_aim', 17, 'aimtypeid', 262, '月度目标'), ('aim_aim', 17, 'aimtypeid', 262, '年度目标'),
 ('u_document', 23, 'sortid', 347, '制度'), ('u_document', 23, 'sortid', 347, '模板'),
 ('u_competitor', 24, 'cmptype', 367, '直接竞争'), ('u_competitor', 24, 'cmptype', 367, '间接竞争'),
 ('c_customer', 25, 'sourceid', 391, '电话营销'), ('c_customer', 25, 'sourceid', 391, '网络'),
 ('c_customer', 25, 'sourceid', 391, '展会'),
 ('c_customer', 25, 'stepid', 410, '初次接触'), ('c_customer', 25, 'stepid', 410, '需求确认'),
 ('c_customer', 25, 'stepid', 410, '成交'),
 ('c_customer', 25, 'followstate', 411, '跟进中'), ('c_customer', 25, 'followstate', 411, '暂停'),
 ('c_customer', 25, 'state', 412, '正常'), ('c_customer', 25, 'state', 412, '无效'),
 ('c_customer', 25, 'sortid', 413, '普通客户'), ('c_customer', 25, 'sortid', 413, '重点客户'),
 ('c_customer', 25, 'sortid', 413, 'VIP客户'),
 ('c_intercust', 27, 'stepid', 452, '咨询'), ('c_intercust', 27, 'stepid', 452, '报价'),
 ('c_intercust', 27, 'stepstate', 453, '待处理'), ('c_intercust', 27, 'stepstate', 453, '已处理'),
 ('c_intercust', 27, 'reason', 457, '产品咨询'), ('c_intercust', 27, 'reason', 457, '售后'),
 ('c_order', 28, 'paystate', 501, '未付款'), ('c_order', 28, 'paystate', 501, '已付款'),
 ('c_order', 28, 'goodsstate', 502, '未发货'), ('c_order', 28, 'goodsstate', 502, '已发货'),
 ('c_order', 28, 'paytype', 503, '现金'), ('c_order', 28, 'paytype', 503, '转账'),
 ('c_order', 28, 'invoicetype', 504, '普通发票'), ('c_order', 28, 'invoicetype', 504, '增值税发票'),
 ('c_order', 28, 'stepid', 513, '签约'), ('c_order', 28, 'stepid', 513, '执行'),
 ('c_order', 28, 'state', 514, '执行中'), ('c_order', 28, 'state', 514, '已完成'),
 ('c_contactman', 30, 'sortid', 557, '决策人'), ('c_contactman', 30, 'sortid', 557, '联系人'),
 ('c_contactman', 30, 'impression', 573, '良好'), ('c_contactman', 30, 'impression', 573, '一般'),
 ('c_contact', 31, 'contactype', 580, '电话'), ('c_contact', 31, 'contactype', 580, '拜访'),
 ('c_contact', 31, 'contactype', 580, '邮件'),
 ('c_contact', 31, 'stepid', 582, '初访'), ('c_contact', 31, 'stepid', 582, '回访'),
 ('c_quotation', 32, 'sortid', 607, '标准报价'), ('c_quotation', 32, 'sortid', 607, '特价'),
 ('c_service', 33, 'dealtype', 644, '电话处理'), ('c_service', 33, 'dealtype', 644, '上门'),
 ('c_service', 33, 'sortid', 645, '咨询'), ('c_service', 33, 'sortid', 645, '投诉'), ('c_service', 33, 'sortid', 645, '维修'),
 ('c_service', 33, 'urgentlevel', 646, '一般'), ('c_service', 33, 'urgentlevel', 646, '紧急'),
 ('c_service', 33, 'source', 647, '电话'), ('c_service', 33, 'source', 647, '邮件'),
 ('c_service', 33, 'result', 656, '已解决'), ('c_service', 33, 'result', 656, '未解决'),
 ('c_service', 33, 'statisfied', 657, '满意'), ('c_service', 33, 'statisfied', 657, '不满意'),
 ('c_offenword', 34, 'sortid', 680, '问候'), ('c_offenword', 34, 'sortid', 680, '结束语'),
 ('c_care', 35, 'sortid', 683, '生日关怀'), ('c_care', 35, 'sortid', 683, '节日关怀'),
 ('o_resource', 36, 'sortid', 684, '行业资讯'), ('o_resource', 36, 'sortid', 684, '产品资料'),
 ('o_sellwords', 37, 'sort', 685, '开场白'), ('o_sellwords', 37, 'sort', 685, '异议处理'),
 ('f_customer', 39, 'sortid', 689, '潜在'), ('f_customer', 39, 'sortid', 689, '意向'),
 ('f_contactman', 40, 'sortid', 690, '决策人'), ('f_contactman', 40, 'sortid', 690, '联系人'),
 ('f_custneeds', 42, 'important', 691, '一般'), ('f_custneeds', 42, 'important', 691, '重要'),
 ('c_chance', 41, 'stepid', 692, '初步接触'), ('c_chance', 41, 'stepid', 692, '方案'),
 ('c_chance', 41, 'stepid', 692, '谈判');

UPDATE sys_options o JOIN (SELECT x.optionID, ROW_NUMBER() OVER (PARTITION BY x.columnid ORDER BY x.optionID) AS n
  FROM sys_options x WHERE x.tableid <> 0) r ON r.optionID = o.optionID
SET o.orderbyid = r.n;

-- The contact category the BLL gives a contact that has none (c_contactman.sortid 174, BLL v_customer and c_insertdata).
INSERT INTO sys_options (optionID, tablename, tableid, columnname, columnid, optionText, orderbyid, iswrite) VALUES
 (174, 'c_contactman', 30, 'sortid', 557, '普通联系人', 3, 0);

-- The drop-down columns of the cached views (fieldID = the option columnid), columnType 1, type Int.
INSERT INTO sys_field_N (fieldID, tablename, tableid, columnName, columnType, columnText, valueType, orderbyid) VALUES
 (50, 'vw_projectlist', 4, 'sortid', 1, '项目类型', 56, 1),
 (147, 'vw_advice', 7, 'styleid', 1, '形式', 56, 1), (148, 'vw_advice', 7, 'sortid', 1, '分类', 56, 2),
 (153, 'vw_advice', 7, 'kind', 1, '类型', 56, 3),
 (367, 'vw_competitor', 24, 'cmptype', 1, '竞争类型', 56, 1),
 (391, 'vw_customer', 25, 'sourceid', 1, '客户来源', 56, 1), (410, 'vw_customer', 25, 'stepid', 1, '客户阶段', 56, 2),
 (411, 'vw_customer', 25, 'followstate', 1, '跟进状态', 56, 3), (412, 'vw_customer', 25, 'state', 1, '客户状态', 56, 4),
 (413, 'vw_customer', 25, 'sortid', 1, '客户分类', 56, 5),
 (452, 'vw_intercust', 27, 'stepid', 1, '来电阶段', 56, 1), (453, 'vw_intercust', 27, 'stepstate', 1, '处理状态', 56, 2),
 (457, 'vw_intercust', 27, 'reason', 1, '来电原因', 56, 3),
 (501, 'vw_order', 28, 'paystate', 1, '付款状态', 56, 1), (502, 'vw_order', 28, 'goodsstate', 1, '发货状态', 56, 2),
 (503, 'vw_order', 28, 'paytype', 1, '付款方式', 56, 3), (504, 'vw_order', 28, 'invoicetype', 1, '发票类型', 56, 4),
 (513, 'vw_order', 28, 'stepid', 1, '订单阶段', 56, 5), (514, 'vw_order', 28, 'state', 1, '订单状态', 56, 6),
 (557, 'vw_contactman', 30, 'sortid', 1, '联系人分类', 56, 1), (573, 'vw_contactman', 30, 'impression', 1, '印象', 56, 2),
 (607, 'vw_quotation', 32, 'sortid', 1, '报价分类', 56, 1),
 (644, 'vw_service', 33, 'dealtype', 1, '处理方式', 56, 1), (645, 'vw_service', 33, 'sortid', 1, '服务分类', 56, 2),
 (646, 'vw_service', 33, 'urgentlevel', 1, '紧急程度', 56, 3), (647, 'vw_service', 33, 'source', 1, '服务来源', 56, 4),
 (656, 'vw_service', 33, 'result', 1, '处理结果', 56, 5), (657, 'vw_service', 33, 'statisfied', 1, '满意度', 56, 6);

-- The custom fields field1..fieldN of each view (fixed ids of Allerex.SMS.SysOperation's enumclass.cs), text, not enabled until named.
INSERT INTO sys_field_N (fieldID, tablename, tableid, columnName, columnType, columnText, valueType, isfield, orderbyid)
WITH RECURSIVE n AS (SELECT 1 AS i UNION ALL SELECT n.i + 1 FROM n WHERE n.i < 20),
t AS (SELECT 'vw_advice' AS v, 7 AS id, 156 AS base, 10 AS cnt UNION ALL SELECT 'vw_customer', 25, 423, 20
  UNION ALL SELECT 'vw_intercust', 27, 465, 20 UNION ALL SELECT 'vw_order', 28, 515, 15
  UNION ALL SELECT 'vw_contactman', 30, 559, 10 UNION ALL SELECT 'vw_quotation', 32, 609, 20
  UNION ALL SELECT 'vw_service', 33, 662, 15 UNION ALL SELECT 'vw_product', 21, 318, 10
  UNION ALL SELECT 'vw_competitor', 24, 373, 15)
SELECT t.base + n.i, t.v, t.id, CONCAT('field', n.i), 0, CONCAT('自定义字段', n.i), 231, 0, 100 + n.i
FROM t JOIN n ON n.i <= t.cnt;

INSERT INTO sys_sort (sortid, name, parentid, layer, type) VALUES
 (1, '硬件产品', 0, 1, 0), (2, '软件产品', 0, 1, 0), (3, '服务器', 1, 2, 0), (4, '服务', 0, 1, 0),
 (5, '节日祝福', 0, 1, 1), (6, '业务通知', 0, 1, 1),
 (7, '会议通知', 0, 1, 2), (8, '其他', 0, 1, 2);

INSERT INTO sys_biz (bizID, bizName, description) VALUES
 (1, 'IT', '信息技术'), (2, '制造业', ''), (3, '金融', ''), (4, '教育', '');

INSERT INTO sys_province (code, name) VALUES
 (110000, '北京市'), (310000, '上海市'), (330000, '浙江省'), (440000, '广东省');

INSERT INTO sys_city (code, name, provinceId) VALUES
 (110100, '北京', 110000), (310100, '上海', 310000), (330100, '杭州市', 330000),
 (440100, '广州市', 440000), (440300, '深圳市', 440000);

INSERT INTO sys_area (code, name, cityId) VALUES
 (110101, '东城区', 110100), (110105, '朝阳区', 110100), (330106, '西湖区', 330100),
 (440106, '天河区', 440100), (440305, '南山区', 440300);

DELIMITER $$
-- Adds an option to column columnid and returns the new row.
CREATE PROCEDURE UP_sys_options_ADDByColID(columnid INT, optionText VARCHAR(50), tablename VARCHAR(30), tableid INT,
  columnname VARCHAR(50), remark VARCHAR(50), orderbyid INT)
BEGIN
  INSERT INTO sys_options (sys_options.columnid, sys_options.optionText, sys_options.tablename, sys_options.tableid,
    sys_options.columnname, sys_options.remark, sys_options.orderbyid)
  VALUES (columnid, optionText, tablename, tableid, columnname, remark, IFNULL(orderbyid, 0));
  SELECT o.optionID, o.tablename, o.tableid, o.columnname, o.columnid, o.optionText, o.remark, o.orderbyid, o.iswrite
  FROM sys_options o WHERE o.optionID = LAST_INSERT_ID();
END $$

-- Adds an option at the end of field columnid's list; result is the new optionID, 0 when the text is already there.
CREATE PROCEDURE UP_sys_options_ADDByFieldID(tableid INT, tablename VARCHAR(30), columnname VARCHAR(50),
  remark VARCHAR(50), columnid INT, optionText VARCHAR(50), OUT result INT)
BEGIN
  IF EXISTS (SELECT 1 FROM sys_options o WHERE o.tableid = tableid AND o.columnid = columnid AND o.optionText = optionText) THEN
    SET result = 0;
  ELSE
    INSERT INTO sys_options (sys_options.tableid, sys_options.tablename, sys_options.columnname, sys_options.remark,
      sys_options.columnid, sys_options.optionText, sys_options.orderbyid)
    SELECT tableid, tablename, columnname, remark, columnid, optionText, IFNULL(MAX(o.orderbyid), 0) + 1
    FROM sys_options o WHERE o.tableid = tableid AND o.columnid = columnid;
    SET result = LAST_INSERT_ID();
  END IF;
END $$

-- Renames an option; result 0 when no such option or another option of the column has that text.
CREATE PROCEDURE UP_sys_options_Update(columnid INT, optionID INT, optionText VARCHAR(50), OUT result BOOLEAN)
BEGIN
  IF NOT EXISTS (SELECT 1 FROM sys_options o WHERE o.optionID = optionID)
     OR EXISTS (SELECT 1 FROM sys_options o WHERE o.columnid = columnid AND o.optionText = optionText
                AND o.optionID <> optionID
                AND o.tableid = (SELECT p.tableid FROM sys_options p WHERE p.optionID = optionID)) THEN
    SET result = 0;
  ELSE
    UPDATE sys_options o SET o.optionText = optionText WHERE o.optionID = optionID;
    SET result = 1;
  END IF;
END $$

-- Deletes an option; result 0 for a fixed option (iswrite 0) or none.
CREATE PROCEDURE UP_sys_options_delete(optionID INT, OUT result BOOLEAN)
BEGIN
  DELETE FROM sys_options WHERE sys_options.optionID = optionID AND sys_options.iswrite = 1;
  SET result = ROW_COUNT() > 0;
END $$

-- strid: optionIDs in their new order ("12,10,11"); each gets its position.
CREATE PROCEDURE UP_OrderByID_updateOption(strid VARCHAR(500))
BEGIN
  UPDATE sys_options o SET o.orderbyid = FIND_IN_SET(o.optionID, REPLACE(strid, ' ', ''))
  WHERE FIND_IN_SET(o.optionID, REPLACE(strid, ' ', '')) > 0;
END $$

CREATE PROCEDURE UP_sys_field_ADD(OUT fieldID INT, tablename VARCHAR(50), tableid INT, columnName VARCHAR(50),
  columnType INT, columnText VARCHAR(50), columnWidth INT, columnShow INT, valueType INT, isfield BOOLEAN,
  orderbyid INT, remark VARCHAR(50))
BEGIN
  INSERT INTO sys_field_N (sys_field_N.tablename, sys_field_N.tableid, sys_field_N.columnName, sys_field_N.columnType,
    sys_field_N.columnText, sys_field_N.columnWidth, sys_field_N.columnShow, sys_field_N.valueType, sys_field_N.isfield,
    sys_field_N.orderbyid, sys_field_N.remark)
  VALUES (tablename, tableid, columnName, columnType, columnText, columnWidth, columnShow, valueType, isfield,
    orderbyid, remark);
  SET fieldID = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_sys_field_Update(fieldID INT, tablename VARCHAR(50), tableid INT, columnName VARCHAR(50),
  columnType INT, columnText VARCHAR(50), columnWidth INT, columnShow INT, valueType INT, isfield BOOLEAN,
  orderbyid INT, remark VARCHAR(50))
BEGIN
  UPDATE sys_field_N f SET f.tablename = tablename, f.tableid = tableid, f.columnName = columnName,
    f.columnType = columnType, f.columnText = columnText, f.columnWidth = columnWidth, f.columnShow = columnShow,
    f.valueType = valueType, f.isfield = isfield, f.orderbyid = orderbyid, f.remark = remark
  WHERE f.fieldID = fieldID;
END $$

CREATE PROCEDURE UP_sys_field_Delete(fieldID INT)
BEGIN
  DELETE FROM sys_field_N WHERE sys_field_N.fieldID = fieldID;
END $$

CREATE PROCEDURE UP_sys_field_GetModel(fieldID INT)
BEGIN
  SELECT f.fieldID, f.tablename, f.tableid, f.columnName, f.columnType, f.columnText, f.columnWidth, f.columnShow,
    f.valueType, f.isfield, f.orderbyid, f.remark
  FROM sys_field_N f WHERE f.fieldID = fieldID;
END $$

-- strid: the fieldIDs of table tableID in their new order; each gets its position.
CREATE PROCEDURE UP_OrderByID_update(strid VARCHAR(500), tableID VARCHAR(10))
BEGIN
  UPDATE sys_field_N f SET f.orderbyid = FIND_IN_SET(f.fieldID, REPLACE(strid, ' ', ''))
  WHERE f.tableid = tableID AND FIND_IN_SET(f.fieldID, REPLACE(strid, ' ', '')) > 0;
END $$

CREATE PROCEDURE UP_sys_sort_ADD(OUT sortid INT, name VARCHAR(100), parentid INT, layer INT, type INT)
BEGIN
  INSERT INTO sys_sort (sys_sort.name, sys_sort.parentid, sys_sort.layer, sys_sort.type)
  VALUES (name, IFNULL(parentid, 0), IFNULL(layer, 1), IFNULL(type, 0));
  SET sortid = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_sys_sort_Update(sortid INT, name VARCHAR(100), parentid INT, layer INT)
BEGIN
  UPDATE sys_sort s SET s.name = name, s.parentid = IFNULL(parentid, 0), s.layer = IFNULL(layer, 1)
  WHERE s.sortid = sortid;
END $$

-- strid: sortids ("3,5"); deletes those sorts of that type and the sorts under them.
CREATE PROCEDURE UP_sys_sort_Delete(strid VARCHAR(1000), Type INT)
BEGIN
  DECLARE ids VARCHAR(4000) DEFAULT REPLACE(strid, ' ', '');
  DECLARE more VARCHAR(4000);
  REPEAT
    SELECT GROUP_CONCAT(s.sortid) INTO more FROM sys_sort s
    WHERE s.type = Type AND FIND_IN_SET(s.parentid, ids) > 0 AND FIND_IN_SET(s.sortid, ids) = 0;
    IF more IS NOT NULL THEN SET ids = CONCAT(ids, ',', more); END IF;
  UNTIL more IS NULL END REPEAT;
  DELETE FROM sys_sort WHERE sys_sort.type = Type AND FIND_IN_SET(sys_sort.sortid, ids) > 0;
END $$

CREATE PROCEDURE UP_sys_biz_ADD(OUT bizID INT, bizName VARCHAR(50), description LONGTEXT)
BEGIN
  INSERT INTO sys_biz (sys_biz.bizName, sys_biz.description) VALUES (bizName, description);
  SET bizID = LAST_INSERT_ID();
END $$

CREATE PROCEDURE UP_sys_biz_Update(bizID INT, bizName VARCHAR(50), description LONGTEXT)
BEGIN
  UPDATE sys_biz b SET b.bizName = bizName, b.description = description WHERE b.bizID = bizID;
END $$

CREATE PROCEDURE UP_sys_biz_Delete(bizID INT)
BEGIN
  DELETE FROM sys_biz WHERE sys_biz.bizID = bizID;
END $$

CREATE PROCEDURE UP_sys_biz_GetModel(bizID INT)
BEGIN
  SELECT b.bizID, b.bizName, b.description FROM sys_biz b WHERE b.bizID = bizID;
END $$
DELIMITER ;
