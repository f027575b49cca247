using System;

namespace SelsaNia
{
	/// <summary>
	/// 外线接入出等待队列表
	/// </summary>
	[Serializable]
	public class OutQueue
	{
		#region Model
		/// <summary>
		/// Binary serialization stores these private fields by name, and renaming one breaks saved
		/// records. Initializers below do not run when deserializing.
		/// </summary>
		private string _RecordID;
		private DateTime _outQueue;
		private int _WaitDuration;
		private int _AcdResult;
		/// <summary>
		/// Starts at -1, not 0, so a record never given an agent reads -1.
		/// </summary>
		private int _AgentID=-1;
		private int _QueNo;
		private string _callerNo;
		/// <summary>
		/// Starts at 0, so 1 holds only when set explicitly.
		/// </summary>
		private int _ForceOnhook=0;
		/// <summary>
		/// 记录id
		/// </summary>
		public string RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		/// <summary>
		/// 出队时间
		/// </summary>
		public DateTime outQueue
		{
			set{ _outQueue=value;}
			get{return _outQueue;}
		}
		/// <summary>
		/// 等待时间(秒)
		/// </summary>
		public int WaitDuration
		{
			set{ _WaitDuration=value;}
			get{return _WaitDuration;}
		}
		/// <summary>
		/// 排队结果
		/// </summary>
		public int AcdResult
		{
			set{ _AcdResult=value;}
			get{return _AcdResult;}
		}
		/// <summary>
		/// 坐席id
		/// </summary>
		public int AgentID
		{
			set{ _AgentID=value;}
			get{return _AgentID;}
		}
		/// <summary>
		/// 队列号
		/// </summary>
		public int QueNo
		{
			set{ _QueNo=value;}
			get{return _QueNo;}
		}

        /// <summary>
        /// 外线关联ID
        /// </summary>
        public string callerNo
		{
			set{ _callerNo=value;}
			get{return _callerNo;}
		}

        /// <summary>
        /// 当为1时不接通(例如举机无音后  line 返回1)
        /// </summary>
        public int ForceOnhook
        {
            set { _ForceOnhook = value; }
            get { return _ForceOnhook; }
        }
		#endregion Model

	}
}
