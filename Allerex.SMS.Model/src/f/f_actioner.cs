/*
 * Data holder that links a user, by id and name, to a project by projectid under its own
 * actionerid, with an optional date.
 */
using System;

namespace Allerex.SMS.Model.f
{
    public class f_actioner
    {
        public f_actioner()
        {
        }
        private int _actionerid;

        public int actionerid
        {
            get { return _actionerid; }
            set { _actionerid = value; }
        }
        private int _projectid;

        public int projectid
        {
            get { return _projectid; }
            set { _projectid = value; }
        }
        private int _userid;

        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        /// <summary>
        /// myname is stored separately from userid; nothing here checks that they match.
        /// </summary>
        private string _myname;

        public string myname
        {
            get { return _myname; }
            set {
                _myname = value;
            }
        }
        /// <summary>
        /// Nullable, so "no date" is null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _setdate;

        public DateTime? setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
    }
}
