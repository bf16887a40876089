namespace TorsaRen.ExcelImportExport
{
    /// <summary>
    /// 工作表的锁定、保护与数据校验设置（由实现库提供）。
    /// 各方法操作实现库自己的工作簿类型，且无人经本接口调用，故接口不列方法，本库不依赖具体的 Excel 库。
    /// </summary>
    public interface IExcelOperate
    {
    }
}
