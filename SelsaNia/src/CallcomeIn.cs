/*
 * Holds one incoming-call record as a serializable data object: a record ID, a channel type, the
 * agent, the caller and called numbers, a free-form param string, and the caller and called
 * channel numbers. Each property reads or writes its own backing field with no checks. Null
 * strings and any integer pass through unchanged.
 */
using System;

namespace SelsaNia
{
    /// <summary>
    /// Serializable marks the type for field-based serialization, which captures the private
    /// backing fields rather than the properties, so renaming a field changes the serialized form.
    /// </summary>
    [Serializable]
    public class CallcomeIn
    {
        private string _RecordID;


        public string RecordID
        {
            get { return _RecordID; }
            set { _RecordID = value; }
        }
        private string _chType;
        public string chType
        {
            get { return _chType; }
            set { _chType = value; }
        }

        private string _AgentID;


        public string AgentID
        {
            get { return _AgentID; }
            set { _AgentID = value; }
        }

        private string _strCallerNum;


        public string strCallerNum
        {
            get { return _strCallerNum; }
            set { _strCallerNum = value; }
        }
        private string _strCalledNum;

        public string strCalledNum
        {
            get { return _strCalledNum; }
            set { _strCalledNum= value; }
        }  

        private string _param;


        public string param
        {
            get { return _param; }
            set { _param = value; }
        }

        /// <summary>
        /// Channel numbers are plain ints that read as 0 until set, so an unset channel looks the
        /// same as channel 0.
        /// </summary>
        private int _callerCh;


        public int callerCh
        {
            get { return _callerCh; }
            set { _callerCh = value; }
        }
        private int _calledCh;

        public int calledCh
        {
            get { return _calledCh; }
            set { _calledCh = value; }
        }  

    
    }
}
