/*
 * Builds the HTML chain of sales stages for a flow and forwards stage CRUD and queries to the data
 * layer. GetHTMLContent loads stages sorted by orderbyid and renders each one as a card through
 * GetTableContent. It places a down-arrow image between consecutive cards to show the order in
 * which stages run. Here the IsEdit flag, rather than a user id, decides whether the edit and
 * delete buttons are routed to the page's ShowMsg script. The class also implements Istate through
 * the IndexName property.
 */
using System;
using System.Data;
using System.Net;
using System.Text;
using Allerex.SMS.Model;
using Allerex.SMS.BLL.Interface;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 阶段业务类
	/// </summary>
	public  class f_stage:Istate
	{
		private readonly Allerex.SMS.DAL.f_stage dal=new Allerex.SMS.DAL.f_stage();
		/// <summary>
		/// Backing store for IndexName; the class reads and writes it only through that property.
		/// </summary>
		private string _IndexName=string.Empty;
		public f_stage()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一个阶段
		/// </summary>
		public int Add(Allerex.SMS.Model.f_stage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一个阶段
		/// </summary>
		public bool Update(Allerex.SMS.Model.f_stage model)
		{
            return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int stageid, int flowid)
		{
            return dal.Delete(stageid, flowid);
		}
		/// <summary>
		/// 得到一个阶段
		/// </summary>
		public Allerex.SMS.Model.f_stage GetModel(int stageid)
		{
			return dal.GetModel(stageid);
		}
		/// <summary>
		/// 组合阶段网页部分
		/// </summary>
		/// <param name="strWhere">条件</param>
        /// <param name="IsEdit">是否可编辑</param>
		/// <returns>返回HTML字符串</returns>
		public string GetHTMLContent(string strWhere, bool IsEdit)
		{
			// The ordering clause is appended to the caller's condition, so strWhere must be a
			// bare condition without its own ORDER BY.
			DataTable dt = dal.GetList(strWhere + " order by orderbyid asc");//查询阶段数据
			// No stages, or a null table, give an empty string.
			if (dt == null || dt.Rows.Count == 0)
                return string.Empty;
            else
            {
                StringBuilder sb = new StringBuilder("<table width=\"100%\" style=\"margin:0 auto;\">");
                // tCalc is the last row index, and an arrow row follows every card except that
                // one. Three stages therefore render as card, arrow, card, arrow, card.
                int tCalc = dt.Rows.Count - 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append("<tr><td>");
                    sb.Append(GetTableContent(dt.Rows[i], IsEdit));
                    sb.Append("</td>");
                    sb.Append("</tr>");
                    if (i != tCalc)
                    {
                        sb.Append("<tr><td>");
                        sb.Append("<img src=\"images/Down.png\" alt=\"执行顺序\" />");
                        sb.Append("</td>");
                        sb.Append("</tr>");
                    }
                }
                sb.Append("</table>");

                return sb.ToString();
            }

		}
		/// <summary>
		/// 获阶段HTML
		/// </summary>
		/// <param name="dr">阶段行</param>
        /// <param name="IsEdit">是否可编辑</param>
		/// <returns>返回HTML字符串</returns>
		private string GetTableContent(DataRow dr, bool IsEdit)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table bgcolor=\"#CCEFF5\" style=\"margin:0 auto;\" width=\"100%\" cellpadding=\"1\" cellspacing=\"1\">");
			sb.Append("<tr>");
			sb.Append("<td colspan=\"2\" align=\"center\" style=\"font-size:12px;color:#000; font-weight:700;background-color:#E8F5FE;\">");
			// Text fields are trimmed and HTML-encoded so that stored values render as plain text.
			sb.Append(WebUtility.HtmlEncode(dr["stagename"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td bgcolor=\"#E8F5FE\" align=\"right\" width=\"110px\">销售阶段代号：</td>");
			sb.Append("<td align=\"left\" style=\"color:#FF0000; background-color:#FFFFFF;\">");
			sb.Append(WebUtility.HtmlEncode(dr["stagecode"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">完成标志事件：</td>");
			sb.Append("<td align=\"left\" style=\"background-color:#FFFFFF;\">");
			sb.Append(WebUtility.HtmlEncode(dr["standard"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">预计完成天数：</td>");
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			sb.Append(WebUtility.HtmlEncode(dr["cycles"].ToString().Trim()));
			sb.Append("天</td>");
			sb.Append("</tr><tr>");
            sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">项目成交几率：</td>");
            sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            // rate is formatted with the "p" percent format, which multiplies by 100 in the
            // current culture, so a stored 0.25 displays as roughly 25.00 %.
            sb.Append(Convert.ToDecimal(dr["rate"]).ToString("p"));
            sb.Append("</td>");
            sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">阶段审核：</td>");
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            // reqcheck is read as a boolean: true shows that a review is needed before the next
            // stage, and false shows that no review is needed.
            if (Convert.ToBoolean(dr["reqcheck"]))
            {
                sb.Append("审核后进入下一阶段");
            }
            else
            {
                sb.Append("无需审核");
            }
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td colspan=\"2\" align=\"right\" bgcolor=\"#E8F5FE\">");
            sb.Append("<input type=\"button\" value=\"详情\" stageid=\"");  //无样式
            // The stageid attribute carries the record key that the page's button handlers read.
            sb.Append(WebUtility.HtmlEncode(dr["stageid"].ToString().Trim()) + "\"");
            sb.Append(" name=\"btndetails\" id=\"btndetails\" />");
			sb.Append("<input type=\"button\" value=\"编辑\" stageid=\"");  //无样式
			sb.Append(WebUtility.HtmlEncode(dr["stageid"].ToString().Trim()) + "\"");
            // When IsEdit is false, the edit and delete buttons get an onclick that returns
            // ShowMsg(), so the page script handles the click.
            if (IsEdit == false)
            {
                sb.Append(" onclick=\"return ShowMsg();\"");
            }
            sb.Append(" name=\"btnupdate\" id=\"btnupdate\" />");
			sb.Append("<input type=\"button\" value=\"删除\" stageid=\"");  //无样式
			sb.Append(WebUtility.HtmlEncode(dr["stageid"].ToString().Trim()) + "\"");
            if (IsEdit == false)
            {
                sb.Append(" onclick=\"return ShowMsg();\"");
            }
            sb.Append(" name=\"btndelete\" id=\"btndelete\" />");
			sb.Append("</td>");
			sb.Append("</tr>");
			sb.Append("</table>");

			return sb.ToString();
		}
        /// <summary>
        /// 查询
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 根据流程ID获取相应的销售阶段
        /// </summary>
        public DataTable GetStageList(int objectid)
        {
            // Builds the condition from the flow id and sorts by orderbyid, the same order that
            // GetHTMLContent uses.
            return dal.GetList("flowid=" + objectid + "order by orderbyid asc");
        }
        /// <summary>
        /// 修改阶段顺序
        /// </summary>
        public bool UpdataStageOrderBy(string stageids)
        {
            // stageids is passed through as one string, in whatever layout the data layer expects.
            return dal.UpdataStageOrderBy(stageids);
        }
        /// <summary>
        /// 获取项目阶段的相关信息
        /// </summary>
        public DataTable GetSelectStageList(int flowid, int projectid)
        {
            // Both ids go to a dedicated DAL query that relates a flow's stages to one project.
            return dal.GetSelectStageList(flowid, projectid);
        }
		#endregion  BasicMethod
        #region Istate 成员

        /// <summary>
        /// Istate member that simply stores and returns the value in _IndexName.
        /// </summary>
        public string IndexName
        {
            get
            {
                return _IndexName;
            }
            set
            {
                _IndexName = value;
            }
        }

        #endregion
    }
}
