/*
 * Turns a click on either of the form's two button groups into a FunctionResponse.Response call,
 * passing the matching FunctionTree.BaseData code cast to int.
 */
namespace Evrinia.SimpleVC.ClientApp.DirectoryFm
{
    /// <summary>
    /// 基础数据维护界面
    /// </summary>
    public partial class BaseDataDirectFm : BaseDirectFm
    {
        #region 构造方法
        /// <summary>
        /// 构造
        /// </summary>
        public BaseDataDirectFm()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件响应

        /// <summary>
        /// Both button groups raise ItemClick into this one handler, so each item caption must stay
        /// unique across the two groups.
        /// </summary>
        private void ItemClick(object sender, TorsaRen.Extend.ControlEx.ButtonGroupEventArgs e)
        {
            // Cases match the caption text added in the designer. Renaming an item there without
            // updating its case here makes the click do nothing, since no default case exists.
            switch (e.Value)
            {
                case "年级_年级专业":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Grade);
                    break;
                case "班级":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Squad);
                    break;
                case "科目":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Course);
                    break;
                case "教师":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Teacher);
                    break;
                case "场地":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Classroom);
                    break;
                case "基础数据导出":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Export);
                    break;
                case "基础数据导入":
                    FunctionResponse.Response((int)FunctionTree.BaseData.Import);
                    break;
            }
        }
        #endregion
    }
}
