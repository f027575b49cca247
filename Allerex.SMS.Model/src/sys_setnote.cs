/*
 * Serializable record whose constructor gives enterprise, account and ps an empty string and
 * comType 0, so those start non-null. uesedeps and uesedepids are not set there and start null,
 * and openstate starts false.
 */
using System;

namespace Allerex.SMS.Model
{
    [Serializable]
    public class sys_setnote
    {
        private int _accountid;
        private string _account;
        private string _ps;
        private bool _openstate;
        private int _comType;
        private string _enterprise;
        private string _uesedeps;
        private string _uesedepids;

        /// <summary>
        /// Values are assigned through the properties rather than the fields; the setters only
        /// store, so the effect is the same either way.
        /// </summary>
        public sys_setnote()
        {
            enterprise = string.Empty;
            account = string.Empty;
            ps = string.Empty;
            comType = 0;
        }
        public int accountid
        {
            set { _accountid = value; }
            get { return _accountid; }
        }
        public string account
        {
            set { _account = value; }
            get { return _account; }
        }
        public string ps
        {
            set { _ps = value; }
            get { return _ps; }
        }
        public bool openstate
        {
            set { _openstate = value; }
            get { return _openstate; }
        }

        public int comType
        {
            get { return this._comType; }
            set { this._comType = value; }
        }
        public string enterprise
        {
            get { return this._enterprise; }
            set { this._enterprise = value; }
        }

        /// <summary>
        /// uesedeps and uesedepids are two separate strings. Setting one does not change the other,
        /// so any relation between them is up to callers.
        /// </summary>
        public string uesedeps
        {
            set { _uesedeps = value; }
            get { return _uesedeps; }
        }

        public string uesedepids
        {
            set { _uesedepids = value; }
            get { return _uesedepids; }
        }

    }
}
