/*
 * Builds the sales-flow overview page and forwards flow CRUD to the data layer. GetHTMLContent
 * queries flows with the caller's condition and lays them out two per row in an outer table,
 * calling GetTableContent for each card. GetTableContent renders one flow's fields with the text
 * HTML-encoded, and adds detail, edit and delete buttons whose flowid attribute tells the page
 * script which record was clicked. The current user id decides whether the edit and delete buttons
 * are routed to the page's ShowMsg script. The remaining methods pass their arguments straight to
 * one shared DAL instance.
 */
using System;
using System.Data;
using System.Net;
using System.Text;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 流程业务类
	/// </summary>
	public class f_flow
	{
		private readonly Allerex.SMS.DAL.f_flow dal=new Allerex.SMS.DAL.f_flow();
		public f_flow()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public bool Add(Allerex.SMS.Model.f_flow model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Allerex.SMS.Model.f_flow model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int flowid)
		{
			return dal.Delete(flowid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Allerex.SMS.Model.f_flow GetModel(int flowid)
		{
			return dal.GetModel(flowid);
		}
		/// <summary>
		/// 获取销售流程HTML
		/// </summary>
		/// <param name="strWhere">条件</param>
        /// <param name="userid">当前用户id</param>
		/// <returns>HTML字符串</returns>
		public string GetHTMLContent(string strWhere,int userid)
		{
			DataTable dt = dal.GetList(strWhere);//查询销售流程数据
			// No rows, or a null table, yield an empty string, so the caller gets no outer table
			// at all.
			if (dt == null || dt.Rows.Count == 0)
				return string.Empty;
            else
            {
            
                StringBuilder sb = new StringBuilder("<table width=\"95%\" style=\"margin:0 auto;\">");
                // tCalc holds the row count so that the second-cell check can tell when a pair
                // runs past the last row.
                int tCalc = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sb.Append("<tr><td>");
                    sb.Append(GetTableContent(dt.Rows[i], userid));
                    sb.Append("</td>");
                    // The index advances inside the loop body as well as in the for header, so
                    // each pass consumes two rows. With 3 rows, pass one renders rows 0 and 1;
                    // pass two renders row 2, then i becomes 3, which equals tCalc, and an empty
                    // cell pads the row.
                    i++;
                    if (i == tCalc)
                    {
                        sb.Append("<td></td>");
                    }
                    else
                    {
                        sb.Append("<td>");
                        sb.Append(GetTableContent(dt.Rows[i], userid));
                        sb.Append("</td>");
                    }
                    sb.Append("</tr>");

                }
                sb.Append("</table>");

                return sb.ToString();
            }
		}
		/// <summary>
		/// 获取部分流程HTML
		/// </summary>
		/// <param name="dr">流程DataRow</param>
        /// <param name="userid">当前用户id</param>
		/// <returns>HTML表格内容</returns>
        private string GetTableContent(DataRow dr, int userid)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<table bgcolor=\"#CCEFF5\" width=\"450px\" height=\"296px\" cellpadding=\"1\" cellspacing=\"1\">");
			sb.Append("<tr>");
			sb.Append("<td colspan=\"2\" align=\"center\" style=\"font-size:14px;color:#000; font-weight:700;background-color:#E8F5FE;\">");
			// Each text field is trimmed and HTML-encoded, so stored values display as text rather
			// than as markup.
			sb.Append(WebUtility.HtmlEncode(dr["flowname"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td bgcolor=\"#E8F5FE\" align=\"right\" width=\"110px\">目标客户群：</td>");	
			sb.Append("<td align=\"left\" style=\"color:#FF0000; background-color:#FFFFFF;\">");
			sb.Append(WebUtility.HtmlEncode(dr["purpose"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">项目完成指标代号：</td>");
			sb.Append("<td align=\"left\" style=\"color:#FF0000;background-color:#FFFFFF;\">");
			sb.Append(WebUtility.HtmlEncode(dr["maxvalue"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">预计销售周期：</td>");
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			sb.Append(WebUtility.HtmlEncode(dr["cycles"].ToString().Trim()));
			sb.Append("天</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">参与制定人：</td>");
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			sb.Append(WebUtility.HtmlEncode(dr["mynames"].ToString().Trim()));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">制定时间：</td>");
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			// setdate is converted to a DateTime and shown in the current culture's short date
			// form.
			sb.Append(Convert.ToDateTime(dr["setdate"]).ToShortDateString());
			sb.Append("</td>");		
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">销售流程简述：</td>");	
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			// Only uppercase paragraph tags are removed before the length is measured; any other
			// tags stay and are then encoded as text.
			string strdescript = dr["descript"].ToString().Trim().Replace("<P>","").Replace("</P>","");
            // Text longer than 36 characters is cut to its first 36 and followed by six dots. A
            // 50-character description, for example, shows 36 characters plus "......".
            sb.Append(WebUtility.HtmlEncode(strdescript.Length > 36 ? strdescript.Substring(0, 36) + "......" : strdescript));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"110px\">客户采购流程简述：</td>");		
			sb.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
			string strcustflow =dr["custflow"].ToString().Trim().Replace("<P>","").Replace("</P>","");
            sb.Append(WebUtility.HtmlEncode(strcustflow.Length > 36 ? strcustflow.Substring(0, 36) + "......" : strcustflow));
			sb.Append("</td>");
			sb.Append("</tr><tr>");
			sb.Append("<td colspan=\"2\" align=\"right\" bgcolor=\"#E8F5FE\">");
            sb.Append("<input type=\"button\" value=\"详情\" flowid=\"");  //无样式
            // The flowid attribute carries the record key for the page's button handlers.
            sb.Append(WebUtility.HtmlEncode(dr["flowid"].ToString().Trim()) + "\"");
            sb.Append(" name=\"btndetails\" id=\"btndetails\" />");
			sb.Append("<input type=\"button\" value=\"编辑\" flowid=\"");  //无样式
			sb.Append(WebUtility.HtmlEncode(dr["flowid"].ToString().Trim()) + "\"");
            // When the viewing user is not the row's owner (the userid column), the edit button
            // gets an onclick that returns ShowMsg(), so the click is handed to that page
            // function.
            if (userid != Convert.ToInt32(dr["userid"]))
            {
                sb.Append(" onclick=\"return ShowMsg();\"");
            }
            sb.Append(" name=\"btnupdate\" id=\"btnupdate\" />");
			sb.Append("<input type=\"button\" value=\"删除\" flowid=\"");  //无样式
			sb.Append(WebUtility.HtmlEncode(dr["flowid"].ToString().Trim()) + "\"");
            // The same ownership check gates the delete button.
            if (userid != Convert.ToInt32(dr["userid"]))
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
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 复制销售流程
        /// </summary>
        public bool CopyFlow(int flowid, int userid, string userids)
        {
            // userids is passed through as one string, in whatever form the data layer expects.
            return dal.CopyFlow(flowid,userid,userids);
        }
		#endregion  BasicMethod
	}
}
