/*
 * Read-only view of an entity for grid binding; the four string properties carry GridBindColumn
 * titles, while SourceEntity has no attribute.
 */
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.Model
{
    //供日程表BInd使用的接口。
    public interface IViewEntity
    {
        ISlnEntity SourceEntity { get; }

        [GridBindColumn(Title = "类别")]
        string TheTypeText { get; }
        [GridBindColumn(Title = "名称", Width = 150)]
        string Name { get; }
        [GridBindColumn(Title = "简称")]
        string ShortName { get; }
        [GridBindColumn(Title = "次序")]
        string Sequence { get; }
    }
}
