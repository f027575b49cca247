/*
 * Holds one category entry: id, name, the tableid it applies to, the owning user, a parent id, a
 * remark and an iswrite flag.
 */
namespace Allerex.SMS.Model.sys
{
    public class sys_custsort
    {
        private int _sortid;
        private string _sortname;
        private int _tableid;
        private int _userid;
        /// <summary>
        /// parentid starts at 1, not 0, so a new instance reads parentid 1 unless the caller sets
        /// another value.
        /// </summary>
        private int _parentid = 1;
        private string _remark;
         /// <summary>
         /// iswrite starts true, so a new entry has it set unless a caller clears it.
         /// </summary>
         private bool _iswrite=true;
        public sys_custsort()
        { }
        public int sortid
        {
          set{ _sortid=value;}
          get{return _sortid;}
        }
        public string sortname
        {
          set{ _sortname=value;}
          get{return _sortname;}
        }
        public int tableid
        {
          set{ _tableid=value;}
          get{return _tableid;}
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        public int parentid
        {
            set { _parentid = value; }
            get { return _parentid; }
        }

         public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

         public bool iswrite
         {
             set { _iswrite = value; }
             get { return _iswrite; }
         }

    }
}
