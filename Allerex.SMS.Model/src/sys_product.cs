/*
 * Each property reads and writes one private field; c_sellproduct inherits this class, so every
 * member here also appears on that type. No value is computed, so prices, profit and the ten
 * generic field strings hold only what callers set.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// sys_product:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_product
	{
		public sys_product()
        {}
		#region Model
		private int _productid;
		private string _product;
		private string _code;
		private int _sortid;
		private string _sortText;
		private string _unit;
		/// <summary>
		/// The setter stores the array reference it is given, so caller and object share one byte
		/// array, and later edits to it show through pic.
		/// </summary>
		private byte[] _pic;
		private decimal _priceout;
		private decimal _pricein;
		/// <summary>
		/// profit is independent of priceout and pricein: with priceout 12 and pricein 8 it stays 0
		/// until a caller sets it, for example to 4.
		/// </summary>
		private decimal _profit;
		private string _remark;
		private DateTime _setdate;
		/// <summary>
		/// field1 to field10 are string slots with no names or rules of their own.
		/// </summary>
		private string _field1;
		private string _field2;
		private string _field3;
		private string _field4;
		private string _field5;
		private string _field6;
		private string _field7;
		private string _field8;
		private string _field9;
		private string _field10;
		/// <summary>
		/// _result is reached through the property spelled reuslt.
		/// </summary>
		private int _result;
		public int productid
		{
			set{ _productid=value;}
			get{return _productid;}
		}
		public string product
		{
			set{ _product=value;}
			get{return _product;}
		}
		public string code
		{
			set{ _code=value;}
			get{return _code;}
		}
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public string sortText
		{
			set{ _sortText=value;}
			get{return _sortText;}
		}
		public string unit
		{
			set{ _unit=value;}
			get{return _unit;}
		}
		public byte[] pic
		{
			set{ _pic=value;}
			get{return _pic;}
		}
		public decimal priceout
		{
			set{ _priceout=value;}
			get{return _priceout;}
		}
		public decimal pricein
		{
			set{ _pricein=value;}
			get{return _pricein;}
		}
		public decimal profit
		{
			set{ _profit=value;}
			get{return _profit;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		/// <summary>
		/// setdate reads DateTime.MinValue until set.
		/// </summary>
		public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		public string field1
		{
			set{ _field1=value;}
			get{return _field1;}
		}
		public string field2
		{
			set{ _field2=value;}
			get{return _field2;}
		}
		public string field3
		{
			set{ _field3=value;}
			get{return _field3;}
		}
		public string field4
		{
			set{ _field4=value;}
			get{return _field4;}
		}
		public string field5
		{
			set{ _field5=value;}
			get{return _field5;}
		}
		public string field6
		{
			set{ _field6=value;}
			get{return _field6;}
		}
		public string field7
		{
			set{ _field7=value;}
			get{return _field7;}
		}
		public string field8
		{
			set{ _field8=value;}
			get{return _field8;}
		}
		public string field9
		{
			set{ _field9=value;}
			get{return _field9;}
		}
		public string field10
		{
			set{ _field10=value;}
			get{return _field10;}
		}
		public int reuslt
		{
			set{ _result=value;}
			get{return _result;}
		}
		#endregion Model

	}
}
