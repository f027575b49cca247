/*
 * Holds one task record as plain get/set properties marked serializable. It carries the object
 * type, the owner, start and end times, outcome counters and message text fields, and no member
 * updates or checks another.
 */
using System;

namespace Allerex.SMS.Model
{
 	//o_task
    [Serializable()]

	public class o_task
	{
        /// <summary>
        /// The Serializable attribute above marks the type for runtime serializers such as
        /// BinaryFormatter, which write every private field, so a field added here becomes part of
        /// the serialized form.
        /// </summary>
        public o_task()
		{}
		#region Model
		private int _objecttype;
		private string _taskid;
		private int _userid;
		private string _myname;
		private DateTime? _starttime;
		private DateTime? _endtime;
		/// <summary>
		/// The four totals are independent ints defaulting to 0; nothing keeps successtotal,
		/// failtotal and notsendtotal summing to tasktotal.
		/// </summary>
		private int _tasktotal;
		private int _successtotal;
		private int _failtotal;
		private int _notsendtotal;
		private string _subject;
		private string _contentlist;
		private string _accessory;

        /// <summary>
        /// Id is a separate int from taskid, which is a string; the two are never linked here.
        /// </summary>
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int objecttype
		{
			set{ _objecttype=value;}
			get{return _objecttype;}
		}
        public string taskid
		{
			set{ _taskid=value;}
			get{return _taskid;}
		}
        public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
        public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
        public DateTime? starttime
		{
			set{ _starttime=value;}
			get{return _starttime;}
		}
        public DateTime? endtime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
        public int tasktotal
		{
			set{ _tasktotal=value;}
			get{return _tasktotal;}
		}
        public int successtotal
		{
			set{ _successtotal=value;}
			get{return _successtotal;}
		}
        public int failtotal
		{
			set{ _failtotal=value;}
			get{return _failtotal;}
		}
        public int notsendtotal
		{
			set{ _notsendtotal=value;}
			get{return _notsendtotal;}
		}
        public string subject
		{
			set{ _subject=value;}
			get{return _subject;}
		}
        public string contentlist
		{
			set{ _contentlist=value;}
			get{return _contentlist;}
		}
        public string accessory
		{
			set{ _accessory=value;}
			get{return _accessory;}
		}

        private string _account;
        public string account
        {
            set { this._account = value; }
            get { return this._account; }
        }
		#endregion Model
	}
}
