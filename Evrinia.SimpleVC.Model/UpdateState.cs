/*
 * Update status; Non is 0, so it is the default.
 */
namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 更新状态
    /// </summary>
    public enum UpdateState
    {
        Non,
        IsMust,
        Suggest,
    }
}
