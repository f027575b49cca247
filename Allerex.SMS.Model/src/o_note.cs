/*
 * Records one note or message: the handling user's id and name, the customer and contact it
 * concerns with their names, contents, phone number, email, time, a direction value and a result
 * text. The class is marked Serializable, so field-based serializers write its private fields.
 * Renaming or retyping a field therefore changes its serialized form.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类o_note 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class o_note
    {
        public o_note()
        { }
        #region Model
        private int _noteid;
        private int? _userid;
        private string _myname;
        /// <summary>
        /// custid and contactid are nullable but start at 0, so a fresh note reports HasValue true
        /// with value 0. They become null only if a caller assigns null.
        /// </summary>
        private int? _custid = 0;
        private string _custname;
        private int? _contactid = 0;
        private string _contactman;
        private string _contents;
        private string _phonenumber;
        private string _email;
        /// <summary>
        /// setdate is a plain DateTime and reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _setdate;
        private int _direction;
        private string _resultText;
        public int noteid
        {
            set { _noteid = value; }
            get { return _noteid; }
        }
        public int? userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        public int? custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        public string custname
        {
            set { _custname = value; }
            get { return _custname; }
        }
        public int? contactid
        {
            set { _contactid = value; }
            get { return _contactid; }
        }
        public string contactman
        {
            set { _contactman = value; }
            get { return _contactman; }
        }
        public string contents
        {
            set { _contents = value; }
            get { return _contents; }
        }
        public string phonenumber
        {
            set { _phonenumber = value; }
            get { return _phonenumber; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public int direction
        {
            set { _direction = value; }
            get { return _direction; }
        }

        public string email
        {
            set { _email = value; }
            get { return _email; }
        }

        public string resultText
        {
            set { _resultText = value; }
            get { return _resultText; }
        }
        #endregion Model

    }
}
