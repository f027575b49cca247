/*
 * Holds one care record as plain get/set properties. Several ids come with a separate text
 * property: custid with custname, contactmanid with contactman, dealid with dealname, userid with
 * myname, and sortid with sortText. The class never fills one from the other, so whoever loads it
 * must set both. contactids is a string kept apart from contactmanid.
 */
using System;
namespace Allerex.SMS.Model
{
 	//c_care
	public class c_care
	{
		public c_care()
		{}
		#region Model
		private int _careid;
		private string _title;
		private DateTime _setdate;
		private int _custid;
        private string _custname;
		private int _contactmanid;
		private string _contactman;
		private string _contents;
		/// <summary>
		/// Nullable, so a care record can carry no dealid at all; dealname is an independent string
		/// and is not cleared when this is set to null.
		/// </summary>
		private int? _dealid;
		private string _dealname;
		private int _userid;
		private string _myname;
		/// <summary>
		/// Also nullable, unlike userid and custid, which read 0 when never assigned; sortText is
		/// not derived from it.
		/// </summary>
		private int? _sortid;
		private string _sortText;
		private string _feedback;
		private string _remarks;
        public int careid
		{
			set{ _careid=value;}
			get{return _careid;}
		}
		/// <summary>
		/// 关怀标题
		/// </summary>
        public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		/// <summary>
		/// 关怀日期
		/// </summary>
        public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
        /// <summary>
        /// 客户编号
        /// </summary>
        public int custid
		{
			set{ _custid=value;}
			get{return _custid;}
		}
        public string custname
        {
            set { _custname = value; }
            get { return _custname; }
        }
        /// <summary>
		/// 联系人编号
		/// </summary>
        public int contactmanid
		{
			set{ _contactmanid=value;}
			get{return _contactmanid;}
		}

        public string contactman
        {
            set { _contactman = value; }
            get { return _contactman; }
        }
		/// <summary>
		/// 关怀内容
		/// </summary>
        public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		/// <summary>
		/// 事情编号
		/// </summary>
        public int? dealid
		{
			set{ _dealid=value;}
			get{return _dealid;}
		}

        public string dealname
        {
            set { _dealname = value; }
            get { return _dealname; }
        }
        /// <summary>
        /// 操作人编号
        /// </summary>
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
		/// <summary>
		/// 编号
		/// </summary>
        public int? sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}

        public string sortText
        {
            set { _sortText = value; }
            get { return _sortText; }
        }
		/// <summary>
		/// 客户反馈情况
		/// </summary>
        public string feedback
		{
			set{ _feedback=value;}
			get{return _feedback;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
        /// <summary>
        /// The field and property are declared together at the end with expression-bodied
        /// accessors, which behave the same as the block accessors above; the value is stored as
        /// given.
        /// </summary>
        private string _contactids;
        public string contactids { get => _contactids; set => _contactids = value; }
        #endregion Model
    }
}
