// Stand-in for the Magic library (Crownwood.Magic.Docking), which no package registry serves:
// written for this project from the calls its files make; a pane is a docked Windows Forms Panel.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Docking
{
	/// <summary>
	/// The edge of the window that a content is docked on.
	/// </summary>
	public enum State
	{
		DockLeft,
		DockBottom
	}//end enum State

	/// <summary>
	/// A control with the title that its pane shows.
	/// </summary>
	public class Content
	{
		internal Content(Control objControl, string strTitle)
		{
			Control = objControl;
			Title = strTitle;
		}

		public Control Control { get; private set; }

		public string Title { get; private set; }
	}//end class Content

	/// <summary>
	/// The contents that a DockingManager knows.
	/// </summary>
	public class ContentCollection : Collection<Content>
	{
		public Content Add(Control objControl, string strTitle, ImageList objImageList, int iImageIndex)
		{
			Content objContent = new Content(objControl, strTitle);
			Add(objContent);
			return objContent;
		}//end method Add
	}//end class ContentCollection

	/// <summary>
	/// Docks contents on the edges of a container, around its InnerControl.
	/// </summary>
	public class DockingManager
	{
		private Control m_objContainer;
		private ContentCollection m_objContents = new ContentCollection();

		public DockingManager(Control objContainer, VisualStyle objStyle)
		{
			m_objContainer = objContainer;
		}

		/** The control that fills the space the docked contents leave */
		public Control InnerControl { get; set; }

		public ContentCollection Contents
		{
			get { return m_objContents; }
		}

		public void AddContentWithState(Content objContent, State objState)
		{
			Label objTitle = new Label();
			objTitle.Text = objContent.Title;
			objTitle.Dock = DockStyle.Top;
			objContent.Control.Dock = DockStyle.Fill;
			Panel objPane = new Panel();
			objPane.Controls.Add(objContent.Control);
			objPane.Controls.Add(objTitle);
			if (objState == State.DockLeft)
			{
				objPane.Dock = DockStyle.Left;
				objPane.Width = 200;
			}
			else
			{
				objPane.Dock = DockStyle.Bottom;
				objPane.Height = 150;
			}
			// Controls later in the collection are docked first: the pane comes right after the
			// inner control, so it lies between it and what the container docks on its edges.
			m_objContainer.Controls.Add(objPane);
			m_objContainer.Controls.SetChildIndex(objPane, m_objContainer.Controls.GetChildIndex(InnerControl) + 1);
		}//end method AddContentWithState
	}//end class DockingManager
}//end namespace Crownwood.Magic.Docking
