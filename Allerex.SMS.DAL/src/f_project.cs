/*
 * Reads and writes project records through stored procedures and two inline SQL statements. Add
 * and Update bind a model plus caller-supplied customer and actioner values to positional
 * parameter arrays, and report the helper's success flag. Delete and GetModel use output
 * parameters to return a status and related details. GetModel combines those outputs with the
 * first row of a result table to rebuild a model. GetActionerList and SetCheckState build SQL text
 * directly. Every array depends on its index assignments matching the declaration order, so
 * inserting a parameter means renumbering every later index.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:f_project
	/// </summary>
	public class f_project
	{
		public f_project()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f_project model,int custid, string actionerid, string actionername)
		{
			// Twenty-eight parameters, indices 0 to 27. The last three take method arguments
			// rather than model fields, so custid and the actioner values travel with the project
			// data in one call.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.Int),
					new SqlParameter("@myname", SqlDbType.NVarChar,20),
					new SqlParameter("@gafferid", SqlDbType.Int),
					new SqlParameter("@gaffer", SqlDbType.NVarChar,20),
					new SqlParameter("@projectcode", SqlDbType.VarChar,30),
					new SqlParameter("@petitioner", SqlDbType.NVarChar,200),
					new SqlParameter("@projectname", SqlDbType.NVarChar,50),
					new SqlParameter("@forecastsum", SqlDbType.Money,8),
					new SqlParameter("@forecastpay", SqlDbType.Money,8),
					new SqlParameter("@forecastrate", SqlDbType.Decimal,5),
					new SqlParameter("@sortid", SqlDbType.Int),
					new SqlParameter("@forecasttime", SqlDbType.SmallDateTime),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@field1", SqlDbType.NVarChar,50),
					new SqlParameter("@field2", SqlDbType.NVarChar,50),
					new SqlParameter("@field3", SqlDbType.NVarChar,50),
					new SqlParameter("@field4", SqlDbType.NVarChar,50),
					new SqlParameter("@field5", SqlDbType.NVarChar,50),
					new SqlParameter("@field6", SqlDbType.NVarChar,50),
					new SqlParameter("@field7", SqlDbType.NVarChar,50),
					new SqlParameter("@field8", SqlDbType.NVarChar,50),
					new SqlParameter("@field9", SqlDbType.NVarChar,50),
					new SqlParameter("@field10", SqlDbType.NVarChar,50),
					new SqlParameter("@flowid", SqlDbType.Int),
                    new SqlParameter("@remark",SqlDbType.NVarChar,500),
                    new SqlParameter("@custid",SqlDbType.Int),
                    new SqlParameter("@actionerid",SqlDbType.VarChar,800),
                    new SqlParameter("@actionername",SqlDbType.NVarChar,2000)
					};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.myname;
			parameters[2].Value = model.gafferid;
			parameters[3].Value = model.gaffer;
			parameters[4].Value = model.projectcode;
			parameters[5].Value = model.petitioner;
			parameters[6].Value = model.projectname;
			parameters[7].Value = model.forecastsum;
			parameters[8].Value = model.forecastpay;
			parameters[9].Value = model.forecastrate;
			parameters[10].Value = model.sortid;
			parameters[11].Value = model.forecasttime;
			parameters[12].Value = model.setdate;
			parameters[13].Value = model.field1;
			parameters[14].Value = model.field2;
			parameters[15].Value = model.field3;
			parameters[16].Value = model.field4;
			parameters[17].Value = model.field5;
			parameters[18].Value = model.field6;
			parameters[19].Value = model.field7;
			parameters[20].Value = model.field8;
			parameters[21].Value = model.field9;
			parameters[22].Value = model.field10;
			parameters[23].Value = model.flowid;
            parameters[24].Value = model.remark;
            // custid, actionerid and actionername come from the arguments. actionerid allows up to
            // 800 characters and actionername up to 2000.
            parameters[25].Value = custid;
            parameters[26].Value = actionerid;
            parameters[27].Value = actionername;

			// Returns only the helper's success flag; no new project id is read back.
			return SQLHelper.RunQuery("UP_f_project_ADD", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f_project model, int custid, int oldcustid, string actionerid, string actionername, bool updateaction)
		{
			// Thirty-three parameters, indices 0 to 32. Unlike Add, this array sends @projectid to
			// select the row, @descript and @custflow as NText, and @oldcustid and the
			// @updateaction bit.
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int),
					new SqlParameter("@gafferid", SqlDbType.Int),
					new SqlParameter("@gaffer", SqlDbType.NVarChar,20),
					new SqlParameter("@projectcode", SqlDbType.VarChar,30),
					new SqlParameter("@petitioner", SqlDbType.NVarChar,200),
					new SqlParameter("@projectname", SqlDbType.NVarChar,50),
					new SqlParameter("@forecastsum", SqlDbType.Money,8),
					new SqlParameter("@forecastpay", SqlDbType.Money,8),
					new SqlParameter("@forecastrate", SqlDbType.Decimal,5),
					new SqlParameter("@descript", SqlDbType.NText),
					new SqlParameter("@custflow", SqlDbType.NText),
					new SqlParameter("@sortid", SqlDbType.Int),
					new SqlParameter("@forecasttime", SqlDbType.SmallDateTime),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@field1", SqlDbType.NVarChar,50),
					new SqlParameter("@field2", SqlDbType.NVarChar,50),
					new SqlParameter("@field3", SqlDbType.NVarChar,50),
					new SqlParameter("@field4", SqlDbType.NVarChar,50),
					new SqlParameter("@field5", SqlDbType.NVarChar,50),
					new SqlParameter("@field6", SqlDbType.NVarChar,50),
					new SqlParameter("@field7", SqlDbType.NVarChar,50),
					new SqlParameter("@field8", SqlDbType.NVarChar,50),
					new SqlParameter("@field9", SqlDbType.NVarChar,50),
					new SqlParameter("@field10", SqlDbType.NVarChar,50),
					new SqlParameter("@custid", SqlDbType.Int),
                    new SqlParameter("@flowid",SqlDbType.Int),
                    new SqlParameter("@remark",SqlDbType.NVarChar,500),
                    new SqlParameter("@actionerid",SqlDbType.VarChar,800),
                    new SqlParameter("@actionername",SqlDbType.NVarChar,2000),
                    new SqlParameter("@oldcustid",SqlDbType.Int),
                    new SqlParameter("@updateaction", SqlDbType.Bit),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@myname", SqlDbType.NVarChar,20)
					};
			parameters[0].Value = model.projectid;
			parameters[1].Value = model.gafferid;
			parameters[2].Value = model.gaffer;
			parameters[3].Value = model.projectcode;
			parameters[4].Value = model.petitioner;
			parameters[5].Value = model.projectname;
			parameters[6].Value = model.forecastsum;
			parameters[7].Value = model.forecastpay;
			parameters[8].Value = model.forecastrate;
			parameters[9].Value = model.descript;
			parameters[10].Value = model.custflow;
			parameters[11].Value = model.sortid;
			parameters[12].Value = model.forecasttime;
			parameters[13].Value = model.setdate;
			parameters[14].Value = model.field1;
			parameters[15].Value = model.field2;
			parameters[16].Value = model.field3;
			parameters[17].Value = model.field4;
			parameters[18].Value = model.field5;
			parameters[19].Value = model.field6;
			parameters[20].Value = model.field7;
			parameters[21].Value = model.field8;
			parameters[22].Value = model.field9;
			parameters[23].Value = model.field10;
			// custid comes from the argument rather than the model, and oldcustid at index 29
			// carries the previous customer, so the procedure receives both values in the same
			// call.
			parameters[24].Value = custid;
            parameters[25].Value = model.flowid;
            parameters[26].Value = model.remark;
            parameters[27].Value = actionerid;
            parameters[28].Value = actionername;
            parameters[29].Value = oldcustid;
            // The bool maps to the Bit parameter, so true is sent as 1 and false as 0.
            parameters[30].Value = updateaction;
            parameters[31].Value = model.userid;
            parameters[32].Value = model.myname;

            return SQLHelper.RunQuery("UP_f_project_Update", parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int projectid, int userid)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@result", SqlDbType.Int,4)			};
			parameters[0].Value = projectid;
			parameters[1].Value = userid;
			// Only @result is output; the other two parameters are inputs that identify the
			// project and the acting user.
			parameters[2].Direction = ParameterDirection.Output;

			SQLHelper.RunQuery("UP_f_project_Delete",parameters);
            // The status is read after the call whatever RunQuery returned, and Convert.ToInt32
            // turns the boxed output into an int, e.g. a boxed 1 becomes 1.
            return Convert.ToInt32(parameters[2].Value);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.f_project GetModel(int projectid, ref string customer, ref string flowname, ref string actioners, ref string result, ref string checkstate, ref int custid, ref bool endproject, ref bool isfinished)
		{
			// Nine parameters: @projectid is the only input, and indices 1 to 8 return related
			// values that reach the caller through the ref arguments.
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int),
                    new SqlParameter("@customer", SqlDbType.NVarChar,200),
                    new SqlParameter("@flowname", SqlDbType.NVarChar,30),
                    new SqlParameter("@actioners",SqlDbType.NVarChar,1000),
                    new SqlParameter("@result",SqlDbType.NVarChar,10),
                    new SqlParameter("@checkstate",SqlDbType.NVarChar,10),
                    new SqlParameter("@custid",SqlDbType.Int),
                    new SqlParameter("@endproject",SqlDbType.Bit),
                    new SqlParameter("@isfinished",SqlDbType.Bit)
			};
			parameters[0].Value = projectid;
            // Every slot from 1 to 8 is output only, so the incoming values of the ref arguments
            // are never sent and are overwritten below.
            parameters[1].Direction = ParameterDirection.Output;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            parameters[4].Direction = ParameterDirection.Output;
            parameters[5].Direction = ParameterDirection.Output;
            parameters[6].Direction = ParameterDirection.Output;
            parameters[7].Direction = ParameterDirection.Output;
            parameters[8].Direction = ParameterDirection.Output;

            Allerex.SMS.Model.f_project model=new Allerex.SMS.Model.f_project();
            DataTable dt = SQLHelper.RunProcedureTable("UP_f_project_GetModel", parameters);
            // The outputs are copied before the row check, so the ref arguments are set even when
            // no row is found and null is returned. Convert.ToString gives an empty string for a
            // null output.
            customer = Convert.ToString(parameters[1].Value);
            flowname = Convert.ToString(parameters[2].Value);
            actioners = Convert.ToString(parameters[3].Value);
            result = Convert.ToString(parameters[4].Value);
            checkstate = Convert.ToString(parameters[5].Value);
            // A null output becomes 0 for custid and false for the two flags; the && keeps
            // Convert.ToBoolean from running on DBNull.
            custid = parameters[6].Value == DBNull.Value ? 0 : (int)parameters[6].Value;
            endproject = parameters[7].Value != DBNull.Value && Convert.ToBoolean(parameters[7].Value);
            isfinished = parameters[8].Value != DBNull.Value && Convert.ToBoolean(parameters[8].Value);
			// Only the first row is used, so any further rows are ignored; an empty table makes
			// the method return null.
			if(dt.Rows.Count>0)
			{
				// Each numeric or date column is parsed only when its string form is non-empty,
				// which is how a database null appears here. A null therefore leaves the model's
				// default in place. For example, a null forecastsum leaves model.forecastsum
				// unchanged, while 1200.50 is parsed to 1200.50m.
				if(dt.Rows[0]["projectid"].ToString()!="")
				{
					model.projectid=int.Parse(dt.Rows[0]["projectid"].ToString());
				}
				if(dt.Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(dt.Rows[0]["userid"].ToString());
				}
				// Text columns are copied without a check, so a null column becomes an empty
				// string rather than null.
				model.myname=dt.Rows[0]["myname"].ToString();
				if(dt.Rows[0]["gafferid"].ToString()!="")
				{
					model.gafferid=int.Parse(dt.Rows[0]["gafferid"].ToString());
				}
				model.gaffer=dt.Rows[0]["gaffer"].ToString();
				model.projectcode=dt.Rows[0]["projectcode"].ToString();
				model.petitioner=dt.Rows[0]["petitioner"].ToString();
				model.projectname=dt.Rows[0]["projectname"].ToString();
				if(dt.Rows[0]["forecastsum"].ToString()!="")
				{
					model.forecastsum=decimal.Parse(dt.Rows[0]["forecastsum"].ToString());
				}
				if(dt.Rows[0]["forecastpay"].ToString()!="")
				{
					model.forecastpay=decimal.Parse(dt.Rows[0]["forecastpay"].ToString());
				}
				if(dt.Rows[0]["forecastrate"].ToString()!="")
				{
					model.forecastrate=decimal.Parse(dt.Rows[0]["forecastrate"].ToString());
				}
				model.descript=dt.Rows[0]["descript"].ToString();
				model.custflow=dt.Rows[0]["custflow"].ToString();
				if(dt.Rows[0]["sortid"].ToString()!="")
				{
					model.sortid=int.Parse(dt.Rows[0]["sortid"].ToString());
				}
				if(dt.Rows[0]["forecasttime"].ToString()!="")
				{
					model.forecasttime=DateTime.Parse(dt.Rows[0]["forecasttime"].ToString());
				}
				if(dt.Rows[0]["endtime"].ToString()!="")
				{
					model.endtime=DateTime.Parse(dt.Rows[0]["endtime"].ToString());
				}
				// The row's checkstate is parsed into the model's int field, separately from the
				// checkstate string returned through the output parameter.
				if(dt.Rows[0]["checkstate"].ToString()!="")
				{
					model.checkstate=int.Parse(dt.Rows[0]["checkstate"].ToString());
				}
				if(dt.Rows[0]["checkmanid"].ToString()!="")
				{
					model.checkmanid=int.Parse(dt.Rows[0]["checkmanid"].ToString());
				}
				model.checkman=dt.Rows[0]["checkman"].ToString();
				if(dt.Rows[0]["setdate"].ToString()!="")
				{
					model.setdate=DateTime.Parse(dt.Rows[0]["setdate"].ToString());
				}
				if(dt.Rows[0]["checktime"].ToString()!="")
				{
					model.checktime=DateTime.Parse(dt.Rows[0]["checktime"].ToString());
				}
				model.field1=dt.Rows[0]["field1"].ToString();
				model.field2=dt.Rows[0]["field2"].ToString();
				model.field3=dt.Rows[0]["field3"].ToString();
				model.field4=dt.Rows[0]["field4"].ToString();
				model.field5=dt.Rows[0]["field5"].ToString();
				model.field6=dt.Rows[0]["field6"].ToString();
				model.field7=dt.Rows[0]["field7"].ToString();
				model.field8=dt.Rows[0]["field8"].ToString();
				model.field9=dt.Rows[0]["field9"].ToString();
				model.field10=dt.Rows[0]["field10"].ToString();
				if(dt.Rows[0]["flowid"].ToString()!="")
				{
					model.flowid=int.Parse(dt.Rows[0]["flowid"].ToString());
				}
				model.maxvalue=dt.Rows[0]["maxvalue"].ToString();
                model.projectvalue = dt.Rows[0]["projectvalue"].ToString();
                if (dt.Rows[0]["resultid"].ToString() != "")
                {
                    model.resultid = int.Parse(dt.Rows[0]["resultid"].ToString());
                }
                model.remark = dt.Rows[0]["remark"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

        /// <summary>
        /// 获得参与者信息
        /// </summary>
        public DataTable GetActionerList(string strWhere)
        {
            // strWhere is appended after a fixed where keyword, so it must be a non-empty
            // condition; an empty string would leave the statement ending in where. The condition
            // text is used exactly as given.
            string querystr = "select * from f_actioner where " + strWhere;
            return SQLHelper.QueryTable(querystr);
        }

        /// <summary>
        /// 设置审核状态
        /// </summary>
        public bool SetCheckState(int checkstate,int userid,string myname, int projectid)
        {
            // A null name becomes empty, and each single quote is doubled so the name stays inside
            // the quoted SQL literal, e.g. O'Neil is written as 'O''Neil'.
            string safename = (myname ?? "").Replace("'", "''");
            // The three integers are concatenated directly into the statement. checktime is taken
            // from the database server's clock through getdate(), not from the application.
            string querystr = "update f_project set checkstate=" + checkstate + ",checkmanid=" + userid + ",checkman='" + safename + "',checktime=getdate() where projectid=" + projectid;
            // Returns SQLHelper.Execute's result for the statement.
            return SQLHelper.Execute(querystr);
        }
		
		#endregion  BasicMethod
	}
}
