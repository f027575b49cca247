/*
 * Runs the curve and base business objects against the database. Two curves are added, listed by
 * title, updated, and then removed together through one comma-separated id list. A second test
 * checks that updating a curveid that is not there returns 0. A third stores a registration code
 * with no matching machine code, reads the result back, and always clears the code afterwards.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace Allerex.Tests.Core
{
    public class CurvesTests
    {
        /// <summary>
        /// Listed passes a where text to GetList and sorts the rows by curveid, so rows[0] always
        /// comes from the earlier Add.
        /// </summary>
        static DataRow[] Listed(Allerex.SMS.BLL.o_curves bll, string title)
        {
            return bll.GetList("title='" + title + "'").Tables[0].Rows.Cast<DataRow>().OrderBy(r => (int)r["curveid"]).ToArray();
        }

        [Fact]
        public void A_sales_curve_is_added_listed_updated_and_deleted_by_a_list_of_ids()
        {
            var bll = new Allerex.SMS.BLL.o_curves();
            // As Editcurves saves a new curve; the second leaves remark unset, which goes as NULL.
            var model = new Allerex.SMS.Model.o_curves { userid = 1, title = "新客户跟踪", remark = "三天一次", secondCon = 3, thirdCon = 7, fourthCon = 15, fifthCon = 30, everyCon = 60, myname = "张三" };
            // Add returns the new curveid, and later adds get larger ids.
            int first = bll.Add(model);
            int second = bll.Add(new Allerex.SMS.Model.o_curves { userid = 1, title = "新客户跟踪", secondCon = 1, myname = "张三" });
            Assert.True(first > 0);
            Assert.True(second > first);

            DataRow[] rows = Listed(bll, "新客户跟踪");
            Assert.Equal(new[] { first, second }, rows.Select(r => (int)r["curveid"]));
            Assert.Equal("三天一次", rows[0]["remark"]);
            Assert.Equal(System.DBNull.Value, rows[1]["remark"]);

            // Update finds the row by curveid, so curveid is set from Add's result before the
            // changed fields are saved.
            model.curveid = first;
            model.title = "老客户回访";
            model.everyCon = 90;
            Assert.True(bll.Update(model) > 0);
            // Single proves that only the updated curve carries the new title and that it kept its
            // id.
            DataRow updated = Listed(bll, "老客户回访").Single();
            Assert.Equal(90, updated["everyCon"]);
            Assert.Equal(first, updated["curveid"]);

            // Delete takes ids joined by commas and removes both curves in one call. Deleting an
            // id that is already gone returns false.
            Assert.True(bll.Delete(first + "," + second));
            Assert.Empty(Listed(bll, "老客户回访"));
            Assert.Empty(Listed(bll, "新客户跟踪"));
            Assert.False(bll.Delete(first.ToString()));
        }

        [Fact]
        public void An_update_of_a_curve_that_does_not_exist_returns_zero()
        {
            var model = new Allerex.SMS.Model.o_curves { curveid = int.MaxValue, title = "无", secondCon = 1 };
            Assert.Equal(0, new Allerex.SMS.BLL.o_curves().Update(model));
        }

        [Fact]
        public void The_seed_row_is_not_registered_and_a_code_without_its_machine_code_is_refused()
        {
            var bll = new Allerex.SMS.BLL.sys_base();
            // IsRegist gives 0 for the stored row before any code is written.
            Assert.Equal(0, bll.IsRegist());
            try
            {
                // The 35-character code is stored in full, yet IsRegist then gives -1 because it
                // matches no machine code.
                Assert.True(bll.Update("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY-Z0123"));
                Assert.Equal(35, bll.GetModel().regcode.Length);
                Assert.Equal(-1, bll.IsRegist());
            }
            finally
            {
                // The finally block writes an empty code, so the refused code does not stay behind
                // whether or not the asserts passed.
                bll.Update(string.Empty);
            }
        }
    }
}
