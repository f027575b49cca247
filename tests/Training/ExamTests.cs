/*
 * Round-trips papers, questions, their option items, a user's sittings and their answers through
 * the database. Each test adds its own paper with NewPaper, whose title gets a unique suffix from
 * TrainingTests.Unique. Each test then reads the rows back, checking that decimals, dates and
 * nulls survive, updates them, and deletes them, expecting GetModel to give null. The paper rows
 * of the last two tests stay in the database.
 */
using System;
using System.Linq;
using Xunit;
using B = Allerex.SMS.BLL;
using M = Allerex.SMS.Model;

namespace Allerex.Tests.Training
{
    /// <summary>
    /// Papers, the question bank, exam items, and a user's exams and answers, through the BLL.
    /// </summary>
    public class ExamTests
    {
        /// <summary>
        /// Returns the new paper id. The fractional papertime checks that a decimal keeps its
        /// fraction in the database.
        /// </summary>
        static int NewPaper() => new B.a_paper().Add(new M.a_paper
        {
            courseid = 1, title = TrainingTests.Unique("试卷"), setdate = new DateTime(2026, 6, 1), userid = 1, myname = "admin",
            standard = "60分及格", papertime = 1.5m, sortid = 1, remarks = "备注"
        });

        [Fact]
        public void Paper_is_added_found_changed_and_removed()
        {
            var bll = new B.a_paper();
            int id = NewPaper();
            var found = bll.GetModel(id);
            Assert.Equal(new DateTime(2026, 6, 1), found.setdate);
            Assert.Equal(1.5m, found.papertime);
            Assert.Equal("60分及格", found.standard);

            found.title = "改过";
            found.papertime = 2m;
            // Update writes the model that was read back, so the fields left untouched keep their
            // stored values.
            bll.Update(found);
            var listed = bll.GetModelList("paperid=" + id).Single();
            Assert.Equal("改过", listed.title);
            Assert.Equal(2m, listed.papertime);

            bll.Delete(id);
            Assert.Null(bll.GetModel(id));
        }

        [Fact]
        public void Question_and_its_items_are_added_found_changed_and_removed()
        {
            var exams = new B.a_exams();
            var items = new B.a_examitem();
            int paperid = NewPaper();
            int id = exams.Add(new M.a_exams
            {
                paperid = paperid, sortid = 1, subject = "一加一等于几", answer = "B", sorce = 5m, setdate = new DateTime(2026, 6, 2),
                userid = 1, myname = "admin"
            });
            var found = exams.GetModel(id);
            Assert.Equal("一加一等于几", found.subject);
            Assert.Equal(5m, found.sorce);

            int a = items.Add(new M.a_examitem { examid = id, itemtitle = "A. 1" });
            int b = items.Add(new M.a_examitem { examid = id, itemtitle = "B. 2" });
            items.Update(new M.a_examitem { eitemid = a, examid = id, itemtitle = "A. 3" });
            // Sorting by eitemid puts item a first, showing its new title.
            Assert.Equal(new[] { "A. 3", "B. 2" }, items.GetModelList("examid=" + id + " order by eitemid").Select(i => i.itemtitle).ToArray());
            items.Delete(a);
            // With a deleted, only b is left under the question.
            Assert.Equal(b, items.GetModelList("examid=" + id).Single().eitemid);

            // 7.5 checks that the score keeps its fraction through Update.
            found.sorce = 7.5m;
            found.answer = "C";
            exams.Update(found);
            var listed = exams.GetModelList("paperid=" + paperid).Single();
            Assert.Equal(7.5m, listed.sorce);
            Assert.Equal("C", listed.answer);

            exams.Delete(id);
            Assert.Null(exams.GetModel(id));
        }

        [Fact]
        public void User_exam_and_its_answers_are_added_found_changed_and_removed()
        {
            var exams = new B.a_userexam();
            var answers = new B.a_useranswer();
            int paperid = NewPaper();
            int eid = exams.Add(new M.a_userexam
            {
                userid = 1, myname = "admin", begintime = new DateTime(2026, 6, 3, 9, 0, 0), paperid = paperid, title = "考试"
            });
            var found = exams.GetModel(eid);
            Assert.Equal(new DateTime(2026, 6, 3, 9, 0, 0), found.begintime);
            // A new sitting has no end time and a score of 0 until it is updated.
            Assert.Null(found.endtime);
            Assert.Equal(0m, found.scorce);

            // One answer per question of the sitting; Update changes only the one named by eid and examid.
            answers.Add(new M.a_useranswer { eid = eid, examid = 2, answer = "B", success = 0 });
            answers.Add(new M.a_useranswer { eid = eid, examid = 1, answer = "A", success = 1 });
            answers.Update(new M.a_useranswer { eid = eid, examid = 2, answer = "C", success = 1 });
            // GetModel by eid returns one answer of the sitting, here the one with examid 1.
            Assert.Equal(1, answers.GetModel(eid).examid);
            var both = answers.GetModelList("eid=" + eid + " order by examid");
            Assert.Equal(new[] { "A", "C" }, both.Select(x => x.answer).ToArray());
            // The update also set success to 1, so both answers read 1.
            Assert.Equal(new[] { 1, 1 }, both.Select(x => x.success).ToArray());

            found.endtime = new DateTime(2026, 6, 3, 10, 0, 0);
            found.scorce = 88.5m;
            found.appraise = "良好";
            exams.Update(found);
            var listed = exams.GetModelList("paperid=" + paperid).Single();
            Assert.Equal(88.5m, listed.scorce);
            Assert.Equal("良好", listed.appraise);
            Assert.Equal(found.endtime, listed.endtime);

            // Delete by eid removes every answer of the sitting, since GetModel then finds none.
            answers.Delete(eid);
            Assert.Null(answers.GetModel(eid));
            exams.Delete(eid);
            Assert.Null(exams.GetModel(eid));
        }
    }
}
