/*
 * Creates, updates, deletes and reads customer profile rows (c_custbase). Add and Update bind
 * twenty model fields by position into SqlParameter arrays and call the UP_c_custbase_*
 * procedures; Add returns the generated key from an output parameter. GetModel runs a procedure
 * and maps the first returned row back onto a new model, parsing non-string columns only when they
 * have a value. GetList runs a SELECT of all twenty columns, with an optional WHERE text from the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;//字符组装
using Allerex.Common.DBHelper;//数据库访问类
using Allerex.SMS.Model;//对应的实体
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 客户资料表   数据库访问类:c_custbase
	/// </summary>
	public class c_custbase
	{
		public c_custbase()
		{}
		#region  Method
		/// <summary>
		/// 新增一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_custbase model)
		{
			// The twenty parameters are used by index below, and Update repeats the same list in
			// the same order. A change to the columns must be made in both methods and in their
			// procedures.
			SqlParameter[] parameters = {
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@province", SqlDbType.Int,4),
					new SqlParameter("@city", SqlDbType.Int,4),
					new SqlParameter("@bizid", SqlDbType.Int,4),
					new SqlParameter("@industrys", SqlDbType.NVarChar,100),
					new SqlParameter("@sourceid", SqlDbType.Int,4),
					new SqlParameter("@post", SqlDbType.VarChar,8),
					new SqlParameter("@address", SqlDbType.NVarChar,200),
					new SqlParameter("@website", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@peoples", SqlDbType.NChar,10),
					new SqlParameter("@harvest", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@comanpytype", SqlDbType.NChar,2),
					new SqlParameter("@updatetime", SqlDbType.SmallDateTime)};
			// custid is an output and gets its value from UP_c_custbase_ADD, not from the model.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.custname;
			parameters[3].Value = model.province;
			parameters[4].Value = model.city;
			parameters[5].Value = model.bizid;
			parameters[6].Value = model.industrys;
			parameters[7].Value = model.sourceid;
			parameters[8].Value = model.post;
			parameters[9].Value = model.address;
			parameters[10].Value = model.website;
			parameters[11].Value = model.phone;
			parameters[12].Value = model.fax;
			parameters[13].Value = model.peoples;
			parameters[14].Value = model.harvest;
			parameters[15].Value = model.remark;
			parameters[16].Value = model.myname;
			parameters[17].Value = model.setdate;
			parameters[18].Value = model.comanpytype;
			// updatetime and setdate are taken from the model as they are; this method does not
			// set either to the current time.
			parameters[19].Value = model.updatetime;

			SQLHelper.RunProcedure("UP_c_custbase_ADD",parameters,out int rows);
			// The output is unboxed directly, so a null output raises InvalidCastException here,
			// not -1.
			return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.c_custbase model)
		{
			// This is the same parameter list as Add, but custid is an input that selects the row.
			SqlParameter[] parameters = {
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@province", SqlDbType.Int,4),
					new SqlParameter("@city", SqlDbType.Int,4),
					new SqlParameter("@bizid", SqlDbType.Int,4),
					new SqlParameter("@industrys", SqlDbType.NVarChar,100),
					new SqlParameter("@sourceid", SqlDbType.Int,4),
					new SqlParameter("@post", SqlDbType.VarChar,8),
					new SqlParameter("@address", SqlDbType.NVarChar,200),
					new SqlParameter("@website", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@peoples", SqlDbType.NChar,10),
					new SqlParameter("@harvest", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@comanpytype", SqlDbType.NChar,2),
					new SqlParameter("@updatetime", SqlDbType.SmallDateTime)};
			// custid is assigned a value here, where Add marks it as output.
			parameters[0].Value = model.custid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.custname;
			parameters[3].Value = model.province;
			parameters[4].Value = model.city;
			parameters[5].Value = model.bizid;
			parameters[6].Value = model.industrys;
			parameters[7].Value = model.sourceid;
			parameters[8].Value = model.post;
			parameters[9].Value = model.address;
			parameters[10].Value = model.website;
			parameters[11].Value = model.phone;
			parameters[12].Value = model.fax;
			parameters[13].Value = model.peoples;
			parameters[14].Value = model.harvest;
			parameters[15].Value = model.remark;
			parameters[16].Value = model.myname;
			parameters[17].Value = model.setdate;
			parameters[18].Value = model.comanpytype;
			parameters[19].Value = model.updatetime;

			// Nothing is returned and the row count is ignored, so an update that matches no row
			// is silent.
			SQLHelper.RunProcedure("UP_c_custbase_Update",parameters,out int rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int custid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@custid", SqlDbType.Int,4)			};
			// Deletes a single customer by its integer key.
			parameters[0].Value = custid;

			// The helper's affected-row count is dropped, so a delete of a missing custid is not
			// reported.
			SQLHelper.RunProcedure("UP_c_custbase_Delete",parameters,out int rows);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.c_custbase GetModel(int custid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@custid", SqlDbType.Int,4)			};
			parameters[0].Value = custid;

			// The model is created up front but reaches the caller only if a row is found.
			Allerex.SMS.Model.c_custbase model=new Allerex.SMS.Model.c_custbase();
			// Only the first table of the returned DataSet is read.
			DataSet ds=SQLHelper.RunProcedure("UP_c_custbase_GetModel",parameters,"ds");
			// With no rows, GetModel returns null. With several rows, only the first one is
			// mapped.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Each integer column is parsed only when its text is non-empty, so a DBNull
				// leaves the model's default value. For example, a null province keeps the model's
				// default rather than failing in int.Parse.
				if(ds.Tables[0].Rows[0]["custid"].ToString()!="")
				{
					model.custid=int.Parse(ds.Tables[0].Rows[0]["custid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// custname is a string column and is copied directly; a DBNull becomes an empty
				// string.
				model.custname=ds.Tables[0].Rows[0]["custname"].ToString();
				if(ds.Tables[0].Rows[0]["province"].ToString()!="")
				{
					model.province=int.Parse(ds.Tables[0].Rows[0]["province"].ToString());
				}
				if(ds.Tables[0].Rows[0]["city"].ToString()!="")
				{
					model.city=int.Parse(ds.Tables[0].Rows[0]["city"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bizid"].ToString()!="")
				{
					model.bizid=int.Parse(ds.Tables[0].Rows[0]["bizid"].ToString());
				}
				model.industrys=ds.Tables[0].Rows[0]["industrys"].ToString();
				if(ds.Tables[0].Rows[0]["sourceid"].ToString()!="")
				{
					model.sourceid=int.Parse(ds.Tables[0].Rows[0]["sourceid"].ToString());
				}
				// These string columns are copied without checks, so DBNull becomes an empty
				// string rather than null.
				model.post=ds.Tables[0].Rows[0]["post"].ToString();
				model.address=ds.Tables[0].Rows[0]["address"].ToString();
				model.website=ds.Tables[0].Rows[0]["website"].ToString();
				model.phone=ds.Tables[0].Rows[0]["phone"].ToString();
				model.fax=ds.Tables[0].Rows[0]["fax"].ToString();
				model.peoples=ds.Tables[0].Rows[0]["peoples"].ToString();
				model.harvest=ds.Tables[0].Rows[0]["harvest"].ToString();
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				model.myname=ds.Tables[0].Rows[0]["myname"].ToString();
				if(ds.Tables[0].Rows[0]["setdate"].ToString()!="")
				{
					// setdate goes through its text form, so DateTime.Parse must read the format
					// that ToString produced in the same culture.
					model.setdate=DateTime.Parse(ds.Tables[0].Rows[0]["setdate"].ToString());
				}
				// comanpytype is copied as text, with no trimming.
				model.comanpytype=ds.Tables[0].Rows[0]["comanpytype"].ToString();
				if(ds.Tables[0].Rows[0]["updatetime"].ToString()!="")
				{
					// updatetime is parsed the same way as setdate and is skipped when empty.
					model.updatetime=DateTime.Parse(ds.Tables[0].Rows[0]["updatetime"].ToString());
				}
				// Returns the filled model. Any column missing from the procedure's result raises
				// an exception before this point.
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
			StringBuilder strSql=new StringBuilder();
			// The column list here matches the fields GetModel maps, so a new column has to be
			// added in both places.
			strSql.Append("select custid,userid,custname,province,city,bizid,industrys,sourceid,post,address,website,phone,fax,peoples,harvest,remark,myname,setdate,comanpytype,updatetime ");
			strSql.Append(" FROM c_custbase ");
			// A blank strWhere means no filter. A null strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				// The condition text is appended as given, without the "where" keyword, which this
				// line adds.
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}
		#endregion  Method

	}
}
