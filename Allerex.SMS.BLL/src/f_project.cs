/*
 * Business-layer access to f_project records. Every method forwards its arguments unchanged to the
 * same-named data-layer f_project method and returns its result. Besides the project model, the
 * calls carry customer ids and actioner ids and names, so all handling of those lives in the data
 * layer.
 */
using System.Data;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;

namespace Allerex.SMS.BLL
{
	/// <summary>
	/// f_project
	/// </summary>
    public class f_project
	{
		private readonly Allerex.SMS.DAL.f_project dal=new Allerex.SMS.DAL.f_project();
        public f_project()
		{}
		#region  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f_project model, int custid, string actionerid, string actionername)
        {
            return dal.Add(model, custid, actionerid, actionername);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f_project model, int custid, int oldcustid, string actionerid,
            string actionername, bool updateaction)
        {
            // Both the new custid and oldcustid are forwarded along with the updateaction flag;
            // this layer does not compare them.
            return dal.Update(model, custid, oldcustid, actionerid, actionername, updateaction);            
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(int projectid,int userid)
		{
			
			// Returns the data layer's int result as it is.
			return dal.Delete(projectid,userid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.f_project GetModel(int projectid,ref string customer, ref string flowname,ref string actioners,
            ref string result,ref  string checkstate,ref  int  custid,ref  bool  endproject,ref bool isfinished)
		{
			
            // The ref arguments let the data layer hand back customer, flow name, actioners,
            // result, check state, custid and the two flags along with the model. Callers must
            // pass assigned variables, and afterwards those hold whatever the data layer set.
            return dal.GetModel(projectid, ref customer, ref  flowname,
            ref actioners, ref result, ref checkstate, ref  custid, ref  endproject, ref  isfinished);
		}

        /// <summary>
        /// 获取项目参与者
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetActionerList(string strWhere)
        {
            return dal.GetActionerList(strWhere);
        }
        /// <summary>
        /// 设置项目审核状态
        /// </summary>
        /// <param name="checkstate">状态</param>
        /// <returns></returns>
        public bool SetCheckState(int checkstate,int userid,string myname,int projectid)
        {
            return dal.SetCheckState(checkstate, userid, myname, projectid);
        }
        #endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
