/*
 * Shows a splash dialog, opens the main HTML designer form, closes the splash, runs AfterLoad,
 * then enters the message loop. Any escaping exception is shown through SystemDebug's error
 * dialog.
 */
using System;
using System.Windows.Forms;
using PellaZoDom;
using PellaZoGUI;
using PellaZo;


namespace PellaZo.HtmlForm
{
	public class XHtmlStartApplication
	{
		[STAThread]
			static void Main()
		{
			try
			{
				//设计器启动画面
				dlgFlash dlgFlash = new dlgFlash();
				dlgFlash.ShowInTaskbar = false;
				dlgFlash.Show();
				dlgFlash.Refresh();

				frmDesignerBase myMainForm = new frmHtmlDesigner();
				myMainForm.Show();
				
				//关闭设计器启动画面
				dlgFlash.Close();
				
				//完成所有的初始化动作
				myMainForm.AfterLoad();

				//运行设计器框架环境
				Application.Run(myMainForm);
			}
			catch (Exception TheException)
			{
				SystemDebug.Instance.SourceException = TheException;
				SystemDebug.Instance.UserMessage = "出现未处理的错误";
				SystemDebug.Instance.ShowErrorDialog();
			}
		}
	}
}
