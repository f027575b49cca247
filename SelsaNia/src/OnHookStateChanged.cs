/*
 * Holds one hook-state change as a serializable record of record ID, channel number, agent ID and
 * ChState line state. Each value is exposed through a plain get/set accessor with no validation.
 */
using System;

namespace SelsaNia
{
    [Serializable]
    public class OnHookStateChanged
    {
        private string _RecordID;
        /// <summary>
        /// 内部ID
        /// </summary>
        public string RecordID
        {
            get { return _RecordID; }
            set { _RecordID = value; }
        }


        /// <summary>
        /// nCh defaults to 0 when it is never set, so an unset channel cannot be told apart from
        /// channel 0.
        /// </summary>
        private int _nCh;
        /// <summary>
        /// 通道号
        /// </summary>
        public int nCh
        {
            get { return _nCh; }
            set { _nCh = value; }
        }

        private string _AgentID;
        /// <summary>
        /// 座席工
        /// </summary>
        public string AgentID
        {
            get { return _AgentID; }
            set { _AgentID = value; }
        }

        private ChState _chState;
        /// <summary>
        /// 线路状态
        /// </summary>
        public ChState chState
        {
            get { return _chState; }
            set { _chState = value; }
        }

        private string _oldMsgID;
    }
}
