/*
 * Reads and writes follow-up task rows through stored procedures and plain SQL run by SQLHelper.
 * Add, Update and Delete copy model fields into typed SqlParameter arrays. In each array the order
 * must match the index assignments that follow. GetModel and GetModel2 both call
 * UP_f_followtask_GetModel, read its output parameters after the call, and then turn the first
 * returned row into a model field by field. GetList reads the vw_followtask view with a filter
 * from the caller, and SetCheckState changes one column directly; the class keeps no state between
 * calls.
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
	/// 数据访问类:f_followtask
	/// </summary>
	public class f_followtask
	{
		public f_followtask()
		{}
		#region  BasicMethod
		#region  ExtensionMethod
                
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f_followtask model)
        {
            // The array order is the contract here: each parameters[i] line below sets the value
            // for the entry at index i. Inserting or reordering an entry shifts every assignment
            // after it. Unlike Update, this set has no @endtime, @checkstate, @checker,
            // @checkerid, @success or @cost.
            SqlParameter[] parameters = {
					new SqlParameter("@actionid", SqlDbType.Int,4),
					new SqlParameter("@followid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@mustdo", SqlDbType.Bit,1),
					new SqlParameter("@actionerid", SqlDbType.VarChar,500),
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@forecastcost", SqlDbType.Money,8),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@updatetime", SqlDbType.SmallDateTime),
					new SqlParameter("@solutions", SqlDbType.NVarChar,2000),
					new SqlParameter("@custvalue", SqlDbType.NVarChar,1000)};
            // Because @actionid is an output parameter, no input value is sent for it and the
            // procedure supplies it. The method returns only the bool from RunQuery.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.followid;
            parameters[2].Value = model.projectid;
            parameters[3].Value = model.taskid;
            parameters[4].Value = model.title;
            parameters[5].Value = model.contents;
            parameters[6].Value = model.begintime;
            parameters[7].Value = model.mustdo;
            parameters[8].Value = model.actionerid;
            parameters[9].Value = model.actioners;
            parameters[10].Value = model.myname;
            parameters[11].Value = model.userid;
            parameters[12].Value = model.state;
            parameters[13].Value = model.forecastcost;
            parameters[14].Value = model.setdate;
            parameters[15].Value = model.updatetime;
            parameters[16].Value = model.solutions;
            parameters[17].Value = model.custvalue;


            return SQLHelper.RunQuery("UP_f_followtask_ADD", parameters);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Allerex.SMS.Model.f_followtask model)
		{
            // @actionid is sent as input here to pick the row. This set adds the review fields
            // (@checkstate, @checker, @checkerid, @success), @endtime and @cost, which Add does
            // not send. It leaves out @followid, @projectid, @myname, @userid and @updatetime.
            SqlParameter[] parameters = {
					new SqlParameter("@actionid", SqlDbType.Int),
					new SqlParameter("@taskid", SqlDbType.Int),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@mustdo", SqlDbType.Bit),
					new SqlParameter("@actionerid", SqlDbType.VarChar,500),
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),
					new SqlParameter("@checkstate", SqlDbType.Int),
					new SqlParameter("@checker", SqlDbType.NVarChar,50),
					new SqlParameter("@checkerid", SqlDbType.Int),
					new SqlParameter("@success", SqlDbType.Bit),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@forecastcost", SqlDbType.Money),
					new SqlParameter("@cost", SqlDbType.Money),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@solutions", SqlDbType.NVarChar,2000),
					new SqlParameter("@custvalue", SqlDbType.NVarChar,1000)};
            // Index order mirrors the array above. A mismatch would still compile and would send a
            // value under the wrong parameter name.
            parameters[0].Value = model.actionid;
            parameters[1].Value = model.taskid;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.begintime;
            parameters[5].Value = model.endtime;
            parameters[6].Value = model.mustdo;
            parameters[7].Value = model.actionerid;
            parameters[8].Value = model.actioners;
            parameters[9].Value = model.checkstate;
            parameters[10].Value = model.checker;
            parameters[11].Value = model.checkerid;
            parameters[12].Value = model.success;
            parameters[13].Value = model.state;
            parameters[14].Value = model.forecastcost;
            parameters[15].Value = model.cost;
            parameters[16].Value = model.setdate;
            parameters[17].Value = model.solutions;
            parameters[18].Value = model.custvalue;

            return SQLHelper.RunQuery("UP_f_followtask_Update", parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int actionid,int projectid)
		{
			
			// Both keys are passed, and UP_f_followtask_Delete decides which rows the pair
			// removes.
			SqlParameter[] parameters = {
					new SqlParameter("@actionid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4)};
			parameters[0].Value = actionid;
			parameters[1].Value = projectid;

            return SQLHelper.RunQuery("UP_f_followtask_Delete", parameters);
		}
               
        /// <summary>
        /// 获得数据实体
        /// </summary>
        public Allerex.SMS.Model.f_followtask GetModel2(int actionid, int taskid, ref string taskname, ref string stagename, ref int  stageid, ref string custids, ref bool IsEndProject)
        {

            // Two inputs and five outputs go to the same procedure GetModel uses. GetModel sends
            // the same set without @stagename and @stageid.
            SqlParameter[] parameters = {
					new SqlParameter("@actionid", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.Int,4),
                    new SqlParameter("@taskname", SqlDbType.NVarChar,50),
					new SqlParameter("@stagename", SqlDbType.NVarChar,50),
                                new SqlParameter("@stageid", SqlDbType.Int,4),
                    new SqlParameter("@custids", SqlDbType.VarChar,2000),
                    new SqlParameter("@IsEndProject", SqlDbType.Bit)};
            parameters[0].Value = actionid;
            parameters[1].Value = taskid;
            // Output parameters get no value. The sizes declared above cap the text they can bring
            // back: 50, 50 and 2000 characters.
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            parameters[4].Direction = ParameterDirection.Output;
            parameters[5].Direction = ParameterDirection.Output;
            parameters[6].Direction = ParameterDirection.Output;

            // Output values are only readable after the procedure call returns, which is why the
            // ref arguments are filled from here on.
            DataTable dt = SQLHelper.RunProcedureTable("UP_f_followtask_GetModel", parameters);
            taskname = parameters[2].Value.ToString();
            stagename = parameters[3].Value.ToString();
            // stageid is assigned only when the procedure returned a non-NULL value. Otherwise,
            // because it is a ref argument, it keeps whatever the caller passed in.
            if(parameters[4].Value != null && parameters[4].Value != DBNull.Value)
                stageid = Convert.ToInt32(parameters[4].Value);
            // Trim strips leading and trailing whitespace from the returned id list before the
            // caller gets it.
            custids = parameters[5].Value.ToString().Trim();
            IsEndProject = Convert.ToBoolean(parameters[6].Value);
            // The ref arguments are already set at this point, so they carry the procedure's
            // outputs even when the method returns null below.
            Allerex.SMS.Model.f_followtask model = new Allerex.SMS.Model.f_followtask();
            // Only the first row is mapped, and any further rows are ignored.
            if (dt.Rows.Count > 0)
            {
                // Each numeric and date column is checked against the empty string first. A NULL
                // column arrives as DBNull, whose ToString() is empty, so in that case the model
                // keeps its default for the field.
                if (dt.Rows[0]["actionid"].ToString() != "")
                {
                    model.actionid = int.Parse(dt.Rows[0]["actionid"].ToString());
                }
                if (dt.Rows[0]["followid"].ToString() != "")
                {
                    model.followid = int.Parse(dt.Rows[0]["followid"].ToString());
                }
                if (dt.Rows[0]["projectid"].ToString() != "")
                {
                    model.projectid = int.Parse(dt.Rows[0]["projectid"].ToString());
                }
                if (dt.Rows[0]["taskid"].ToString() != "")
                {
                    model.taskid = int.Parse(dt.Rows[0]["taskid"].ToString());
                }
                model.title = dt.Rows[0]["title"].ToString();
                model.contents = dt.Rows[0]["contents"].ToString();
                if (dt.Rows[0]["begintime"].ToString() != "")
                {
                    // Dates make a string round trip: DateTime.Parse reads back the text that
                    // ToString() produced under the same current culture.
                    model.begintime = DateTime.Parse(dt.Rows[0]["begintime"].ToString());
                }
                if (dt.Rows[0]["endtime"].ToString() != "")
                {
                    model.endtime = DateTime.Parse(dt.Rows[0]["endtime"].ToString());
                }
                if (dt.Rows[0]["mustdo"].ToString() != "")
                {
                    // A bit column's text is 'True' or 'False', so ToLower() lets 'True' match,
                    // and '1' is also accepted. For example, 'False' matches neither test and sets
                    // false.
                    if ((dt.Rows[0]["mustdo"].ToString() == "1") || (dt.Rows[0]["mustdo"].ToString().ToLower() == "true"))
                    {
                        model.mustdo = true;
                    }
                    else
                    {
                        model.mustdo = false;
                    }
                }
                model.actionerid = dt.Rows[0]["actionerid"].ToString();
                model.actioners = dt.Rows[0]["actioners"].ToString();
                model.myname = dt.Rows[0]["myname"].ToString();
                if (dt.Rows[0]["userid"].ToString() != "")
                {
                    model.userid = int.Parse(dt.Rows[0]["userid"].ToString());
                }
                if (dt.Rows[0]["checkstate"].ToString() != "")
                {
                    model.checkstate = int.Parse(dt.Rows[0]["checkstate"].ToString());
                }
                model.checker = dt.Rows[0]["checker"].ToString();
                if (dt.Rows[0]["checkerid"].ToString() != "")
                {
                    model.checkerid = int.Parse(dt.Rows[0]["checkerid"].ToString());
                }
                if (dt.Rows[0]["success"].ToString() != "")
                {
                    if ((dt.Rows[0]["success"].ToString() == "1") || (dt.Rows[0]["success"].ToString().ToLower() == "true"))
                    {
                        model.success = true;
                    }
                    else
                    {
                        model.success = false;
                    }
                }
                if (dt.Rows[0]["state"].ToString() != "")
                {
                    model.state = int.Parse(dt.Rows[0]["state"].ToString());
                }
                // Money values are parsed from their text into decimal, for example '12.5000'
                // becomes 12.5000m.
                if (dt.Rows[0]["forecastcost"].ToString() != "")
                {
                    model.forecastcost = decimal.Parse(dt.Rows[0]["forecastcost"].ToString());
                }
                if (dt.Rows[0]["cost"].ToString() != "")
                {
                    model.cost = decimal.Parse(dt.Rows[0]["cost"].ToString());
                }
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                model.solutions = dt.Rows[0]["solutions"].ToString();
                model.custvalue = dt.Rows[0]["custvalue"].ToString();
                return model;
            }
            else
            {
                // No row means null is returned, even though taskname, stagename, custids and
                // IsEndProject have already been set.
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f_followtask GetModel(int actionid, int taskid, ref string taskname, ref string custids, ref bool IsEndProject)
        {

            // This uses the same procedure as GetModel2 but leaves out @stagename and @stageid.
            // Everything after the call mirrors GetModel2, so a change to the row mapping has to
            // be made in both methods.
            SqlParameter[] parameters = {
					new SqlParameter("@actionid", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.Int,4),
                    new SqlParameter("@taskname", SqlDbType.NVarChar,50),
                        new SqlParameter("@custids", SqlDbType.VarChar,2000),
                    new SqlParameter("@IsEndProject", SqlDbType.Bit)};
            parameters[0].Value = actionid;
            parameters[1].Value = taskid;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            parameters[4].Direction = ParameterDirection.Output;

            DataTable dt = SQLHelper.RunProcedureTable("UP_f_followtask_GetModel", parameters);
            taskname = parameters[2].Value.ToString();
            custids = parameters[3].Value.ToString().Trim();
            IsEndProject = Convert.ToBoolean(parameters[4].Value);
            Allerex.SMS.Model.f_followtask model = new Allerex.SMS.Model.f_followtask();
            // Row mapping is identical to GetModel2, including the empty-string guards for NULL
            // columns and the '1' / 'true' reading of bit columns.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["actionid"].ToString() != "")
                {
                    model.actionid = int.Parse(dt.Rows[0]["actionid"].ToString());
                }
                if (dt.Rows[0]["followid"].ToString() != "")
                {
                    model.followid = int.Parse(dt.Rows[0]["followid"].ToString());
                }
                if (dt.Rows[0]["projectid"].ToString() != "")
                {
                    model.projectid = int.Parse(dt.Rows[0]["projectid"].ToString());
                }
                if (dt.Rows[0]["taskid"].ToString() != "")
                {
                    model.taskid = int.Parse(dt.Rows[0]["taskid"].ToString());
                }
                model.title = dt.Rows[0]["title"].ToString();
                model.contents = dt.Rows[0]["contents"].ToString();
                if (dt.Rows[0]["begintime"].ToString() != "")
                {
                    model.begintime = DateTime.Parse(dt.Rows[0]["begintime"].ToString());
                }
                if (dt.Rows[0]["endtime"].ToString() != "")
                {
                    model.endtime = DateTime.Parse(dt.Rows[0]["endtime"].ToString());
                }
                if (dt.Rows[0]["mustdo"].ToString() != "")
                {
                    if ((dt.Rows[0]["mustdo"].ToString() == "1") || (dt.Rows[0]["mustdo"].ToString().ToLower() == "true"))
                    {
                        model.mustdo = true;
                    }
                    else
                    {
                        model.mustdo = false;
                    }
                }
                model.actionerid = dt.Rows[0]["actionerid"].ToString();
                model.actioners = dt.Rows[0]["actioners"].ToString();
                model.myname = dt.Rows[0]["myname"].ToString();
                if (dt.Rows[0]["userid"].ToString() != "")
                {
                    model.userid = int.Parse(dt.Rows[0]["userid"].ToString());
                }
                if (dt.Rows[0]["checkstate"].ToString() != "")
                {
                    model.checkstate = int.Parse(dt.Rows[0]["checkstate"].ToString());
                }
                model.checker = dt.Rows[0]["checker"].ToString();
                if (dt.Rows[0]["checkerid"].ToString() != "")
                {
                    model.checkerid = int.Parse(dt.Rows[0]["checkerid"].ToString());
                }
                if (dt.Rows[0]["success"].ToString() != "")
                {
                    if ((dt.Rows[0]["success"].ToString() == "1") || (dt.Rows[0]["success"].ToString().ToLower() == "true"))
                    {
                        model.success = true;
                    }
                    else
                    {
                        model.success = false;
                    }
                }
                if (dt.Rows[0]["state"].ToString() != "")
                {
                    model.state = int.Parse(dt.Rows[0]["state"].ToString());
                }
                if (dt.Rows[0]["forecastcost"].ToString() != "")
                {
                    model.forecastcost = decimal.Parse(dt.Rows[0]["forecastcost"].ToString());
                }
                if (dt.Rows[0]["cost"].ToString() != "")
                {
                    model.cost = decimal.Parse(dt.Rows[0]["cost"].ToString());
                }
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                model.solutions = dt.Rows[0]["solutions"].ToString();
                model.custvalue = dt.Rows[0]["custvalue"].ToString();
                return model;
            }
            else
            {
                // An empty result gives null after taskname, custids and IsEndProject have already
                // been assigned.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // Builds 'select * FROM vw_followtask' and, when strWhere has text, appends ' where '
            // plus strWhere exactly as given. For example, 'taskid=7' produces 'select *  FROM
            // vw_followtask  where taskid=7'.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM vw_followtask ");
            // A blank or whitespace-only filter returns every row of the view. A null strWhere
            // throws NullReferenceException at Trim().
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }
       
        /// <summary>
        /// 设置任务审核状态
        /// </summary>
        public bool SetCheckState(int checkstateid, int actionid)
        {
            // The statement is built by concatenating the two integers. For example, (2, 15) gives
            // 'update f_followtask set checkstate=2 where actionid=15', and every row with that
            // actionid is changed.
            return SQLHelper.Execute("update f_followtask set checkstate=" + checkstateid + " where actionid=" + actionid);
        }
		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
