/*
 * Drives the settings-side BLL classes against the database and checks each one by writing and
 * then reading back: company settings and logo, the registration code, phone configuration, SMS
 * accounts and the per-user accounts tied to them, products, own customer sorts, supervisor
 * reports, export and paging, and the home page data. Rows that other modules would produce, such
 * as customers, orders, notices, reminders and messages, are inserted with raw SQL through
 * SQLHelper so that a report has known input. Departments, users and run-unique names come from
 * the UsersTests helpers reached through using static. Assertions filter by the ids and names each
 * test made, so rows left by earlier runs do not change the outcome.
 */
using System;
using System.Data;
using System.Linq;
using Allerex.Common.DBHelper;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;
using static Allerex.Tests.Users.UsersTests;

namespace Allerex.Tests.Users
{
    /// <summary>
    /// System settings, SMS accounts, products, own customer sorts, the supervisor reports, export and paging, and the
    /// home page data.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void Company_settings_and_logo_are_read_and_updated()
        {
            // sys_base holds a single settings row: GetModel takes no key, and Update writes the
            // whole model back, so the next read must return the new website and address.
            var bll = new BLL.sys_base();
            Model.sys_base model = bll.GetModel();
            model.website = "www.example.com";
            model.contactman = "联系人";
            model.address = "上海";
            Assert.True(bll.Update(model));
            model = bll.GetModel();
            Assert.Equal("www.example.com", model.website);
            Assert.Equal("上海", model.address);

            // The logo has its own update. GetLogo returns the stored bytes and fills the company
            // name by ref, and that name must match the one in the settings row.
            Assert.True(bll.UpdateLOGO(new byte[] { 7, 8, 9 }));
            string companyName = null;
            Assert.Equal(new byte[] { 7, 8, 9 }, bll.GetLogo(ref companyName));
            Assert.Equal(model.companyName, companyName);

            // GetBaseData bundles four tables. The third (index 2) lists users, which is checked
            // by the presence of the built-in admin account.
            DataSet data = bll.GetBaseData();
            Assert.Equal(4, data.Tables.Count);
            Assert.Contains(data.Tables[2].Rows.Cast<DataRow>(), r => (string)r["userName"] == "admin");
        }

        [Fact]
        public void Registration_code_is_saved_and_the_software_stays_unregistered()
        {
            var bll = new BLL.sys_base();
            // The test starts from an unregistered database, where IsRegist gives 0.
            Assert.Equal(0, bll.IsRegist());
            string code = "ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z1234";
            // The string overload of Update stores the registration code. The read-back shows
            // regcode saved and useState set to "w", yet IsRegist does not report 1 for this code.
            Assert.True(bll.Update(code));
            Model.sys_base model = bll.GetModel();
            Assert.Equal(code, model.regcode);
            Assert.Equal("w", model.useState);
            Assert.NotEqual(1, bll.IsRegist());
            // Clearing the code with an empty string puts IsRegist back to 0, which also leaves
            // the database as the next run expects it.
            Assert.True(bll.Update(""));
            Assert.Equal(0, bll.IsRegist());
        }

        [Fact]
        public void Phone_configuration_row_is_read_and_updated()
        {
            var bll = new BLL.sys_phoneconfig();
            // Unique("") makes the port part differ on every run, so the value read back can only
            // come from this write.
            string config = "ip=127.0.0.1;port=" + Unique("");
            Assert.True(bll.Update(config));
            // The configuration lives in the row with id 1, in column phoneconfig.
            Assert.Equal(config, bll.GetList("id=1").Rows[0]["phoneconfig"]);
        }

        [Fact]
        public void Sms_account_and_its_users_accounts_are_kept()
        {
            var setnote = new BLL.sys_setnote();
            var msgaccount = new BLL.u_msgaccount();
            // Adds a company SMS account. Add returns its new accountid, which keys every step
            // below.
            int accountid = setnote.Add(new Model.sys_setnote { account = Unique("a"), ps = "ps", openstate = true, comType = 1,
                enterprise = "企业", uesedeps = "总公司", uesedepids = "1" });
            // Update matches the row by accountid and returns an affected count, so a result above
            // 0 means the row was found. The change of openstate to false is checked on the
            // read-back.
            Assert.True(setnote.Update(new Model.sys_setnote { accountid = accountid, account = "acct", ps = "ps2", openstate = false,
                enterprise = "企业2", uesedeps = "总公司", uesedepids = "1" }) > 0);
            Model.sys_setnote note = setnote.DataTableToList("accountid=" + accountid).Single();
            Assert.Equal("acct", note.account);
            Assert.False(note.openstate);

            // Masking TickCount with 0xFFFFFF keeps its low 24 bits, which gives a non-negative id
            // from 0 to 16777215 even after TickCount wraps negative. second is the next id, so
            // the two user ids never clash.
            int first = Environment.TickCount & 0xFFFFFF, second = first + 1;
            int mcid = msgaccount.Add(new Model.u_msgaccount { userid = first, account = "acct", isopen = true, backs = "b",
                comType = 1, sendnum = 100, accountid = accountid });
            msgaccount.Add(new Model.u_msgaccount { userid = second, account = "acct", isopen = true, comType = 1, sendnum = 5, accountid = accountid });
            // Update rewrites the row found by mcid, setting sendnum to 50 and backs to "b2". The
            // open state is changed only through UpdateIsOpen.
            Assert.True(msgaccount.Update(new Model.u_msgaccount { mcid = mcid, userid = first, account = "acct", backs = "b2", sendnum = 50, accountid = accountid }));
            Assert.True(msgaccount.UpdateIsOpen(new Model.u_msgaccount { mcid = mcid, isopen = false }));
            // UpdateSendnum takes the user id and a count: 50 minus 3 leaves the 47 asserted
            // below.
            msgaccount.UpdateSendnum(first, 3);
            Model.u_msgaccount mine = msgaccount.DataTableToList("mcid=" + mcid).Single();
            Assert.Equal(47, mine.sendnum);
            Assert.False(mine.isopen);
            Assert.Equal("b2", mine.backs);

            // DeleteAccountByuser takes a list of quoted user ids, here one id wrapped in single
            // quotes. It removes only those users' rows under the given account, so the second
            // user's row stays.
            Assert.True(msgaccount.DeleteAccountByuser("'" + first + "'", accountid));
            Assert.Equal(new[] { second }, msgaccount.DataTableToList("accountid=" + accountid).Select(m => m.userid));
            // Deleting the company account also leaves no user rows under its accountid, as the
            // last assertion shows.
            Assert.True(setnote.Delete(accountid.ToString()));
            Assert.Empty(setnote.GetList("accountid=" + accountid).Rows.Cast<DataRow>());
            Assert.Empty(msgaccount.DataTableToList("accountid=" + accountid));
        }

        [Fact]
        public void Product_is_added_listed_changed_and_removed_and_a_taken_code_is_refused()
        {
            var bll = new BLL.sys_product();
            var model = new Model.sys_product { product = "产品", code = Unique("P"), unit = "台", priceout = 12.5m, pricein = 10m, profit = 2.5m, field1 = "f1" };
            int productid = bll.Add(model);
            Assert.True(productid > 0);
            // A second product with the same code is refused: Add returns 0 instead of an id.
            Assert.Equal(0, bll.Add(new Model.sys_product { product = "另一个", code = model.code }));

            model.productid = productid;
            model.product = "新产品";
            model.priceout = 13m;
            // Update returns the number of rows changed, which is 1 for the product matched by
            // productid.
            Assert.Equal(1, bll.Update(model));
            Model.sys_product read = bll.GetModelList("productid=" + productid).Single();
            Assert.Equal("新产品", read.product);
            Assert.Equal(13m, read.priceout);
            // field1 survives the update because the same model object, still holding "f1", is
            // written back. sortText reads as an empty string when no sort was given.
            Assert.Equal("f1", read.field1);
            Assert.Equal("", read.sortText);

            // Delete takes the id as a string. GetList then returns a DataSet whose first table
            // must be empty.
            Assert.True(bll.Delete(productid.ToString()));
            Assert.Equal(0, bll.GetList("productid=" + productid).Tables[0].Rows.Count);
        }

        [Fact]
        public void Own_customer_sort_is_added_listed_changed_and_removed()
        {
            var bll = new BLL.sys.sys_custsort();
            int userid = Environment.TickCount & 0xFFFFFF;
            // The sort name carries a single quote, and the add must still succeed and return a
            // positive sortid.
            int sortid = bll.Add(new Model.sys.sys_custsort { sortname = "重要'客户", tableid = 25, userid = userid, remark = "r", parentid = 0 });
            Assert.True(sortid > 0);
            // GetList(userid) lists only the sorts owned by that user, so the freshly masked id
            // yields exactly this one sort.
            Assert.Equal(new[] { sortid }, bll.GetList(userid).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["sortid"])));
            Assert.True(bll.Update(new Model.sys.sys_custsort { sortid = sortid, sortname = "普通" }));
            Assert.Equal("普通", bll.GetList(userid).Rows[0]["sortname"]);
            Assert.True(bll.Delete(sortid));
            Assert.Empty(bll.GetList(userid).Rows.Cast<DataRow>());
        }

        [Fact]
        public void Supervisor_reports_count_the_work_and_orders_of_the_users_in_scope()
        {
            int department = NewDepartment(Unique("部"), 1);
            int userid = NewUser(Unique("r"), 1, department);
            // One customer and two orders of 100 and 50, all dated today, are inserted for the new
            // user, which gives the report known totals.
            SQLHelper.Execute("insert into c_custbase (userid, myname, custname, setdate, updatetime) values (" + userid + ", '员工', '客户', getdate(), getdate())");
            SQLHelper.Execute("insert into c_order (userid, myname, custname, account, profit, notpay, setdate) values ("
                + userid + ", '员工', '客户', 100, 20, 0, getdate())");
            SQLHelper.Execute("insert into c_order (userid, myname, custname, account, profit, notpay, setdate) values ("
                + userid + ", '员工', '客户', 50, 5, 0, getdate())");
            var bll = new BLL.sys.rptuserwork();

            // For this one user with flag 1, from today with no end date, the report has a single
            // row counting 1 customer and 2 orders.
            DataRow work = bll.UserWorkData(DateTime.Today, null, userid, 1).Rows.Cast<DataRow>().Single();
            Assert.Equal(1, Convert.ToInt32(work["custnum"]));
            Assert.Equal(2, Convert.ToInt32(work["ordernum"]));
            // With a start of tomorrow, today's rows fall outside the range, so no row counts any
            // customers.
            Assert.Empty(bll.UserWorkData(DateTime.Today.AddDays(1), null, userid, 1).Select("custnum>0"));
            // With 0 as the last argument, the rows reach past this user and include the
            // administrator, id 1.
            Assert.Contains(1, bll.UserWorkData(null, null, userid, 0).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["userid"])));

            // With 2 as the grouping argument, rows are per month: today's orders fall in one
            // "yyyy-MM" period with 2 orders and an account of 100 + 50 = 150. With 0, checked
            // next, the period is the day as "yyyy-MM-dd".
            DataRow month = bll.UserBussinessOrderData(null, null, userid, 1, 2).Rows.Cast<DataRow>().Single();
            Assert.Equal(DateTime.Today.ToString("yyyy-MM"), month["period"]);
            Assert.Equal(2, Convert.ToInt32(month["ordernum"]));
            Assert.Equal(150m, Convert.ToDecimal(month["account"]));
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), bll.UserBussinessOrderData(null, null, userid, 1, 0).Rows[0]["period"]);
        }

        [Fact]
        public void Export_lists_the_chosen_fields_and_paging_gives_a_page_with_the_total()
        {
            var export = new BLL.common.ExpertData();
            // DataSource takes a field list, a table and a filter, and returns a table with
            // exactly those columns in the given order.
            DataTable admin = export.DataSource("userID,userName", "u_users", "userName='admin'");
            Assert.Equal(new[] { "userID", "userName" }, admin.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(1, admin.Rows.Count);
            // The extra arguments true and "rigthid" order the rows by that column so that right 8
            // comes first.
            DataTable top = export.DataSource("rigthid", "sys_right", "parentid=0", true, "rigthid");
            Assert.Equal(8, Convert.ToInt32(top.Rows[0]["rigthid"]));

            int count = 0;
            // ByPage takes page 1 of size 3 over the top-level rights ordered by rigthid. It
            // returns that page's rows and writes the total match count into count by ref: 8
            // rights in all, with this page holding 4, 5 and 6.
            DataTable page = new BLL.DPage().ByPage(1, 3, ref count, "sys_right", "rigthid", "rigthid,rightname", "parentid=0", "rigthid", true);
            Assert.Equal(8, count);
            Assert.Equal(new[] { 4, 5, 6 }, page.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["rigthid"])));
        }

        // LoadIndexHTML fills an HtmlDocument, which Mono gives only from a WebBrowser with a browser engine (none
        // here): the home page data is read through the DAL that LoadIndexHTML calls, its notices through GetNoticeList.
        [Fact]
        public void Home_page_data_holds_the_users_notices_orders_reminders_and_messages()
        {
            // Two departments are made so that a notice aimed at the other one can be shown to
            // stay off this user's home page.
            int department = NewDepartment(Unique("部"), 1);
            int other = NewDepartment(Unique("部"), 1);
            string name = Unique("h");
            int userid = NewUser(name, 1, department);
            // The title holds angle brackets and a single quote, which exercises both the SQL
            // insert and the later HTML encoding. Doubling each quote keeps the title a single
            // string literal in the insert.
            string title = Unique("<通知'>");
            SQLHelper.Execute("insert into u_notice (userID, title, contents, myname, departments, departmentid, setdate) values (1, '"
                + title.Replace("'", "''") + "', '内容', '管理员', '部', '" + department + "', getdate())");
            SQLHelper.Execute("insert into u_notice (userID, title, contents, myname, departments, departmentid, setdate) values (1, '别部门"
                + title.Replace("'", "''") + "', '内容', '管理员', '部', '" + other + "', getdate())");
            // An order of 300 with 100 unpaid. It is the single row expected in table 5.
            SQLHelper.Execute("insert into c_order (userid, myname, custname, account, profit, notpay, setdate) values ("
                + userid + ", '员工', '回款客户', 300, 30, 100, getdate())");
            SQLHelper.Execute("insert into o_remind (userid, contents, important, remindtime, state, setdate) values ("
                + userid + ", '回访', 0, getdate(), 0, getdate())");
            SQLHelper.Execute("insert into u_message (sid, sname, rname, rid, contents, title, isread, setdate) values (1, '管理员', '员工', "
                + userid + ", '你好', '消息', 0, getdate())");

            // The ref outputs start at marker values such as -1 and DateTime.MinValue, so a
            // passing assertion shows that each one was written.
            string myname = null, contents = null; DateTime last = DateTime.MinValue; decimal account = -1; byte[] headpic = null;
            DataSet ds = new Allerex.SMS.DAL.u_users().GetIndexData(userid, department, ref myname, ref last, ref contents, ref account, ref headpic);
            // Nine tables come back. By the assertions, table 2 holds notices, 5 orders, 7
            // reminders and 8 messages, while myname, contents and account arrive through the ref
            // parameters.
            Assert.Equal(9, ds.Tables.Count);
            Assert.Equal("员工" + name, myname);
            Assert.NotEqual("", contents);
            Assert.Equal(300m, account);
            Assert.Contains(ds.Tables[2].Rows.Cast<DataRow>(), r => (string)r["title"] == title);
            Assert.DoesNotContain(ds.Tables[2].Rows.Cast<DataRow>(), r => (string)r["title"] == "别部门" + title);
            Assert.Equal("回款客户", ds.Tables[5].Rows.Cast<DataRow>().Single()["custname"]);
            Assert.Equal("回访", ds.Tables[7].Rows.Cast<DataRow>().Single()["contents"]);
            Assert.Equal("你好", ds.Tables[8].Rows.Cast<DataRow>().Single()["contents"]);

            var bll = new BLL.u_users();
            // GetNoticeList turns the notice table into HTML.
            string html = bll.GetNoticeList(ds.Tables[2]);
            // The title must appear HTML-encoded, with the apostrophe as &#39;, and never raw, so
            // its angle brackets cannot reach the page as markup.
            Assert.Contains(System.Net.WebUtility.HtmlEncode(title).Replace("'", "&#39;"), html);
            Assert.DoesNotContain(title, html);
            // Clone copies the columns but no rows, and an empty notice table yields the
            // placeholder text instead of a list.
            Assert.Contains("暂无数据", bll.GetNoticeList(ds.Tables[2].Clone()));
        }
    }
}
