namespace Evrinia.SimpleVC.WSAdapter
{
    /// <summary>
    /// 规则值管理适配：没有对应的WebService，规则值随DataPacket.GetRuleValueData一并下载
    /// </summary>
    public class RuleValueMngAdapter
    {
        internal RuleValueMngAdapter(WSAdapterImpl thisModule)
        {
        }
    }
}
