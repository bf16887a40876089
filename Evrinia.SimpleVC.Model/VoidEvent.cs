namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 一个无参，无返回的委托
    /// </summary>
    public delegate void VoidEvent();
}
