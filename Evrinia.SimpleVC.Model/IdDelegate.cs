namespace Evrinia.SimpleVC.Model
{
    /// <summary>
    /// 一个Id的委托
    /// </summary>
    /// <param name="id"></param>
    public delegate void IdDelegate(long id);
}
