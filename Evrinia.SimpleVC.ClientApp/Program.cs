/*
 * Starts the desktop client: installs handlers that log and display any unhandled error, takes an
 * optional service URL from the first command-line argument, then runs the main form. When an
 * error reaches either handler, a summary of the client, the service and the logged-in user is
 * added to the log entry.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Web;

using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.ClientBizLogic.ClientData;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;
using TorsaRen.Extend;
using TorsaRen.PubApp;
namespace Evrinia.SimpleVC.ClientApp
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(params string[] para)
        {
            // Must run before any window is created, so that UI-thread exceptions go to the
            // ThreadException event rather than ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Runs after the handlers are attached, so a failure while reading the arguments is
            // still logged and shown.
            LoadUrlParas(para);
           
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFm());
        }

        static string GetClientInfo()
        {
            // Starts as null; appending to a null string yields the appended text, and the method
            // returns null when none of the three sections apply.
            string clientInfo = null;

            if (WinFmApp.ClientAppInfo != null)
            {
                clientInfo += "Client: "
                    + WinFmApp.ClientAppInfo.ProductName
                    + "(" + WinFmApp.ClientAppInfo.ProductVersion + ")\r\n";
            }
            if (WinFmApp.ClientBizLogic != null)
            {
                // GetServiceInfo is called here while an error is already being handled; when the
                // service cannot be reached its reason stands in place of the version.
                var serviceInfo = WinFmApp.ClientBizLogic.GetServiceInfo();
                clientInfo += "Service: "
                    + WinFmApp.ClientBizLogic.ServiceUrl
                    + "(" + (serviceInfo.Key == null ? serviceInfo.Text : serviceInfo.Key.ServiceVersion) + ")\r\n";
            }
            if (WinFmApp.ClientBizLogic != null
                && WinFmApp.ClientBizLogic.LoginInfo != null)
            {
                clientInfo += "LoginUser: "
                    + WinFmApp.ClientBizLogic.LoginInfo.User.CustomerName
                    + "." + (WinFmApp.ClientBizLogic.LoginInfo.User.IsAdmin ? "管理员" : "员工")
                    + "\r\n";
            }
            return clientInfo;
        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Without a log the error is still shown to the user.
            if (WinFmApp.ClientLog != null)
                WinFmApp.ClientLog.Error("Application_ThreadException\r\n" + GetClientInfo(), e.Exception);
            ExUI.ShowErrInfo("软件出错，请联系示例科技报告错误，错误信息："
                + ExDbg.GetExceptionInfo(e.Exception));
        }
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (WinFmApp.ClientLog != null)
                WinFmApp.ClientLog.Error("CurrentDomain_UnhandledException\r\n" + GetClientInfo(), e.ExceptionObject as Exception);
            ExUI.ShowErrInfo("软件出错，请联系示例科技报告错误，错误信息："
                + ExDbg.GetExceptionInfo(e.ExceptionObject as Exception));
        }
        static void LoadUrlParas(string[] para)
        {
            if (para.Length == 0) return;
            string wsUrl = para[0].SafeTrim();
            if (string.IsNullOrEmpty(wsUrl)) return;
            int httpP = wsUrl.ToLower().IndexOf("http:");
            if (httpP < 0) return;
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = wsUrl.Substring(httpP)};
        }
    }
}
