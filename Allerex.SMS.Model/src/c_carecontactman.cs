/*
 * Links a task to a contact and a customer as one serializable record with its own id; the task
 * reference is a string, while the other keys are ints.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// [Serializable] lets binary serialization copy the four private fields.
    /// </summary>
    [Serializable]
    public class c_carecontactman
    {
        private int _id;
        private string _taskid;
        private int _contactid;
        private int _custid;

        public c_carecontactman()
        { }
        #region Model

        #region field

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 任务编号
        /// </summary>
        public string taskid
        {
            set { _taskid = value; }
            get { return _taskid; }
        }
        /// <summary>
        /// 联系人编号
        /// </summary>
        public int contactid
        {
            set { _contactid = value; }
            get { return _contactid; }
        }
        /// <summary>
        /// 客户编号
        /// </summary>
        public int custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        #endregion
        #endregion

    }
}
