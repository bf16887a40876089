/*
 * A borderless, topmost splash form built entirely by the designer, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace Evrinia.SimpleVC.ClientApp
{
    /// <summary>
    /// 启动画面，在初始化与登录前显示
    /// </summary>
    public partial class FlashFm : Form
    {
        public FlashFm()
        {
            InitializeComponent();
        }
    }
}
