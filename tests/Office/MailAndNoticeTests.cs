/*
 * Drives the attachment, mail-account, short-message and notice BLL classes against the database.
 * Each test uses a fresh title or name from Unique so its filters match only its own rows. Where
 * the BLL exposes no reader for a side effect, such as the contact log a sent mail writes or a
 * user's id, the test queries the table directly through SQLHelper.QueryTable. The last test
 * checks how the newest notices are cut down for a short list.
 */
using System;
using System.Data;
using System.Linq;
using Allerex.Common.DBHelper;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;
using static Allerex.Tests.Office.PlansAndOfficeTests;

namespace Allerex.Tests.Office
{
    /// <summary>
    /// Attachments, mail accounts and their send log, short messages and notices through the BLL.
    /// </summary>
    public class MailAndNoticeTests
    {
        [Fact]
        public void Attachment_is_added_read_back_changed_and_removed()
        {
            var bll = new BLL.u_document();
            var model = new Model.u_document { userid = 7, myname = "张三", title = Unique("附件"), descript = "合同", sortid = 347,
                share = 1, docur1 = new byte[] { 1, 2, 3, 0, 255 }, spaces = 12.5m, objectid = 3, objetype = 25, filename = "合同.doc" };
            int id = bll.Add(model);
            Assert.Equal(new byte[] { 1, 2, 3, 0, 255 }, bll.Getdocurl("docid=" + id));
            model.docid = id;
            model.docur1 = new byte[] { 9, 8 };
            Assert.Equal(1, bll.Update(model));
            Assert.Equal(new byte[] { 9, 8 }, bll.Getdocurl("docid=" + id));
            Assert.True(bll.Delete(id.ToString()));
            // Once the row is deleted, Getdocurl returns null rather than an empty array.
            Assert.Null(bll.Getdocurl("docid=" + id));
        }

        [Fact]
        public void Mail_account_is_added_changed_listed_counted_and_removed()
        {
            var bll = new BLL.u_mail();
            string user = Unique("mail");
            var model = new Model.u_mail { smtpServer = "127.0.0.1", SMTPPort = 2525, IsESMTP = false, username = user, pwd = "pw",
                Email = user + "@example.com", userid = 7 };
            int id = bll.Add(model);
            model.mailID = id;
            model.IsESMTP = true;
            model.SMTPPort = 25;
            Assert.True(bll.Update(model));
            Model.u_mail found = bll.DataTableToList("mailID=" + id).Single();
            Assert.True(found.IsESMTP);
            Assert.Equal(25, found.SMTPPort);
            Assert.Equal(0, found.totalnum);
            // A fresh account starts with totalnum 0 and no sendTime.
            Assert.Null(found.sendTime);
            // GetEmailCountByUserId runs the whole SQL statement passed in and returns the single
            // value it yields, here a count and later a todaynum.
            Assert.Equal(1, bll.GetEmailCountByUserId("select count(*) from u_mail where mailID=" + id));
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.DataTableToList("mailID=" + id));
        }

        [Fact]
        public void A_sent_mail_is_logged_and_counted_a_failed_one_sets_the_error_count()
        {
            var bll = new BLL.u_mail();
            string address = Unique("to") + "@example.com";
            int id = bll.Add(new Model.u_mail { smtpServer = "127.0.0.1", SMTPPort = 2525, username = "u", pwd = "pw", Email = "me@example.com", userid = 7 });
            var contact = new Model.c_contact { custid = 3, contactmanid = 4, userid = 7, contents = "报价单", contactype = 2, numbers = address, myname = "张三" };
            Assert.True(bll.AddMailContent(contact, id, 0, true));
            Assert.True(bll.AddMailContent(contact, id, 0, true));
            // Two successful sends and one failed send with 3 give todaynum 2 and totalnum 2, and
            // errornum 3: the failed call sets errornum to the value passed rather than adding to
            // it.
            Assert.True(bll.AddMailContent(contact, id, 3, false));
            Model.u_mail account = bll.DataTableToList("mailID=" + id).Single();
            Assert.Equal(2, account.todaynum);
            Assert.Equal(2, account.totalnum);
            Assert.Equal(3, account.errornum);
            Assert.Equal(DateTime.Today, account.sendTime.Value.Date);
            Assert.Equal(2, bll.GetEmailCountByUserId("select todaynum from u_mail where mailID=" + id));
            DataTable logged = SQLHelper.QueryTable("select custid, contactmanid, contents from c_contact where numbers='" + address + "'");
            // Only the two successful sends leave a row in c_contact with the recipient address.
            Assert.Equal(2, logged.Rows.Count);
            Assert.Equal("报价单", logged.Rows[0]["contents"]);
        }

        [Fact]
        public void Short_message_goes_to_the_user_of_that_name_and_is_read()
        {
            var bll = new BLL.u_message();
            DataTable admin = SQLHelper.QueryTable("select userID, myname from u_users where userName='admin'");
            string receiver = (string)admin.Rows[0]["myname"];
            string title = Unique("消息");
            // The receiver is named by myname, and Add resolves it to that user's id.
            int id = bll.Add(new Model.u_message { sid = 7, sname = "张三", rname = receiver, contents = "开会", title = title });
            int nobody = bll.Add(new Model.u_message { sid = 7, sname = "张三", rname = Unique("无"), contents = "开会", title = title });
            Model.u_message found = bll.GetModelList("msgid=" + id).Single();
            Assert.Equal(Convert.ToInt32(admin.Rows[0]["userID"]), found.rid);
            Assert.False(found.isread);
            // A name that matches no user leaves rid at 0.
            Assert.Equal(0, bll.GetModelList("msgid=" + nobody).Single().rid);
            // The update model carries only msgid, title and isread; it changes exactly one row.
            Assert.Equal(1, bll.Update(new Model.u_message { msgid = id, title = "已读", isread = true }));
            found = bll.GetModelList("msgid=" + id).Single();
            Assert.True(found.isread);
            Assert.Equal("已读", found.title);
            // Delete accepts several ids separated by commas.
            Assert.True(bll.Delete(id + "," + nobody));
            Assert.Empty(bll.GetModelList("title='" + title + "'"));
        }

        [Fact]
        public void Notice_is_added_changed_listed_and_removed()
        {
            var bll = new BLL.u_notice();
            string title = Unique("通知");
            int id = bll.Add(new Model.u_notice { userID = 7, title = title, contents = "放假", myname = "张三", departments = "销售部", departmentid = "2,3" });
            // This update model has no departmentid, yet the stored "2,3" is kept, so Update
            // leaves that column untouched while setdate takes the given value.
            Assert.True(bll.Update(new Model.u_notice { noticeid = id, userID = 7, title = title, contents = "放假三天",
                setdate = new DateTime(2026, 9, 30, 18, 0, 0), myname = "张三", departments = "全公司" }));
            Model.u_notice found = bll.GetModelList("noticeid=" + id).Single();
            Assert.Equal("放假三天", found.contents);
            Assert.Equal("全公司", found.departments);
            Assert.Equal("2,3", found.departmentid);
            Assert.Equal(new DateTime(2026, 9, 30, 18, 0, 0), found.setdate);
            Assert.Equal(1, bll.GetList("noticeid=" + id).Rows.Count);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("noticeid=" + id));
        }

        [Fact]
        public void Newest_four_notices_come_with_titles_cut_to_nine_characters()
        {
            var bll = new BLL.u_notice();
            string tag = Unique("d");
            for (int i = 1; i <= 5; i++)
                bll.Add(new Model.u_notice { userID = 7, title = "第" + i + "条公司放假安排通知", contents = "c", myname = "张三", departmentid = tag });
            // The where string also carries the order by clause, and GetListEx returns at most
            // four rows: here notices 5 to 2, with the first one left out.
            DataTable newest = bll.GetListEx("departmentid='" + tag + "' order by noticeid desc");
            Assert.Equal(4, newest.Rows.Count);
            // Each title is 11 characters long, so only the first 9 are kept and "..." is
            // appended.
            Assert.Equal("第5条公司放假安排...", newest.Rows[0]["title"]);
            Assert.Equal("第2条公司放假安排...", newest.Rows[3]["title"]);
            Assert.Equal("张三", newest.Rows[0]["myname"]);
        }
    }
}
