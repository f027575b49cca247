/*
 * Round-trip tests for office and planning records through the business layer. Each test builds a
 * model, adds it, changes it, reads it back through a where-clause query and deletes it. Along the
 * way the assertions pin down how each class reports results: some Update methods return a row
 * count, some the record id, some a bool. Records carry texts from Unique so a query by that text
 * finds only the row the test made. SQLHelper is used directly only to set or read values the
 * business classes do not expose.
 */
using System;
using System.Drawing;
using System.Linq;
using Allerex.Common.DBHelper;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;

namespace Allerex.Tests.Office
{
    /// <summary>
    /// Goals and schedule items, the blacklist, task configuration, encouragements, mail bodies, notes, reminders,
    /// resources, sales scripts and fax/SMS tasks through the BLL.
    /// </summary>
    public class PlansAndOfficeTests
    {
        /// <summary>
        /// Counter appended by Unique so two calls in the same millisecond still differ; being
        /// static, it is shared by every test in the class.
        /// </summary>
        static int sequence;

        /// <summary>
        /// Joins the prefix, the last six digits of the current time in milliseconds and the next
        /// counter value; e.g. with Ticks/10000 = 63891234567890 and sequence 0, Unique("x") gives
        /// "x5678901".
        /// </summary>
        internal static string Unique(string prefix)
        {
            return prefix + (DateTime.Now.Ticks / 10000 % 1000000) + (++sequence);
        }

        [Fact]
        public void Goal_is_added_found_changed_and_removed()
        {
            var bll = new BLL.aim_aim();
            string contents = Unique("年度目标");
            var model = new Model.aim_aim { contents = contents, methods = "电话", begintime = new DateTime(2026, 1, 1),
                endtime = new DateTime(2026, 12, 31), userid = 7, salemoney = 12345.5, aimtypeid = 262, cycles = "年", myname = "张三" };
            // Add returns the new aimid, which is copied into the model so Update targets that
            // row.
            int id = bll.Add(model);
            Assert.True(id > 0);
            model.aimid = id;
            model.harvest = "收获";
            model.salemoney = 20000;
            // Update reports the affected row count, so 1 means exactly this goal changed.
            Assert.Equal(1, bll.Update(model));
            Model.aim_aim found = bll.GetModelList("aimid=" + id).Single();
            Assert.Equal(contents, found.contents);
            Assert.Equal("收获", found.harvest);
            Assert.Equal(20000, found.salemoney);
            Assert.Equal(new DateTime(2026, 12, 31), found.endtime);
            // createtime is never set on the model, so it is filled at insert; only the date part
            // is compared because the stored time differs from the test's clock.
            Assert.Equal(DateTime.Today, found.createtime.Date);
            // Delete takes the id as text and returns a bool, unlike Update.
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("aimid=" + id));
        }

        /// <summary>
        /// Builds the schedule item the agenda tests share. It sets no aimcolor, which is why
        /// ScheduleList reports white for it. reqcheck starts true so the later change to false can
        /// be seen.
        /// </summary>
        static Model.aim_agenda Agenda(string title)
        {
            return new Model.aim_agenda { aimid = 1, aimlevel = 2, beginTime = new DateTime(2026, 3, 2, 9, 0, 0),
                endTime = new DateTime(2026, 3, 2, 10, 30, 0), title = title, contents = "拜访客户", userid = 7,
                executetype = "个人", executers = "张三", executerids = "7", cycles = "日", reqcheck = true };
        }

        [Fact]
        public void Schedule_item_is_added_changed_listed_with_its_colour_and_removed()
        {
            var bll = new BLL.aim_agenda();
            string title = Unique("日程");
            Model.aim_agenda model = Agenda(title);
            int id = bll.Add(model);
            Assert.True(id > 0);
            Model.aim_agenda found = bll.GetModelList("agendaid=" + id).Single();
            Assert.Equal(2, found.aimlevel);
            Assert.True(found.reqcheck);
            // ScheduleList maps the row to a calendar ItemInfo, with Text taken from title and
            // EndTime from endTime.
            Model.ItemInfo item = bll.ScheduleList("agendaid=" + id).Single();
            // With no colour stored, the pattern colour comes back white.
            Assert.Equal(Color.FromArgb(255, 255, 255), item.patternColor);
            Assert.Equal(title, item.Text);
            Assert.Equal(new DateTime(2026, 3, 2, 10, 30, 0), item.EndTime);

            model.agendaid = id;
            model.aimlevel = 3;
            model.reqcheck = false;
            model.checkadvice = "同意";
            Assert.Equal(1, bll.Update(model));
            found = bll.GetModelList("agendaid=" + id).Single();
            Assert.Equal(3, found.aimlevel);
            Assert.False(found.reqcheck);
            Assert.Equal("同意", found.checkadvice);
            // aimlevel is nulled in the table directly; the read back shows a database NULL maps
            // to a null aimlevel rather than failing.
            Assert.True(SQLHelper.Execute("update aim_agenda set aimlevel=NULL where agendaid=" + id));
            Assert.Null(bll.GetModelList("agendaid=" + id).Single().aimlevel);
            Assert.True(bll.Delete(id.ToString()));
            // After Delete the item is gone from the calendar list as well as from GetModelList.
            Assert.Empty(bll.ScheduleList("agendaid=" + id));
        }

        [Fact]
        public void Schedule_title_and_colour_are_changed_alone_or_together()
        {
            var bll = new BLL.aim_agenda();
            int id = bll.Add(Agenda(Unique("日程")));
            // UpdateContent changes only title and aimcolor. The colour is stored as
            // red,green,blue text and parsed back into a Color, and the apostrophe in the title
            // survives the round trip.
            Assert.True(bll.UpdateContent(new Model.aim_agenda { agendaid = id, title = "O'Neil 的计划", aimcolor = "255,128,0" }));
            Model.ItemInfo item = bll.ScheduleList("agendaid=" + id).Single();
            Assert.Equal("O'Neil 的计划", item.Text);
            Assert.Equal(Color.FromArgb(255, 128, 0), item.patternColor);
            // Colour alone, then title alone: each call leaves the other field as it was, which
            // the next read checks.
            Assert.True(bll.UpdateContent(new Model.aim_agenda { agendaid = id, aimcolor = "0,0,255" }));
            Assert.True(bll.UpdateContent(new Model.aim_agenda { agendaid = id, title = "只改标题" }));
            item = bll.ScheduleList("agendaid=" + id).Single();
            Assert.Equal("只改标题", item.Text);
            Assert.Equal(Color.FromArgb(0, 0, 255), item.patternColor);
            // A call with nothing to change gives false, and so does an id that matches no row.
            Assert.False(bll.UpdateContent(new Model.aim_agenda { agendaid = id }));
            Assert.False(bll.UpdateContent(new Model.aim_agenda { agendaid = -1, title = "无此日程" }));
        }

        [Fact]
        public void Schedule_items_are_approved_together()
        {
            var bll = new BLL.aim_agenda();
            // Three items are made so the one left out of the id list can show that the batch
            // update touches only the listed rows.
            int first = bll.Add(Agenda(Unique("日程"))), second = bll.Add(Agenda(Unique("日程"))), other = bll.Add(Agenda(Unique("日程")));
            // UpdateCheckState takes a comma-separated id list and uses only checkstate from the
            // model.
            Assert.True(bll.UpdateCheckState(new Model.aim_agenda { checkstate = 2 }, first + "," + second));
            Assert.All(bll.GetModelList("agendaid in (" + first + "," + second + ")"), a => Assert.Equal(2, a.checkstate));
            // An item never approved reads back with checkstate 0.
            Assert.Equal(0, bll.GetModelList("agendaid=" + other).Single().checkstate);
        }

        [Fact]
        public void Blacklist_is_added_changed_listed_by_phone_and_removed()
        {
            var bll = new BLL.o_blackuser();
            string phone = Unique("139");
            // Two entries share one phone number so that the listing and the batch delete meet a
            // duplicate.
            int first = bll.Add(new Model.o_blackuser { phonenumber = phone, userid = 7, myname = "张三", remark = "骚扰", status = 1, phonetype = 2 });
            int second = bll.Add(new Model.o_blackuser { phonenumber = phone, userid = 8, myname = "李四", status = 1 });
            // This update carries no phonetype, yet phonetype still reads 2 below, so Update
            // leaves that column alone; setdate is filled although the test never sets it.
            Assert.True(bll.Update(new Model.o_blackuser { blackid = first, phonenumber = phone, remark = "广告", status = 0 }));
            Model.o_blackuser found = bll.DataTableToList("blackid=" + first).Single();
            Assert.Equal("广告", found.remark);
            Assert.Equal(0, found.status);
            Assert.Equal(2, found.phonetype);
            Assert.NotNull(found.setdate);
            // The phone comes back once although two rows carry it.
            Assert.Equal(new[] { phone }, bll.GetPhoneList("phonenumber='" + phone + "'"));
            Assert.True(bll.GetAllList().Rows.Count >= 2);
            // DeleteList takes comma-separated blackids and removes both entries at once.
            Assert.True(bll.DeleteList(first + "," + second));
            Assert.Empty(bll.GetPhoneList("phonenumber='" + phone + "'"));
        }

        [Fact]
        public void Task_configuration_is_added_changed_and_removed_one_by_one_or_by_task()
        {
            var bll = new BLL.o_comdetails();
            // Forces the task id to exactly 17 characters: zeros are added when it is shorter and
            // the end is cut when longer, e.g. "T5678901" becomes "T5678901000000000".
            string taskid = Unique("T").PadRight(17, '0').Substring(0, 17);
            var model = new Model.o_comdetails { userid = 7, myname = "张三", contactman = "王五", contactway = "13900000000",
                result = 0, taskid = taskid, contents = "你好", Number = 1, account = "acct" };
            int id = bll.Add(model);
            // The same model is added twice to get two rows under one task id for the per-task
            // delete.
            int second = bll.Add(model);
            model.comid = id;
            model.result = 1;
            model.failreason = "忙";
            // This Update returns the record id rather than a row count.
            Assert.Equal(id, bll.Update(model));
            // The key column is comdetailid even though the model property is comid.
            Model.o_comdetails found = bll.DataTableToList("comdetailid=" + id).Single();
            Assert.Equal(1, found.result);
            Assert.Equal("忙", found.failreason);
            Assert.Equal(taskid, found.taskid);
            Assert.True(bll.Delete(id.ToString()));
            // Deleting one row by id leaves only the second row under the task.
            Assert.Equal(second, bll.DataTableToList("taskid='" + taskid + "'").Single().comid);
            // DelAll removes every remaining row with that task id.
            Assert.True(bll.DelAll(taskid));
            Assert.Empty(bll.DataTableToList("taskid='" + taskid + "'"));
            // A task id containing a quote makes DelAll return false.
            Assert.False(bll.DelAll("x'y"));
        }

        [Fact]
        public void Encouragement_is_added_changed_and_removed()
        {
            var bll = new BLL.o_encourage();
            string contents = Unique("加油");
            int id = bll.Add(new Model.o_encourage { userid = 7, contents = contents, wordfrom = "经理", nowid = 8, reply = false, myname = "张三" });
            // Update is keyed on endid; wordfrom and reply are the fields that change.
            Assert.Equal(1, bll.Update(new Model.o_encourage { endid = id, contents = contents, wordfrom = "总经理", nowid = 8, reply = true }));
            Model.o_encourage found = bll.GetModelList("endid=" + id).Single();
            Assert.Equal("总经理", found.wordfrom);
            Assert.True(found.reply);
            // setdate is filled at insert, so its date is today.
            Assert.Equal(DateTime.Today, found.setdate.Date);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("endid=" + id));
        }

        [Fact]
        public void Mail_body_is_added_changed_and_removed()
        {
            var bll = new BLL.o_mailcontents();
            string title = Unique("邮件");
            int id = bll.Add(new Model.o_mailcontents { title = title, contents = "<p>正文</p>", myname = "张三", userid = 7 });
            // The 5000-character body is read back whole below, so contents are not cut. This
            // update sends no userid, yet userid still reads 7 afterwards.
            Assert.True(bll.Update(new Model.o_mailcontents { mailid = id, title = title, contents = new string('长', 5000) }));
            Model.o_mailcontents found = bll.DataTableToList("mailid=" + id).Single();
            Assert.Equal(5000, found.contents.Length);
            Assert.Equal(7, found.userid);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.DataTableToList("mailid=" + id));
        }

        [Fact]
        public void Note_is_added_changed_and_removed()
        {
            var bll = new BLL.o_note();
            var model = new Model.o_note { userid = 7, myname = "张三", custid = 3, custname = Unique("客户"), contactid = 4,
                contactman = "王五", contents = "来电", phonenumber = "13900000000", direction = 1, resultText = "接通" };
            int id = bll.Add(model);
            model.noteid = id;
            model.contents = "回电";
            model.direction = 2;
            // As with task configuration, this Update returns the note id.
            Assert.Equal(id, bll.Update(model));
            Model.o_note found = bll.DataTableToList("noteid=" + id).Single();
            Assert.Equal("回电", found.contents);
            Assert.Equal(2, found.direction);
            // resultText was set only at Add and stays after the update.
            Assert.Equal("接通", found.resultText);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.DataTableToList("noteid=" + id));
        }

        [Fact]
        public void Reminder_is_added_changed_and_removed()
        {
            var bll = new BLL.o_remind();
            var model = new Model.o_remind { userid = 7, contents = Unique("提醒"), important = 1, remindtime = new DateTime(2026, 5, 1, 8, 0, 0),
                state = false, objectid = 3, objectype = 25, myname = "张三" };
            int id = bll.Add(model);
            model.remindid = id;
            model.state = true;
            model.remindtime = new DateTime(2026, 5, 2, 8, 0, 0);
            // Update returns the row count; state flips and remindtime moves by a day.
            Assert.Equal(1, bll.Update(model));
            Model.o_remind found = bll.GetModelList("remindid=" + id).Single();
            Assert.True(found.state);
            Assert.Equal(new DateTime(2026, 5, 2, 8, 0, 0), found.remindtime);
            // objectype was never changed and keeps its value through the update.
            Assert.Equal(25, found.objectype);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("remindid=" + id));
        }

        [Fact]
        public void Resource_is_added_changed_and_removed()
        {
            var bll = new BLL.o_resource();
            var model = new Model.o_resource { userid = 7, name = Unique("资源"), website = "http://example.com", sort = 684,
                industry = "IT", myname = "张三", share = true, remark = "备注" };
            int id = bll.Add(model);
            model.resid = id;
            model.share = false;
            model.industry = "制造";
            Assert.Equal(1, bll.Update(model));
            Model.o_resource found = bll.GetModelList("resid=" + id).Single();
            Assert.False(found.share);
            Assert.Equal("制造", found.industry);
            // sort is not touched by the update and still reads 684.
            Assert.Equal(684, found.sort);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("resid=" + id));
        }

        [Fact]
        public void Sales_script_is_added_changed_and_removed()
        {
            var bll = new BLL.o_sellwords();
            var model = new Model.o_sellwords { userid = 7, title = Unique("话术"), sort = 685, contents = "您好", share = false, myname = "张三" };
            int id = bll.Add(model);
            model.wordid = id;
            model.share = true;
            model.contents = "您好，打扰了";
            // Update returns the row count; share and contents both change.
            Assert.Equal(1, bll.Update(model));
            Model.o_sellwords found = bll.GetModelList("wordid=" + id).Single();
            Assert.True(found.share);
            Assert.Equal("您好，打扰了", found.contents);
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("wordid=" + id));
        }

        [Fact]
        public void Task_is_added_counted_under_its_number_flagged_as_faxed_and_removed()
        {
            var bll = new BLL.o_task();
            // Same 17-character task id rule as in the task configuration test.
            string taskid = Unique("F").PadRight(17, '0').Substring(0, 17);
            int id = bll.Add(new Model.o_task { taskid = taskid, userid = 7, myname = "张三", tasktotal = 3, subject = "传真",
                contentlist = "13900000000,13900000001,13900000002", objecttype = 2, starttime = new DateTime(2026, 4, 1, 9, 0, 0), account = "fax" });
            Assert.True(id > 0);
            // The update model has no Id, so Update locates the task by taskid, writes the end
            // time and totals, and returns 1.
            Assert.Equal(1, bll.Update(new Model.o_task { taskid = taskid, endtime = new DateTime(2026, 4, 1, 9, 5, 0), tasktotal = 3,
                successtotal = 2, failtotal = 1 }));
            Model.o_task found = bll.DataTableToList("taskid='" + taskid + "'").Single();
            // The Id read back equals the value Add returned.
            Assert.Equal(id, found.Id);
            Assert.Equal(2, found.objecttype);
            Assert.Equal(2, found.successtotal);
            Assert.Equal(new DateTime(2026, 4, 1, 9, 5, 0), found.endtime);

            // UpdateGetFaxFlag sets GetFlag on the task with this taskid; the direct query
            // confirms the column reads true.
            Assert.True(bll.UpdateGetFaxFlag(taskid));
            Assert.Equal(true, SQLHelper.GetSingle("select GetFlag from o_task where Id=" + id));
            // A task id that matches nothing and contains a quote gives false.
            Assert.False(bll.UpdateGetFaxFlag("none'"));
            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.DataTableToList("taskid='" + taskid + "'"));
        }
    }
}
