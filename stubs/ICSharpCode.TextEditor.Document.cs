// Stand-in for the text editor library (ICSharpCode.TextEditor.Document), which no package registry
// serves: written for this project from the calls its files make.
using System;
using System.Windows.Forms;
using ICSharpCode.TextEditor;

namespace ICSharpCode.TextEditor.Document
{
	/// <summary>
	/// The clipboard commands of one TextAreaControl, on the system clipboard.
	/// </summary>
	public class TextAreaClipboardHandler
	{
		private TextAreaControl m_objTextArea;

		public TextAreaClipboardHandler(TextAreaControl objTextArea)
		{
			m_objTextArea = objTextArea;
		}

		public void Cut(object sender, EventArgs e)
		{
			m_objTextArea.Cut();
		}//end method Cut

		public void Copy(object sender, EventArgs e)
		{
			m_objTextArea.Copy();
		}//end method Copy

		/** Pastes the clipboard's plain text: a Cut or Copy from the editor leaves rich text there too */
		public void Paste(object sender, EventArgs e)
		{
			m_objTextArea.Paste(DataFormats.GetFormat(DataFormats.Text));
		}//end method Paste

		/** Removes the selected text */
		public void Delete(object sender, EventArgs e)
		{
			m_objTextArea.SelectedText = "";
		}//end method Delete

		public void SelectAll(object sender, EventArgs e)
		{
			m_objTextArea.SelectAll();
		}//end method SelectAll
	}//end class TextAreaClipboardHandler
}//end namespace ICSharpCode.TextEditor.Document
