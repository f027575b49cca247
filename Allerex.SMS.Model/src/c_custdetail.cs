/*
 * Extends c_custbase with more data for one customer: a curve id and title, a follower id and
 * name, update and delete flags, a visit date, a state, and five int codes each paired with a text
 * property (stepid and step, followstate and followstatetext, sortid and sortext, isfirst and
 * isfirsttext, custfrom and custfromText). It adds twenty free string slots, field1 to field20,
 * and a lastcontent string. Its empty constructor runs the base constructor first, so the
 * inherited ids start at -1 and the inherited strings empty. Every field declared here keeps its
 * type default instead: 0, false or null.
 */
using System;
namespace Allerex.SMS.Model
{
    public class c_custdetail : c_custbase
    {
        /// <summary>
        /// The base constructor runs implicitly before this empty body, so the -1 and empty-string
        /// defaults from c_custbase apply.
        /// </summary>
        public c_custdetail()
        {
        }


        /// <summary>
        /// curveid starts at 0 while the inherited ids start at -1, so "unset" looks different on
        /// the two levels.
        /// </summary>
        private int _curveid;

        public int curveid
        {
            get { return _curveid; }
            set { _curveid = value; }
        }
        private string _curvetitle;

        public string curvetitle
        {
            get { return _curvetitle; }
            set { _curvetitle = value; }
        }
        /// <summary>
        /// followerid is a string, not an int, unlike the inherited userid.
        /// </summary>
        private string _followerid;

        public string followerid
        {
            get { return _followerid; }
            set { _followerid = value; }
        }
        private string _follower;

        public string follower
        {
            get { return _follower; }
            set { _follower = value; }
        }
        /// <summary>
        /// isupdate and isdelete are bools that start false.
        /// </summary>
        private bool _isupdate;

        public bool isupdate
        {
            get { return _isupdate; }
            set { _isupdate = value; }
        }
        private bool _isdelete;

        public bool isdelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        /// <summary>
        /// Nullable, so a customer with no visit date holds null.
        /// </summary>
        private DateTime? _visitdate;

        public DateTime? visitdate
        {
            get { return _visitdate; }
            set { _visitdate = value; }
        }

        private int _stepid;

        public int stepid
        {
            get { return _stepid; }
            set { _stepid = value; }
        }
        /// <summary>
        /// _step is public, so callers can write it directly as well as through step; both reach
        /// the same storage.
        /// </summary>
        public string _step;

        public string step
        {
            get { return _step; }
            set { 
                _step = value;
            }
        }

        /// <summary>
        /// followstate and followstatetext are set independently; nothing here derives the text
        /// from the code.
        /// </summary>
        private int _followstate;

        public int followstate
        {
            get { return _followstate; }
            set { _followstate = value; }
        }
        private string _followstatetext;

        public string followstatetext
        {
            get { return _followstatetext; }
            set { _followstatetext = value; }
        }




        /// <summary>
        /// state is a plain int with no text partner, and it starts at 0.
        /// </summary>
        private int _state;

        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// sortid and sortext form another code and text pair, each set on its own.
        /// </summary>
        private int _sortid;

        public int sortid
        {
            get { return _sortid; }
            set { _sortid = value; }
        }


        private string _sortext;

        public string sortext
        {
            get { return _sortext; }
            set
            {
                _sortext = value;
            }
        }
        /// <summary>
        /// field1 through field20 are plain strings with no defaults, so each starts as null,
        /// unlike the base strings, which start empty.
        /// </summary>
        private string _field1;

        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }
        private string _field2;

        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }
        private string _field3;

        public string field3
        {
            get { return _field3; }
            set { _field3 = value; }
        }
        private string _field4;

        public string field4
        {
            get { return _field4; }
            set { _field4 = value; }
        }
        private string _field5;

        public string field5
        {
            get { return _field5; }
            set { _field5 = value; }
        }
        private string _field6;

        public string field6
        {
            get { return _field6; }
            set { _field6 = value; }
        }
        private string _field7;

        public string field7
        {
            get { return _field7; }
            set { _field7 = value; }
        }
        private string _field8;

        public string field8
        {
            get { return _field8; }
            set { _field8 = value; }
        }
        private string _field9;

        public string field9
        {
            get { return _field9; }
            set { _field9 = value; }
        }
        private string _field10;

        public string field10
        {
            get { return _field10; }
            set { _field10 = value; }
        }
        private string _field11;

        public string field11
        {
            get { return _field11; }
            set { _field11 = value; }
        }
        private string _field12;

        public string field12
        {
            get { return _field12; }
            set { _field12 = value; }
        }
        private string _field13;

        public string field13
        {
            get { return _field13; }
            set { _field13 = value; }
        }
        private string _field14;

        public string field14
        {
            get { return _field14; }
            set { _field14 = value; }
        }
        private string _field15;

        public string field15
        {
            get { return _field15; }
            set { _field15 = value; }
        }
        private string _field16;

        public string field16
        {
            get { return _field16; }
            set { _field16 = value; }
        }
        private string _field17;

        public string field17
        {
            get { return _field17; }
            set { _field17 = value; }
        }
        private string _field18;

        public string field18
        {
            get { return _field18; }
            set { _field18 = value; }
        }
        private string _field19;

        public string field19
        {
            get { return _field19; }
            set { _field19 = value; }
        }
        private string _field20;

        public string field20
        {
            get { return _field20; }
            set { _field20 = value; }
        }
        /// <summary>
        /// isfirst is an int, not a bool, and pairs with isfirsttext.
        /// </summary>
        private int _isfirst;

        public int isfirst
        {
            get { return _isfirst; }
            set { _isfirst = value; }
        }



        private string _isfirsttext;

        public string isfirsttext
        {
            get { return _isfirsttext; }
            set { _isfirsttext = value; }
        }

        /// <summary>
        /// custfrom is an int code of its own, separate from the inherited sourceid, and it starts
        /// at 0 rather than -1.
        /// </summary>
        private int _custfrom;

        public int custfrom
        {
            get { return _custfrom; }
            set { _custfrom = value; }
        }
        private string _custfromText;

        public string custfromText
        {
            get { return _custfromText; }
            set { _custfromText = value; }
        }
        /// <summary>
        /// lastcontent starts as null and is not tied to any other field here.
        /// </summary>
        private string _lastcontent;
        public string lastcontent {
            get { return _lastcontent; }
            set { _lastcontent = value; }
        }

    }

}
