/*
 * Business-layer wrapper for schedule reminder records. Add, Update and Delete forward to the
 * data-access object, with Delete taking the id as a string. GetModelList converts each row from a
 * filtered query into a reminder model. It parses numbers and dates, turns the state column into a
 * boolean, and reads the optional objectid and objectype columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 日程提醒事项表
	/// </summary>
	public class o_remind
	{
		private readonly Allerex.SMS.DAL.o_remind dal=new Allerex.SMS.DAL.o_remind();
		public o_remind()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_remind model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_remind model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string remindid)
		{
			
			return dal.Delete(remindid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.o_remind> GetModelList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.o_remind> modelList = new List<Allerex.SMS.Model.o_remind>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.o_remind model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.o_remind();
                    // A NULL cell converts to an empty string, so each check leaves the property
                    // unset for NULL. Only non-empty text reaches int.Parse or DateTime.Parse.
                    if (dt.Rows[i]["remindid"].ToString() != "")
                    {
                        model.remindid = int.Parse(dt.Rows[i]["remindid"].ToString());
                    }
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.contents = dt.Rows[i]["contents"].ToString();
                    if (dt.Rows[i]["important"].ToString() != "")
                    {
                        model.important = int.Parse(dt.Rows[i]["important"].ToString());
                    }
                    // remindtime is parsed with the current culture, matching how
                    // DateTime.ToString produced the text for a date column.
                    if (dt.Rows[i]["remindtime"].ToString() != "")
                    {
                        model.remindtime = DateTime.Parse(dt.Rows[i]["remindtime"].ToString());
                    }
                    if (dt.Rows[i]["state"].ToString() != "")
                    {
                        // "1" or any casing of "true" means true, so both integer and bit columns
                        // work; for example, "True" from a bit column passes the lowercase
                        // comparison.
                        if ((dt.Rows[i]["state"].ToString() == "1") || (dt.Rows[i]["state"].ToString().ToLower() == "true"))
                        {
                            model.state = true;
                        }
                        else
                        {
                            // Every other non-empty value, such as "0", sets state to false.
                            model.state = false;
                        }
                    }
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                     // Convert.ToInt32 on a non-null string parses like int.Parse, so objectid and
                     // objectype follow the same rule as the other integers. Empty text is
                     // skipped, and non-numeric text throws FormatException.
                     if (!string.IsNullOrEmpty(dt.Rows[i]["objectid"].ToString()))
                        model.objectid = Convert.ToInt32(dt.Rows[i]["objectid"].ToString());
                     if (!string.IsNullOrEmpty(dt.Rows[i]["objectype"].ToString()))
                         model.objectype = int.Parse(dt.Rows[i]["objectype"].ToString());
                    modelList.Add(model);
                }
            }
            // No matching rows gives an empty list.
            return modelList;
		}

		#endregion  成员方法
	}
}
