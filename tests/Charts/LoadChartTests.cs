/*
 * Draws small hand-made tables with LoadChart on a ZedGraphControl and checks the resulting
 * GraphPane: the title built from the given name and the chart kind, the curves and their values,
 * the axis labels and the text objects that carry value labels and totals. Table builds the input
 * from label and value pairs, and Texts collects the text of every TextObj on the pane for
 * comparison.
 */
using System.Data;
using System.Linq;
using Allerex.SMS.Win.commonclass;
using Xunit;
using ZedGraph;

namespace Allerex.Tests.Charts
{
    /// <summary>
    /// LoadChart (Allerex.SMS.Win) drawing a chart table (optionText, custnum as the procedures return them) on a ZedGraphControl.
    /// </summary>
    public class LoadChartTests
    {
        /// <summary>
        /// Arguments are read in pairs, so an odd count throws when the last label has no value;
        /// custnum is typed object so one table can mix long counts and decimal sums as the
        /// procedures return them.
        /// </summary>
        static DataTable Table(params object[] rows)
        {
            var dt = new DataTable();
            dt.Columns.Add("optionText", typeof(string));
            dt.Columns.Add("custnum", typeof(object));
            for (int i = 0; i < rows.Length; i += 2)
                dt.Rows.Add(rows[i], rows[i + 1]);
            return dt;
        }

        static string[] Texts(GraphPane pane)
        {
            return pane.GraphObjList.OfType<TextObj>().Select(t => t.Text).ToArray();
        }

        [Fact]
        public void Bar_chart_has_one_series_per_row_with_its_value_label_and_bar_labels()
        {
            using (var zed = new ZedGraphControl())
            {
                // Kind 0 draws bars; the zero-valued 报价 row still gets its own series and axis
                // label.
                new LoadChart().Load(zed, Table("咨询", 3L, "报价", 0L, "成交", 12.5m), "机会", "阶段", "数量", 0);
                GraphPane pane = zed.GraphPane;
                Assert.Equal("机会柱状图", pane.Title.Text);
                Assert.Equal(new[] { "咨询", "报价", "成交" }, pane.CurveList.Select(c => c.Label.Text).ToArray());
                Assert.Equal(new[] { "咨询", "报价", "成交" }, pane.XAxis.Scale.TextLabels);
                // Series i holds row i's value at i and 0 elsewhere.
                Assert.Equal(new[] { 0, 0, 12.5 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[2].Points[i].Y).ToArray());
                // Each series is checked at its own index, where it carries its row's value.
                Assert.Equal(new[] { 3.0, 0, 12.5 }, Enumerable.Range(0, 3).Select(i => pane.CurveList[i].Points[i].Y).ToArray());
                Assert.Contains("3", Texts(pane));
                // 12.5 is labelled 13, so value labels round half away from zero rather than to
                // even.
                Assert.Contains("13", Texts(pane));
            }
        }

        [Fact]
        public void Pie_chart_shows_percentages_and_the_total_and_skips_zero_rows()
        {
            using (var zed = new ZedGraphControl())
            {
                // Kind 1 draws a pie; 一般 has 0 and gets no slice.
                new LoadChart().Load(zed, Table("满意", 1L, "一般", 0L, "不满意", 3L), "满意度", "", "", 1);
                GraphPane pane = zed.GraphPane;
                Assert.Equal("满意度饼形图", pane.Title.Text);
                // Percentages are over the total 1 + 0 + 3 = 4: 1/4 gives 25.00% and 3/4 gives
                // 75.00%, always with two decimals.
                Assert.Equal(new[] { "满意:25.00%", "不满意:75.00%" }, pane.CurveList.Select(c => c.Label.Text).ToArray());
                Assert.Equal(new[] { 1.0, 3.0 }, pane.CurveList.Cast<PieItem>().Select(p => p.Value).ToArray());
                // The total text is expected twice on the pane.
                Assert.Equal(new[] { "总数:4", "总数:4" }, Texts(pane));
            }
        }

        [Fact]
        public void Column_chart_has_one_series_of_all_rows()
        {
            using (var zed = new ZedGraphControl())
            {
                new LoadChart().LoadColumnar(zed, Table("2026-01", 2L, "2026-02", 1050.5m), "订单金额", "月份", "金额");
                GraphPane pane = zed.GraphPane;
                Assert.Equal("订单金额", pane.Title.Text);
                Assert.Single(pane.CurveList);
                Assert.Equal(new[] { 2.0, 1050.5 }, new[] { pane.CurveList[0].Points[0].Y, pane.CurveList[0].Points[1].Y });
                Assert.Equal(new[] { "2026-01", "2026-02" }, pane.XAxis.Scale.TextLabels);
                // 1050.5 is labelled 1051, again rounded half away from zero with no decimals.
                Assert.Equal(new[] { "2", "1051" }, Texts(pane));
            }
        }
    }
}
