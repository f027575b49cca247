/*
 * Data access for c_sellproduct rows, each recording a product sold on an order to a customer with
 * a quantity and total price. Add and Update fill stored-procedure parameters by index. Both read
 * productid through a cast to sys_product. Add returns the generated sellid, or -1 when none is
 * returned. Delete and GetList use the shared helpers.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// ˝æ›∑√Œ ¿‡°£
    /// </summary>
    public class c_sellproduct
    {
        public c_sellproduct()
        { }
        #region  ∑Ω∑®
        /// <summary>
        /// ∑™ªÿ¿‡∂‘œÛ
        /// </summary>
        /// <param name="model">¿‡∂‘œÛ</param>
        public int Add(Allerex.SMS.Model.c_sellproduct model)
        {
            // Index order here drives the assignments below; @sellid is first because it is the
            // output key.
            SqlParameter[] parameters ={
									   new SqlParameter("@sellid",SqlDbType.Int,4),
									   new SqlParameter("@productid",SqlDbType.Int,4),
									   new SqlParameter("@orderid",SqlDbType.Int,4),
									   new SqlParameter("@intertid",SqlDbType.Int,4),
									   new SqlParameter("@userid",SqlDbType.Int,4),
									   new SqlParameter("@custid",SqlDbType.Int,4),
									   new SqlParameter("@productnum",SqlDbType.Int,4),
									   new SqlParameter("@pricesum",SqlDbType.Money,8)};

            parameters[0].Direction = ParameterDirection.Output;
            // productid is read through a cast to Allerex.SMS.Model.sys_product, so the model must
            // convert to that type for this line to succeed.
            parameters[1].Value = ((Allerex.SMS.Model.sys_product)model).productid;
            parameters[2].Value = model.orderid;
            parameters[3].Value = model.intertid;
            parameters[4].Value = model.userid;
            parameters[5].Value = model.custid;
            parameters[6].Value = model.productnum;
            // @pricesum is Money, so the price is sent as a currency value, not a float.
            parameters[7].Value = model.pricesum;
            int o;
            SQLHelper.RunProcedure("UP_c_sellproduct_ADD", parameters, out o);
            // An empty DBNull output maps to -1; a returned key such as 7 is unboxed and returned.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;

        }
        /// <summary>
        /// ∏¸–¬“ª∏ˆ ˝æ›
        /// </summary>
        public int Update(Allerex.SMS.Model.c_sellproduct model)
        {

            // Update leaves out userid, so the seller recorded at Add is not sent again.
            SqlParameter[] parameters = {
					new SqlParameter("@sellid", SqlDbType.Int,4),
					new SqlParameter("@productid", SqlDbType.Int,4),
					new SqlParameter("@orderid", SqlDbType.Int,4),
					new SqlParameter("@intertid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@productnum", SqlDbType.Int,4),
					new SqlParameter("@pricesum", SqlDbType.Money,8)};
            parameters[0].Value = model.sellid;
            parameters[1].Value = ((Allerex.SMS.Model.sys_product)model).productid;
            parameters[2].Value = model.orderid;
            parameters[3].Value = model.intertid;
            parameters[4].Value = model.custid;
            parameters[5].Value = model.productnum;
            parameters[6].Value = model.pricesum;
            int o;
            // Returns the helper's int from RunProcedure as is.
            return SQLHelper.RunProcedure("UP_c_sellproduct_Update", parameters, out o);
        }

        /// <summary>
        /// …æ≥˝“ª¥¯ ˝æ›
        /// </summary>
        public bool Delete(string sellid)
        {

            return SQLHelper.DeleteList("c_sellproduct", "sellid", sellid.ToString());
        }

        /// <summary>
        /// ªÒµ√”√ªß◊‘∑®“Ío°ÔsellØ
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // setdate is listed for export although neither Add nor Update sends it.
            return new Allerex.SMS.DAL.common.exportData().DataSource("sellid,productid,orderid,intertid,userid,custid,setdate,productnum,pricesum", "c_sellproduct", strWhere);
        }

        #endregion  ∑Ω∑®
    }
}
