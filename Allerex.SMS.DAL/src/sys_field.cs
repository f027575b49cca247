/*
 * Reads and writes sys_field records holding a column name, caption, width, display flag, type and
 * sort order for a table. Add, Update, Delete and GetModel go through UP_sys_field_* stored
 * procedures via SQLHelper. GetList and updatefield address the sys_field_N table directly, the
 * first through exportData.DataSource and the second with a built UPDATE statement.
 * updateOrderbyID hands an id list to a separate ordering procedure, and nothing is cached between
 * calls.
 */
using System;
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_field
	/// </summary>
	public class sys_field
	{
		public sys_field()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_field model)
		{
            int iResult = 0;
			// Index 0 is @fieldID and the other eleven follow the model fields in the order of the
			// assignments below; Update repeats this layout, so changes must be mirrored there.
			SqlParameter[] param = {
                    new SqlParameter("@fieldID", SqlDbType.Int,4)
					,new SqlParameter("@tablename", SqlDbType.VarChar,50)
					,new SqlParameter("@tableid", SqlDbType.Int,4)
					,new SqlParameter("@columnName", SqlDbType.VarChar,50)
					,new SqlParameter("@columnType", SqlDbType.Int,4)
					,new SqlParameter("@columnText", SqlDbType.VarChar,50)
					,new SqlParameter("@columnWidth", SqlDbType.Int,4)
					,new SqlParameter("@columnShow", SqlDbType.Int,4)
					,new SqlParameter("@valueType", SqlDbType.Int,4)
					,new SqlParameter("@isfield", SqlDbType.Bit,1)
					,new SqlParameter("@orderbyid", SqlDbType.Int,4)
					,new SqlParameter("@remark", SqlDbType.VarChar,50)};
            // @fieldID is an output that carries back the new key.
            param[0].Direction = ParameterDirection.Output;
			param[1].Value = model.tablename;
			param[2].Value = model.tableid;
			param[3].Value = model.columnName;
			param[4].Value = model.columnType;
			param[5].Value = model.columnText;
			param[6].Value = model.columnWidth;
			param[7].Value = model.columnShow;
			param[8].Value = model.valueType;
			param[9].Value = model.isfield;
			param[10].Value = model.orderbyid;
			param[11].Value = model.remark;

            SQLHelper.RunProcedure("UP_sys_field_ADD", param, out iResult);
            // The result is unboxed directly, so the procedure must always set @fieldID; there is
            // no -1 fallback as in the other Add methods.
            return (int)param[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void  Update(Allerex.SMS.Model.sys_field model)
		{
            int iResult = 0;
			SqlParameter[] param = {
					new SqlParameter("@fieldID", SqlDbType.Int,4)
					,new SqlParameter("@tablename", SqlDbType.VarChar,50)
					,new SqlParameter("@tableid", SqlDbType.Int,4)
					,new SqlParameter("@columnName", SqlDbType.VarChar,50)
					,new SqlParameter("@columnType", SqlDbType.Int,4)
					,new SqlParameter("@columnText", SqlDbType.VarChar,50)
					,new SqlParameter("@columnWidth", SqlDbType.Int,4)
					,new SqlParameter("@columnShow", SqlDbType.Int,4)
					,new SqlParameter("@valueType", SqlDbType.Int,4)
					,new SqlParameter("@isfield", SqlDbType.Bit,1)
					,new SqlParameter("@orderbyid", SqlDbType.Int,4)
					,new SqlParameter("@remark", SqlDbType.VarChar,50)};
			// Same layout as Add, but @fieldID is an input naming the row; the method returns
			// nothing, so callers get no row count.
			param[0].Value = model.fieldID;
			param[1].Value = model.tablename;
			param[2].Value = model.tableid;
			param[3].Value = model.columnName;
			param[4].Value = model.columnType;
			param[5].Value = model.columnText;
			param[6].Value = model.columnWidth;
			param[7].Value = model.columnShow;
			param[8].Value = model.valueType;
			param[9].Value = model.isfield;
			param[10].Value = model.orderbyid;
			param[11].Value = model.remark;

            SQLHelper.RunProcedure("UP_sys_field_Update", param, out iResult);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void  Delete(int fieldID)
		{
            int iResult = 0;
			// Deletes by the numeric key through a procedure, unlike the string-keyed DeleteList
			// used for the other tables.
			SqlParameter[] param = {
					new SqlParameter("@fieldID", SqlDbType.Int,4)			};
			param[0].Value = fieldID;
			SQLHelper.RunProcedure("UP_sys_field_Delete", param, out iResult);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.sys_field GetModel(int fieldID)
        {
            SqlParameter[] param = {
					new SqlParameter("@fieldID", SqlDbType.Int,4)			};
            param[0].Value = fieldID;
            Allerex.SMS.Model.sys_field model = new Allerex.SMS.Model.sys_field();
            // The RunProcedure overload taking a table name returns a DataSet; only its first
            // table and first row are read.
            DataSet ds = SQLHelper.RunProcedure("UP_sys_field_GetModel", param, "ds");

            // No row means no match, and null is returned rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Each numeric column is parsed only when its text is non-empty, so a NULL column
                // (DBNull gives "") leaves the model's default value in place.
                if (ds.Tables[0].Rows[0]["fieldID"].ToString() != "")
                {
                    model.fieldID = int.Parse(ds.Tables[0].Rows[0]["fieldID"].ToString());
                }
                model.tablename = ds.Tables[0].Rows[0]["tablename"].ToString();
                if (ds.Tables[0].Rows[0]["tableid"].ToString() != "")
                {
                    model.tableid = int.Parse(ds.Tables[0].Rows[0]["tableid"].ToString());
                }
                model.columnName = ds.Tables[0].Rows[0]["columnName"].ToString();
                if (ds.Tables[0].Rows[0]["columnType"].ToString() != "")
                {
                    model.columnType = int.Parse(ds.Tables[0].Rows[0]["columnType"].ToString());
                }
                model.columnText = ds.Tables[0].Rows[0]["columnText"].ToString();
                if (ds.Tables[0].Rows[0]["columnWidth"].ToString() != "")
                {
                    model.columnWidth = int.Parse(ds.Tables[0].Rows[0]["columnWidth"].ToString());
                }
                if (ds.Tables[0].Rows[0]["columnShow"].ToString() != "")
                {
                    model.columnShow = int.Parse(ds.Tables[0].Rows[0]["columnShow"].ToString());
                }
                if (ds.Tables[0].Rows[0]["valueType"].ToString() != "")
                {
                    model.valueType = int.Parse(ds.Tables[0].Rows[0]["valueType"].ToString());
                }
                // A bit column arrives as a bool whose text is "True", which the lower-case test
                // catches, and "1" covers an integer source. Any other non-empty text, such as
                // "False", sets false, and an empty value leaves isfield untouched.
                if (ds.Tables[0].Rows[0]["isfield"].ToString() != "")
                {
                    if ((ds.Tables[0].Rows[0]["isfield"].ToString() == "1") || (ds.Tables[0].Rows[0]["isfield"].ToString().ToLower() == "true"))
                    {
                        model.isfield = true;
                    }
                    else
                    {
                        model.isfield = false;
                    }
                }
                if (ds.Tables[0].Rows[0]["orderbyid"].ToString() != "")
                {
                    model.orderbyid = int.Parse(ds.Tables[0].Rows[0]["orderbyid"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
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

            // The CASE replaces columnType with a label under the same alias: 0 and 1 map to the
            // two literal captions and any other value becomes NULL, so GetList callers see text
            // there, not the number. Rows are read from sys_field_N through exportData.DataSource
            // with the caller's filter.
            string strSqlc = "fieldID,tablename,tableid,columnName,columnText,columnWidth,columnShow,(case columnType when 0 then '文本' when 1 then '字典' end) as columnType,valueType,isfield ,orderbyid,remark";
            Allerex.SMS.DAL.common.exportData data = new Allerex.SMS.DAL.common.exportData();
            return data.DataSource(strSqlc, "sys_field_N", strWhere);
		}

        /// <summary>
        /// 功能：根据　选择字符串　修该菜单次序ID
        /// </summary>
        /// <param name="orderbyIDList"></param>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public int updateOrderbyID(string orderbyIDList, string tableID)
        {
            // @strid carries the caller's id list as one string of up to 500 characters and
            // @tableID the table key as text. The value the helper writes to its out argument is
            // returned.
            SqlParameter[] param = {
					new SqlParameter("@strid", SqlDbType.VarChar,500),
                    new SqlParameter("@tableID", SqlDbType.VarChar,10)
            };
            param[0].Value = orderbyIDList;
            param[1].Value = tableID;
            int i = 0;

            SQLHelper.RunProcedure("UP_OrderByID_update", param, out i);
            return i;
        }

        /// <summary>
        /// 更新列表字段
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool updatefield(Allerex.SMS.Model.sys_field model)
        {
            // Builds an UPDATE that touches only the values the model sets, e.g. width 120, type
            // 1, caption O'Brien and id 7 give "update  sys_field_N set
            // columnWidth=120,columntype=1,columnText='O''Brien'   where fieldID=7".
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update  sys_field_N set  ");

            // A width of 0 means the stored width is kept; the trailing comma relies on columntype
            // always following it.
            if (!model.columnWidth.Equals(0))
            {
                strSql.AppendFormat("columnWidth={0},", model.columnWidth);
            }
            // columntype is always written, even when 0, and sits between the optional parts so
            // the commas stay valid whichever of them is present.
            strSql.AppendFormat("columntype={0}", model.columnType);

            if (!string.IsNullOrEmpty(model.columnText))
            {
                // Single quotes are doubled so the caption stays inside its SQL string literal; an
                // empty or null caption leaves the stored one unchanged.
                strSql.AppendFormat(",columnText='{0}'", model.columnText.Replace("'", "''"));
            }
            strSql.Append("   where fieldID=" + model.fieldID);
            // The bool from SQLHelper.Execute is returned unchanged.
            return SQLHelper.Execute(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
