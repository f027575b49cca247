/*
 * Business-layer pass-through for area data: each method hands its filter string to the matching
 * data-layer query and returns the result unchanged.
 */
using System.Data;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// sys_area
    /// </summary>
    public class sys_area
    {
        private readonly Allerex.SMS.DAL.sys_area dal = new Allerex.SMS.DAL.sys_area();


        /// <summary>
        /// Unlike the other methods, this returns a DataSet rather than a single DataTable.
        /// </summary>
        public DataSet GetAreaList(string strWhere)
        {
            return dal.GetAreaList(strWhere);
        }

        /// <summary>
        /// 通过查询语句返回城市的列表
        /// </summary>
        /// <param name="strWhere">查询语句</param>
        /// <returns>城市列表</returns>
        public DataTable GetCityList(string strWhere)
        {
            return dal.GetCityList(strWhere);
        }
        /// <summary>
        /// 通过查询条件返回省份列表
        /// </summary>
        /// <param name="strWhere">查询语句</param>
        /// <returns>省份列表</returns>
        public DataTable GetProvinceList(string strWhere)
        {
            return dal.GetProvinceList(strWhere);
        }

        public DataTable GetProviceCity(string strWhere)
        {
            return dal.GetProviceCity(strWhere);
        }
    }
}
