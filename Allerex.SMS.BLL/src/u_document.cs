/*
 * Business-layer wrapper for attachment records: Add, Update and Delete forward to one data-access
 * instance, and Getdocurl returns the byte array the data layer yields for a filter string.
 */
using System;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 附件
	/// </summary>
	public class u_document
	{
		private readonly Allerex.SMS.DAL.u_document dal=new Allerex.SMS.DAL.u_document();
		public u_document()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_document model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.u_document model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string docid)
		{
			return dal.Delete(docid);
		}

        #endregion  BasicMethod
        #region ExtensionMethod

        /// <summary>
        /// 获取正文
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public Byte[] Getdocurl(string strWhere)
        {
            // The bytes come back as the data layer produced them; nothing here checks for null or
            // an empty array.
            return dal.Getdocurl(strWhere);
        }

        #endregion
        }
}
