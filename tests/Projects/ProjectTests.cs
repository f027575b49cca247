/*
 * Exercises sales flows, and the projects that follow them, against the database through the
 * business layer. Flow, Customer and Project build the test data: a three-stage flow with one
 * task, a bare customer row and a project on that flow. Several Add methods return only a bool, so
 * ids are looked up afterwards through Id by a unique name or code. Tests then check reads,
 * updates, approval state, generated HTML, ordering and copying. They also check the rule that
 * nothing a project uses can be deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Allerex.Common.DBHelper;
using Allerex.SMS.BLL.Interface;
using Xunit;
using B = Allerex.SMS.BLL;
using M = Allerex.SMS.Model;

namespace Allerex.Tests.Projects
{
    public class ProjectTests
    {
        /// <summary>
        /// Eight hex characters from a new GUID, so names built from it do not clash between runs.
        /// </summary>
        static string Unique() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>
        /// Converts the first column of the first row to int; an empty result throws.
        /// </summary>
        static int Id(string sql) { return Convert.ToInt32(SQLHelper.QueryTable(sql).Rows[0][0]); }

        /// <summary>
        /// Counts non-overlapping literal occurrences; the part is escaped so characters such as .
        /// are not read as patterns.
        /// </summary>
        static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }

        // A flow of the given user with stages coded A, B, C (A needs approval) and one task on A; returns its id.
        static int Flow(string name, int userid, out int[] stages, out int task)
        {
            // f_flow.Add returns only a bool, so the id is read back by flow name, which must be
            // unique.
            Assert.True(new B.f_flow().Add(new M.f_flow { flowname = name, purpose = "大客户", mynames = "张三",
                setdate = DateTime.Now, updatetime = DateTime.Now, cycles = 30, descript = "简述", custflow = "采购",
                maxvalue = "C", share = 0, userid = userid }));
            int flowid = Id("select flowid from f_flow where flowname='" + name + "'");
            var stage = new B.f_stage();
            stages = new int[3];
            // Stage i gets order i+1, code A, B or C, and rate 0.25 times (i+1), giving 0.25, 0.50
            // and 0.75; only the first stage has reqcheck.
            for (int i = 0; i < 3; i++)
                stages[i] = stage.Add(new M.f_stage { flowid = flowid, orderbyid = i + 1, stagename = name + i,
                    stagecode = "ABC".Substring(i, 1), standard = "签约", cycles = 5, rate = 0.25m * (i + 1),
                    reqcheck = i == 0 });
            // The task hangs on stage A and is found again by its name.
            Assert.True(new B.f_task().Add(new M.f_task { stageid = stages[0], taskname = "拜访" + name, purpose = "了解",
                execneed = 1, userneed = "销售", budgetmin = 100, budgetmax = 200 }));
            task = Id("select taskid from f_task where taskname='拜访" + name + "'");
            return flowid;
        }

        static int Customer(string name)
        {
            // Raw insert for user 1; the tests need only a name and an id.
            Assert.True(SQLHelper.Execute("insert into c_custbase (custname, userid) values ('" + name + "', 1)"));
            return Id("select custid from c_custbase where custname='" + name + "'");
        }

        // A project of user 5 (person in charge 6) on the flow, with a key customer and participants 5 and 6.
        static int Project(string code, int flowid, int custid)
        {
            // Add takes the key customer id plus the participants as parallel comma lists of ids
            // and names; callers pass custid 0 when no customer is needed.
            Assert.True(new B.f_project().Add(new M.f_project { userid = 5, myname = "李四", gafferid = 6, gaffer = "王五",
                projectcode = code, projectname = "项目" + code, forecastsum = 1000, forecastpay = 500,
                forecastrate = 0.5m, sortid = 1, forecasttime = DateTime.Today, setdate = DateTime.Now, flowid = flowid,
                remark = "备注" }, custid, "5,6", "李四,王五"));
            return Id("select projectid from f_project where projectcode='" + code + "'");
        }

        /// <summary>
        /// Builds a follow-up of the given flow stage for project user 5 with state 0; reqcheck is
        /// left to the caller.
        /// </summary>
        static M.f_followstage Stage(int projectid, int stageid, string code, bool reqcheck)
        {
            return new M.f_followstage { projectid = projectid, stageid = stageid, stagename = "阶段" + code, state = 0,
                begintime = DateTime.Today, planend = DateTime.Today.AddDays(5), teamusers = "李四", teamuserids = "5",
                myname = "李四", userid = 5, setdate = DateTime.Now, updatetime = DateTime.Now, reqcheck = reqcheck,
                rate = 0.5m, gafferid = 6, gaffer = "王五", stagecode = code, valuenum = 1 };
        }

        [Fact]
        public void Flow_is_added_read_changed_shown_and_deleted()
        {
            string name = "流" + Unique();
            var bll = new B.f_flow();
            int[] stages; int task;
            int flowid = Flow(name, 3, out stages, out task);
            M.f_flow flow = bll.GetModel(flowid);
            // maxvalue holds the flow's highest stage code as stored.
            Assert.Equal("C", flow.maxvalue);
            flow.purpose = "中小客户";
            flow.descript = "price<10k";
            Assert.True(bll.Update(flow));
            Assert.Equal("中小客户", bll.GetModel(flowid).purpose);
            string where = "flowid=" + flowid;
            // The HTML holds the unique part of the flow name and the description HTML-encoded, so
            // < becomes &lt;.
            Assert.Contains(name.Substring(1), bll.GetHTMLContent(where, 3));
            Assert.Contains("price&lt;10k", bll.GetHTMLContent(where, 3));
            // With 3, the flow's own userid, the markup has no ShowMsg; with 4 it has two.
            Assert.DoesNotContain("ShowMsg", bll.GetHTMLContent(where, 3));
            Assert.Equal(2, Count(bll.GetHTMLContent(where, 4), "ShowMsg"));
            // Deleting the flow also removes its stages and their task.
            Assert.True(bll.Delete(flowid));
            Assert.Null(bll.GetModel(flowid));
            Assert.Equal(0, Id("select count(*) from f_stage where flowid=" + flowid));
            Assert.Equal(0, Id("select count(*) from f_task where taskid=" + task));
        }

        [Fact]
        public void Flow_is_copied_with_its_stages_and_tasks_to_the_users_listed_or_to_oneself()
        {
            string name = "复" + Unique();
            int[] stages; int task;
            int flowid = Flow(name, 3, out stages, out task);
            var bll = new B.f_flow();
            // The list gives copies for users 7 and 8; an empty list copies to the given user, 9,
            // alone. Each copy keeps the flow name under a new flowid.
            Assert.True(bll.CopyFlow(flowid, 3, "7,8"));
            Assert.True(bll.CopyFlow(flowid, 9, ""));
            DataTable copies = bll.GetList("flowname='" + name + "' and flowid<>" + flowid + " order by userid");
            Assert.Equal(new[] { "7", "8", "9" }, new[] { copies.Rows[0]["userid"].ToString(),
                copies.Rows[1]["userid"].ToString(), copies.Rows[2]["userid"].ToString() });
            int copy = Convert.ToInt32(copies.Rows[0]["flowid"]);
            // The first copy has the three stages in order, with the task on its first stage.
            DataTable copied = new B.f_stage().GetStageList(copy);
            Assert.Equal("ABC", string.Concat(copied.Rows[0]["stagecode"], copied.Rows[1]["stagecode"], copied.Rows[2]["stagecode"]));
            Assert.Equal(1, new B.f_task().GetList("stageid=" + copied.Rows[0]["stageid"]).Rows.Count);
        }

        [Fact]
        public void Stages_and_tasks_of_a_flow_are_kept_reordered_and_shown()
        {
            int[] stages; int task;
            int flowid = Flow("段" + Unique(), 3, out stages, out task);
            var bll = new B.f_stage();
            M.f_stage stage = bll.GetModel(stages[1]);
            Assert.Equal(0.5m, stage.rate);
            stage.stagecode = "A";
            // Code A is already used by another stage of the flow, so the update is refused; D is
            // free and accepted.
            Assert.False(bll.Update(stage));
            stage.stagecode = "D";
            stage.standard = "回款";
            Assert.True(bll.Update(stage));
            Assert.Equal("回款", bll.GetModel(stages[1]).standard);
            stage.standard = new string('款', 100);
            // A 100-character standard is stored in full.
            Assert.True(bll.Update(stage));
            Assert.Equal(stage.standard, bll.GetModel(stages[1]).standard);

            Istate state = bll;
            // UpdataStageOrderBy takes stage ids in the new order: C's stage, then A, then the one
            // recoded D, hence CAD.
            Assert.True(state.UpdataStageOrderBy(stages[2] + "," + stages[0] + "," + stages[1]));
            DataTable list = state.GetStageList(flowid);
            Assert.Equal("CAD", string.Concat(list.Rows[0]["stagecode"], list.Rows[1]["stagecode"], list.Rows[2]["stagecode"]));
            string html = bll.GetHTMLContent("flowid=" + flowid, false);
            // Only stage A has reqcheck, so the approval note appears once. Three stages give two
            // Down.png images, and stage A's rate 0.25 shows as 25.00.
            Assert.Equal(1, Count(html, "审核后进入下一阶段"));
            Assert.Equal(2, Count(html, "Down.png"));
            Assert.Contains("25.00", html);

            var tasks = new B.f_task();
            DataTable rows = tasks.GetList("taskid=" + task);
            // execneeds is derived text: execneed 1 reads 必须执行 and 0 reads 可选.
            Assert.Equal("必须执行", rows.Rows[0]["execneeds"]);
            Assert.True(tasks.Update(new M.f_task { taskid = task, taskname = "回访", purpose = "p", execneed = 0,
                userneed = "u", budgetmin = 1, budgetmax = 2 }));
            Assert.Equal("可选", tasks.GetList("taskid=" + task).Rows[0]["execneeds"]);
            // Task delete takes the stage and task ids; a second delete of the same task returns
            // false.
            Assert.True(tasks.Delete(stages[0], task));
            Assert.False(tasks.Delete(stages[0], task));
            Assert.True(bll.Delete(stages[1], flowid));
            Assert.Null(bll.GetModel(stages[1]));
        }

        [Fact]
        public void What_a_project_uses_of_its_flow_cannot_be_deleted()
        {
            string u = Unique();
            int[] stages; int task;
            int flowid = Flow("用" + u, 3, out stages, out task);
            // custid 0 gives the project no key customer.
            int projectid = Project("U" + u, flowid, 0);
            Assert.True(new B.f_followstage().Add(Stage(projectid, stages[0], "A", false)));
            int followid = Id("select followid from f_followstage where projectid=" + projectid);
            Assert.True(new B.f_followtask().Add(new M.f_followtask { followid = followid, projectid = projectid,
                taskid = task, title = "t", begintime = DateTime.Now, setdate = DateTime.Now, updatetime = DateTime.Now }));
            // The project follows stage A and its task, so the flow, stage A and the task all
            // refuse deletion, while unused stage B can go.
            Assert.False(new B.f_flow().Delete(flowid));
            Assert.False(new B.f_stage().Delete(stages[0], flowid));
            Assert.False(new B.f_task().Delete(stages[0], task));
            Assert.True(new B.f_stage().Delete(stages[1], flowid));
            // After B is gone two stages remain; selected is 1 on stage A, which the project
            // follows, and 0 on the other.
            DataTable pick = new B.f_stage().GetSelectStageList(flowid, projectid);
            Assert.Equal(2, pick.Rows.Count);
            Assert.Equal("1", pick.Rows[0]["selected"].ToString());
            Assert.Equal("0", pick.Rows[1]["selected"].ToString());
        }

        [Fact]
        public void Project_is_added_read_changed_approved_and_deleted_only_by_its_people()
        {
            string u = Unique();
            int[] stages; int task;
            int flowid = Flow("项" + u, 3, out stages, out task);
            int first = Customer("甲" + u), second = Customer("乙" + u);
            int projectid = Project("P" + u, flowid, first);
            var bll = new B.f_project();
            string customer = null, flowname = null, actioners = null, result = null, checkstate = null;
            // The ref values start opposite to what is expected, so the asserts prove GetModel
            // sets them.
            int custid = 0; bool endproject = true, isfinished = true;
            M.f_project project = bll.GetModel(projectid, ref customer, ref flowname, ref actioners, ref result,
                ref checkstate, ref custid, ref endproject, ref isfinished);
            Assert.Equal("项目P" + u, project.projectname);
            Assert.Equal("C", project.maxvalue);
            // In order: key customer name, flow name, participant names, empty checkstate, key
            // customer id, not ended, not finished.
            Assert.Equal(new object[] { "甲" + u, "项" + u, "李四,王五", "", first, false, false },
                new object[] { customer, flowname, actioners, checkstate, custid, endproject, isfinished });

            var contacts = new B.f.f_contactman();
            // A contact recorded under the first customer, before the project moves to the second.
            Assert.True(contacts.Add(new List<M.f.f_contactman> {
                new M.f.f_contactman { projectid = projectid, contactmanid = 1, custid = first, remark = "a", myname = "李四" } }));
            project.projectname = "改" + u;
            // Update takes the new and old key customer ids and the new participant ids and names.
            // Afterwards one participant remains and the project has no contacts left.
            Assert.True(bll.Update(project, second, first, "6", "王五", true));
            bll.GetModel(projectid, ref customer, ref flowname, ref actioners, ref result, ref checkstate, ref custid,
                ref endproject, ref isfinished);
            Assert.Equal(new object[] { "乙" + u, "王五", second }, new object[] { customer, actioners, custid });
            Assert.Equal(1, bll.GetActionerList("projectid=" + projectid).Rows.Count);
            Assert.Equal(0, Id("select count(*) from f_contactman where projectid=" + projectid));

            // SetCheckState puts checkstate 2 on the project, as the next read shows.
            Assert.True(bll.SetCheckState(2, 1, "admin", projectid));
            Assert.Equal(2, bll.GetModel(projectid, ref customer, ref flowname, ref actioners, ref result,
                ref checkstate, ref custid, ref endproject, ref isfinished).checkstate);
            // Delete returns 0 for user 99, who is neither owner nor participant, and 1 for user
            // 6, the person in charge; the participants go with the project.
            Assert.Equal(0, bll.Delete(projectid, 99));
            Assert.Equal(1, bll.Delete(projectid, 6));
            Assert.Null(bll.GetModel(projectid, ref customer, ref flowname, ref actioners, ref result, ref checkstate,
                ref custid, ref endproject, ref isfinished));
            Assert.Equal(0, bll.GetActionerList("projectid=" + projectid).Rows.Count);
        }

        [Fact]
        public void Project_stages_are_added_ordered_changed_approved_shown_and_deleted()
        {
            string u = Unique();
            int[] stages; int task;
            int flowid = Flow("进" + u, 3, out stages, out task);
            int projectid = Project("S" + u, flowid, 0);
            var bll = new B.f_followstage();
            // Only stage A has reqcheck; the third follow-up is coded D for now.
            Assert.True(bll.Add(Stage(projectid, stages[0], "A", true)));
            Assert.True(bll.Add(Stage(projectid, stages[1], "B", false)));
            Assert.True(bll.Add(Stage(projectid, stages[2], "D", false)));
            Istate state = bll;
            DataTable list = state.GetStageList(projectid);
            int a = Convert.ToInt32(list.Rows[0]["followid"]), b = Convert.ToInt32(list.Rows[1]["followid"]),
                c = Convert.ToInt32(list.Rows[2]["followid"]);
            string where = "projectid=" + projectid;
            // For user 5 only two stages carry a 跟踪 button, one fewer than after A is approved
            // below; user 6 gets no ShowMsg and user 7 gets three.
            Assert.Equal(2, Count(bll.GetHTMLContent(where, 5), "value=\"跟踪\""));
            Assert.Equal(0, Count(bll.GetHTMLContent(where, 6), "ShowMsg"));
            Assert.Equal(3, Count(bll.GetHTMLContent(where, 7), "ShowMsg"));

            string stagemodelname = null;
            // GetModel also returns the flow stage's name through stagemodelname.
            M.f_followstage stage = bll.GetModel(c, ref stagemodelname);
            Assert.Equal(stages[2], stage.stageid);
            Assert.Equal("进" + u + "2", stagemodelname);
            stage.stagecode = "C";
            stage.endtime = DateTime.Today.AddDays(8);
            stage.cycles = 5;
            // Update takes the previous code; after recoding D to C the project's projectvalue
            // reads ABC.
            Assert.True(bll.Update(stage, "D"));
            // compare reads 3 once the new end time and cycles are saved.
            Assert.Equal(3, bll.GetModel(c, ref stagemodelname).compare);
            string customer = null, flowname = null, actioners = null, result = null, checkstate = null;
            int custid = 0; bool endproject = false, isfinished = false;
            Assert.Equal("ABC", new B.f_project().GetModel(projectid, ref customer, ref flowname, ref actioners,
                ref result, ref checkstate, ref custid, ref endproject, ref isfinished).projectvalue);
            // isfinished comes back true, and customer is empty because the project has no key
            // customer.
            Assert.True(isfinished);
            Assert.Equal("", customer);

            stage = bll.GetModel(a, ref stagemodelname);
            stage.state = 8;
            Assert.True(bll.Update(stage, "A"));
            // After state 8 and approval, stage A gets its 跟踪 button too, making three.
            Assert.True(bll.SetCheckState(2, a));
            Assert.Equal(3, Count(bll.GetHTMLContent(where, 5), "value=\"跟踪\""));

            // Reorders by follow-up ids, putting C first.
            Assert.True(state.UpdataStageOrderBy(c + "," + a + "," + b));
            Assert.Equal(c, Convert.ToInt32(state.GetStageList(projectid).Rows[0]["followid"]));
            Assert.True(bll.Delete(b, projectid));
            // A second delete of the same follow-up stage returns false.
            Assert.False(bll.Delete(b, projectid));
            Assert.Equal(2, bll.GetList(where).Rows.Count);
        }

        [Fact]
        public void Follow_up_tasks_are_added_read_both_ways_changed_approved_and_deleted()
        {
            string u = Unique();
            int[] stages; int task;
            int flowid = Flow("任" + u, 3, out stages, out task);
            int custid = Customer("丙" + u);
            int projectid = Project("T" + u, flowid, custid);
            var stagebll = new B.f_followstage();
            Assert.True(stagebll.Add(Stage(projectid, stages[0], "A", false)));
            int followid = Convert.ToInt32(stagebll.GetStageList(projectid).Rows[0]["followid"]);
            var bll = new B.f_followtask();
            Assert.True(bll.Add(new M.f_followtask { followid = followid, projectid = projectid, taskid = task,
                title = "拜访" + u, contents = "内容", begintime = DateTime.Now, mustdo = true, actionerid = "5",
                actioners = "李四", myname = "李四", userid = 5, forecastcost = 10, setdate = DateTime.Now,
                updatetime = DateTime.Now }));
            DataRow row = bll.GetList("projectid=" + projectid).Rows[0];
            Assert.Equal("项目T" + u, row["projectname"]);
            int actionid = Convert.ToInt32(row["actionid"]);

            string taskname = null, stagename = null, custids = null;
            int stageid = 0; bool ended = true;
            // GetModel2 fills the task and flow stage names, the stage id, the project's customer
            // ids as text, and whether the project is ended.
            M.f_followtask action = bll.GetModel2(actionid, 0, ref taskname, ref stagename, ref stageid, ref custids, ref ended);
            Assert.Equal(new object[] { "拜访任" + u, "任" + u + "0", stages[0], custid.ToString(), false, true },
                new object[] { taskname, stagename, stageid, custids, ended, action.mustdo });
            action.success = true;
            action.state = 3;
            action.endtime = DateTime.Now;
            Assert.True(bll.Update(action));
            Assert.True(bll.SetCheckState(1, actionid));

            // Closing the project makes the later GetModel report ended as true.
            Assert.True(new B.f.f_endproject().Add(new M.f.f_endproject { projectid = projectid, factsum = 900,
                setdate = DateTime.Now }));
            action = bll.GetModel(actionid, task, ref taskname, ref custids, ref ended);
            Assert.Equal(new object[] { true, 3, 1, true }, new object[] { action.success, action.state, action.checkstate, ended });
            // With action id 0 no model is returned, but taskname is still filled from the task
            // id.
            Assert.Null(bll.GetModel(0, task, ref taskname, ref custids, ref ended));
            Assert.Equal("拜访任" + u, taskname);
            Assert.True(bll.Delete(actionid, projectid));
            Assert.Equal(0, bll.GetList("actionid=" + actionid).Rows.Count);
        }

        [Fact]
        public void Project_customers_contacts_needs_and_closing_are_kept()
        {
            string u = Unique();
            int[] stages; int task;
            int projectid = Project("C" + u, Flow("客" + u, 3, out stages, out task), 0);
            int custid = Customer("丁" + u);

            var customers = new B.f.f_customer();
            Assert.True(customers.Add(new M.f.f_customer { projectid = projectid, custid = custid, iskey = true,
                sortid = 1, remark = "r", userid = 5, myname = "李四" }));
            int fcustid = Id("select fcustid from f_customer where projectid=" + projectid);
            Assert.True(customers.Update(new M.f.f_customer { fcustid = fcustid, iskey = false, sortid = 2, remark = "改" }));
            // GetCustList returns the project's customer ids as text.
            Assert.Equal(custid.ToString(), customers.GetCustList(projectid));

            var contacts = new B.f.f_contactman();
            Assert.True(contacts.Add(new List<M.f.f_contactman> {
                new M.f.f_contactman { projectid = projectid, contactmanid = 1, sortid = 1, custid = custid, remark = "它's", userid = 5, myname = "李四" },
                new M.f.f_contactman { projectid = projectid, contactmanid = 2, sortid = 1, custid = custid, remark = "b", userid = 5, myname = "李四" } }));
            int first = Id("select min(fcontactmanid) from f_contactman where projectid=" + projectid);
            // The apostrophe in the remark is stored unchanged.
            Assert.Equal("它's", SQLHelper.QueryTable("select remark from f_contactman where fcontactmanid=" + first).Rows[0][0]);
            // Update sets sortid 3 and a note text on that contact.
            Assert.True(contacts.Update(first, 3, "要点"));
            Assert.Equal(3, Id("select sortid from f_contactman where fcontactmanid=" + first));
            Assert.True(contacts.Delete(first));
            // Removing the customer also removes its remaining contact on the project, and
            // GetCustList then returns empty text.
            Assert.True(customers.Delete(fcustid, custid, projectid));
            Assert.Equal("", customers.GetCustList(projectid));
            Assert.Equal(0, Id("select count(*) from f_contactman where projectid=" + projectid));

            var needs = new B.f.f_custneeds();
            Assert.True(needs.Add(new M.f.f_custneeds { projectid = projectid, userid = 5, myname = "李四",
                setdate = DateTime.Now, title = "需" + u, custid = custid, needer = "赵", important = 1 }));
            // The need is found by its unique title and re-read by needid.
            M.f.f_custneeds need = needs.GetModel(Convert.ToInt32(needs.GetList("title='需" + u + "'").Rows[0]["needid"]));
            need.needs = "需要";
            need.backtime = DateTime.Today;
            Assert.True(needs.Update(need));
            Assert.Equal("需要", needs.GetModel(need.needid).needs);
            Assert.True(needs.Delete(need.needid));
            Assert.Null(needs.GetModel(need.needid));

            var end = new B.f.f_endproject();
            Assert.True(end.Add(new M.f.f_endproject { projectid = projectid, factsum = 900, factpay = 800,
                factprofit = 100, checkmanid = "1", checkman = "admin", setdate = DateTime.Now, remarks = "结" }));
            M.f.f_endproject closing = end.GetModel(projectid);
            closing.factsum = 950;
            Assert.True(end.Update(closing));
            // Approving the closing sets acceptstate 2; afterwards the project has an endtime and
            // reads as ended.
            Assert.True(end.SetCheckState(2, projectid));
            closing = end.GetModel(projectid);
            Assert.Equal(new object[] { 950m, 2 }, new object[] { closing.factsum, closing.acceptstate });
            string customer = null, flowname = null, actioners = null, result = null, checkstate = null;
            int cust = 0; bool endproject = false, isfinished = true;
            Assert.NotNull(new B.f_project().GetModel(projectid, ref customer, ref flowname, ref actioners, ref result,
                ref checkstate, ref cust, ref endproject, ref isfinished).endtime);
            Assert.True(endproject);
        }
    }
}
