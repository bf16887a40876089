/*
 * Keeps the client's process-wide state in static properties: local config and log, Excel and grid
 * binding helpers, app info, service address, UI module and the session's business logic.
 * WinFmAppInit must run before ClientConfig, ClientLog, BindToExcel, ExcelImportExport,
 * BindGridView or ClientAppInfo are read, and it keeps any WSUrl set before it. The ClientBizLogic
 * setter routes that logic's surface messages to UI.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp.AppForm;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;
using TorsaRen.ExcelImportExportImpl_Aspose;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.PubApp;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 客户端程序的全局对象：本地设置、登录后的业务逻辑与用户设置、Excel 导入导出、主界面
    /// </summary>
    public static class WinFmApp
    {
        private static IClientBizLogic clientBizLogic;

        /// <summary>
        /// 登录后的业务逻辑，未登录时为 null；其界面消息转给 UI
        /// </summary>
        public static IClientBizLogic ClientBizLogic
        {
            get { return clientBizLogic; }
            set
            {
                // Unsubscribing the old logic first stops it from reaching UI after it is
                // replaced. It also means re-assigning the same instance leaves a single
                // subscription.
                if (clientBizLogic != null) clientBizLogic.ToSurfaceMessage -= ToSurfaceMessage;
                clientBizLogic = value;
                if (clientBizLogic != null) clientBizLogic.ToSurfaceMessage += ToSurfaceMessage;
            }
        }

        public static IConfig UserConfig { get; set; }
        public static IWhereRem UserWhereRem { get; set; }
        /// <summary>
        /// 本机设置(程序目录下的 ClientConfig.ini)
        /// </summary>
        public static IConfig ClientConfig { get; private set; }
        public static IBindToExcel BindToExcel { get; private set; }
        public static IExcelImportExport ExcelImportExport { get; private set; }
        public static GridViewBindFactory BindGridView { get; private set; }
        public static ClientAppInfo ClientAppInfo { get; private set; }
        public static ClientLogImpl ClientLog { get; private set; }
        public static WSUrl WSUrl { get; set; }
        public static IUIModule UI { get; set; }
        public static Dictionary<long, MessageReceiveFm> MessageReceiveFmDict { get; set; }
        public static EventHandler<EventArgs<ISlnEntity>> OpenScheduleFm { get; set; }
        /// <summary>
        /// 登录后重新打开上次的排课方案
        /// </summary>
        public static bool IsReloadScene { get; set; }

        /// <summary>
        /// 删除确认提示的后缀
        /// </summary>
        public static string ConfirmInfo = "，确定吗？";

        public static bool Confirm(string msg)
        {
            return ExUI.Confirm(msg);
        }

        /// <summary>
        /// Messages that arrive while UI is null are dropped.
        /// </summary>
        private static void ToSurfaceMessage(object sender, Message_ToSurface message, object data)
        {
            if (UI != null) UI.ToSurfaceMessageHandler(sender, message, data);
        }

        /// <summary>
        /// 连接服务 url 的新业务逻辑(未登录)
        /// </summary>
        public static IClientBizLogic GetClientBizLogic(string url)
        {
            // The logic is only created here; assigning it to ClientBizLogic is what hooks up its
            // messages.
            return new ClientBizLogicImpl(url);
        }

        public static void WinFmAppInit()
        {
            ClientConfig = new IniConfigImpl(Path.Combine(Application.StartupPath, "ClientConfig.ini"));
            ClientLog = new ClientLogImpl(Path.Combine(Application.StartupPath, "ClientLog.log"));
            ClientAppInfo = new ClientAppInfo
            {
                ProductName = "终极排课软件4",
                ProductVersion = Application.ProductVersion,
                ProductUpdateUrl = ConfigurationManager.AppSettings["ProductUpdateUrl"]
            };
            BindToExcel = new BindToExcelImpl();
            ExcelImportExport = new ExcelImportExportImpl();
            // Reuses the BindToExcel instance made above, so that line must come first.
            BindGridView = new GridViewBindFactory(BindToExcel);
            // 命令行没有给出时用上次登录成功的服务地址
            if (WSUrl == null)
                WSUrl = new WSUrl { Source = "config", Url = ClientConfig.ReadString("AppConfig", "VCWSUrl", null) };
        }

        /// <summary>
        /// 显示登录界面，登录成功返回 true
        /// </summary>
        public static bool Login()
        {
            // The using block disposes the login form once ShowDialog returns, whatever the
            // result.
            using (LoginFm fm = new LoginFm())
            {
                return fm.ShowDialog() == DialogResult.OK;
            }
        }
    }

    /// <summary>
    /// 客户端的错误日志：逐条追加到文件
    /// </summary>
    public class ClientLogImpl
    {
        public ClientLogImpl(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public void Error(string msg, Exception e)
        {
            // Appends one entry per call: timestamp, message, then the exception details from
            // ExDbg. The file is created if missing, and I/O errors reach the caller.
            File.AppendAllText(FileName, DateTime.Now.ToString(ExDateTime.FormatStr_DateTime) + " " + msg + "\r\n" + ExDbg.GetExceptionInfo(e) + "\r\n");
        }
    }
}
