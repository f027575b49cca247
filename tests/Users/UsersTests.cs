/*
 * Exercises users, departments, roles and rights through the BLL against the database, and
 * provides the helpers that SettingsTests reaches through using static. Unique builds run-unique
 * names, NewUser and NewDepartment create rows and return their ids, and Login wraps the long
 * ref-parameter sign-in so that each test reads only the result code, user id, right set and
 * department name. Most tests create their own rows, exercise one rule, such as refusing a
 * duplicate name or refusing a delete while data still depends on a row, and then remove what they
 * made, children before parents. Results are compared as id arrays in row order, so the order a
 * BLL method returns is part of what is checked.
 */
using System;
using System.Data;
using System.Linq;
using Allerex.Common.DBHelper;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;

namespace Allerex.Tests.Users
{
    /// <summary>
    /// Users, departments, roles and rights through the BLL. Rows of other modules' tables that a job
    /// reads (customers, orders, notices, ...) are written with those tables' own columns.
    /// </summary>
    public class UsersTests
    {
        /// <summary>
        /// A counter shared by every Unique call in the process, so two names made within the same
        /// millisecond still differ.
        /// </summary>
        static int sequence;

        // Other modules' tests stand for users by small fixed ids (5, 7, 8) and own rows under them, which would
        // keep a user made here from being deleted: the users made here are numbered above those.
        static UsersTests()
        {
            // A static constructor runs once, before the first use of any static member, and that
            // includes Unique or NewUser called from SettingsTests.
            SQLHelper.Execute("alter table u_users auto_increment = 1000");
        }

        /// <summary>
        /// Ticks / 10000 is the time in milliseconds, and % 10000000 keeps its last seven digits;
        /// the incremented sequence is then appended. For example, prefix "u", millisecond digits
        /// 1234567 and sequence 3 give "u12345673".
        /// </summary>
        internal static string Unique(string prefix)
        {
            return prefix + (DateTime.Now.Ticks / 10000 % 10000000) + (++sequence);
        }

        /// <summary>
        /// Returns the code the BLL gives: 1 when signed in, 0 for a wrong name or password, and 2
        /// for a closed account, as the tests below show. The ref locals the caller does not need
        /// are created and discarded here.
        /// </summary>
        static int Login(string username, string pwd, out int userid, out string rightset, out string departmentName)
        {
            userid = 0; rightset = null; departmentName = null;
            int departmentid = 0, roleid = 0;
            string myname = null, rolename = null, mobile = null, shortphone = null;
            return new BLL.u_users().Login(username, pwd, ref userid, ref myname, ref departmentid, ref departmentName,
                ref rightset, ref roleid, ref rolename, ref mobile, ref shortphone);
        }

        internal static int NewUser(string userName, int roleid, int departmentid)
        {
            // Every user made here has the password "pw" and a display name of "员工" followed by
            // the user name, and tests in both files rely on both values.
            var model = new Model.u_users { userName = userName, passwords = "pw", myname = "员工" + userName, sex = true,
                roleid = roleid, departmentid = departmentid, isopen = true, shortphone = "801" };
            int userid = 0;
            // Add returns 1 on success and fills the new id by ref. The assertion stops a test at
            // once if the user could not be made.
            Assert.Equal(1, new BLL.u_users().Add(model, ref userid));
            return userid;
        }

        internal static int NewDepartment(string name, int parentid)
        {
            // Layer is fixed at 2 whatever the parent, and Add returns the new departmentid.
            return new BLL.u_department().Add(new Model.u_department { departmentName = name, parentid = parentid, layer = 2 });
        }

        static int[] Ids(DataTable table, string column)
        {
            // Keeps row order, so a comparison with an exact array checks the order the BLL
            // returned as well as the ids.
            return table.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[column])).ToArray();
        }

        [Fact]
        public void Administrator_signs_in_with_every_right_and_wrong_credentials_are_refused()
        {
            int userid; string rightset, departmentName;
            // The built-in admin signs in with user id 1, a department name, and a right set
            // listing every right in sys_right. Both sides are sorted before comparing because the
            // order inside rightset is not checked.
            Assert.Equal(1, Login("admin", "admin", out userid, out rightset, out departmentName));
            Assert.Equal(1, userid);
            Assert.NotEqual("", departmentName);
            var rights = Ids(new BLL.sys_right().GetAllList(), "rigthid");
            Assert.Equal(rights.OrderBy(i => i), rightset.Split(',').Select(int.Parse).OrderBy(i => i));

            // The password comparison is case-sensitive, so the upper-case password is refused. A
            // name that was never created is refused the same way.
            Assert.Equal(0, Login("admin", "ADMIN", out userid, out rightset, out departmentName));
            Assert.Equal(0, Login(Unique("none"), "admin", out userid, out rightset, out departmentName));
        }

        [Fact]
        public void User_is_added_found_changed_and_removed()
        {
            var bll = new BLL.u_users();
            string name = Unique("u");
            int userid = NewUser(name, 1, 1);
            Assert.True(bll.Exists(name));
            Assert.Equal(1, bll.GetList("userName='" + name + "'").Rows.Count);

            var model = bll.GetModel(userid);
            Assert.Equal("员工" + name, model.myname);
            Assert.True(model.isopen);
            model.myname = "改名";
            model.mobile = "13900000000";
            model.address = "北京";
            // Update changes the name, mobile and address, while shortphone and roleid are written
            // through AdminUpdate. The read-back confirms both paths, plus the head picture and
            // the online flag.
            Assert.True(bll.Update(model));
            model.shortphone = "802";
            model.roleid = 1;
            Assert.True(bll.AdminUpdate(model));
            Assert.True(bll.UpdateHeadPic(new byte[] { 1, 2, 3 }, userid));
            Assert.True(bll.UpdateOnlineState(true, userid));

            model = bll.GetModel(userid);
            Assert.Equal("改名", model.myname);
            Assert.Equal("13900000000", model.mobile);
            Assert.Equal("802", model.shortphone);
            Assert.Equal(new byte[] { 1, 2, 3 }, model.headpic);
            Assert.True(model.online);

            // After Delete, Exists is false and GetModel returns null rather than an empty model.
            Assert.True(bll.Delete(userid));
            Assert.False(bll.Exists(name));
            Assert.Null(bll.GetModel(userid));
        }

        [Fact]
        public void User_name_password_and_open_state_rules()
        {
            var bll = new BLL.u_users();
            string name = Unique("u");
            int userid = NewUser(name, 1, 1);
            int again = -1;
            // A second user with a taken name is refused: Add returns 0 and sets the ref id to 0,
            // which is why again starts at -1.
            Assert.Equal(0, bll.Add(new Model.u_users { userName = name, passwords = "x", myname = "重名", roleid = 1, departmentid = 1 }, ref again));
            Assert.Equal(0, again);
            Assert.False(bll.Exists(Unique("none")));

            // UpdatePassword checks the old password first and changes it only when given "pw".
            // After that, the old password no longer signs in.
            Assert.False(bll.UpdatePassword("bad", "new", userid));
            Assert.True(bll.UpdatePassword("pw", "new", userid));
            int signedIn; string rightset, departmentName;
            Assert.Equal(0, Login(name, "pw", out signedIn, out rightset, out departmentName));
            Assert.Equal(1, Login(name, "new", out signedIn, out rightset, out departmentName));
            Assert.Equal(userid, signedIn);

            // UpdateOpenState takes a comma list of ids, here with an extra non-numeric item. The
            // user still ends up closed, and Login then returns 2 even with the right password.
            bll.UpdateOpenState(false, userid + ",x");
            Assert.Equal(2, Login(name, "new", out signedIn, out rightset, out departmentName));
            bll.UpdateOpenState(true, userid.ToString());
            Assert.Equal(1, Login(name, "new", out signedIn, out rightset, out departmentName));
        }

        [Fact]
        public void User_owning_data_is_kept_until_the_data_is_handed_over()
        {
            var bll = new BLL.u_users();
            string name = Unique("u");
            int userid = NewUser(name, 1, 1);
            Assert.True(SQLHelper.Execute("insert into c_custbase (userid, myname, custname, setdate, updatetime) values ("
                + userid + ", '员工', '" + Unique("客户") + "', getdate(), getdate())"));
            // Reads the c_custbase row of the transfer summary, whose num column counts the
            // customers this user owns.
            Func<int> owned = () => Convert.ToInt32(bll.GetDataTransferObject(userid).Select("object='c_custbase'")[0]["num"]);
            Assert.Equal(1, owned());

            // A user who still owns customers cannot be deleted.
            Assert.False(bll.Delete(userid));
            // Handing over data for the u_users object is refused. Handing over c_custbase moves
            // the customers to user 1 and brings the count to 0.
            Assert.False(bll.UserDataTransfer(userid, "员工", "u_users", 1, "系统管理员"));
            Assert.True(bll.UserDataTransfer(userid, "员工", "c_custbase", 1, "系统管理员"));
            Assert.Equal(0, owned());
            // Once nothing is owned the delete succeeds, and a second delete of the same id
            // returns false.
            Assert.True(bll.Delete(userid));
            Assert.False(bll.Delete(userid));
        }

        [Fact]
        public void Department_is_added_listed_with_its_subtree_changed_and_removed()
        {
            var bll = new BLL.u_department();
            int parent = NewDepartment(Unique("部"), 1);
            int child = NewDepartment(Unique("组"), parent);
            // Both the BLL and the common helper return the department itself followed by its
            // child, in that order.
            Assert.Equal(new[] { parent, child }, Ids(bll.GetDownDepartments(parent), "departmentid"));
            Assert.Equal(new[] { parent, child }, Ids(new BLL.common.GetDepartmentListByID().DepartmentList(parent), "departmentid"));
            Assert.Contains(child, Ids(bll.GetAllList(), "departmentid"));

            Assert.True(bll.Update(new Model.u_department { departmentid = child, departmentName = "新名", manager = "经理", remark = "r" }));
            Assert.Equal("新名", bll.GetList("departmentid=" + child).Rows[0]["departmentName"]);

            // The child is removed before its parent, and afterwards the parent's subtree is
            // empty.
            Assert.True(bll.Delete(child));
            Assert.True(bll.Delete(parent));
            Assert.Empty(bll.GetDownDepartments(parent).Rows.Cast<DataRow>());
        }

        [Fact]
        public void Departments_users_and_subordinates_form_one_tree_and_guard_their_deletion()
        {
            var departments = new BLL.u_department();
            var users = new BLL.u_users();
            int parent = NewDepartment(Unique("部"), 1);
            int child = NewDepartment(Unique("组"), parent);
            int boss = NewUser(Unique("b"), 1, parent);
            int member = NewUser(Unique("m"), 1, child);

            // Both departments hold users, so neither can be deleted, and the parent also still
            // has its child.
            Assert.False(departments.Delete(parent));
            Assert.False(departments.Delete(child));

            Assert.Equal(new[] { member }, Ids(new BLL.common.GetUsersByDepartmentID().GetUsers(child), "userid"));
            // GetDownUserList gives the users under a user's department subtree: the boss sees the
            // member, the member sees nobody, and admin id 1 sees the member as well.
            Assert.Equal(new[] { member }, Ids(users.GetDownUserList(boss), "userid"));
            Assert.Empty(Ids(users.GetDownUserList(member), "userid"));
            Assert.Contains(member, Ids(users.GetDownUserList(1), "userid"));

            // Users(1, boss, 0) builds the boss's own tree. Department rows come first, parent
            // then child, and the user rows marked isuser=1 are the boss and then the member. With
            // 0 as the first argument the tree covers the whole company and includes admin id 1.
            DataTable own = new BLL.common.GetUsersTree().Users(1, boss, 0);
            Assert.Equal(new[] { parent, child }, Ids(own, "id").Take(2));
            Assert.Equal(new[] { boss, member }, own.Select("isuser=1").Select(r => Convert.ToInt32(r["id"])));
            DataTable all = new BLL.common.GetUsersTree().Users(0, boss, 0);
            Assert.Contains(all.Select("isuser=1"), r => Convert.ToInt32(r["id"]) == 1);

            // Removing the member empties the child department, so it can now be deleted.
            Assert.True(users.Delete(member));
            Assert.True(departments.Delete(child));
        }

        [Fact]
        public void Role_is_added_renamed_given_rights_and_removed_unless_in_use()
        {
            var bll = new BLL.u_role();
            int roleid = bll.Add(Unique("角色"));
            // A role name containing a single quote is stored and read back unchanged.
            Assert.True(bll.UpdateRoleName(roleid, "销售'员"));
            // The right set is stored as the given comma string, and a user with this role gets it
            // back verbatim on sign-in.
            Assert.True(bll.UpdateRightlist(roleid, "1,11,12"));
            DataRow row = bll.GetList("roleID=" + roleid).Rows[0];
            Assert.Equal("销售'员", row["rolename"]);
            Assert.Equal("1,11,12", row["rightset"]);
            Assert.Contains(roleid, Ids(bll.GetAllList(), "roleID"));

            string name = Unique("u");
            int userid = NewUser(name, roleid, 1);
            int signedIn; string rightset, departmentName;
            Assert.Equal(1, Login(name, "pw", out signedIn, out rightset, out departmentName));
            Assert.Equal("1,11,12", rightset);
            // A role still assigned to a user cannot be deleted. Once that user is removed, it
            // can.
            Assert.False(bll.Delete(roleid));
            Assert.True(new BLL.u_users().Delete(userid));
            Assert.True(bll.Delete(roleid));
            Assert.Equal(0, bll.GetList("roleID=" + roleid).Rows.Count);
        }

        [Fact]
        public void Rights_form_a_tree_of_modules()
        {
            DataTable rights = new BLL.sys_right().GetAllList();
            // Top-level rights have parentid 0 and layer 1, and every other right's parentid must
            // name an existing right, so the rights form one tree.
            var top = rights.Select("parentid=0");
            Assert.NotEmpty(top);
            Assert.All(top, r => Assert.Equal(1, Convert.ToInt32(r["layer"])));
            var ids = Ids(rights, "rigthid");
            Assert.All(rights.Select("parentid<>0"), r => Assert.Contains(Convert.ToInt32(r["parentid"]), ids));
        }
    }
}
