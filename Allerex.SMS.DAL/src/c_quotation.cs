/*
 * Reads and writes quotation records through stored procedures and shared helpers. Add and Update
 * each fill a positional SqlParameter array from the model and read one output back: Add reads the
 * new quotaid, and Update reads a @result value. Delete and GetList name the table and key column
 * for the generic helpers. UpdateCheckState sets checkstate on many rows at once through a
 * procedure shared by table name. Because the arrays are positional, adding or removing a
 * parameter shifts every later index in that method.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	public class c_quotation
	{
		public c_quotation()
		{}
		#region  BasicMethod






		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_quotation model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@quotaid", SqlDbType.Int,4),						
					new SqlParameter("@quotacode", SqlDbType.VarChar,30),						
					new SqlParameter("@userid", SqlDbType.Int,4),						
					new SqlParameter("@myname", SqlDbType.NVarChar,10),						
					new SqlParameter("@customer", SqlDbType.NVarChar,100),						
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),						
					new SqlParameter("@tel", SqlDbType.VarChar,50),						
					new SqlParameter("@fax", SqlDbType.VarChar,50),						
					new SqlParameter("@email", SqlDbType.VarChar,50),						
					new SqlParameter("@address", SqlDbType.NVarChar,100),						
					new SqlParameter("@tiltle", SqlDbType.NVarChar,50),						
					new SqlParameter("@sortid", SqlDbType.Int,4),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@custid", SqlDbType.Int,4),						
					new SqlParameter("@field1", SqlDbType.NVarChar,50),						
					new SqlParameter("@field2", SqlDbType.NChar,10),						
					new SqlParameter("@field3", SqlDbType.NChar,10),						
					new SqlParameter("@field4", SqlDbType.NChar,10),						
					new SqlParameter("@field5", SqlDbType.NChar,10),						
					new SqlParameter("@field6", SqlDbType.NChar,10),						
					new SqlParameter("@field7", SqlDbType.NChar,10),						
					new SqlParameter("@field8", SqlDbType.NChar,10),						
					new SqlParameter("@field9", SqlDbType.NChar,10),						
					new SqlParameter("@field10", SqlDbType.NChar,10),						
					new SqlParameter("@field11", SqlDbType.NChar,10),						
					new SqlParameter("@field12", SqlDbType.NChar,10),						
					new SqlParameter("@field13", SqlDbType.NChar,10),						
					new SqlParameter("@field14", SqlDbType.NChar,10),						
					new SqlParameter("@field15", SqlDbType.NChar,10),						
					new SqlParameter("@field16", SqlDbType.NChar,10),						
					new SqlParameter("@field17", SqlDbType.NChar,10),						
					new SqlParameter("@field18", SqlDbType.NChar,10),						
					new SqlParameter("@field19", SqlDbType.NChar,10),						
					new SqlParameter("@field20", SqlDbType.NChar,10),						
					new SqlParameter("@objectid", SqlDbType.Int,4),						
					new SqlParameter("@objectype", SqlDbType.Int)};
			// quotaid is filled in by the procedure, so Add ignores any quotaid already on the
			// model.
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = model.quotacode;
			parameters[2].Value = model.userid;
			// myname is limited to nvarchar(10) here, against nvarchar(50) for the same field in
			// the chapter and practice classes.
			parameters[3].Value = model.myname;
			parameters[4].Value = model.customer;
			parameters[5].Value = model.contactman;
			parameters[6].Value = model.tel;
			parameters[7].Value = model.fax;
			parameters[8].Value = model.email;
			parameters[9].Value = model.address;
			// The spelling tiltle is used for the procedure parameter, the model member and the
			// GetList column, so all three are matched by this exact name.
			parameters[10].Value = model.tiltle;
			parameters[11].Value = model.sortid;
			parameters[12].Value = model.contents;
			parameters[13].Value = model.custid;
			parameters[14].Value = model.field1;
			// field2 to field20 are nchar(10), a fixed-length type, so SQL Server stores shorter
			// values padded with spaces to ten characters. field1 is nvarchar(50).
			parameters[15].Value = model.field2;
			parameters[16].Value = model.field3;
			parameters[17].Value = model.field4;
			parameters[18].Value = model.field5;
			parameters[19].Value = model.field6;
			parameters[20].Value = model.field7;
			parameters[21].Value = model.field8;
			parameters[22].Value = model.field9;
			parameters[23].Value = model.field10;
			parameters[24].Value = model.field11;
			parameters[25].Value = model.field12;
			parameters[26].Value = model.field13;
			parameters[27].Value = model.field14;
			parameters[28].Value = model.field15;
			parameters[29].Value = model.field16;
			parameters[30].Value = model.field17;
			parameters[31].Value = model.field18;
			parameters[32].Value = model.field19;
			parameters[33].Value = model.field20;
			parameters[34].Value = model.objectid;
			// objectid and objectype are sent only by Add. Update has no slots for them, so it
			// never passes them.
			parameters[35].Value = model.objectype;

			SQLHelper.RunProcedure("UP_c_quotation_ADD", parameters,out RowsID);
			// A DBNull output gives an empty string and -1. Otherwise the value is parsed from its
			// text, so an output of 57 returns 57. Parsing the text instead of unboxing also
			// accepts an output of any type whose text is an integer.
			return ((parameters[0].Value.ToString()==string.Empty)?-1:int.Parse(parameters[0].Value.ToString()));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_quotation model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@quotaid", SqlDbType.Int,4),						
					new SqlParameter("@quotacode", SqlDbType.VarChar,30),						
					new SqlParameter("@customer", SqlDbType.NVarChar,100),						
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),						
					new SqlParameter("@tel", SqlDbType.VarChar,50),						
					new SqlParameter("@fax", SqlDbType.VarChar,50),						
					new SqlParameter("@email", SqlDbType.VarChar,50),						
					new SqlParameter("@address", SqlDbType.NVarChar,100),						
					new SqlParameter("@tiltle", SqlDbType.NVarChar,50),						
					new SqlParameter("@sortid", SqlDbType.Int,4),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@custid", SqlDbType.Int,4),						
					new SqlParameter("@field1", SqlDbType.NVarChar,50),						
					new SqlParameter("@field2", SqlDbType.NChar,10),						
					new SqlParameter("@field3", SqlDbType.NChar,10),						
					new SqlParameter("@field4", SqlDbType.NChar,10),						
					new SqlParameter("@field5", SqlDbType.NChar,10),						
					new SqlParameter("@field6", SqlDbType.NChar,10),						
					new SqlParameter("@field7", SqlDbType.NChar,10),						
					new SqlParameter("@field8", SqlDbType.NChar,10),						
					new SqlParameter("@field9", SqlDbType.NChar,10),						
					new SqlParameter("@field10", SqlDbType.NChar,10),						
					new SqlParameter("@field11", SqlDbType.NChar,10),						
					new SqlParameter("@field12", SqlDbType.NChar,10),						
					new SqlParameter("@field13", SqlDbType.NChar,10),						
					new SqlParameter("@field14", SqlDbType.NChar,10),						
					new SqlParameter("@field15", SqlDbType.NChar,10),						
					new SqlParameter("@field16", SqlDbType.NChar,10),						
					new SqlParameter("@field17", SqlDbType.NChar,10),						
					new SqlParameter("@field18", SqlDbType.NChar,10),						
					new SqlParameter("@field19", SqlDbType.NChar,10),						
					new SqlParameter("@field20", SqlDbType.NChar,10),						
					new SqlParameter("@result", SqlDbType.Int,4)};
			
			// Update has no userid or myname slots, so from customer onward every index is two
			// lower than in Add: customer is 2 here and 4 there.
			parameters[0].Value = model.quotaid;
			parameters[1].Value = model.quotacode;
			parameters[2].Value = model.customer;
			parameters[3].Value = model.contactman;
			parameters[4].Value = model.tel;
			parameters[5].Value = model.fax;
			parameters[6].Value = model.email;
			parameters[7].Value = model.address;
			parameters[8].Value = model.tiltle;
			parameters[9].Value = model.sortid;
			parameters[10].Value = model.contents;
			parameters[11].Value = model.custid;
			parameters[12].Value = model.field1;
			parameters[13].Value = model.field2;
			parameters[14].Value = model.field3;
			parameters[15].Value = model.field4;
			parameters[16].Value = model.field5;
			parameters[17].Value = model.field6;
			parameters[18].Value = model.field7;
			parameters[19].Value = model.field8;
			parameters[20].Value = model.field9;
			parameters[21].Value = model.field10;
			parameters[22].Value = model.field11;
			parameters[23].Value = model.field12;
			parameters[24].Value = model.field13;
			parameters[25].Value = model.field14;
			parameters[26].Value = model.field15;
			parameters[27].Value = model.field16;
			parameters[28].Value = model.field17;
			parameters[29].Value = model.field18;
			parameters[30].Value = model.field19;
			parameters[31].Value = model.field20;
			// @result is the last slot and the only output here. The quotation ID at index 0 is
			// input only, unlike in Add.
			parameters[32].Direction = ParameterDirection.Output;

			SQLHelper.RunProcedure("UP_c_quotation_Update", parameters,out RowsID);
			// Update returns this @result, not the helper's return value: -1 when it comes back
			// empty, otherwise its parsed integer.
			return ((parameters[32].Value.ToString()==string.Empty)?-1:int.Parse(parameters[32].Value.ToString()));
		}

		/// <summary>
		/// 批量删除一批数据
		/// </summary>
		public bool Delete(string quotaid)
		{
			
			// The ID string goes to DeleteList as the value for quotaid. A null argument throws at
			// ToString first.
			return Allerex.Common.DBHelper.SQLHelper.DeleteList("c_quotation","quotaid",quotaid.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			exportData clsExport = new exportData();
			// checkstate is read here but never set by Add or Update. UpdateCheckState is the only
			// method in this class that writes it.
			return clsExport.DataSource ("quotaid,quotacode,userid,myname,customer,contactman,tel,fax,email,address,tiltle,setdate,sortid,contents,custid,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,field11,field12,field13,field14,field15,field16,field17,field18,field19,field20,objectid,objectype,checkstate", "c_quotation", strWhere);
		}
		#endregion  BasicMethod

        #region Extensional Method

        /// <summary>
        /// 批量更新字段:checkState
        /// </summary>
        public bool UpdateCheckState(Allerex.SMS.Model.c_quotation model, string strid)
        {
            // The table and key column are passed as values, so one shared procedure can set
            // checkstate on any table. Only checkstate is read from the model, and strid carries
            // the IDs of every row to change.
            SqlParameter[] parameters = {
					new SqlParameter("@strid", SqlDbType.VarChar, 500),
                    new SqlParameter("@tablename", SqlDbType.VarChar, 20),
                    new SqlParameter("@checkState", SqlDbType.Int),
                    new SqlParameter("@keyid", SqlDbType.VarChar, 100)
                                        };
            parameters[0].Value = strid;
            // These two literals must name the same table and key column as Delete and GetList, so
            // the state change reaches the quotation rows.
            parameters[1].Value = "c_quotation";
            parameters[2].Value = model.checkstate;
            parameters[3].Value = "quotaid";
            // The bool result is RunQuery's own report; no output parameter tells how many rows
            // changed.
            return Allerex.Common.DBHelper.SQLHelper.RunQuery("UP_UpdateCheckState", parameters);

        }
        #endregion  ExtensionalMethod
    }
}
