/*
 * Turns customer-contact rows from the data-access layer into model objects, and passes add,
 * update and delete calls straight through to it. The read methods walk each DataTable row and
 * parse text columns into ints and dates. GetDicList and GetListVW read the view query,
 * GetModelList reads the plain list query, and GetModelListEx maps a table the caller already
 * holds. GetDicList also picks one contact channel per row by a type code and keeps only rows
 * where that channel is non-empty. Each reader returns null when it gets no table and an empty
 * collection when the table has no rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.Common.Functions;

namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 客户联系人
    /// </summary>
    public class c_contactman
    {
        /// <summary>
        /// One data-access instance per business object; every method here delegates to it, and the
        /// class keeps no other state.
        /// </summary>
        private readonly Allerex.SMS.DAL.c_contactman dal = new Allerex.SMS.DAL.c_contactman();
        public c_contactman()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_contactman model)
        {
            // Returns whatever integer the data-access Add yields; this layer runs no checks
            // before the insert.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_contactman model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string contactid)
        {

            // The id is forwarded as the same string the caller passed, with no parsing here.
            return dal.Delete(contactid);
        }

        /// <summary>
        /// 获取客户联系人集合
        /// </summary>
        public Dictionary<int, Model.o_comdetails> GetDicList(string strWhere, int ComType)
        {
            // Builds a map from contact id to a send target for one channel. ComType 0 picks
            // mobile, then phone. ComType 1 picks fax, then phone, and keeps the result only if it
            // passes phone-number validation. Any other value picks email. For example, with
            // ComType 0, a row with an empty mobile and phone "021-1234" yields contactway
            // "021-1234", and a row with both empty is left out of the map.
            System.Data.DataTable ds = dal.GetListVW(strWhere);
            if (ds == null) return null;
            else
            {
                Dictionary<int, Model.o_comdetails> modelList = new Dictionary<int, Model.o_comdetails>();
                int rowsCount = ds.Rows.Count;
                if (rowsCount > 0)
                {
                    for (int i = 0; i < rowsCount; i++)
                    {
                        Model.o_comdetails model = new Model.o_comdetails();
                        Model.c_contactman c_model = new Model.c_contactman();
                        // A DB null column reads as an empty string through ToString, so the empty
                        // check covers null; any other non-numeric text makes int.Parse throw
                        // FormatException. When contactid is empty, contactId keeps the value a
                        // new o_comdetails holds, and that value becomes the dictionary key.
                        if (ds.Rows[i]["contactid"].ToString() != "")
                        {
                            model.contactId = int.Parse(ds.Rows[i]["contactid"].ToString());
                        }
                        if (ds.Rows[i]["custid"].ToString() != "")
                        {
                            model.custid = int.Parse(ds.Rows[i]["custid"].ToString());
                        }
                        model.custname = ds.Rows[i]["custname"].ToString();
                        model.contactman = ds.Rows[i]["name"].ToString();
                        // Email is chosen for any ComType other than 0 or 1 and is taken
                        // untrimmed, so an address of only spaces still counts as non-empty and
                        // keeps the row.
                        if (ComType == 0)
                        {
                            // Mobile is trimmed before the empty test, so a mobile of only spaces
                            // falls back to phone.
                            model.contactway = ds.Rows[i]["mobile"].ToString().Trim();
                            if (string.IsNullOrEmpty(model.contactway))
                                model.contactway = ds.Rows[i]["phone"].ToString().Trim();
                        }
                        else if (ComType == 1)
                        {
                            // ComType 1 prefers fax over phone. The empty check here runs on the
                            // trimmed value, so a fax of only spaces falls back to phone.
                            if (!string.IsNullOrEmpty(ds.Rows[i]["fax"].ToString().Trim()))
                                model.contactway = ds.Rows[i]["fax"].ToString().Trim();
                            else
                                model.contactway = ds.Rows[i]["phone"].ToString().Trim();
                            // The chosen number goes through checkNumberType.GetNumberString
                            // before validation. If MyValidate rejects the result under the
                            // PhoneNumberNo86 rule, contactway is cleared and the row is dropped
                            // at the end of the loop.
                            model.contactway = checkNumberType.GetNumberString(model.contactway);
                            if (!MyValidate.TextValidate(model.contactway, MyValidate.Type.PhoneNumberNo86))
                                model.contactway = string.Empty;
                        }
                        else
                            model.contactway = ds.Rows[i]["email"].ToString();
                        // c_model carries the row's raw contact details alongside the chosen
                        // channel. Its mobile is the mobile column itself, not the phone fallback,
                        // and otherphone holds the phone column.
                        c_model.custname = ds.Rows[i]["custname"].ToString();
                        c_model.name = ds.Rows[i]["name"].ToString();
                        c_model.mobile = ds.Rows[i]["mobile"].ToString().Trim();
                        c_model.fax = ds.Rows[i]["fax"].ToString().Trim();
                        c_model.otherphone = ds.Rows[i]["phone"].ToString().Trim();
                        c_model.email = ds.Rows[i]["email"].ToString().Trim();
                        c_model.business = ds.Rows[i]["business"].ToString().Trim();
                        // A null birthday column becomes an empty string and maps to null; any
                        // other text must parse as a date, or Convert.ToDateTime throws
                        // FormatException.
                        if (!string.IsNullOrEmpty(ds.Rows[i]["birthday"].ToString()))
                        {
                            c_model.birthday = Convert.ToDateTime(ds.Rows[i]["birthday"].ToString().Trim());
                        }
                        else
                            c_model.birthday = null;
                        c_model.address = ds.Rows[i]["address"].ToString();
                        c_model.imnumber = ds.Rows[i]["imnumber"].ToString();
                        c_model.remark = ds.Rows[i]["remark"].ToString();
                        c_model.website = ds.Rows[i]["website"].ToString();
                        model.cmodel = c_model;
                        // Only rows with a usable channel enter the map. Dictionary.Add throws
                        // ArgumentException when two kept rows share a contact id, so each id must
                        // appear at most once among the kept rows.
                        if (!string.IsNullOrEmpty(model.contactway))
                            modelList.Add(Convert.ToInt32(model.contactId), model);
                    }
                }
                return modelList;
            }
        }

        /// <summary>
        /// 获取客户联系人集合
        /// </summary>
        public List<Model.c_contactman> GetListVW(string strWhere)
        {
            // Uses the same view query as GetDicList, but keeps every row as a plain contact model
            // with no channel filtering.
            System.Data.DataTable ds = dal.GetListVW(strWhere);
            if (ds == null) return null;
            else
            {
                List<Model.c_contactman> modelList = new List<Model.c_contactman>();
                int rowsCount = ds.Rows.Count;
                if (rowsCount > 0)
                {
                    for (int i = 0; i < rowsCount; i++)
                    {
                        Model.c_contactman model = new Model.c_contactman();
                        if (ds.Rows[i]["contactid"].ToString() != "")
                        {
                            model.contactid = int.Parse(ds.Rows[i]["contactid"].ToString());
                        }
                        if (ds.Rows[i]["custid"].ToString() != "")
                        {
                            model.custid = int.Parse(ds.Rows[i]["custid"].ToString());
                        }
                        model.custname = ds.Rows[i]["custname"].ToString();
                        model.name = ds.Rows[i]["name"].ToString();
                        model.mobile = ds.Rows[i]["mobile"].ToString().Trim();
                        // When mobile is empty, the mobile property falls back to the phone
                        // column, so mobile alone does not tell which column it came from;
                        // otherphone below always holds phone.
                        if (string.IsNullOrEmpty(model.mobile))
                            model.mobile = ds.Rows[i]["phone"].ToString().Trim();
                        model.fax = ds.Rows[i]["fax"].ToString().Trim();
                        model.otherphone = ds.Rows[i]["phone"].ToString().Trim();
                        model.email = ds.Rows[i]["email"].ToString().Trim();
                        model.business = ds.Rows[i]["business"].ToString().Trim();
                        if (!string.IsNullOrEmpty(ds.Rows[i]["birthday"].ToString()))
                        {
                            model.birthday = Convert.ToDateTime(ds.Rows[i]["birthday"].ToString().Trim());
                        }
                        else
                            model.birthday = null;
                        model.address = ds.Rows[i]["address"].ToString();
                        model.imnumber = ds.Rows[i]["imnumber"].ToString();
                        // myname is read here but not in GetDicList, so this method needs the view
                        // to supply that column, or the DataRow indexer throws ArgumentException.
                        model.myname = ds.Rows[i]["myname"].ToString();
                        model.remark = ds.Rows[i]["remark"].ToString();
                        model.website = ds.Rows[i]["website"].ToString();


                        modelList.Add(model);
                    }
                }
                return modelList;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns>客户联系人model的集合</returns>
        public List<Model.c_contactman> GetModelList(string strWhere)
        {
            // Reads the plain list query rather than the view and maps the full set of contact
            // columns, mostly untrimmed.
            DataTable dt = dal.GetList(strWhere);
            if (dt == null) return null;
            else
            {
                List<Model.c_contactman> modelList = new List<Model.c_contactman>();
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.c_contactman model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.c_contactman();
                        if (dt.Rows[i]["contactid"].ToString() != "")
                        {
                            model.contactid = int.Parse(dt.Rows[i]["contactid"].ToString());
                        }
                        if (dt.Rows[i]["custid"].ToString() != "")
                        {
                            model.custid = int.Parse(dt.Rows[i]["custid"].ToString());
                        }
                        if (dt.Rows[i]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                        }
                        model.name = dt.Rows[i]["name"].ToString();
                        model.sex = dt.Rows[i]["sex"].ToString();
                        model.business = dt.Rows[i]["business"].ToString();
                        model.mobile = dt.Rows[i]["mobile"].ToString();
                        model.phone = dt.Rows[i]["phone"].ToString();
                        model.fax = dt.Rows[i]["fax"].ToString();
                        model.post = dt.Rows[i]["post"].ToString();
                        model.email = dt.Rows[i]["email"].ToString();
                        // The empty test runs on the trimmed text while DateTime.Parse gets the
                        // original; the parse accepts leading and trailing spaces around a date.
                        if (!string.IsNullOrEmpty(dt.Rows[i]["birthday"].ToString().Trim()))
                        {
                            model.birthday = DateTime.Parse(dt.Rows[i]["birthday"].ToString());
                        }
                        else
                            model.birthday = null;
                        // Flag columns read "1", or "true" in any letter case, as true. Any other
                        // non-empty text, such as "0" or "False", is false. An empty or null
                        // column leaves the model's default untouched.
                        if (dt.Rows[i]["isremind"].ToString() != "")
                        {
                            if ((dt.Rows[i]["isremind"].ToString() == "1") || (dt.Rows[i]["isremind"].ToString().ToLower() == "true"))
                            {
                                model.isremind = true;
                            }
                            else
                            {
                                model.isremind = false;
                            }
                        }
                        if (dt.Rows[i]["iskey"].ToString() != "")
                        {
                            if ((dt.Rows[i]["iskey"].ToString() == "1") || (dt.Rows[i]["iskey"].ToString().ToLower() == "true"))
                            {
                                model.iskey = true;
                            }
                            else
                            {
                                model.iskey = false;
                            }
                        }
                        // The sortid column is stored in the cm_sortid property.
                        if (dt.Rows[i]["sortid"].ToString() != "")
                        {
                            model.cm_sortid = int.Parse(dt.Rows[i]["sortid"].ToString());
                        }
                        if (dt.Rows[i]["upid"].ToString() != "")
                        {
                            model.upid = int.Parse(dt.Rows[i]["upid"].ToString());
                        }
                        if (dt.Rows[i]["setdate"].ToString() != "")
                        {
                            model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                        }
                        model.field1 = dt.Rows[i]["field1"].ToString();
                        model.field2 = dt.Rows[i]["field2"].ToString();
                        model.field3 = dt.Rows[i]["field3"].ToString();
                        model.field4 = dt.Rows[i]["field4"].ToString();
                        model.field5 = dt.Rows[i]["field5"].ToString();
                        model.field6 = dt.Rows[i]["field6"].ToString();
                        model.field7 = dt.Rows[i]["field7"].ToString();
                        model.field8 = dt.Rows[i]["field8"].ToString();
                        model.field9 = dt.Rows[i]["field9"].ToString();
                        model.field10 = dt.Rows[i]["field10"].ToString();
                        model.remark = dt.Rows[i]["remark"].ToString();
                        model.department = dt.Rows[i]["department"].ToString();
                        model.imnumber = dt.Rows[i]["imnumber"].ToString();
                        model.nickname = dt.Rows[i]["nickname"].ToString();
                        model.mandemand = dt.Rows[i]["mandemand"].ToString();
                        model.mansolution = dt.Rows[i]["mansolution"].ToString();
                        // impression is parsed as an integer here, while GetModelListEx reads the
                        // separate impressiontext column instead.
                        if (dt.Rows[i]["impression"].ToString() != "")
                        {
                            model.impression = int.Parse(dt.Rows[i]["impression"].ToString());
                        }
                        model.otherphone = dt.Rows[i]["otherphone"].ToString();
                        modelList.Add(model);
                    }
                }
                return modelList;
            }
        }


        /// <summary>
        /// Maps a DataTable the caller supplies instead of running a query. It reads a narrower set
        /// of columns: it adds address, website, custname and impressiontext, and skips custid,
        /// userid, the flag columns and the extra field columns. Every column it reads must exist
        /// in the table.
        /// </summary>
        public List<Model.c_contactman> GetModelListEx(System.Data.DataTable dt)
        {
            // A null table yields null, the same as the other readers.
            if (dt == null) return null;
            else
            {
                List<Model.c_contactman> modelList = new List<Model.c_contactman>();
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.c_contactman model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.c_contactman();
                        if (dt.Rows[i]["contactid"].ToString() != "")
                        {
                            model.contactid = int.Parse(dt.Rows[i]["contactid"].ToString());
                        }
                        model.name = dt.Rows[i]["name"].ToString();
                        model.sex = dt.Rows[i]["sex"].ToString();
                        model.business = dt.Rows[i]["business"].ToString();
                        model.mobile = dt.Rows[i]["mobile"].ToString();
                        model.phone = dt.Rows[i]["phone"].ToString();
                        model.fax = dt.Rows[i]["fax"].ToString();
                        model.post = dt.Rows[i]["post"].ToString();
                        model.email = dt.Rows[i]["email"].ToString();
                        model.address = dt.Rows[i]["address"].ToString();
                        model.website = dt.Rows[i]["website"].ToString();
                        if (!string.IsNullOrEmpty(dt.Rows[i]["birthday"].ToString().Trim()))
                        {
                            model.birthday = DateTime.Parse(dt.Rows[i]["birthday"].ToString());
                        }
                        else
                            model.birthday = null;
                        model.remark = dt.Rows[i]["remark"].ToString();
                        model.custname = dt.Rows[i]["custname"].ToString();
                        model.department = dt.Rows[i]["department"].ToString();
                        model.impressiontext = dt.Rows[i]["impressiontext"].ToString();
                        modelList.Add(model);
                    }
                }
                return modelList;
            }
        }

        #endregion
    }
}
