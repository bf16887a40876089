namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    partial class GradeFixedLsnEditGrid
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GradeFixedLsnEditGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = "GradeFixedLsnEditGrid";
            this.Size = new System.Drawing.Size(340, 291);
            this.Resize += new System.EventHandler(this.GradeFixedLsnEditGrid_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
