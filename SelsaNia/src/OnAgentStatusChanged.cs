/*
 * Carries one agent-status change as a serializable record: record and message IDs, a channel
 * number, the agent ID, the new AgentStatus value, a previous message ID and a short phone string.
 * Every property is a plain get/set over its backing field, so any value, including null, is
 * stored as given.
 */
using System;

namespace SelsaNia
{
    [Serializable]
    public class OnAgentStatusChanged
    {
        private string _RecordID;

        public string RecordID
        {
            get { return _RecordID; }
            set { _RecordID = value; }
        }

        private string _MsgID;

        public string MsgID
        {
            get { return _MsgID; }
            set { _MsgID = value; }
        }

        /// <summary>
        /// nCh reads as 0 until it is assigned.
        /// </summary>
        private int _nCh;

        public int nCh
        {
            get { return _nCh; }
            set { _nCh = value; }
        }

        private string _AgentID;

        public string AgentID
        {
            get { return _AgentID; }
            set { _AgentID = value; }
        }

        private AgentStatus _AgentStatus;

        public AgentStatus AgentStatus
        {
            get { return _AgentStatus; }
            set { _AgentStatus = value; }
        }

        /// <summary>
        /// MsgID and oldMsgID are independent fields, and nothing here keeps them consistent or
        /// distinct.
        /// </summary>
        private string _oldMsgID;

        public string oldMsgID
        {
            get { return _oldMsgID; }
            set { _oldMsgID = value; }
        }

        private string _S_ShortPhone;

        public string S_ShortPhone
        {
            get { return _S_ShortPhone; }
            set { _S_ShortPhone= value; }
        }  

   
    }
}
