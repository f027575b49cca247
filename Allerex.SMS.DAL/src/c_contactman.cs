/*
 * Maintains contact-person rows for customers and reads them back, either from the c_contactman
 * table or from the vw_contactman view, which adds customer columns. Add and Update share one
 * 33-entry parameter layout, filled by index from the model. The only difference is that Add makes
 * @contactid an output that carries the new id back, while Update sends it as the key. Delete
 * passes a single id string to a procedure. The two list methods choose the table or the view and
 * a fixed column list, then let exportData apply the caller's filter.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// Each method creates its own SqlParameter array and exportData object, so an instance holds
    /// no data, and separate calls share nothing.
    /// </summary>
    public class c_contactman
	{
	
	    /// <summary>
		/// 增加一条数据Returns:新增加ID号
		/// </summary>
		public int  Add(Allerex.SMS.Model.c_contactman model)
		{
		    int Result;
			// Each parameter binds to the procedure by its name, but the value assignments below
			// go by array position, so adding or reordering an entry means shifting every later
			// index to match.
			SqlParameter[] parameters = {
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.NChar,2),
					new SqlParameter("@business", SqlDbType.NVarChar,30),
					new SqlParameter("@mobile", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@post", SqlDbType.VarChar,100),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@birthday", SqlDbType.SmallDateTime),
					new SqlParameter("@isremind", SqlDbType.Bit,1),
					new SqlParameter("@iskey", SqlDbType.Bit,1),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@upid", SqlDbType.Int,4),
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
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
                    new SqlParameter("@department",SqlDbType.NVarChar,30),
                    new SqlParameter("@imnumber",SqlDbType.NVarChar,50),
                    new SqlParameter("@impression",SqlDbType.Int,4),
                    new SqlParameter("@otherphone",SqlDbType.VarChar,100),
                    new SqlParameter("@myname",SqlDbType.NVarChar,10),
                    new SqlParameter("@nickname",SqlDbType.NVarChar,50)};
            // The caller's model.contactid is ignored here; the id is produced by
            // UP_c_contactman_ADD and read back once the call returns.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value =model.custid;
			parameters[2].Value =model.userid;
			parameters[3].Value =model.name;
			parameters[4].Value =model.sex;
			parameters[5].Value =model.business;
			parameters[6].Value =model.mobile;
			parameters[7].Value =model.phone;
			parameters[8].Value =model.fax;
			parameters[9].Value =model.post;
			parameters[10].Value =model.email;
			parameters[11].Value =model.birthday;
			parameters[12].Value =model.isremind;
			parameters[13].Value =model.iskey;
			// The model property cm_sortid feeds the @sortid parameter, and GetList reads the same
			// column back under the name sortid.
			parameters[14].Value =model.cm_sortid;
			parameters[15].Value =model.upid;
			parameters[16].Value =model.field1;
			parameters[17].Value =model.field2;
			parameters[18].Value =model.field3;
			parameters[19].Value =model.field4;
			parameters[20].Value =model.field5;
			parameters[21].Value =model.field6;
			parameters[22].Value =model.field7;
			parameters[23].Value =model.field8;
			parameters[24].Value =model.field9;
			parameters[25].Value =model.field10;
			parameters[26].Value =model.remark;
			parameters[27].Value = model.department;
			parameters[28].Value = model.imnumber;
			parameters[29].Value = model.impression;
			parameters[30].Value = model.otherphone;
			parameters[31].Value = model.myname;
            parameters[32].Value = model.nickname;
			SQLHelper.RunProcedure("UP_c_contactman_ADD", parameters,out Result);
            // If the output comes back as DBNull, ToString gives an empty string and the method
            // returns -1; any other value is unboxed directly as an int.
            return (parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value);
		}


		/// <summary>
		/// 更新一条数据Returns:影响的记录数
		/// </summary>
		public int Update(Allerex.SMS.Model.c_contactman model)
		{
		    int Result;
			// Same layout as Add, entry for entry, so a change to the columns has to be made in
			// both arrays.
			SqlParameter[] parameters = {
					new SqlParameter("@contactid", SqlDbType.Int,     4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.NChar,2),
					new SqlParameter("@business", SqlDbType.NVarChar,30),
					new SqlParameter("@mobile", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@post", SqlDbType.VarChar,100),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@birthday", SqlDbType.SmallDateTime),
					new SqlParameter("@isremind", SqlDbType.Bit,1),
					new SqlParameter("@iskey", SqlDbType.Bit,1),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@upid", SqlDbType.Int,4),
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
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
                    new SqlParameter("@department",SqlDbType.NVarChar,30),
                    new SqlParameter("@imnumber",SqlDbType.NVarChar,50),
                    new SqlParameter("@impression",SqlDbType.Int,4),
                    new SqlParameter("@otherphone",SqlDbType.VarChar,100),
                    new SqlParameter("@myname",SqlDbType.NVarChar,10),
                    new SqlParameter("@nickname",SqlDbType.NVarChar,50)};
			// Here @contactid carries model.contactid as the key of the row to update, not as an
			// output.
			parameters[0].Value =model.contactid;
			parameters[1].Value =model.custid;
			parameters[2].Value =model.userid;
			parameters[3].Value =model.name;
			parameters[4].Value =model.sex;
			parameters[5].Value =model.business;
			parameters[6].Value =model.mobile;
			parameters[7].Value =model.phone;
			parameters[8].Value =model.fax;
			parameters[9].Value =model.post;
			parameters[10].Value =model.email;
			parameters[11].Value =model.birthday;
			parameters[12].Value =model.isremind;
			parameters[13].Value =model.iskey;
			parameters[14].Value =model.cm_sortid;
			parameters[15].Value =model.upid;
			parameters[16].Value =model.field1;
			parameters[17].Value =model.field2;
			parameters[18].Value =model.field3;
			parameters[19].Value =model.field4;
			parameters[20].Value =model.field5;
			parameters[21].Value =model.field6;
			parameters[22].Value =model.field7;
			parameters[23].Value =model.field8;
			parameters[24].Value =model.field9;
			parameters[25].Value =model.field10;
			parameters[26].Value =model.remark;
			parameters[27].Value = model.department;
			parameters[28].Value = model.imnumber;
			parameters[29].Value = model.impression;
			parameters[30].Value = model.otherphone;
			parameters[31].Value = model.myname;
            parameters[32].Value = model.nickname;
			// The returned int is whatever RunProcedure returns; the out Result is discarded.
			return SQLHelper.RunProcedure("UP_c_contactman_Update", parameters,out Result);
		}

		/// <summary>
		/// 删除自写明细部分
		/// </summary>
		public bool Delete(string contactid)
		{
			// The whole id string is passed as the single @strids value, which is limited to 1000
			// characters.
			SqlParameter[] parameters = {
					new SqlParameter("@strids", SqlDbType.VarChar,1000)};
			parameters[0].Value =contactid;
			// The bool from RunQuery is returned unchanged.
			return SQLHelper.RunQuery("UP_c_contactman_Delete",parameters);			
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			exportData objDs = new exportData();
            // Reads straight from the c_contactman table; setdate, mandemand and mansolution are
            // listed here even though Add and Update never write them.
            string strfields = "contactid,custid,userid,name,sex,business,mobile,phone,fax,post,email,birthday,isremind,iskey,sortid,upid,setdate,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,remark,department,imnumber,impression,otherphone,nickname,mandemand,mansolution";
			return objDs.DataSource(strfields, "c_contactman", strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListVW(string strWhere)
        {
            exportData objDs = new exportData();
            // Reads from the vw_contactman view, which adds customer columns such as custname,
            // shortname, address and website, plus myname; strWhere must therefore refer to
            // columns of the view.
            string strfields = "contactid,custid,userid,phone,mobile,email,imnumber,name,fax,custname,business,sex,otherphone,shortname,address,website,birthday,department,remark,myname";
            return objDs.DataSource(strfields, "vw_contactman", strWhere);
        }

	}
}
