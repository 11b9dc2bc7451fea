using System;
using System.Windows.Forms;

namespace Legong.DockBars
{
	/// <summary>
	/// The output pane.
	/// </summary>
	public class OutputBar : TextBox
	{
		public OutputBar()
		{
			// Read-only multiline box, so output is shown but cannot be edited.
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
		}
	}//end class OutputBar
}//end namespace Legong.DockBars
