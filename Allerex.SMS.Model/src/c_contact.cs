/*
 * Data holder for one contact record: ids for the contact, the customer, a contact person and the
 * user, the contents, and two int codes, contactype and stepid, each paired with a text property.
 * It also carries an object id and type, a numbers string, and the customer and contact person
 * names next to their ids. The empty constructor leaves every field at its default, so the ids
 * read 0, the strings null and setdate DateTime.MinValue until set.
 */
using System;

namespace Allerex.SMS.Model
{
    public class c_contact
    {
        public c_contact()
        {
        }
        private int _contactid;

        public int contactid
        {
            get { return _contactid; }
            set { _contactid = value; }
        }
        private int _custid;

        public int custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        private int _contactmanid;

        public int contactmanid
        {
            get { return _contactmanid; }
            set { _contactmanid = value; }
        }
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
        private string _contents;

        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        /// <summary>
        /// contactype is an int code and contactypeText is stored separately; setting one never
        /// updates the other.
        /// </summary>
        private int _contactype;

        public int contactype
        {
            get { return _contactype; }
            set { _contactype = value; }
        }
        private string _contactypeText;

        public string contactypeText
        {
            get { return _contactypeText; }
            set {
                _contactypeText = value;
            }
        }
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        /// <summary>
        /// stepid and stepText follow the same pattern as contactype: a code and a text, set
        /// independently.
        /// </summary>
        private int _stepid;

        public int stepid
        {
            get { return _stepid; }
            set { _stepid = value; }
        }
        private string _stepText;

        public string stepText
        {
            get { return _stepText; }
            set {
                _stepText = value;
            }
        }
        /// <summary>
        /// objectid and objectype are plain ints starting at 0, with no link to the other ids here.
        /// </summary>
        private int _objectid;

        public int objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }
        private int _objectype;

        public int objectype
        {
            get { return _objectype; }
            set { _objectype = value; }
        }

        /// <summary>
        /// numbers is a string, so it may hold any text, not just digits.
        /// </summary>
        private string _numbers;

        public string numbers
        {
            get { return _numbers; }
            set { _numbers = value; }
        }
        /// <summary>
        /// custname and contactman sit next to custid and contactmanid; nothing here keeps the
        /// names matching the ids.
        /// </summary>
        private string _custname;

        public string custname
        {
            get { return _custname; }
            set { _custname = value; }
        }
        private string _contactman;

        public string contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
    }

}
