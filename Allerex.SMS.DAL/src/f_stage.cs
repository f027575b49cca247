/*
 * Handles the stages of a flow stored in the f_stage table. Add, Update, Delete,
 * UpdataStageOrderBy and GetSelectStageList fill SqlParameter arrays and call stored procedures
 * through SQLHelper. Add returns the new stageid, while Update and Delete return a bit that the
 * procedure writes to an output parameter. GetModel reads one stage through GetAllList, which
 * selects every column, whereas GetList selects a narrower set. A stage's position within its flow
 * is held in orderbyid and can be reset in bulk through UpdataStageOrderBy.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using System.Data.OleDb;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:f_stage
	/// </summary>
	public class f_stage
	{
		public f_stage()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.f_stage model)
		{          
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@stageid", SqlDbType.Int,4) ,            
                    new SqlParameter("@flowid", SqlDbType.Int,4) ,            
                    new SqlParameter("@orderbyid", SqlDbType.Int,4) ,            
                    new SqlParameter("@stagename", SqlDbType.NVarChar,50) ,            
                    new SqlParameter("@stagecode", SqlDbType.Char,1) ,            
                    new SqlParameter("@standard", SqlDbType.NVarChar,100) ,            
                    new SqlParameter("@cycles", SqlDbType.Int,4) ,            
                    new SqlParameter("@rate", SqlDbType.Decimal,5) ,            
                    new SqlParameter("@custflow", SqlDbType.NText) ,            
                    new SqlParameter("@custvalue", SqlDbType.NVarChar,2000) ,
                    new SqlParameter("@reqcheck",SqlDbType.Bit,1)};
            // @stageid is output so the procedure can return the generated key. flowid is sent
            // only here, because Update does not pass it.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.flowid;
            parameters[2].Value = model.orderbyid;
            parameters[3].Value = model.stagename;
            parameters[4].Value = model.stagecode;
            parameters[5].Value = model.standard;
            parameters[6].Value = model.cycles;
            parameters[7].Value = model.rate;
            parameters[8].Value = model.custflow;
            parameters[9].Value = model.custvalue;
            parameters[10].Value = model.reqcheck;
            SQLHelper.RunQuery("UP_f_stage_ADD", parameters);
			// Returns the stageid the procedure wrote, cast to int.
			return (int) parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f_stage model)
		{
			
			// Update sends no flowid and adds an output bit, @result, for the procedure to set.
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@stageid", SqlDbType.Int,4) ,            
                    new SqlParameter("@orderbyid", SqlDbType.Int,4) ,            
                    new SqlParameter("@stagename", SqlDbType.NVarChar,50) ,            
                    new SqlParameter("@stagecode", SqlDbType.Char,5) ,            
                    new SqlParameter("@standard", SqlDbType.NVarChar,100) ,            
                    new SqlParameter("@cycles", SqlDbType.Int,4) ,            
                    new SqlParameter("@rate", SqlDbType.Decimal,5) ,            
                    new SqlParameter("@custflow", SqlDbType.NText) ,            
                    new SqlParameter("@custvalue", SqlDbType.NVarChar,2000) ,
                    new SqlParameter("@reqcheck",SqlDbType.Bit,1),
                    new SqlParameter("@result",SqlDbType.Bit,1)};
            parameters[0].Value = model.stageid;
            parameters[1].Value = model.orderbyid;
            parameters[2].Value = model.stagename;
            parameters[3].Value = model.stagecode;
            parameters[4].Value = model.standard;
            parameters[5].Value = model.cycles;
            parameters[6].Value = model.rate;
            parameters[7].Value = model.custflow;
            parameters[8].Value = model.custvalue;
            parameters[9].Value = model.reqcheck;
            parameters[10].Direction = ParameterDirection.Output;
            // When RunQuery reports the procedure ran, the @result bit it wrote becomes the
            // answer, so both true and false are the procedure's verdict. When RunQuery reports
            // failure, an exception is thrown instead of returning false.
            if(SQLHelper.RunQuery("UP_f_stage_Update", parameters))
                 return Convert.ToBoolean(parameters[10].Value);
            else
                throw new Exception("更新失败！");
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int stageid,int flowid)
		{
            // Both stageid and flowid are passed in, and @result is an output bit read back after
            // the call.
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@stageid", SqlDbType.Int,4) , 
                    new SqlParameter("@flowid", SqlDbType.Int,4) ,
                    new SqlParameter("@result",SqlDbType.Bit)};
            parameters[0].Value = stageid;
            parameters[1].Value = flowid;
            parameters[2].Direction = ParameterDirection.Output;
            SQLHelper.RunQuery("UP_f_stage_Delete", parameters);
            // Only the @result bit decides the answer here; RunQuery's own return value plays no
            // part.
            return Convert.ToBoolean(parameters[2].Value);
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f_stage GetModel(int stageid)
        {
            Allerex.SMS.Model.f_stage model = new  Allerex.SMS.Model.f_stage();
            // GetAllList is used instead of GetList because the model needs custflow, custvalue,
            // setdate and updatetime, which GetList leaves out.
            DataTable dt = GetAllList("stageid=" + stageid);
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["stageid"].ToString() != "")
                {
                    model.stageid = int.Parse(dt.Rows[0]["stageid"].ToString());
                }
                if (dt.Rows[0]["flowid"].ToString() != "")
                {
                    model.flowid = int.Parse(dt.Rows[0]["flowid"].ToString());
                }
                if (dt.Rows[0]["orderbyid"].ToString() != "")
                {
                    model.orderbyid = int.Parse(dt.Rows[0]["orderbyid"].ToString());
                }
                model.stagename = dt.Rows[0]["stagename"].ToString();
                model.stagecode = dt.Rows[0]["stagecode"].ToString();
                model.standard = dt.Rows[0]["standard"].ToString();
                if (dt.Rows[0]["cycles"].ToString() != "")
                {
                    model.cycles = int.Parse(dt.Rows[0]["cycles"].ToString());
                }
                if (dt.Rows[0]["rate"].ToString() != "")
                {
                    model.rate = decimal.Parse(dt.Rows[0]["rate"].ToString());
                }
                model.custflow = dt.Rows[0]["custflow"].ToString();
                model.custvalue = dt.Rows[0]["custvalue"].ToString();
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                // reqcheck counts as true when its text is 1 or true in any letter case; any other
                // non-empty text sets false, and an empty value leaves the model's default.
                if (dt.Rows[0]["reqcheck"].ToString() != "")
                {
                    if ((dt.Rows[0]["reqcheck"].ToString() == "1") || (dt.Rows[0]["reqcheck"].ToString().ToLower() == "true"))
                    {
                        model.reqcheck = true;
                    }
                    else
                    {
                        model.reqcheck = false;
                    }
                }
                return model;
            }
            else
            {
                // When no row matches, the method returns null.
                return null;
            }
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// This narrower select omits custflow, custvalue, setdate and updatetime; callers that
			// need them use GetAllList.
			strSql.Append("select stageid,flowid,orderbyid,stagename,stagecode,standard,cycles,rate,reqcheck ");
			strSql.Append(" FROM f_stage ");
			// A blank filter means no where clause, and a null filter throws on Trim. Otherwise
			// the text is appended exactly as given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.QueryTable(strSql.ToString());
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // select * takes its columns from the table itself, which is what lets GetModel read
            // any column it names.
            strSql.Append("select * ");
            strSql.Append(" FROM f_stage ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }
        /// <summary>
        /// 根据节点修改排序
        /// </summary>
        /// <param name="stageids"></param>
        /// <returns></returns>
        public bool UpdataStageOrderBy(string stageids) {
            // The whole list goes to UP_f_stage_SetOrderby as one VarChar(500) value, and the
            // procedure works out the new orderbyid values from it.
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@stageids", SqlDbType.VarChar,500)
				};
            parameters[0].Value = stageids;
            return SQLHelper.RunQuery("UP_f_stage_SetOrderby",parameters);
           
        }
        /// <summary>
        /// Returns the table that UP_f_SelectStage produces for a given flow and project, through
        /// SQLHelper.RunProcedureTable.
        /// </summary>
        public DataTable GetSelectStageList(int flowid, int projectid)
        {
            SqlParameter[] parameters = new SqlParameter[] {
				    new SqlParameter("@flowid",SqlDbType.Int),
				    new SqlParameter("@projectid",SqlDbType.Int)
			};
            parameters[0].Value = flowid;
            parameters[1].Value = projectid;
            return SQLHelper.RunProcedureTable("UP_f_SelectStage",parameters);
        }
		#endregion  BasicMethod
	}
}
