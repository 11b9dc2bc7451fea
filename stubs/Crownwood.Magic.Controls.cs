// Stand-in for the Magic library (Crownwood.Magic.Controls), which no package registry serves:
// written for this project from the calls its files make, on the Windows Forms TabControl.
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Menus;

namespace Crownwood.Magic.Controls
{
	/// <summary>
	/// A page of the TabControl. A page marked Selected becomes the current one when it is
	/// added; marking a page that is already added brings it to the front.
	/// </summary>
	public class TabPage : System.Windows.Forms.TabPage
	{
		private bool m_bSelected;

		public bool Selected
		{
			get
			{
				System.Windows.Forms.TabControl objTabs = Parent as System.Windows.Forms.TabControl;
				return objTabs == null ? m_bSelected : objTabs.SelectedTab == this;
			}
			set
			{
				m_bSelected = value;
				System.Windows.Forms.TabControl objTabs = Parent as System.Windows.Forms.TabControl;
				if (value && objTabs != null)
					objTabs.SelectedTab = this;
			}
		}
	}//end class TabPage

	/// <summary>
	/// The pages of a TabControl.
	/// </summary>
	public class TabPageCollection
	{
		private System.Windows.Forms.TabControl m_objTabs;

		internal TabPageCollection(System.Windows.Forms.TabControl objTabs)
		{
			m_objTabs = objTabs;
		}

		public int Count
		{
			get { return m_objTabs.TabPages.Count; }
		}

		public void Add(TabPage objPage)
		{
			bool bSelected = objPage.Selected;
			m_objTabs.TabPages.Add(objPage);
			if (bSelected)
				m_objTabs.SelectedTab = objPage;
		}//end method Add

		public void Remove(TabPage objPage)
		{
			m_objTabs.TabPages.Remove(objPage);
		}//end method Remove
	}//end class TabPageCollection

	/// <summary>
	/// Tabs with a close button that raises ClosePressed and a context menu on the tabs.
	/// </summary>
	public class TabControl : Panel
	{
		private System.Windows.Forms.TabControl m_objTabs = new System.Windows.Forms.TabControl();
		private Button m_btnClose = new Button();
		private TabPageCollection m_objTabPages;
		private bool m_bShowClose;

		public event EventHandler ClosePressed;

		public TabControl()
		{
			m_objTabPages = new TabPageCollection(m_objTabs);
			m_objTabs.Dock = DockStyle.Fill;
			m_objTabs.MouseUp += new MouseEventHandler(OnTabsMouseUp);
			m_btnClose.Text = "x";
			m_btnClose.Size = new Size(24, 22);
			m_btnClose.Location = new Point(ClientSize.Width - m_btnClose.Width, 0);
			m_btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			m_btnClose.Visible = false;
			m_btnClose.Click += new EventHandler(OnCloseClick);
			// The button is added first, so it lies above the tabs.
			Controls.Add(m_btnClose);
			Controls.Add(m_objTabs);
		}

		public TabPageCollection TabPages
		{
			get { return m_objTabPages; }
		}

		public TabPage SelectedTab
		{
			get { return m_objTabs.SelectedTab as TabPage; }
		}

		public bool HotTrack
		{
			get { return m_objTabs.HotTrack; }
			set { m_objTabs.HotTrack = value; }
		}

		public bool PositionTop
		{
			get { return m_objTabs.Alignment == TabAlignment.Top; }
			set { m_objTabs.Alignment = value ? TabAlignment.Top : TabAlignment.Bottom; }
		}

		public bool ShowClose
		{
			get { return m_bShowClose; }
			set
			{
				m_bShowClose = value;
				m_btnClose.Visible = value;
			}
		}

		public bool IDEPixelArea { get; set; }

		public bool ShowArrows { get; set; }

		public PopupMenu ContextPopupMenu { get; set; }

		private void OnCloseClick(object sender, EventArgs e)
		{
			if (ClosePressed != null)
				ClosePressed(this, e);
		}//end method OnCloseClick

		private void OnTabsMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && ContextPopupMenu != null)
				ContextPopupMenu.ShowMenu(m_objTabs, e.Location);
		}//end method OnTabsMouseUp
	}//end class TabControl
}//end namespace Crownwood.Magic.Controls
