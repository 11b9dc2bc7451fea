/*
 * Builds the main window and checks its menus, bars and docked panes, then checks that saving with
 * no document and cancelling the open dialog leave no tab open. It also checks that
 * WindowStateHandler writes a form's bounds to the registry on close and that a second form reads
 * them back on load. The tests share forms and the registry, so they run one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Menus;
using Legong;
using Legong.Tools;
using Microsoft.Win32;
using Xunit;

// Windows Forms under Mono: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Legong.Tests
{
	public class MainFrameTests
	{
		[Fact]
		public void MainFrameBuildsWithItsMenusBarsAndPanes()
		{
			using (MainFrame objFrame = new MainFrame())
			{
				Assert.StartsWith("Legong 1.", objFrame.Text);
				MenuControl objMenu = null;
				int iToolBars = 0, iStatusBars = 0, iPanes = 0;
				foreach (Control objControl in objFrame.Controls)
				{
					if (objControl is MenuControl) objMenu = (MenuControl)objControl;
					if (objControl is ToolBar) iToolBars++;
					if (objControl is StatusBar) iStatusBars++;
					// Panes are counted as panels that don't fill the frame, and two are expected.
					if (objControl is Panel && objControl.Dock != DockStyle.Fill) iPanes++;
				}
				Assert.Equal(1, iToolBars);
				Assert.Equal(1, iStatusBars);
				Assert.Equal(2, iPanes);
				Assert.Equal(9, objMenu.MenuCommands.Count);
				Assert.Equal("&File", objMenu.MenuCommands[0].Text);
				// The first command of File's second submenu must carry Ctrl+O.
				Assert.Equal(Shortcut.CtrlO, objMenu.MenuCommands[0].MenuCommands[1].MenuCommands[0].Shortcut);
			}
		}

		[Fact]
		public void SaveWithNoDocumentAndACancelledOpenChangeNothing()
		{
			using (MainFrame objFrame = new MainFrame())
			{
				objFrame.Show();
				MenuControl objMenu = null;
				Crownwood.Magic.Controls.TabControl objTabs = null;
				foreach (Control objControl in objFrame.Controls)
				{
					if (objControl is MenuControl) objMenu = (MenuControl)objControl;
					if (objControl is Crownwood.Magic.Controls.TabControl) objTabs = (Crownwood.Magic.Controls.TabControl)objControl;
				}
				// These are the items built from the File menu's commands when the menu control
				// was created, so the indices below follow the order of those commands.
				ToolStripItemCollection objFileItems = ((ToolStripMenuItem)objMenu.Items[0]).DropDownItems;
				// The test host's own arguments open as documents: File > Close > File closes them.
				while (objTabs.TabPages.Count > 0)
					((ToolStripMenuItem)objFileItems[3]).DropDownItems[0].PerformClick();
				// Items 5 and 6 are clicked with no tab open, and the test expects neither of them
				// to open one.
				objFileItems[5].PerformClick();
				objFileItems[6].PerformClick();

				// The open dialog still holds an earlier selection when it is cancelled.
				string strFile = Path.GetTempFileName();
				// The dialog field is private, so reflection reaches it; a preset FileName stands
				// for an earlier choice that a cancel must not open.
				OpenFileDialog objDialog = (OpenFileDialog)typeof(MainFrame).GetField("dlgOpenFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objFrame);
				objDialog.FileName = strFile;
				// The open dialog blocks inside its own message loop, where this timer still ticks
				// and cancels the newest open form other than the frame.
				Timer objTimer = new Timer();
				objTimer.Tick += delegate
				{
					Form objForm = Application.OpenForms[Application.OpenForms.Count - 1];
					if (objForm != objFrame) objForm.DialogResult = DialogResult.Cancel;
				};
				objTimer.Start();
				((ToolStripMenuItem)objFileItems[1]).DropDownItems[0].PerformClick();
				objTimer.Dispose();
				File.Delete(strFile);
				Assert.Equal(0, objTabs.TabPages.Count);
				// Item 12 of File must still have no commands after the cancelled open.
				Assert.Empty(objMenu.MenuCommands[0].MenuCommands[12].MenuCommands);
			}
		}

		[Fact]
		public void WindowStateIsSavedOnCloseAndRestoredOnLoad()
		{
			string strPath = "Software\\Legong_Org\\LegongTests";
			// Earlier values are removed first, so only this run's save can satisfy the load;
			// false means no error if the key is missing.
			Registry.CurrentUser.DeleteSubKeyTree(strPath, false);
			try
			{
				Form objFirst = new Form();
				WindowStateHandler objFirstState = new WindowStateHandler();
				objFirstState.Parent = objFirst;
				objFirstState.RegistryPath = strPath;
				RegistryKey objSavedKey = null;
				objFirstState.SaveStateEvent += delegate(object sender, RegistryKey key) { objSavedKey = key; };
				objFirst.StartPosition = FormStartPosition.Manual;
				objFirst.Show();
				// The bounds are set after Show, once Load has run and found no key; the window is
				// Normal, so OnClosed saves Bounds rather than RestoreBounds.
				objFirst.Bounds = new Rectangle(120, 80, 500, 400);
				objFirst.Close();
				Assert.NotNull(objSavedKey);

				using (Form objSecond = new Form())
				{
					WindowStateHandler objSecondState = new WindowStateHandler();
					objSecondState.Parent = objSecond;
					objSecondState.RegistryPath = strPath;
					RegistryKey objLoadedKey = null;
					objSecondState.LoadStateEvent += delegate(object sender, RegistryKey key) { objLoadedKey = key; };
					objSecond.Show();
					// Load reads Left, Top, Width and Height and switches StartPosition to Manual,
					// so the saved 120, 80, 500, 400 come back exactly.
					Assert.Equal(new Rectangle(120, 80, 500, 400), objSecond.Bounds);
					Assert.NotNull(objLoadedKey);
				}
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(strPath, false);
			}
		}
	}
}
