using System;
using System.Collections;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Controls;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;

namespace Legong.Views
{
	/// <summary>
	/// Summary description for ViewManager.
	/// </summary>
	public class ViewManager
	{
		/** The tab control in the main frame that should have the legong views as tab pages*/
		private Crownwood.Magic.Controls.TabControl m_objAttachedTabControl;

		/** An array of all of the views currently open in this program**/
		private ArrayList m_objViewList = new ArrayList();

		public ViewManager(Crownwood.Magic.Controls.TabControl objAttachedTabControl)
		{
			this.m_objAttachedTabControl = objAttachedTabControl;
		}

		/**If there is already a LegongView with this associated file open, returns that, 
		 otherwise creates a new one */
		public LegongView NewView(string strFullPath)
		{
			LegongView objView = null;
			for(int i = 0; i < m_objViewList.Count; i++)
			{
				LegongView objTemp = (LegongView)m_objViewList[i];
				// The match is case-sensitive, so two spellings of one path open two tabs.
				if(strFullPath.CompareTo(objTemp.GetFullPath()) == 0)
				{
					objView = objTemp;
					break;
				}//end if i'm looking at the one for this view

			}//end for we have created new ones.
			if(objView == null)
			{
				objView = ViewFactory.Instance().CreateView(strFullPath);
				
				AddView(objView);
			
			}//end if no other file is open with this name
			else
				objView.Selected = true;//show the one that is already open
			return objView;
		}//end method NewView

		/**Adds existing view to this manager*/
		public void AddView(LegongView objView)
		{
			m_objViewList.Add(objView);
			
			// The view is marked selected before it becomes a tab page, so the new tab opens as
			// the current one.
			objView.Selected = true;
			m_objAttachedTabControl.TabPages.Add(objView);
		}//end method AddView

		/**Removes existing view from this manager*/
		public bool RemoveView(LegongView objView)
		{
			try
			{
			// With no tab pages the view stays in the list, yet the method still returns true.
			if(this.m_objAttachedTabControl.TabPages.Count > 0)
			{
				this.m_objAttachedTabControl.TabPages.Remove(objView);
				this.m_objViewList.Remove(objView);
			}//end if we have at least one open
			}catch(System.ArgumentOutOfRangeException)
			{}
			return true;
		}

		public void RemoveAllViews()
		{
			
			// RemoveView is given the first view on each pass; the loop only ends because that
			// call also drops it from the list, so it would spin forever if the tab control were
			// already empty.
			for(;m_objViewList.Count > 0;)
			{
				LegongView objView = (LegongView)m_objViewList[0];
				this.RemoveView(objView);
			}//end for we still have views open
		}//end method RemoveAllViews

		/** Pastes the clipboard contents into the text editor of the selected view */
		public void OnPaste(Object sender, System.EventArgs e)
		{
			// The selected tab is taken to be a LegongView; with no tab open the cast gives null
			// and the command does nothing.
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{

			// A new clipboard handler is made on every call, bound to the editor of the tab that
			// is current now.
			TextAreaClipboardHandler objClipboard = new TextAreaClipboardHandler(objTextEditor);
			objClipboard.Paste(sender, e);
			
			}catch(System.ArgumentOutOfRangeException)
			{
			}
		}//end method OnPaste
		
		public void OnCut(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
			TextAreaClipboardHandler objClipboard = new TextAreaClipboardHandler(objTextEditor);
			objClipboard.Cut(sender ,e);
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnCut

		public void OnCopy(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
			TextAreaClipboardHandler objClipboard = new TextAreaClipboardHandler(objTextEditor);
			objClipboard.Copy(sender,e);
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnCopy

		public void OnUndo(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
				// Undo and redo act only on the selected view's history; other tabs keep their
				// own.
				objTextEditor.Undo();
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnUndo

		public void OnRedo(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
				objTextEditor.Redo();
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnRedo

		public void OnDelete(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
				TextAreaClipboardHandler objClipboard = new TextAreaClipboardHandler(objTextEditor);
				objClipboard.Delete(sender, e);
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnDelete

		public void OnSelectAll(Object sender, System.EventArgs e)
		{
			LegongView objView = (LegongView)this.m_objAttachedTabControl.SelectedTab;
			if(objView == null) return;
			TextAreaControl objTextEditor = objView.getTextAreaControl();
			try
			{
				TextAreaClipboardHandler objClipboard = new TextAreaClipboardHandler(objTextEditor);
				objClipboard.SelectAll(sender, e);
			}catch(System.ArgumentOutOfRangeException)
			{}
		}//end method OnSelectAll
		
		
	}//end class ViewManager
}//end namespace Legong.Views
