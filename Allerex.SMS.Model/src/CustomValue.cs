/*
 * Fills a message template with contact and clock values. The constructor walks a list of
 * placeholder tokens; for each one it assigns the field setter, which chooses that token's text in
 * a switch and stores it in _value, and then every occurrence of the token in the working text is
 * replaced with it. The contact must already be in _cmodel when the loop starts, because most
 * cases read from it. The finished text is read back through contents.
 */
using System;

namespace Allerex.SMS.Model
{
    public class CustomValue
    {
        private string _field;
        private string _value;
        private string _contents;
        private c_contactman _contact;

        /// <summary>
        /// Tokens are applied in array order to the same string, so text inserted for an early
        /// token is scanned again by later tokens. A repeated token changes nothing the second
        /// time. An empty token makes string.Replace throw ArgumentException.
        /// </summary>
        public CustomValue(string Contents, c_contactman cmodel, string[] Field)
        {
            _contents = Contents;
            // Must come before the loop, because the field setter reads the contact through this
            // property.
            _cmodel = cmodel;
            foreach (string field in Field)
            {
                this.field = field;
                // An unknown token, or a case that leaves _value null, removes the token from the
                // text, because string.Replace treats a null replacement as empty.
                _contents = _contents.Replace(field, _value);
            }
        }
        public string field
        {
            set
            {
                _field = value;
                // Clearing first stops the previous token's value from carrying over into a token
                // that matches no case.
                _value = null;
                switch (value)
                {
                    case "$收件人$":
                        _value = _cmodel.name;
                        break;
                    // A four-character name gives its first two characters and any other length
                    // gives its first one; for a three-character name ABC the result is A.
                    case "$姓$":
                        if (!string.IsNullOrEmpty(_cmodel.name))
                        {
                            if (_cmodel.name.Length > 0)
                            {
                                if (_cmodel.name.Length != 4)
                                    _value = _cmodel.name.Substring(0, 1);
                                else
                                    _value = _cmodel.name.Substring(0, 2);
                            }
                        }
                        break;
                    // Counterpart of the surname rule: ABCD gives CD, ABC gives BC, and a
                    // one-character name leaves _value null.
                    case "$名$":
                        if (!string.IsNullOrEmpty(_cmodel.name))
                        {
                            if (_cmodel.name.Length > 1)
                            {
                                if (_cmodel.name.Length == 4)
                                    _value = _cmodel.name.Substring(2, _cmodel.name.Length - 2);
                                else
                                    _value = _cmodel.name.Substring(1, _cmodel.name.Length - 1);
                            }
                        }
                        break;
                    case "$日期$":
                        _value = DateTime.Now.ToString("yyyy-MM-dd");
                        break;
                    case "$年$":
                        _value = DateTime.Now.ToString("yyyy");
                        break;
                    // These parts are not zero-padded, unlike the date token, so the third month
                    // gives "3". Each case reads DateTime.Now again, in local time.
                    case "$月$":
                        _value = DateTime.Now.Month.ToString();
                        break;
                    case "$日$":
                        _value = DateTime.Now.Day.ToString();
                        break;
                    case "$时$":
                        _value = DateTime.Now.Hour.ToString();
                        break;
                    case "$分$":
                        _value = DateTime.Now.Minute.ToString();
                        break;
                    case "$秒$":
                        _value = DateTime.Now.Second.ToString();
                        break;
                    case "$星期$":
                        // DayOfWeek counts Sunday as 0, which matches the order of the seven
                        // characters, so Wednesday (3) picks the fourth one.
                        _value = "星期" + "日一二三四五六".Substring((int)DateTime.Now.DayOfWeek, 1);
                        break;
                    case "$性别$":
                        // Any value other than these two, such as c_contactman's default "未知", is
                        // inserted unchanged.
                        if (_cmodel.sex == "女")
                            _value = "女士";
                        else if (_cmodel.sex == "男")
                            _value = "先生";
                        else
                            _value = _cmodel.sex;
                        break;
                    case "$职位$":
                        _value = _cmodel.business;
                        break;
                    case "$手机$":
                        _value = _cmodel.mobile;
                        break;
                    case "$座机$":
                        _value = _cmodel.phone;
                        break;
                    case "$传真$":
                        _value = _cmodel.fax;
                        break;
                    case "$邮箱$":
                        _value = _cmodel.email;
                        break;
                    case "$QQ|msn$":
                        _value = _cmodel.imnumber;
                        break;
                    case "$其他电话$":
                        _value = _cmodel.otherphone;
                        break;
                    case "$公司名称$":
                        _value = _cmodel.custname;
                        break;
                    case "$公司简称$":
                        _value = _cmodel.shortname;
                        break;
                    case "$地址$":
                        _value = _cmodel.address;
                        break;
                    case "$网站$":
                        _value = _cmodel.website;
                        break;
                    case "$生日$":
                        _value= Convert.ToDateTime(_cmodel.birthday).ToString("yyyy年MM月dd日");
                        break;
                    case "$部门$":
                        _value = _cmodel.department;
                        break;
                    case "$备注$":
                        _value = _cmodel.remark;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The constructor sets this; assigning field later uses whichever contact is stored here
        /// at that moment.
        /// </summary>
        public c_contactman _cmodel
        {
            get { return _contact; }
            set { _contact = value; }
        }
        public string value
        {
            get { return _value; }
        }
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }

    }
}
