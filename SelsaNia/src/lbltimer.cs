/*
 * A user control that shows a coloured status message in a docked label and can clear it after a
 * number of seconds. The show overloads set the seconds, then the colour (through ColorType or
 * lblcolor) and the text, and then switch start on. start resets the tick count and runs the
 * one-second designer timer, and TimeEvent clears the text once the count passes second. The
 * colour and text setters write straight to lblcontent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelsaNia
{
    public partial class lbltimer: UserControl
    {
        public lbltimer()
        {
            // This must run first, because the property setters write to the lblcontent and timer1
            // instances it creates.
            InitializeComponent();
        }
        /// <summary>
        /// 颜色类型
        /// </summary>
        public enum colorType
        {
            success=1,fail=2,custom=3
        }
        private colorType _ColorType = colorType.custom;

        public colorType ColorType
        {
            get { return _ColorType; }
            set 
            {
                _ColorType = value;
                // fail and success each set a fixed colour and a fixed text; custom keeps the
                // current text and reassigns the current colour, which reapplies it to the label.
                switch (_ColorType)
                {
                    case colorType.custom:
                        lblcolor = lblcolor;
                        break;
                    case colorType.fail:
                        lblcolor = Color.Red;
                        content = "失败";
                        break;
                    case colorType.success:
                        lblcolor = Color.Green;
                        content = "成功";
                        break;
                }
            }
        }
        
        
        private Color _lblcolor = Color.Black;
        public Color lblcolor
        {
            get { return _lblcolor; }
            set 
            {
                _lblcolor = value;
                lblcontent.ForeColor = _lblcolor;
            }
        }
        /// <summary>
        /// 显示的文本
        /// </summary>
        private string _content;

        public string content
        {
            get { return _content; }
            set 
            {
                _content = value;
                lblcontent.Text = _content;
            }
        }
        /// <summary>
        /// 是否开始计时
        /// </summary>
        private bool _start;

        public bool start
        {
            get { return _start; }
            set 
            {
                _start = value;
                if (_start)
                {
                    count = 0;
                    // Removing the handler before adding it keeps a single subscription, so
                    // repeated show calls don't make one tick count more than once.
                    timer1.Tick -= new EventHandler(TimeEvent);
                    timer1.Tick += new EventHandler(TimeEvent);
                    timer1.Start();
                }
            }
        }
        /// <summary>
        /// 多少秒后隐藏
        /// </summary>
        private int _second = 3;

        public int second
        {
            get { return _second; }
            set { _second = value; }
        }
        private int count = 0;
        private void TimeEvent(Object sender, EventArgs e)
        {
            count++;
            // The count must exceed second: with second set to 3 and the 1000 ms interval, ticks 1
            // to 3 keep the text and tick 4 clears it.
            if (count>_second)
            {
                this.timer1.Stop();
                this.lblcontent.Text = "";
                _start = false;
            }
        }
        

        public void show(int Second,colorType _clorType)
        {
            second = Second;
            ColorType = _clorType;
            start = true;
        }
        /// <summary>
        /// ColorType is set to custom before the colour and text, so the switch cannot replace the
        /// chosen colour or text.
        /// </summary>
        public void show(int Second, Color _color, string text)
        {
            second = Second;
            this.ColorType = colorType.custom;
            lblcolor = _color;
            content = text;
            start = true;
        }
        /// <summary>
        /// This overload never sets start, so the text stays until it is replaced; empty or null
        /// text stops a running timer.
        /// </summary>
        public void show(string text, Color _color)
        {
            this.ColorType = colorType.custom;
            lblcolor = _color;
            content = text;
            if (string.IsNullOrEmpty(text))
            {
                if (timer1.Enabled)
                    timer1.Stop();
            }
        }
    }
}
