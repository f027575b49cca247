/*
 * Adds a customer detail together with its contact person through the data layer, first filling in
 * defaults on the contact.
 */
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// c_insertdate
    /// </summary>
    public class c_insertdata
    {
        private readonly Allerex.SMS.DAL.c_insertdata dal = new DAL.c_insertdata();
        public c_insertdata()
        { }
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_custdetail custdetail, Allerex.SMS.Model.c_contactman contactman)
        {
            // Defaults apply only to blank fields: null or empty business becomes "未知", null or
            // empty sex becomes "男", and a cm_sortid of 0 becomes 174; custdetail is passed on as
            // given.
            if (string.IsNullOrEmpty(contactman.business)) contactman.business = "未知";
            if (string.IsNullOrEmpty(contactman.sex)) contactman.sex = "男";
            if (contactman.cm_sortid == 0) contactman.cm_sortid = 174;
            return dal.Add(custdetail, contactman);
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
