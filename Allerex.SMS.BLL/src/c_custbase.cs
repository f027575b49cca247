/*
 * Declares an internal c_custbase class holding only an empty constructor.
 */
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// c_custbase
    /// </summary>
    internal class c_custbase
    {
        public c_custbase()
        { }
    }
}
