/*
 * Product records are written through stored procedures and read from the vw_product view. Add and
 * Update map a sys_product model onto long typed parameter arrays. Add also reads a @result output
 * and stores it back into the model's reuslt field before returning it. Delete goes through
 * SQLHelper.DeleteList on the productid column. GetList builds a SELECT over vw_product with an
 * optional caller-written condition and returns a DataSet from SQLHelper.Query.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	///<summary>
	///产品DAL
	///</summary>
	public  class sys_product
	{
        public sys_product()
        { }
        /// <summary>
        /// 增加产品资料
        /// </summary>
        public int Add(Allerex.SMS.Model.sys_product model)
        {
            int ret;
            // There are twenty parameters: product data at indexes 0 to 18 and @result at index
            // 19. The index assignments below rely on this exact order.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@product", SqlDbType.NVarChar,100),			
						                 new SqlParameter("@code", SqlDbType.VarChar,30),			
						                 new SqlParameter("@sortid", SqlDbType.Int,4),			
						                 new SqlParameter("@unit", SqlDbType.NChar,5),			
						                 new SqlParameter("@pic", SqlDbType.Image),			
						                 new SqlParameter("@priceout", SqlDbType.Decimal,9),			
						                 new SqlParameter("@pricein", SqlDbType.Decimal,9),			
						                 new SqlParameter("@profit", SqlDbType.Decimal,9),			
						                 new SqlParameter("@remark", SqlDbType.NVarChar,2000),			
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
                                         new SqlParameter("@result",SqlDbType.Int)                               
                                         };
            arrParams[0].Value = model.product;
            arrParams[1].Value = model.code;
            arrParams[2].Value = model.sortid;
            arrParams[3].Value = model.unit;
            // pic is sent as Image, so the model's value goes to the server as binary data.
            arrParams[4].Value = model.pic;
            arrParams[5].Value = model.priceout;
            arrParams[6].Value = model.pricein;
            arrParams[7].Value = model.profit;
            arrParams[8].Value = model.remark;
            arrParams[9].Value = model.field1;
            arrParams[10].Value = model.field2;
            arrParams[11].Value = model.field3;
            arrParams[12].Value = model.field4;
            arrParams[13].Value = model.field5;
            arrParams[14].Value = model.field6;
            arrParams[15].Value = model.field7;
            arrParams[16].Value = model.field8;
            arrParams[17].Value = model.field9;
            arrParams[18].Value = model.field10;
            // reuslt is assigned before the parameter is switched to Output, so the value the
            // model carries in is not what the method returns.
            arrParams[19].Value = model.reuslt;
            arrParams[19].Direction = ParameterDirection.Output;
            SQLHelper.RunProcedure("UP_sys_product_ADD", arrParams, out ret); 

            // An empty or DBNull output gives -1. Otherwise the text is parsed, for example an
            // output of 12 sets reuslt to 12.
            model.reuslt = arrParams[19].Value.ToString() == "" ? -1 : int.Parse(arrParams[19].Value.ToString());

            // The same number is both written into the caller's model and returned, so the model
            // is changed by this call.
            return model.reuslt;
        }
        
        /// <summary>
        /// 修改产品资料
        /// </summary>
        public int Update(Allerex.SMS.Model.sys_product model)
        {			
            int ret;
            // @productid comes first here and there is no @result, so every field sits one index
            // later than in Add, for example product is at 1 instead of 0.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@productid", SqlDbType.Int,4),
                                         new SqlParameter("@product", SqlDbType.NVarChar,100),			
						                 new SqlParameter("@code", SqlDbType.VarChar,30),			
						                 new SqlParameter("@sortid", SqlDbType.Int,4),			
						                 new SqlParameter("@unit", SqlDbType.NChar,5),			
						                 new SqlParameter("@pic", SqlDbType.Image),			
						                 new SqlParameter("@priceout", SqlDbType.Decimal,9),			
						                 new SqlParameter("@pricein", SqlDbType.Decimal,9),			
						                 new SqlParameter("@profit", SqlDbType.Decimal,9),			
						                 new SqlParameter("@remark", SqlDbType.NVarChar,2000),			
						                 new SqlParameter("@field1", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field2", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field3", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field4", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field5", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field6", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field7", SqlDbType.NVarChar,50),			
						                 new SqlParameter("@field8", SqlDbType.NVarChar,50),			
                                         new SqlParameter("@field9", SqlDbType.NVarChar,50),
						                 new SqlParameter("@field10", SqlDbType.NVarChar,50)                              
                                         };
            arrParams[0].Value = model.productid;
            arrParams[1].Value = model.product;
            arrParams[2].Value = model.code;
            arrParams[3].Value = model.sortid;
            arrParams[4].Value = model.unit;
            arrParams[5].Value = model.pic;
            arrParams[6].Value = model.priceout;
            arrParams[7].Value = model.pricein;
            arrParams[8].Value = model.profit;
            arrParams[9].Value = model.remark;
            arrParams[10].Value = model.field1;
            arrParams[11].Value = model.field2;
            arrParams[12].Value = model.field3;
            arrParams[13].Value = model.field4;
            arrParams[14].Value = model.field5;
            arrParams[15].Value = model.field6;
            arrParams[16].Value = model.field7;
            arrParams[17].Value = model.field8;
            arrParams[18].Value = model.field9;
            arrParams[19].Value = model.field10;
            // The helper's int result is returned unchanged, and the model is not updated by this
            // call.
            return SQLHelper.RunProcedure("UP_sys_product_Update", arrParams,out ret); 
        }
        /// <summary>
        /// 删除产品资料
        /// </summary>
        public bool Delete(string productid)
        {
            // ToString on a string returns the same text. A null productid throws
            // NullReferenceException before DeleteList runs.
            return SQLHelper.DeleteList("sys_product", "productid", productid.ToString());
        }
        /// <summary>
        /// 得到一产品资料对象实体
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The query reads vw_product rather than the sys_product table, which is how sortText
            // reaches the result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select productid,product,code,sortid,unit,pic,priceout,pricein,profit,remark,setdate,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,sortText");
            strSql.Append(" FROM vw_product ");
            // The WHERE clause is added only for non-blank input. For example "sortid=3" becomes
            // "where sortid=3", while "  " returns every row. A null strWhere throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The result is a DataSet from SQLHelper.Query, unlike the DataTable that GetList
            // returns in the other classes here.
            return SQLHelper.Query(strSql.ToString());
        }  
	}
}
