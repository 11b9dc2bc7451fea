using System;
using System.Windows.Forms;

namespace Legong.DockBars
{
	/// <summary>
	/// The workspace pane.
	/// </summary>
	public class WorkspaceBar : TreeView
	{
	}//end class WorkspaceBar
}//end namespace Legong.DockBars
