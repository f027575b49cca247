/*
 * Holds one city: a string code, a name and a string provinceId. provinceId has the same string
 * type as sys_province.code, and cityId in sys_area is a string too. Values are stored unchecked.
 */
namespace Allerex.SMS.Model
{
    /// <summary>
    /// 实体类sys_city 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class sys_city
    {
        public sys_city()
        { }
        #region Model
        private string _code;
        private string _name;
        private string _provinceid;
        public string code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }

        public string provinceId
        {
            get { return _provinceid; }
            set { _provinceid = value; }
        }
        #endregion Model

    }
}
