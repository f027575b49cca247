/*
 * A TextBox that checks its text against a regular expression when focus leaves it, and reports
 * the result through IsValidated. The Leave handler decides pass or fail from IsAllowEmpty and
 * Expression. SetButtonState then enables or disables up to four linked DotNetBar buttons
 * together. On failure it shows an ErrorProvider icon, a red label beside the box, or both,
 * depending on errorView. The emptystate flag carries the "required but empty" case from the
 * handler into the tip builders. A click-to-select-all flag is cleared on each Leave, so text is
 * selected on the first click after re-entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using DevComponents.DotNetBar;

namespace Allerex.WinControls
{
    /// <summary>
    /// 继承文本框并实现正则表达式的匹配
    /// </summary>
    [DefaultProperty("Expression")]
    public class RegexTextBox : TextBox
    {
        /// <summary>
        /// Written only by the Leave handler or by callers through IsValidated; it stays false
        /// until the first Leave.
        /// </summary>
        private bool isValidated;
        /// <summary>
        /// The four linked buttons are all enabled on a pass and disabled on a fail; any left null
        /// is skipped.
        /// </summary>
        private ButtonItem _AcceptButton;
        private ButtonItem _AcceptButton2;
        private ButtonItem _AcceptButton3;
        private DevComponents.DotNetBar.ButtonX _AcceptButton4;

        private KeepFocus _keepFocus = KeepFocus.False;
        /// <summary>
        /// Picks how a failure is shown in SetButtonState; None shows nothing but still toggles the
        /// buttons.
        /// </summary>
        private ErrorView _errorView = ErrorView.OnlyIco;

        private bool isAllowEmpty = true;
        private string expression = "";
        private string setError = "";
        private bool isSelectAll = true;
        /// <summary>
        /// True once a click has selected all the text; cleared on Leave so the next click after
        /// re-entry selects again.
        /// </summary>
        private bool selectAlled = false;
        /// <summary>
        /// Set to false only when a required field is left empty; the next IcoView or TextView call
        /// uses the ValidateEnum.无 tip instead of SetError and resets it to true.
        /// </summary>
        private bool emptystate = true;

        /// <summary>
        /// One ErrorProvider and one Label are reused for every failure and cleared on each pass.
        /// </summary>
        ErrorProvider err = new ErrorProvider();
        Label label = new Label();
        private ValidateEnum _ValidateType = ValidateEnum.无;

        /// <summary>
        /// 控件的构造函数
        /// </summary>
        public RegexTextBox()
        {
            InitializeComponent();
            // Validation runs on Leave, not on the Validating event, so focus is never cancelled
            // here.
            this.Leave += new EventHandler(this.RegexTextBox_Validating);
            this.Click += new EventHandler(this.RegexTextBox_Click);
        }

        /// <summary>
        /// 控件重绘
        /// </summary>
        /// <param name="pe">重绘事件自变量</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        /// <summary>
        /// 检验输入值是否符合正则表达式的匹配
        /// </summary>
        /// <param name="sender">激发此事件的控件</param>
        /// <param name="e">事件自变量</param>
        protected void RegexTextBox_Validating(object sender, System.EventArgs e)
        {
            RegexTextBox t = this;
            t.SelectAlled = false;
            // Whitespace-only text counts as empty, e.g. "   " with IsAllowEmpty true passes and
            // clears both tips.
            if (IsAllowEmpty && t.Text.Trim() == "") //可以为空时
            {
                isValidated = true;
                SetButtonState(true, t);
                err.Clear();
                
                
                // Removes the text tip that TextView added to the same parent.
                this.Parent.Controls.Remove(label);
            }
            else if (!IsAllowEmpty && t.Text.Trim() == "") //不可为空时
            {
                // Marks the failure as an empty required field so the tip builders choose the
                // empty-field message.
                emptystate = false;
                isValidated = false;
                SetButtonState(false, t);
            }
            else
            {
                // IsMatch succeeds if the pattern matches anywhere in the untrimmed text unless it
                // is anchored: "\d+" accepts "ab1", and an empty Expression accepts any text.
                if (!System.Text.RegularExpressions.Regex.IsMatch(t.Text, expression))
                {
                    isValidated = false;
                    SetButtonState(false, t);
                }
                else
                {
                    isValidated = true;
                    SetButtonState(true, t);
                    err.Clear();
                    this.Parent.Controls.Remove(label);
                }
            }

        }

        /// <summary>
        /// 设置与本控件关联的绚丽按钮的状态
        /// </summary>
        /// <param name="bol">按钮是否允许被单击</param>
        /// <param name="t">RegexTextbox控件</param>
        void SetButtonState(bool bol, RegexTextBox t)
        {
            // All linked buttons share one state, so they all follow the most recent Leave of this
            // box.
            if (AcceptButton != null)
            {
                AcceptButton.Enabled = bol;
            }
            if (AcceptButton2 != null)
            {
                AcceptButton2.Enabled = bol;
            }
            if (AcceptButton3 != null)
            {
                AcceptButton3.Enabled = bol;
            }
            if (AcceptButton4 != null)
            {
                AcceptButton4.Enabled = bol;
            }
            // Only failures draw a tip; passing paths clear the tips themselves after this call.
            if (!bol)
            {
                switch (this.errorView)
                {
                    case ErrorView.OnlyIco:
                        IcoView(t);
                        break;
                    case ErrorView.OnlyText:
                        // The text tip sits 2 pixels right of the box; with Both it moves to 22 to
                        // leave room for the icon padded 3 pixels to the right.
                        TextView(t, 2);
                        break;
                    case ErrorView.Both:
                        IcoView(t);
                        TextView(t, 22);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 错误提示的方式，ico图标的方式
        /// </summary>
        /// <param name="t"></param>
        void IcoView(RegexTextBox t)
        {
            err.SetIconAlignment(t, ErrorIconAlignment.MiddleRight);
            err.SetIconPadding(t, 3);
            // Consumes the empty-field flag so only the failure right after an empty required
            // Leave gets that tip.
            if (!emptystate)
            {
                err.SetError(t, RegexValidate.GetTip(ValidateEnum.无));
                emptystate = true;
            }
            else
            {
                // ErrorProvider treats an empty message as no error, so a single space keeps the
                // icon showing when SetError is blank.
                err.SetError(t, setError == "" ? " " : setError);
            }
        }
        /// <summary>
        /// 错误提示的方式，文本的方式
        /// </summary>
        /// <param name="t"></param>
        /// <param name="pointX"></param>
        void TextView(RegexTextBox t, int pointX)
        {
            // Example: Location (10, 20), width 100, pointX 2 gives a label at (112, 26), just
            // right of the box and slightly lowered.
            int x = t.Location.X + t.Size.Width + pointX;
            int y = t.Location.Y + 6;
            Point p = new Point(x, y);

            label.AutoSize = true;
            label.ForeColor = Color.Red;
            label.Font = new Font("宋体", 9f);
            label.BackColor = Color.Transparent;
            label.Location = p;

            // With Both, IcoView has already reset emptystate, so here the label falls back to
            // SetError.
            if (!emptystate)
            {
                label.Text = RegexValidate.GetTip(ValidateEnum.无);
                emptystate = true;
            }
            else
            {
                label.Text = setError;
            }
            // The label goes on the box's parent, not the box, since it sits outside the box's
            // bounds.
            t.Parent.Controls.Add(label);
        }



        #region 属性

          [Category("验证")]
        [Description("设置接受验证的按钮")]
        [Browsable(true)]
        public ButtonItem AcceptButton
        {
            get
            {
                return _AcceptButton;
            }
            set
            {
                _AcceptButton = value;
            }
        }
        [Category("验证")]
        [Description("设置接受验证的按钮2")]
        [Browsable(true)]
        public ButtonItem AcceptButton2
        {
            get
            {
                return _AcceptButton2;
            }
            set
            {
                _AcceptButton2 = value;

            }

        }
        [Category("验证")]
        [Description("设置接受验证的按钮3")]
        [Browsable(true)]
        public ButtonItem AcceptButton3
        {
            get
            {
                return _AcceptButton3;
            }
            set
            {
                _AcceptButton3 = value;

            }

        }
        [Category("验证")]
        [Description("设置接受验证的按钮4")]
        [Browsable(true)]
        public ButtonX AcceptButton4
        {
            get
            {
                return _AcceptButton4;
            }
            set
            {
                _AcceptButton4 = value;

            }

        }
        [Category("验证")]
        [Description("设置验证文本的类型")]
        [Browsable(true)]
        public ValidateEnum ValidateType
        {
            get
            {
                return _ValidateType;
            }
            set
            {
                _ValidateType = value;
                // With 自定义 the user's Expression and SetError are kept; any other value overwrites
                // both, so setting ValidateType after Expression replaces a custom pattern.
                if (value == ValidateEnum.自定义)
                {
                    return;
                }
                this.Expression = RegexValidate.GetRegexByEnum(value);
                this.SetError = RegexValidate.GetTip(this.ValidateType);
            }
        }

        //是否保持焦点

        [Category("验证")]
        [Description("设置验证未通过时是否保持焦点")]
        [Browsable(true)]
        public KeepFocus keepFocus
        {
            get
            {
                return _keepFocus;
            }
            set
            {
                _keepFocus = value;
            }
        }

        //是否已通过验证
        [Category("验证")]
        [Description("获取该控件是否已验证通过")]
        [Browsable(false)]
        public bool IsValidated
        {
            // Reflects only the last Leave check; editing text does not change it until focus
            // leaves again.
            get { return isValidated; }
            set { isValidated = value; }
        }
        [Category("验证")]
        [Description("设置控件的值是否允许为空")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool IsAllowEmpty
        {
            get
            {
                return isAllowEmpty;
            }
            set
            {
                // When false, whitespace-only text fails and shows the empty-field tip instead of
                // SetError.
                isAllowEmpty = value;
            }
        }
        [Category("验证")]
        [Description("设置要匹配的正则表达式")]
        [Browsable(true)]
        public string Expression
        {
            get
            {
                return this.expression;
            }
            set
            {
                // The pattern is tested with Regex.IsMatch on each Leave.
                this.expression = value;
            }
        }
        [Category("验证")]
        [Description("设置验证未通过时提示的内容")]
        [Browsable(true)]
        public string SetError
        {
            get
            {
                return this.setError;
            }
            set
            {
                // Used as the failure tip for non-empty text that does not match; ValidateType
                // overwrites it for any value other than 自定义.
                this.setError = value;
            }
        }
        [Category("验证")]
        [Description("设置单击控件时是否全选其文本")]
        [Browsable(true)]
        [DefaultValue(true)]

        public bool IsSelectAll
        {
            get
            {
                return this.isSelectAll;
            }
            set
            {
                // When false, clicks never select the text and SelectAlled stays false.
                this.isSelectAll = value;
            }
        }
        [Category("验证")]
        [Description("获取和设置此控件的全选状态")]
        [Browsable(false)]
        [DefaultValue(true)]
        public bool SelectAlled
        {
            get
            {
                return this.selectAlled;
            }
            set
            {
                // Set by the Click handler and reset by the Leave handler; writing it from outside
                // changes whether the next click selects.
                this.selectAlled = value;
            }
        }
        [Category("验证")]
        [Description("设置错误提示的样式")]
        [Browsable(true)]

        public ErrorView errorView
        {
            get
            {
                return _errorView;
            }
            set
            {
                _errorView = value;
            }

        }
        #endregion
        /// <summary>
        /// 错误提示的方式
        /// </summary>
        public enum ErrorView
        {
                /// <summary>
            /// 只有ico提示
            /// </summary>
            OnlyIco = 0,
            /// <summary>
            /// 只有文本提示
            /// </summary>
            OnlyText = 1,
            /// <summary>
            /// 两种都有
            /// </summary>
            Both = 2,
            /// <summary>
            /// None skips both tip styles in SetButtonState; buttons are still toggled.
            /// </summary>
            None = 3
        }

        /// <summary>
        /// 是否保持焦点
        /// </summary>
        public enum KeepFocus
        {
            /// <summary>
            /// 不保持焦点
            /// </summary>
            False = 0,
            /// <summary>
            /// 获得焦点
            /// </summary>
            True = 1,
            /// <summary>
            /// No has the same value as False, so the two cannot be told apart.
            /// </summary>
            No = False
        }


        /// <summary>
        /// 设置初始属性
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Selects all text on the first click after focus arrives, given IsSelectAll.
        /// </summary>
        private void RegexTextBox_Click(object sender, EventArgs e)
        {
            // Example: enter and click once selects all and sets the flag; a second click only
            // moves the caret; after Leave the flag is cleared and the cycle repeats.
            if (!SelectAlled && IsSelectAll)
            {

                this.SelectAll();
                this.SelectAlled = true;
            }
        }
    }
}
