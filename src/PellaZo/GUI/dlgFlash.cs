using System.Drawing;
using System.Windows.Forms;

namespace PellaZoGUI
{
	/// <summary>
	/// The splash window shown while the designer starts.
	/// </summary>
	public class dlgFlash : Form
	{
		public dlgFlash()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Size = new Size(360,160);
			Label lblTitle = new Label();
			lblTitle.Dock = DockStyle.Fill;
			lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			lblTitle.Font = new Font(Control.DefaultFont.FontFamily,16);
			lblTitle.Text = "HTML 表单设计器\r\n正在启动……";
			this.Controls.Add(lblTitle);
		}
		/// <summary>
		/// Handles the pending window messages first, so that the splash is mapped and painted
		/// before the message loop runs.
		/// </summary>
		public override void Refresh()
		{
			Application.DoEvents();
			base.Refresh();
		}
	}
	/// <summary>
	/// Shows an error to the user: UserMessage and the text of SourceException.
	/// </summary>
	public class SystemDebug
	{
		public static SystemDebug Instance = new SystemDebug();
		public System.Exception SourceException = null;
		public string UserMessage = null;
		public void ShowErrorDialog()
		{
			MessageBox.Show(UserMessage + "\r\n" + SourceException,UserMessage,MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
	}
}
