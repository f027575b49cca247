/*
 * Exercises the customer-care BLL classes: care memos, care tasks, and the people, details, mails
 * and notes that hang off a task. These children link to their task only through a shared taskid
 * string made by Unique, not through the task's numeric id. The Task helper builds a task in a
 * fixed state whose counts add up to its total. Tests add, update, read back and delete each kind
 * of record. The last two tests check that updating a missing row reports no change, and that
 * deleting tasks removes only the children whose taskid matches a deleted task.
 */
using System;
using System.Linq;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;
using static Allerex.Tests.Office.PlansAndOfficeTests;

namespace Allerex.Tests.Office
{
    /// <summary>
    /// Customer care: memos, care tasks with their people, details (the sending log), mails and notes.
    /// </summary>
    public class CareTests
    {
        [Fact]
        public void Care_memo_is_added_changed_and_removed()
        {
            var bll = new BLL.c_care();
            var model = new Model.c_care { title = Unique("生日"), myname = "张三", custid = 3, custname = "客户甲", contactmanid = 4,
                contactman = "王五", contents = "送花", dealid = 7, dealname = "张三", userid = 7, sortid = 683 };
            int id = bll.Add(model);
            // Add returns the new id but the test copies it into careid itself, so Update
            // addresses the row just made.
            model.careid = id;
            model.feedback = "满意";
            model.remarks = "明年再送";
            // This Update returns the number of rows changed, so exactly 1 is expected.
            Assert.Equal(1, bll.Update(model));
            Model.c_care found = bll.GetModelList("careid=" + id).Single();
            Assert.Equal("满意", found.feedback);
            Assert.Equal("张三", found.myname);
            Assert.Equal(683, found.sortid);
            // setdate is not set on the model, so the stored row must carry today's date.
            Assert.Equal(DateTime.Today, found.setdate.Date);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("careid=" + id));
        }

        /// <summary>
        /// Builds a task in its starting state: 2 people in contactids, none sent yet, so total 2
        /// equals successnum 0 + waitnum 2 + failednum 0.
        /// </summary>
        static Model.c_caretask Task(string taskid)
        {
            return new Model.c_caretask { taskid = taskid, status = 0, tasktype = 1, taskconfig = "节日问候", total = 2, successnum = 0,
                waitnum = 2, failednum = 0, usedmoney = 0.1m, dismantlenum = 0, userid = 7, myname = "张三", contactids = "4,5", carestyle = 1 };
        }

        [Fact]
        public void Care_task_is_added_changed_and_removed()
        {
            var bll = new BLL.c_caretask();
            string taskid = Unique("care");
            Model.c_caretask model = Task(taskid);
            int id = bll.Add(model);
            model.id = id;
            // The counts move together so they still add up to total: 2 succeeded, 0 waiting.
            model.status = 2;
            model.successnum = 2;
            model.waitnum = 0;
            model.updatetime = new DateTime(2026, 2, 14, 8, 0, 0);
            model.motifyuserid = 8;
            model.motifyusername = "李四";
            Assert.True(bll.Update(model));
            Model.c_caretask found = bll.DataTableToList("id=" + id).Single();
            Assert.Equal(2, found.successnum);
            // usedmoney was left as built, so this shows Update keeps an untouched decimal value.
            Assert.Equal(0.1m, found.usedmoney);
            Assert.Equal("李四", found.motifyusername);
            Assert.Equal(new DateTime(2026, 2, 14, 8, 0, 0), found.updatetime);
            Assert.Equal(1, found.carestyle);
            // taskid is text, so the filter quotes it.
            Assert.Equal(1, bll.GetList("taskid='" + taskid + "'").Rows.Count);
            Assert.True(bll.DeleteList(id.ToString()));
            Assert.Empty(bll.DataTableToList("id=" + id));
        }

        [Fact]
        public void Care_task_people_details_mails_and_notes_are_added_changed_and_removed()
        {
            string taskid = Unique("care");
            var people = new BLL.c_carecontactman();
            int person = people.Add(new Model.c_carecontactman { taskid = taskid, contactid = 4, custid = 3 });
            // The update model omits custid, and contactid 5 replaces 4.
            Assert.True(people.Update(new Model.c_carecontactman { id = person, taskid = taskid, contactid = 5 }));
            Assert.Equal(5, people.DataTableToList("id=" + person).Single().contactid);
            Assert.True(people.Delete(person.ToString()));

            var details = new BLL.c_caredetails();
            int detail = details.Add(new Model.c_caredetails { taskid = taskid, contactid = 4, caredate = new DateTime(2026, 2, 14), myname = "张三", userid = 7 });
            Assert.True(details.Update(new Model.c_caredetails { id = detail, taskid = taskid, contactid = 4, caredate = new DateTime(2026, 2, 15) }));
            Assert.Equal(new DateTime(2026, 2, 15), details.DataTableToList("id=" + detail).Single().caredate);
            Assert.True(details.DeleteList(detail.ToString()));

            var mails = new BLL.c_caremail();
            int mail = mails.Add(new Model.c_caremail { taskid = taskid, title = "问候", contents = "节日快乐", filename = "card.jpg", myname = "张三", userid = 7 });
            Assert.True(mails.Update(new Model.c_caremail { id = mail, taskid = taskid, title = "新年问候", contents = "新年快乐", myname = "张三", userid = 7 }));
            Model.c_caremail sent = mails.DataTableToList("id=" + mail).Single();
            Assert.Equal("新年快乐", sent.contents);
            // The update model left filename null, and it comes back as an empty string, so Update
            // overwrites the stored name with empty text.
            Assert.Equal("", sent.filename);
            Assert.True(mails.Delete(mail.ToString()));

            var notes = new BLL.c_carenote();
            int note = notes.Add(new Model.c_carenote { taskid = taskid, contents = "祝福", userid = 7, myname = "张三" });
            Assert.True(notes.Update(new Model.c_carenote { id = note, taskid = taskid, contents = "新年祝福" }));
            Assert.Equal("新年祝福", notes.DataTableToList("id=" + note).Single().contents);
            Assert.True(notes.Delete(note.ToString()));
            // Nothing under this taskid is left after the deletes, checked here for notes.
            Assert.Empty(notes.DataTableToList("taskid='" + taskid + "'"));
        }

        [Fact]
        public void Updates_of_a_missing_record_report_nothing_changed()
        {
            // Bool-returning Update methods give false when no row has the id -1.
            Assert.False(new BLL.o_blackuser().Update(new Model.o_blackuser { blackid = -1, phonenumber = "1" }));
            Assert.False(new BLL.c_carecontactman().Update(new Model.c_carecontactman { id = -1 }));
            Assert.False(new BLL.c_caredetails().Update(new Model.c_caredetails { id = -1, caredate = DateTime.Today }));
            Assert.False(new BLL.c_caremail().Update(new Model.c_caremail { id = -1 }));
            Assert.False(new BLL.c_carenote().Update(new Model.c_carenote { id = -1 }));
            Assert.False(new BLL.c_caretask().Update(new Model.c_caretask { id = -1 }));
            // These two Update methods return a count, so a missing row gives 0.
            Assert.Equal(0, new BLL.o_sellwords().Update(new Model.o_sellwords { wordid = -1 }));
            Assert.Equal(0, new BLL.aim_aim().Update(new Model.aim_aim { aimid = -1 }));
        }

        [Fact]
        public void Deleting_care_tasks_takes_their_own_people_details_mails_and_notes_only()
        {
            var tasks = new BLL.c_caretask();
            string gone = Unique("care"), kept = Unique("care");
            // The second task gets its own fresh taskid with no children, so deleting it checks
            // that a task without children is still removed.
            int first = tasks.Add(Task(gone)), second = tasks.Add(Task(Unique("care"))), other = tasks.Add(Task(kept));
            foreach (string taskid in new[] { gone, kept })
            {
                new BLL.c_carecontactman().Add(new Model.c_carecontactman { taskid = taskid, contactid = 4, custid = 3 });
                new BLL.c_caredetails().Add(new Model.c_caredetails { taskid = taskid, contactid = 4, caredate = new DateTime(2026, 2, 14) });
                new BLL.c_caremail().Add(new Model.c_caremail { taskid = taskid, title = "问候", userid = 7 });
                new BLL.c_carenote().Add(new Model.c_carenote { taskid = taskid, contents = "祝福" });
            }
            // The id list has a space after the comma, and DeleteList still removes both tasks.
            Assert.True(tasks.DeleteList(first + ", " + second));
            Assert.Empty(tasks.DataTableToList("id in (" + first + "," + second + ")"));
            string where = "taskid='" + gone + "'";
            Assert.Empty(new BLL.c_carecontactman().DataTableToList(where));
            Assert.Empty(new BLL.c_caredetails().DataTableToList(where));
            Assert.Empty(new BLL.c_caremail().DataTableToList(where));
            Assert.Empty(new BLL.c_carenote().DataTableToList(where));
            where = "taskid='" + kept + "'";
            // The third task, and every child under its taskid, must survive the delete.
            Assert.Single(tasks.DataTableToList("id=" + other));
            Assert.Single(new BLL.c_carecontactman().DataTableToList(where));
            Assert.Single(new BLL.c_caredetails().DataTableToList(where));
            Assert.Single(new BLL.c_caremail().DataTableToList(where));
            Assert.Single(new BLL.c_carenote().DataTableToList(where));
        }
    }
}
