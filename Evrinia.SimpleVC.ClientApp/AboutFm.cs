using System;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientApp
{
	/// <summary>
	/// Summary description for AboutFm.
	/// </summary>
	public class AboutFm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label ProductNameLab;
		private System.Windows.Forms.Label VersionLab;
		private System.Windows.Forms.Label CopyrightInfoLab;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.LinkLabel HomePageLink;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox SupportInfoTb;
		private System.Windows.Forms.PictureBox CompanyLogoPb;
		private System.Windows.Forms.Label NowVCWSLab;
		private System.ComponentModel.IContainer components = null;

		public AboutFm()
		{

			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void HomePageLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens whatever text the link holds, which is set from WebServerUrl at load.
			System.Diagnostics.Process.Start(this.HomePageLink.Text);
		}

		private void AboutFm_Load(object sender, System.EventArgs e)
		{
			// Load runs after InitializeComponent, so this replaces the title the designer set.
			this.Text = "关于--终极排课软件4";

			this.ProductNameLab.Text = "终极排课软件4";
			// The version comes from the client application, not from the server.
			this.VersionLab.Text = "版本：" + WinFmApp. ClientAppInfo.ProductVersion;
			this.CopyrightInfoLab.Text = "版权所有：终极软件保留全部版权";
			this.SupportInfoTb.Text =  "技术支持：000-0000-0000";
			// This replaces the designer's placeholder text, so the link opens the configured
			// address.
			this.HomePageLink.Text = Evrinia.SimpleVC.Model.K12Common.Config.WebServerUrl;

			// This queries the connected service each time the dialog loads, to show its version
			// next to its address (or, when it cannot be reached, the reason).
			var serviceInfo = WinFmApp.ClientBizLogic.GetServiceInfo();
			// When GetServiceInfo returns a null Key, its Text fills the parentheses instead of a
			// version. For example, a service at address U that reports version X gives
			// "当前服务器：U(X)".
			this.NowVCWSLab.Text = "当前服务器：" + WinFmApp.ClientBizLogic.ServiceUrl + "(" + (serviceInfo.Key == null ? serviceInfo.Text : serviceInfo.Key.ServiceVersion) + ")";
		}


		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose. base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutFm));
            this.ProductNameLab = new System.Windows.Forms.Label();
            this.VersionLab = new System.Windows.Forms.Label();
            this.CopyrightInfoLab = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.HomePageLink = new System.Windows.Forms.LinkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.SupportInfoTb = new System.Windows.Forms.TextBox();
            this.CompanyLogoPb = new System.Windows.Forms.PictureBox();
            this.NowVCWSLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogoPb)).BeginInit();
            this.SuspendLayout();
            // 
            // ProductNameLab
            // 
            this.ProductNameLab.AutoSize = true;
            this.ProductNameLab.Location = new System.Drawing.Point(247, 267);
            this.ProductNameLab.Name = "ProductNameLab";
            this.ProductNameLab.Size = new System.Drawing.Size(53, 12);
            this.ProductNameLab.TabIndex = 0;
            this.ProductNameLab.Text = "产品信息";
            // 
            // VersionLab
            // 
            this.VersionLab.AutoSize = true;
            this.VersionLab.Location = new System.Drawing.Point(247, 298);
            this.VersionLab.Name = "VersionLab";
            this.VersionLab.Size = new System.Drawing.Size(53, 12);
            this.VersionLab.TabIndex = 0;
            this.VersionLab.Text = "版本信息";
            // 
            // CopyrightInfoLab
            // 
            this.CopyrightInfoLab.AutoSize = true;
            this.CopyrightInfoLab.Location = new System.Drawing.Point(247, 329);
            this.CopyrightInfoLab.Name = "CopyrightInfoLab";
            this.CopyrightInfoLab.Size = new System.Drawing.Size(53, 12);
            this.CopyrightInfoLab.TabIndex = 0;
            this.CopyrightInfoLab.Text = "版权信息";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(430, 413);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // HomePageLink
            // 
            this.HomePageLink.AutoSize = true;
            this.HomePageLink.Location = new System.Drawing.Point(19, 390);
            this.HomePageLink.Name = "HomePageLink";
            this.HomePageLink.Size = new System.Drawing.Size(101, 12);
            this.HomePageLink.TabIndex = 0;
            this.HomePageLink.TabStop = true;
            this.HomePageLink.Text = "http://homepage/";
            this.HomePageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePageLink_LinkClicked);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(12, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(507, 242);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            // 
            // SupportInfoTb
            // 
            this.SupportInfoTb.BackColor = System.Drawing.SystemColors.Control;
            this.SupportInfoTb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SupportInfoTb.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SupportInfoTb.Location = new System.Drawing.Point(249, 360);
            this.SupportInfoTb.Multiline = true;
            this.SupportInfoTb.Name = "SupportInfoTb";
            this.SupportInfoTb.Size = new System.Drawing.Size(255, 18);
            this.SupportInfoTb.TabIndex = 0;
            this.SupportInfoTb.Text = "技术支持";
            // 
            // CompanyLogoPb
            // 
            this.CompanyLogoPb.Image = ((System.Drawing.Image)(resources.GetObject("CompanyLogoPb.Image")));
            this.CompanyLogoPb.Location = new System.Drawing.Point(21, 267);
            this.CompanyLogoPb.Name = "CompanyLogoPb";
            this.CompanyLogoPb.Size = new System.Drawing.Size(193, 77);
            this.CompanyLogoPb.TabIndex = 7;
            this.CompanyLogoPb.TabStop = false;
            // 
            // NowVCWSLab
            // 
            this.NowVCWSLab.AutoSize = true;
            this.NowVCWSLab.Location = new System.Drawing.Point(19, 418);
            this.NowVCWSLab.Name = "NowVCWSLab";
            this.NowVCWSLab.Size = new System.Drawing.Size(77, 12);
            this.NowVCWSLab.TabIndex = 0;
            this.NowVCWSLab.Text = "当前服务器：";
            // 
            // AboutFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 448);
            this.Controls.Add(this.NowVCWSLab);
            this.Controls.Add(this.SupportInfoTb);
            this.Controls.Add(this.CompanyLogoPb);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.HomePageLink);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CopyrightInfoLab);
            this.Controls.Add(this.VersionLab);
            this.Controls.Add(this.ProductNameLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.AboutFm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogoPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
