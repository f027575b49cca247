/*
 * Business-layer wrapper for aim_aim records, which are described as the day's work plan. Add,
 * Update and Delete forward to one shared DAL instance and return its results. GetModelList
 * converts the DataTable rows returned by the DAL into model objects, field by field.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace Allerex.SMS.BLL
{
  /// <summary>
  /// aim_aim
  /// 描 述: 今日工作安排业务层
  /// </summary>
  public class aim_aim
  {
    /// <summary>
    /// This DAL instance is shared by all methods, and no other state is kept.
    /// </summary>
    private readonly Allerex.SMS.DAL.aim_aim dal = new Allerex.SMS.DAL.aim_aim();
    public aim_aim()
    { }
    #region  BasicMethod

    /// <summary>
    /// 增加一条数据
    /// </summary>
    public int Add(Allerex.SMS.Model.aim_aim model)
    {

      return dal.Add(model);
    }
    /// <summary>
    /// 更新一条数据
    /// </summary>
    public int Update(Allerex.SMS.Model.aim_aim model)
    {

      return dal.Update(model);
    }

    /// <summary>
    /// 删除一条数据
    /// </summary>
    public bool Delete(string aimid)
    {
      return dal.Delete(aimid);
    }
    /// <summary>
    /// 获得数据列表
    /// </summary>
    public List<Allerex.SMS.Model.aim_aim> GetModelList(string strWhere)
    {
      // This DAL's GetList returns a DataTable directly, so rows are read without going through a
      // DataSet.
      DataTable dt = dal.GetList(strWhere);
      List<Allerex.SMS.Model.aim_aim> modelList = new List<Allerex.SMS.Model.aim_aim>();
      int rowsCount = dt.Rows.Count;
      if (rowsCount > 0)
      {
        Allerex.SMS.Model.aim_aim model;
        for (int n = 0; n < rowsCount; n++)
        {
          model = new Allerex.SMS.Model.aim_aim();
          if (dt.Rows[n]["aimid"].ToString() != "")
          {
            model.aimid = int.Parse(dt.Rows[n]["aimid"].ToString());
          }
          model.contents = dt.Rows[n]["contents"].ToString();
          model.methods = dt.Rows[n]["methods"].ToString();
          // begintime and endtime are set to null explicitly when the column is empty, so the
          // model can tell a missing time apart from a parsed one.
          if (!string.IsNullOrEmpty(dt.Rows[n]["begintime"].ToString()))
          {
            model.begintime = DateTime.Parse(dt.Rows[n]["begintime"].ToString());
          }
          else
            model.begintime = null;
          if (!string.IsNullOrEmpty(dt.Rows[n]["endtime"].ToString()))
          {
            model.endtime = DateTime.Parse(dt.Rows[n]["endtime"].ToString());
          }
          else
            model.endtime = null;
          // For integer columns, an empty value (including a database null) leaves the model
          // default, while non-numeric text makes int.Parse throw.
          if (dt.Rows[n]["finishid"].ToString() != "")
          {
            model.finishid = int.Parse(dt.Rows[n]["finishid"].ToString());
          }
          if (dt.Rows[n]["userid"].ToString() != "")
          {
            model.userid = int.Parse(dt.Rows[n]["userid"].ToString());
          }
          if (dt.Rows[n]["parentid"].ToString() != "")
          {
            model.parentid = int.Parse(dt.Rows[n]["parentid"].ToString());
          }
          if (dt.Rows[n]["createtime"].ToString() != "")
          {
            model.createtime = DateTime.Parse(dt.Rows[n]["createtime"].ToString());
          }
          if (dt.Rows[n]["aimtypeid"].ToString() != "")
          {
            model.aimtypeid = int.Parse(dt.Rows[n]["aimtypeid"].ToString());
          }
          // Text columns are copied straight across, with null becoming an empty string.
          model.cycles = dt.Rows[n]["cycles"].ToString();
          model.aimstate = dt.Rows[n]["aimstate"].ToString();
          model.unreason = dt.Rows[n]["unreason"].ToString();
          model.overcome = dt.Rows[n]["overcome"].ToString();
          model.harvest = dt.Rows[n]["harvest"].ToString();
          // salemoney is converted only when present: "1200.50" becomes the double 1200.5, and an
          // empty value leaves the default.
          if (!string.IsNullOrEmpty(dt.Rows[n]["salemoney"].ToString()))
            model.salemoney = Convert.ToDouble(dt.Rows[n]["salemoney"].ToString());
          model.myname = dt.Rows[n]["myname"].ToString();

          modelList.Add(model);
        }
      }

      // An empty result gives an empty list, not null.
      return modelList;
    }

    #endregion  BasicMethod
  }
}
