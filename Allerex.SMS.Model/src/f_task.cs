/*
 * Data holder with no constructor whose properties each read and write one private field with no
 * checks; ints and decimals start at 0 and both dates at DateTime.MinValue.
 */
using System;

namespace Allerex.SMS.Model
{
    public class f_task
    {
        // 摘要:
        //     任务ID
        private int _taskid;
        public int taskid
        {
            get { return _taskid; }
            set { _taskid = value; }
        }
        // 摘要:
        //     阶段
        private int _stageid;
        public int stageid
        {
            get { return _stageid; }
            set { _stageid = value; }
        }

        // 摘要:
        //     任务名称
        private string _taskname;
        public string taskname
        {
            get { return _taskname; }
            set { _taskname = value; }
        }

        // 摘要:
        //     目的
        private string _purpose;
        public string purpose
        {
            get { return _purpose; }
            set { _purpose = value; }
        }

        // 摘要:
        //     人力资源
        private int _execneed;
        /// <summary>
        /// execneed is an int with no range check, so any count, including a negative one, is
        /// stored.
        /// </summary>
        public int execneed
        {
            get { return _execneed; }
            set { _execneed = value; }
        }

        // 摘要:
        //     对方需求
        private string _userneed;
        /// <summary>
        /// userneed and purpose are free strings that stay null until set.
        /// </summary>
        public string userneed
        {
            get { return _userneed; }
            set { _userneed = value; }
        }

        // 摘要:
        //     预算最小值
        private decimal _budgetmin;
        /// <summary>
        /// budgetmin and budgetmax are stored independently; nothing here keeps budgetmin at or
        /// below budgetmax, so a minimum of 500 with a maximum of 200 is accepted.
        /// </summary>
        public decimal budgetmin
        {
            get { return _budgetmin; }
            set { _budgetmin = value; }
        }

        // 摘要:
        //     预算最大值
        private decimal _budgetmax;
        public decimal budgetmax
        {
            get { return _budgetmax; }
            set { _budgetmax = value; }
        }
        // 摘要:
        //     添加时间
        private DateTime _setdate;
        /// <summary>
        /// setdate and updatetime are not stamped when the object is built or changed; callers set
        /// both.
        /// </summary>
        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }

        // 摘要:
        //     最后更新时间
        private DateTime _updatetime;
        public DateTime updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
    }
}
