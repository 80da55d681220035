/*
 * Runs the system-parameter module without its host: it fills the session data itself, with a new
 * user GUID and the sqlserver dialect, and then opens frmMain against a local facade URL over
 * HTTP.
 */
namespace ERP.Win.SystemProfile1
{
    using Romens.Common;
    using Romens.RCP.NET;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 启动: 代替宿主程序登录, 打开系统参数设置
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the clipboard, drag-and-drop and the
        /// common dialogs.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateMainForm());
        }

        /// <summary>
        /// 登录 (sqlserver 方言) 并创建主窗体
        /// </summary>
        public static frmMain CreateMainForm()
        {
            PublicString.UserGuid = Guid.NewGuid().ToString();
            PublicString.OperatorInfo.DBType = "sqlserver";
            return new frmMain
            {
                FacadeURL = "http://localhost/",
                LinkType = emLinkType.HttpLink,
                RightModelGuid = "SystemProfile1"
            };
        }
    }
}
