/*
 * Drives the curve form as a user would. Each test signs in through Program.SignIn, opens the form
 * with a mode flag, types into its named text boxes and clicks a toolbar button by caption. It
 * then checks the status text, whether the form is still open, and the o_curves row. Sign-in comes
 * first because the saved row takes the signed-in user's id and name. Saved reads the row straight
 * from the table, so the check does not depend on the form's model.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Allerex.Common.DBHelper;
using Allerex.SMS.Win.o;
using DevComponents.DotNetBar;
using Xunit;
using BLL = Allerex.SMS.BLL;
using Model = Allerex.SMS.Model;
using Win = Allerex.SMS.Win;

namespace Allerex.Tests.Program
{
    /// <summary>
    /// The program's start (sign-in) and the curve dialog as the start opens it.
    /// </summary>
    public class EditcurvesTests
    {
        /// <summary>
        /// SignIn returns null on success and a message otherwise. As the tests use it, flag 1
        /// opens the form for a new curve and 0 edits the given model. The model is set before
        /// Show, and the boxes show its values once the form is open.
        /// </summary>
        static Editcurves Open(int flag, Model.o_curves model)
        {
            Assert.Null(Win.Program.SignIn("admin", "admin"));
            var form = new Editcurves { flag = flag };
            if (model != null) form.model = model;
            form.Show();
            return form;
        }

        /// <summary>
        /// Buttons live on the form's single Bar and are picked by caption; PerformClick runs the
        /// handler before returning.
        /// </summary>
        static void Click(Editcurves form, string text)
        {
            form.Controls.OfType<Bar>().Single().Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static string Box(Editcurves form, string name)
        {
            return form.Controls[name].Text;
        }

        /// <summary>
        /// The values fill the five count boxes in the order second, third, fourth, fifth, every,
        /// so at least five are needed.
        /// </summary>
        static void Fill(Editcurves form, string title, string remark, params int[] days)
        {
            form.Controls["txttitle"].Text = title;
            form.Controls["txtremark"].Text = remark;
            string[] boxes = { "txtsecondCon", "txtthirdCon", "txtfourthCon", "txtfifthCon", "txteveryCon" };
            for (int i = 0; i < boxes.Length; i++) form.Controls[boxes[i]].Text = days[i].ToString();
        }

        /// <summary>
        /// The status text is the only Label inside the lbltimer control on the Bar.
        /// </summary>
        static string Message(Editcurves form)
        {
            return form.Controls.OfType<Bar>().Single().Controls.OfType<SelsaNia.lbltimer>().Single()
                .Controls.OfType<Label>().Single().Text;
        }

        static DataRow Saved(int curveid)
        {
            return SQLHelper.GetDataBySql("curveid,userid,title,remark,secondCon,thirdCon,fourthCon,fifthCon,everyCon,myname",
                "o_curves", "curveid=" + curveid).Rows.Cast<DataRow>().Single();
        }

        [Fact]
        public void New_curve_is_saved_for_the_signed_in_user_and_save_and_continue_clears_the_form()
        {
            string title = "曲线" + DateTime.Now.Ticks % 100000000;
            using (var form = Open(1, null))
            {
                Model.o_curves sent = null;
                object flag = null;
                // CallMessage passes the flag as sender and the saved model as e, which gives the
                // test the new curveid.
                form.CallMessage += (sender, e) => { flag = sender; sent = e; };
                Fill(form, title, "新客户", 1, 2, 3, 5, 7);
                Click(form, "保存并继续添加");

                Assert.Equal("操作成功", Message(form));
                Assert.Equal(1, flag);
                var row = Saved(sent.curveid);
                // userid 1 and the administrator name come from the sign-in, not from the form.
                Assert.Equal(new object[] { 1, title, "新客户", 1, 2, 3, 5, 7, "系统管理员" },
                    new[] { "userid", "title", "remark", "secondCon", "thirdCon", "fourthCon", "fifthCon", "everyCon", "myname" }
                        .Select(c => row[c]));

                // Save and continue clears the text boxes, puts 0 in every count box, keeps the
                // labels and leaves the form open.
                Assert.Equal(new[] { "", "", "0", "0", "0", "0", "0" },
                    new[] { "txttitle", "txtremark", "txtsecondCon", "txtthirdCon", "txtfourthCon", "txtfifthCon", "txteveryCon" }
                        .Select(n => Box(form, n)));
                Assert.Equal("曲线名称:", Box(form, "label1"));
                Assert.False(form.IsDisposed);

                Model.o_curves first = sent;
                Fill(form, title + "续", "", 2, 2, 2, 2, 2);
                Click(form, "保存并继续添加");
                // The second save passes a new model object and the first keeps its title, so each
                // save builds its own model.
                Assert.NotSame(first, sent);
                Assert.Equal(title, first.title);
            }
        }

        [Fact]
        public void Curve_opened_for_editing_is_updated_and_the_dialog_closes()
        {
            var model = new Model.o_curves { title = "旧曲线", remark = "旧", secondCon = 1, thirdCon = 1, fourthCon = 1,
                fifthCon = 1, everyCon = 1, userid = 1, myname = "系统管理员" };
            // The curve is inserted through the business layer first so the form edits an existing
            // row.
            model.curveid = new BLL.o_curves().Add(model);
            var form = Open(0, model);
            Assert.Equal("旧曲线", Box(form, "txttitle"));
            Fill(form, "新曲线", "改过", 2, 4, 6, 8, 10);
            Click(form, "保存关闭");

            // Save and close updates the row in place and disposes the form.
            Assert.True(form.IsDisposed);
            var row = Saved(model.curveid);
            Assert.Equal(new object[] { "新曲线", "改过", 2, 4, 6, 8, 10 },
                new[] { "title", "remark", "secondCon", "thirdCon", "fourthCon", "fifthCon", "everyCon" }.Select(c => row[c]));
        }

        [Fact]
        public void Empty_title_or_count_is_refused_and_nothing_is_saved()
        {
            // Row counts before and after show that neither refused save inserted anything.
            int before = new BLL.o_curves().GetAllList().Tables[0].Rows.Count;
            using (var form = Open(1, null))
            {
                Fill(form, "", "备注", 1, 2, 3, 4, 5);
                Click(form, "保存关闭");

                Assert.Equal("曲线名称不能为空", Message(form));
                Assert.False(form.IsDisposed);

                Fill(form, "曲线", "备注", 1, 2, 3, 4, 5);
                // An empty count box is refused with the number message.
                form.Controls["txteveryCon"].Text = "";
                Click(form, "保存关闭");
                Assert.Equal("请输入有效的数字", Message(form));
                Assert.False(form.IsDisposed);
            }
            Assert.Equal(before, new BLL.o_curves().GetAllList().Tables[0].Rows.Count);
        }

        [Fact]
        public void Sign_in_with_a_wrong_password_is_refused()
        {
            Assert.Equal("用户名或密码错误", Win.Program.SignIn("admin", "wrong"));
        }
    }
}
