/*
 * Data holder for a flow definition: an id, a name, a purpose, a names string, creation and update
 * times, a cycle count, a description, a custflow string, a max value, a share value and a user
 * id.
 */
using System;

namespace Allerex.SMS.Model
{
    public class f_flow
    {
        public f_flow()
        {
        }
        private int _flowid;

        public int flowid
        {
            get { return _flowid; }
            set { _flowid = value; }
        }
        /// <summary>
        /// flowname and purpose start as "" through their initializers, but their setters store
        /// null as given.
        /// </summary>
        private string _flowname = "";

        public string flowname
        {
            get { return _flowname; }
            set { _flowname = value; }
        }
        private string _purpose = "";

        public string purpose
        {
            get { return _purpose; }
            set { _purpose = value; }
        }
        /// <summary>
        /// mynames has no initializer, so it starts as null.
        /// </summary>
        private string _mynames;

        public string mynames
        {
            get { return _mynames; }
            set { _mynames = value; }
        }
        /// <summary>
        /// setdate and updatetime are not nullable, so unset values read DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        private DateTime _updatetime;

        public DateTime updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        private int _cycles;

        public int cycles
        {
            get { return _cycles; }
            set { _cycles = value; }
        }
        private string _descript = "";

        public string descript
        {
            get { return _descript; }
            // A null assignment is turned into "", so descript never holds null.
            set { _descript = value == null ? "": value; }
        }
        private string _custflow = "";

        public string custflow
        {
            get { return _custflow; }
            // Same null-to-empty rule as descript, so custflow is never null either.
            set { _custflow = value == null ? "" : value; }
        }

        /// <summary>
        /// maxvalue is a string and starts as null; nothing here parses it as a number.
        /// </summary>
        private string _maxvalue;

        public string maxvalue
        {
            get { return _maxvalue; }
            set { _maxvalue = value; }
        }
        /// <summary>
        /// share is an int, not a bool, and starts at 0.
        /// </summary>
        private int _share;

        public int share {
            get { return _share; }
            set { _share = value; }
        }
        private int _userid;

        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
    }
}
