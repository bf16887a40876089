namespace Evrinia.SimpleVC.ClientApp
{
    partial class FlashFm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ProductNameLab = new System.Windows.Forms.Label();
            this.InfoLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ProductNameLab
            // 
            this.ProductNameLab.Font = new System.Drawing.Font("SimSun", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ProductNameLab.ForeColor = System.Drawing.Color.Blue;
            this.ProductNameLab.Location = new System.Drawing.Point(12, 50);
            this.ProductNameLab.Name = "ProductNameLab";
            this.ProductNameLab.Size = new System.Drawing.Size(376, 40);
            this.ProductNameLab.TabIndex = 0;
            this.ProductNameLab.Text = "终极排课软件4";
            this.ProductNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InfoLab
            // 
            this.InfoLab.Location = new System.Drawing.Point(12, 120);
            this.InfoLab.Name = "InfoLab";
            this.InfoLab.Size = new System.Drawing.Size(376, 20);
            this.InfoLab.TabIndex = 1;
            this.InfoLab.Text = "正在启动，请稍候……";
            this.InfoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FlashFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.InfoLab);
            this.Controls.Add(this.ProductNameLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FlashFm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FlashFm";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label ProductNameLab;
        private System.Windows.Forms.Label InfoLab;
    }
}
