/*
 * Shows the current solution's web publish flag, public name and date. On an OK close it sends a
 * changed copy through ModifySolution_WebPublish and reports success or failure.
 */
using System;
using System.Windows.Forms;

using Evrinia.SimpleVC.Model;
using TorsaRen.Extend.ControlEx;
using TorsaRen.Extend;

namespace Evrinia.SimpleVC.ClientApp
{
	/// <summary>
	/// 课表网上发布：当前方案的课表在服务器上发布（公开名称、公开授课日期）或撤销发布
	/// </summary>
	public partial class SolutionPublishFm : Form
	{
		public SolutionPublishFm()
		{
			InitializeComponent();
		}

		private void SolutionPublishFm_Load(object sender, EventArgs e)
		{
			EnVCSolution sln = WinFmApp.ClientBizLogic.NowSolution;
			PublishCb.Checked = sln.IsWebPublished;
			// Falls back to the solution's own name when no public name has been set.
			NameTb.Text = String.IsNullOrEmpty(sln.WebPublishName) ? sln.Name : sln.WebPublishName;
			// A date at or below the picker's MinDate, such as an unset default(DateTime), would
			// be rejected by the picker, so today is shown instead.
			DateDtp.Value = sln.WebPublishDate > DateDtp.MinDate ? sln.WebPublishDate : DateTime.Today;

			new FormMemoryImpl(this, WinFmApp.ClientConfig);
		}

		private void SolutionPublishFm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
				return;

			EnVCSolution value = new EnVCSolution();
			// Editing a copy keeps NowSolution untouched by this form.
			WinFmApp.ClientBizLogic.NowSolution.CopyProperty(value);
			value.IsWebPublished = PublishCb.Checked;
			value.WebPublishName = NameTb.Text.Trim();
			// .Date drops the time of day.
			value.WebPublishDate = DateDtp.Value.Date;
			KeyText<bool> result = WinFmApp.ClientBizLogic.SolutionMng.ModifySolution_WebPublish(value);
			if (result.Key)
				ExUI.ShowInfo(value.IsWebPublished ? "课表已在网上发布，可在主页的“总课表”查看" : "已撤销课表的网上发布");
			else
			{
				ExUI.ShowErrInfo("课表网上发布失败，信息：" + result.Text);
				// Cancelling the close keeps the dialog open so the user can try again.
				e.Cancel = true;
			}
		}
	}
}
