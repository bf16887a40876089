namespace Evrinia.SimpleVC.ClientApp
{
    partial class ConfigFm_Schedule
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ResetGridBtn = new System.Windows.Forms.Button();
            this.AutoSaveCb = new System.Windows.Forms.CheckBox();
            this.ConfigTc = new System.Windows.Forms.TabControl();
            this.UITp = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.UI_SplitOfProperty = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.UI_SplitOfAct = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UIClassroom_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.UISelfStudyCourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.UISectionsOrderIsColumnCb = new System.Windows.Forms.CheckBox();
            this.UISquad_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.UIClassroom_CourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.UISquad_TeacherIsShowCb = new System.Windows.Forms.CheckBox();
            this.UIClassroom_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.UITeacher_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.UITeacher_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PrintTp = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.Print_SplitOfProperty = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Print_SplitOfAct = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.PrintClassroom_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PrintSelfStudyCourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.PrintSectionsOrderIsColumnCb = new System.Windows.Forms.CheckBox();
            this.PrintSquad_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PrintClassroom_CourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.PrintSquad_TeacherIsShowCb = new System.Windows.Forms.CheckBox();
            this.PrintClassroom_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PrintTeacher_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PrintTeacher_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.ExportTp = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.Export_SplitOfProperty = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Export_SplitOfAct = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ExportClassroom_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.ExportSelfStudyCourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.ExportSquad_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.ExportClassroom_CourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.ExportSquad_TeacherIsShowCb = new System.Windows.Forms.CheckBox();
            this.ExportClassroom_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.ExportTeacher_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.ExportTeacher_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PublishTp = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.Publish_SplitOfProperty = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.Publish_SplitOfAct = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.PublishSectionsOrderIsColumnCb = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.PublishClassroom_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PublishSelfStudyCourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.PublishSquad_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PublishClassroom_CourseIsShowCb = new System.Windows.Forms.CheckBox();
            this.PublishSquad_TeacherIsShowCb = new System.Windows.Forms.CheckBox();
            this.PublishClassroom_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PublishTeacher_SquadIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.PublishTeacher_CourseIsShortNameCb = new System.Windows.Forms.CheckBox();
            this.AllLikeUICfgCb = new System.Windows.Forms.CheckBox();
            this.ColorTp = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.FocusedBackColorPnl = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.LikeFocusedBackColorPnl = new System.Windows.Forms.Panel();
            this.label28 = new System.Windows.Forms.Label();
            this.ClashColorPnl = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.FontSizeCfgNud = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.ConfigTc.SuspendLayout();
            this.UITp.SuspendLayout();
            this.PrintTp.SuspendLayout();
            this.ExportTp.SuspendLayout();
            this.PublishTp.SuspendLayout();
            this.ColorTp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontSizeCfgNud)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(387, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(483, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ResetGridBtn);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 546);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(597, 61);
            this.panel1.TabIndex = 27;
            // 
            // ResetGridBtn
            // 
            this.ResetGridBtn.Location = new System.Drawing.Point(20, 17);
            this.ResetGridBtn.Name = "ResetGridBtn";
            this.ResetGridBtn.Size = new System.Drawing.Size(127, 23);
            this.ResetGridBtn.TabIndex = 2;
            this.ResetGridBtn.Text = "重置全部表格定制";
            this.ResetGridBtn.UseVisualStyleBackColor = true;
            this.ResetGridBtn.Click += new System.EventHandler(this.ResetGridBtn_Click);
            // 
            // AutoSaveCb
            // 
            this.AutoSaveCb.AutoSize = true;
            this.AutoSaveCb.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AutoSaveCb.Location = new System.Drawing.Point(77, 43);
            this.AutoSaveCb.Name = "AutoSaveCb";
            this.AutoSaveCb.Size = new System.Drawing.Size(102, 16);
            this.AutoSaveCb.TabIndex = 0;
            this.AutoSaveCb.Text = "课表自动保存";
            this.AutoSaveCb.UseVisualStyleBackColor = true;
            // 
            // ConfigTc
            // 
            this.ConfigTc.Controls.Add(this.UITp);
            this.ConfigTc.Controls.Add(this.PrintTp);
            this.ConfigTc.Controls.Add(this.ExportTp);
            this.ConfigTc.Controls.Add(this.PublishTp);
            this.ConfigTc.Controls.Add(this.ColorTp);
            this.ConfigTc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ConfigTc.Location = new System.Drawing.Point(0, 104);
            this.ConfigTc.Name = "ConfigTc";
            this.ConfigTc.SelectedIndex = 0;
            this.ConfigTc.Size = new System.Drawing.Size(597, 442);
            this.ConfigTc.TabIndex = 0;
            this.ConfigTc.TabStop = false;
            // 
            // UITp
            // 
            this.UITp.Controls.Add(this.label16);
            this.UITp.Controls.Add(this.UI_SplitOfProperty);
            this.UITp.Controls.Add(this.label15);
            this.UITp.Controls.Add(this.UI_SplitOfAct);
            this.UITp.Controls.Add(this.label14);
            this.UITp.Controls.Add(this.label5);
            this.UITp.Controls.Add(this.label3);
            this.UITp.Controls.Add(this.label2);
            this.UITp.Controls.Add(this.UIClassroom_CourseIsShortNameCb);
            this.UITp.Controls.Add(this.UISelfStudyCourseIsShowCb);
            this.UITp.Controls.Add(this.UISectionsOrderIsColumnCb);
            this.UITp.Controls.Add(this.UISquad_CourseIsShortNameCb);
            this.UITp.Controls.Add(this.UIClassroom_CourseIsShowCb);
            this.UITp.Controls.Add(this.UISquad_TeacherIsShowCb);
            this.UITp.Controls.Add(this.UIClassroom_SquadIsShortNameCb);
            this.UITp.Controls.Add(this.UITeacher_SquadIsShortNameCb);
            this.UITp.Controls.Add(this.UITeacher_CourseIsShortNameCb);
            this.UITp.Location = new System.Drawing.Point(4, 21);
            this.UITp.Name = "UITp";
            this.UITp.Padding = new System.Windows.Forms.Padding(3);
            this.UITp.Size = new System.Drawing.Size(589, 417);
            this.UITp.TabIndex = 0;
            this.UITp.Text = "程序操作";
            this.UITp.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 380);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 56;
            this.label16.Text = "元素间分隔：";
            // 
            // UI_SplitOfProperty
            // 
            this.UI_SplitOfProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI_SplitOfProperty.FormattingEnabled = true;
            this.UI_SplitOfProperty.Items.AddRange(new object[] {
            "换行",
            "空格",
            "分号",
            "逗号",
            "-"});
            this.UI_SplitOfProperty.Location = new System.Drawing.Point(113, 376);
            this.UI_SplitOfProperty.Name = "UI_SplitOfProperty";
            this.UI_SplitOfProperty.Size = new System.Drawing.Size(121, 20);
            this.UI_SplitOfProperty.TabIndex = 55;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 360);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 54;
            this.label15.Text = "课节间分隔：";
            // 
            // UI_SplitOfAct
            // 
            this.UI_SplitOfAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UI_SplitOfAct.FormattingEnabled = true;
            this.UI_SplitOfAct.Items.AddRange(new object[] {
            "换行",
            "空格",
            "分号 + 空格",
            "逗号 + 空格",
            "-"});
            this.UI_SplitOfAct.Location = new System.Drawing.Point(113, 356);
            this.UI_SplitOfAct.Name = "UI_SplitOfAct";
            this.UI_SplitOfAct.Size = new System.Drawing.Size(121, 20);
            this.UI_SplitOfAct.TabIndex = 53;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(30, 340);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 14);
            this.label14.TabIndex = 52;
            this.label14.Text = "分隔";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(30, 240);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(293, 14);
            this.label5.TabIndex = 48;
            this.label5.Text = "专业教室课表显示班级、教师、科目(可选)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(30, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 14);
            this.label3.TabIndex = 47;
            this.label3.Text = "教师课表显示班级、科目";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(30, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(218, 14);
            this.label2.TabIndex = 46;
            this.label2.Text = "班级课表显示科目、教师(可选)";
            // 
            // UIClassroom_CourseIsShortNameCb
            // 
            this.UIClassroom_CourseIsShortNameCb.AutoSize = true;
            this.UIClassroom_CourseIsShortNameCb.Location = new System.Drawing.Point(30, 300);
            this.UIClassroom_CourseIsShortNameCb.Name = "UIClassroom_CourseIsShortNameCb";
            this.UIClassroom_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.UIClassroom_CourseIsShortNameCb.TabIndex = 45;
            this.UIClassroom_CourseIsShortNameCb.TabStop = false;
            this.UIClassroom_CourseIsShortNameCb.Text = "场地课表,科目使用简称";
            this.UIClassroom_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // UISelfStudyCourseIsShowCb
            // 
            this.UISelfStudyCourseIsShowCb.AutoSize = true;
            this.UISelfStudyCourseIsShowCb.Location = new System.Drawing.Point(30, 40);
            this.UISelfStudyCourseIsShowCb.Name = "UISelfStudyCourseIsShowCb";
            this.UISelfStudyCourseIsShowCb.Size = new System.Drawing.Size(108, 16);
            this.UISelfStudyCourseIsShowCb.TabIndex = 44;
            this.UISelfStudyCourseIsShowCb.TabStop = false;
            this.UISelfStudyCourseIsShowCb.Text = "辅导课显示科目";
            this.UISelfStudyCourseIsShowCb.UseVisualStyleBackColor = true;
            this.UISelfStudyCourseIsShowCb.Visible = false;
            // 
            // UISectionsOrderIsColumnCb
            // 
            this.UISectionsOrderIsColumnCb.AutoSize = true;
            this.UISectionsOrderIsColumnCb.Location = new System.Drawing.Point(30, 20);
            this.UISectionsOrderIsColumnCb.Name = "UISectionsOrderIsColumnCb";
            this.UISectionsOrderIsColumnCb.Size = new System.Drawing.Size(72, 16);
            this.UISectionsOrderIsColumnCb.TabIndex = 43;
            this.UISectionsOrderIsColumnCb.TabStop = false;
            this.UISectionsOrderIsColumnCb.Text = "节次为列";
            this.UISectionsOrderIsColumnCb.UseVisualStyleBackColor = true;
            // 
            // UISquad_CourseIsShortNameCb
            // 
            this.UISquad_CourseIsShortNameCb.AutoSize = true;
            this.UISquad_CourseIsShortNameCb.Location = new System.Drawing.Point(30, 100);
            this.UISquad_CourseIsShortNameCb.Name = "UISquad_CourseIsShortNameCb";
            this.UISquad_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.UISquad_CourseIsShortNameCb.TabIndex = 42;
            this.UISquad_CourseIsShortNameCb.TabStop = false;
            this.UISquad_CourseIsShortNameCb.Text = "班级课表,科目使用简称";
            this.UISquad_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // UIClassroom_CourseIsShowCb
            // 
            this.UIClassroom_CourseIsShowCb.AutoSize = true;
            this.UIClassroom_CourseIsShowCb.Location = new System.Drawing.Point(30, 280);
            this.UIClassroom_CourseIsShowCb.Name = "UIClassroom_CourseIsShowCb";
            this.UIClassroom_CourseIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.UIClassroom_CourseIsShowCb.TabIndex = 37;
            this.UIClassroom_CourseIsShowCb.TabStop = false;
            this.UIClassroom_CourseIsShowCb.Text = "场地课表,显示科目";
            this.UIClassroom_CourseIsShowCb.UseVisualStyleBackColor = true;
            // 
            // UISquad_TeacherIsShowCb
            // 
            this.UISquad_TeacherIsShowCb.AutoSize = true;
            this.UISquad_TeacherIsShowCb.Location = new System.Drawing.Point(30, 120);
            this.UISquad_TeacherIsShowCb.Name = "UISquad_TeacherIsShowCb";
            this.UISquad_TeacherIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.UISquad_TeacherIsShowCb.TabIndex = 39;
            this.UISquad_TeacherIsShowCb.TabStop = false;
            this.UISquad_TeacherIsShowCb.Text = "班级课表,显示教师";
            this.UISquad_TeacherIsShowCb.UseVisualStyleBackColor = true;
            // 
            // UIClassroom_SquadIsShortNameCb
            // 
            this.UIClassroom_SquadIsShortNameCb.AutoSize = true;
            this.UIClassroom_SquadIsShortNameCb.Location = new System.Drawing.Point(30, 260);
            this.UIClassroom_SquadIsShortNameCb.Name = "UIClassroom_SquadIsShortNameCb";
            this.UIClassroom_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.UIClassroom_SquadIsShortNameCb.TabIndex = 41;
            this.UIClassroom_SquadIsShortNameCb.TabStop = false;
            this.UIClassroom_SquadIsShortNameCb.Text = "场地课表,班级使用简称";
            this.UIClassroom_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // UITeacher_SquadIsShortNameCb
            // 
            this.UITeacher_SquadIsShortNameCb.AutoSize = true;
            this.UITeacher_SquadIsShortNameCb.Location = new System.Drawing.Point(30, 180);
            this.UITeacher_SquadIsShortNameCb.Name = "UITeacher_SquadIsShortNameCb";
            this.UITeacher_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.UITeacher_SquadIsShortNameCb.TabIndex = 40;
            this.UITeacher_SquadIsShortNameCb.TabStop = false;
            this.UITeacher_SquadIsShortNameCb.Text = "教师课表,班级使用简称";
            this.UITeacher_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // UITeacher_CourseIsShortNameCb
            // 
            this.UITeacher_CourseIsShortNameCb.AutoSize = true;
            this.UITeacher_CourseIsShortNameCb.Location = new System.Drawing.Point(30, 200);
            this.UITeacher_CourseIsShortNameCb.Name = "UITeacher_CourseIsShortNameCb";
            this.UITeacher_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.UITeacher_CourseIsShortNameCb.TabIndex = 38;
            this.UITeacher_CourseIsShortNameCb.TabStop = false;
            this.UITeacher_CourseIsShortNameCb.Text = "教师课表,科目使用简称";
            this.UITeacher_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PrintTp
            // 
            this.PrintTp.Controls.Add(this.label17);
            this.PrintTp.Controls.Add(this.Print_SplitOfProperty);
            this.PrintTp.Controls.Add(this.label18);
            this.PrintTp.Controls.Add(this.Print_SplitOfAct);
            this.PrintTp.Controls.Add(this.label19);
            this.PrintTp.Controls.Add(this.label1);
            this.PrintTp.Controls.Add(this.label4);
            this.PrintTp.Controls.Add(this.label6);
            this.PrintTp.Controls.Add(this.PrintClassroom_CourseIsShortNameCb);
            this.PrintTp.Controls.Add(this.PrintSelfStudyCourseIsShowCb);
            this.PrintTp.Controls.Add(this.PrintSectionsOrderIsColumnCb);
            this.PrintTp.Controls.Add(this.PrintSquad_CourseIsShortNameCb);
            this.PrintTp.Controls.Add(this.PrintClassroom_CourseIsShowCb);
            this.PrintTp.Controls.Add(this.PrintSquad_TeacherIsShowCb);
            this.PrintTp.Controls.Add(this.PrintClassroom_SquadIsShortNameCb);
            this.PrintTp.Controls.Add(this.PrintTeacher_SquadIsShortNameCb);
            this.PrintTp.Controls.Add(this.PrintTeacher_CourseIsShortNameCb);
            this.PrintTp.Location = new System.Drawing.Point(4, 21);
            this.PrintTp.Name = "PrintTp";
            this.PrintTp.Padding = new System.Windows.Forms.Padding(3);
            this.PrintTp.Size = new System.Drawing.Size(589, 417);
            this.PrintTp.TabIndex = 1;
            this.PrintTp.Text = "课表打印";
            this.PrintTp.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(90, 380);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 61;
            this.label17.Text = "元素间分隔：";
            // 
            // Print_SplitOfProperty
            // 
            this.Print_SplitOfProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Print_SplitOfProperty.FormattingEnabled = true;
            this.Print_SplitOfProperty.Items.AddRange(new object[] {
            "换行",
            "空格",
            "分号",
            "逗号",
            "-"});
            this.Print_SplitOfProperty.Location = new System.Drawing.Point(173, 376);
            this.Print_SplitOfProperty.Name = "Print_SplitOfProperty";
            this.Print_SplitOfProperty.Size = new System.Drawing.Size(121, 20);
            this.Print_SplitOfProperty.TabIndex = 60;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(90, 360);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 59;
            this.label18.Text = "课节间分隔：";
            // 
            // Print_SplitOfAct
            // 
            this.Print_SplitOfAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Print_SplitOfAct.FormattingEnabled = true;
            this.Print_SplitOfAct.Items.AddRange(new object[] {
            "换行",
            "空格",
            "分号",
            "逗号",
            "-"});
            this.Print_SplitOfAct.Location = new System.Drawing.Point(173, 356);
            this.Print_SplitOfAct.Name = "Print_SplitOfAct";
            this.Print_SplitOfAct.Size = new System.Drawing.Size(121, 20);
            this.Print_SplitOfAct.TabIndex = 58;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(90, 340);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(37, 14);
            this.label19.TabIndex = 57;
            this.label19.Text = "分隔";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(90, 240);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(293, 14);
            this.label1.TabIndex = 48;
            this.label1.Text = "专业教室课表显示班级、教师、科目(可选)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(90, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 14);
            this.label4.TabIndex = 47;
            this.label4.Text = "教师课表显示班级、科目";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(90, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(218, 14);
            this.label6.TabIndex = 46;
            this.label6.Text = "班级课表显示科目、教师(可选)";
            // 
            // PrintClassroom_CourseIsShortNameCb
            // 
            this.PrintClassroom_CourseIsShortNameCb.AutoSize = true;
            this.PrintClassroom_CourseIsShortNameCb.Location = new System.Drawing.Point(90, 300);
            this.PrintClassroom_CourseIsShortNameCb.Name = "PrintClassroom_CourseIsShortNameCb";
            this.PrintClassroom_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PrintClassroom_CourseIsShortNameCb.TabIndex = 45;
            this.PrintClassroom_CourseIsShortNameCb.TabStop = false;
            this.PrintClassroom_CourseIsShortNameCb.Text = "场地课表,科目使用简称";
            this.PrintClassroom_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PrintSelfStudyCourseIsShowCb
            // 
            this.PrintSelfStudyCourseIsShowCb.AutoSize = true;
            this.PrintSelfStudyCourseIsShowCb.Location = new System.Drawing.Point(90, 40);
            this.PrintSelfStudyCourseIsShowCb.Name = "PrintSelfStudyCourseIsShowCb";
            this.PrintSelfStudyCourseIsShowCb.Size = new System.Drawing.Size(108, 16);
            this.PrintSelfStudyCourseIsShowCb.TabIndex = 44;
            this.PrintSelfStudyCourseIsShowCb.TabStop = false;
            this.PrintSelfStudyCourseIsShowCb.Text = "辅导课显示科目";
            this.PrintSelfStudyCourseIsShowCb.UseVisualStyleBackColor = true;
            this.PrintSelfStudyCourseIsShowCb.Visible = false;
            // 
            // PrintSectionsOrderIsColumnCb
            // 
            this.PrintSectionsOrderIsColumnCb.AutoSize = true;
            this.PrintSectionsOrderIsColumnCb.Location = new System.Drawing.Point(90, 20);
            this.PrintSectionsOrderIsColumnCb.Name = "PrintSectionsOrderIsColumnCb";
            this.PrintSectionsOrderIsColumnCb.Size = new System.Drawing.Size(72, 16);
            this.PrintSectionsOrderIsColumnCb.TabIndex = 43;
            this.PrintSectionsOrderIsColumnCb.TabStop = false;
            this.PrintSectionsOrderIsColumnCb.Text = "节次为列";
            this.PrintSectionsOrderIsColumnCb.UseVisualStyleBackColor = true;
            // 
            // PrintSquad_CourseIsShortNameCb
            // 
            this.PrintSquad_CourseIsShortNameCb.AutoSize = true;
            this.PrintSquad_CourseIsShortNameCb.Location = new System.Drawing.Point(90, 100);
            this.PrintSquad_CourseIsShortNameCb.Name = "PrintSquad_CourseIsShortNameCb";
            this.PrintSquad_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PrintSquad_CourseIsShortNameCb.TabIndex = 42;
            this.PrintSquad_CourseIsShortNameCb.TabStop = false;
            this.PrintSquad_CourseIsShortNameCb.Text = "班级课表,科目使用简称";
            this.PrintSquad_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PrintClassroom_CourseIsShowCb
            // 
            this.PrintClassroom_CourseIsShowCb.AutoSize = true;
            this.PrintClassroom_CourseIsShowCb.Location = new System.Drawing.Point(90, 280);
            this.PrintClassroom_CourseIsShowCb.Name = "PrintClassroom_CourseIsShowCb";
            this.PrintClassroom_CourseIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.PrintClassroom_CourseIsShowCb.TabIndex = 37;
            this.PrintClassroom_CourseIsShowCb.TabStop = false;
            this.PrintClassroom_CourseIsShowCb.Text = "场地课表,显示科目";
            this.PrintClassroom_CourseIsShowCb.UseVisualStyleBackColor = true;
            // 
            // PrintSquad_TeacherIsShowCb
            // 
            this.PrintSquad_TeacherIsShowCb.AutoSize = true;
            this.PrintSquad_TeacherIsShowCb.Location = new System.Drawing.Point(90, 120);
            this.PrintSquad_TeacherIsShowCb.Name = "PrintSquad_TeacherIsShowCb";
            this.PrintSquad_TeacherIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.PrintSquad_TeacherIsShowCb.TabIndex = 39;
            this.PrintSquad_TeacherIsShowCb.TabStop = false;
            this.PrintSquad_TeacherIsShowCb.Text = "班级课表,显示教师";
            this.PrintSquad_TeacherIsShowCb.UseVisualStyleBackColor = true;
            // 
            // PrintClassroom_SquadIsShortNameCb
            // 
            this.PrintClassroom_SquadIsShortNameCb.AutoSize = true;
            this.PrintClassroom_SquadIsShortNameCb.Location = new System.Drawing.Point(90, 260);
            this.PrintClassroom_SquadIsShortNameCb.Name = "PrintClassroom_SquadIsShortNameCb";
            this.PrintClassroom_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PrintClassroom_SquadIsShortNameCb.TabIndex = 41;
            this.PrintClassroom_SquadIsShortNameCb.TabStop = false;
            this.PrintClassroom_SquadIsShortNameCb.Text = "场地课表,班级使用简称";
            this.PrintClassroom_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PrintTeacher_SquadIsShortNameCb
            // 
            this.PrintTeacher_SquadIsShortNameCb.AutoSize = true;
            this.PrintTeacher_SquadIsShortNameCb.Location = new System.Drawing.Point(90, 180);
            this.PrintTeacher_SquadIsShortNameCb.Name = "PrintTeacher_SquadIsShortNameCb";
            this.PrintTeacher_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PrintTeacher_SquadIsShortNameCb.TabIndex = 40;
            this.PrintTeacher_SquadIsShortNameCb.TabStop = false;
            this.PrintTeacher_SquadIsShortNameCb.Text = "教师课表,班级使用简称";
            this.PrintTeacher_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PrintTeacher_CourseIsShortNameCb
            // 
            this.PrintTeacher_CourseIsShortNameCb.AutoSize = true;
            this.PrintTeacher_CourseIsShortNameCb.Location = new System.Drawing.Point(90, 200);
            this.PrintTeacher_CourseIsShortNameCb.Name = "PrintTeacher_CourseIsShortNameCb";
            this.PrintTeacher_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PrintTeacher_CourseIsShortNameCb.TabIndex = 38;
            this.PrintTeacher_CourseIsShortNameCb.TabStop = false;
            this.PrintTeacher_CourseIsShortNameCb.Text = "教师课表,科目使用简称";
            this.PrintTeacher_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // ExportTp
            // 
            this.ExportTp.Controls.Add(this.label20);
            this.ExportTp.Controls.Add(this.Export_SplitOfProperty);
            this.ExportTp.Controls.Add(this.label21);
            this.ExportTp.Controls.Add(this.Export_SplitOfAct);
            this.ExportTp.Controls.Add(this.label22);
            this.ExportTp.Controls.Add(this.label7);
            this.ExportTp.Controls.Add(this.label8);
            this.ExportTp.Controls.Add(this.label9);
            this.ExportTp.Controls.Add(this.ExportClassroom_CourseIsShortNameCb);
            this.ExportTp.Controls.Add(this.ExportSelfStudyCourseIsShowCb);
            this.ExportTp.Controls.Add(this.ExportSquad_CourseIsShortNameCb);
            this.ExportTp.Controls.Add(this.ExportClassroom_CourseIsShowCb);
            this.ExportTp.Controls.Add(this.ExportSquad_TeacherIsShowCb);
            this.ExportTp.Controls.Add(this.ExportClassroom_SquadIsShortNameCb);
            this.ExportTp.Controls.Add(this.ExportTeacher_SquadIsShortNameCb);
            this.ExportTp.Controls.Add(this.ExportTeacher_CourseIsShortNameCb);
            this.ExportTp.Location = new System.Drawing.Point(4, 21);
            this.ExportTp.Name = "ExportTp";
            this.ExportTp.Padding = new System.Windows.Forms.Padding(3);
            this.ExportTp.Size = new System.Drawing.Size(589, 417);
            this.ExportTp.TabIndex = 2;
            this.ExportTp.Text = "课表导出";
            this.ExportTp.UseVisualStyleBackColor = true;
            this.ExportTp.Click += new System.EventHandler(this.ExportTp_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(150, 380);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 12);
            this.label20.TabIndex = 61;
            this.label20.Text = "元素间分隔：";
            // 
            // Export_SplitOfProperty
            // 
            this.Export_SplitOfProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Export_SplitOfProperty.FormattingEnabled = true;
            this.Export_SplitOfProperty.Location = new System.Drawing.Point(233, 376);
            this.Export_SplitOfProperty.Name = "Export_SplitOfProperty";
            this.Export_SplitOfProperty.Size = new System.Drawing.Size(121, 20);
            this.Export_SplitOfProperty.TabIndex = 60;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(150, 360);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 59;
            this.label21.Text = "课节间分隔：";
            // 
            // Export_SplitOfAct
            // 
            this.Export_SplitOfAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Export_SplitOfAct.FormattingEnabled = true;
            this.Export_SplitOfAct.Location = new System.Drawing.Point(233, 356);
            this.Export_SplitOfAct.Name = "Export_SplitOfAct";
            this.Export_SplitOfAct.Size = new System.Drawing.Size(121, 20);
            this.Export_SplitOfAct.TabIndex = 58;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(150, 340);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(37, 14);
            this.label22.TabIndex = 57;
            this.label22.Text = "分隔";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(150, 240);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(293, 14);
            this.label7.TabIndex = 48;
            this.label7.Text = "专业教室课表显示班级、教师、科目(可选)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(150, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(172, 14);
            this.label8.TabIndex = 47;
            this.label8.Text = "教师课表显示班级、科目";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(150, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(218, 14);
            this.label9.TabIndex = 46;
            this.label9.Text = "班级课表显示科目、教师(可选)";
            // 
            // ExportClassroom_CourseIsShortNameCb
            // 
            this.ExportClassroom_CourseIsShortNameCb.AutoSize = true;
            this.ExportClassroom_CourseIsShortNameCb.Location = new System.Drawing.Point(150, 300);
            this.ExportClassroom_CourseIsShortNameCb.Name = "ExportClassroom_CourseIsShortNameCb";
            this.ExportClassroom_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.ExportClassroom_CourseIsShortNameCb.TabIndex = 45;
            this.ExportClassroom_CourseIsShortNameCb.TabStop = false;
            this.ExportClassroom_CourseIsShortNameCb.Text = "场地课表,科目使用简称";
            this.ExportClassroom_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // ExportSelfStudyCourseIsShowCb
            // 
            this.ExportSelfStudyCourseIsShowCb.AutoSize = true;
            this.ExportSelfStudyCourseIsShowCb.Location = new System.Drawing.Point(150, 40);
            this.ExportSelfStudyCourseIsShowCb.Name = "ExportSelfStudyCourseIsShowCb";
            this.ExportSelfStudyCourseIsShowCb.Size = new System.Drawing.Size(108, 16);
            this.ExportSelfStudyCourseIsShowCb.TabIndex = 44;
            this.ExportSelfStudyCourseIsShowCb.TabStop = false;
            this.ExportSelfStudyCourseIsShowCb.Text = "辅导课显示科目";
            this.ExportSelfStudyCourseIsShowCb.UseVisualStyleBackColor = true;
            this.ExportSelfStudyCourseIsShowCb.Visible = false;
            // 
            // ExportSquad_CourseIsShortNameCb
            // 
            this.ExportSquad_CourseIsShortNameCb.AutoSize = true;
            this.ExportSquad_CourseIsShortNameCb.Location = new System.Drawing.Point(150, 100);
            this.ExportSquad_CourseIsShortNameCb.Name = "ExportSquad_CourseIsShortNameCb";
            this.ExportSquad_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.ExportSquad_CourseIsShortNameCb.TabIndex = 42;
            this.ExportSquad_CourseIsShortNameCb.TabStop = false;
            this.ExportSquad_CourseIsShortNameCb.Text = "班级课表,科目使用简称";
            this.ExportSquad_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // ExportClassroom_CourseIsShowCb
            // 
            this.ExportClassroom_CourseIsShowCb.AutoSize = true;
            this.ExportClassroom_CourseIsShowCb.Location = new System.Drawing.Point(150, 280);
            this.ExportClassroom_CourseIsShowCb.Name = "ExportClassroom_CourseIsShowCb";
            this.ExportClassroom_CourseIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.ExportClassroom_CourseIsShowCb.TabIndex = 37;
            this.ExportClassroom_CourseIsShowCb.TabStop = false;
            this.ExportClassroom_CourseIsShowCb.Text = "场地课表,显示科目";
            this.ExportClassroom_CourseIsShowCb.UseVisualStyleBackColor = true;
            // 
            // ExportSquad_TeacherIsShowCb
            // 
            this.ExportSquad_TeacherIsShowCb.AutoSize = true;
            this.ExportSquad_TeacherIsShowCb.Location = new System.Drawing.Point(150, 120);
            this.ExportSquad_TeacherIsShowCb.Name = "ExportSquad_TeacherIsShowCb";
            this.ExportSquad_TeacherIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.ExportSquad_TeacherIsShowCb.TabIndex = 39;
            this.ExportSquad_TeacherIsShowCb.TabStop = false;
            this.ExportSquad_TeacherIsShowCb.Text = "班级课表,显示教师";
            this.ExportSquad_TeacherIsShowCb.UseVisualStyleBackColor = true;
            // 
            // ExportClassroom_SquadIsShortNameCb
            // 
            this.ExportClassroom_SquadIsShortNameCb.AutoSize = true;
            this.ExportClassroom_SquadIsShortNameCb.Location = new System.Drawing.Point(150, 260);
            this.ExportClassroom_SquadIsShortNameCb.Name = "ExportClassroom_SquadIsShortNameCb";
            this.ExportClassroom_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.ExportClassroom_SquadIsShortNameCb.TabIndex = 41;
            this.ExportClassroom_SquadIsShortNameCb.TabStop = false;
            this.ExportClassroom_SquadIsShortNameCb.Text = "场地课表,班级使用简称";
            this.ExportClassroom_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // ExportTeacher_SquadIsShortNameCb
            // 
            this.ExportTeacher_SquadIsShortNameCb.AutoSize = true;
            this.ExportTeacher_SquadIsShortNameCb.Location = new System.Drawing.Point(150, 180);
            this.ExportTeacher_SquadIsShortNameCb.Name = "ExportTeacher_SquadIsShortNameCb";
            this.ExportTeacher_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.ExportTeacher_SquadIsShortNameCb.TabIndex = 40;
            this.ExportTeacher_SquadIsShortNameCb.TabStop = false;
            this.ExportTeacher_SquadIsShortNameCb.Text = "教师课表,班级使用简称";
            this.ExportTeacher_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // ExportTeacher_CourseIsShortNameCb
            // 
            this.ExportTeacher_CourseIsShortNameCb.AutoSize = true;
            this.ExportTeacher_CourseIsShortNameCb.Location = new System.Drawing.Point(150, 200);
            this.ExportTeacher_CourseIsShortNameCb.Name = "ExportTeacher_CourseIsShortNameCb";
            this.ExportTeacher_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.ExportTeacher_CourseIsShortNameCb.TabIndex = 38;
            this.ExportTeacher_CourseIsShortNameCb.TabStop = false;
            this.ExportTeacher_CourseIsShortNameCb.Text = "教师课表,科目使用简称";
            this.ExportTeacher_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PublishTp
            // 
            this.PublishTp.Controls.Add(this.label23);
            this.PublishTp.Controls.Add(this.Publish_SplitOfProperty);
            this.PublishTp.Controls.Add(this.label24);
            this.PublishTp.Controls.Add(this.Publish_SplitOfAct);
            this.PublishTp.Controls.Add(this.label25);
            this.PublishTp.Controls.Add(this.PublishSectionsOrderIsColumnCb);
            this.PublishTp.Controls.Add(this.label10);
            this.PublishTp.Controls.Add(this.label11);
            this.PublishTp.Controls.Add(this.label12);
            this.PublishTp.Controls.Add(this.PublishClassroom_CourseIsShortNameCb);
            this.PublishTp.Controls.Add(this.PublishSelfStudyCourseIsShowCb);
            this.PublishTp.Controls.Add(this.PublishSquad_CourseIsShortNameCb);
            this.PublishTp.Controls.Add(this.PublishClassroom_CourseIsShowCb);
            this.PublishTp.Controls.Add(this.PublishSquad_TeacherIsShowCb);
            this.PublishTp.Controls.Add(this.PublishClassroom_SquadIsShortNameCb);
            this.PublishTp.Controls.Add(this.PublishTeacher_SquadIsShortNameCb);
            this.PublishTp.Controls.Add(this.PublishTeacher_CourseIsShortNameCb);
            this.PublishTp.Location = new System.Drawing.Point(4, 21);
            this.PublishTp.Name = "PublishTp";
            this.PublishTp.Padding = new System.Windows.Forms.Padding(3);
            this.PublishTp.Size = new System.Drawing.Size(589, 417);
            this.PublishTp.TabIndex = 3;
            this.PublishTp.Text = "网上课表发布";
            this.PublishTp.UseVisualStyleBackColor = true;
            // 
            // ColorTp
            // 
            this.ColorTp.Controls.Add(this.label26);
            this.ColorTp.Controls.Add(this.FocusedBackColorPnl);
            this.ColorTp.Controls.Add(this.label27);
            this.ColorTp.Controls.Add(this.LikeFocusedBackColorPnl);
            this.ColorTp.Controls.Add(this.label28);
            this.ColorTp.Controls.Add(this.ClashColorPnl);
            this.ColorTp.Controls.Add(this.label29);
            this.ColorTp.Location = new System.Drawing.Point(4, 21);
            this.ColorTp.Name = "ColorTp";
            this.ColorTp.Padding = new System.Windows.Forms.Padding(3);
            this.ColorTp.Size = new System.Drawing.Size(589, 417);
            this.ColorTp.TabIndex = 4;
            this.ColorTp.Text = "配色";
            this.ColorTp.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(30, 34);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(101, 12);
            this.label26.TabIndex = 0;
            this.label26.Text = "焦点背景色：";
            // 
            // FocusedBackColorPnl
            // 
            this.FocusedBackColorPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FocusedBackColorPnl.Location = new System.Drawing.Point(150, 30);
            this.FocusedBackColorPnl.Name = "FocusedBackColorPnl";
            this.FocusedBackColorPnl.Size = new System.Drawing.Size(80, 20);
            this.FocusedBackColorPnl.TabIndex = 1;
            this.FocusedBackColorPnl.DoubleClick += new System.EventHandler(this.ColorPnl_DoubleClick);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(30, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(101, 12);
            this.label27.TabIndex = 2;
            this.label27.Text = "相关焦点背景色：";
            // 
            // LikeFocusedBackColorPnl
            // 
            this.LikeFocusedBackColorPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LikeFocusedBackColorPnl.Location = new System.Drawing.Point(150, 62);
            this.LikeFocusedBackColorPnl.Name = "LikeFocusedBackColorPnl";
            this.LikeFocusedBackColorPnl.Size = new System.Drawing.Size(80, 20);
            this.LikeFocusedBackColorPnl.TabIndex = 3;
            this.LikeFocusedBackColorPnl.DoubleClick += new System.EventHandler(this.ColorPnl_DoubleClick);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(30, 98);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(101, 12);
            this.label28.TabIndex = 4;
            this.label28.Text = "冲突背景色：";
            // 
            // ClashColorPnl
            // 
            this.ClashColorPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ClashColorPnl.Location = new System.Drawing.Point(150, 94);
            this.ClashColorPnl.Name = "ClashColorPnl";
            this.ClashColorPnl.Size = new System.Drawing.Size(80, 20);
            this.ClashColorPnl.TabIndex = 5;
            this.ClashColorPnl.DoubleClick += new System.EventHandler(this.ColorPnl_DoubleClick);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(30, 134);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(149, 12);
            this.label29.TabIndex = 6;
            this.label29.Text = "双击色块，在调色板中选取颜色";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(210, 380);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 12);
            this.label23.TabIndex = 61;
            this.label23.Text = "元素间分隔：";
            // 
            // Publish_SplitOfProperty
            // 
            this.Publish_SplitOfProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Publish_SplitOfProperty.FormattingEnabled = true;
            this.Publish_SplitOfProperty.Location = new System.Drawing.Point(293, 376);
            this.Publish_SplitOfProperty.Name = "Publish_SplitOfProperty";
            this.Publish_SplitOfProperty.Size = new System.Drawing.Size(121, 20);
            this.Publish_SplitOfProperty.TabIndex = 60;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(210, 360);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 12);
            this.label24.TabIndex = 59;
            this.label24.Text = "课节间分隔：";
            // 
            // Publish_SplitOfAct
            // 
            this.Publish_SplitOfAct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Publish_SplitOfAct.FormattingEnabled = true;
            this.Publish_SplitOfAct.Location = new System.Drawing.Point(293, 356);
            this.Publish_SplitOfAct.Name = "Publish_SplitOfAct";
            this.Publish_SplitOfAct.Size = new System.Drawing.Size(121, 20);
            this.Publish_SplitOfAct.TabIndex = 58;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(210, 340);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(37, 14);
            this.label25.TabIndex = 57;
            this.label25.Text = "分隔";
            // 
            // PublishSectionsOrderIsColumnCb
            // 
            this.PublishSectionsOrderIsColumnCb.AutoSize = true;
            this.PublishSectionsOrderIsColumnCb.Location = new System.Drawing.Point(210, 20);
            this.PublishSectionsOrderIsColumnCb.Name = "PublishSectionsOrderIsColumnCb";
            this.PublishSectionsOrderIsColumnCb.Size = new System.Drawing.Size(72, 16);
            this.PublishSectionsOrderIsColumnCb.TabIndex = 52;
            this.PublishSectionsOrderIsColumnCb.TabStop = false;
            this.PublishSectionsOrderIsColumnCb.Text = "节次为列";
            this.PublishSectionsOrderIsColumnCb.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(210, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(293, 14);
            this.label10.TabIndex = 48;
            this.label10.Text = "专业教室课表显示班级、教师、科目(可选)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(210, 160);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(172, 14);
            this.label11.TabIndex = 47;
            this.label11.Text = "教师课表显示班级、科目";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("SimSun", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(210, 80);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(218, 14);
            this.label12.TabIndex = 46;
            this.label12.Text = "班级课表显示科目、教师(可选)";
            // 
            // PublishClassroom_CourseIsShortNameCb
            // 
            this.PublishClassroom_CourseIsShortNameCb.AutoSize = true;
            this.PublishClassroom_CourseIsShortNameCb.Location = new System.Drawing.Point(210, 300);
            this.PublishClassroom_CourseIsShortNameCb.Name = "PublishClassroom_CourseIsShortNameCb";
            this.PublishClassroom_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PublishClassroom_CourseIsShortNameCb.TabIndex = 45;
            this.PublishClassroom_CourseIsShortNameCb.TabStop = false;
            this.PublishClassroom_CourseIsShortNameCb.Text = "场地课表,科目使用简称";
            this.PublishClassroom_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PublishSelfStudyCourseIsShowCb
            // 
            this.PublishSelfStudyCourseIsShowCb.AutoSize = true;
            this.PublishSelfStudyCourseIsShowCb.Location = new System.Drawing.Point(210, 40);
            this.PublishSelfStudyCourseIsShowCb.Name = "PublishSelfStudyCourseIsShowCb";
            this.PublishSelfStudyCourseIsShowCb.Size = new System.Drawing.Size(108, 16);
            this.PublishSelfStudyCourseIsShowCb.TabIndex = 44;
            this.PublishSelfStudyCourseIsShowCb.TabStop = false;
            this.PublishSelfStudyCourseIsShowCb.Text = "辅导课显示科目";
            this.PublishSelfStudyCourseIsShowCb.UseVisualStyleBackColor = true;
            this.PublishSelfStudyCourseIsShowCb.Visible = false;
            // 
            // PublishSquad_CourseIsShortNameCb
            // 
            this.PublishSquad_CourseIsShortNameCb.AutoSize = true;
            this.PublishSquad_CourseIsShortNameCb.Location = new System.Drawing.Point(210, 100);
            this.PublishSquad_CourseIsShortNameCb.Name = "PublishSquad_CourseIsShortNameCb";
            this.PublishSquad_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PublishSquad_CourseIsShortNameCb.TabIndex = 42;
            this.PublishSquad_CourseIsShortNameCb.TabStop = false;
            this.PublishSquad_CourseIsShortNameCb.Text = "班级课表,科目使用简称";
            this.PublishSquad_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PublishClassroom_CourseIsShowCb
            // 
            this.PublishClassroom_CourseIsShowCb.AutoSize = true;
            this.PublishClassroom_CourseIsShowCb.Location = new System.Drawing.Point(210, 280);
            this.PublishClassroom_CourseIsShowCb.Name = "PublishClassroom_CourseIsShowCb";
            this.PublishClassroom_CourseIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.PublishClassroom_CourseIsShowCb.TabIndex = 37;
            this.PublishClassroom_CourseIsShowCb.TabStop = false;
            this.PublishClassroom_CourseIsShowCb.Text = "场地课表,显示科目";
            this.PublishClassroom_CourseIsShowCb.UseVisualStyleBackColor = true;
            // 
            // PublishSquad_TeacherIsShowCb
            // 
            this.PublishSquad_TeacherIsShowCb.AutoSize = true;
            this.PublishSquad_TeacherIsShowCb.Location = new System.Drawing.Point(210, 120);
            this.PublishSquad_TeacherIsShowCb.Name = "PublishSquad_TeacherIsShowCb";
            this.PublishSquad_TeacherIsShowCb.Size = new System.Drawing.Size(126, 16);
            this.PublishSquad_TeacherIsShowCb.TabIndex = 39;
            this.PublishSquad_TeacherIsShowCb.TabStop = false;
            this.PublishSquad_TeacherIsShowCb.Text = "班级课表,显示教师";
            this.PublishSquad_TeacherIsShowCb.UseVisualStyleBackColor = true;
            // 
            // PublishClassroom_SquadIsShortNameCb
            // 
            this.PublishClassroom_SquadIsShortNameCb.AutoSize = true;
            this.PublishClassroom_SquadIsShortNameCb.Location = new System.Drawing.Point(210, 260);
            this.PublishClassroom_SquadIsShortNameCb.Name = "PublishClassroom_SquadIsShortNameCb";
            this.PublishClassroom_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PublishClassroom_SquadIsShortNameCb.TabIndex = 41;
            this.PublishClassroom_SquadIsShortNameCb.TabStop = false;
            this.PublishClassroom_SquadIsShortNameCb.Text = "场地课表,班级使用简称";
            this.PublishClassroom_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PublishTeacher_SquadIsShortNameCb
            // 
            this.PublishTeacher_SquadIsShortNameCb.AutoSize = true;
            this.PublishTeacher_SquadIsShortNameCb.Location = new System.Drawing.Point(210, 180);
            this.PublishTeacher_SquadIsShortNameCb.Name = "PublishTeacher_SquadIsShortNameCb";
            this.PublishTeacher_SquadIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PublishTeacher_SquadIsShortNameCb.TabIndex = 40;
            this.PublishTeacher_SquadIsShortNameCb.TabStop = false;
            this.PublishTeacher_SquadIsShortNameCb.Text = "教师课表,班级使用简称";
            this.PublishTeacher_SquadIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // PublishTeacher_CourseIsShortNameCb
            // 
            this.PublishTeacher_CourseIsShortNameCb.AutoSize = true;
            this.PublishTeacher_CourseIsShortNameCb.Location = new System.Drawing.Point(210, 200);
            this.PublishTeacher_CourseIsShortNameCb.Name = "PublishTeacher_CourseIsShortNameCb";
            this.PublishTeacher_CourseIsShortNameCb.Size = new System.Drawing.Size(150, 16);
            this.PublishTeacher_CourseIsShortNameCb.TabIndex = 38;
            this.PublishTeacher_CourseIsShortNameCb.TabStop = false;
            this.PublishTeacher_CourseIsShortNameCb.Text = "教师课表,科目使用简称";
            this.PublishTeacher_CourseIsShortNameCb.UseVisualStyleBackColor = true;
            // 
            // AllLikeUICfgCb
            // 
            this.AllLikeUICfgCb.AutoSize = true;
            this.AllLikeUICfgCb.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AllLikeUICfgCb.Location = new System.Drawing.Point(77, 71);
            this.AllLikeUICfgCb.Name = "AllLikeUICfgCb";
            this.AllLikeUICfgCb.Size = new System.Drawing.Size(349, 16);
            this.AllLikeUICfgCb.TabIndex = 1;
            this.AllLikeUICfgCb.Text = "课表打印、课表导出及网上课表发布的风格同于程序操作";
            this.AllLikeUICfgCb.UseVisualStyleBackColor = true;
            this.AllLikeUICfgCb.CheckedChanged += new System.EventHandler(this.AllLikeUICfgCb_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.FontSizeCfgNud);
            this.panel2.Controls.Add(this.AutoSaveCb);
            this.panel2.Controls.Add(this.AllLikeUICfgCb);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(597, 104);
            this.panel2.TabIndex = 32;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(75, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(171, 12);
            this.label13.TabIndex = 3;
            this.label13.Text = "课表字体填充系数(0--20)：";
            // 
            // FontSizeCfgNud
            // 
            this.FontSizeCfgNud.Location = new System.Drawing.Point(252, 15);
            this.FontSizeCfgNud.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.FontSizeCfgNud.Name = "FontSizeCfgNud";
            this.FontSizeCfgNud.Size = new System.Drawing.Size(120, 21);
            this.FontSizeCfgNud.TabIndex = 2;
            this.FontSizeCfgNud.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // ConfigFm_Schedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(597, 607);
            this.Controls.Add(this.ConfigTc);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigFm_Schedule";
            this.Text = "系统显示风格与操作习惯配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigFm_Schedule_FormClosing);
            this.Load += new System.EventHandler(this.ConfigFm_Schedule_Load);
            this.panel1.ResumeLayout(false);
            this.ConfigTc.ResumeLayout(false);
            this.UITp.ResumeLayout(false);
            this.UITp.PerformLayout();
            this.PrintTp.ResumeLayout(false);
            this.PrintTp.PerformLayout();
            this.ExportTp.ResumeLayout(false);
            this.ExportTp.PerformLayout();
            this.PublishTp.ResumeLayout(false);
            this.PublishTp.PerformLayout();
            this.ColorTp.ResumeLayout(false);
            this.ColorTp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FontSizeCfgNud)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ResetGridBtn;
        private System.Windows.Forms.CheckBox AutoSaveCb;
        private System.Windows.Forms.TabControl ConfigTc;
        private System.Windows.Forms.TabPage UITp;
        private System.Windows.Forms.TabPage PrintTp;
        private System.Windows.Forms.TabPage ExportTp;
        private System.Windows.Forms.TabPage PublishTp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox UIClassroom_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox UISelfStudyCourseIsShowCb;
        private System.Windows.Forms.CheckBox UISectionsOrderIsColumnCb;
        private System.Windows.Forms.CheckBox UISquad_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox UIClassroom_CourseIsShowCb;
        private System.Windows.Forms.CheckBox UISquad_TeacherIsShowCb;
        private System.Windows.Forms.CheckBox UIClassroom_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox UITeacher_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox UITeacher_CourseIsShortNameCb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox PrintClassroom_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox PrintSelfStudyCourseIsShowCb;
        private System.Windows.Forms.CheckBox PrintSectionsOrderIsColumnCb;
        private System.Windows.Forms.CheckBox PrintSquad_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox PrintClassroom_CourseIsShowCb;
        private System.Windows.Forms.CheckBox PrintSquad_TeacherIsShowCb;
        private System.Windows.Forms.CheckBox PrintClassroom_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox PrintTeacher_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox PrintTeacher_CourseIsShortNameCb;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ExportClassroom_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox ExportSelfStudyCourseIsShowCb;
        private System.Windows.Forms.CheckBox ExportSquad_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox ExportClassroom_CourseIsShowCb;
        private System.Windows.Forms.CheckBox ExportSquad_TeacherIsShowCb;
        private System.Windows.Forms.CheckBox ExportClassroom_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox ExportTeacher_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox ExportTeacher_CourseIsShortNameCb;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox PublishClassroom_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox PublishSelfStudyCourseIsShowCb;
        private System.Windows.Forms.CheckBox PublishSquad_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox PublishClassroom_CourseIsShowCb;
        private System.Windows.Forms.CheckBox PublishSquad_TeacherIsShowCb;
        private System.Windows.Forms.CheckBox PublishClassroom_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox PublishTeacher_SquadIsShortNameCb;
        private System.Windows.Forms.CheckBox PublishTeacher_CourseIsShortNameCb;
        private System.Windows.Forms.CheckBox AllLikeUICfgCb;
        private System.Windows.Forms.CheckBox PublishSectionsOrderIsColumnCb;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown FontSizeCfgNud;

        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox UI_SplitOfProperty;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox UI_SplitOfAct;
        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox Print_SplitOfProperty;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox Print_SplitOfAct;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox Export_SplitOfProperty;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox Export_SplitOfAct;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox Publish_SplitOfProperty;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox Publish_SplitOfAct;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TabPage ColorTp;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel FocusedBackColorPnl;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel LikeFocusedBackColorPnl;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel ClashColorPnl;
        private System.Windows.Forms.Label label29;
    }
}
