namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    partial class TopmostScheduleViewFm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DutyPage = new System.Windows.Forms.TabPage();
            this.FailActGrid = new System.Windows.Forms.DataGridView();
            this.techerDataGrid1 = new TeacherScheduleViewGrid();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DutyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FailActGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(312, 32);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "浮动课表";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.techerDataGrid1);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(312, 373);
            this.splitContainer1.SplitterDistance = 186;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DutyPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(312, 183);
            this.tabControl1.TabIndex = 0;
            // 
            // DutyPage
            // 
            this.DutyPage.Controls.Add(this.FailActGrid);
            this.DutyPage.Location = new System.Drawing.Point(4, 21);
            this.DutyPage.Name = "DutyPage";
            this.DutyPage.Padding = new System.Windows.Forms.Padding(3);
            this.DutyPage.Size = new System.Drawing.Size(304, 158);
            this.DutyPage.TabIndex = 0;
            this.DutyPage.Text = "待处理任务";
            this.DutyPage.UseVisualStyleBackColor = true;
            // 
            // FailActGrid
            // 
            this.FailActGrid.AllowUserToAddRows = false;
            this.FailActGrid.AllowUserToDeleteRows = false;
            this.FailActGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FailActGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.FailActGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FailActGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.FailActGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FailActGrid.Location = new System.Drawing.Point(3, 3);
            this.FailActGrid.MultiSelect = false;
            this.FailActGrid.Name = "FailActGrid";
            this.FailActGrid.ReadOnly = true;
            this.FailActGrid.RowTemplate.Height = 23;
            this.FailActGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.FailActGrid.Size = new System.Drawing.Size(298, 152);
            this.FailActGrid.TabIndex = 17;
            this.FailActGrid.DoubleClick += new System.EventHandler(this.FailActGrid_DoubleClick);
            // 
            // techerDataGrid1
            // 
            this.techerDataGrid1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.techerDataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.techerDataGrid1.Location = new System.Drawing.Point(0, 32);
            this.techerDataGrid1.Name = "techerDataGrid1";
            this.techerDataGrid1.Size = new System.Drawing.Size(312, 154);
            this.techerDataGrid1.TabIndex = 0;
            // 
            // TopmostScheduleViewFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 373);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 400);
            this.Name = "TopmostScheduleViewFm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "浮动课表";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TopmostScheduleFm_Load);
            this.TextChanged += new System.EventHandler(this.TopmostScheduleFm_TextChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.DutyPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FailActGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TeacherScheduleViewGrid techerDataGrid1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage DutyPage;
        private System.Windows.Forms.DataGridView FailActGrid;
    }
}
