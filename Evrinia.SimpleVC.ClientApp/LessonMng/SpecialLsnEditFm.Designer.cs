namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class SpecialLsnEditFm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpecialLsnEditFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SpecialLsnEditFm";
            this.Text = "特殊课务";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
