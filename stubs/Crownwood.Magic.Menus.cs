// Stand-in for the Magic library (Crownwood.Magic.Menus), which no package registry serves:
// written for this project from the calls its files make, on the Windows Forms MenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Menus
{
	/// <summary>
	/// The commands of a menu, in their order.
	/// </summary>
	public class MenuCommands : Collection<MenuCommand>
	{
		public void AddRange(MenuCommand[] objCommands)
		{
			foreach (MenuCommand objCommand in objCommands)
				Add(objCommand);
		}//end method AddRange

		/** Replaces objItems by an item for each command as the commands are now */
		internal void FillItems(ToolStripItemCollection objItems)
		{
			objItems.Clear();
			foreach (MenuCommand objCommand in this)
				objItems.Add(objCommand.CreateItem());
		}//end method FillItems
	}//end class MenuCommands

	/// <summary>
	/// A menu item; the text "-" makes a separator. Choosing it calls its handler with the
	/// MenuCommand as sender.
	/// </summary>
	public class MenuCommand
	{
		private ImageList m_objImageList;
		private int m_iImageIndex;
		private EventHandler m_objClick;
		private MenuCommands m_objMenuCommands = new MenuCommands();

		public MenuCommand(string strText) : this(strText, null, -1, null)
		{
		}

		public MenuCommand(string strText, EventHandler objClick) : this(strText, null, -1, objClick)
		{
		}

		public MenuCommand(string strText, ImageList objImageList, int iImageIndex) : this(strText, objImageList, iImageIndex, null)
		{
		}

		public MenuCommand(string strText, ImageList objImageList, int iImageIndex, EventHandler objClick)
		{
			Text = strText;
			m_objImageList = objImageList;
			m_iImageIndex = iImageIndex;
			m_objClick = objClick;
		}

		public string Text { get; set; }

		public Shortcut Shortcut { get; set; }

		public MenuCommands MenuCommands
		{
			get { return m_objMenuCommands; }
		}

		internal ToolStripItem CreateItem()
		{
			if (Text == "-")
				return new ToolStripSeparator();
			ToolStripMenuItem objItem = new ToolStripMenuItem(Text);
			objItem.ShortcutKeys = (Keys)Shortcut;
			if (m_objImageList != null && m_iImageIndex >= 0 && m_iImageIndex < m_objImageList.Images.Count)
				objItem.Image = m_objImageList.Images[m_iImageIndex];
			if (m_objClick != null)
				objItem.Click += new EventHandler(OnItemClick);
			// The sub items are made now, so that their shortcuts work, and made again each time
			// the submenu opens, so that it shows the commands as they are then.
			m_objMenuCommands.FillItems(objItem.DropDownItems);
			objItem.DropDownOpening += new EventHandler(OnDropDownOpening);
			return objItem;
		}//end method CreateItem

		private void OnItemClick(object sender, EventArgs e)
		{
			m_objClick(this, e);
		}//end method OnItemClick

		private void OnDropDownOpening(object sender, EventArgs e)
		{
			m_objMenuCommands.FillItems(((ToolStripMenuItem)sender).DropDownItems);
		}//end method OnDropDownOpening
	}//end class MenuCommand

	/// <summary>
	/// The menu bar, built from its MenuCommands when it is created.
	/// </summary>
	public class MenuControl : MenuStrip
	{
		private MenuCommands m_objMenuCommands = new MenuCommands();

		public MenuCommands MenuCommands
		{
			get { return m_objMenuCommands; }
		}

		protected override void OnCreateControl()
		{
			m_objMenuCommands.FillItems(Items);
			base.OnCreateControl();
		}//end method OnCreateControl
	}//end class MenuControl

	/// <summary>
	/// A context menu built from its MenuCommands each time it is shown.
	/// </summary>
	public class PopupMenu : ContextMenuStrip
	{
		private MenuCommands m_objMenuCommands = new MenuCommands();

		public MenuCommands MenuCommands
		{
			get { return m_objMenuCommands; }
		}

		internal void ShowMenu(Control objControl, Point objPosition)
		{
			m_objMenuCommands.FillItems(Items);
			Show(objControl, objPosition);
		}//end method ShowMenu
	}//end class PopupMenu
}//end namespace Crownwood.Magic.Menus
