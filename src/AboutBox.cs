using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Properties;

namespace LuckyDraw
{
	/// <summary>
	///  关于系统
	/// </summary>
	internal partial class AboutBox : Form
	{
		/// <summary>
		///  关于系统 初始化
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AboutBox()
		{
			// Must run first because it creates the label fields, so the assignments below would
			// throw a NullReferenceException without it.
			InitializeComponent();

			//读取名称数据
			lblProgramName.Text = AssemblyTitle;

			//读取版本数据
			lblVersion.Text = string.Format("当前版本 ： {0}", strVersion);

			//读取链接数据
			lbHome.Text = Common.WebSite;
		}

		/// <summary>
		///  释放资源
		/// </summary>
		/// <param name="disposing"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when called through Dispose(), not when disposing is
			// false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 程序集属性访问器

		/// <summary>
		///  系统名称
		/// </summary>
        public string AssemblyTitle
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// An empty title falls through to the file-name fallback, the same as a
					// missing attribute.
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}
				return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		/// <summary>
		///  系统版本
		/// </summary>
        public string strVersion
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				Version version = Assembly.GetExecutingAssembly().GetName().Version;
				return string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);
			}
		}

		#region 通用方法
		/// <summary>
		///  向QQ发送消息
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void llbQq_LinkClicked(object sender, EventArgs e)
		{
			Common.OpenQQ();
		}

		/// <summary>
		///  转到官方首页
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void lbHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenMainPage();
		}

		/// <summary>
		///  支持、捐赠本软件
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void llbDonate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenTaoBao();
		}
		#endregion

		#region 检查软件是否有更新
		/// <summary>
		///  检查版本
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void llbUpVerion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            //检查版本
		    new Bll.CheckVersion(llbUpVerion);

		}

		#endregion

		#region UI事件
		/// <summary>
		///  关闭
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Both this Close and the button's DialogResult of Cancel give a ShowDialog caller
			// Cancel.
			Close();
		}

		/// <summary>
		///  窗口加载后
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AboutBox_Load(object sender, EventArgs e)
		{
			//加载声明
			if (!StatsConfigs.Info.CopyRight)
			{
				//只显示名称、声明与确定按钮
				foreach (Control control in Controls)
				{
					// Only the form's direct children are visited, and every control here is added
					// straight to the form.
					control.Visible = false;
				}

				lblProgramName.Visible = true;

				btnOk.Visible = true;

				lblSwiftKey.Visible = true;

				// Load runs after the constructor, so this text and the name below replace the
				// values set there.
				lblSwiftKey.Text = "本软件为非授权版本";

				lblProgramName.Text = "幸运排序工具";
			}
		}

		#endregion

		#endregion
	}
}
