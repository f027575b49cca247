/*
 * Holds one line of a delivery note: goodsspec text, a pobillid string, a nuits text, a quantity,
 * Amount, unitprice and a remark. Properties only store values, and Amount is never computed from
 * num and unitprice. Code that needs Amount to equal num times unitprice must set it itself.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类o_deliverynote 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class o_deliverynote
	{
		public o_deliverynote()
		{}
        #region
        private int _noteid;
        private string _goodsspec;
        /// <summary>
        /// pobillid is a string, so leading zeros or letters in it are kept exactly as given.
        /// </summary>
        private string _pobillid;
        private string _nuits;
        /// <summary>
        /// num is an int, so fractional quantities cannot be held.
        /// </summary>
        private int _num;
        /// <summary>
        /// Amount and unitprice are doubles, so they are binary floating point: 3 × 0.1 gives
        /// 0.30000000000000004, not 0.3. Any rounding is left to callers.
        /// </summary>
        private double _Amount;
        private double _unitprice;
        private string _remark;

        public int noteid
        {
            get
            {
                return _noteid;
            }
            set
            {
                _noteid = value;
            }
        }

        public string goodsspec
        {
            get
            {
                return _goodsspec;
            }
            set
            {
                _goodsspec = value;
            }
        }

        public string pobillid
        {
            get
            {
                return _pobillid;
            }
            set
            {
                _pobillid = value;
            }
        }

        public string nuits
        {
            get
            {
                return _nuits;
            }
            set
            {
                _nuits = value;
            }
        }

        public int num
        {
            get
            {
                return _num;
            }
            set
            {
                _num = value;
            }
        }

        public double Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                _Amount = value;
            }
        }

        public double unitprice
        {
            get
            {
                return _unitprice;
            }
            set
            {
                _unitprice = value;
            }
        }

        public string remark
        {
            get
            {
                return _remark;
            }
            set
            {
                _remark = value;
            }
        }
        #endregion
    }
}
