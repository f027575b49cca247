/*
 * Manages blocked phone numbers. Add and update go through the UP_o_blackuser_* procedures, delete
 * removes a list of ids through SQLHelper.DeleteList, and two list methods read through
 * exportData. Add returns the new blackid from an output parameter, and update reports success
 * from the affected-row count. GetPhoneList returns only distinct numbers, for callers that need
 * the set of blocked numbers rather than the records.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;

namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:o_blackuser
    /// </summary>
    public class o_blackuser
    {
        public o_blackuser()
        { }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_blackuser model)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@blackid", SqlDbType.Int,4),
					new SqlParameter("@phonenumber", SqlDbType.NVarChar,50),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NChar,20),
					new SqlParameter("@remark", SqlDbType.NVarChar,100),
					new SqlParameter("@status", SqlDbType.Int,4),
					new SqlParameter("@phonetype", SqlDbType.Int,4)};
            // blackid is an output: the procedure fills it with the new key, which is cast to int
            // on return.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.phonenumber;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.myname;
            parameters[4].Value = model.remark;
            parameters[5].Value = model.status;
            parameters[6].Value = model.phonetype;
            int rows;
            SQLHelper.RunProcedure("UP_o_blackuser_ADD", parameters, out rows);
            return (int)parameters[0].Value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.o_blackuser model)
        {
            int rowsAffected = 0;
            // Only phonenumber, remark and status are sent for the given blackid. The userid,
            // myname and phonetype stored at add time are not passed.
            SqlParameter[] parameters = {
					new SqlParameter("@blackid", SqlDbType.Int,4),
					new SqlParameter("@phonenumber", SqlDbType.NVarChar,50),
					new SqlParameter("@remark", SqlDbType.NVarChar,100),
					new SqlParameter("@status", SqlDbType.Int,4)};
            parameters[0].Value = model.blackid;
            parameters[1].Value = model.phonenumber;
            parameters[2].Value = model.remark;
            parameters[3].Value = model.status;
            SQLHelper.RunProcedure("UP_o_blackuser_Update", parameters, out rowsAffected);
            // rowsAffected is the count RunProcedure reports. Zero, as when no row was updated,
            // gives false.
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string blackidlist)
        {
           return SQLHelper.DeleteList("o_blackuser", "blackid", blackidlist);
        }

        /// <summary>
        /// 获得屏蔽号码列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetList(string strWhere)
        {
            return new exportData().DataSource("blackid,phonenumber,userid,myname,remark,setdate,status,phonetype", "o_blackuser", strWhere);
        }
        /// <summary>
        /// 获得屏蔽号码列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetPhoneList(string strWhere)
        {
            // The column text "distinct phonenumber" puts DISTINCT into the select, so a number
            // blocked several times appears only once.
            return new exportData().DataSource("distinct phonenumber", "o_blackuser", strWhere);
        }
    }
}
