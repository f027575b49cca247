/*
 * Complaint records in c_pain are kept through a small data access class. Add and Update fill the
 * same nine typed parameters from a c_pain model and run the UP_c_pain procedures. Add reads the
 * generated painid back from an output parameter. Delete and GetList go through
 * SQLHelper.DeleteList and exportData against the c_pain table. No state is kept between calls, so
 * each method stands alone.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	///<summary>
	///c_pain 的摘要说明
	///</summary>
	public class c_pain
	{
        public c_pain()
        {}

        #region 类方法
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_pain model)
        {
            int _ret = -1;
            // Index 0 (@painid) is the output key and indexes 1 to 8 follow the model fields in
            // order, so inserting a parameter shifts every index assignment below.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@painid", SqlDbType.Int,4),
					                     new SqlParameter("@custid", SqlDbType.Int,4),             
						                 new SqlParameter("@userid", SqlDbType.Int,4),			
						                 new SqlParameter("@myname", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@contents", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@reason", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@painer", SqlDbType.NVarChar,100),			
						                 new SqlParameter("@influence", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@updatetime", SqlDbType.SmallDateTime)};
            arrParams[0].Direction = ParameterDirection.Output;
            arrParams[1].Value = model.custid;
            arrParams[2].Value = model.userid;
            arrParams[3].Value = model.myname;
            arrParams[4].Value = model.contents;
            arrParams[5].Value = model.reason;
            arrParams[6].Value = model.painer;
            arrParams[7].Value = model.influence;
            // updatetime goes as SmallDateTime, which holds whole minutes over a narrower range
            // than DateTime.
            arrParams[8].Value = model.updatetime;

            SQLHelper.RunProcedure("UP_c_pain_ADD", arrParams, out _ret);
            // An unset output reads as DBNull, whose ToString is empty, so a missing key yields
            // -1. Otherwise the value is cast to int, for example a returned 57 gives 57.
            return arrParams[0].Value.ToString() == string.Empty ? -1 : (int)arrParams[0].Value;
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_pain model)
        {			
            int retResult = -1;
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@painid", SqlDbType.Int,4),
					                     new SqlParameter("@custid", SqlDbType.Int,4),             
						                 new SqlParameter("@userid", SqlDbType.Int,4),			
						                 new SqlParameter("@myname", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@contents", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@reason", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@painer", SqlDbType.NVarChar,100),			
						                 new SqlParameter("@influence", SqlDbType.NVarChar,500),			
						                 new SqlParameter("@updatetime", SqlDbType.SmallDateTime)};
            // Update uses the same layout as Add, but @painid stays an input here and names the
            // row to change.
            arrParams[0].Value = model.painid;
            arrParams[1].Value = model.custid;
            arrParams[2].Value = model.userid;
            arrParams[3].Value = model.myname;
            arrParams[4].Value = model.contents;
            arrParams[5].Value = model.reason;
            arrParams[6].Value = model.painer;
            arrParams[7].Value = model.influence;
            arrParams[8].Value = model.updatetime;
            // The helper's int result is returned as is, so callers get a number rather than the
            // bool returned by c_carenote.Update.
            return  SQLHelper.RunProcedure("UP_c_pain_Update", arrParams,out retResult);
           
        }
        
        public bool Delete(string painid)
        {
            // painid is passed on as text without conversion, so the caller supplies whatever form
            // DeleteList accepts for the painid column.
            return SQLHelper.DeleteList("c_pain","painid",painid);
        }

        public DataTable GetList(string strWhere)
        {
            // These nine columns, in this order, form the returned DataTable.
            return new common.exportData().DataSource("painid,custid,userid,myname,contents,reason,painer,influence,updatetime", "c_pain", strWhere);
        }

        #endregion
        
        

	}
}
