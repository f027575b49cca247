/*
 * Passes follow-task add, update, delete, lookup, list and check-state calls straight to one
 * data-access instance and returns their results unchanged. No method here adds validation,
 * mapping or state of its own.
 */
using System.Data;
using Allerex.SMS.Model;

namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 结项流程跟进表
    /// </summary>
    public class f_followtask
    {
        /// <summary>
        /// A single data-access instance that every method shares.
        /// </summary>
        private readonly Allerex.SMS.DAL.f_followtask dal = new Allerex.SMS.DAL.f_followtask();
        public f_followtask()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f_followtask model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f_followtask model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int actionid, int projectid)
        {
            // Both ids are forwarded together, in this order, to the data-access Delete.
            return dal.Delete(actionid, projectid);
        }

        /// <summary>
        /// 根据ID获取结项流程跟进信息
        /// </summary>
        /// <returns>结项流程跟进Model对象</returns>
        public Model.f_followtask GetModel(int actionid,int taskid,ref string taskname, ref string custids,ref bool IsEndProject)
        {
            // Besides returning the model, the data-access call writes taskname, custids and
            // IsEndProject through the ref parameters, so callers read those values after the
            // call.
            return dal.GetModel(actionid,taskid,ref taskname,ref custids,ref IsEndProject);
        }

         /// <summary>
        /// 根据ID获取结项流程跟进信息
        /// </summary>
        /// <returns>结项流程跟进Model对象</returns>
        public Model.f_followtask GetModel2(int actionid, int taskid, ref string taskname,ref string stagename,ref int stageid, ref string custids, ref bool IsEndProject)
        {
            // Works like GetModel but also fills stagename and stageid through ref parameters.
            return dal.GetModel2(actionid, taskid, ref taskname,ref stagename,ref stageid, ref custids, ref IsEndProject);
        }

        /// <summary>
        /// 获得结项流程跟进列表
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>结项流程跟进列表</returns>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);

        }


        /// <summary>
        /// 根据actionid设置审核状态
        /// </summary>
        /// <param name="checkstateid"></param>
        /// <param name="actionid"></param>
        /// <returns>Bool形态 是否设置成功</returns>
        public bool SetCheckState(int checkstateid, int actionid)
        {
            // checkstateid and actionid are forwarded in that order, and the bool returned is the
            // data-access result.
            return dal.SetCheckState(checkstateid, actionid);
        }

        #endregion  BasicMethod
    }
}
