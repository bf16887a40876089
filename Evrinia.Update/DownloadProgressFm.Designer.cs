namespace Evrinia.Update {
    partial class DownloadProgressFm {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ProcessPb = new System.Windows.Forms.ProgressBar();
            this.NoticeLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ProcessPb
            // 
            this.ProcessPb.Location = new System.Drawing.Point(22, 32);
            this.ProcessPb.Name = "ProcessPb";
            this.ProcessPb.Size = new System.Drawing.Size(386, 18);
            this.ProcessPb.TabIndex = 7;
            // 
            // NoticeLab
            // 
            this.NoticeLab.AutoSize = true;
            this.NoticeLab.Location = new System.Drawing.Point(22, 10);
            this.NoticeLab.Name = "NoticeLab";
            this.NoticeLab.Size = new System.Drawing.Size(41, 12);
            this.NoticeLab.TabIndex = 6;
            this.NoticeLab.Text = "文件：";
            // 
            // DownloadProgressFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 61);
            this.ControlBox = false;
            this.Controls.Add(this.ProcessPb);
            this.Controls.Add(this.NoticeLab);
            this.Name = "DownloadProgressFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载进度";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        internal System.Windows.Forms.ProgressBar ProcessPb;
        internal System.Windows.Forms.Label NoticeLab;
    }
}
