/*
 * Holds one blocked phone number entry: the number, who added it and when, a remark, a status
 * value and a phonetype value. Apart from the constructor, members only store values.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// o_blackuser:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class o_blackuser
	{
		/// <summary>
		/// Sets phonetype to 0, which is already the int default, so a new instance has phonetype 0
		/// either way.
		/// </summary>
		public o_blackuser()
        {
            phonetype = 0;
        }
		#region Model
		private int _blackid;
		private string _phonenumber;
		private int? _userid;
		private string _myname;
		private string _remark;
		private DateTime? _setdate;
        /// <summary>
        /// status has no initializer and also starts at 0.
        /// </summary>
        private int _status;
        private int _phonetype;
        public int blackid
		{
			set{ _blackid=value;}
			get{return _blackid;}
		}
		public string phonenumber
		{
			set{ _phonenumber=value;}
			get{return _phonenumber;}
		}
		public int? userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public DateTime? setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}

        public int status
        {
            get => this._status;
            set => this._status = value;
        }

        public int phonetype
        {
            get => this._phonetype;
            set => this._phonetype = value;
        }
        #endregion Model

    }
}
