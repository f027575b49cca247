/*
 * Stores and reads the follow-up stages of a project. Add and Update send model fields to stored
 * procedures by position, and Update also sends the caller's oldstagecode after them. Delete and
 * GetModel return extra values through output parameters: Delete returns a result code, and
 * GetModel passes a stage model name back through its ref argument beside the mapped row. Listing
 * reads the vw_followstage view with a caller-supplied filter. UpdataStageOrderBy sends a list of
 * ids to a reorder procedure, and SetCheckState runs a direct update of one column.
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
	/// 数据访问类:f_followstage
	/// </summary>
	public class f_followstage
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f_followstage model)
        {
            // The assignments below fill this array by index, so adding or moving a parameter here
            // shifts every later index. Add sends no endtime, cycles, checkstate, checker, cost,
            // iscostout or number, so those columns are left to the procedure.
            SqlParameter[] parameters = {
					new SqlParameter("@followid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@stageid", SqlDbType.Int,4),
					new SqlParameter("@stagename", SqlDbType.NVarChar,50),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@planend", SqlDbType.DateTime),
					new SqlParameter("@custstep", SqlDbType.NVarChar,2000),
					new SqlParameter("@teamusers", SqlDbType.NVarChar,1000),
					new SqlParameter("@teamuserids", SqlDbType.VarChar,500),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@plancost", SqlDbType.Money,8),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@updatetime", SqlDbType.SmallDateTime),
					new SqlParameter("@reqcheck", SqlDbType.Bit,1),
					new SqlParameter("@rate", SqlDbType.Decimal,5),
					new SqlParameter("@custflow", SqlDbType.NText),
					new SqlParameter("@custvalue", SqlDbType.NVarChar,2000),
					new SqlParameter("@gafferid", SqlDbType.Int,4),
					new SqlParameter("@gaffer", SqlDbType.NVarChar,20),
					new SqlParameter("@stagecode", SqlDbType.Char,1),
					new SqlParameter("@valuenum", SqlDbType.Int,4)};
            // @followid is marked as output and gets no value from the model.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.projectid;
            parameters[2].Value = model.stageid;
            parameters[3].Value = model.stagename;
            parameters[4].Value = model.state;
            parameters[5].Value = model.begintime;
            parameters[6].Value = model.planend;
            parameters[7].Value = model.custstep;
            parameters[8].Value = model.teamusers;
            parameters[9].Value = model.teamuserids;
            parameters[10].Value = model.myname;
            parameters[11].Value = model.userid;
            parameters[12].Value = model.plancost;
            parameters[13].Value = model.setdate;
            parameters[14].Value = model.updatetime;
            parameters[15].Value = model.reqcheck;
            parameters[16].Value = model.rate;
            parameters[17].Value = model.custflow;
            parameters[18].Value = model.custvalue;
            parameters[19].Value = model.gafferid;
            parameters[20].Value = model.gaffer;
            parameters[21].Value = model.stagecode;
            parameters[22].Value = model.valuenum;
            // Only RunQuery's boolean reaches the caller.
            return SQLHelper.RunQuery("UP_f_followstage_ADD",parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f_followstage model,string oldstagecode)
        {
            // Update sends the checking, cost and count fields that Add omits. It leaves out
            // myname, userid and updatetime, so those columns are left to the procedure.
            SqlParameter[] parameters = {
					new SqlParameter("@followid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@stageid", SqlDbType.Int,4),
					new SqlParameter("@stagename", SqlDbType.NVarChar,50),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@planend", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@cycles", SqlDbType.Int,4),
					new SqlParameter("@checkstate", SqlDbType.Int,4),
					new SqlParameter("@checker", SqlDbType.NVarChar,50),
					new SqlParameter("@checkerid", SqlDbType.Int,4),
					new SqlParameter("@custstep", SqlDbType.NVarChar,2000),
					new SqlParameter("@teamusers", SqlDbType.NVarChar,1000),
					new SqlParameter("@teamuserids", SqlDbType.VarChar,500),
					new SqlParameter("@plancost", SqlDbType.Money,8),
					new SqlParameter("@cost", SqlDbType.Money,8),
					new SqlParameter("@iscostout", SqlDbType.Bit,1),
					new SqlParameter("@number", SqlDbType.Int,4),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
                    new SqlParameter("@reqcheck", SqlDbType.Bit,1),
					new SqlParameter("@rate", SqlDbType.Decimal,5),
					new SqlParameter("@custflow", SqlDbType.NText),
					new SqlParameter("@custvalue", SqlDbType.NVarChar,2000),
					new SqlParameter("@gafferid", SqlDbType.Int,4),
					new SqlParameter("@gaffer", SqlDbType.NVarChar,20),
					new SqlParameter("@stagecode", SqlDbType.Char,1),
                    new SqlParameter("@valuenum ", SqlDbType.Int,4),
                    new SqlParameter("@oldstagecode", SqlDbType.Char,1)};
            // Here followid is an input and identifies the stage row being changed.
            parameters[0].Value = model.followid;
            parameters[1].Value = model.projectid;
            parameters[2].Value = model.stageid;
            parameters[3].Value = model.stagename;
            parameters[4].Value = model.state;
            parameters[5].Value = model.begintime;
            parameters[6].Value = model.planend;
            parameters[7].Value = model.endtime;
            parameters[8].Value = model.cycles;
            parameters[9].Value = model.checkstate;
            parameters[10].Value = model.checker;
            parameters[11].Value = model.checkerid;
            parameters[12].Value = model.custstep;
            parameters[13].Value = model.teamusers;
            parameters[14].Value = model.teamuserids;
            parameters[15].Value = model.plancost;
            parameters[16].Value = model.cost;
            parameters[17].Value = model.iscostout;
            parameters[18].Value = model.number;
            parameters[19].Value = model.setdate;
            parameters[20].Value = model.reqcheck;
            parameters[21].Value = model.rate;
            parameters[22].Value = model.custflow;
            parameters[23].Value = model.custvalue;
            parameters[24].Value = model.gafferid;
            parameters[25].Value = model.gaffer;
            parameters[26].Value = model.stagecode;
            parameters[27].Value = model.valuenum;
            // The last slot takes oldstagecode from the argument, not from the model. This lets
            // the procedure receive both the new and the previous stage code in one call.
            parameters[28].Value = oldstagecode;
            return SQLHelper.RunQuery("UP_f_followstage_Update", parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(int followid, int projectid)
        {
            // The row is identified by both followid and projectid. @result carries the
            // procedure's outcome back.
            SqlParameter[] parameters = {
					new SqlParameter("@followid", SqlDbType.Int,4),
                    new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@result", SqlDbType.Int,4)};
            parameters[0].Value = followid;
            parameters[1].Value = projectid;
            parameters[2].Direction = ParameterDirection.Output;
            SQLHelper.RunQuery("UP_f_followstage_Delete", parameters);
            // The returned code is whatever the procedure put in @result.
            return Convert.ToInt32(parameters[2].Value);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f_followstage GetModel(int followid,ref string stagemodelname)
        {

            // @stagemodelname is an output of up to 50 characters that comes back beside the
            // result table.
            SqlParameter[] parameters = {
					new SqlParameter("@followid", SqlDbType.Int,4),
                    new SqlParameter("@stagemodelname",SqlDbType.NVarChar,50)};
            parameters[0].Value = followid;
            parameters[1].Direction = ParameterDirection.Output;
            Allerex.SMS.Model.f_followstage model = new Allerex.SMS.Model.f_followstage();
            DataTable dt = SQLHelper.RunProcedureTable("UP_f_followstage_GetModel", parameters);
            // The ref argument is written before the row check, so it is updated even when no row
            // is found. A DBNull value turns it into "" through ToString.
            if (parameters[1].Value != null) stagemodelname = parameters[1].Value.ToString();
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["followid"].ToString() != "")
                {
                    model.followid = int.Parse(dt.Rows[0]["followid"].ToString());
                }
                if (dt.Rows[0]["projectid"].ToString() != "")
                {
                    model.projectid = int.Parse(dt.Rows[0]["projectid"].ToString());
                }
                if (dt.Rows[0]["stageid"].ToString() != "")
                {
                    model.stageid = int.Parse(dt.Rows[0]["stageid"].ToString());
                }
                // orderbyid and compare are read here, but neither Add nor Update sends them.
                if (dt.Rows[0]["orderbyid"].ToString() != "")
                {
                    model.orderbyid = int.Parse(dt.Rows[0]["orderbyid"].ToString());
                }
                model.stagename = dt.Rows[0]["stagename"].ToString();
                if (dt.Rows[0]["state"].ToString() != "")
                {
                    model.state = int.Parse(dt.Rows[0]["state"].ToString());
                }
                if (dt.Rows[0]["begintime"].ToString() != "")
                {
                    model.begintime = DateTime.Parse(dt.Rows[0]["begintime"].ToString());
                }
                if (dt.Rows[0]["planend"].ToString() != "")
                {
                    model.planend = DateTime.Parse(dt.Rows[0]["planend"].ToString());
                }
                if (dt.Rows[0]["endtime"].ToString() != "")
                {
                    model.endtime = DateTime.Parse(dt.Rows[0]["endtime"].ToString());
                }
                if (dt.Rows[0]["cycles"].ToString() != "")
                {
                    model.cycles = int.Parse(dt.Rows[0]["cycles"].ToString());
                }
                if (dt.Rows[0]["compare"].ToString() != "")
                {
                    model.compare = int.Parse(dt.Rows[0]["compare"].ToString());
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
                model.custstep = dt.Rows[0]["custstep"].ToString();
                model.teamusers = dt.Rows[0]["teamusers"].ToString();
                model.teamuserids = dt.Rows[0]["teamuserids"].ToString();
                model.myname = dt.Rows[0]["myname"].ToString();
                if (dt.Rows[0]["userid"].ToString() != "")
                {
                    model.userid = int.Parse(dt.Rows[0]["userid"].ToString());
                }
                if (dt.Rows[0]["plancost"].ToString() != "")
                {
                    model.plancost = decimal.Parse(dt.Rows[0]["plancost"].ToString());
                }
                if (dt.Rows[0]["cost"].ToString() != "")
                {
                    model.cost = decimal.Parse(dt.Rows[0]["cost"].ToString());
                }
                // A bit column read through ToString gives "True" or "False", so the lowercase
                // comparison catches it, and "1" covers an integer column. Any other non-empty
                // text sets false, and an empty value leaves the model default. For example,
                // "False" gives false and "1" gives true.
                if (dt.Rows[0]["iscostout"].ToString() != "")
                {
                    if ((dt.Rows[0]["iscostout"].ToString() == "1") || (dt.Rows[0]["iscostout"].ToString().ToLower() == "true"))
                    {
                        model.iscostout = true;
                    }
                    else
                    {
                        model.iscostout = false;
                    }
                }
                if (dt.Rows[0]["number"].ToString() != "")
                {
                    model.number = int.Parse(dt.Rows[0]["number"].ToString());
                }
                if (dt.Rows[0]["setdate"].ToString() != "")
                {
                    model.setdate = DateTime.Parse(dt.Rows[0]["setdate"].ToString());
                }
                if (dt.Rows[0]["updatetime"].ToString() != "")
                {
                    model.updatetime = DateTime.Parse(dt.Rows[0]["updatetime"].ToString());
                }
                // reqcheck uses the same mapping as iscostout: "1" or "true" in any case gives
                // true, other text gives false, and NULL is left unset.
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
                if (dt.Rows[0]["rate"].ToString() != "")
                {
                    model.rate = decimal.Parse(dt.Rows[0]["rate"].ToString());
                }
                model.custflow = dt.Rows[0]["custflow"].ToString();
                model.custvalue = dt.Rows[0]["custvalue"].ToString();
                if (dt.Rows[0]["gafferid"].ToString() != "")
                {
                    model.gafferid = int.Parse(dt.Rows[0]["gafferid"].ToString());
                }
                model.gaffer = dt.Rows[0]["gaffer"].ToString();
                model.stagecode = dt.Rows[0]["stagecode"].ToString();
                if (dt.Rows[0]["valuenum"].ToString() != "")
                {
                    model.valuenum = int.Parse(dt.Rows[0]["valuenum"].ToString());
                }
                // Every nullable numeric or date column that was NULL keeps the model's default,
                // so zero or an unset date can mean NULL.
                return model;
            }
            else
            {
                // Returns null when the procedure finds no stage for followid. stagemodelname has
                // already been assigned at this point.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // Reads from the vw_followstage view with select *, so the returned columns follow the
            // view definition.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM vw_followstage ");
            // A blank filter returns every row. A null strWhere throws on Trim. The filter text is
            // appended unchanged after " where ".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }

        #endregion

        public bool UpdataStageOrderBy(string stageids)
        {
            SqlParameter[] parameters = { 
                new SqlParameter("@followids",SqlDbType.VarChar,500)
            };
            parameters[0].Value = stageids;
            return SQLHelper.RunQuery("UP_f_followstage_SetOrderby", parameters);
        }

        /// <summary>
        /// Both arguments are ints, so only numeric text enters the statement. For example, 2 and
        /// 15 build "update f_followstage set checkstate=2 where followid=15". The result is
        /// Execute's boolean.
        /// </summary>
        public bool SetCheckState(int checkstateid, int followid)
        {
            return SQLHelper.Execute("update f_followstage set checkstate="+checkstateid+" where followid="+followid);
        }
    }
}
