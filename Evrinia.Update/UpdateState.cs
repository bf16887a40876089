namespace Evrinia.Update {
    /// <summary>
    /// 枚举操作返回
    /// </summary>
    public enum UpdateState { WillBeDownload, WillBeUpdate, AtDownload, DownloadSuccess, DownloadError }
}
