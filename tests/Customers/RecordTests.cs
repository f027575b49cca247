/*
 * Drives the customer-side business classes against the database. Each test creates a record
 * through one BLL object, then reads it back through that same object's query method using a
 * where-clause string built from the new id. It then changes the record, checks that the change
 * was stored, removes the record and confirms the query comes back empty. Tests that need a real
 * customer or contact first call AddCustomer with a fresh NewId value and use the ids it returns.
 * The last test checks the paging procedures' totals and that the seat grid's configured columns
 * exist in the procedure's result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Allerex.SMS.SysOperation;
using Xunit;
using static Allerex.Tests.Customers.CustomersData;

namespace Allerex.Tests.Customers
{
    public class RecordTests
    {
        [Fact]
        public void Profile_of_a_contact_is_added_read_and_changed_once_there_is_none()
        {
            var bll = new Allerex.SMS.BLL.c.c_mackay();
            int userid = NewId();
            int custid = AddCustomer(userid, "档案" + userid, out int contactid);
            bool none = false;
            var blank = bll.GetModel(contactid, ref none);
            // Before any profile exists, GetModel sets the flag to true but still returns a filled
            // model: its name, address and birthday come from the contact created by AddCustomer,
            // and business holds a placeholder value.
            Assert.Equal(new object[] { true, contactid, "李四", "档案" + userid, "海淀路1号", "未知", new DateTime(1980, 1, 2) },
                new object[] { none, blank.contactid, blank.name, blank.custname, blank.address, blank.business, blank.birthday });

            // The 1500-character otherremark checks that long remark text is stored whole; the
            // read-back compares only its length.
            var profile = new Allerex.SMS.Model.c.c_mackay
            {
                contactid = contactid, nickname = "老李", religion = "无", otherremark = new string('注', 1500), business = "总经理",
                privatephone = "010-5", birthday = new DateTime(1981, 2, 3), setdate = DateTime.Today, updatetime = DateTime.Today, myname = "张三"
            };
            Assert.True(bll.Add(profile));
            // A second Add for the same contactid returns false, so one contact holds at most one
            // profile.
            Assert.False(bll.Add(profile));
            var read = bll.GetModel(contactid, ref none);
            // With a profile stored, the flag becomes false, and the profile's own business and
            // birthday now replace the contact's values (1981 instead of 1980).
            Assert.Equal(new object[] { false, "老李", "无", 1500, "总经理", "010-5", new DateTime(1981, 2, 3), DateTime.Today },
                new object[] { none, read.nickname, read.religion, read.otherremark.Length, read.business, read.privatephone, read.birthday, read.setdate });

            // contactid is assigned explicitly before Update rather than relying on the value
            // GetModel read back.
            read.contactid = contactid;
            read.nickname = "李总";
            read.religion = null;
            Assert.True(bll.Update(read));
            var changed = bll.GetModel(contactid, ref none);
            // The null religion comes back as an empty string, so Update stores empty text where
            // the model held null.
            Assert.Equal(new object[] { "李总", "", DateTime.Today }, new object[] { changed.nickname, changed.religion, changed.setdate });
            // An id with no contact makes GetModel return null rather than a blank model.
            Assert.Null(bll.GetModel(int.MaxValue, ref none));
        }

        [Fact]
        public void Managers_advice_is_added_listed_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c.c_manageradvice();
            int custid = AddCustomer(NewId(), "建议" + NewId());
            int id = bll.Add(new Allerex.SMS.Model.c_manageradvice { custid = custid, userid = 1, myname = "经理", contents = "尽快报价", custname = "甲" });
            Assert.True(id > 0);
            var found = bll.DataTableToList("adviceid=" + id).Single();
            Assert.Equal(new object[] { custid, "经理", "尽快报价" }, new object[] { found.custid, found.myname, found.contents });
            // The model sets no setdate, so the stored row must carry the current time; the
            // five-minute margin allows for clock and run time.
            Assert.True(found.setdate > DateTime.Now.AddMinutes(-5));
            found.contents = "先约见面";
            Assert.True(bll.Update(found));
            Assert.Equal("先约见面", bll.DataTableToList("adviceid=" + id).Single().contents);
            // Delete takes the id as text, not as an int.
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.DataTableToList("adviceid=" + id));
        }

        [Fact]
        public void Chance_is_added_found_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c_chance();
            // custid, contactmanid and stepid are plain numbers here, not rows created by the
            // test.
            int id = bll.Add(new Allerex.SMS.Model.c_chance { custid = 1, contactmanid = 2, userid = 3, title = "新项目", chancedate = new DateTime(2026, 5, 1), provider = "朋友", stepid = 4, sorts = "A", myname = "张三" });
            var found = bll.GetModelList("chanceid=" + id).Single();
            // sorts is compared after Trim, so trailing padding in the stored value does not fail
            // the check.
            Assert.Equal(new object[] { "新项目", new DateTime(2026, 5, 1), "朋友", "A", 4 }, new object[] { found.title, found.chancedate, found.provider, found.sorts.Trim(), found.stepid });
            found.title = "扩容项目";
            // This Update returns a number rather than a bool, so any positive value counts as
            // success.
            Assert.True(bll.Update(found) > 0);
            Assert.Equal("扩容项目", bll.GetModelList("chanceid=" + id).Single().title);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("chanceid=" + id));
        }

        [Fact]
        public void Pain_is_added_found_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c_pain();
            int id = bll.Add(new Allerex.SMS.Model.c_pain { custid = 1, userid = 3, myname = "张三", contents = "交货慢", reason = "库存", painer = "采购", influence = "停产", updatetime = new DateTime(2026, 5, 2) });
            var found = bll.GetModelList("painid=" + id).Single();
            // updatetime is supplied by the caller and must come back unchanged.
            Assert.Equal(new object[] { "交货慢", "库存", "采购", "停产", new DateTime(2026, 5, 2) }, new object[] { found.contents, found.reason, found.painer, found.influence, found.updatetime });
            found.contents = "质量差";
            Assert.True(bll.Update(found) > 0);
            Assert.Equal("质量差", bll.GetModelList("painid=" + id).Single().contents);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("painid=" + id));
        }

        [Fact]
        public void Product_sold_is_added_found_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c_sellproduct();
            int id = bll.Add(new Allerex.SMS.Model.c_sellproduct { productid = 7, orderid = 8, intertid = 9, userid = 3, custid = 1, productnum = 2, pricesum = 199.5m });
            var found = bll.GetModelList("sellid=" + id).Single();
            // pricesum is decimal, so 199.5 and later 299.25 check that two decimal places survive
            // the round trip exactly.
            Assert.Equal(new object[] { 7, 8, 9, 2, 199.5m }, new object[] { found.productid, found.orderid, found.intertid, found.productnum, found.pricesum });
            found.productnum = 3;
            found.pricesum = 299.25m;
            Assert.True(bll.Update(found) > 0);
            Assert.Equal(299.25m, bll.GetModelList("sellid=" + id).Single().pricesum);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("sellid=" + id));
        }

        [Fact]
        public void Competitor_is_added_found_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.u_competitor();
            // cmptype takes its value from Option, and provice and city hold numeric region codes
            // beside their display names.
            int id = bll.Add(new Allerex.SMS.Model.u_competitor { objectid = 1, objectype = 2, company = "对手公司", bizid = 1, provice = 110000, city = 110100, provinceName = "北京市", cityName = "北京", pepoles = "100", cmptype = Option(367), advantage = "便宜", userid = 3, myname = "张三", field10 = "f10" });
            var found = bll.GetModelList("cmpid=" + id).Single();
            Assert.Equal(new object[] { "对手公司", 110000, "北京", "100", "便宜", "f10" }, new object[] { found.company, found.provice, found.cityName, found.pepoles, found.advantage, found.field10 });
            found.company = "对手集团";
            found.weakness = "服务差";
            Assert.True(bll.Update(found) > 0);
            var changed = bll.GetModelList("cmpid=" + id).Single();
            // provinceName was never reassigned, so this check shows Update writes the unchanged
            // fields of the read model back intact.
            Assert.Equal(new object[] { "对手集团", "服务差", "北京市" }, new object[] { changed.company, changed.weakness, changed.provinceName });
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("cmpid=" + id));
        }

        [Fact]
        public void Common_phrase_is_added_found_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c_offenword();
            // ishare and objectType are changed together later to check that both a bool and an
            // int column are updated.
            int id = bll.Add(new Allerex.SMS.Model.c_offenword { userid = 3, title = "问候", contents = "您好！", ishare = true, sortid = Option(680), objectType = 1 });
            var found = bll.GetModelList("offenid=" + id).Single();
            Assert.Equal(new object[] { "问候", "您好！", true, 1 }, new object[] { found.title, found.contents, found.ishare, found.objectType });
            found.ishare = false;
            found.objectType = 2;
            Assert.True(bll.Update(found) > 0);
            var changed = bll.GetModelList("offenid=" + id).Single();
            Assert.Equal(new object[] { false, 2 }, new object[] { changed.ishare, changed.objectType });
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("offenid=" + id));
        }

        [Fact]
        public void Call_record_is_added_linked_to_its_contact_record_changed_and_removed()
        {
            var bll = new Allerex.SMS.BLL.c_recordlist();
            int userid = NewId();
            int custid = AddCustomer(userid, "来电" + userid, out int contactid);
            string dataid = "D" + userid;
            var call = new Allerex.SMS.Model.c_recordlist
            {
                custid = custid, custname = "来电" + userid, contactman = "李四", userid = userid, myname = "张三", direction = "呼入",
                callphone = "13912345678", callstarttime = new DateTime(2026, 5, 1, 9, 0, 0), talkstarttime = new DateTime(2026, 5, 1, 9, 0, 5),
                talkendtime = new DateTime(2026, 5, 1, 9, 3, 35), istalk = 1, dataid = dataid, fileurl = "rec/1.wav"
            };
            int recordid = bll.Add(call);
            Assert.True(recordid > 0);
            // Exists matches on phone and user together: the same number under another NewId value
            // returns false.
            Assert.True(bll.Exists("13912345678", userid));
            Assert.False(bll.Exists("13912345678", NewId()));

            call.contactmanid = contactid;
            call.contents = "咨询价格";
            call.colorstr = "0,128,0";
            call.strResult = "已接通";
            // AddContact writes a contact record from the call and returns its id; the assertions
            // below show it also links the call row to that id and copies colorstr into the
            // customer's flagcolor.
            int contactRecord = bll.AddContact(call);
            var linked = bll.DataTableToList("recordid=" + recordid).Single();
            // direction is trimmed before comparison; the customer id and name come back under
            // customerid and customer.
            Assert.Equal(new object[] { custid, "来电" + userid, "呼入", new DateTime(2026, 5, 1, 9, 3, 35), contactRecord, "已接通", 1, "0,128,0" },
                new object[] { linked.customerid, linked.customer, linked.direction.Trim(), linked.talkendtime, linked.contactid, linked.strResult, linked.istalk,
                    Single("select flagcolor from c_custdetail where custid=" + custid) });

            // The apostrophe in strResult checks that quoted text reaches the store unchanged
            // through UpdateContents.
            linked.strResult = "回拨'成功";
            // UpdateContents stores strResult on the call row and writes the second argument as
            // the contents of the linked contact record, which the next check reads through
            // c_contact.
            Assert.True(bll.UpdateContents(linked, "{\"note\":\"约下周见面\"}"));
            Assert.Equal("回拨'成功", bll.DataTableToList("recordid=" + recordid).Single().strResult);
            Assert.Equal("{\"note\":\"约下周见面\"}", new Allerex.SMS.BLL.c_contact().GetModelList("contactid=" + contactRecord).Single().contents);

            // DeleteList takes a map from record id to its file url.
            Assert.True(bll.DeleteList(new Dictionary<int, string> { { recordid, "rec/1.wav" } }));
            Assert.Empty(bll.DataTableToList("recordid=" + recordid));
        }

        [Fact]
        public void Trunk_and_seat_details_are_paged_with_their_totals()
        {
            var calls = new Allerex.SMS.BLL.c_recordlist();
            int seat = NewId();
            // Three calls for one new seat: only the first has istalk 0, and every call runs from
            // second 10 to second 40, which is 30 seconds of talk.
            for (int i = 0; i < 3; i++)
                calls.Add(new Allerex.SMS.Model.c_recordlist
                {
                    userid = seat, myname = "坐席", callphone = "1390000000" + i, istalk = i == 0 ? 0 : 1, callstarttime = new DateTime(2026, 6, 1, 10, i, 0),
                    talkstarttime = new DateTime(2026, 6, 1, 10, i, 10), talkendtime = new DateTime(2026, 6, 1, 10, i, 40)
                });
            var cti = new Allerex.SMS.BLL.cti();
            // Page 2 with a page size of 2 holds only the third row of three, so total is 3 while
            // the page has one row.
            DataTable page = cti.TrunkDetails(new Allerex.SMS.Model.MPage { CurrentPage = 2, PageSize = 2, Where = "userid=" + seat }, out int total);
            Assert.Equal(3, total);
            // That lone row is the first call added, so the procedure lists the latest calls
            // first.
            Assert.Equal("13900000000", page.Rows.Cast<DataRow>().Single()["callphone"]);

            DataTable seats = cti.SeatDetails(new Allerex.SMS.Model.MPage { Where = "userid=" + seat }, out total);
            DataRow row = seats.Rows.Cast<DataRow>().Single();
            // One seat gives total 1 and one row: callnum 3, talknum 2 (the two calls with istalk
            // 1), and talkseconds 90, which is 3 × 30, so the untalked call's 30 seconds are still
            // counted. Convert.ToInt64 lets the check pass whatever integer type the procedure
            // returns.
            Assert.Equal(new object[] { 1, 3L, 2L, 90L }, new object[] { total, Convert.ToInt64(row["callnum"]), Convert.ToInt64(row["talknum"]), Convert.ToInt64(row["talkseconds"]) });
            // The seat-details grid shows the columns the procedure gives.
            SystemSettings.SystemTests.StartGridHead();
            // Each comma-separated name in the seat grid's head list must be a column of the
            // result, and the column name serves as the failure message.
            Assert.All(GridHead.GetSelectHeadList(GridTable.vw_seatdetails).Split(','), column => Assert.True(seats.Columns.Contains(column), column));
        }
    }
}
