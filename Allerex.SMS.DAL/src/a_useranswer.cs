/*
 * Reads and writes user answer rows keyed by eid through the UP_a_useranswer_* stored procedures,
 * and lists rows with an ad-hoc select. GetModel turns the first row of the procedure's result
 * into a model, leaving numeric fields at their defaults when a column is empty, and returns null
 * when no row comes back. Add and Update send the same four parameters, so eid is supplied by the
 * caller rather than generated.
 */
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
namespace Allerex.SMS.DAL
{
	///<summary>
	///数据访问类:a_useranswer
	///</summary>
	public class a_useranswer
	{
		public a_useranswer(){}

		///<summary>
		///增加一条数据
		///</summary>
		public void Add(Allerex.SMS.Model.a_useranswer model){			
		      			      // No parameter here is an output. eid comes from the model, and
		      			      // nothing is returned to the caller.
		      			      SqlParameter[] parameters = { 
			      new SqlParameter("@eid", SqlDbType.Int,4),
			      new SqlParameter("@examid", SqlDbType.Int,4),
			      new SqlParameter("@answer", SqlDbType.NVarChar,2000),
			      new SqlParameter("@success", SqlDbType.Int,4)			};
			parameters[0].Value = model.eid;
			parameters[1].Value = model.examid;
			parameters[2].Value = model.answer;
			parameters[3].Value = model.success;

			int rows;
			SQLHelper.RunProcedure("UP_a_useranswer_ADD",parameters,out rows);
		}



		///<summary>
		///更新一条数据
		///</summary>
		public void Update(Allerex.SMS.Model.a_useranswer model){
			
			
			      			      
			      SqlParameter[] parameters = { 
			      new SqlParameter("@eid", SqlDbType.Int,4),
			      new SqlParameter("@examid", SqlDbType.Int,4),
			      new SqlParameter("@answer", SqlDbType.NVarChar,2000),
			      new SqlParameter("@success", SqlDbType.Int,4)			};
			parameters[0].Value = model.eid;
			parameters[1].Value = model.examid;
			parameters[2].Value = model.answer;
			parameters[3].Value = model.success;

			int rows;
			SQLHelper.RunProcedure("UP_a_useranswer_Update",parameters,out rows);
		}

		///<summary>
		///删除一条数据
		///</summary>
		public void Delete(int eid){
					SqlParameter[] parameters = { 
			      new SqlParameter("@eid", SqlDbType.Int,4)			};
			parameters[0].Value = eid;

            int rows;
			SQLHelper.RunProcedure("UP_a_useranswer_Delete",parameters,out rows);
		}


		///<summary>
		///得到一个对象实体
		///</summary>
		public Allerex.SMS.Model.a_useranswer GetModel(int eid){
			
			SqlParameter[] parameters = { 
			      new SqlParameter("@eid", SqlDbType.Int,4)			};
			parameters[0].Value = eid;


			Allerex.SMS.Model.a_useranswer model=new Allerex.SMS.Model.a_useranswer();
			DataSet ds=SQLHelper.RunProcedure("UP_a_useranswer_GetModel",parameters,"ds");
			
			if(ds.Tables[0].Rows.Count>0){
				
				// A DBNull column prints as an empty string, so this check skips int.Parse for
				// null values and leaves the model's default in place.
				if(ds.Tables[0].Rows[0]["eid"].ToString()!=""){
					model.eid=int.Parse(ds.Tables[0].Rows[0]["eid"].ToString());
				}

				if(ds.Tables[0].Rows[0]["examid"].ToString()!=""){
					model.examid=int.Parse(ds.Tables[0].Rows[0]["examid"].ToString());
				}
				// answer is copied as text without a check, so a null column becomes an empty
				// string.
				model.answer=ds.Tables[0].Rows[0]["answer"].ToString();
				if(ds.Tables[0].Rows[0]["success"].ToString()!=""){
					model.success=int.Parse(ds.Tables[0].Rows[0]["success"].ToString());
				}
				return model;
			}
			else{
				return null;
			}
		}

     /// <summary>
     /// 获得数据列表
     /// </summary>
     public DataSet GetList(string strWhere)
     {
         StringBuilder strSql = new StringBuilder();
         strSql.Append("select eid,examid,answer,success ");
         strSql.Append(" FROM a_useranswer ");
         // An empty or whitespace-only strWhere returns every row. Trim throws if strWhere is
         // null.
         if (strWhere.Trim() != "")
         {
             strSql.Append(" where " + strWhere);
         }
         return SQLHelper.Query(strSql.ToString());
     }


    }
}
