/*
 * Business-layer wrapper for management advice records. Add, Update and Delete hand their argument
 * to the data-access object in the c sub-namespace and return its result. The models they take
 * come from the top-level Model namespace, not its c sub-namespace. DataTableToList fetches the
 * rows for a filter string and copies each into an advice model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model.c;
namespace Allerex.SMS.BLL.c
{
    /// <summary>
    /// 管理层建议表
    /// </summary>
    public class c_manageradvice
    {
        private readonly Allerex.SMS.DAL.c.c_manageradvice dal = new Allerex.SMS.DAL.c.c_manageradvice();
        public c_manageradvice()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_manageradvice model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.c_manageradvice model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool Delete(string adviceid)
        {
            return dal.Delete(adviceid);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_manageradvice> DataTableToList(string strWhere)
        {
            // Despite its name, this method takes a filter, not a table: it queries through the
            // data layer and converts the result itself.
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_manageradvice> modelList = new List<Allerex.SMS.Model.c_manageradvice>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_manageradvice model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.c_manageradvice();
                    // Numeric and date columns are parsed only when their text is non-empty, so a
                    // NULL (DBNull gives "") leaves the property unset. myname and contents are
                    // copied as text, with NULL becoming an empty string.
                    if (dt.Rows[i]["adviceid"].ToString() != "")
                    {
                        model.adviceid = int.Parse(dt.Rows[i]["adviceid"].ToString());
                    }
                    if (dt.Rows[i]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(dt.Rows[i]["custid"].ToString());
                    }
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    model.contents = dt.Rows[i]["contents"].ToString();
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            // Returns an empty list when no rows match.
            return modelList;
        }

    }
}
