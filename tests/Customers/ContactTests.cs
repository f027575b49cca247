/*
 * Runs the contact-person and contact-record business objects against the database. CustomersData
 * supplies a fresh user id for each test and a customer created together with its first contact.
 * The tests cover adding, finding, updating and deleting contacts, and the per-channel
 * dictionaries used for sending. They also cover contact records with the lookup of a customer
 * from a contact, and the care-task log with its counters. Each test filters by its own new user
 * or customer id, so rows left by other tests never match.
 */
using System;
using System.Linq;
using Xunit;
using static Allerex.Tests.Customers.CustomersData;

namespace Allerex.Tests.Customers
{
    public class ContactTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets new business
        /// objects.
        /// </summary>
        readonly Allerex.SMS.BLL.c_contactman contacts = new Allerex.SMS.BLL.c_contactman();
        readonly Allerex.SMS.BLL.c_contact records = new Allerex.SMS.BLL.c_contact();

        [Fact]
        public void Contact_is_added_found_changed_and_removed()
        {
            int userid = NewId();
            // AddCustomer returns the customer id and, through out, the id of the contact added
            // with it. The later contact's id must be larger.
            int custid = AddCustomer(userid, "联" + userid, out int first);
            var model = new Allerex.SMS.Model.c_contactman
            {
                custid = custid, userid = userid, myname = "张三", name = "吴十", sex = "女", business = "采购", mobile = "13600000000",
                fax = "010-3", email = "wu@x.cn", birthday = new DateTime(1985, 6, 7), isremind = true, cm_sortid = Option(557),
                impression = Option(573), field10 = "f10", remark = "备注", nickname = "小吴"
            };
            int id = contacts.Add(model);
            Assert.True(id > first);

            var found = contacts.GetModelList("contactid=" + id).Single();
            // iskey was never set, so it reads back false, while every set field reads back as
            // given.
            Assert.Equal(new object[] { custid, "吴十", "女", "010-3", new DateTime(1985, 6, 7), true, false, Option(557), Option(573), "f10", "小吴" },
                new object[] { found.custid, found.name, found.sex, found.fax, found.birthday, found.isremind, found.iskey,
                    found.cm_sortid, found.impression, found.field10, found.nickname });
            // GetListVW joins in the customer, so custname comes from the customer row.
            Assert.Equal("联" + userid, contacts.GetListVW("contactid=" + id).Single().custname);

            found.contactid = id;
            found.name = "吴十一";
            found.iskey = true;
            // Update keeps fields left as read, such as remark, while it changes name and iskey.
            Assert.True(contacts.Update(found) > 0);
            var changed = contacts.GetModelList("contactid=" + id).Single();
            Assert.Equal(new object[] { "吴十一", true, "备注" }, new object[] { changed.name, changed.iskey, changed.remark });

            // Delete takes a comma list, and removing both contacts leaves the customer with none.
            Assert.True(contacts.Delete(id + "," + first));
            Assert.Empty(contacts.GetModelList("custid=" + custid));
        }

        [Fact]
        public void Dictionary_takes_the_number_of_the_channel_and_leaves_out_contacts_without_one()
        {
            int userid = NewId();
            int custid = AddCustomer(userid, "群发" + userid, out int withMobile);
            Func<string, string, string, string, int> add = (phone, fax, email, mobile) => contacts.Add(new Allerex.SMS.Model.c_contactman
            { custid = custid, userid = userid, name = "联系人", phone = phone, fax = fax, email = email, mobile = mobile });
            // withPhone has a phone and an international fax but no mobile. withBadFax has only a
            // three-digit fax and an email.
            int withPhone = add("010-62345678", "+86 10 6234-5679", null, null);
            int withBadFax = add(null, "123", "e@x.cn", null);
            string where = "custid=" + custid;

            // Channel 0 takes the mobile and falls back to the phone. withBadFax has neither, so
            // it is left out.
            var bySms = contacts.GetDicList(where, 0);
            Assert.Equal(new[] { withMobile, withPhone }, bySms.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "13912345678", "010-62345678" }, new[] { bySms[withMobile].contactway, bySms[withPhone].contactway });
            Assert.Equal("群发" + userid, bySms[withPhone].cmodel.custname);

            // Channel 1 keeps only fax numbers it accepts, reduced to digits. For example, +86 10
            // 6234-5679 comes out as 01062345679. The first contact and the three-digit fax are
            // both left out.
            var byFax = contacts.GetDicList(where, 1);
            Assert.Equal(new[] { withPhone }, byFax.Keys);
            Assert.Equal("01062345679", byFax[withPhone].contactway);
            // A fax of only spaces makes channel 1 fall back to the phone, again as digits only.
            int withBlankFax = add("010-62345670", "   ", null, null);
            Assert.Equal("01062345670", contacts.GetDicList("contactid=" + withBlankFax, 1)[withBlankFax].contactway);

            var byMail = contacts.GetDicList(where, 2);
            // Channel 2 lists only contacts with an email: the first contact and withBadFax.
            Assert.Equal(new[] { withMobile, withBadFax }, byMail.Keys.OrderBy(k => k));
        }

        [Fact]
        public void Contact_record_is_added_found_changed_and_removed_and_leads_to_its_customer()
        {
            int userid = NewId();
            int custid = AddCustomer(userid, "记" + userid, out int contactid);
            int id = records.Add(new Allerex.SMS.Model.c_contact
            {
                custid = custid, contactmanid = contactid, userid = userid, myname = "张三", contents = "电话沟通",
                contactype = Option(580), stepid = Option(582), numbers = "13912345678", objectid = 5, objectype = 2
            });
            Assert.True(id > 0);
            // GetModelList fills custname, the contact's name and the text of contactype from
            // joined tables.
            var found = records.GetModelList("contactid=" + id).Single();
            Assert.Equal(new object[] { "记" + userid, "李四", "电话沟通", Single("select optionText from sys_options where optionID=" + Option(580)), 5, 2, "13912345678" },
                new object[] { found.custname, found.contactman, found.contents, found.contactypeText, found.objectid, found.objectype, found.numbers });

            found.contents = "上门拜访";
            found.contactype = Option(580, 1);
            Assert.True(records.Update(found) > 0);
            Assert.Equal("上门拜访", records.GetModelList("contactid=" + id).Single().contents);
            Assert.True(records.Delete(id.ToString()));
            Assert.Empty(records.GetModelList("contactid=" + id));

            // Two chance rows are added for the customer, and the lookup must report the larger
            // interid.
            Sql($"insert into c_intercust(custid,userid) values ({custid},{userid}),({custid},{userid})");
            int cust = -1, inter = -1;
            string name = null;
            records.GetCustDetailsByContactID(contactid, ref cust, ref inter, ref name);
            Assert.Equal(new object[] { custid, Single("select max(interid) from c_intercust where custid=" + custid), "记" + userid },
                new object[] { cust, inter.ToString(), name });
            // For an unknown contact id, all three outputs are overwritten with zero, zero and an
            // empty name.
            records.GetCustDetailsByContactID(int.MaxValue, ref cust, ref inter, ref name);
            Assert.Equal(new object[] { 0, 0, "" }, new object[] { cust, inter, name });
        }

        [Fact]
        public void Care_task_sends_are_recorded_and_counted()
        {
            int userid = NewId();
            int custid = AddCustomer(userid, "关怀" + userid, out int contactid);
            string task = "T" + userid;
            // The task starts with a total of 2, both waiting, and every other counter at 0.
            Sql($"insert into c_caretask(taskid,total,successnum,failednum,waitnum,dismantlenum) values ('{task}',2,0,0,2,0)");
            var person = new Allerex.SMS.Model.c_contactman { custid = custid, contactid = contactid, userid = userid, myname = "张三", name = "李四", mobile = "13912345678" };

            // Each call returns the new record id, so the later failed send has the larger id.
            // Flag 1 counts as a success and flag 0 as a failure. After both, the counters read 1,
            // 1, 0 and 2.
            int sent = records.AddCareDetails(1, person, new string('祝', 75), Option(580), 3, Option(582), "", task);
            int failed = records.AddCareDetails(0, person, "节日快乐", Option(580), 3, Option(582), "号码无效", task);
            Assert.True(failed > sent && sent > 0);
            Assert.Equal("1,1,0,2", Single($"select concat_ws(',',successnum,failednum,waitnum,dismantlenum) from c_caretask where taskid='{task}'"));
            var logged = records.GetModelList("contactid=" + sent).Single();
            // The logged record copies the customer, contact and mobile from the person, and
            // stores the objectype argument 3.
            Assert.Equal(new object[] { custid, contactid, "13912345678", 3 }, new object[] { logged.custid, logged.contactmanid, logged.numbers, logged.objectype });
        }
    }
}
