/*
 * Contract for a stage source: lists stages for an object id, saves a stage order, and holds an
 * index name.
 */
using System.Windows.Forms;
using Allerex.Common.Functions;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL.Interface
{
    public interface Istate
    {
        bool UpdataStageOrderBy(string stageids);
        System.Data.DataTable GetStageList(int objectid);
        string IndexName
        {
            get;
            set;
        }

    }
}
