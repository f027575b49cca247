/*
 * User work report queries: both methods pass the optional time range, user id, flag and, for the
 * business-order report, timesortid straight to the data-layer rptuserwork and return its
 * DataTable.
 */
using System;
using System.Data;

namespace Allerex.SMS.BLL.sys {
    /// <summary>
    /// 业务逻辑类rptuserwork 的摘要说明。
    /// </summary>
    public class rptuserwork {
        private readonly Allerex.SMS.DAL.sys.rptuserwork dal = new DAL.sys.rptuserwork();

        public DataTable UserWorkData(DateTime? begTime, DateTime? endTime, int userid, int flag) {
            return dal.UserWorkData(begTime, endTime, userid, flag);
        }

        public DataTable UserBussinessOrderData(DateTime? begTime, DateTime? endTime, int userid, int flag, int timesortid) {
            return dal.UserBussinessOrderData(begTime, endTime, userid, flag, timesortid);
        }
    }
}
