/*
 * Draws DataTable rows into a ZedGraph control as a bar or pie chart, reading each row's
 * optionText as its label and custnum as its numeric value. Load and LoadColumnar both first ask
 * loadColor for one random color per row. They then clear the control's GraphPane, set its fills,
 * axes and titles, and add the curves. Finally they call AxisChange so the scales fit the new
 * data, and redraw. The color list lives on the instance and is kept while the row count stays the
 * same, so repeated loads of a same-sized table keep their colors.
 */
using System;
using System.Drawing;
using System.Collections.Generic;using System.Text;
using System.Windows.Forms;
using System.Data;
using Allerex.SMS.Win.commonclass;

using System.Drawing.Drawing2D;
using ZedGraph;
/// <summary>
/// CLASS: 图形绘制
/// </summary>
namespace Allerex.SMS.Win.commonclass
{


    public class LoadChart
    {

        /// <summary>
        /// listColor
        /// </summary>
        public List<Color> listColor
        {
            get { return _listColor; }
            private set { _listColor = value; }
        }
        /// <summary>
        /// Null until the first loadColor call; replaced whenever the row count changes.
        /// </summary>
        private List<Color> _listColor = null;
        /// <summary>
        /// 构造
        /// </summary>
        public LoadChart()
        {

        }

        #region 通用加载方式
        /// <summary>
        /// 加载图形
        /// </summary>
        /// <param name="zedGraphControl1"></param>
        /// <param name="dt"></param>
        /// <param name="ChartTitle">//统计图表显示的标题</param>
        /// <param name="Xtitle">X轴标题</param>
        /// <param name="Ytitle">Y轴标题</param>
        /// <param name="ChartType">0柱状图1饼状图2折线图</param>
        public void Load(ZedGraphControl zedGraphControl1, DataTable dt, string ChartTitle, string Xtitle, string Ytitle, int ChartType)
        {

            //加载随机颜色
            this.loadColor(dt.Rows.Count);
            //GraphPane 对象
            GraphPane myPane = zedGraphControl1.GraphPane;
            // 清空数据
            myPane.CurveList.Clear();
            myPane.GraphObjList.Clear();
            // 设置Pane的显示标题及背景
            myPane.Fill = new ZedGraph.Fill(Color.White, Color.Goldenrod, 45.0F);
            myPane.Chart.Fill.Type = ZedGraph.FillType.None;
            myPane.Legend.Position = ZedGraph.LegendPos.Float;
            // The legend floats at 95% across and 15% down the pane, anchored by its top-right
            // corner, so it stays inside the right edge.
            myPane.Legend.Location = new Location(0.95, 0.15, CoordType.PaneFraction, AlignH.Right, AlignV.Top);
            myPane.Legend.FontSpec.Size = 10;
            // ChartType 0 builds a bar chart with one series per row; 1 builds a pie chart with a
            // total label.
            switch (ChartType)
            {
                case 0:
                    //1.柱状图
                    myPane.XAxis.IsVisible = true;
                    myPane.YAxis.IsVisible = true;
                    myPane.Y2Axis.IsVisible = false;
                    myPane.Title.Text = ChartTitle + "柱状图";
                    myPane.XAxis.Title.Text = Xtitle;
                    myPane.YAxis.Title.Text = Ytitle;
                    zedGraphControl1.GraphPane.XAxis.Type = AxisType.Text;//显示字段字符，这一句必须加上才能显示类似与年份，名字之类的非数字数据
                    string[] array = new string[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each row gets its own fresh array with a value only at position i. With
                        // custnum 5, 2 and 7 the series are [5,0,0], [0,2,0] and [0,0,7]. Once
                        // stacked, each category shows a single bar in that row's color, and the
                        // row's text appears in the legend.
                        double[] datas = new double[dt.Rows.Count];
                        datas[i] = Convert.ToDouble(dt.Rows[i]["custnum"].ToString());
                        array[i] = dt.Rows[i]["optionText"].ToString();//./X轴显示该字段
                        //creat bar
                        myPane.AddBar(array[i], null, datas, listColor[i]);

                    }
                    myPane.XAxis.MajorTic.IsBetweenLabels = true;
                    myPane.XAxis.Type = AxisType.Text;
                    // With a Text axis, bars sit at ordinal positions 1..n and TextLabels supplies
                    // the label at each position, so array must follow row order.
                    myPane.XAxis.Scale.TextLabels = array;
                    myPane.XAxis.Scale.FontSpec.Size = 10;
                    myPane.BarSettings.Type = ZedGraph.BarType.Stack;
                    myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(255, 255, 166), 45.0F);
                    //重新计算各个轴的变化范围
                    zedGraphControl1.AxisChange();
                    //在柱子上方显示标签
                    BarItem.CreateBarLabels(myPane, false, "f0");
                    // The repaint comes after AxisChange has fixed the scales and CreateBarLabels
                    // has put each value, formatted with no decimals, at the top of its bar. The
                    // label positions depend on those scales, so this order must stay.
                    zedGraphControl1.Refresh();
                    break;
                case 1:
                    //2.饼状图
                    myPane.XAxis.IsVisible = false;
                    myPane.YAxis.IsVisible = false;
                    myPane.Y2Axis.IsVisible = false;
                    myPane.Title.Text = ChartTitle + "饼形图";

                    // Sum of all rows' custnum, used both for the percentages and for the total
                    // label.
                    double count = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                        count += Convert.ToDouble(dt.Rows[i]["custnum"].ToString());
                    double sigcount = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sigcount = Convert.ToDouble(dt.Rows[i]["custnum"].ToString());
                        // Each share is a percentage with two decimals: with values 5, 2 and 3 the
                        // total is 10 and the first slice reads 50.00%. A row at 0 gets no slice,
                        // so when every row is 0 the pie is empty and only the total label is
                        // drawn.
                        string perc = (sigcount / count * 100.0f).ToString("F2") + "%";
                        //一般，存储条件：分子> 0。因为分母为0的，饼图存储会报错（分母>0时）
                        if (sigcount > 0)
                            myPane.AddPieSlice(sigcount, listColor[i], Color.White, 45f, .2, dt.Rows[i]["optionText"].ToString() + ":" + perc);
                    }
                    // The total is placed at 18% across and 40% down the pane, centred
                    // horizontally and bottom-aligned on that point.
                    ZedGraph.TextObj text = new ZedGraph.TextObj("总数:" + count.ToString(), 0.18, 0.4, CoordType.PaneFraction);
                    // Align the Text to the Chart Center
                    text.Location.AlignH = AlignH.Center;
                    text.Location.AlignV = AlignV.Bottom;
                    text.FontSpec.Border.IsVisible = false;
                    // Set the Text Fill Mode to use the specified color
                    text.FontSpec.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(255, 100, 100), 45);
                    text.FontSpec.StringAlignment = StringAlignment.Center;
                    myPane.GraphObjList.Add(text);

                    // A copy of the total label with a black fill, moved 0.008 right and 0.01 down
                    // in pane fractions. Both objects stay in GraphObjList, so the text appears
                    // twice with that offset.
                    ZedGraph.TextObj text1 = new ZedGraph.TextObj(text);
                    text1.FontSpec.Fill = new ZedGraph.Fill(Color.Black);
                    text1.Location.X = text1.Location.X + 0.008;
                    text1.Location.Y = text1.Location.Y + 0.01;
                    myPane.GraphObjList.Add(text1);



                    myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(255, 255, 166), 45.0F);
                    //重新计算各个轴的变化范围
                    zedGraphControl1.AxisChange();
                    zedGraphControl1.Refresh();
                    zedGraphControl1.Invalidate();
                    break;
                case 2:
                    //3.折线图
                    myPane.XAxis.IsVisible = true;
                    myPane.YAxis.IsVisible = true;
                    myPane.Y2Axis.IsVisible = true;


                    break;
                default:
                    break;
            }

            zedGraphControl1.ResetText();





        }
        /// <summary>
        /// 加载随机颜色
        /// </summary>
        /// <param name="count">个数</param>
        private void loadColor(int count)
        {
            // A new Random is made on each call. Next(0, 255) gives 0..254 for each channel.
            Random r = new Random();
            if (listColor == null)
            {
                this.listColor = new List<Color>(count);
                for (int i = 0; i < count; i++)
                    this.listColor.Add(Color.FromArgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255)));
            }
            else
            {
                // Colors are regenerated only when the row count differs, so a table with the same
                // number of rows reuses the previous colors.
                if (!(this.listColor.Count == count))
                {
                    this.listColor.Clear();
                    this.listColor = new List<Color>(count);
                    for (int i = 0; i < count; i++)
                        this.listColor.Add(Color.FromArgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255)));
                }
            }
        }
        #endregion


        #region 柱状图
        /// <summary>
        /// 柱状图加载
        /// </summary>
        /// <param name="zedGraphControl1"></param>
        /// <param name="dt"></param>
        /// <param name="ChartTitle"></param>
        /// <param name="Xtitle"></param>
        /// <param name="Ytitle"></param>
        public void LoadColumnar(ZedGraphControl zedGraphControl1, DataTable dt, string ChartTitle, string Xtitle, string Ytitle)
        {

            //加载随机颜色
            this.loadColor(dt.Rows.Count);
            //GraphPane 对象
            GraphPane myPane = zedGraphControl1.GraphPane;
            // 清空数据
            myPane.CurveList.Clear();
            myPane.GraphObjList.Clear();
            // 设置Pane的显示标题及背景
            myPane.Fill = new ZedGraph.Fill(Color.White, Color.Goldenrod, 45.0F);
            myPane.Chart.Fill.Type = ZedGraph.FillType.None;
            myPane.Legend.FontSpec.Size = 10;

            myPane.XAxis.IsVisible = true;
            myPane.YAxis.IsVisible = true;
            myPane.Y2Axis.IsVisible = false;
            myPane.Title.Text = ChartTitle;
            myPane.XAxis.Title.Text = Xtitle;
            myPane.YAxis.Title.Text = Ytitle;
            zedGraphControl1.GraphPane.XAxis.Type = AxisType.Text;//显示字段字符，这一句必须加上才能显示类似与年份，名字之类的非数字数据
            // Unlike Load, all values go into one series, drawn in blue with an empty legend
            // label. Position i holds row i's text and custnum.
            string[] array = new string[dt.Rows.Count];
            double[] datas = new double[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                array[i] = dt.Rows[i]["optionText"].ToString();//./X轴显示该字段
                datas[i] = Convert.ToDouble(dt.Rows[i]["custnum"].ToString());
            }
            //creat bar
            myPane.AddBar("", null, datas, Color.Blue);

            myPane.XAxis.MajorTic.IsBetweenLabels = true;
            myPane.XAxis.Type = AxisType.Text;
            myPane.XAxis.Scale.TextLabels = array;
            myPane.XAxis.Scale.FontSpec.Size = 10;
            // Cluster places the bars of the single series side by side, one per category.
            myPane.BarSettings.Type = ZedGraph.BarType.Cluster;
            myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.FromArgb(255, 255, 166), 45.0F);
            //重新计算各个轴的变化范围
            zedGraphControl1.AxisChange();
            //在柱子上方显示标签
            BarItem.CreateBarLabels(myPane, false, "f0");
            zedGraphControl1.Refresh();
            zedGraphControl1.Invalidate();
            zedGraphControl1.ResetText();
        }

        #endregion

    
        ~LoadChart()
        {
            if (this.listColor != null)
                this.listColor.Clear();
        }

    }
}
