/*
 * Forwards add, update and delete of c_contact records to the data layer. It also exposes the raw
 * query table through GetList and maps the same query into Model.c_contact objects through
 * GetModelList. AddCareDetails hands a contact-man model and seven further values to the data
 * layer in one call and returns its int result. GetCustDetailsByContactID reports customer details
 * back through ref parameters.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// contact
	/// </summary>
	public class c_contact
	{
		private readonly Allerex.SMS.DAL.c_contact dal=new Allerex.SMS.DAL.c_contact();
		public c_contact()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_contact model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_contact model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string contactid)
        {
			
            return dal.Delete(contactid);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // Returns the data layer's table as is. GetModelList below runs the same query and
            // converts the result.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_contact> GetModelList(string strWhere)
        {
            // The table is read directly, and a table with no rows yields an empty list.
            DataTable ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_contact> modelList = new List<Allerex.SMS.Model.c_contact>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_contact model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_contact();
                    // Each integer or date column is parsed only when its text is non-empty, so a
                    // DBNull leaves that property at its default. For instance, an objectype of
                    // "2" becomes 2, and a null objectype is skipped. Text columns such as
                    // custname, contactman and stepText are copied through ToString and become ""
                    // when null.
                    if (ds.Rows[n]["contactid"].ToString() != "")
                    {
                        model.contactid = int.Parse(ds.Rows[n]["contactid"].ToString());
                    }
                    if (ds.Rows[n]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(ds.Rows[n]["custid"].ToString());
                    }
                    model.custname = ds.Rows[n]["custname"].ToString();
                    if (ds.Rows[n]["contactmanid"].ToString() != "")
                    {
                        model.contactmanid = int.Parse(ds.Rows[n]["contactmanid"].ToString());
                    }
                    model.contactman = ds.Rows[n]["contactman"].ToString();
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    model.contents = ds.Rows[n]["contents"].ToString();
                    model.contactypeText = ds.Rows[n]["contactypeText"].ToString();
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    if (ds.Rows[n]["objectid"].ToString() != "")
                    {
                        model.objectid = int.Parse(ds.Rows[n]["objectid"].ToString());
                    }
                    model.stepText = ds.Rows[n]["stepText"].ToString();
                    if (ds.Rows[n]["objectype"].ToString() != "")
                    {
                        model.objectype = int.Parse(ds.Rows[n]["objectype"].ToString());
                    }
                    model.numbers = ds.Rows[n]["numbers"].ToString();
                    model.myname = ds.Rows[n]["myname"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  ExtensionMethod

        /// <summary>
        /// 添加联系记录和更新意向客户状态
        /// </summary>
        public int AddCareDetails(int result, Model.c_contactman model, string contents, int contactype, int objectType, int stepid, string failreason, string taskid)
        {
            // All eight arguments are passed to the data layer in the same order. No validation or
            // transaction handling happens in this layer.
            return dal.AddCareDetails(result, model, contents, contactype, objectType, stepid, failreason, taskid);
        }

        /// <summary>
        /// 根据联系人ID获取客户相关信息
        /// </summary>
        public void GetCustDetailsByContactID(int contactid, ref int custid, ref int interid, ref string custname)
        {
            // custid, interid and custname are ref parameters, so the caller must assign them
            // before the call. Afterwards they hold whatever the data layer writes, or stay as
            // passed if it writes nothing.
            dal.GetCustDetailsByContactID(contactid, ref custid, ref interid, ref custname);
        }

	}
}
