/*
 * Extends sys_product so each instance carries the product fields plus its own ids, quantity and
 * total.
 */
namespace Allerex.SMS.Model
{
    /// <summary>
    /// c_sellproduct:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class c_sellproduct : sys_product
    {
        public c_sellproduct()
        { }
        #region Model
        /// <summary>
        /// _sellid starts at -1 while the other ints start at 0, so a new instance reads sellid -1.
        /// </summary>
        int _sellid = -1;
        int _orderid;
        int _intertid;
        int _userid;
        int _custid;
        int _productnum;
        decimal _pricesum;
        public int sellid
        {
            set { _sellid = value; }
            get { return _sellid; }
        }
        public int orderid
        {
            set { _orderid = value; }
            get { return _orderid; }
        }
        public int intertid
        {
            set { _intertid = value; }
            get { return _intertid; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public int custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        public int productnum
        {
            set { _productnum = value; }
            get { return _productnum; }
        }
        /// <summary>
        /// pricesum is stored, never computed: with productnum 3 and priceout 10.00 it stays 0
        /// until a caller sets it, for example to 30.00.
        /// </summary>
        public decimal pricesum
        {
            set { _pricesum = value; }
            get { return _pricesum; }
        }
        #endregion Model

    }
}
