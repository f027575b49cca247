/*
 * Serializable data holder for one mail content entry: an id, a title, a file name, contents, a
 * user name, an optional user id and an optional date.
 */
using System;
namespace Allerex.SMS.Model
{
    [Serializable]
    public class o_mailcontents
    {
        public o_mailcontents()
        {
          
        }
        private int _mailid;

        public int mailid
        {
            get { return _mailid; }
            set { _mailid = value; }
        }
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// filename starts as an empty string, so it reads "" rather than null until set; title and
        /// contents start as null.
        /// </summary>
        private string _filename = string.Empty;

        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }
        private string _contents;

        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        private string _myname;

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
        /// <summary>
        /// userid and setdate are nullable, so missing values are null rather than 0 or
        /// DateTime.MinValue.
        /// </summary>
        private int? _userid;

        public int? userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private DateTime? _setdate;

        public DateTime? setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }

    }

}
