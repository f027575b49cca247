/*
 * Serializable data holder for one record keyed by comid, with ids for a contact and a customer, a
 * customer name, a user id and name, a contact person and way, and an int result with a failure
 * reason. It also holds a task id, a date, a sequence number, an attached c_contactman object,
 * contents, a number and an account string. Several properties are backed by short-named fields
 * declared after them, which C# allows because member order in a class does not matter.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// Runtime serialization walks every instance field, so serializing an object whose cmodel is
    /// not null needs c_contactman to be serializable too.
    /// </summary>
    [Serializable]
    public class o_comdetails
    {
        public o_comdetails()
        { }
        private int _comid;

        public int comid
        {
            get { return _comid; }
            set { _comid = value; }
        }
        /// <summary>
        /// id0 backs contactId and id1 backs custid; the names do not match the properties they
        /// serve.
        /// </summary>
        int id0;
        public int contactId
        {
            get { return id0; }
            set { id0 = value; }
        }
        int id1;
        public int custid
        {
            get { return id1; }
            set { id1 = value; }
        }
        /// <summary>
        /// custname reads and writes cname, which is declared just below.
        /// </summary>
        public string custname {
            get { return cname; }
            set { cname = value; }
        }
        string cname;
        
        private int _userid;

        public int userid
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
        private string _contactman;

        public string contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
        private string _contactway;

        public string contactway
        {
            get { return _contactway; }
            set { _contactway = value; }
        }
        /// <summary>
        /// result is an int code and failreason a separate string; nothing here links them.
        /// </summary>
        private int _result;

        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _failreason;

        public string failreason
        {
            get { return _failreason; }
            set { _failreason = value; }
        }
        private string _taskid;

        public string taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        /// <summary>
        /// Not nullable, so an unset date reads DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        /// <summary>
        /// Sequence is backed by sec1, declared further down.
        /// </summary>
        public int Sequence {
            get { return sec1; }
            set { sec1 = value; }
        }
        /// <summary>
        /// Holds a reference to a c_contactman object, null by default; assigning it stores the
        /// reference, not a copy.
        /// </summary>
        public c_contactman cmodel
        {
            get { return  cmodel1; }
            set { cmodel1 = value; }
        }
        private int _objecttype;
        int sec1;
        c_contactman cmodel1;
        public string contents {
            get { return cont; }
            set { cont = value; }
        }
        string cont;
        /// <summary>
        /// Number is backed by num1 and starts at 0.
        /// </summary>
        public int Number {
            get { return num1; }
            set { num1 = value; }
        }
        int num1;
        /// <summary>
        /// account is backed by account1 and starts as null.
        /// </summary>
        public string account 
        {
            get { return account1; }
            set { account1 = value; }
        }
        string account1;

    }

}
