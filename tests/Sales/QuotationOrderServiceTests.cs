/*
 * Tests the quotation, order and service business layers: each record is added, read back, changed
 * and deleted, and the batch updates over id lists are checked. Quotation builds a full quotation,
 * and Order from SalesData builds an order for a user, a code and an amount. A change that reuses
 * another record's code is refused and writes nothing, and checks read the stored values back both
 * through the models and through direct queries.
 */
using System;
using System.Linq;
using Xunit;
using static Allerex.Tests.Sales.SalesData;

namespace Allerex.Tests.Sales
{
    public class QuotationOrderServiceTests
    {
        readonly Allerex.SMS.BLL.c_quotation quotations = new Allerex.SMS.BLL.c_quotation();
        readonly Allerex.SMS.BLL.c_order orders = new Allerex.SMS.BLL.c_order();

        /// <summary>
        /// All fields are fixed except the code, so the tests compare against these literals.
        /// </summary>
        static Allerex.SMS.Model.c_quotation Quotation(string code)
        {
            return new Allerex.SMS.Model.c_quotation
            {
                quotacode = code, userid = 7, myname = "李四", customer = "甲公司", contactman = "张三", tel = "010-1",
                email = "z@x", address = "海淀路1号", tiltle = "软件报价", sortid = 607, contents = "报价内容", custid = 1,
                field1 = "f1", field20 = "f20", objectid = 5, objectype = 1
            };
        }

        /// <summary>
        /// Single throws unless exactly one quotation has this id.
        /// </summary>
        Allerex.SMS.Model.c_quotation FindQuotation(int id) => quotations.GetModelList("quotaid=" + id).Single();

        Allerex.SMS.Model.c_order FindOrder(int id) => orders.GetModelList("orderid=" + id).Single();

        [Fact]
        public void Quotation_is_added_found_changed_and_removed()
        {
            var quotation = Quotation("BJ" + NewId());
            quotation.field2 = "12345678901"; // its parameter holds 10
            int id = quotations.Add(quotation);
            var found = FindQuotation(id);
            // field2 comes back cut to its first ten characters, and checkstate starts at 0.
            Assert.Equal(new object[] { quotation.quotacode, "软件报价", "报价内容", 5, 1, 0, "f20", "1234567890" },
                new object[] { found.quotacode, found.tiltle, found.contents, found.objectid, found.objectype, found.checkstate,
                    found.field20, found.field2 });

            found.tiltle = "改后报价";
            // A 5000-character text must be saved and read back whole.
            found.contents = new string('长', 5000);
            // Update returns 1 for the one row it changed.
            Assert.Equal(1, quotations.Update(found));
            Assert.Equal(new[] { "改后报价", found.contents }, new[] { FindQuotation(id).tiltle, FindQuotation(id).contents });

            // Delete takes the ids as a string, here with a single id.
            Assert.True(quotations.Delete(id.ToString()));
            Assert.Empty(quotations.GetModelList("quotaid=" + id));
        }

        [Fact]
        public void Quotation_update_is_refused_for_a_taken_code_or_a_missing_quotation_and_approval_sets_the_listed()
        {
            int a = quotations.Add(Quotation("BJ" + NewId())), b = quotations.Add(Quotation("BJ" + NewId()));
            var second = FindQuotation(b);
            string own = second.quotacode;
            // The second quotation is given the first one's code.
            second.quotacode = FindQuotation(a).quotacode;
            second.tiltle = "不应保存";
            // The update is refused with 0 and writes nothing, so the second quotation keeps its
            // own code and its old title.
            Assert.Equal(0, quotations.Update(second));
            Assert.Equal(new[] { own, "软件报价" }, new[] { FindQuotation(b).quotacode, FindQuotation(b).tiltle });
            // With quotaid 0 and an unused code, no quotation matches, and the update again
            // returns 0.
            second.quotaid = 0;
            second.quotacode = "BJ" + NewId();
            Assert.Equal(0, quotations.Update(second));

            // Only checkstate is taken from the model. The id list may have a space after the
            // comma.
            Assert.True(quotations.UpdateCheckState(new Allerex.SMS.Model.c_quotation { checkstate = 2 }, a + ", " + b));
            Assert.Equal(new[] { 2, 2 }, new[] { FindQuotation(a).checkstate, FindQuotation(b).checkstate });
        }

        [Fact]
        public void Order_is_added_found_changed_and_removed()
        {
            // Order's arguments are the userid, the order code and the amount.
            var order = Order(NewId(), "DD" + NewId(), 1000m);
            int id = orders.Add(order, true);
            var found = FindOrder(id);
            // notpay starts equal to the amount, paytime is null and checkstate is 0. The step and
            // state numbers are defaults.
            Assert.Equal(new object[] { order.ordercode, 1000m, 1000m, 513, 514, "f15", order.planpaytime, null, 0 },
                new object[] { found.ordercode, found.account, found.notpay, found.stepid, found.state, found.field15,
                    found.planpaytime, found.paytime, found.checkstate });
            // Add fills setdate itself.
            Assert.True(found.setdate.HasValue);

            found.payment = 400m;
            found.notpay = 600m;
            found.paytime = DateTime.Today;
            Assert.True(orders.Update(found) > 0);
            var changed = FindOrder(id);
            Assert.Equal(new object[] { 400m, 600m, DateTime.Today }, new object[] { changed.payment, changed.notpay, changed.paytime });
            // GetAllList returns every order, including the one just added.
            Assert.Contains(orders.GetAllList().Tables[0].Rows.Cast<System.Data.DataRow>(), r => (int)r["orderid"] == id);

            // The comma list with an extra 0 deletes just this order.
            Assert.True(orders.Delete(id + ",0"));
            Assert.Empty(orders.GetModelList("orderid=" + id));
        }

        [Fact]
        public void Order_update_is_refused_for_a_taken_code_and_approval_and_own_sort_set_the_listed()
        {
            int a = orders.Add(Order(NewId(), "DD" + NewId(), 1000m), false), b = orders.Add(Order(NewId(), "DD" + NewId(), 2000m), false);
            var second = FindOrder(b);
            string own = second.ordercode;
            second.ordercode = FindOrder(a).ordercode;
            second.account = 1m;
            // A taken code refuses the whole update, so the amount of 2000 stays as well.
            Assert.Equal(0, orders.Update(second));
            Assert.Equal(new object[] { own, 2000m }, new object[] { FindOrder(b).ordercode, FindOrder(b).account });

            // Approval writes the state together with the checker's id and name.
            var check = new Allerex.SMS.Model.c_order { checkstate = 1, checkerid = 3, checker = "王经理" };
            Assert.True(orders.UpdateCheckState(check, a + "," + b));
            Assert.True(orders.UpdateDIYSort(a + ", " + b, 5));
            foreach (int id in new[] { a, b })
            {
                Assert.Equal(1, FindOrder(id).checkstate);
                Assert.Equal("王经理", Single("select checker from c_order where orderid=" + id));
                // The direct query returns text, so the numbers are compared as strings.
                Assert.Equal("5", Single("select diysortid from c_order where orderid=" + id));
            }
            // A part that is no id refuses the whole change.
            Assert.False(orders.UpdateDIYSort(a + ",x", 6));
            // The refused call leaves the sort value set earlier.
            Assert.Equal("5", Single("select diysortid from c_order where orderid=" + a));
        }

        [Fact]
        public void Service_is_added_found_changed_and_removed()
        {
            var services = new Allerex.SMS.BLL.c_service();
            // The numbered fields are stored as given and read back unchanged.
            var service = new Allerex.SMS.Model.c_service
            {
                servicecode = "FW" + NewId(), custid = 1, contactmanid = 1, userid = 7, myname = "李四", custname = "甲公司",
                contactman = "张三", dealid = 7, dealname = "李四", dealtype = 644, sortid = 645, urgentlevel = 646, source = 647,
                reqtime = DateTime.Today, charge = 10m, title = "投诉", contents = "无法登录", result = 656, field15 = "f15"
            };
            int id = services.Add(service);
            var found = services.GetModelList("serviceid=" + id).Single();
            // pay and statisfied were not given, so they read back as null.
            Assert.Equal(new object[] { service.servicecode, "投诉", 647, DateTime.Today, 10m, null, null, 656, "f15" },
                new object[] { found.servicecode, found.title, found.source, found.reqtime, found.charge, found.pay,
                    found.statisfied, found.result, found.field15 });

            found.dealcontent = "已重置密码";
            found.statisfied = 657;
            found.endtime = DateTime.Today;
            // Update returns a positive count when the service changed.
            Assert.True(services.Update(found) > 0);
            var changed = services.GetModelList("serviceid=" + id).Single();
            Assert.Equal(new object[] { "已重置密码", 657, DateTime.Today }, new object[] { changed.dealcontent, changed.statisfied, changed.endtime });

            Assert.True(services.Delete(id.ToString()));
            Assert.Empty(services.GetModelList("serviceid=" + id));
        }
    }
}
