/*
 * Data access for f_flow rows. Add, Update, Delete and CopyFlow pass model values to stored
 * procedures through SQLHelper, while GetList builds a select statement and GetModel turns the
 * first row of that list back into a model. GetModel depends on GetList, so the column names it
 * reads must exist in f_flow. Each call builds its own parameters and shares no state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using System.Text;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:f_flow
	/// </summary>
	public class f_flow
	{
		public f_flow()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f_flow model)
        {
            // Entries are filled by index below, so this order and the assignments must change
            // together.
            SqlParameter[] parameters = {
					new SqlParameter("@flowid", SqlDbType.Int,4),
					new SqlParameter("@flowname", SqlDbType.NVarChar,30),
					new SqlParameter("@purpose", SqlDbType.NVarChar,50),
					new SqlParameter("@mynames", SqlDbType.NVarChar,200),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@updatetime", SqlDbType.SmallDateTime),
					new SqlParameter("@cycles", SqlDbType.Int,4),
					new SqlParameter("@descript", SqlDbType.NText),
					new SqlParameter("@custflow", SqlDbType.NText),
                    new SqlParameter("@maxvalue", SqlDbType.NVarChar,50),
                    new SqlParameter("@share", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4)};
            // @flowid is marked as output for the new key, but the method's result is the RunQuery
            // return value, not this key.
            parameters[0].Direction = ParameterDirection.Output;
            
            parameters[1].Value = model.flowname;

            parameters[2].Value = model.purpose;

            parameters[3].Value = model.mynames;

            parameters[4].Value = model.setdate;

            parameters[5].Value = model.updatetime;

            parameters[6].Value = model.cycles;

            parameters[7].Value = model.descript;

            parameters[8].Value = model.custflow;

            parameters[9].Value = model.maxvalue;

            parameters[10].Value = model.share;

            parameters[11].Value = model.userid;

            return SQLHelper.RunQuery("UP_f_flow_ADD", parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f_flow model)
        {
            // Update sends nine parameters, and updatetime, maxvalue and userid are not among
            // them.
            SqlParameter[] parameters = {
					new SqlParameter("@flowid", SqlDbType.Int,4),
					new SqlParameter("@flowname", SqlDbType.NVarChar,30),
					new SqlParameter("@purpose", SqlDbType.NVarChar,50),
					new SqlParameter("@mynames", SqlDbType.NVarChar,200),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@cycles", SqlDbType.Int,4),
					new SqlParameter("@descript", SqlDbType.NText),
					new SqlParameter("@custflow", SqlDbType.NText),
                    new SqlParameter("@share", SqlDbType.Int,4)};
            // flowid selects the row to change and is an input here, unlike in Add.
            parameters[0].Value = model.flowid;

            parameters[1].Value = model.flowname;

            parameters[2].Value = model.purpose;

            parameters[3].Value = model.mynames;

            parameters[4].Value = model.setdate;

            parameters[5].Value = model.cycles;

            parameters[6].Value = model.descript;

            parameters[7].Value = model.custflow;

            parameters[8].Value = model.share;

            return SQLHelper.RunQuery("UP_f_flow_Update", parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int flowid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@flowid", SqlDbType.Int,4),
					new SqlParameter("@result", SqlDbType.Bit)};
            parameters[0].Value = flowid;
            parameters[1].Direction = ParameterDirection.Output;
            SQLHelper.RunQuery("UP_f_flow_Delete", parameters);
            // The bit output @result becomes the return value: 1 gives true and 0 gives false.
            return Convert.ToBoolean(parameters[1].Value);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f_flow GetModel(int flowid)
        {
            Allerex.SMS.Model.f_flow model = new Allerex.SMS.Model.f_flow();
            // The filter is built from an int, so it holds only digits and an optional minus sign.
            DataTable dt = GetList("flowid=" + flowid);
            if (dt.Rows.Count > 0)
            {

                // DBNull columns become empty strings on ToString, so each numeric or date field
                // is parsed only when its text is non-empty; otherwise it keeps the model's
                // default.
                if (dt.Rows[0]["flowid"].ToString() != "")
                {
                    model.flowid = int.Parse(dt.Rows[0]["flowid"].ToString());
                }
                // Text columns are copied directly, so a DBNull value becomes an empty string
                // rather than null.
                model.flowname = dt.Rows[0]["flowname"].ToString();
                model.purpose = dt.Rows[0]["purpose"].ToString();
                model.mynames = dt.Rows[0]["mynames"].ToString();
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                if (dt.Rows[0]["cycles"].ToString() != "")
                {
                    model.cycles = int.Parse(dt.Rows[0]["cycles"].ToString());
                }
                model.descript = dt.Rows[0]["descript"].ToString();
                model.custflow = dt.Rows[0]["custflow"].ToString();
                model.maxvalue = dt.Rows[0]["maxvalue"].ToString();
                if (dt.Rows[0]["share"].ToString() != "")
                {
                    model.share = int.Parse(dt.Rows[0]["share"].ToString());
                }
                if (dt.Rows[0]["userid"].ToString() != "")
                {
                    model.userid = int.Parse(dt.Rows[0]["userid"].ToString());
                }
                return model;
            }
            else
            {
                // When no row matches, the method returns null rather than an empty model, so
                // callers must check before use.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM f_flow ");
            // strWhere must not be null because Trim is called on it; an empty or blank string
            // selects every row, and any other text is appended after where as it stands.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }

        /// <summary>
        /// 复制事务内容到指定的人员(如果指定人为空则复制到本人)
        /// </summary>
        /// <param name="flowid">事务ID</param>
        /// <param name="userid">本人ID</param>
        /// <param name="userids">复制指定多个人员的ID</param>
        /// <returns>是否复制成功</returns>
        public bool CopyFlow(int flowid, int userid, string userids)
        {
            // userids is sent as one varchar string of up to 500 characters, and the procedure
            // decides how it is read.
            SqlParameter[] parameters = {
					new SqlParameter("@flowid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@userids", SqlDbType.VarChar,500)};
            parameters[0].Value = flowid;
            parameters[1].Value = userid;
            parameters[2].Value = userids;
            // The result is the RunQuery return value; no output parameter is read.
            return SQLHelper.RunQuery("UP_CopyFlow", parameters);
        }
	}
}
