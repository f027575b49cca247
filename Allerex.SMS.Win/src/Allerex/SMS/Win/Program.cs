/*
 * Starts the desktop client. It configures log4net, signs in with the two command-line arguments,
 * fills the lookup caches and runs the Editcurves form. SignIn stores the user id and name in the
 * static fields that EditBase reads, and Main builds no form until it has succeeded.
 */
using System;
using System.Windows.Forms;
using Allerex.SMS.Win.o;

namespace Allerex.SMS.Win
{
    public static class Program
    {
        /// <summary>
        /// 登录用户编号
        /// </summary>
        public static int userid;
        /// <summary>
        /// 登录用户姓名
        /// </summary>
        public static string myname;

        /// <summary>
        /// 启动：Allerex.SMS.Win.exe 用户名 密码
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            log4net.Config.XmlConfigurator.Configure();
            // Any other number of arguments skips sign-in. The usage text is then shown on stderr
            // and in a message box, and the process exits with code 1.
            string error = args.Length == 2 ? SignIn(args[0], args[1]) : "用法: Allerex.SMS.Win.exe 用户名 密码";
            if (error != null)
            {
                Console.Error.WriteLine(error);
                MessageBox.Show(error, "登录");
                return 1;
            }

            // 启动缓存：列表列头、自定义字段、选项、其它选项
            SysOperation.GridHead.GetInstance();
            // These caches are built only here, after a successful sign-in and before
            // Application.Run.
            SysOperation.FieldList.GetInstance(new BLL.sys_field().GetList("isfield=1"));
            SysOperation.OptionsList.GetInstance(new BLL.sys_options().GetAllList().Tables[0]);
            SysOperation.OtherOptionsList.GetInstance(new BLL.sys_sort().GetAllList().Tables[0], new BLL.sys_biz().GetAllList().Tables[0]);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Editcurves { flag = 1 });
            return 0;
        }

        /// <summary>
        /// 登录，成功时记下当前用户并返回 null，否则返回原因
        /// </summary>
        public static string SignIn(string username, string pwd)
        {
            int id = 0, departmentid = 0, roleid = 0;
            string name = "", departmentName = "", rightset = "", rolename = "", mobile = "", shortphone = "";
            // Login fills all the ref values, but only id and name are kept. The return value 1
            // means success, 2 a disabled account, and any other value is reported as a wrong name
            // or password.
            switch (new BLL.u_users().Login(username, pwd, ref id, ref name, ref departmentid, ref departmentName,
                                            ref rightset, ref roleid, ref rolename, ref mobile, ref shortphone))
            {
                case 1:
                    userid = id;
                    myname = name;
                    return null;
                case 2:
                    return "该帐号已停用";
                default:
                    return "用户名或密码错误";
            }
        }
    }
}
