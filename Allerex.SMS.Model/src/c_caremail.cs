/*
 * Holds one record of mail-related data as plain get/set properties over private fields, with no
 * validation, defaults or logic of its own. Whatever reads or writes a c_caremail instance is
 * responsible for every value it holds.
 */
using System;

namespace Allerex.SMS.Model
{
    public class c_caremail
    {
        private int _id;
        private string _taskid;
        private string _title;
        private string _contents;
        private string _filename;
        private string _myname;
        private int _userid;
        /// <summary>
        /// Non-nullable DateTime, so an instance that never had setdate assigned reports
        /// DateTime.MinValue rather than an empty value.
        /// </summary>
        private DateTime _setdate;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }

        public string taskid
        {
            set { _taskid = value; }
            get { return _taskid; }
        }

        public string title
        {
            set { _title = value; }
            get { return _title; }
        }

        public string contents
        {
            set { _contents = value; }
            get { return _contents; }
        }

        public string filename
        {
            set { _filename = value; }
            get { return _filename; }
        }

        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }

        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
    }
}
