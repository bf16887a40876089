namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 获取排课引擎的委托。
    /// </summary>
    public delegate IScheduleEngine dlgGetVcEngine();
}
