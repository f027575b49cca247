/*
 * Business-layer wrapper for advice records. Every method forwards to a private data-access object
 * of the same name. GetModelList turns the first table of the DataSet returned by GetList into a
 * list of model objects, reading each column by name, so the query behind GetList must return
 * every column it reads. Add, Update and Delete pass the data layer's results back unchanged.
 * GetAllList is simply GetList with an empty filter. Number and date columns are parsed only when
 * their text is non-empty; otherwise the model's default stays.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 申述诉求
	/// </summary>
	public class a_advice
	{
		/// <summary>
		/// One data-access instance is created with each business object and kept for its lifetime;
		/// every method in the class goes through it.
		/// </summary>
		private readonly Allerex.SMS.DAL.a_advice dal=new Allerex.SMS.DAL.a_advice();
		public a_advice()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_advice model)
		{
			// Returns the data layer's int result unchanged; the model is not checked at this
			// level.
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_advice model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string adviceid)
		{
			
			// The id arrives as a string and is not parsed here, so the data layer decides which
			// formats are accepted.
			return dal.Delete(adviceid);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is handed through as-is; GetAllList passes an empty string to ask for every
			// row.
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.a_advice> GetModelList(string strWhere)
        {
            // Only Tables[0] is read below; a DataSet with no table makes the indexing throw
            // instead of giving an empty list.
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_advice> models = new List<Allerex.SMS.Model.a_advice>();
            // With zero rows the loop is skipped and an empty list, never null, is returned.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_advice model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_advice();
                    // ToString on a database null gives an empty string, so this test skips DBNull
                    // and leaves the field at its default. Non-empty text that is not a number
                    // makes int.Parse throw and aborts the whole list.
                    if (ds.Tables[0].Rows[n]["adviceid"].ToString() != "")
                    {
                        model.adviceid = int.Parse(ds.Tables[0].Rows[n]["adviceid"].ToString());
                    }
                    model.title = ds.Tables[0].Rows[n]["title"].ToString();
                    model.contents = ds.Tables[0].Rows[n]["contents"].ToString();
                    if (ds.Tables[0].Rows[n]["begintime"].ToString() != "")
                    {
                        model.begintime = DateTime.Parse(ds.Tables[0].Rows[n]["begintime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(ds.Tables[0].Rows[n]["endtime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["advicehour"].ToString() != "")
                    {
                        model.advicehour = decimal.Parse(ds.Tables[0].Rows[n]["advicehour"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["isreply"].ToString() != "")
                    {
                        // Both the numeric and the boolean form are accepted: "1", "True" or
                        // "true" give true, and any other non-empty value, such as "0", gives
                        // false.
                        if ((ds.Tables[0].Rows[n]["isreply"].ToString() == "1") || (ds.Tables[0].Rows[n]["isreply"].ToString().ToLower() == "true"))
                        {
                            model.isreply = true;
                        }
                        else
                        {
                            model.isreply = false;
                        }
                    }
                    // Plain text columns are copied with no null test, because DBNull becomes an
                    // empty string.
                    model.reply = ds.Tables[0].Rows[n]["reply"].ToString();
                    model.actionerid = ds.Tables[0].Rows[n]["actionerid"].ToString();
                    model.actioners = ds.Tables[0].Rows[n]["actioners"].ToString();
                    if (ds.Tables[0].Rows[n]["styleid"].ToString() != "")
                    {
                        model.styleid = int.Parse(ds.Tables[0].Rows[n]["styleid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(ds.Tables[0].Rows[n]["sortid"].ToString());
                    }
                    model.purpose = ds.Tables[0].Rows[n]["purpose"].ToString();
                    model.coacher = ds.Tables[0].Rows[n]["coacher"].ToString();
                    if (ds.Tables[0].Rows[n]["coacherid"].ToString() != "")
                    {
                        // coacherid is already a string, so the check only decides whether it is
                        // assigned; an empty column leaves the model's default instead of an empty
                        // string.
                        model.coacherid = ds.Tables[0].Rows[n]["coacherid"].ToString();
                    }
                    if (ds.Tables[0].Rows[n]["commonview"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[n]["commonview"].ToString() == "1") || (ds.Tables[0].Rows[n]["commonview"].ToString().ToLower() == "true"))
                        {
                            model.commonview = true;
                        }
                        else
                        {
                            model.commonview = false;
                        }
                    }
                    if (ds.Tables[0].Rows[n]["kind"].ToString() != "")
                    {
                        model.kind = int.Parse(ds.Tables[0].Rows[n]["kind"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Tables[0].Rows[n]["userid"].ToString());
                    }
                    model.myname = ds.Tables[0].Rows[n]["myname"].ToString();

                    // DateTime.Parse follows the current culture, so stored date text must be in a
                    // format the server's culture can read.
                    if (ds.Tables[0].Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Tables[0].Rows[n]["setdate"].ToString());
                    }
                    model.field1 = ds.Tables[0].Rows[n]["field1"].ToString();
                    model.field2 = ds.Tables[0].Rows[n]["field2"].ToString();
                    model.field3 = ds.Tables[0].Rows[n]["field3"].ToString();
                    model.field4 = ds.Tables[0].Rows[n]["field4"].ToString();
                    model.field5 = ds.Tables[0].Rows[n]["field5"].ToString();
                    model.field6 = ds.Tables[0].Rows[n]["field6"].ToString();
                    model.field7 = ds.Tables[0].Rows[n]["field7"].ToString();
                    model.field8 = ds.Tables[0].Rows[n]["field8"].ToString();
                    model.field9 = ds.Tables[0].Rows[n]["field9"].ToString();
                    model.field10 = ds.Tables[0].Rows[n]["field10"].ToString();
                    models.Add(model);
                }
            }
            return models;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty filter makes GetList return every row.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
