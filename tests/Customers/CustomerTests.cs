/*
 * Runs the customer business object v_customer against the database, together with the import and
 * category objects, under fresh user ids from CustomersData. The tests cover adding a customer
 * with its first contact and reading it back through Find as one c_contactman row. They also cover
 * updates, deletes that keep customers still referenced in other tables, batch changes on
 * comma-separated id lists, and transfer and distribution between users. Further tests cover
 * turning chance and order customers into managed ones, the call-out list, work-meeting counts,
 * import by province and city name, and per-category counts. Many checks read raw columns through
 * Single to see exactly what a call stored.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Xunit;
using static Allerex.Tests.Customers.CustomersData;

namespace Allerex.Tests.Customers
{
    public class CustomerTests
    {
        readonly Allerex.SMS.BLL.v_customer bll = new Allerex.SMS.BLL.v_customer();

        /// <summary>
        /// Find requires exactly one row per custid, so it also proves that a customer joins with
        /// exactly one contact.
        /// </summary>
        Allerex.SMS.Model.c_contactman Find(int custid) => bll.GetModelList("custid=" + custid).Single();

        /// <summary>
        /// Delete puts the five output counts in the order project, chance, order, care and
        /// deleted, so one array compares them all.
        /// </summary>
        bool Delete(string custids, out int[] counts)
        {
            bool ran = bll.Delete(custids, out int projectnum, out int intercustnum, out int ordernum, out int delnum, out int carenum);
            counts = new[] { projectnum, intercustnum, ordernum, carenum, delnum };
            return ran;
        }

        [Fact]
        public void Customer_with_its_first_contact_is_added_found_changed_and_removed()
        {
            int userid = NewId();
            string name = "甲公司" + userid;
            int custid = bll.Add(Customer(userid, name), out int contactid);
            Assert.True(custid > 0 && contactid > 0);
            // A name padded with spaces still counts as existing.
            Assert.True(bll.Exists(" " + name + " "));

            var found = Find(custid);
            string stepText = Single("select optionText from sys_options where optionID=" + Option(410));
            // Unset contact fields come back with defaults. Business and sex read 未知, the contact
            // sort is 174 with its text, and lastcontent is empty.
            Assert.Equal(new object[] { name, contactid, "李四", "未知", "未知", 174, "普通联系人", "北京市", 110100, stepText, true,
                    new DateTime(1980, 1, 2), "f20", false, userid, "海淀路1号", "" },
                new object[] { found.custname, found.contactid, found.name, found.business, found.sex, found.cm_sortid, found.cm_sortext,
                    found.provincename, found.city, found.step, found.isremind, found.birthday, found.field20,
                    found.isupdate, found.userid, found.address, found.lastcontent });

            found.custname = name + "改";
            found.name = "王五";
            found.nickname = "小王";
            found.stepid = Option(410, 1);
            found.isupdate = true;
            found.field20 = "改";
            // Update returns 1 for the one customer. The same contact keeps its id while its name
            // and nickname change.
            Assert.Equal(1, bll.Update(found));
            var changed = Find(custid);
            Assert.Equal(new object[] { name + "改", "王五", "小王", Option(410, 1), true, "改", contactid },
                new object[] { changed.custname, changed.name, changed.nickname, changed.stepid, changed.isupdate,
                    changed.field20, changed.contactid });

            Assert.True(Delete(custid.ToString(), out int[] counts));
            // A customer with no rows in the linked tables shows up only in the deleted count.
            Assert.Equal(new[] { 0, 0, 0, 0, 1 }, counts);
            Assert.False(bll.Exists(name + "改"));
            Assert.Empty(bll.GetModelList("custid=" + custid));
            Assert.Empty(new Allerex.SMS.BLL.c_contactman().GetModelList("custid=" + custid));
        }

        [Fact]
        public void Update_of_a_missing_customer_gives_zero_and_delete_keeps_customers_still_in_use()
        {
            var missing = Customer(NewId(), "无");
            missing.custid = int.MaxValue;
            // Update on a custid that does not exist changes nothing and returns 0.
            Assert.Equal(0, bll.Update(missing));

            int userid = NewId();
            int plain = AddCustomer(userid, "删" + userid), project = AddCustomer(userid, "项" + userid),
                chance = AddCustomer(userid, "机" + userid), order = AddCustomer(userid, "单" + userid),
                care = AddCustomer(userid, "关" + userid);
            // Four of the five customers each get one row in a linked table: project, chance,
            // order or care.
            Sql($"insert into f_customer(projectid,custid) values (1,{project})");
            Sql($"insert into c_intercust(custid,userid) values ({chance},{userid})");
            Sql($"insert into c_order(custid,userid) values ({order},{userid})");
            Sql($"insert into c_care(custid,userid) values ({care},{userid})");

            // Ids joined with a comma and a space are accepted.
            Assert.True(Delete(string.Join(", ", plain, project, chance, order, care), out int[] counts));
            // Each linked table counts one customer, and only the plain customer is deleted. That
            // leaves four for this user.
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, counts);
            Assert.Empty(bll.GetModelList("custid=" + plain));
            Assert.Equal(4, bll.GetModelList("userid=" + userid).Count);
        }

        [Fact]
        public void Batch_changes_reach_only_the_listed_customers()
        {
            int userid = NewId();
            int a = AddCustomer(userid, "甲" + userid), b = AddCustomer(userid, "乙" + userid), other = AddCustomer(userid, "丙" + userid);
            string ids = a + ", " + b;
            // Sort and step get Option values the new customers do not start with. The untouched
            // customer keeps Option(413), Option(410) and Option(412).
            int sort = Option(413, 2), step = Option(410, 2);

            Assert.True(bll.UpdateSort(ids, sort));
            // UpdateDIYSort stores 7 in diysortid, which Single reads back as text.
            Assert.True(bll.UpdateDIYSort(ids, 7));
            Assert.True(bll.UpdateStep(ids, step));
            Assert.True(bll.UpdateColor(ids, "255,0,0"));
            // UpdateState sets state and followstate from the model on every listed customer.
            Assert.True(bll.UpdateState(new Allerex.SMS.Model.c_custdetail { state = 1, followstate = 2, custfrom = 3 }, ids));
            // An id list holding more than ids and separators makes UpdateSort return false.
            Assert.False(bll.UpdateSort(a + ";delete from c_custbase", sort));
            foreach (int id in new[] { a, b })
            {
                var c = Find(id);
                Assert.Equal(new object[] { sort, step, 1, 2, "7", "255,0,0" },
                    new object[] { c.sortid, c.stepid, c.state, c.followstate,
                        Single("select diysortid from c_custdetail where custid=" + id), Single("select flagcolor from c_custdetail where custid=" + id) });
            }
            var untouched = Find(other);
            Assert.Equal(new object[] { Option(413), Option(410), Option(412) }, new object[] { untouched.sortid, untouched.stepid, untouched.state });

            // The visit date goes into the SQL text formatted in the current culture.
            var visit = new Allerex.SMS.Model.c_contactman { custid = a, isfirst = 1, stepid = Option(410, 1), visitdate = new DateTime(2026, 3, 4, 5, 6, 7) };
            // UpdateAssistState sets the step and visit date, and isfirst 1 reads back as 是 in
            // isfirsttext.
            Assert.True(bll.UpdateAssistState(visit));
            var visited = Find(a);
            Assert.Equal(new object[] { "是", Option(410, 1), new DateTime(2026, 3, 4, 5, 6, 7) },
                new object[] { visited.isfirsttext, visited.stepid, visited.visitdate });
        }

        [Fact]
        public void Customers_are_transferred_given_helpers_and_distributed()
        {
            int olduser = NewId(), newuser = NewId(), stranger = NewId();
            int a = AddCustomer(olduser, "转" + olduser, out int contact), b = AddCustomer(olduser, "分" + olduser);
            Sql($"insert into c_intercust(custid,userid,myname) values ({a},{olduser},'张三'),({a},{stranger},'外人')");

            // Transfer moves customer a and its contact to the new user, and the old user's chance
            // row moves with it. A third user's chance row and customer b stay as they were.
            Assert.True(bll.CustTransferToUsers(a.ToString(), newuser, "李四", olduser, "张三"));
            Assert.Equal(new object[] { newuser, "李四" }, new object[] { Find(a).userid, Find(a).myname });
            Assert.Equal(newuser.ToString(), Single("select userid from c_contactman where contactid=" + contact));
            Assert.Equal("1", Single($"select count(*) from c_intercust where custid={a} and userid={newuser}"));
            Assert.Equal("1", Single($"select count(*) from c_intercust where custid={a} and userid={stranger}"));
            Assert.Equal(olduser, Find(b).userid);

            // CustAddAssistUsers adds helper ids and names to each listed customer's follower
            // lists without repeats. In this example, 802 and its name are added twice but appear
            // once, and the ids already there stay first.
            Assert.True(bll.CustAddAssistUsers(a + "," + b, "王五,赵六", "801,802"));
            Assert.True(bll.CustAddAssistUsers(a.ToString(), "赵六,钱七", "802,803"));
            Assert.Equal(new object[] { olduser + ",801,802,803", "张三,王五,赵六,钱七", olduser + ",801,802" },
                new object[] { Find(a).followerid, Find(a).follower, Find(b).followerid });

            var to = new Allerex.SMS.Model.c_contactman { userid = newuser, myname = "孙八", state = 5, followstate = 6, followerid = newuser.ToString(), follower = "孙八", custfrom = 2 };
            // DistributeCust copies owner, state, follow state and the follower fields from the
            // model onto each listed customer.
            Assert.True(bll.DistributeCust(b.ToString(), to));
            var given = Find(b);
            Assert.Equal(new object[] { newuser, "孙八", 5, 6, newuser.ToString(), "孙八" },
                new object[] { given.userid, given.myname, given.state, given.followstate, given.followerid, given.follower });
        }

        [Fact]
        public void Customers_of_chances_and_orders_become_managed_customers()
        {
            int userid = NewId();
            int a = AddCustomer(userid, "意" + userid), b = AddCustomer(userid, "订" + userid);
            Sql($"insert into c_intercust(custid,userid) values ({a},{userid})");
            int interid = int.Parse(Single("select max(interid) from c_intercust where custid=" + a));
            Sql($"insert into c_order(custid,userid) values ({b},{userid})");
            int orderid = int.Parse(Single("select max(orderid) from c_order where custid=" + b));

            // InterCustToCust takes chance ids, then sets followstate from the first number and
            // state from the second.
            Assert.True(bll.InterCustToCust(interid.ToString(), 21, 22));
            Assert.Equal(new[] { 21, 22 }, new[] { Find(a).followstate, Find(a).state });
            // The overload with an out value accepts a trailing comma and gives back the id it
            // handled. For id 0 it still returns true and gives 0.
            Assert.True(bll.InterCustToCust(interid + ",", 23, 24, out int got));
            Assert.Equal(new[] { interid, 23, 24 }, new[] { got, Find(a).followstate, Find(a).state });
            Assert.True(bll.InterCustToCust("0", 1, 1, out got));
            Assert.Equal(0, got);

            Assert.True(bll.OrderCustToCust(orderid.ToString(), 25, 26));
            // OrderCustToCust changes only customer b, so a keeps followstate 23.
            Assert.Equal(new[] { 25, 26, 23 }, new[] { Find(b).followstate, Find(b).state, Find(a).followstate });
        }

        [Fact]
        public void Call_out_list_last_contact_and_work_meeting_counts()
        {
            int userid = NewId();
            int older = AddCustomer(NewId(), "老" + userid);
            var model = Customer(userid, "新" + userid);
            model.otherphone = "010-7";
            model.cm_sortid = Option(557, 1);
            int custid = bll.Add(model, out int contactid);

            // The call-out list gives the first contact with its mobile, other phone and contact
            // sort text.
            var callout = bll.GetCustListCallout("custid=" + custid).Single();
            Assert.Equal(new object[] { contactid, "李四", "13912345678", "010-7", Single("select optionText from sys_options where optionID=" + Option(557, 1)) },
                new object[] { callout.contactid, callout.name, callout.mobile, callout.otherphone, callout.cm_sortext });

            var records = new Allerex.SMS.BLL.c_contact();
            records.Add(new Allerex.SMS.Model.c_contact { custid = custid, contactmanid = contactid, userid = userid, contents = "第一次" });
            records.Add(new Allerex.SMS.Model.c_contact { custid = custid, contactmanid = contactid, userid = userid, contents = "第二次" });
            // The third record is on a customer owned by another user but is written by this user.
            records.Add(new Allerex.SMS.Model.c_contact { custid = older, userid = userid, contents = "回访老客户" });
            // GetLastContact takes a where text with its own order by, and the latest record also
            // shows as the customer's lastcontent.
            Assert.Equal("第二次", bll.GetLastContact("c.custid=" + custid + " order by c.contactid desc").Rows[0]["contents"]);
            Assert.Equal("第二次", Find(custid).lastcontent);

            Sql($"insert into c_intercust(custid,userid) values ({custid},{userid})");
            foreach (int sort in new[] { Option(645, 1), Option(645) }) // a complaint (投诉) and a consultation
                new Allerex.SMS.BLL.c_service().Add(new Allerex.SMS.Model.c_service { custid = custid, userid = userid, sortid = sort });
            int cust = 0, inter = 0, order = 0, quota = 0, project = 0, doc = 0, words = 0, care = 0, complaint = 0, service = 0, contact = 0, oldcust = 0;
            Assert.True(bll.workmeeting("userid=" + userid, ref cust, ref inter, ref order, ref quota, ref project, ref doc,
                ref words, ref care, ref complaint, ref service, ref contact, ref oldcust));
            // The expected counts are one customer, one chance, one complaint out of two services,
            // and three contact records. The record on the other user's customer counts as oldcust
            // 1, and the remaining kinds count 0.
            Assert.Equal(new[] { 1, 1, 0, 0, 0, 0, 0, 0, 1, 2, 3, 1 },
                new[] { cust, inter, order, quota, project, doc, words, care, complaint, service, contact, oldcust });
        }

        [Fact]
        public void Imported_row_finds_province_and_city_by_name_and_a_known_name_is_refused()
        {
            var import = new Allerex.SMS.BLL.c_insertdata();
            int userid = NewId();
            var row = new Allerex.SMS.Model.c_custdetail
            {
                custname = "导入" + userid, userid = userid, myname = "张三", provincename = "浙江省", cityname = "杭州市",
                stepid = Option(410), sortid = Option(413), followstate = Option(411, 1), state = Option(412), field20 = "f20"
            };
            var contact = new Allerex.SMS.Model.c_contactman { name = "周九", mobile = "13700000000", remark = "展会名片" };
            // Add finds the province and city codes by name and fills default contact fields that
            // the contact model leaves unset.
            int custid = import.Add(row, contact);
            Assert.True(custid > 0);
            var found = Find(custid);
            // The names map to codes 330000 and 330100. The contact's remark is stored, and
            // business and contact sort take their defaults.
            Assert.Equal(new object[] { 330000, 330100, "浙江省", "周九", "未知", "f20", "展会名片", row.followstate, 174 },
                new object[] { found.province, found.city, found.provincename, found.name, found.business, found.field20,
                    Single("select remark from c_contactman where custid=" + custid), found.followstate, found.cm_sortid });

            // Importing the same customer name again returns 0.
            Assert.Equal(0, import.Add(row, contact));
            row.custname = "导入外地" + userid;
            row.provincename = "火星";
            row.cityname = "火星城";
            var foreign = Find(import.Add(row, contact));
            // Names that match no region give -1 for both codes, while the province name is stored
            // as given.
            Assert.Equal(new object[] { -1, -1, "火星" }, new object[] { foreign.province, foreign.city, foreign.provincename });
        }

        [Fact]
        public void Customer_categories_count_their_customers()
        {
            var catalog = new Allerex.SMS.BLL.c_catalogCustomer();
            string constr = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            int sort = Option(413, 1);
            // count reads custnum for the chosen sort from GetCustomerSort, which takes the
            // connection string itself.
            Func<int> count = () => Convert.ToInt32(catalog.GetCustomerSort(constr).Rows.Cast<DataRow>()
                .Single(r => Convert.ToInt32(r["sortid"]) == sort)["custnum"]);
            int before = count();
            var model = Customer(NewId(), "分类" + NewId());
            model.sortid = sort;
            bll.Add(model, out _);
            // Adding one customer with that sort raises its count by exactly one.
            Assert.Equal(before + 1, count());
        }
    }
}
