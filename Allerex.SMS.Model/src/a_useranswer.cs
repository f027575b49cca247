/*
 * Holds one answer: an eid and an examid as int ids, the answer text and an int success value. The
 * empty constructor leaves the ints at 0 and the answer null.
 */
namespace Allerex.SMS.Model
{
    public class a_useranswer
    {
        public a_useranswer()
        {
        }
        private int _eid;

        public int eid
        {
            get { return _eid; }
            set { _eid = value; }
        }
        private int _examid;

        public int examid
        {
            get { return _examid; }
            set { _examid = value; }
        }
        private string _answer;

        public string answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        /// <summary>
        /// success is an int rather than a bool, so every integer value is accepted unchanged.
        /// </summary>
        private int _success;

        public int success
        {
            get { return _success; }
            set { _success = value; }
        }

    }

}
