-- Stands in for SQL Server's built-in T-SQL functions that MariaDB lacks and the program's own SQL calls;
-- loaded by scripts/db.sh before db/*.sql.

-- GETDATE(): DAL/f_project.cs:318, DAL/sys_base.cs:156
CREATE FUNCTION getdate() RETURNS DATETIME NOT DETERMINISTIC NO SQL RETURN NOW();
