/*
 * Holds one record as five get/set properties over private fields. The constructor is empty, so
 * ints read 0 and strings read null until assigned, and nothing checks parentid or layer against
 * any other record.
 */
namespace Allerex.SMS.Model
{
    public class sys_right
    {
        private int _rigthid;
        private string _rightname;
        private int _parentid;
        private int _layer;
        private string _remark;

        public sys_right()
        {
        }

        public int rigthid
        {
            get { return _rigthid; }
            set { _rigthid = value; }
        }

        public string rightname
        {
            get { return _rightname; }
            set { _rightname = value; }
        }

        public int parentid
        {
            get { return _parentid; }
            set { _parentid = value; }
        }

        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
    }
}
