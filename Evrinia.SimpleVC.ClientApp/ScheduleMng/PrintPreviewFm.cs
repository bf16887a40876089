/*
 * Renders the pages of Document into picture boxes stacked top to bottom in a scrolling panel, and
 * sends the same document to the printer on request. Document must be set before the form loads. A
 * print failure is shown as an error message and the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Evrinia.SimpleVC.Drawing;
using TorsaRen.Extend;
using TorsaRen.Extend.ControlEx;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    /// <summary>
    /// 课表打印预览：显示 PrintDoc 画出的各页，可打印
    /// </summary>
    public partial class PrintPreviewFm : Form
    {
        public PrintPreviewFm()
        {
            InitializeComponent();
        }

        public PrintDoc Document { get; set; }

        private void PrintPreviewFm_Load(object sender, EventArgs e)
        {
            // Document is dereferenced here without a check. Page size is multiplied before
            // dividing, so an 801×1100 bitmap gives a 600×825 box.
            Text = Document.DocumentName + " - 打印预览";
            // 按纸张的 3/4 显示，各页自上而下排列
            foreach (Bitmap page in Document.DrawPages())
                PagesPnl.Controls.Add(new PictureBox { Image = page, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(page.Width * 3 / 4, page.Height * 3 / 4) });
            new FormMemoryImpl(this, WinFmApp.ClientConfig);
        }

        private void PrintTs_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from Print is caught, and its message is shown to the user.
                Document.Print();
            }
            catch (Exception ex)
            {
                ExUI.ShowErrInfo("打印出错, 信息: " + ex.Message);
            }
        }

        private void CloseTs_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
