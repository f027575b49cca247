/*
 * Editor dialog for a tracking-curve record. Assigning model fills the text boxes, and both
 * toolbar save buttons run btnok_Click, which checks the title and five integer fields, copies
 * them into the model and saves through the business layer. The save is an update when flag is 0
 * and an add when it is 1. After a successful save the form either closes or resets for another
 * entry, then raises CallMessage with the flag and the saved model.
 */
#region Using Directives

using System;
using Allerex.WinControls;
using Allerex.SMS.Model;

#endregion

namespace Allerex.SMS.Win.o {

    public partial class Editcurves : EditBase {
        /// <summary>
        /// Set flag before any save; a value other than 0 or 1 makes save return -1, which is
        /// reported as a failure.
        /// </summary>
        private int _flag;

        /// <summary>
        /// 定义标志
        /// 0为修改
        /// 1为新增
        /// </summary>
        public int flag {
            get { return _flag; }
            set { _flag = value; }
        }

        private o_curves _model;

        public o_curves model {
            get { return _model; }
            // A null value only clears the field and leaves the controls showing what they had.
            set {
                _model = value;
                if (_model != null) {
                    txttitle.Text = _model.title;
                    txtsecondCon.Text = _model.secondCon.ToString();
                    txtthirdCon.Text = _model.thirdCon.ToString();
                    txtfourthCon.Text = _model.fourthCon.ToString();
                    txtfifthCon.Text = _model.fifthCon.ToString();
                    txteveryCon.Text = _model.everyCon.ToString();
                    txtremark.Text = _model.remark;
                }
            }
        }

        public event CallMessageHandler CallMessage;

        public Editcurves() {
            InitializeComponent();
        }

        /// <summary>
        /// Puts back the "0" defaults that the designer gives the five day boxes.
        /// </summary>
        private void initControl() {
            txtsecondCon.Text = "0";
            txtthirdCon.Text = "0";
            txtfourthCon.Text = "0";
            txtfifthCon.Text = "0";
            txteveryCon.Text = "0";
        }

        #region 后台函数

        public delegate void CallMessageHandler(object sender, o_curves e);

        private Allerex.SMS.BLL.o_curves bll = null;

        /// <summary>
        /// 保存
        /// </summary>
        private int save(o_curves tmpmodel) {
            if (bll == null) bll = new Allerex.SMS.BLL.o_curves();
            int result = -1;
            switch (_flag) {
                case 0://编辑
                    result = bll.Update(tmpmodel);
                    break;
                case 1://新增
                    result = bll.Add(tmpmodel);
                    // The value Add returns is stored as curveid, and the same value decides
                    // success in btnok_Click.
                    _model.curveid = result;
                    break;
            }

            return result;
        }

        #endregion

        private void btnok_Click(object sender, EventArgs e) {
            // The sender's Name tells which button was used: "btnok" closes the form, and btnsave
            // keeps it open for another entry.
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)sender;
            String ss = btn.Name;

            if (string.IsNullOrEmpty(txttitle.Text)) {
                lbltimer1.show(3, System.Drawing.Color.Red, "曲线名称不能为空");
                return;
            }

            int secondCon, thirdCon, fourthCon, fifthCon, everyCon;
            // The checks short-circuit, so parsing stops at the first box that is not an integer.
            if (!int.TryParse(txtsecondCon.Text, out secondCon) || !int.TryParse(txtthirdCon.Text, out thirdCon)
                || !int.TryParse(txtfourthCon.Text, out fourthCon) || !int.TryParse(txtfifthCon.Text, out fifthCon)
                || !int.TryParse(txteveryCon.Text, out everyCon)) {
                lbltimer1.show(3, System.Drawing.Color.Red, "请输入有效的数字");
                return;
            }

            // If no model was assigned, as for a new record, a fresh one is created here.
            if (_model == null) _model = new o_curves();
            _model.title = txttitle.Text;
            _model.secondCon = secondCon;
            _model.thirdCon = thirdCon;
            _model.fourthCon = fourthCon;
            _model.fifthCon = fifthCon;
            _model.everyCon = everyCon;
            _model.remark = txtremark.Text;

            _model.userid = this.BaseUserid;
            _model.myname = BaseMyName;

            if (save(_model) > 0) {
                lbltimer1.show(3, System.Drawing.Color.Green, "操作成功");
                if (ss.Equals("btnok"))
                    Close();
                else {
                    ClearControlValue(this);
                    initControl();
                }
                //赋值
                if (CallMessage != null) CallMessage(_flag, _model);
                // After an add with "save and continue", dropping the model makes the next click
                // create a new record instead of overwriting the one just added.
                if (_flag == 1 && !ss.Equals("btnok")) _model = null;
            }
            else
                lbltimer1.show(3, System.Drawing.Color.Red, "操作失败");
        }

        private void btnclose_Click(object sender, EventArgs e) {
            this.Close();
        }

    }
}
