/*
 * Runs the training BLL classes end to end. Each test adds records through a BLL object, reads
 * them back with a where-clause string, changes and stores them, then deletes them by a
 * comma-separated id list. Unique adds a random suffix to titles and names, so clauses on them
 * match just the record the test made. The course test also writes option rows through SQLHelper,
 * so the course's text fields have labels to resolve.
 */
using System;
using System.Linq;
using Allerex.Common.DBHelper;
using Xunit;
using B = Allerex.SMS.BLL;
using M = Allerex.SMS.Model;

namespace Allerex.Tests.Training
{
    /// <summary>
    /// Appeals, training plans, courses, chapters, learning and practice records, through the BLL.
    /// </summary>
    public class TrainingTests
    {
        /// <summary>
        /// Returns the prefix plus the first 10 hex digits of a GUID in N format, e.g. 申诉 followed
        /// by ten characters from 0-9 and a-f.
        /// </summary>
        internal static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void Advice_is_added_found_changed_and_removed()
        {
            var bll = new B.a_advice();
            var model = new M.a_advice
            {
                title = Unique("申诉"), contents = "内容", begintime = new DateTime(2026, 3, 1, 9, 30, 0), advicehour = 1.5m,
                isreply = true, commonview = false, styleid = 1, sortid = 2, kind = 3, userid = 1, myname = "admin",
                field1 = "f1", field10 = "f10", reply = "答复"
            };
            // Add returns the new key, which the rest of the test uses in its where clauses.
            int id = bll.Add(model);
            Assert.True(id > 0);

            var found = bll.GetModelList("adviceid=" + id).Single();
            Assert.Equal(model.title, found.title);
            Assert.Equal(model.begintime, found.begintime);
            // endtime was never set, so it reads back as null rather than as a default date.
            Assert.Null(found.endtime);
            Assert.Equal(1.5m, found.advicehour);
            Assert.True(found.isreply);
            Assert.False(found.commonview);
            Assert.Equal("答复", found.reply);
            Assert.Equal("f10", found.field10);
            // The model gives no setdate, so it is filled during Add. The test only checks that it
            // falls within the last hour.
            Assert.True(found.setdate > DateTime.Now.AddHours(-1));

            found.title = "改过";
            found.isreply = false;
            found.commonview = true;
            // Update returns a count, and above zero means the row was written.
            Assert.True(bll.Update(found) > 0);
            var changed = bll.GetModelList("adviceid=" + id).Single();
            Assert.Equal("改过", changed.title);
            Assert.False(changed.isreply);
            Assert.True(changed.commonview);

            Assert.True(bll.Delete(id.ToString()));
            Assert.Empty(bll.GetModelList("adviceid=" + id));
            // After deletion the same model matches nothing, so Update reports 0.
            Assert.Equal(0, bll.Update(found));
        }

        /// <summary>
        /// Plans share every field except the title, and callers pass Unique titles to tell them
        /// apart.
        /// </summary>
        static M.a_trainplan Plan(string title) => new M.a_trainplan
        {
            title = title, purpose = "目的", reason = "原因", tplan = "计划", kind = 1, begintime = new DateTime(2026, 4, 1),
            department = "销售部", actionerid = "1,2", actioners = "甲,乙", userid = 1, myname = "admin", checkstate = 0
        };

        [Fact]
        public void Training_plan_is_added_found_changed_and_removed_with_its_course_links()
        {
            var plans = new B.a_trainplan();
            var details = new B.a_traindetail();
            int first = plans.Add(Plan(Unique("计划")));
            int second = plans.Add(Plan(Unique("计划")));

            // Plan leaves endtime and checkdate unset, so both read back as null.
            var found = plans.GetModelList("tranid=" + first).Single();
            Assert.Equal(new DateTime(2026, 4, 1), found.begintime);
            Assert.Null(found.endtime);
            Assert.Null(found.checkdate);
            Assert.NotNull(found.setdate);

            found.checkstate = 2;
            found.checkmanid = 1;
            found.checkman = "admin";
            found.checkdate = new DateTime(2026, 4, 2);
            Assert.True(plans.Update(found) > 0);
            var changed = plans.GetModelList("tranid=" + first).Single();
            Assert.Equal(2, changed.checkstate);
            Assert.Equal(new DateTime(2026, 4, 2), changed.checkdate);

            details.Add(new M.a_traindetail { tranid = first, courseid = 7001, orderid = 1 });
            details.Add(new M.a_traindetail { tranid = second, courseid = 7001, orderid = 1 });
            // The update names the link by tranid and courseid; only orderid differs from the row
            // added above.
            details.Update(new M.a_traindetail { tranid = second, courseid = 7001, orderid = 4 });
            Assert.Equal("4", details.GetList("tranid=" + second).Tables[0].Rows[0]["orderid"].ToString());

            // The id list removes both plans and their course links.
            Assert.True(plans.Delete(first + "," + second));
            Assert.Empty(plans.GetModelList("tranid in (" + first + "," + second + ")"));
            // Both links used course 7001, so no row left for that course shows that both links
            // went with their plans.
            Assert.Equal(0, details.GetList("courseid=7001").Tables[0].Rows.Count);
        }

        [Fact]
        public void Train_detail_is_read_and_deleted_by_its_plan_and_course()
        {
            var details = new B.a_traindetail();
            details.Add(new M.a_traindetail { tranid = 7101, courseid = 7102, orderid = 3 });
            details.Add(new M.a_traindetail { tranid = 7101, courseid = 7103, orderid = 4 });
            // The detail is looked up by the pair of plan id and course id, not by a single key.
            var model = details.GetModel(7101, 7103);
            Assert.Equal(new[] { 7101, 7103, 4 }, new[] { model.tranid, model.courseid, model.orderid });
            // A pair with no row gives null, not an empty model.
            Assert.Null(details.GetModel(7101, 7104));
            details.Delete(7101, 7102);
            Assert.Null(details.GetModel(7101, 7102));
            // Deleting one pair leaves the plan's other link and its orderid unchanged.
            Assert.Equal(4, details.GetModel(7101, 7103).orderid);
        }

        [Fact]
        public void Course_is_added_to_a_plan_listed_with_its_texts_changed_and_removed_with_its_chapters()
        {
            // These options for table 10 supply the labels that the course's id fields refer to:
            // column 189 for source, 194 for sort and 195 for action.
            SQLHelper.Execute("insert into sys_options (tablename,tableid,columnname,columnid,optionText) values "
                + "('a_course',10,'source',189,'内部培训'),('a_course',10,'sortid',194,'产品知识'),('a_course',10,'actionid',195,'必修')");
            // Takes the three highest optionIDs of table 10 and keys them by columnid. The course
            // fields below use these as the ids of the options just inserted.
            var options = SQLHelper.QueryTable("select optionID, columnid from sys_options where tableid=10 order by optionID desc").Rows
                .Cast<System.Data.DataRow>().Take(3).ToDictionary(r => Convert.ToInt32(r["columnid"]), r => Convert.ToInt32(r["optionID"]));
            string planTitle = Unique("计划");
            int tranid = new B.a_trainplan().Add(Plan(planTitle));
            var courses = new B.a_course();
            var course = new M.a_course
            {
                coursename = Unique("课程"), source = options[189], sortid = options[194], actionid = options[195],
                remarks = "备注", userid = 1, myname = "admin", tranid = tranid, orderid = 1
            };
            int id = courses.Add(course);
            // A course with no plan and no options, used to check that a course without a plan has
            // empty plan text.
            int loose = courses.Add(new M.a_course { coursename = Unique("课程"), userid = 1, myname = "admin" });

            var found = courses.GetModelList("courseid=" + id).Single();
            Assert.Equal(course.coursename, found.coursename);
            Assert.Equal("内部培训", found.sourceText);
            Assert.Equal("产品知识", found.sortText);
            Assert.Equal("必修", found.actionText);
            // TrainText is the title of the plan named by tranid.
            Assert.Equal(planTitle, found.TrainText);
            Assert.Equal(id, courses.GetModelList("tranid=" + tranid).Single().courseid);
            // Added with no plan (tranid 0): listed once, with no plan.
            Assert.Equal("", courses.GetModelList("courseid=" + loose).Single().TrainText);

            found.coursename = "改名";
            // sortid 0 matches no option, so sortText reads back empty.
            found.sortid = 0;
            Assert.True(courses.Update(found) > 0);
            var changed = courses.GetModelList("courseid=" + id).Single();
            Assert.Equal("改名", changed.coursename);
            Assert.Equal("", changed.sortText);

            var chapters = new B.a_chapter();
            chapters.Add(new M.a_chapter { courseid = id, title = "第一章", orderid = 1, userid = 1, myname = "admin" });
            // One Delete takes both ids; the first course's chapter goes with it.
            Assert.True(courses.Delete(id + "," + loose));
            Assert.Empty(courses.GetModelList("courseid in (" + id + "," + loose + ")"));
            Assert.Empty(chapters.GetModelList("courseid=" + id));
            // No link row remains for the plan once its course is deleted.
            Assert.Equal(0, new B.a_traindetail().GetList("tranid=" + tranid).Tables[0].Rows.Count);
        }

        [Fact]
        public void Chapter_is_added_found_changed_reordered_and_removed()
        {
            var bll = new B.a_chapter();
            // A bare course made only to hold the chapters below.
            int courseid = new B.a_course().Add(new M.a_course { coursename = Unique("课程"), userid = 1, myname = "admin" });
            // Three chapters get orderid 1, 2 and 3 in the order of ids.
            int[] ids = Enumerable.Range(1, 3).Select(i => bll.Add(new M.a_chapter
            {
                courseid = courseid, title = "第" + i + "章", orderid = i, contents = "正文", remarks = "备注", userid = 1, myname = "admin"
            })).ToArray();

            var found = bll.GetModelList("chapterid=" + ids[0]).Single();
            Assert.Equal("第1章", found.title);
            Assert.Equal("正文", found.contents);
            found.title = "序章";
            Assert.True(bll.Update(found) > 0);

            // The list gives the new order, spaces allowed.
            Assert.True(bll.updateOrderbyID(ids[2] + ", " + ids[0] + "," + ids[1]));
            var ordered = bll.GetModelList("courseid=" + courseid + " order by orderid");
            Assert.Equal(new[] { ids[2], ids[0], ids[1] }, ordered.Select(c => c.chapterid).ToArray());
            Assert.Equal(new[] { 1, 2, 3 }, ordered.Select(c => c.orderid).ToArray());
            // The title stored by Update survives the reorder, and ids[0] is now second.
            Assert.Equal("序章", ordered[1].title);

            // Deleting two of the three chapters leaves only ids[2] under the course.
            Assert.True(bll.Delete(ids[0] + "," + ids[1]));
            Assert.Equal(ids[2], bll.GetModelList("courseid=" + courseid).Single().chapterid);
        }

        [Fact]
        public void Learning_record_is_added_found_by_Exists_changed_and_removed()
        {
            var bll = new B.a_learn();
            string title = Unique("学习");
            var model = new M.a_learn
            {
                courseid = 1, chapterid = 2, title = title, begintime = new DateTime(2026, 5, 1, 8, 0, 0),
                experiences = "心得", userid = 1, myname = "admin", kind = 1, finished = 0
            };
            int id = bll.Add(model);
            // Exists takes a where clause, with the title put in single quotes inside it.
            Assert.True(bll.Exists("title='" + title + "' and finished=0"));

            var found = bll.GetModelList("learnid=" + id).Single();
            Assert.Equal(model.begintime, found.begintime);
            Assert.Null(found.endtime);
            found.finished = 1;
            found.endtime = new DateTime(2026, 5, 1, 9, 0, 0);
            Assert.True(bll.Update(found) > 0);
            // Once the record is marked finished, the same clause matches nothing.
            Assert.False(bll.Exists("title='" + title + "' and finished=0"));
            Assert.Equal(found.endtime, bll.GetModelList("learnid=" + id).Single().endtime);

            Assert.True(bll.Delete(id.ToString()));
            // Exists on the key confirms that the row is gone.
            Assert.False(bll.Exists("learnid=" + id));
        }

        [Fact]
        public void Practice_record_is_added_found_changed_and_removed()
        {
            var bll = new B.a_practice();
            var model = new M.a_practice
            {
                tranid = 1, courseid = 2, coursename = "课程", chapterid = "3,4", chapternames = "第一章,第二章",
                title = Unique("练习"), contents = "内容", kind = 1, actionerid = "1", actioners = "甲", userid = 1, myname = "admin"
            };
            int id = bll.Add(model);
            var found = bll.GetModelList("practiceid=" + id).Single();
            // chapterid is a string holding a comma list, and it is stored and read back as given.
            Assert.Equal("3,4", found.chapterid);
            Assert.Equal("第一章,第二章", found.chapternames);
            Assert.Equal("课程", found.coursename);

            found.chapterid = "3";
            found.chapternames = "第一章";
            // Narrowing the record to one chapter replaces both the id list and the names.
            Assert.True(bll.Update(found) > 0);
            Assert.Equal("第一章", bll.GetModelList("practiceid=" + id).Single().chapternames);

            Assert.True(bll.Delete(id.ToString()));
            // Once deleted by its id, the record no longer appears in the list.
            Assert.Empty(bll.GetModelList("practiceid=" + id));
        }
    }
}
