-- The statistics charts: every UP_Chart_* procedure of the DAL's Chart classes. Each returns the rows
-- (optionText, custnum) that LoadChart (Allerex.SMS.Win) draws: a label, and a count or a sum of money.
-- strWhere is a where-clause without the keyword (empty for all rows), written in the columns of the counted table,
-- bare or qualified with that table's name, e.g. "setdate >= '2026/1/1' and userid in (1,2)". It runs through
-- PREPARE/EXECUTE on that table alone (with its details joined where noted), before the rows are grouped:
--   customers: c_custbase joined USING (custid) with c_custdetail (stepid, sortid);
--   opportunities c_intercust, orders c_order, services c_service, projects f_project;
--   complaints: the services (c_service) of the service category (column 645) named 投诉;
--   ended projects: f_endproject (setdate = the day it ended) with the project's userid.
-- Grouping by a dictionary column lists every option of the column in its order (0 where none is counted);
-- by a month, a value, a province, a city, a business line or a user only what is counted.
-- Months read yyyy-mm. Named here from other modules: sys_options, sys_biz, sys_province, sys_city, u_users,
-- c_custbase, c_custdetail, c_intercust, c_order, c_service, f_project, f_endproject.

DELIMITER $$

-- Every option of column columnid with amount (an aggregate) over the rows of source that strWhere keeps whose
-- keycol is that option.
CREATE PROCEDURE chart_by_option(columnid INT, source VARCHAR(500), keycol VARCHAR(64), amount VARCHAR(100),
  strWhere VARCHAR(500))
BEGIN
  SET @chart_sql = CONCAT('SELECT o.optionText, IFNULL(t.custnum, 0) AS custnum FROM sys_options o LEFT JOIN (SELECT ',
    keycol, ' AS optionID, ', amount, ' AS custnum FROM ', source, ' WHERE (', IFNULL(NULLIF(TRIM(strWhere), ''), '1=1'),
    ') GROUP BY ', keycol, ') t ON t.optionID = o.optionID WHERE o.columnid = ? ORDER BY o.orderbyid, o.optionID');
  SET @chart_columnid = columnid;
  PREPARE chart_statement FROM @chart_sql;
  EXECUTE chart_statement USING @chart_columnid;
  DEALLOCATE PREPARE chart_statement;
END $$

-- amount over the rows of source that strWhere keeps, by keycol, labelled with the name of the row of lookup whose
-- key is keycol; in the order of that key.
CREATE PROCEDURE chart_by_lookup(lookup VARCHAR(64), lookupkey VARCHAR(64), lookupname VARCHAR(64),
  source VARCHAR(500), keycol VARCHAR(64), amount VARCHAR(100), strWhere VARCHAR(500))
BEGIN
  SET @chart_sql = CONCAT('SELECT l.', lookupname, ' AS optionText, t.custnum FROM (SELECT ', keycol, ' AS k, ', amount,
    ' AS custnum FROM ', source, ' WHERE (', IFNULL(NULLIF(TRIM(strWhere), ''), '1=1'), ') GROUP BY ', keycol,
    ') t JOIN ', lookup, ' l ON l.', lookupkey, ' = t.k ORDER BY l.', lookupkey);
  PREPARE chart_statement FROM @chart_sql;
  EXECUTE chart_statement;
  DEALLOCATE PREPARE chart_statement;
END $$

-- amount over the rows of source that strWhere keeps, by the value of label (an expression; rows where it is NULL
-- are left out), in the order of that value.
CREATE PROCEDURE chart_by_value(label VARCHAR(200), source VARCHAR(500), amount VARCHAR(100), strWhere VARCHAR(500))
BEGIN
  SET @chart_sql = CONCAT('SELECT ', label, ' AS optionText, ', amount, ' AS custnum FROM ', source, ' WHERE (',
    IFNULL(NULLIF(TRIM(strWhere), ''), '1=1'), ') GROUP BY 1 HAVING optionText IS NOT NULL ORDER BY 1');
  PREPARE chart_statement FROM @chart_sql;
  EXECUTE chart_statement;
  DEALLOCATE PREPARE chart_statement;
END $$

-- Complaints --------------------------------------------------------------------------------------------------

CREATE PROCEDURE `UP_Chart_ ComplainMonthCount`(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', '(SELECT s.* FROM c_service s JOIN sys_options x ON x.optionID = s.sortid AND x.columnid = 645 AND x.optionText = ''投诉'') c_service', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ComplainSatisfied(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(657, '(SELECT s.* FROM c_service s JOIN sys_options x ON x.optionID = s.sortid AND x.columnid = 645 AND x.optionText = ''投诉'') c_service', 'statisfied', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ComplainResult(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(656, '(SELECT s.* FROM c_service s JOIN sys_options x ON x.optionID = s.sortid AND x.columnid = 645 AND x.optionText = ''投诉'') c_service', 'result', 'COUNT(*)', strWhere);
END $$

-- Customers ---------------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_Chart_CustStep(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(410, 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'stepid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustSort(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(413, 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'sortid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustSource(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(391, 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'sourceid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustComanpytype(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('comanpytype', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustPeoples(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('peoples', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustBiz(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('sys_biz', 'bizID', 'bizName', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'bizid',
    'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustCity(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('sys_city', 'code', 'name', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'city',
    'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustProvince(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('sys_province', 'code', 'name', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'province',
    'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_CustMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'COUNT(*)',
    strWhere);
END $$

-- Opportunities -----------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_Chart_IntercustStep(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(452, 'c_intercust', 'stepid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_IntercustStepState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(453, 'c_intercust', 'stepstate', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_IntercustReason(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(457, 'c_intercust', 'reason', 'COUNT(*)', strWhere);
END $$

-- By the rate of success as stored.
CREATE PROCEDURE UP_Chart_IntercustRate(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('CAST(rate AS CHAR)', 'c_intercust', 'COUNT(*)', strWhere);
END $$

-- The forecast amounts by the month they are forecast for.
CREATE PROCEDURE UP_Chart_IntercustForecastsum(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(forecasttime, ''%Y-%m'')', 'c_intercust', 'IFNULL(SUM(forecastsum), 0)', strWhere);
END $$

-- The opportunities closed (endtime is set when one is closed) by the month they were closed.
CREATE PROCEDURE UP_Chart_InterCustMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(endtime, ''%Y-%m'')', 'c_intercust', 'COUNT(*)', strWhere);
END $$

-- Orders ------------------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_Chart_OrderStep(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(513, 'c_order', 'stepid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(514, 'c_order', 'state', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderPayState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(501, 'c_order', 'paystate', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderGoodsState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(502, 'c_order', 'goodsstate', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderPayType(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(503, 'c_order', 'paytype', 'COUNT(*)', strWhere);
END $$

-- The common approval states (column 1).
CREATE PROCEDURE UP_Chart_OrderCheckState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(1, 'c_order', 'checkstate', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', 'c_order', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderProfit(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', 'c_order', 'IFNULL(SUM(profit), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_OrderAccount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', 'c_order', 'IFNULL(SUM(account), 0)', strWhere);
END $$

-- Projects ----------------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_Chart_ProjectSort(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(50, 'f_project', 'sortid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ProjectCheckState(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(1, 'f_project', 'checkstate', 'COUNT(*)', strWhere);
END $$

-- The common results (column 4).
CREATE PROCEDURE UP_Chart_ProjectResult(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(4, 'f_project', 'resultid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ProjectForecastsum(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(forecasttime, ''%Y-%m'')', 'f_project', 'IFNULL(SUM(forecastsum), 0)', strWhere);
END $$

-- The amounts of the ended projects by the month they ended.
CREATE PROCEDURE UP_Chart_ProjectMonthFactsum(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')',
    '(SELECT e.*, p.userid FROM f_endproject e JOIN f_project p ON p.projectid = e.projectid) f_endproject',
    'IFNULL(SUM(factsum), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ProjectMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('DATE_FORMAT(setdate, ''%Y-%m'')', 'f_project', 'COUNT(*)', strWhere);
END $$

-- Services ----------------------------------------------------------------------------------------------------

CREATE PROCEDURE UP_Chart_ServiceSort(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(645, 'c_service', 'sortid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceDealType(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(644, 'c_service', 'dealtype', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceUrgentLevel(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(646, 'c_service', 'urgentlevel', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceResult(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(656, 'c_service', 'result', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceSatisfied(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(657, 'c_service', 'statisfied', 'COUNT(*)', strWhere);
END $$

-- By month and category: "yyyy-mm category".
CREATE PROCEDURE UP_Chart_ServiceSortMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('CONCAT(DATE_FORMAT(setdate, ''%Y-%m''), '' '', optionText)',
    'c_service JOIN sys_options ON sys_options.optionID = c_service.sortid', 'COUNT(*)', strWhere);
END $$

-- By month and way of handling: "yyyy-mm way".
CREATE PROCEDURE UP_Chart_ServiceDealTypeMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_value('CONCAT(DATE_FORMAT(setdate, ''%Y-%m''), '' '', optionText)',
    'c_service JOIN sys_options ON sys_options.optionID = c_service.dealtype', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceSortCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(645, 'c_service', 'sortid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_ServiceDealTypeCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_option(644, 'c_service', 'dealtype', 'COUNT(*)', strWhere);
END $$

-- The team: one row per user (u_users.myname) of what he owns (userid) ----------------------------------------

CREATE PROCEDURE UP_Chart_TeamCustMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'c_custbase LEFT JOIN c_custdetail USING (custid)', 'userid',
    'COUNT(*)', strWhere);
END $$

-- The forecast amounts of the opportunities closed (turned into orders).
CREATE PROCEDURE UP_Chart_TeamInterCustMonthMoney(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', '(SELECT i.* FROM c_intercust i WHERE i.endstate = 1) c_intercust',
    'userid', 'IFNULL(SUM(forecastsum), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamInterCustMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'c_intercust', 'userid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamOrderMonthMoney(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'c_order', 'userid', 'IFNULL(SUM(account), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamOrderMonthProfit(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'c_order', 'userid', 'IFNULL(SUM(profit), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamOrderMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'c_order', 'userid', 'COUNT(*)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamProjectForecastsum(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'f_project', 'userid', 'IFNULL(SUM(forecastsum), 0)', strWhere);
END $$

CREATE PROCEDURE UP_Chart_TeamProjectMonthCount(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname', 'f_project', 'userid', 'COUNT(*)', strWhere);
END $$

-- The amounts of the ended projects (f_endproject's columns and the project's userid).
CREATE PROCEDURE UP_Chart_TeamProjectMonthFactsum(strWhere VARCHAR(500))
BEGIN
  CALL chart_by_lookup('u_users', 'userID', 'myname',
    '(SELECT e.*, p.userid FROM f_endproject e JOIN f_project p ON p.projectid = e.projectid) f_endproject', 'userid',
    'IFNULL(SUM(factsum), 0)', strWhere);
END $$

DELIMITER ;
