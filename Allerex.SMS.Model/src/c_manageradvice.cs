/*
 * Holds one advice entry about a customer: the customer id and name, the text, the writing user's
 * id and name, a time, and an interid value. Each property passes straight through to its private
 * field, so a new instance starts with 0 for the int fields and null for the rest.
 */
using System;

namespace Allerex.SMS.Model
{
    public class c_manageradvice
    {
        // Fields
        private int _adviceid;
        private int _custid;
        /// <summary>
        /// userid and setdate are nullable, so code reading them must allow for null, while custid
        /// and interid read 0 when never assigned.
        /// </summary>
        private int? _userid;
        private string _myname;
        private string _contents;
        private DateTime? _setdate;
        private int _interid;
        private string _custname;

        // Properties
        public int adviceid
        {
            get => this._adviceid;
            set => this._adviceid = value;
        }

        public int custid
        {
            get => this._custid;
            set => this._custid = value;
        }

        public string custname
        {
            get => this._custname;
            set => this._custname = value;
        }

        public string contents
        {
            get => this._contents;
            set => this._contents = value;
        }

        public int? userid
        {
            get => this._userid;
            set => this._userid = value;
        }

        public string myname
        {
            get => this._myname;
            set => this._myname = value;
        }

        public DateTime? setdate
        {
            get => this._setdate;
            set => this._setdate = value;
        }

        public int interid
        {
            get => this._interid;
            set => this._interid = value;
        }
    }
}
