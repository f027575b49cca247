/*
 * Business-layer wrapper for contact records. Add and Update return the data layer's success flag,
 * and GetModel looks up a record by contact id.
 */
using Allerex.SMS.Model.c;
using Allerex.SMS.DAL.c;

namespace Allerex.SMS.BLL.c
{
   public class c_mackay
    {
       private readonly Allerex.SMS.DAL.c.c_mackay dal = new Allerex.SMS.DAL.c.c_mackay();
        /// <summary>
        /// 增加一条数据
        /// </summary>
       public bool Add(Allerex.SMS.Model.c.c_mackay model)
       {
           return dal.Add(model);
       }
       /// <summary>
       /// 修改ById
       /// </summary>
       /// <param name="model"></param>
       /// <returns></returns>
       public bool Update(Allerex.SMS.Model.c.c_mackay model)
       {
           return dal.Update(model);
       }
       /// <summary>
       /// 根据联系人ID查询
       /// </summary>
       /// <param name="contactid"></param>
       /// <returns></returns>
       public Allerex.SMS.Model.c.c_mackay GetModel(int contactid,ref bool IsAddOrUpdate)
       {
           // The flag is passed by ref, so whatever value the data layer assigns to it is what the
           // caller sees after the call.
           return dal.GetModel(contactid,ref IsAddOrUpdate);
       }
    }
}
