/*
 * Links a training by tranid to a course by courseid, with orderid giving a position; all three
 * are ints.
 */
namespace Allerex.SMS.Model
{
    public class a_traindetail
    {
        public a_traindetail()
        {
        }
        private int _tranid;

        public int tranid
        {
            get { return _tranid; }
            set { _tranid = value; }
        }
        private int _courseid;

        public int courseid
        {
            get { return _courseid; }
            set { _courseid = value; }
        }
        /// <summary>
        /// orderid starts at 0, like the two ids, when not set.
        /// </summary>
        private int _orderid;

        public int orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }

    }
}
