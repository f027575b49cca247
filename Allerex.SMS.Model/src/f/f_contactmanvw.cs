/*
 * Extends f_contactman with display text: project name, customer name, contact name, sex, business
 * and mobile, all strings. It only adds storage and does not fill these from the ids it inherits,
 * so whoever builds an instance must set the ids and the names separately.
 */
namespace Allerex.SMS.Model.f
{
    public class f_contactmanvw : f_contactman
    {

        private string _projectname;
        public string projectname
        {
            get { return _projectname; }
            set { _projectname = value; }
        }

        private string _custname;
        public string custname
        {
            get { return _custname; }
            set { _custname = value; }
        }

        private string _contactman;
        public string contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }

        private string _sex;
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private string _business;
        public string business
        {
            get { return _business; }
            set { _business = value; }
        }

        private string _mobile;
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }


    }
}
