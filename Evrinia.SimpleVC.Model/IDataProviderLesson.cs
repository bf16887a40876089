namespace Evrinia.SimpleVC.Model {
    /// <summary>
    /// 当前方案的课务；TryGet 找不到时返回 null
    /// </summary>
    public interface IDataProviderLesson {
        EnVCLesson TryGetLesson(long id);
    }
}
