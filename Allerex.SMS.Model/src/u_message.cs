/*
 * Serializable record of paired ids and names, sid with sname and rid with rname, plus title,
 * contents, setdate, isread and custid. All are plain get/set properties with no checks, and the
 * class does not keep an id and its name in step.
 */
using System;

namespace Allerex.SMS.Model
{
    [Serializable]
    public class u_message
    {
        #region Model
        private int _msgid;
        private int _sid;
        private int _rid;
        private string _sname;
        private string _rname;
        private string _contents;
        private string _title;
        private DateTime _setdate;
        private bool _isread;
        private int _custid;
        /// <summary>
        /// Sets custid to 0 through the property, the value the int field already holds, so an
        /// unassigned custid reads 0. Other fields keep their language defaults, with isread false.
        /// </summary>
        public u_message()
        {
            custid = 0;
        }

        public int msgid
        {
            set { _msgid = value; }
            get { return _msgid; }
        }
        public int sid
        {
            set { _sid = value; }
            get { return _sid; }
        }
        public int rid
        {
            set { _rid = value; }
            get { return _rid; }
        }
        public string sname
        {
            set { _sname = value; }
            get { return _sname; }
        }
        public string rname
        {
            set { _rname = value; }
            get { return _rname; }
        }
        public string contents
        {
            set { _contents = value; }
            get { return _contents; }
        }
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        /// <summary>
        /// isread starts false and changes only when a caller assigns it.
        /// </summary>
        public bool isread
        {
            set { _isread = value; }
            get { return _isread; }
        }
        public int custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        #endregion Model

    }
}
