/*
 * Thin business-layer front for f_endproject records: every method forwards to one shared DAL
 * instance and returns its result unchanged.
 */
using Allerex.SMS.Model.f;
namespace Allerex.SMS.BLL.f
{
    /// <summary>
    /// f_endProject 的摘要说明。
    /// </summary>
    public class f_endproject
    {
        /// <summary>
        /// A single DAL instance is used by all methods.
        /// </summary>
        private readonly Allerex.SMS.DAL.f.f_endproject dal = new Allerex.SMS.DAL.f.f_endproject();
        public f_endproject()
        { }

        #region  成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f.f_endproject model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f.f_endproject model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.f.f_endproject GetModel(int projectid)
        {
            return dal.GetModel(projectid);
        }
        /// <summary>
        /// 设置状态类型
        /// </summary>
        public bool SetCheckState(int checkstateid, int projectid)
        {
            // The argument order is checkstateid first, then projectid, the same order the DAL
            // call takes.
            return dal.SetCheckState(checkstateid, projectid);
        }
        #endregion
    }
}
