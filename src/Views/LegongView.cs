using System;
using System.IO;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using ICSharpCode.TextEditor;

namespace Legong.Views
{
	/// <summary>
	/// A tab page that edits one file; the tab shows the file's name.
	/// </summary>
	public class LegongView : Crownwood.Magic.Controls.TabPage
	{
		/** The path of the file, as it was given */
		private string m_strFullPath;

		private TextAreaControl m_objTextArea = new TextAreaControl();

		/** Loads the file's text; a file that doesn't exist yet opens empty and is created by
		 SaveToFile */
		public LegongView(string strFullPath)
		{
			m_strFullPath = strFullPath;
			this.Text = Path.GetFileName(strFullPath);
			m_objTextArea.Dock = DockStyle.Fill;
			if (File.Exists(strFullPath))
				m_objTextArea.Text = File.ReadAllText(strFullPath);
			m_objTextArea.ClearUndo();
			this.Controls.Add(m_objTextArea);
		}

		public string GetFullPath()
		{
			return m_strFullPath;
		}//end method GetFullPath

		public TextAreaControl getTextAreaControl()
		{
			return m_objTextArea;
		}//end method getTextAreaControl

		/** Writes the text to the view's file */
		public void SaveToFile()
		{
			File.WriteAllText(m_strFullPath, m_objTextArea.Text);
		}//end method SaveToFile

		/** Writes the text to strFullPath; the view then stands for that file */
		public void SaveToFile(string strFullPath)
		{
			File.WriteAllText(strFullPath, m_objTextArea.Text);
			m_strFullPath = strFullPath;
			this.Text = Path.GetFileName(strFullPath);
		}//end method SaveToFile
	}//end class LegongView
}//end namespace Legong.Views
