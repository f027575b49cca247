/*
 * Handles system users: login, listing, updates, deletion and data hand-over. Most of these
 * forward to the data-access layer. GetModel maps the single row returned for a user id onto a
 * model, converting text, bit and number cells by hand. LoadIndexHTML fills a WinForms
 * HtmlDocument home page. One data-access call returns the user's profile through ref parameters
 * together with a DataSet. Each table in that DataSet is turned into markup by its own builder and
 * placed into the inner HTML of a fixed element id. Text columns are encoded with HtmlText before
 * they enter the markup.
 */
using System;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Allerex.Common.Functions;

namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 系统用户
    /// </summary>
    public class u_users
    {
        /// <summary>
        /// The single data-access instance shared by every method in this class.
        /// </summary>
        private readonly Allerex.SMS.DAL.u_users dal = new Allerex.SMS.DAL.u_users();
        public u_users()
        { }

        #region  BasicMethod
        /// <summary>
        /// 用户登录
        /// </summary>
        public int Login(string username, string pwd, ref int userid, ref string myname, ref int departmentid,
                         ref string departmentName, ref string rightset, ref int roleid, ref string rolename,
                         ref string mobile, ref string shortphone)
        {
            // The int result comes from the data-access layer unchanged. The user's details come
            // back only through the ref parameters.
            return dal.Login(username, pwd, ref userid, ref myname, ref departmentid, ref departmentName,
                             ref rightset, ref roleid, ref rolename, ref mobile, ref shortphone);
        }

        /// <summary>
        /// 获取下级用户
        /// </summary>
        public DataTable GetDownUserList(int userid)
        {
            // Returns the data-access result as is, with no further filtering here.
            return dal.GetDownUserList(userid);
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 更新上传头像
        /// </summary>
        public bool UpdateHeadPic(Byte[] bytes, Int32 userid)
        {
            return dal.UpdateHeadPic(bytes, userid);
        }

        /// <summary>
        /// 更改密码
        /// </summary>
        public bool UpdatePassword(string oldpwd, string newpwd, int userid)
        {
            return dal.UpdatePassword(oldpwd, newpwd, userid);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.u_users model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.u_users GetModel(int userid)
        {
            // Filters on the numeric userid, then maps the row into a model by hand.
            DataTable dt = dal.GetList(string.Concat("userid=", userid));

            // Only exactly one row yields a model. A null table, no rows or several rows all
            // return null.
            if (dt != null && dt.Rows.Count == 1)
            {
                Allerex.SMS.Model.u_users model = new Allerex.SMS.Model.u_users();
                // A DBNull cell turns into an empty string, so each of these checks skips parsing
                // and leaves the model's default value.
                if (dt.Rows[0]["userID"].ToString() != "")
                {
                    model.userID = int.Parse(dt.Rows[0]["userID"].ToString());
                }
                if (dt.Rows[0]["createtime"].ToString() != "")
                {
                    model.createtime = DateTime.Parse(dt.Rows[0]["createtime"].ToString());
                }
                // Plain text fields are copied with ToString, so a DBNull becomes an empty string
                // rather than null.
                model.remark = dt.Rows[0]["remark"].ToString();
                // A non-empty picture cell is cast straight to a byte array, so the column must
                // hold binary data.
                if (dt.Rows[0]["headpic"].ToString() != "")
                {
                    model.headpic = (byte[])dt.Rows[0]["headpic"];
                }
                // Boolean columns treat "1" or any casing of "true" as true. Any other non-empty
                // text, such as "0" or "False", gives false. An empty cell leaves the default.
                if (dt.Rows[0]["isopen"].ToString() != "")
                {
                    if ((dt.Rows[0]["isopen"].ToString() == "1") || (dt.Rows[0]["isopen"].ToString().ToLower() == "true"))
                    {
                        model.isopen = true;
                    }
                    else
                    {
                        model.isopen = false;
                    }
                }
                if (dt.Rows[0]["online"].ToString() != "")
                {
                    if ((dt.Rows[0]["online"].ToString() == "1") || (dt.Rows[0]["online"].ToString().ToLower() == "true"))
                    {
                        model.online = true;
                    }
                    else
                    {
                        model.online = false;
                    }
                }
                // Contact and account text columns are copied as strings. A DBNull cell becomes
                // "".
                model.shortphone = dt.Rows[0]["shortphone"].ToString();
                model.companyName = dt.Rows[0]["companyName"].ToString();
                model.mobile = dt.Rows[0]["mobile"].ToString();
                model.phone = dt.Rows[0]["phone"].ToString();
                model.email = dt.Rows[0]["email"].ToString();
                model.fax = dt.Rows[0]["fax"].ToString();
                model.userName = dt.Rows[0]["userName"].ToString();
                model.address = dt.Rows[0]["address"].ToString();
                model.passwords = dt.Rows[0]["passwords"].ToString();
                model.myname = dt.Rows[0]["myname"].ToString();
                if (dt.Rows[0]["sex"].ToString() != "")
                {
                    if ((dt.Rows[0]["sex"].ToString() == "1") || (dt.Rows[0]["sex"].ToString().ToLower() == "true"))
                    {
                        model.sex = true;
                    }
                    else
                    {
                        model.sex = false;
                    }
                }
                // Numeric columns are parsed with int.Parse, so a non-empty cell must hold an
                // integer.
                if (dt.Rows[0]["roleid"].ToString() != "")
                {
                    model.roleid = int.Parse(dt.Rows[0]["roleid"].ToString());
                }
                if (dt.Rows[0]["business"].ToString() != "")
                {
                    model.business = int.Parse(dt.Rows[0]["business"].ToString());
                }
                if (dt.Rows[0]["departmentid"].ToString() != "")
                {
                    model.departmentid = int.Parse(dt.Rows[0]["departmentid"].ToString());
                }
                if (dt.Rows[0]["lastLoginTime"].ToString() != "")
                {
                    model.lastLoginTime = DateTime.Parse(dt.Rows[0]["lastLoginTime"].ToString());
                }

                return model;
            }
            else
            {
                // Callers must handle null for a missing user as well as for duplicate rows.
                return null;
            }
        }

        /// <summary>
        /// 更新用户启用状态
        /// </summary>
        public void UpdateOpenState(bool state, string userids)
        {
            // userids is passed as a single string and goes to the data-access layer unchanged.
            dal.UpdateOpenState(state, userids);
        }

        /// <summary>
        /// 更新用户是否在线
        /// </summary>
        public bool UpdateOnlineState(bool state, int userid)
        {
            return dal.UpdateOnlineState(state, userid);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string username)
        {
            return dal.Exists(username);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.u_users model, ref int userid)
        {
            // The new user's id comes back through the ref parameter, apart from the int result.
            return dal.Add(model, ref userid);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool AdminUpdate(Model.u_users model)
        {
            return dal.AdminUpdate(model);
        }

        /// <summary>
        /// 数据交接数据
        /// </summary>
        public DataTable GetDataTransferObject(int userid)
        {
            return dal.GetDataTransferObject(userid);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int userid)
        {
            return dal.Delete(userid);
        }

        /// <summary>
        /// 数据交接
        /// </summary>
        public bool UserDataTransfer(int fuserid, string fmyname, string objname, int ruserid, string rmyname)
        {
            // The from-user's and receiving user's ids and names go with objname to the
            // data-access layer, which performs the transfer.
            return dal.UserDataTransfer(fuserid, fmyname, objname, ruserid, rmyname);
        }

        /// <summary>
        /// 首页
        /// </summary>
        public void LoadIndexHTML(HtmlDocument doc, int userid, int departmentid, string imgpath)
        {
            // Filled by GetIndexData through ref parameters before any of them is written into the
            // page.
            string myname = string.Empty; //用户资料：姓名
            DateTime lastlogintime = DateTime.Now; //用户资料：上次登录时间
            string contents = string.Empty;	//用户资料：问候语
            decimal balance = 0;	//用户资料：账户金额（元）
            Byte[] bytes = null; //用户资料：头像图片
            StringBuilder backlog = new StringBuilder(); //用户待办事项
            StreamToByte STB = new StreamToByte();

            // One call returns both the profile values, through ref, and the DataSet whose tables
            // 1 to 8 feed the page sections below.
            DataSet ds = dal.GetIndexData(userid, departmentid, ref myname, ref lastlogintime, ref contents, ref balance, ref bytes);
            // GetElementById returns null for an id that is not found, so every id used here must
            // exist in the loaded page.
            doc.GetElementById("spnmyname").InnerHtml = HtmlText(myname);
            doc.GetElementById("spnlastlogintime").InnerHtml = lastlogintime.ToString();
            // "C2" uses the current culture's currency symbol with two decimals. For example,
            // 1234.5 shows as 1,234.50 after that symbol.
            doc.GetElementById("spnaccount").InnerHtml = balance.ToString("C2");
            doc.GetElementById("spncontents").InnerHtml = HtmlText(contents);

            // Without a stored picture, the caller's imgpath is kept as the avatar source.
            if (null != bytes)
            {
                // GetTempFileName creates an empty file and returns its path. That file is removed
                // here before the picture bytes are handed to ByteToFile for the same path.
                imgpath = System.IO.Path.GetTempFileName();
                if (System.IO.File.Exists(imgpath))
                    System.IO.File.Delete(imgpath);
                STB.ByteToFile(bytes, imgpath);
            }
            // imgpath now points either to the user's own picture or to the caller's default, and
            // the same value becomes the fallback picture for the signing list below.
            doc.GetElementById("headpic").SetAttribute("src", imgpath);
            //公司通告
            doc.GetElementById("spnnoticelist").InnerHtml = GetNoticeList(ds.Tables[2]);
            //本月签约
            doc.GetElementById("spnmonthaccount").InnerHtml = GetLastMonthAccount(ds.Tables[1], STB, imgpath);
            //上周新增客户
            doc.GetElementById("spnbasecust").InnerHtml = GetBackBaseCust(ds.Tables[3]);
            //上周客户跟踪
            doc.GetElementById("spnintercust").InnerHtml = GetBackInterCust(ds.Tables[4]);
            //打款中客户
            doc.GetElementById("spnbackmoneycust").InnerHtml = GetBackMoneyCust(ds.Tables[5]);
            //领导建议
            doc.GetElementById("spnmanageradvice").InnerHtml = getManagerAdvice(ds.Tables[6]);
            //事件提醒
            doc.GetElementById("spnremindlist").InnerHtml = GetRemindList(ds.Tables[7]);
            //最新消息
            doc.GetElementById("spnmessagelist").InnerHtml = GetMessageList(ds.Tables[8]);
        }

        /// <summary>
        /// 返回公告
        /// </summary>
        public string GetNoticeList(DataTable dt)
        {
            // Starts with a header row. A notice's title links through its noticeid in the
            // systemid attribute.
            StringBuilder str = new StringBuilder("<table cellpadding=\"0\" cellspacing=\"0\"><tr><th>标题</th><th>发布人</th><th>发布时间</th></tr>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // setdate must convert to a DateTime. Only its short date is shown.
                str.Append("<tr><td><img src=\"images/news.gif\" /><a href='#' name=\"anotice\" systemid='" + HtmlText(dt.Rows[i]["noticeid"].ToString().Trim()) + "'>" + HtmlText(dt.Rows[i]["title"].ToString()) + "</a></td><td>"
                + HtmlText(dt.Rows[i]["myname"].ToString()) + "</td><td>" + Convert.ToDateTime(dt.Rows[i]["setdate"]).ToShortDateString() + "</td></tr>");
            }
            // With no notices, a single placeholder row that spans all three columns is added.
            if (dt.Rows.Count == 0)
                str.Append("<tr><td colspan=\"3\">暂无数据......</td></tr>");
            str.Append("</table>");
            return str.ToString();
        }

        /// <summary> 
        /// 返回(上月）签约额大客户，前5位
        /// </summary>
        private string GetLastMonthAccount(DataTable dt, StreamToByte STB, string imgpath)
        {
            // Each row becomes one ul block that holds a picture, a name and a sales amount.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder(); ;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Resets to the page's default picture path for every row, so one row's temp file
                // never carries over to the next.
                string path = imgpath;
                backlog.Append("<ul class=\"mt8\"><li class=\"right_top_nr_a\"><img alt=\"\" src=\"");
                // Only a cell holding a byte array is written out; a DBNull picture keeps the
                // default path.
                if (dt.Rows[i]["headpic"] is Byte[])
                {
                    // Each row that has a picture gets its own new temp file, so the pictures do
                    // not overwrite one another.
                    path = System.IO.Path.GetTempFileName();
                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);
                    STB.ByteToFile(dt.Rows[i]["headpic"] as Byte[], path);
                }
                // The picture path is HTML-encoded before it goes into the src attribute.
                backlog.Append(HtmlText(path));
                backlog.Append("\" /></li><li><span>姓名：</span>");
                backlog.Append(HtmlText(dt.Rows[i]["myname"].ToString()));
                backlog.Append("</li><li><span>销售额：</span><font color='red'>");
                // account must convert to decimal and is shown in the culture's currency with two
                // decimals.
                backlog.Append(Convert.ToDecimal(dt.Rows[i]["account"]).ToString("C2"));
                backlog.Append("</font></li></ul>");
            }
            // The builder is empty only when there were no rows, which is when the placeholder
            // block is added.
            if (backlog.Length == 0)
            {
                backlog.Append("<ul class=\"mt8\"><li class=\"right_top_nr_a\">");
                backlog.Append("暂无数据...");
                backlog.Append("</li></ul>");
            }
            return backlog.ToString();
        }

        /// <summary>
        /// 返回上周更新的基本客户
        /// </summary>
        private string GetBackBaseCust(DataTable dt)
        {
            // Builds a list whose links carry the customer's name and id as attributes. The
            // visible text is the customer name.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<ul>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Even-indexed rows use a plain item and odd-indexed rows use the left_right_yx_bg
                // class. Rows 0, 1 and 2 therefore come out plain, shaded, plain.
                if (i % 2 == 0)
                {
                    backlog.Append("<li> <span><a href='#' name=\"abasecust\" systemname='" + HtmlText(dt.Rows[i]["custname"].ToString().Trim())
                    + "'  systemid='" + HtmlText(dt.Rows[i]["custid"].ToString().Trim())
                    + "'>进入跟踪</a></span> " + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
                else
                {
                    backlog.Append("<li class=\"left_right_yx_bg\"><span><a href='#' name=\"abasecust\"  systemname='" + HtmlText(dt.Rows[i]["custname"].ToString().Trim())
                    + "' systemid='" + HtmlText(dt.Rows[i]["custid"].ToString().Trim()) + "'>进入跟踪</a></span>" + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
            }
            backlog.Append("</ul>");
            // With no rows, a placeholder item is appended.
            if (dt.Rows.Count == 0)
                backlog.Append("<li>暂无数据......</li>");
            return backlog.ToString();
        }

        /// <summary>
        /// 返回上周更新的客户跟踪
        /// </summary>
        private string GetBackInterCust(DataTable dt)
        {
            // Follows the same alternating pattern as GetBackBaseCust, and each link also carries
            // the interid of the follow-up record.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<ul>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    backlog.Append("<li> <span><a href='#' name=\"aintercust\" systemname='" + HtmlText(dt.Rows[i]["custname"].ToString().Trim())
                    + "'  systemid='" + HtmlText(dt.Rows[i]["custid"].ToString().Trim())
                    + "' interid='" + HtmlText(dt.Rows[i]["interid"].ToString().Trim()) + "'>进入跟踪</a></span> " + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
                else
                {
                    backlog.Append("<li class=\"left_right_yx_bg\"><span><a href='#' name=\"aintercust\"  systemname='" + HtmlText(dt.Rows[i]["custname"].ToString().Trim())
                    + "' systemid='" + HtmlText(dt.Rows[i]["custid"].ToString().Trim())
                    + "' interid='" + HtmlText(dt.Rows[i]["interid"].ToString().Trim()) + "''>进入跟踪</a></span>" + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
            }
            backlog.Append("</ul>");
            if (dt.Rows.Count == 0)
                backlog.Append("<li>暂无数据......</li>");
            return backlog.ToString();
        }

        /// <summary>
        /// 返回回款中客户
        /// </summary>
        private string GetBackMoneyCust(DataTable dt)
        {
            // Each link carries the orderid as systemid and shows the customer name. Rows
            // alternate styles by even and odd index.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<ul>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (i % 2 == 0)
                {
                    backlog.Append("<li> <span><a href='#' name=\"aorder\" systemid='" + HtmlText(dt.Rows[i]["orderid"].ToString().Trim())
                    + "'>进入跟踪</a></span> " + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
                else
                {
                    backlog.Append("<li class=\"left_right_yx_bg\"><span><a href='#' name=\"aorder\" systemid='" + HtmlText(dt.Rows[i]["orderid"].ToString().Trim())
                    + "'>进入跟踪</a></span>" + HtmlText(dt.Rows[i]["custname"].ToString().Trim()) + " </li>");
                }
            }
            backlog.Append("</ul>");
            if (dt.Rows.Count == 0)
                backlog.Append("<li>暂无数据......</li>");
            return backlog.ToString();
        }

        /// <summary>
        /// 领导建议
        /// </summary>
        private string getManagerAdvice(DataTable dt)
        {
            // One table row per advice item, after a header. The link carries interid, custname
            // and custid, and shows the advice contents.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<table cellpadding=\"0\" cellspacing=\"0\"><tr><th>建议内容</th><th>提出人</th><th>提出时间</th></tr>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // custname first goes through StringInput.InputText and then through HtmlText.
                // setdate is shown with the full date and time.
                backlog.Append("<tr><td><a href='#' name=\"amanageradvice\" interid='" + HtmlText(dt.Rows[i]["interid"].ToString().Trim())
                    + "' custname='" + HtmlText(StringInput.InputText(dt.Rows[i]["custname"].ToString()))
                    + "' custid='" + HtmlText(dt.Rows[i]["custid"].ToString().Trim()) + "'>" + HtmlText(dt.Rows[i]["contents"].ToString()) + "</a></td><td>"
                + HtmlText(dt.Rows[i]["myname"].ToString()) + "</td><td>" + Convert.ToDateTime(dt.Rows[i]["setdate"]).ToString() + "</td></tr>");
            }
            if (dt.Rows.Count == 0)
                backlog.Append("<tr><td colspan=\"3\">暂无数据......</td></tr>");
            backlog.Append("</table>");
            return backlog.ToString();
        }

        /// <summary>
        /// 事件提醒
        /// </summary>
        private string GetRemindList(DataTable dt)
        {
            // Each reminder shows its contents and importance text, with a link that carries
            // remindid.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<table cellpadding=\"0\" cellspacing=\"0\"><tr><th>事件内容</th><th>重要程度</th><th>处 理</th></tr>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                backlog.Append("<tr><td>" + HtmlText(dt.Rows[i]["contents"].ToString()) + "</td><td>"
                    + HtmlText(dt.Rows[i]["importanttext"].ToString()) + "</td><td><a href='#' name='aremind' systemid='" + HtmlText(dt.Rows[i]["remindid"].ToString().Trim()) + "'>进入处理</a></td></tr>");
            }
            if (dt.Rows.Count == 0)
                backlog.Append("<tr><td colspan=\"3\">暂无数据......</td></tr>");
            backlog.Append("</table>");
            return backlog.ToString();
        }

        /// <summary>
        /// 消息提醒
        /// </summary>
        private string GetMessageList(DataTable dt)
        {
            // Each message row shows its contents, sender and send time, with a view link that
            // carries msgid.
            System.Text.StringBuilder backlog = new System.Text.StringBuilder("<table cellpadding=\"0\" cellspacing=\"0\"><tr><th>消息内容</th><th>发件人</th><th>发送时间</th><th>查 看</th></tr>");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // setdate is written out as its string form, encoded, rather than reformatted.
                backlog.Append("<tr><td>" + HtmlText(dt.Rows[i]["contents"].ToString()) + " </td><td>"
                    + HtmlText(dt.Rows[i]["sname"].ToString()) + "</td><td>" + HtmlText(dt.Rows[i]["setdate"].ToString()) + "</td><td><a href='#' name='amsgid' systemid='" + HtmlText(dt.Rows[i]["msgid"].ToString().Trim()) + "'>查 看</a></td></tr>");
            }
            if (dt.Rows.Count == 0)
                backlog.Append("<tr><td colspan=\"3\">暂无数据......</td></tr>");
            backlog.Append("</table>");
            return backlog.ToString();
        }

        /// <summary>
        /// Behaves like the helper in f_followstage. Null or empty values come back unchanged.
        /// Anything else is HTML-encoded, with apostrophes written as &amp;#39; so values can sit
        /// in single-quoted attributes.
        /// </summary>
        private static string HtmlText(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return WebUtility.HtmlEncode(value).Replace("'", "&#39;");
        }
        #endregion  BasicMethod
    }
}
