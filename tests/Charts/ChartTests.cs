/*
 * Exercises each BLL chart query against a live database: a test first adds its own rows through
 * the module BLLs under a fresh user id from NewId, then calls the chart method with a
 * where-clause on that id. Rows flattens the returned table into "label:value" strings so they can
 * be compared with the counts or sums the test expects. Option looks up the option ids a chart
 * groups by from sys_options by their text, so the expected labels follow the stored options
 * rather than fixed ids. Month is the label every row added now falls under.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using Allerex.Common.DBHelper;
using Xunit;
using B = Allerex.SMS.BLL;
using M = Allerex.SMS.Model;

namespace Allerex.Tests.Charts
{
    /// <summary>
    /// One chart of each BLL Chart class over rows the test adds through the owning module's BLL, limited by the
    /// where-clause to the test's own user. Each row is read as LoadChart reads it: "optionText:custnum".
    /// </summary>
    public class ChartTests
    {
        /// <summary>
        /// Shared by all tests, which may run in parallel; Interlocked.Increment gives each NewId
        /// call a distinct value, the first being 950001.
        /// </summary>
        static int last = 950000;

        static int NewId() { return Interlocked.Increment(ref last); }

        static string Month { get { return DateTime.Now.ToString("yyyy-MM"); } }

        /// <summary>
        /// custnum comes back as a count or a sum; parsing its text to double drops trailing zeros,
        /// so a sum stored as 1050.50 reads 1050.5 and a count of 2 reads 2, matching the expected
        /// strings.
        /// </summary>
        static string[] Rows(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r["optionText"] + ":" +
                Convert.ToDouble(r["custnum"].ToString())).ToArray();
        }

        /// <summary>
        /// The query is built by concatenating the text, so it relies on option texts holding no
        /// quote; the id returned is whatever the database assigned to that option.
        /// </summary>
        static int Option(int columnid, string text)
        {
            return Convert.ToInt32(SQLHelper.GetSingle("select optionID from sys_options where columnid=" + columnid +
                " and optionText='" + text + "'"));
        }

        /// <summary>
        /// Each service code is made unique with NewId; customer and names are fixed, as the charts
        /// tested here group only by sort, satisfaction and month.
        /// </summary>
        static int Service(int userid, int sortid, int statisfied)
        {
            return new B.c_service().Add(new M.c_service { servicecode = "FW" + NewId(), custid = 1, userid = userid,
                myname = "李四", custname = "甲公司", sortid = sortid, statisfied = statisfied, title = "服务" });
        }

        static int Order(int userid, decimal account, string custname = "甲公司")
        {
            return new B.c_order().Add(new M.c_order { ordercode = "DD" + NewId(), custid = 1, userid = userid,
                myname = "李四", custname = custname, account = account, profit = 10m }, false);
        }

        [Fact]
        public void Complaints_by_month_and_satisfaction_count_only_the_complaint_services()
        {
            // Two complaints, one pleased and one not, plus a consultation: the month count must
            // be 2 and the satisfaction split 1 and 1, with the consultation left out of both.
            int user = NewId(), complaint = Option(645, "投诉"), pleased = Option(657, "满意");
            Service(user, complaint, pleased);
            Service(user, complaint, Option(657, "不满意"));
            Service(user, Option(645, "咨询"), pleased);
            var bll = new B.Chart.ComplainChart();
            // The procedure whose name holds a space.
            Assert.Equal(new[] { Month + ":2" }, Rows(bll.ComplainMonthCountData("userid=" + user)));
            Assert.Equal(new[] { "满意:1", "不满意:1" }, Rows(bll.ComplainSatisfiedData("userid=" + user)));
        }

        [Fact]
        public void Customers_by_step_list_every_step()
        {
            // Contacts at the first step twice and at the deal step once; the expected rows also
            // list 需求确认 with 0, so steps without customers still appear, in the order shown.
            int user = NewId(), first = Option(410, "初次接触");
            foreach (int step in new[] { first, Option(410, "成交"), first })
            {
                int contactid;
                Assert.True(new B.v_customer().Add(new M.c_contactman { custname = "客户" + NewId(), userid = user,
                    myname = "李四", stepid = step, name = "张三" }, out contactid) > 0);
            }
            Assert.Equal(new[] { "初次接触:2", "需求确认:0", "成交:1" },
                Rows(new B.Chart.CustChart().CustStepData("userid=" + user)));
        }

        [Fact]
        public void Opportunities_by_step_list_every_step()
        {
            int user = NewId(), first = Option(452, "咨询");
            var bll = new B.c_intercust();
            foreach (int step in new[] { first, first, Option(452, "报价") })
                Assert.True(bll.Add(new M.c_intercust { userid = user, myname = "李四", custname = "甲公司", stepid = step,
                    forecastsum = 100m }) > 0);
            Assert.Equal(new[] { "咨询:2", "报价:1" }, Rows(new B.Chart.IntercustChart().IntercustStepData("userid=" + user)));
            // A where-clause that matches no row still yields every step, each with 0.
            Assert.Equal(new[] { "咨询:0", "报价:0" }, Rows(new B.Chart.IntercustChart().IntercustStepData("userid=-1")));
        }

        [Fact]
        public void Order_amounts_by_month_over_a_date_range()
        {
            int user = NewId();
            Order(user, 1000m);
            Order(user, 50.5m);
            // Both orders are dated now, so 1000 + 50.5 gives a single row for this month worth
            // 1050.5.
            string where = "userid=" + user + " and setdate >= '" + DateTime.Today + "'";
            Assert.Equal(new[] { Month + ":1050.5" }, Rows(new B.Chart.OrderChart().OrderAccountData(where)));
            // Adding setdate < today to setdate >= today leaves no order; unlike the step charts,
            // the month chart then returns no rows at all.
            Assert.Empty(Rows(new B.Chart.OrderChart().OrderAccountData(where + " and setdate < '" + DateTime.Today + "'")));
        }

        [Fact]
        public void Projects_by_sort_with_and_without_a_where_clause()
        {
            int user = NewId(), software = Option(50, "软件项目");
            foreach (int sort in new[] { software, Option(50, "服务项目"), software })
                Assert.True(new B.f_project().Add(new M.f_project { userid = user, myname = "李四", gafferid = user,
                    gaffer = "李四", projectcode = "XM" + NewId(), projectname = "项目", forecastsum = 1000, sortid = sort,
                    setdate = DateTime.Now }, 0, user.ToString(), "李四"));
            var bll = new B.Chart.ProjectChart();
            // Two software projects, one service project and none of the hardware sort, which is
            // still listed with 0.
            Assert.Equal(new[] { "软件项目:2", "硬件项目:0", "服务项目:1" }, Rows(bll.ProjectSortData("userid=" + user)));
            // With an empty where-clause the counts cover every user's projects, so the first row,
            // the software sort, holds at least this test's 2.
            Assert.True(Convert.ToInt32(bll.ProjectSortData("").Rows[0]["custnum"]) >= 2);
        }

        [Fact]
        public void Services_by_month_and_sort_are_labelled_with_both()
        {
            int user = NewId(), repair = Option(645, "维修");
            // These services are not complaints, so satisfaction 0 is passed; the labels join
            // month and sort with a space, and 咨询 is expected before 维修.
            Service(user, repair, 0);
            Service(user, repair, 0);
            Service(user, Option(645, "咨询"), 0);
            Assert.Equal(new[] { Month + " 咨询:1", Month + " 维修:2" },
                Rows(new B.Chart.ServiceChart().ServiceSortMonthCountData("userid=" + user)));
        }

        [Fact]
        public void Team_order_amounts_one_row_per_member()
        {
            int a = Tests.Users.UsersTests.NewUser(Tests.Users.UsersTests.Unique("图表"), 1, 1);
            int b = Tests.Users.UsersTests.NewUser(Tests.Users.UsersTests.Unique("图表"), 1, 1);
            // Users added through the BLL may share ids that other tests give their rows: the customer tells ours.
            string customer = "团队" + NewId();
            Order(a, 100m, customer);
            Order(a, 200.25m, customer);
            Order(b, 50m, customer);
            // The orders carry myname 李四, yet the expected labels are the names stored in u_users
            // for each id, so the team chart takes its labels from the users table; a's sum is 100
            // + 200.25 = 300.25.
            string[] names = new[] { a, b }.Select(id => SQLHelper.GetSingle("select myname from u_users where userid=" + id)
                .ToString()).ToArray();
            Assert.Equal(new[] { names[0] + ":300.25", names[1] + ":50" },
                Rows(new B.Chart.TeamChart().TeamOrderMonthMoneyData("userid in (" + a + "," + b + ") and custname='" + customer + "'")));
        }
    }
}
