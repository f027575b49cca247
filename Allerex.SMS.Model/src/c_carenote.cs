/*
 * Serializable data holder for a note with an int id, a string task id, contents, an optional user
 * id, a user name and an optional date.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// Marks the type for .NET runtime serialization, which covers private fields such as id0 as
    /// well as the underscored ones.
    /// </summary>
    [Serializable]
    public class c_carenote
    {
        public c_carenote()
        {
        }
        int id0;

        public int id
        {
            get { return id0; }
            set { id0 = value; }
        }
        /// <summary>
        /// taskid is a string while id is an int, so the two are not interchangeable.
        /// </summary>
        private string _taskid;

        public string taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        private string _contents;

        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        /// <summary>
        /// Nullable, so "no user" is null and distinct from an id of 0; setdate works the same way.
        /// </summary>
        private int? _userid;

        public int? userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private string _myname;

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
        private DateTime? _setdate;

        public DateTime? setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }

    }

}
