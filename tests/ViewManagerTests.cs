/*
 * Exercises ViewManager on its own TabControl and a temporary folder. xUnit creates a fresh
 * instance for each test, so the constructor makes the folder and the manager, and Dispose frees
 * the tabs and deletes the folder. The tests check that opening a path again reuses its view, that
 * closing removes tabs, that saving writes files, and that edit commands reach the selected view's
 * text and the system clipboard.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Legong.Views;
using Xunit;

namespace Legong.Tests
{
	public class ViewManagerTests : IDisposable
	{
		/// <summary>
		/// A GUID in the name keeps each test's folder apart from those of other tests and earlier
		/// runs.
		/// </summary>
		private string m_strFolder = Path.Combine(Path.GetTempPath(), "legong-tests-" + Guid.NewGuid().ToString("N"));
		private Crownwood.Magic.Controls.TabControl m_objTabs = new Crownwood.Magic.Controls.TabControl();
		private ViewManager m_objViewManager;

		public ViewManagerTests()
		{
			Directory.CreateDirectory(m_strFolder);
			m_objViewManager = new ViewManager(m_objTabs);
		}

		public void Dispose()
		{
			m_objTabs.Dispose();
			Directory.Delete(m_strFolder, true);
		}

		private string WriteFile(string strName, string strText)
		{
			string strPath = Path.Combine(m_strFolder, strName);
			File.WriteAllText(strPath, strText);
			return strPath;
		}

		[Fact]
		public void OpenShowsTheTextAndReusesTheViewOfAnOpenFile()
		{
			string strFirst = WriteFile("A.java", "class A {}");
			string strSecond = WriteFile("B.java", "class B {}");
			// Opening the second file must make it the selected tab, as the assertion below
			// checks.
			LegongView objFirst = m_objViewManager.NewView(strFirst);
			LegongView objSecond = m_objViewManager.NewView(strSecond);
			Assert.Equal("class A {}", objFirst.getTextAreaControl().Text);
			Assert.Equal("A.java", objFirst.Text);
			Assert.Same(objSecond, m_objTabs.SelectedTab);

			// A path that is already open must give back its view, add no tab and bring that view
			// to the front.
			Assert.Same(objFirst, m_objViewManager.NewView(strFirst));
			Assert.Equal(2, m_objTabs.TabPages.Count);
			Assert.Same(objFirst, m_objTabs.SelectedTab);
		}

		[Fact]
		public void CloseRemovesTheViewAndCloseAllRemovesEveryView()
		{
			string strFirst = WriteFile("A.java", "class A {}");
			LegongView objFirst = m_objViewManager.NewView(strFirst);
			m_objViewManager.NewView(WriteFile("B.java", "class B {}"));
			m_objViewManager.NewView(WriteFile("C.java", "class C {}"));

			m_objViewManager.RemoveView(objFirst);
			Assert.Equal(2, m_objTabs.TabPages.Count);
			// Once removed, the path is no longer known, so opening it again builds a new view.
			Assert.NotSame(objFirst, m_objViewManager.NewView(strFirst));

			m_objViewManager.RemoveAllViews();
			Assert.Equal(0, m_objTabs.TabPages.Count);
		}

		[Fact]
		public void SaveWritesTheFileAndSaveAsMovesTheViewToTheNewFile()
		{
			string strNew = Path.Combine(m_strFolder, "New.java");
			// The file doesn't exist yet, so the view opens empty and SaveToFile creates the file.
			LegongView objView = m_objViewManager.NewView(strNew);
			Assert.Equal("", objView.getTextAreaControl().Text);
			objView.getTextAreaControl().Text = "class New {}";
			objView.SaveToFile();
			Assert.Equal("class New {}", File.ReadAllText(strNew));

			string strOther = Path.Combine(m_strFolder, "Other.java");
			objView.getTextAreaControl().Text = "class Other {}";
			objView.SaveToFile(strOther);
			Assert.Equal("class Other {}", File.ReadAllText(strOther));
			// Save As writes only the new path; the old file keeps its last saved text.
			Assert.Equal("class New {}", File.ReadAllText(strNew));
			Assert.Equal(strOther, objView.GetFullPath());
			Assert.Equal("Other.java", objView.Text);
		}

		[Fact]
		public void EditCommandsActOnTheSelectedViewAndTheClipboard()
		{
			using (Form objForm = new Form())
			{
				m_objTabs.Dock = DockStyle.Fill;
				objForm.Controls.Add(m_objTabs);
				objForm.Show();
				EventHandler[] objCommands = { m_objViewManager.OnUndo, m_objViewManager.OnRedo, m_objViewManager.OnCut,
					m_objViewManager.OnCopy, m_objViewManager.OnPaste, m_objViewManager.OnDelete, m_objViewManager.OnSelectAll };
				// Each command is called once with no view open, and the test expects none of them
				// to throw.
				foreach (EventHandler objCommand in objCommands)
					objCommand(this, EventArgs.Empty);

				LegongView objView = m_objViewManager.NewView(WriteFile("A.java", "hello world"));
				RichTextBox objText = objView.getTextAreaControl();

				// LegongView clears the undo history after loading, so Undo can't remove the
				// loaded text.
				m_objViewManager.OnUndo(this, EventArgs.Empty);
				Assert.Equal("hello world", objText.Text);

				objText.Select(0, 5);
				m_objViewManager.OnCopy(this, EventArgs.Empty);
				Assert.Equal("hello", Clipboard.GetText());
				objText.Select(6, 5);
				m_objViewManager.OnCut(this, EventArgs.Empty);
				Assert.Equal("hello ", objText.Text);
				Assert.Equal("world", Clipboard.GetText());
				m_objViewManager.OnUndo(this, EventArgs.Empty);
				Assert.Equal("hello world", objText.Text);
				m_objViewManager.OnRedo(this, EventArgs.Empty);
				Assert.Equal("hello ", objText.Text);

				// With the caret at 0, pasting the cut "world" before "hello " gives "worldhello
				// ".
				objText.Select(0, 0);
				m_objViewManager.OnPaste(this, EventArgs.Empty);
				Assert.Equal("worldhello ", objText.Text);
				m_objViewManager.OnSelectAll(this, EventArgs.Empty);
				Assert.Equal("worldhello ", objText.SelectedText);
				// Delete empties the selection, and after select all that is the whole text.
				m_objViewManager.OnDelete(this, EventArgs.Empty);
				Assert.Equal("", objText.Text);
			}
		}
	}
}
