// Stand-in for the text editor library (ICSharpCode.TextEditor), which no package registry serves:
// written for this project from the calls its files make. The RichTextBox does the editing and
// keeps the history that Undo() and Redo() walk.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ICSharpCode.TextEditor
{
	/// <summary>
	/// The editing control.
	/// </summary>
	public class TextAreaControl : RichTextBox
	{
		public TextAreaControl()
		{
			AcceptsTab = true;
			WordWrap = false;
			Font = new Font(FontFamily.GenericMonospace, 10);
		}
	}//end class TextAreaControl
}//end namespace ICSharpCode.TextEditor
