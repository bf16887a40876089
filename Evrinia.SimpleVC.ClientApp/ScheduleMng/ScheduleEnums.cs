/*
 * Enums for schedule editing: whether the grid is mid drag-drop, each cell's display state, and
 * why a placement failed. Each FailedCause value carries a Chinese Description text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic;
using TorsaRen.ExcelImportExport;
using Evrinia.SimpleVC.ClientApp.TSServerInfoRef;
using TorsaRen.Framework.GridBind;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public enum ScheduleEditGridState
    {
        Common,
        /// <summary>
        /// InDrop marks a drag-drop in progress, as opposed to Common.
        /// </summary>
        InDrop
    }

    public enum FailedCause
    {
        [Description("教师冲突")]
        TchClash,

        [Description("场地冲突")]
        ClsrmClash,

        [Description("违反规则")]
        EstopAct,

        [Description("待排")]
        TimeIsVoidAct,

        [Description("连堂开始时间错误")]
        DblLsnStartTime,

        [Description("教案不对齐")]
        MarchFail,

        [Description("连续授课")]
        TchTire
    }

    public enum ScheduleEditCellState
    {
        common,
        focused,
        likeFocused,
        dropCommon,
        dropSource,
        likeDropSource,
        dropTarget,
        likeDropTarget
    }
}
