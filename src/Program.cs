/*
 * Copies the login user and database file from appSettings into static settings before any form
 * exists, then runs the main window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace AC
{
	/// <summary>
	/// 程序入口: 从 AC.exe.config 读登录用户与数据库文件, 打开主窗口; 命令行给出画面号时直接打开该画面
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			EF.EF_Args.formUserId = ConfigurationManager.AppSettings["userid"];
			EF.EF_Args.formUserName = ConfigurationManager.AppSettings["username"];
			Server.Services.DatabaseFile = ConfigurationManager.AppSettings["database"];
			Application.EnableVisualStyles();
			EF.EFMainForm main = new EF.EFMainForm();
			// The screen opens on Shown, after the main window exists; only args[0] is used.
			if (args.Length > 0) main.Shown += delegate { EF.EFMainForm.OpenForm(args[0]); };
			Application.Run(main);
		}
	}
}
