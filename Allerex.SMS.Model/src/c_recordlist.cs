/*
 * Extends c_contact with further fields, each property passing straight to its own private field.
 * The constructor gives recordid and contactid -1 instead of the language defaults, and the time
 * fields are nullable DateTimes that read null until set.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// Binary serialization of this type also needs c_contact to carry [Serializable], since base
    /// class fields are serialized too.
    /// </summary>
    [Serializable]
    public class c_recordlist:c_contact
    {
        public c_recordlist()
        {
            // A new instance therefore reads recordid -1 and contactid -1, so code testing for an
            // unassigned contactid must compare with -1, not null; customerid and userid still
            // start as null.
            _recordid = -1;
            _contactid = -1;
        }

        private int _recordid;
        public int recordid
        {
            set { _recordid = value; }
            get { return _recordid; }
        }

        private int? _customerid;
        public int? customerid
        {
            set { _customerid = value; }
            get { return _customerid; }
        }


        private string _customer;
        public string customer
        {
            set { _customer = value; }
            get { return _customer; }
        }

        private string _contactman;
        public string contactman
        {
            set { _contactman = value; }
            get { return _contactman; }
        }


        private string _fileurl;
        public string fileurl
        {
            set { _fileurl = value; }
            get { return _fileurl; }
        }

        private int? _userid;
        public int? userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        private string _myname;
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }

        private string _direction;
        public string direction
        {
            set { _direction = value; }
            get { return _direction; }
        }

        private string _callphone;
        public string callphone
        {
            set { _callphone = value; }
            get { return _callphone; }
        }


        private DateTime? _callstarttime;
        public DateTime? callstarttime
        {
            set { _callstarttime = value; }
            get { return _callstarttime; }
        }

        /// <summary>
        /// Nothing here orders or derives the times; talkendtime - talkstarttime is lifted, giving
        /// null if either is null and a negative TimeSpan if the end precedes the start.
        /// </summary>
        private DateTime? _talkstarttime;
        public DateTime? talkstarttime
        {
            set { _talkstarttime = value; }
            get { return _talkstarttime; }
        }


        private DateTime? _talkendtime;
        public DateTime? talkendtime
        {
            set { _talkendtime = value; }
            get { return _talkendtime; }
        }

        private DateTime? _setdate;
        public DateTime? setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }

        private int? _contactid;
        public int? contactid
        {
            set { _contactid = value; }
            get { return _contactid; }
        }

        /// <summary>
        /// strResult, dataid and colorstr are free strings; colorstr is not parsed into a color
        /// here.
        /// </summary>
        string _strresult;
        public string strResult
        {
            set { _strresult = value; }
            get { return _strresult; }
        }

        /// <summary>
        /// istalk is a plain int with no range check, so any value is stored.
        /// </summary>
        int _istalk;
        public int istalk
        {
            get { return _istalk; }
            set { _istalk = value; }
        }
        string _dataid;
        public string dataid
        {
            get { return _dataid; }
            set { _dataid = value; }
        }

        string _colorstr;
        public string colorstr
        {
            get { return _colorstr; }
            set { _colorstr = value; }
        }
    }
}
