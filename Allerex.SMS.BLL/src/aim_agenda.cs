/*
 * Business layer for agenda entries. Every public method forwards to the one data-access object
 * held in dal. The two list readers turn the DataTable that dal.GetList returns into typed
 * objects. GetModelList copies each column of each row into an agenda model, parsing numeric and
 * date columns only when the cell has text. ScheduleList builds lighter ItemInfo items for a
 * schedule view, including a colour read from the aimcolor text. Nothing is kept between calls, so
 * each list call asks dal.GetList again with the filter text passed through unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 计划安排明细
	/// </summary>
	public class aim_agenda
	{
		/// <summary>
		/// One data-access instance is created with this object and every method below delegates to
		/// it, so the business object keeps no state of its own.
		/// </summary>
		private readonly Allerex.SMS.DAL.aim_agenda dal=new Allerex.SMS.DAL.aim_agenda();
		public aim_agenda()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.aim_agenda model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.aim_agenda model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string agendaid)
		{
			return dal.Delete(agendaid);
		}


		/// <summary>
		/// 得到一个对象实体，从DataTable
		/// </summary>
		public List<Allerex.SMS.Model.aim_agenda> GetModelList(string strWhere)
		{
            // The filter text reaches dal.GetList unchanged, and this method adds no conditions of
            // its own. Rows are mapped one to one in the order returned, and a table with no rows
            // gives an empty list.
            DataTable ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.aim_agenda> modelList = new List<Allerex.SMS.Model.aim_agenda>();
			int rowsCount = ds.Rows.Count;
			if(rowsCount>0)
			{
                Allerex.SMS.Model.aim_agenda model;
				for (int n = 0; n < rowsCount; n++)
				{
					model=new Allerex.SMS.Model.aim_agenda();
					// A database null prints as an empty string through ToString, so this check
					// skips null and blank cells alike and leaves the model's default id. Any
					// other text that is not an integer makes int.Parse throw, which stops the
					// whole list.
					if(ds.Rows[n]["agendaid"].ToString()!="")
					{
						model.agendaid=int.Parse(ds.Rows[n]["agendaid"].ToString());
					}
                    if (ds.Rows[n]["aimid"].ToString() != "")
					{
                        model.aimid = int.Parse(ds.Rows[n]["aimid"].ToString());
					}
					// aimlevel keeps its default when the cell is null or blank.
					if(ds.Rows[n]["aimlevel"].ToString()!="")
					{
						model.aimlevel=int.Parse(ds.Rows[n]["aimlevel"].ToString());
					}
                    // Dates use the same empty-cell test, written with IsNullOrEmpty.
                    // DateTime.Parse reads the text with the current culture.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["beginTime"].ToString()))
					{
                        model.beginTime = DateTime.Parse(ds.Rows[n]["beginTime"].ToString());
					}
                    if (!string.IsNullOrEmpty(ds.Rows[n]["endTime"].ToString()))
					{
                        model.endTime = DateTime.Parse(ds.Rows[n]["endTime"].ToString());
					}
					model.title=ds.Rows[n]["title"].ToString();
					model.contents=ds.Rows[n]["contents"].ToString();
					if(ds.Rows[n]["finishid"].ToString()!="")
					{
						model.finishid=int.Parse(ds.Rows[n]["finishid"].ToString());
					}
					if(ds.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(ds.Rows[n]["userid"].ToString());
					}
					model.executetype=ds.Rows[n]["executetype"].ToString();
					model.executers=ds.Rows[n]["executers"].ToString();
					model.executerids=ds.Rows[n]["executerids"].ToString();
                    model.aimcolor = ds.Rows[n]["aimcolor"].ToString();
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case,
                    // which is how a boolean cell prints. An empty cell from a database null, or
                    // text such as "1", raises FormatException because this column has no
                    // empty-cell guard.
                    model.reqcheck = System.Convert.ToBoolean(ds.Rows[n]["reqcheck"].ToString());
                    // checkstate is set only when the cell has text, so a null cell leaves the
                    // model's default.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["checkstate"].ToString()))
                        model.checkstate = System.Convert.ToInt32(ds.Rows[n]["checkstate"].ToString());
					model.cycles=ds.Rows[n]["cycles"].ToString();
					model.checkadvice=ds.Rows[n]["checkadvice"].ToString();
					modelList.Add(model);
				}
			}
            return modelList;
		}
        /// <summary>
        /// 工作计划
        /// </summary>
        public List<Model.ItemInfo> ScheduleList(string strWhere)
        {
            // This runs the same query as GetModelList, but each row becomes an ItemInfo carrying
            // only the id, times, contents, title and colour.
            DataTable ds = dal.GetList(strWhere);
            List<Model.ItemInfo> modelList = new List<ItemInfo>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Model.ItemInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ItemInfo();
                    if (ds.Rows[n]["agendaid"].ToString() != "")
                    {
                        model.KeyID = int.Parse(ds.Rows[n]["agendaid"].ToString());
                    }
                    if (ds.Rows[n]["beginTime"].ToString() != "")
                    {
                        model.StartTime = DateTime.Parse(ds.Rows[n]["beginTime"].ToString());
                    }
                    if (ds.Rows[n]["endTime"].ToString() != "")
                    {
                        model.EndTime = DateTime.Parse(ds.Rows[n]["endTime"].ToString());
                    }
                    model.contents = ds.Rows[n]["contents"].ToString();
                    // aimcolor must hold at least three comma-separated integers in red, green,
                    // blue order. For "255,128,0" the parts give Red 255, Green 128 and Blue 0,
                    // and any extra parts are ignored. An empty cell splits into one empty part,
                    // so int.Parse throws, and fewer than three parts makes the index throw.
                    string[] colorStr = ds.Rows[n]["aimcolor"].ToString().Split(',');
                    model.Red = int.Parse(colorStr[0]);
                    model.Green = int.Parse(colorStr[1]);
                    model.Blue = int.Parse(colorStr[2]);
                    // FromArgb with three arguments gives a fully opaque colour. It throws
                    // ArgumentException when any component lies outside 0 to 255, so the stored
                    // numbers must already be in that range.
                    model.patternColor = System.Drawing.Color.FromArgb(model.Red, model.Green, model.Blue);
                    model.Text = ds.Rows[n]["title"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 修改 总结信息
        /// </summary>
        public bool UpdateContent(Allerex.SMS.Model.aim_agenda model)
        {
            // Returns the data layer's success flag unchanged; which columns get written is
            // decided inside dal.UpdateContent.
            return dal.UpdateContent(model);
        }

        ///<summary>
        ///修改审核信息
        ///</summary>
        public bool UpdateCheckState(Allerex.SMS.Model.aim_agenda model, string strid)
        {
            // strid is handed through beside the model, and how it selects rows is up to
            // dal.UpdateCheckState.
            return dal.UpdateCheckState(model,strid);
        }
		#endregion  BasicMethod
	}
}
