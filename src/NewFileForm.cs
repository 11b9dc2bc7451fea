using System;
using System.Drawing;
using System.Windows.Forms;

namespace Legong
{
	/// <summary>
	/// Asks for the path of a new file. OK with a path closes it with DialogResult.OK and
	/// leaves the path in strFullPath.
	/// </summary>
	public class NewFileForm : System.Windows.Forms.Form
	{
		/** The path that was entered, once OK closed the form */
		public string strFullPath = null;

		private System.Windows.Forms.Label m_lblPath;
		private System.Windows.Forms.TextBox m_txtPath;
		private System.Windows.Forms.Label m_lblMessage;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Button m_btnCancel;

		public NewFileForm()
		{
			m_lblPath = new Label();
			m_lblPath.Text = "Path of the new file:";
			m_lblPath.SetBounds(10, 10, 360, 20);
			m_txtPath = new TextBox();
			// Names let the tests find these controls through Controls[name].
			m_txtPath.Name = "m_txtPath";
			m_txtPath.SetBounds(10, 32, 360, 20);
			m_lblMessage = new Label();
			m_lblMessage.Name = "m_lblMessage";
			m_lblMessage.SetBounds(10, 58, 360, 20);
			m_btnOk = new Button();
			m_btnOk.Name = "m_btnOk";
			m_btnOk.Text = "OK";
			// OK has no DialogResult of its own; whether the form closes is decided in the click
			// handler.
			m_btnOk.SetBounds(214, 84, 75, 24);
			m_btnOk.Click += new EventHandler(this.m_btnOk_Click);
			m_btnCancel = new Button();
			m_btnCancel.Text = "Cancel";
			m_btnCancel.SetBounds(295, 84, 75, 24);
			// Cancel closes the form through DialogResult alone, without touching strFullPath.
			m_btnCancel.DialogResult = DialogResult.Cancel;

			this.Text = "New file";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(380, 118);
			this.AcceptButton = m_btnOk;
			this.CancelButton = m_btnCancel;
			this.Controls.AddRange(new Control[] {m_lblPath, m_txtPath, m_lblMessage, m_btnOk, m_btnCancel});
		}

		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			// An empty path keeps the form open: DialogResult stays None and only the message
			// label changes.
			if (m_txtPath.Text.Length == 0)
			{
				m_lblMessage.Text = "Please enter the path of the new file.";
				return;
			}
			strFullPath = m_txtPath.Text;
			// Setting DialogResult closes a modal form, so strFullPath is set first and is ready
			// when ShowDialog returns.
			this.DialogResult = DialogResult.OK;
		}//end method m_btnOk_Click
	}//end class NewFileForm
}//end namespace Legong
