/*
 * A contract for forms that receive Message_ToSurface notifications together with an accompanying
 * data object.
 */
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 接收界面消息(Message_ToSurface)的窗体
    /// </summary>
    public interface IUIModule
    {
        void ToSurfaceMessageHandler(object sender, Message_ToSurface message, object data);
    }
}
