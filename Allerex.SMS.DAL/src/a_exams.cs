/*
 * Stores and reads rows of the a_exams table. Add, Update and Delete each call their own stored
 * procedure; GetModel loads one row through a procedure and copies it into a model object; GetList
 * builds a plain SELECT with the caller's filter. Add and Update fill the same nine parameters in
 * the same order and assign values by index. A column added to one must therefore be added to the
 * other at the same position.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:a_exams
    /// </summary>
    public class a_exams
    {
        public a_exams()
        { }
        #region Method

        /// <summary>
        /// 增加一条数据_SP
        /// </summary>
        public int Add(Allerex.SMS.Model.a_exams model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@examid", SqlDbType.Int,4),
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@subject", SqlDbType.NVarChar,1000),
					new SqlParameter("@answer", SqlDbType.NVarChar,2000),
					new SqlParameter("@sorce", SqlDbType.Decimal,5),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,10)};
            // @examid is an output here and gets no value. The procedure is expected to write the
            // new key into it, and Add returns that key.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.paperid;
            parameters[2].Value = model.sortid;
            parameters[3].Value = model.subject;
            parameters[4].Value = model.answer;
            parameters[5].Value = model.sorce;
            parameters[6].Value = model.setdate;
            parameters[7].Value = model.userid;
            parameters[8].Value = model.myname;

            SQLHelper.RunProcedure("UP_a_exams_ADD", parameters, out rowsAffected);
            // The cast relies on the procedure always setting @examid to an int. A NULL output
            // arrives as DBNull, and the cast then throws InvalidCastException.
            return (int)parameters[0].Value;

        }
        /// <summary>
        /// 更新一条数据_SP
        /// </summary>
        public void Update(Allerex.SMS.Model.a_exams model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@examid", SqlDbType.Int,4),
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@subject", SqlDbType.NVarChar,1000),
					new SqlParameter("@answer", SqlDbType.NVarChar,2000),
					new SqlParameter("@sorce", SqlDbType.Decimal,5),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,10)};
            // Here examid is sent as an input so the procedure knows which row to change. Every
            // other field is sent from the model too, including ones the caller did not change.
            parameters[0].Value = model.examid;
            parameters[1].Value = model.paperid;
            parameters[2].Value = model.sortid;
            parameters[3].Value = model.subject;
            parameters[4].Value = model.answer;
            parameters[5].Value = model.sorce;
            parameters[6].Value = model.setdate;
            parameters[7].Value = model.userid;
            parameters[8].Value = model.myname;

            SQLHelper.RunProcedure("UP_a_exams_Update", parameters, out rowsAffected);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int examid)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@examid", SqlDbType.Int,4)};
            parameters[0].Value = examid;

            SQLHelper.RunProcedure("UP_a_exams_Delete", parameters, out rowsAffected);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.a_exams GetModel(int examid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@examid", SqlDbType.Int,4)};
            parameters[0].Value = examid;

            Allerex.SMS.Model.a_exams model = new Allerex.SMS.Model.a_exams();
            // The procedure's result arrives as a DataSet named "ds", and only the first row of
            // its first table is read.
            DataSet ds = SQLHelper.RunProcedure("UP_a_exams_GetModel", parameters, "ds");
            // No row means no such examid. The method then returns null rather than an empty
            // model, so callers must check for null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A NULL column gives DBNull, whose ToString is an empty string. Testing for that
                // before parsing leaves the model's field at its initial value instead of
                // throwing. For example, a NULL sorce leaves model.sorce untouched, while 2.5 is
                // parsed to 2.5m.
                if (ds.Tables[0].Rows[0]["examid"].ToString() != "")
                {
                    model.examid = int.Parse(ds.Tables[0].Rows[0]["examid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["paperid"].ToString() != "")
                {
                    model.paperid = int.Parse(ds.Tables[0].Rows[0]["paperid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["sortid"].ToString() != "")
                {
                    model.sortid = int.Parse(ds.Tables[0].Rows[0]["sortid"].ToString());
                }
                // Text columns are copied without the check, because a NULL simply becomes an
                // empty string.
                model.subject = ds.Tables[0].Rows[0]["subject"].ToString();
                model.answer = ds.Tables[0].Rows[0]["answer"].ToString();
                if (ds.Tables[0].Rows[0]["sorce"].ToString() != "")
                {
                    model.sorce = decimal.Parse(ds.Tables[0].Rows[0]["sorce"].ToString());
                }
                if (ds.Tables[0].Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(ds.Tables[0].Rows[0]["setdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = int.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.myname = ds.Tables[0].Rows[0]["myname"].ToString();
                return model;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select examid,paperid,sortid,subject,answer,sorce,setdate,userid,myname ");
            strSql.Append(" FROM a_exams ");
            // The filter is appended verbatim as SQL text after WHERE, so it must be a valid
            // condition on these columns. An empty or blank string returns every row, and a null
            // one throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.Query(strSql.ToString());
        }

        #endregion
    }
}
