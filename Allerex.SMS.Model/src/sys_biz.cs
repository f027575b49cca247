/*
 * Holds one business type as an ID, a name and a description, each passed straight through to its
 * own field.
 */
namespace Allerex.SMS.Model
{
    public class sys_biz
    {
        public sys_biz()
        {

        }

        #region 私有变量


        /// <summary>
        /// The constructor is empty, so all three start at their defaults: 0 and null.
        /// </summary>
        private int _bizid;
        private string _bizname;
        private string _description;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 业务ID
        /// </summary>
        public int bizID
        {
            get { return _bizid; }
            set { _bizid = value; }
        }
        
        /// <summary>
        /// 业务名称
        /// </summary>
        public string bizName
        {
            get { return _bizname; }
            set { _bizname = value; }
        }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }
      

        #endregion
    }
}
