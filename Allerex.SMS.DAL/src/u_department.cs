/*
 * Reads and maintains the department hierarchy. GetDownDepartments selects from the table-valued
 * function fn_GetDepartmentListByID for a starting department id, and GetList reads u_department
 * rows by a where clause. Add, update and delete go through the UP_u_department_* procedures. Add
 * returns the new id from an output parameter, update returns RunQuery's bool, and delete decides
 * success from a @result output set by the procedure.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:u_department
    /// </summary>
    public class u_department
    {
        public u_department()
        { }
        /// <summary>
        /// 根据传入的参数获取list
        /// </summary>
        /// <param name="departmentid"></param>
        /// <returns></returns>
        public DataTable GetDownDepartments(int departmentid)
        {
            // departmentid is an int, so the concatenated argument is numeric text. For example, 5
            // gives "select * from fn_GetDepartmentListByID(5)".
            string sqlStr = "select * from fn_GetDepartmentListByID(" + departmentid + ")";
            return SQLHelper.QueryTable(sqlStr);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select departmentid,departmentName,parentid,layer,manager,remark ");
            strSql.Append(" FROM u_department ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.u_department model)
        {
            SqlParameter[] parameters = {
                    new SqlParameter("@departmentid", SqlDbType.Int,4),
                    new SqlParameter("@departmentName", SqlDbType.NVarChar,50),
					new SqlParameter("@parentid", SqlDbType.Int,4),
					new SqlParameter("@layer", SqlDbType.Int,4),
					new SqlParameter("@manager", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,100)};
            // departmentid is an output. parentid and layer place the new department in the tree
            // and are sent only on add.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.departmentName;
            parameters[2].Value = model.parentid;
            parameters[3].Value = model.layer;
            parameters[4].Value = model.manager;
            parameters[5].Value = model.remark;
            int rows;
            SQLHelper.RunProcedure("UP_u_department_ADD", parameters, out rows);
            return (int)parameters[0].Value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.u_department model)
        {
            // Only name, manager and remark are sent, so a department's parent and layer cannot
            // change through this method.
            SqlParameter[] parameters = {
					new SqlParameter("@departmentid", SqlDbType.Int,4),
					new SqlParameter("@departmentName", SqlDbType.NVarChar,50),
					new SqlParameter("@manager", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,100)};
            parameters[0].Value = model.departmentid;
            parameters[1].Value = model.departmentName;
            parameters[2].Value = model.manager;
            parameters[3].Value = model.remark;
            return SQLHelper.RunQuery("UP_u_department_Update", parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int departmentid)
        {
            int result = 0;
            SqlParameter[] parameters = {
					new SqlParameter("@departmentid", SqlDbType.Int,4),
                    new SqlParameter("@result", SqlDbType.Int, 4)
            };
            parameters[0].Value = departmentid;
            // @result must be an output so the procedure can report the outcome after RunQuery.
            // RunQuery's own return value is ignored here.
            parameters[1].Direction = ParameterDirection.Output;

            SQLHelper.RunQuery("UP_u_department_Delete", parameters);

            // TryParse leaves result at 0 when the value is DBNull (empty text) or not a number,
            // so any nonzero result means true. For example, 1 gives true and an unset result
            // gives false.
            int.TryParse(parameters[1].Value.ToString(), out result);
            if (0 == result)
                return false;
            else
                return true;
        }
    }
}
