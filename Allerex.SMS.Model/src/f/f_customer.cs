/*
 * Data holder that links a customer by custid to a project by projectid under its own fcustid. It
 * also holds a user id and name, a key flag, an optional sort number and a remark.
 */
namespace Allerex.SMS.Model.f
{
    public class f_customer
    {
        public f_customer()
        { 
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
        /// <summary>
        /// fcustid is this record's own id, distinct from custid, which refers to the customer.
        /// </summary>
        private int _fcustid;

        public int fcustid
        {
            get { return _fcustid; }
            set { _fcustid = value; }
        }
        private int _projectid;

        public int projectid
        {
            get { return _projectid; }
            set { _projectid = value; }
        }
        private int _custid;

        public int custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        /// <summary>
        /// iskey starts false when not set.
        /// </summary>
        private bool _iskey;

        public bool iskey
        {
            get { return _iskey; }
            set { _iskey = value; }
        }
        /// <summary>
        /// Nullable, so an unsorted entry holds null, which differs from a sort value of 0.
        /// </summary>
        private int? _sortid;

        public int? sortid
        {
            get { return _sortid; }
            set { _sortid = value; }
        }
        /// <summary>
        /// remark starts as null.
        /// </summary>
        private string _remark;

        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
