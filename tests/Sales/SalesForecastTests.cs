/*
 * Checks SalesForecast's figures against records built for the current month. Sells adds
 * opportunities and orders for a user, and Team adds a leader, a member of his sub-department and
 * an outsider in another department. Each test then compares the returned strings with values
 * worked out by hand. Expected amounts are built with Money, so they use the same currency text as
 * the results.
 */
using System;
using System.Data;
using System.Linq;
using Allerex.SMS.BLL.sale;
using Xunit;
using static Allerex.Tests.Sales.SalesData;

namespace Allerex.Tests.Sales
{
    /// <summary>
    /// Figures of the current month (begun on its first day, ending on its last, so no month remains to forecast).
    /// </summary>
    public class SalesForecastTests
    {
        /// <summary>
        /// One instance serves every test here, and xUnit builds a new class instance per test, so
        /// begin is read afresh for each test.
        /// </summary>
        readonly SalesForecast forecast = new SalesForecast();
        /// <summary>
        /// This is the first day of the current month, and End is the last. For example, in a
        /// 30-day month begin.AddMonths(1) is the 1st of the next month, and one day less is the
        /// 30th.
        /// </summary>
        readonly DateTime begin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime End => begin.AddMonths(1).AddDays(-1);

        /// <summary>
        /// Formats with the current culture's currency pattern and two decimals, so no test fixes a
        /// currency symbol.
        /// </summary>
        static string Money(decimal value) => value.ToString("C2");

        /// <summary>
        /// Adds the given number of opportunity records for userid, then one order per amount, each
        /// numbered "DD" plus a new id. Passing no amounts leaves the user with opportunities only.
        /// </summary>
        static void Sells(int userid, int opportunities, params decimal[] orders)
        {
            for (int i = 0; i < opportunities; i++)
                new Allerex.SMS.BLL.c_intercust().Add(Opportunity(userid));
            foreach (decimal account in orders)
                new Allerex.SMS.BLL.c_order().Add(Order(userid, "DD" + NewId(), account), true);
        }

        /// <summary>A leader's department with a sub-department of one member, and an outsider elsewhere.</summary>
        static int[] Team()
        {
            int department = NewId(), sub = NewId(), elsewhere = NewId();
            int leader = NewId(), member = NewId(), outsider = NewId();
            // The department is top level (parent 0, layer 1), sub sits under it at layer 2, and
            // elsewhere is a second top-level department, so only the outsider is outside the
            // leader's tree.
            Sql($"insert into u_department(departmentid,departmentName,parentid,layer) values ({department},'销售部',0,1),({sub},'一组',{department},2),({elsewhere},'其它',0,1)");
            Sql("insert into u_users(userid,userName,passwords,myname,departmentid,roleid,isopen) values "
                + $"({leader},'l{leader}','p','经理',{department},1,1),({member},'m{member}','p','组员',{sub},1,1),({outsider},'o{outsider}','p','旁人',{elsewhere},1,1)");
            // Callers index the result: 0 is the leader, 1 the member and 2 the outsider.
            return new[] { leader, member, outsider };
        }

        [Fact]
        public void Simple_flow_forecast_of_one_user_counts_his_orders_against_his_opportunities()
        {
            int user = NewId();
            Sells(user, 3, 500m, 250m);
            // The span is this month alone, so avgtime is one month and forecastsum is 0: the span
            // ends before any further month starts.
            var figures = forecast.GetEasySaleForecast(begin, End, 1500m, user, SalesForecast.AcountType.Month);
            // 750 of 1500 sold by 2 orders (375 each) of 3 opportunities: 2 more orders, 2 opportunities per order.
            Assert.Equal(new[] { Money(1500), Money(750), Money(750), "1个月", Money(750) + "/月", Money(0), Money(750), "4" },
                new[] { "money", "nowmoney", "unfinishmoney", "avgtime", "avgsalemoney", "forecastsum", "lastunmoney", "needcustcount" }
                    .Select(k => figures[k]).ToArray());

            // A fresh id with no records gives zero sold and needs no customers.
            var none = forecast.GetEasySaleForecast(begin, End, 1500m, NewId(), SalesForecast.AcountType.Month);
            Assert.Equal(new[] { Money(0), "0" }, new[] { none["nowmoney"], none["needcustcount"] });
        }

        [Fact]
        public void Needed_customers_round_each_part_up_once_and_are_none_once_the_target_is_passed()
        {
            int user = NewId();
            Sells(user, 5, 100m, 100m, 100m);
            // 270 left is 2.7 orders of 100, so 3; 3 orders of 5 opportunities is 1.67 opportunities an order, so 2.
            Assert.Equal("5", forecast.GetEasySaleForecast(begin, End, 570m, user, SalesForecast.AcountType.Month)["needcustcount"]);
            // A target of 200 is below the 300 already sold, so no customers are needed.
            Assert.Equal("0", forecast.GetEasySaleForecast(begin, End, 200m, user, SalesForecast.AcountType.Month)["needcustcount"]);
        }

        [Fact]
        public void Weeks_are_counted_on_across_New_Year()
        {
            int user = NewId();
            Sells(user, 1, 540m);
            // DayOfWeek counts Sunday as 0, so this steps back to the Sunday that starts the
            // current week.
            DateTime sunday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
            // Begun 53 weeks before this week's Sunday, so in an earlier year; ending 10 weeks after this week.
            var figures = forecast.GetEasySaleForecast(sunday.AddDays(-7 * 53), sunday.AddDays(7 * 10 + 3), 1000m, user, SalesForecast.AcountType.Week);
            // The span from begin through this week is 54 weeks, and 540 over 54 weeks is 10 a
            // week. At that rate the 10 weeks left give 100.
            Assert.Equal(new[] { "54周", Money(10) + "/周", Money(100) }, new[] { figures["avgtime"], figures["avgsalemoney"], figures["forecastsum"] });
        }

        [Fact]
        public void Simple_flow_forecast_of_a_team_has_a_row_per_user_and_a_total_over_the_departments()
        {
            int[] users = Team();
            Sells(users[0], 1, 1000m);
            Sells(users[1], 2, 500m);
            // The outsider's 9999 must not reach any team figure.
            Sells(users[2], 0, 9999m);

            // Only the two listed users get rows, and each is measured against the full 2000: 1000
            // left for the leader and 1500 for the member.
            DataTable rows = forecast.GetTeamEasySaleForecast(begin, End, users[0] + "," + users[1], 2000m, SalesForecast.AcountType.Month);
            Assert.Equal(new object[] { users[0], "经理", Money(1000), Money(1000), users[1], "组员", Money(500), Money(1500) },
                rows.Rows.Cast<DataRow>().SelectMany(r => new[] { r["userid"], r["myname"], r["nowmoney"], r["unfinishmoney"] }).ToArray());

            // Though only the leader is named, the total takes in the member of his
            // sub-department: 1000 + 500 = 1500 of 3000, and 1500 left.
            DataRow total = forecast.GetEasySaleForecast2(begin, End, 3000m, users[0], SalesForecast.AcountType.Month).Rows.Cast<DataRow>().Single();
            // 1500 by 2 orders of 3 opportunities: 1500 left is 2 orders, plus 2 opportunities per order.
            Assert.Equal(new object[] { "本团队", Money(1500), Money(1500) + "/月", "4" },
                new[] { total["myname"], total["unfinishmoney"], total["avgsum"], total["needcustcount"] });
        }

        [Fact]
        public void Project_forecast_counts_ended_projects_of_one_user_a_team_and_its_total()
        {
            int[] users = Team();
            int first = NewId(), second = NewId(), third = NewId();
            Sql($"insert into f_project(projectid,userid,myname,projectname,setdate) values ({first},{users[0]},'经理','甲项目',NOW()),"
                + $"({second},{users[0]},'经理','乙项目',NOW()),({third},{users[1]},'组员','丙项目',NOW())");
            // Only the first and third projects end, so the leader has 800 and the member 200,
            // while the leader's second project stays open.
            Sql($"insert into f_endproject(projectid,factsum,setdate) values ({first},800,NOW()),({third},200,NOW())");

            var figures = forecast.GetProjectSaleForecast(begin, End, 2400m, users[0]);
            // 800 by 1 of 2 projects: 1600 left is 2 more projects, plus 2 projects per ended one.
            Assert.Equal(new[] { Money(800), Money(1600), "4" }, new[] { figures["nowmoney"], figures["unfinishmoney"], figures["needcustcount"] });

            // The rows come back leader first, even though the list names the member first.
            DataTable rows = forecast.GetTeamProjectSaleForecast(begin, End, users[1] + "," + users[0], 1000m);
            Assert.Equal(new object[] { users[0], Money(800), users[1], Money(200) },
                rows.Rows.Cast<DataRow>().SelectMany(r => new[] { r["userid"], r["nowmoney"] }).ToArray());

            // For the team total, 2400 - (800 + 200) = 1400 is left.
            DataRow total = forecast.GetTeamProjectSaleForecast2(begin, End, 2400m, users[0]).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "本团队", Money(1400) }, new[] { total["myname"], total["unfinishmoney"] });
        }
    }
}
