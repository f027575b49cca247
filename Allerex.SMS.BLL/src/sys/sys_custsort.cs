/*
 * Business-layer wrapper for custom customer sort categories, passing user ids, models and sort
 * ids straight to one data-access instance and returning its table, int or bool results unchanged.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model.sys;
namespace Allerex.SMS.BLL.sys
{
    public class sys_custsort
    {
        private readonly Allerex.SMS.DAL.sys.sys_custsort dal = new Allerex.SMS.DAL.sys.sys_custsort();
        public sys_custsort()
        { }
        #region  BasicMethod
        /// <summary>
        /// Lists the categories for the given user id; the table comes from the data layer
        /// unconverted.
        /// </summary>
        public DataTable GetList(int userid)
        {
            return dal.GetList(userid);
        }

        /// <summary>
        ///增加一条内部客户自定义分类
        /// </summary>
        public int Add(Allerex.SMS.Model.sys.sys_custsort model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新自定义分类
        /// </summary>
        public bool Update(Allerex.SMS.Model.sys.sys_custsort model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除内部自定义分类
        /// </summary>
        public bool Delete(int sortid)
        {
            return dal.Delete(sortid);
        }
        #endregion
    }

   
}
