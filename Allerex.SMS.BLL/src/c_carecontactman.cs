/*
 * Business-layer access to c_carecontactman rows. Add, update and delete forward to the data layer
 * and return its results. DataTableToList reads the DataTable from the data-layer GetList and maps
 * each row to a model, parsing the numeric id columns and keeping taskid as text.
 */
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// c_carecontactman
	/// </summary>
	public class c_carecontactman
	{
		private readonly Allerex.SMS.DAL.c_carecontactman dal=new DAL.c_carecontactman();
		public c_carecontactman()
		{}
		#region  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_carecontactman model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_carecontactman model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			
			return dal.Delete(id);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.c_carecontactman> DataTableToList(string strWhere)
		{
			// The data layer returns a DataTable here, not a DataSet, so rows are read directly
			// without picking a table.
			DataTable dt = dal.GetList(strWhere);
			List<Allerex.SMS.Model.c_carecontactman> modelList = new List<Allerex.SMS.Model.c_carecontactman>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.c_carecontactman model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.c_carecontactman();
					// Empty cells, including database nulls, leave id, contactid and custid at
					// their defaults; any other text must be an integer or int.Parse throws
					// FormatException.
					if(dt.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(dt.Rows[n]["id"].ToString());
					}
					// taskid is kept as a string, so it is copied without parsing and a null cell
					// becomes empty text.
					model.taskid=dt.Rows[n]["taskid"].ToString();
					if(dt.Rows[n]["contactid"].ToString()!="")
					{
						model.contactid=int.Parse(dt.Rows[n]["contactid"].ToString());
					}
					if(dt.Rows[n]["custid"].ToString()!="")
					{
						model.custid=int.Parse(dt.Rows[n]["custid"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			// Calls the data layer directly with an empty condition and returns the raw table, not
			// a model list.
			return dal.GetList("");
		}

		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
