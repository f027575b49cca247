/*
 * Manages the follow-up stages of a project and renders them as an HTML workflow. Most members
 * forward to the data-access object. GetHTMLContent reads the stages in orderbyid order and joins
 * one card per stage, with a down arrow between consecutive cards. GetTableContent builds each
 * card. A ref flag carries the outcome of one stage to the next, so whether a stage shows its
 * tracking button depends on the stage before it.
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
    /// 项目进度
    /// </summary>
    public class f_followstage : Istate
    {
        /// <summary>
        /// The single data-access instance used by every method in this class.
        /// </summary>
        private readonly Allerex.SMS.DAL.f_followstage dal = new Allerex.SMS.DAL.f_followstage();
        /// <summary>
        /// Backing field for IndexName. It starts as an empty string and holds whatever the caller
        /// sets.
        /// </summary>
        private string _IndexName = string.Empty;
        public f_followstage()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.f_followstage model)
        {
            return dal.Add(model);
        }

        public System.Data.DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 跟踪阶段序号
        /// </summary>
        public string IndexName
        {
            get { return _IndexName; }
            set { _IndexName = value; }
        }

        /// <summary>
        /// 获取阶段列表
        /// </summary>
        public DataTable GetStageList(int objectid)
        {
            // Builds a filter on projectid with ascending orderbyid ordering, so stages come back
            // in their display order, then reads them through the generic GetList.
            return dal.GetList("projectid=" + objectid + "order by orderbyid asc");
        }

        /// <summary>
        /// 修改阶段排序
        /// </summary>
        public bool UpdataStageOrderBy(string stageids)
        {
            // The stageids text goes to the data-access layer unchanged, and that layer applies
            // the new ordering.
            return dal.UpdataStageOrderBy(stageids);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int followid, int projectid)
        {
            // The data-access layer returns an int, and only a result of exactly 1 counts as
            // success. Zero, a negative value or anything above 1 all give false.
            int bo = dal.Delete(followid, projectid);
            if (bo == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f_followstage GetModel(int followid, ref string stagemodelname)
        {
            // The data-access layer fills stagemodelname through the ref parameter alongside the
            // returned model.
            return dal.GetModel(followid, ref stagemodelname);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f_followstage model, string oldstagecode)
        {
            // The old stage code goes along with the updated model so the data-access layer can
            // match the record as it was before the change.
            return dal.Update(model, oldstagecode);
        }

        /// <summary>
        /// 更新对象的审核状态
        /// </summary>
        public bool SetCheckState(int checkstateid, int followid)
        {
            return dal.SetCheckState(checkstateid, followid);
        }

        /// <summary>
        /// 获取项目阶段跟踪完成列表
        /// </summary>
        public string GetHTMLContent(string strWhere, int userid)
        {
            // The caller's filter must be a condition only, because the ascending orderbyid
            // ordering is appended here.
            DataTable dt = dal.GetList(strWhere + " order by orderbyid asc");
            // A null or empty result gives an empty string rather than an empty table.
            if (dt == null || dt.Rows.Count == 0)
                return string.Empty;
            else
            {
                // Starts true so the first stage always gets its tracking button. GetTableContent
                // then resets the flag after each card for the card that follows.
                bool IsShow = true;
                System.Text.StringBuilder str = new System.Text.StringBuilder("<table width=\"100%\" style=\"margin:0 auto;\">");
                // Index of the last row. For 3 rows it is 2, so arrows follow rows 0 and 1 only.
                int pagesize = dt.Rows.Count - 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    str.Append("<tr><td>");
                    // IsShow goes by ref, so the flag this card leaves behind decides the next
                    // card's tracking button.
                    str.Append(GetTableContent(dt.Rows[i], userid, ref IsShow));
                    str.Append("</td>");
                    str.Append("</tr>");
                    // Puts an arrow row only between cards, never after the last one.
                    if (i != pagesize)
                    {
                        str.Append("<tr><td>");
                        str.Append("<img src=\"images/Down.png\" alt=\"执行顺序\" />");
                        str.Append("</td>");
                        str.Append("</tr>");
                    }
                }
                str.Append("</table>");
                return str.ToString();
            }
        }

        /// <summary>
        /// Renders one stage row as a card that lists its name, code, state, executors, planned
        /// end, rate, review rule, owner, update time and action buttons. It also sets IsShow for
        /// the next card.
        /// </summary>
        private string GetTableContent(DataRow dr, int userid, ref bool IsShow)
        {
            StringBuilder str = new StringBuilder();
            str.Append("<table bgcolor=\"#CCEFF5\" style=\"margin:0 auto;\" width=\"100%\" cellpadding=\"1\" cellspacing=\"1\">");
            str.Append("<tr>");
            str.Append("<td colspan=\"2\" align=\"center\" style=\"font-size:12px;color:#000; font-weight:700;background-color:#E8F5FE;\">");
            // Text columns are trimmed and then encoded through HtmlText before they enter the
            // markup.
            str.Append(HtmlText(dr["stagename"].ToString().Trim()));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td bgcolor=\"#E8F5FE\" align=\"right\" width=\"150px\">销售阶段与里程碑代号：</td>");
            str.Append("<td align=\"left\" style=\"color:#FF0000; background-color:#FFFFFF;\">");
            str.Append(HtmlText(dr["stagecode"].ToString().Trim()));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">执行状态：</td>");
            str.Append("<td align=\"left\" style=\"background-color:#FFFFFF;\">");
            str.Append(HtmlText(dr["statetext"].ToString().Trim()));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">执行人：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            str.Append(HtmlText(dr["teamusers"].ToString().Trim()));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">预计结束时间：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            // planend must convert to a DateTime, and only its short date part is shown.
            str.Append(Convert.ToDateTime(dr["planend"]).ToShortDateString());
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">项目成交几率：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            // The "p" format multiplies by 100 and adds the culture's percent sign, so a rate of
            // 0.35 shows as about 35.00%.
            str.Append(Convert.ToDecimal(dr["rate"]).ToString("p"));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">阶段审核：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            // reqcheck is read as a boolean here and as an int further down, so it must convert
            // both ways, as a bit or 0/1 value does.
            if (Convert.ToBoolean(dr["reqcheck"]))
            {
                str.Append("审核后可执行下一阶段");
            }
            else
            {
                str.Append("无需审核");
            }
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">负责人：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            str.Append(HtmlText(dr["gaffer"].ToString().Trim()));
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td align=\"right\" bgcolor=\"#E8F5FE\" width=\"150px\">更新时间：</td>");
            str.Append("<td align=\"left\" bgcolor=\"#FFFFFF\">");
            str.Append(Convert.ToDateTime(dr["updatetime"]).ToShortDateString());
            str.Append("</td>");
            str.Append("</tr><tr>");
            str.Append("<td colspan=\"2\" align=\"right\" bgcolor=\"#E8F5FE\">");
            // Uses the flag left by the previous card, so a stage that needs review blocks the
            // tracking button on the stage after it.
            if (IsShow)
            {
                str.Append("<input type=\"button\" value=\"跟踪\" followid=\"");
                str.Append(dr["followid"].ToString().Trim());
                str.Append("\"");
                str.Append(" name=\"btndetails\" id=\"btndetails\" />");
            }
            // The delete button is rendered for every stage. Only its click behaviour changes with
            // the user.
            str.Append("<input type=\"button\" value=\"删除\" followid=\"");
            str.Append(dr["followid"].ToString().Trim());
            str.Append("\"");
            // A user who is neither the row's userid nor its gafferid gets an onclick that calls
            // ShowMsg and returns its result.
            if (userid != Convert.ToInt32(dr["userid"]) && userid != Convert.ToInt32(dr["gafferid"]))
            {
                str.Append(" onclick=\"return ShowMsg();\"");
            }
            str.Append(" name=\"btndelete\" id=\"btndelete\" />");
            str.Append("</td>");
            str.Append("</tr>");
            str.Append("</table>");
            // Sets the flag for the next card. It is true when no review is required. When review
            // is required, it is true only if state is 8 and checkstate is 2 or 5. Every other
            // case gives false, for example reqcheck 1, state 8 and checkstate 3.
            if (Convert.ToInt32(dr["reqcheck"]) == 0)
                IsShow = true;
			else if (Convert.ToInt32(dr["reqcheck"]) == 1 && Convert.ToInt32(dr["state"]) == 8 && (Convert.ToInt32(dr["checkstate"])==2 || Convert.ToInt32(dr["checkstate"])==5))
                IsShow = true;
            else
                IsShow = false;
            return str.ToString();
        }

        /// <summary>
        /// Returns a null or empty value unchanged. Any other value is HTML-encoded.
        /// </summary>
        private static string HtmlText(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            // Any apostrophe is also written as &#39;, so values can sit inside single-quoted
            // attributes such as systemid='…' without closing them.
            return WebUtility.HtmlEncode(value).Replace("'", "&#39;");
        }
    }
}
