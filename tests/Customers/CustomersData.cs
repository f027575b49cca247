using System.Threading;
using Allerex.Common.DBHelper;
using Xunit;

namespace Allerex.Tests.Customers
{
    /// <summary>
    /// Customers added as the program adds them, rows of other modules' tables written as plain SQL of their
    /// columns, and reads of single values.
    /// </summary>
    static class CustomersData
    {
        static int last = 800000;

        /// <summary>A user id (or number) no other test uses.</summary>
        public static int NewId() => Interlocked.Increment(ref last);

        public static void Sql(string sql) => Assert.True(SQLHelper.Execute(sql), sql);

        public static string Single(string sql) => (SQLHelper.GetSingle(sql) ?? "").ToString();

        /// <summary>The n-th option (in its order) of dictionary column columnid.</summary>
        public static int Option(int columnid, int n = 0) =>
            int.Parse(Single("select optionID from sys_options where columnid=" + columnid + " order by orderbyid, optionID limit " + n + ",1"));

        public static Allerex.SMS.Model.c_contactman Customer(int userid, string custname)
        {
            return new Allerex.SMS.Model.c_contactman
            {
                custname = custname, userid = userid, myname = "张三", province = 110000, city = 110100,
                provincename = "北京市", cityname = "北京", phone = "010-62345678", address = "海淀路1号",
                stepid = Option(410), sortid = Option(413), followstate = Option(411), state = Option(412),
                followerid = userid.ToString(), follower = "张三", field1 = "f1", field20 = "f20",
                name = "李四", mobile = "13912345678", email = "li@x.cn", isremind = true,
                birthday = new System.DateTime(1980, 1, 2)
            };
        }

        /// <summary>Adds a customer with its first contact; returns the custid.</summary>
        public static int AddCustomer(int userid, string custname, out int contactid)
        {
            int custid = new Allerex.SMS.BLL.v_customer().Add(Customer(userid, custname), out contactid);
            Assert.True(custid > 0 && contactid > 0);
            return custid;
        }

        public static int AddCustomer(int userid, string custname) => AddCustomer(userid, custname, out _);
    }
}
