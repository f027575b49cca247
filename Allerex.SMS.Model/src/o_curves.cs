/*
 * Holds one curve definition as get/set properties with no logic, and needs no using directive
 * because it uses only int, int? and string. Four of its five nullable int weights carry
 * percentage summaries, everyCon has none, and none is checked or combined here.
 */
namespace Allerex.SMS.Model
{
 	//o_curves
	public class o_curves
	{
		public o_curves()
		{}
		#region Model
		private int _curveid;
		private int? _userid;
		private string _myname;
		private string _title;
		private string _remark;
		/// <summary>
		/// The weight properties are spelled secondCon to everyCon with a capital C over lower-case
		/// fields; any int, including a negative one or a set totalling over 100, is stored.
		/// </summary>
		private int? _secondcon;
		private int? _thirdcon;
		private int? _fourthcon;
		private int? _fifthcon;
		private int? _everycon;
        public int curveid
		{
			set{ _curveid=value;}
			get{return _curveid;}
		}
		/// <summary>
		/// 编号
		/// </summary>
        public int? userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 曲线名称
		/// </summary>
        public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// 第二阶段所占比重(%)
		/// </summary>
        public int? secondCon
		{
			set{ _secondcon=value;}
			get{return _secondcon;}
		}
		/// <summary>
		/// 第三阶段所占比重(%)
		/// </summary>
        public int? thirdCon
		{
			set{ _thirdcon=value;}
			get{return _thirdcon;}
		}
		/// <summary>
		/// 第四阶段所占比重(%)
		/// </summary>
        public int? fourthCon
		{
			set{ _fourthcon=value;}
			get{return _fourthcon;}
		}
		/// <summary>
		/// 第五阶段每天的变化(%)
		/// </summary>
        public int? fifthCon
		{
			set{ _fifthcon=value;}
			get{return _fifthcon;}
		}

        public int? everyCon
		{
			set{ _everycon=value;}
			get{return _everycon;}
		}

        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
		#endregion Model
	}
}
