/*
 * Stores and reads one f_endproject record per project. Add and Update copy nine model fields into
 * parameters and call their stored procedures. GetModel maps the first row a procedure returns
 * onto a new model. SetCheckState rewrites only acceptstate with a built SQL statement. All
 * database work goes through SQLHelper, and the class keeps no state between calls. Add and Update
 * send the same nine parameters in the same order, so a field added to the model must be added to
 * both arrays and to GetModel.
 */
using System;
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.SMS.Model.f;
namespace Allerex.SMS.DAL.f
{
	public class f_endproject
	{
        public bool Add(Allerex.SMS.Model.f.f_endproject model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@factsum", SqlDbType.Money,8),
					new SqlParameter("@factpay", SqlDbType.Money,8),
					new SqlParameter("@factprofit", SqlDbType.Money,8),
					new SqlParameter("@acceptstate", SqlDbType.Int,4),
					new SqlParameter("@checkmanid", SqlDbType.VarChar,200),
					new SqlParameter("@checkman", SqlDbType.NVarChar,500),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@remarks", SqlDbType.NVarChar,500)};
			// Each index must match the array above, from index 0 for @projectid through index 8
			// for @remarks.
			parameters[0].Value = model.projectid;
			parameters[1].Value = model.factsum;
			parameters[2].Value = model.factpay;
			parameters[3].Value = model.factprofit;
			parameters[4].Value = model.acceptstate;
			parameters[5].Value = model.checkmanid;
			parameters[6].Value = model.checkman;
			parameters[7].Value = model.setdate;
			parameters[8].Value = model.remarks;

            return SQLHelper.RunQuery("UP_f_endproject_ADD", parameters);
		}
		
		
        public bool Update(Allerex.SMS.Model.f.f_endproject model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@factsum", SqlDbType.Money,8),
					new SqlParameter("@factpay", SqlDbType.Money,8),
					new SqlParameter("@factprofit", SqlDbType.Money,8),
					new SqlParameter("@acceptstate", SqlDbType.Int,4),
					new SqlParameter("@checkmanid", SqlDbType.VarChar,200),
					new SqlParameter("@checkman", SqlDbType.NVarChar,500),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@remarks", SqlDbType.NVarChar,500)};
			parameters[0].Value = model.projectid;
			parameters[1].Value = model.factsum;
			parameters[2].Value = model.factpay;
			parameters[3].Value = model.factprofit;
			parameters[4].Value = model.acceptstate;
			parameters[5].Value = model.checkmanid;
			parameters[6].Value = model.checkman;
			parameters[7].Value = model.setdate;
			parameters[8].Value = model.remarks;

            return SQLHelper.RunQuery("UP_f_endproject_Update", parameters);
		}

        public Allerex.SMS.Model.f.f_endproject GetModel(int projectid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@projectid", SqlDbType.Int,4)			};
			parameters[0].Value = projectid;

			Allerex.SMS.Model.f.f_endproject model=new Allerex.SMS.Model.f.f_endproject();
            DataTable dt = SQLHelper.RunProcedureTable("UP_f_endproject_GetModel", parameters);
			// With no row there is no record for that projectid, and the method returns null
			// rather than an empty model.
			if(dt.Rows.Count>0)
			{
				// Numeric and date columns are parsed only when their text is non-empty. A
				// database null turns into an empty string, so it leaves the model's default
				// value; a factsum of 1500.00 becomes the decimal 1500.00.
				if(dt.Rows[0]["projectid"].ToString()!="")
				{
					model.projectid=int.Parse(dt.Rows[0]["projectid"].ToString());
				}
				if(dt.Rows[0]["factsum"].ToString()!="")
				{
					model.factsum=decimal.Parse(dt.Rows[0]["factsum"].ToString());
				}
				if(dt.Rows[0]["factpay"].ToString()!="")
				{
					model.factpay=decimal.Parse(dt.Rows[0]["factpay"].ToString());
				}
				if(dt.Rows[0]["factprofit"].ToString()!="")
				{
					model.factprofit=decimal.Parse(dt.Rows[0]["factprofit"].ToString());
				}
				if(dt.Rows[0]["acceptstate"].ToString()!="")
				{
					model.acceptstate=int.Parse(dt.Rows[0]["acceptstate"].ToString());
				}
				// String columns are copied without a check, so a null column becomes an empty
				// string.
				model.checkmanid=dt.Rows[0]["checkmanid"].ToString();
				model.checkman=dt.Rows[0]["checkman"].ToString();
				if(dt.Rows[0]["setdate"].ToString()!="")
				{
					model.setdate=DateTime.Parse(dt.Rows[0]["setdate"].ToString());
				}
				model.remarks=dt.Rows[0]["remarks"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

        public bool SetCheckState(int checkstateid, int projectid)
        {
            // The two integers are joined into the statement text, so only acceptstate changes,
            // and only on rows that match projectid.
            string sql = "update f_endproject set acceptstate="+checkstateid+" where projectid="+projectid;
            return SQLHelper.Execute(sql);
        }
	}
}
