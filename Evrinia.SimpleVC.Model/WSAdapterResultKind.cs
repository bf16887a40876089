/*
 * Result of a client call to the service; Successful is 0, and the two failure members tell server
 * from adapter.
 */
using System.ComponentModel;
namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 客户端调用Service的结果种类。
    /// </summary>
    public enum WSAdapterResultKind
    {
        [Description("成功")]
        Successful,             //服务端和适配器都成功
        [Description("服务端失败")]
        ServiceFail,         //适配器成功，服务端被失败。
        [Description("适配器失败")]
        AdapterFail,        //适配器失败。
    }
}
