/*
 * Maps customer-need records in the f_custneeds table to and from the Model.f.f_custneeds class.
 * Add and Update send model fields to stored procedures through SQLHelper.RunQuery and return its
 * boolean, and Delete runs a plain delete by needid. GetModel builds one model by calling GetList
 * with a needid filter and copying the first row field by field. Because GetList is the only read
 * path, the columns it selects are exactly the ones GetModel can fill.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model.f;
namespace Allerex.SMS.DAL.f
{
	/// <summary>
	/// 数据访问类:f_custneeds
	/// </summary>
	public class f_custneeds
	{
		public f_custneeds()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f.f_custneeds model)
		{
			
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@needid", SqlDbType.Int,4) ,            
                    new SqlParameter("@projectid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4) ,            
                    new SqlParameter("@myname", SqlDbType.NVarChar,20),
                     new SqlParameter("@setdate",SqlDbType.SmallDateTime),            
                    new SqlParameter("@title", SqlDbType.NVarChar,50),            
                    new SqlParameter("@custid", SqlDbType.Int,4) ,            
                    new SqlParameter("@needer", SqlDbType.NVarChar,50) ,            
                    new SqlParameter("@important", SqlDbType.Int,4 )};
            // @needid is output-only, and Add returns just RunQuery's boolean, so callers get no
            // new needid from it.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.projectid;
            parameters[2].Value = model.userid;
            parameters[3].Value = model.myname;           
            parameters[4].Value = model.setdate;                   
            parameters[5].Value = model.title;     
            parameters[6].Value = model.custid;
            parameters[7].Value = model.needer;
            parameters[8].Value = model.important;
		   
			return SQLHelper.RunQuery("UP_f_custneeds_ADD",parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f.f_custneeds model)
		{
			
			// Update sends needs, solutions, backcontent and backtime, which Add does not;
			// projectid is not in this list, so Update never changes it.
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@needid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4) ,            
                    new SqlParameter("@myname", SqlDbType.NVarChar,20) ,            
                    new SqlParameter("@setdate", SqlDbType.SmallDateTime) ,            
                    new SqlParameter("@title", SqlDbType.NVarChar,50) ,            
                    new SqlParameter("@needs", SqlDbType.NText) ,            
                    new SqlParameter("@custid", SqlDbType.Int,4) ,            
                    new SqlParameter("@needer", SqlDbType.NVarChar,50) ,            
                    new SqlParameter("@important", SqlDbType.Int,4) ,            
                    new SqlParameter("@solutions", SqlDbType.NText) ,            
                    new SqlParameter("@backcontent", SqlDbType.NVarChar,500) ,            
                    new SqlParameter("@backtime", SqlDbType.SmallDateTime)             
              };
            parameters[0].Value = model.needid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.myname;
            parameters[3].Value = model.setdate;
            parameters[4].Value = model.title;
            parameters[5].Value = model.needs;
            parameters[6].Value = model.custid;
            parameters[7].Value = model.needer;
            parameters[8].Value = model.important;
            parameters[9].Value = model.solutions;
            parameters[10].Value = model.backcontent;
            parameters[11].Value = model.backtime;
            return  SQLHelper.RunQuery("UP_f_custneeds_Update", parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int needid)
		{
			
			// needid is an int, so it enters the statement as digits; Execute's boolean is
			// returned as is.
			return SQLHelper.Execute("delete from f_custneeds where needid="+needid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.f.f_custneeds GetModel(int needid)
		{
			
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@needid", SqlDbType.Int,4)			};
			parameters[0].Value = needid;

			
			Allerex.SMS.Model.f.f_custneeds model=new Allerex.SMS.Model.f.f_custneeds();
			// GetList returns every matching row, but only row 0 is read.
			DataTable ds=GetList("needid="+needid);
			// When no row matches, the method returns null rather than an empty model.
			if(ds.Rows.Count>0)
			{
				// Numeric and date columns are parsed only when their text is non-empty, so a NULL
				// column, whose ToString is empty, leaves the model's default value. String
				// columns are copied as text, so NULL becomes an empty string.
				if(ds.Rows[0]["needid"].ToString()!="")
				{
					model.needid=int.Parse(ds.Rows[0]["needid"].ToString());
				}
				if(ds.Rows[0]["projectid"].ToString()!="")
				{
					model.projectid=int.Parse(ds.Rows[0]["projectid"].ToString());
				}
				if(ds.Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(ds.Rows[0]["userid"].ToString());
				}
				model.myname=ds.Rows[0]["myname"].ToString();
				if(ds.Rows[0]["setdate"].ToString()!="")
				{
					// DateTime.Parse reads the text with the current culture, which is also the
					// culture ToString used to produce it.
					model.setdate=DateTime.Parse(ds.Rows[0]["setdate"].ToString());
				}
				model.title=ds.Rows[0]["title"].ToString();
				model.needs=ds.Rows[0]["needs"].ToString();
				if(ds.Rows[0]["custid"].ToString()!="")
				{
					model.custid=int.Parse(ds.Rows[0]["custid"].ToString());
				}
				model.needer=ds.Rows[0]["needer"].ToString();
				if(ds.Rows[0]["important"].ToString()!="")
				{
					model.important=int.Parse(ds.Rows[0]["important"].ToString());
				}
				model.solutions=ds.Rows[0]["solutions"].ToString();
				model.backcontent=ds.Rows[0]["backcontent"].ToString();
				if(ds.Rows[0]["backtime"].ToString()!="")
				{
					model.backtime=DateTime.Parse(ds.Rows[0]["backtime"].ToString());
				}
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
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select needid,projectid,userid,myname,setdate,title,needs,custid,needer,important,solutions,backcontent,backtime ");
			strSql.Append(" FROM f_custneeds ");
			// An empty or whitespace-only filter returns the whole table; a null strWhere throws
			// on Trim. Otherwise the text is appended after where exactly as given, so needid=5
			// produces select ... FROM f_custneeds where needid=5.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.QueryTable(strSql.ToString());
		}
		#endregion  BasicMethod
	}
}
