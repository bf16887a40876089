/*
 * Outcome of a website preview: IsEnabled marks success, Invalid (0) is the unset default, and the
 * remaining members each name one cause of failure.
 */
using System.ComponentModel;

namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 网站预览的结果种类
    /// </summary>
    public enum VcWebPublishResultKind
    {
        [Description("无效")]
        Invalid = 0,   //无效
        [Description("有效")]
        IsEnabled,                    //有效。
        [Description("网络失败")]
        NetworkIsDisable,              //网络失败
        /// <summary>
        /// Its Description says frequent previews led the server to refuse the request.
        /// </summary>
        [Description("频繁预览，服务被拒绝")]
        ServerIsBusy,                  //服务器忙。
        [Description("排课方案Id无效")]
        SolutionIdIsDisable,           //排课方案Id无效
        [Description("排课方案未发布")]
        SolutionIsInternal,             //排课方案未发布
        [Description("PublishKey无效")]
        PublishKeyIsDisable,            //发布密钥无效
        [Description("TempKey无效")]
        TempKeyIsDisable,               //临时密钥无效
    }
}
