/*
 * Persists u_competitor rows, which hold a company's contact details, province and city codes and
 * names, competitor type and descriptive notes, tied to an object. Add and Update fill positional
 * SqlParameter arrays from the model and call the UP_u_competitor_ADD and UP_u_competitor_Update
 * procedures through SQLHelper. Delete goes through SQLHelper.DeleteList and GetList through
 * exportData.DataSource. The methods share no state and can be called in any order.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:u_competitor
	/// </summary>
	public class u_competitor
	{
		public u_competitor()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.u_competitor model)
		{
            int iRes = 0;
			// Thirty-three parameters: @cmpid comes first as the output key, then the model
			// fields, with @provinceName, @cityName and @objectype last; every index below depends
			// on this order.
			SqlParameter[] param ={new SqlParameter("@cmpid",SqlDbType.Int,4) 
									   ,new SqlParameter("@objectid", SqlDbType.Int,4)
				  ,new SqlParameter("@company", SqlDbType.NVarChar,200)
				  ,new SqlParameter("@bizid", SqlDbType.Int,4)
				  ,new SqlParameter("@industry", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@contactman", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@phone", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@fax", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@email", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@website", SqlDbType.NVarChar,100)
				  ,new SqlParameter("@address", SqlDbType.NVarChar,100)
				  ,new SqlParameter("@provice", SqlDbType.Int,4)
				  ,new SqlParameter("@city", SqlDbType.Int,4)
				  ,new SqlParameter("@pepoles", SqlDbType.NVarChar,30)
				  ,new SqlParameter("@cmptype", SqlDbType.Int,4)
				  ,new SqlParameter("@stepdescrip", SqlDbType.NVarChar,1000)
				  ,new SqlParameter("@advantage", SqlDbType.NVarChar,500)
				  ,new SqlParameter("@weakness", SqlDbType.NVarChar,500)
				  ,new SqlParameter("@userid", SqlDbType.Int,4)
				  ,new SqlParameter("@myname", SqlDbType.NVarChar,10)
				  ,new SqlParameter("@field1", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field2", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field3", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field4", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field5", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field6", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field7", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field8", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field9", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field10", SqlDbType.NVarChar,50),
				    new SqlParameter("@provinceName", SqlDbType.VarChar,20),
				  new SqlParameter("@cityName", SqlDbType.VarChar,20),
				  new SqlParameter("@objectype", SqlDbType.Int)};
            // @cmpid is marked Output so the procedure can return the new key; model.cmpid is not
            // sent.
            param[0].Direction = ParameterDirection.Output;
			
			// Province and city are sent twice: as int codes here in @provice and @city, and as
			// names in slots 30 and 31.
			param[1].Value = model.objectid;
			param[2].Value = model.company;
			param[3].Value = model.bizid;
			param[4].Value = model.industry;
			param[5].Value = model.contactman;
			param[6].Value = model.phone;
			param[7].Value = model.fax;
			param[8].Value = model.email;
			param[9].Value = model.website;
			param[10].Value = model.address;
			param[11].Value = model.provice;
			param[12].Value = model.city;
			param[13].Value = model.pepoles;
			param[14].Value = model.cmptype;
			param[15].Value = model.stepdescrip;
			param[16].Value = model.advantage;
			param[17].Value = model.weakness;
			param[18].Value = model.userid;
			param[19].Value = model.myname;
			param[20].Value = model.field1;
			param[21].Value = model.field2;
			param[22].Value = model.field3;
			param[23].Value = model.field4;
			param[24].Value = model.field5;
			param[25].Value = model.field6;
			param[26].Value = model.field7;
			param[27].Value = model.field8;
			param[28].Value = model.field9;
			param[29].Value = model.field10;
			param[30].Value = model.provinceName;
			param[31].Value = model.cityName;
			param[32].Value = model.objectype;
			// The out value iRes is ignored.
			SQLHelper.RunProcedure("UP_u_competitor_ADD", param,out iRes);
            // A DBNull output reads as empty text and yields -1; otherwise the boxed int key is
            // returned, e.g. 15 when the procedure sets @cmpid to 15.
            return param[0].Value.ToString() == string.Empty ? -1 : (int)param[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.u_competitor model)
		{
            int iRes = 0;
			// This layout drops @objectid, @userid, @myname and @objectype, so those keep the
			// values written by Add. Every later index moves: @company sits at 1 instead of 2,
			// @field1 at 17 instead of 20, and @provinceName at 27 instead of 30.
			SqlParameter[] param = {
					new SqlParameter("@cmpid", SqlDbType.Int,4)
					,new SqlParameter("@company", SqlDbType.NVarChar,200)
					,new SqlParameter("@bizid", SqlDbType.Int,4)
					,new SqlParameter("@industry", SqlDbType.NVarChar,50)
					,new SqlParameter("@contactman", SqlDbType.NVarChar,50)
					,new SqlParameter("@phone", SqlDbType.NVarChar,50)
					,new SqlParameter("@fax", SqlDbType.NVarChar,50)
					,new SqlParameter("@email", SqlDbType.NVarChar,50)
					,new SqlParameter("@website", SqlDbType.NVarChar,100)
					,new SqlParameter("@address", SqlDbType.NVarChar,100)
					,new SqlParameter("@provice", SqlDbType.Int,4)
					,new SqlParameter("@city", SqlDbType.Int,4)
					,new SqlParameter("@pepoles", SqlDbType.NVarChar,30)
					,new SqlParameter("@cmptype", SqlDbType.Int,4)
					,new SqlParameter("@stepdescrip", SqlDbType.NVarChar,1000)
					,new SqlParameter("@advantage", SqlDbType.NVarChar,500)
					,new SqlParameter("@weakness", SqlDbType.NVarChar,500)
					,new SqlParameter("@field1", SqlDbType.NVarChar,50)
					,new SqlParameter("@field2", SqlDbType.NVarChar,50)
					,new SqlParameter("@field3", SqlDbType.NVarChar,50)
					,new SqlParameter("@field4", SqlDbType.NVarChar,50)
					,new SqlParameter("@field5", SqlDbType.NVarChar,50)
					,new SqlParameter("@field6", SqlDbType.NVarChar,50)
					,new SqlParameter("@field7", SqlDbType.NVarChar,50)
					,new SqlParameter("@field8", SqlDbType.NVarChar,50)
					,new SqlParameter("@field9", SqlDbType.NVarChar,50)
					,new SqlParameter("@field10", SqlDbType.NVarChar,50),
				    new SqlParameter("@provinceName", SqlDbType.VarChar,20),
				  new SqlParameter("@cityName", SqlDbType.VarChar,20)};
			// @cmpid is an input here and picks the row to update.
			param[0].Value = model.cmpid;
			param[1].Value = model.company;
			param[2].Value = model.bizid;
			param[3].Value = model.industry;
			param[4].Value = model.contactman;
			param[5].Value = model.phone;
			param[6].Value = model.fax;
			param[7].Value = model.email;
			param[8].Value = model.website;
			param[9].Value = model.address;
			param[10].Value = model.provice;
			param[11].Value = model.city;
			param[12].Value = model.pepoles;
			param[13].Value = model.cmptype;
			param[14].Value = model.stepdescrip;
			param[15].Value = model.advantage;
			param[16].Value = model.weakness;
			param[17].Value = model.field1;
			param[18].Value = model.field2;
			param[19].Value = model.field3;
			param[20].Value = model.field4;
			param[21].Value = model.field5;
			param[22].Value = model.field6;
			param[23].Value = model.field7;
			param[24].Value = model.field8;
			param[25].Value = model.field9;
			param[26].Value = model.field10;
			param[27].Value = model.provinceName;
			param[28].Value = model.cityName;

            // Returns the helper's int result directly; iRes is not read.
            return SQLHelper.RunProcedure("UP_u_competitor_Update", param, out iRes);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string cmpid)
		{
			
			// The key is sent as text with the table and key column names, and the bool from
			// DeleteList is passed through; a null id throws at ToString.
			return SQLHelper.DeleteList("u_competitor" , "cmpid" , cmpid.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            // The column list omits objectype even though Add stores it, and includes setdate,
            // which neither Add nor Update sends. Province and city appear both as codes and as
            // names, and the caller's filter goes to DataSource as given.
            Allerex.SMS.DAL.common.exportData data = new Allerex.SMS.DAL.common.exportData();
            return data.DataSource("cmpid,objectid,company,bizid,industry,contactman,phone,fax,email,website,address,provice,provinceName,city,cityName,pepoles,cmptype,stepdescrip,advantage,weakness,userid,myname,setdate,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10",
                   "u_competitor", strWhere);
		}
		#endregion  BasicMethod
	}
}
