/*
 * Holds one record as get/set properties over private fields, with no constructor logic or checks;
 * all values start at language defaults.
 */
using System;

namespace Allerex.SMS.Model
{
    public class o_encourage
    {
        #region  Model
        private int _endid;
        private int _userid;
        private string _contents;
        private string _wordfrom;
        /// <summary>
        /// Non-nullable, so an unassigned setdate reads DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;
        /// <summary>
        /// nowid is the only nullable member, so it alone can be left null; the other ints read 0
        /// and reply reads false until assigned.
        /// </summary>
        private int? _nowid;
        private bool _reply;
        private string _myname;
        public int endid
        {
            set { _endid = value; }
            get { return _endid; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string contents
        {
            set { _contents = value; }
            get { return _contents; }
        }
        public string wordfrom
        {
            set { _wordfrom = value; }
            get { return _wordfrom; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public int? nowid
        {
            set { _nowid = value; }
            get { return _nowid; }
        }
        public bool reply
        {
            set { _reply = value; }
            get { return _reply; }
        }
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        #endregion Model

    }
}
