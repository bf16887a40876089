namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 属于排课方案的实体
    /// </summary>
    public interface ISlnEntity {
        long AutoId { get; }
    }
}
