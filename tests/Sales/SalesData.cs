using System.Threading;
using Allerex.Common.DBHelper;
using Xunit;

namespace Allerex.Tests.Sales
{
    /// <summary>
    /// Rows of other modules' tables (customers, users, projects) written as plain SQL of their columns, and reads
    /// of columns that no list of this module selects.
    /// </summary>
    static class SalesData
    {
        static int last = 900000;

        /// <summary>
        /// An id no other test uses (for users, customers, contacts and codes). A row written with it moves the
        /// table's own numbering past it, so the ids are spaced apart: the rows numbered after one never reach the next.
        /// </summary>
        public static int NewId() => Interlocked.Add(ref last, 1000);

        public static void Sql(string sql) => Assert.True(SQLHelper.Execute(sql), sql);

        public static string Single(string sql) => (SQLHelper.GetSingle(sql) ?? "").ToString();

        public static Allerex.SMS.Model.c_intercust Opportunity(int userid, int custid = 0, int contactmanid = 0)
        {
            return new Allerex.SMS.Model.c_intercust
            {
                custid = custid, contactmanid = contactmanid, userid = userid, myname = "李四", followerid = "8",
                followers = "王五", custname = "甲公司", stepid = 452, stepstate = 1, visitdate = System.DateTime.Now,
                rate = 0.3m, descrips = "首次拜访", forecastsum = 15000m, productnum = 4, profit = 3000m,
                field1 = "f1", field20 = "f20", contactman = "张三"
            };
        }

        public static Allerex.SMS.Model.c_order Order(int userid, string code, decimal account)
        {
            return new Allerex.SMS.Model.c_order
            {
                ordercode = code, custid = 1, contactmanid = 1, userid = userid, myname = "李四", followerid = userid,
                follower = "李四", custname = "甲公司", contactman = "张三", account = account, profit = 100m,
                payment = 0m, notpay = account, productnum = 2, paystate = 1, goodsstate = 1, stepid = 513, state = 514,
                descrips = "订单", field1 = "f1", field15 = "f15", planpaytime = System.DateTime.Today.AddDays(7)
            };
        }
    }
}
