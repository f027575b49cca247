/*
 * Forwards the relationship-person operations to the data-access layer: update by id, add a list
 * in one call, and delete by id. Each call returns the data-access result directly.
 */
using System;
using System.Collections.Generic;
using Allerex.SMS.Model.f;

namespace Allerex.SMS.BLL.f
{
    /// <summary>
    ///关系人
    /// </summary>
    public class f_contactman
    {
        private readonly Allerex.SMS.DAL.f.f_contactman dal = new Allerex.SMS.DAL.f.f_contactman();
        public f_contactman() { }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Int32 fcontactmanid, Int32 sortid, string remarks)
        {
            return dal.Update(fcontactmanid, sortid, remarks);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(List<Model.f.f_contactman> list)
        {
            // The whole list goes to the data-access layer in a single call, and that call's bool
            // result is returned.
            return dal.Add(list);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int fcontactmanid)
        {
            return dal.Delete(fcontactmanid);
        }

    }
}
