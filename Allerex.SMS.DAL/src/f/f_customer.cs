/*
 * Maintains f_customer rows, each linking a custid to a projectid, by running the
 * UP_f_customer_ADD, UP_f_customer_Update and UP_f_customer_Delete procedures through
 * SQLHelper.RunQuery, and reads a project's customer ids with a plain query. Each method builds
 * its own parameters, so no state is shared.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model.f;
namespace Allerex.SMS.DAL.f
{
    /// <summary>
    /// 数据访问类:f_customer
    /// </summary>
    public class f_customer
    {
        public f_customer()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Allerex.SMS.Model.f.f_customer model)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@fcustid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@iskey", SqlDbType.Bit,1),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,20)};
            // @fcustid is an output and gets no value; Add returns only RunQuery's boolean, so the
            // key the procedure writes is never read here.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.projectid;
            parameters[2].Value = model.custid;
            parameters[3].Value = model.iskey;
            parameters[4].Value = model.sortid;
            parameters[5].Value = model.remark;
            parameters[6].Value = model.userid;
            parameters[7].Value = model.myname;

            return SQLHelper.RunQuery("UP_f_customer_ADD", parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.f.f_customer model)
        {
            // Only iskey, sortid and remark are passed, keyed by fcustid; projectid, custid,
            // userid and myname are not sent by Update.
            SqlParameter[] parameters = {
					new SqlParameter("@fcustid", SqlDbType.Int,4),
					new SqlParameter("@iskey", SqlDbType.Bit,1),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@remark", SqlDbType.NVarChar,500)};
            parameters[0].Value = model.fcustid;
            parameters[1].Value = model.iskey;
            parameters[2].Value = model.sortid;
            parameters[3].Value = model.remark;
            return SQLHelper.RunQuery("UP_f_customer_Update", parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int fcustid, int custid, int projectid)
        {

            // All three ids are sent, leaving it to UP_f_customer_Delete how they are combined to
            // choose rows.
            SqlParameter[] parameters = {
					new SqlParameter("@fcustid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@projectid", SqlDbType.Int,4)
			};
            parameters[0].Value = fcustid;
            parameters[1].Value = custid;
            parameters[2].Value = projectid;
            return SQLHelper.RunQuery("UP_f_customer_Delete", parameters);
        }

        //得到项目的客户列表
        public DataTable GetCustList(int projectid)
        {
            // projectid is an int, so the concatenated text holds only digits and an optional
            // minus sign; the table has the single column custid, one row per matching link.
            return SQLHelper.QueryTable("select custid from f_customer where projectid=" + projectid);
        }
    }
}
