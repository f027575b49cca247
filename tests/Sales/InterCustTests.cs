/*
 * Tests the opportunity business layer against real tables: adding, reading, changing and deleting
 * opportunities, reading and saving the detail view that joins customer and contact, batch updates
 * over comma lists of ids, helper and owner changes, and making an order from an opportunity. Each
 * test builds its own rows from the SalesData helpers and checks the results with Find. Find reads
 * back through GetModelList, so every check covers both writing and reading.
 */
using System;
using System.Linq;
using Xunit;
using static Allerex.Tests.Sales.SalesData;

namespace Allerex.Tests.Sales
{
    public class InterCustTests
    {
        readonly Allerex.SMS.BLL.c_intercust bll = new Allerex.SMS.BLL.c_intercust();

        /// <summary>
        /// Single throws unless exactly one row matches, so every lookup also checks that the
        /// interid is unique.
        /// </summary>
        Allerex.SMS.Model.c_intercust Find(int interid) => bll.GetModelList("interid=" + interid).Single();

        [Fact]
        public void Opportunity_is_added_found_changed_and_removed()
        {
            // Add returns the new interid. The argument to Opportunity becomes the owner's userid,
            // as the helpers test shows when it checks userid against it.
            int id = bll.Add(Opportunity(NewId()));
            Assert.True(id > 0);
            var found = Find(id);
            // The values are the defaults set by Opportunity. A new opportunity is open (endstate
            // false) and is marked as not updated.
            Assert.Equal(new object[] { "甲公司", 452, 1, 0.3m, 15000m, "f20", "张三", false, false },
                new object[] { found.custname, found.stepid, found.stepstate, found.rate, found.forecastsum, found.field20,
                    found.contactman, found.endstate, found.isupdate });

            found.stepid = 455;
            found.forecastsum = 20000m;
            found.field20 = "改";
            Assert.True(bll.Update(found) > 0);
            var changed = Find(id);
            Assert.Equal(new object[] { 455, 20000m, "改" }, new object[] { changed.stepid, changed.forecastsum, changed.field20 });

            // Delete takes a comma list of ids. The extra 0 matches no opportunity, since
            // GetInterCustModel(0) below finds none.
            Assert.True(bll.Delete(id + ",0"));
            Assert.Empty(bll.GetModelList("interid=" + id));
        }

        [Fact]
        public void Detail_reads_and_updates_the_opportunity_with_its_customer_and_contact_and_last_contact()
        {
            int custid = NewId(), contactid = NewId();
            // The customer, its contact and a past contact record are inserted directly, and the
            // opportunity is then tied to the customer and the contact by id.
            Sql($"insert into c_custbase(custid,custname,phone,fax,post,address) values ({custid},'甲公司','010-1','010-2','100000','海淀路1号')");
            Sql($"insert into c_contactman(contactid,custid,name,sex,mobile,email,isremind,sortid,impression) values ({contactid},{custid},'张三','男','139','z@x',1,174,2)");
            Sql($"insert into c_contact(custid,contents) values ({custid},'上次联系的内容')");
            int id = bll.Add(Opportunity(NewId(), custid, contactid));

            var detail = bll.GetInterCustModel(id);
            // One detail object merges opportunity, customer and contact fields. The stored 1 in
            // isremind reads back as true.
            Assert.Equal(new object[] { custid, contactid, "张三", "139", "010-1", "海淀路1号", true, 174, 2, 1, 0.3m, "f20" },
                new object[] { detail.custid, detail.contactid, detail.name, detail.mobile, detail.phone, detail.address,
                    detail.isremind, detail.cm_sortid, detail.impression, detail.stepstate, detail.rate, detail.field20 });
            // An id that matches no opportunity gives null rather than an exception.
            Assert.Null(bll.GetInterCustModel(0));

            // The test sets interid before saving so the update reaches this opportunity.
            detail.interid = id;
            detail.name = "张三丰";
            detail.mobile = "138";
            detail.otherphone = "130";
            detail.phone = "010-9";
            detail.stepid = 453;
            detail.forecastsum = 18000m;
            detail.isupdate = true;
            // One call writes the contact fields, the customer's phone and the opportunity fields.
            // The last expected value checks that the renamed contact is also copied into the
            // opportunity's contactman.
            Assert.True(bll.UpdateTrailInterCust(detail));
            var updated = bll.GetInterCustModel(id);
            Assert.Equal(new object[] { "张三丰", "138", "130", "010-9", 453, 18000m, true, "张三丰" },
                new object[] { updated.name, updated.mobile, updated.otherphone, updated.phone, updated.stepid,
                    updated.forecastsum, updated.isupdate, Find(id).contactman });

            // A contact typed in, not picked: shown, and kept by saving the detail unchanged.
            var typed = Opportunity(NewId(), custid);
            // No contact id is given, so the name exists only as text on the opportunity.
            typed.contactman = "赵联系人";
            int typedId = bll.Add(typed);
            var typedDetail = bll.GetInterCustModel(typedId);
            Assert.Equal("赵联系人", typedDetail.name);
            typedDetail.interid = typedId;
            Assert.True(bll.UpdateTrailInterCust(typedDetail));
            Assert.Equal("赵联系人", Find(typedId).contactman);

            // The filter names the opportunity table by the alias cus.
            var last = bll.GetLastContact("cus.interid=" + id);
            Assert.Equal("上次联系的内容", last.Rows.Cast<System.Data.DataRow>().Single()["contents"]);
        }

        [Fact]
        public void Batch_changes_reach_only_the_listed_opportunities()
        {
            int a = bll.Add(Opportunity(NewId())), b = bll.Add(Opportunity(NewId())), other = bll.Add(Opportunity(NewId()));
            // The part "x" and the spaces are dropped, so the batch calls still reach a and b.
            string ids = a + ", x ," + b;

            Assert.True(bll.UpdateStep(ids, 456));
            Assert.True(bll.UpdateInterCustStepState(a + "," + b, 2));
            // The trailing apostrophe must come back exactly as written, so the colour is stored
            // as plain data.
            Assert.True(bll.UpdateColor(ids, "255,0,0'"));
            Assert.True(bll.UpdateDIYSort(ids, 7));
            foreach (int id in new[] { a, b })
            {
                Assert.Equal(456, Find(id).stepid);
                Assert.Equal(2, Find(id).stepstate);
                Assert.Equal("255,0,0'", Single("select flagcolor from c_intercust where interid=" + id));
                Assert.Equal("7", Single("select diysortid from c_intercust where interid=" + id));
            }
            // The opportunity left out of the list keeps its defaults, and its flag colour reads
            // as empty text.
            Assert.Equal(new object[] { 452, 1, "" }, new object[] { Find(other).stepid, Find(other).stepstate,
                Single("select flagcolor from c_intercust where interid=" + other) });

            // No id survives the filter: the statement is refused.
            Assert.False(bll.UpdateStep("x", 456));
        }

        [Fact]
        public void Helpers_are_added_once_and_only_the_old_owner_transfers()
        {
            int owner = NewId(), taker = NewId();
            int id = bll.Add(Opportunity(owner));

            // The names and ids are parallel comma lists with spaces around the commas. They are
            // appended after the helper 8 that Opportunity starts with.
            Assert.True(bll.InterCustAddAssistUsers(id.ToString(), "赵六, 钱七", "9, 10"));
            // Helper 10 is already present, so repeating it adds nothing and the call still
            // reports success.
            Assert.True(bll.InterCustAddAssistUsers(id.ToString(), "钱七", "10"));
            Assert.Equal(new[] { "8,9,10", "王五,赵六,钱七" }, new[] { Find(id).followerid, Find(id).followers });

            // The fourth argument must match the current owner. Here it does not, so the owner
            // stays the same.
            Assert.True(bll.InterCustTransferToUsers(id.ToString(), taker, "孙八", taker + 1, "别人"));
            Assert.Equal(owner, Find(id).userid);
            Assert.True(bll.InterCustTransferToUsers(id.ToString(), taker, "孙八", owner, "李四"));
            Assert.Equal(new object[] { taker, "孙八" }, new object[] { Find(id).userid, Find(id).myname });
        }

        [Fact]
        public void Order_is_made_from_the_opportunity_which_closes_only_when_asked()
        {
            int user = NewId();
            int id = bll.Add(Opportunity(user));
            var order = new Allerex.SMS.Model.c_order { ordercode = "DD" + NewId(), paystate = 1, state = 2, goodsstate = 3,
                userid = user, myname = "李四", followerid = user, follower = "李四" };

            // When it is told not to close, the call returns 1 and the opportunity stays open.
            Assert.Equal(1, bll.InterCreateOrder(order, id, 457, false));
            Assert.False(Find(id).endstate);

            order.ordercode = "DD" + NewId();
            // When it is told to close, the call returns the new orderid, which is used below to
            // read the order.
            int orderid = bll.InterCreateOrder(order, id, 457, true);
            var made = new Allerex.SMS.BLL.c_order().GetModelList("orderid=" + orderid).Single();
            // The customer name, the contact and the 15000 forecast sum come from the opportunity.
            // The pay state, goods state and user come from the order passed in.
            Assert.Equal(new object[] { order.ordercode, "甲公司", "张三", 15000m, 3000m, 4, 1, 3, user },
                new object[] { made.ordercode, made.custname, made.contactman, made.account, made.profit, made.productnum,
                    made.paystate, made.goodsstate, made.userid });
            var closed = Find(id);
            // Closing sets endstate, stores the given reason 457 and stamps endtime.
            Assert.Equal(new object[] { true, 457, true }, new object[] { closed.endstate, closed.reason, closed.endtime.HasValue });

            // With interid 0 there is no opportunity to make an order from, and the call returns
            // -1.
            Assert.Equal(-1, bll.InterCreateOrder(order, 0, 457, true));
        }
    }
}
