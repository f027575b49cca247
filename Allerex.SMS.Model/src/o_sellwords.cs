/*
 * Holds one sales script entry as a property bag whose category and sharing state each come as a
 * value plus a separate display text.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// 销售话术
    /// </summary>

    public class o_sellwords
    {
        /// <summary>
        /// Empty constructor: share starts false, and the nullable sort and setdate start null.
        /// </summary>
        public o_sellwords()
        {

        }

        #region 私有变量


        private int _wordid;
        private int _userid;
        private string _title;
        /// <summary>
        /// Nullable, so an entry with no category reads null rather than 0; sortText is set
        /// separately.
        /// </summary>
        private int? _sort;
        private string _sortText;
        private string _contents;
        /// <summary>
        /// share and shareText are independent, so changing the flag does not update the text.
        /// </summary>
        private bool _share;
        private string _shareText;
        private string _myname;
        /// <summary>
        /// Unlike in a_advice and a_practice, setdate is nullable here and starts null.
        /// </summary>
        private DateTime? _setdate;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 话术ID
        /// </summary>
        public int wordid
        {
            get { return _wordid; }
            set { _wordid = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        
        /// <summary>
        /// 自定义分类
        /// </summary>
        public int? sort
        {
            get { return _sort; }
            set { _sort = value; }
        }
        
        /// <summary>
        /// 自定义分类
        /// </summary>
        public string sortText
        {
            get { return _sortText; }
            set { _sortText = value; }
        }
        
        /// <summary>
        /// 话术内容
        /// </summary>
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        
        /// <summary>
        /// 共享
        /// </summary>
        public bool share
        {
            get { return _share; }
            set { _share = value; }
        }
        
        /// <summary>
        /// 共享
        /// </summary>
        public string shareText
        {
            get { return _shareText; }
            set { _shareText = value; }
        }
        
        /// <summary>
        /// 共享人
        /// </summary>
        public string myname
        {
            // A plain string with no link to userid in this class.
            get { return _myname; }
            set { _myname = value; }
        }
        
        /// <summary>
        /// 设置日期
        /// </summary>
        public DateTime? setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
      

        #endregion
    }
}
