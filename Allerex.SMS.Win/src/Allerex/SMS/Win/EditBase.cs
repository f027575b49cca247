/*
 * Form base that exposes the user recorded by Program.SignIn and blanks text inputs.
 */
using System;
using System.Windows.Forms;

namespace Allerex.SMS.Win
{
    /// <summary>
    /// 编辑窗体基类：当前登录用户，清空输入框
    /// </summary>
    public class EditBase : Form
    {
        /// <summary>
        /// 登录用户编号
        /// </summary>
        public int BaseUserid
        {
            get { return Program.userid; }
        }

        /// <summary>
        /// 登录用户姓名
        /// </summary>
        public string BaseMyName
        {
            get { return Program.myname; }
        }

        /// <summary>
        /// 清空容器下所有输入框的内容，标签不动
        /// </summary>
        public void ClearControlValue(Control container)
        {
            // Every control that is not a text box is searched recursively, so text boxes nested
            // in panels or group boxes are cleared too. TextBoxBase covers TextBox, MaskedTextBox
            // and RichTextBox, but not ComboBox.
            foreach (Control control in container.Controls)
            {
                if (control is TextBoxBase)
                    control.Text = string.Empty;
                else
                    ClearControlValue(control);
            }
        }
    }
}
