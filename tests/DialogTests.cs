/*
 * Drives two helpers the way a user or caller would: the new-file form is shown and its OK button
 * clicked in code, and an external tool, written as a shell script, records its working folder in
 * a file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Legong.ExternalTools;
using Xunit;

namespace Legong.Tests
{
	public class DialogTests
	{
		[Fact]
		public void NewFileFormRefusesAnEmptyPathAndKeepsTheGivenOne()
		{
			using (NewFileForm objForm = new NewFileForm())
			{
				objForm.Show();
				Button objOk = (Button)objForm.Controls["m_btnOk"];
				// An empty path must leave DialogResult at None, so the form stays open, and must
				// fill the message label.
				objOk.PerformClick();
				Assert.Equal(DialogResult.None, objForm.DialogResult);
				Assert.NotEqual("", objForm.Controls["m_lblMessage"].Text);

				objForm.Controls["m_txtPath"].Text = "Hello.java";
				objOk.PerformClick();
				Assert.Equal(DialogResult.OK, objForm.DialogResult);
				Assert.Equal("Hello.java", objForm.strFullPath);
			}
		}

		[Fact]
		public void RunToolStartsTheToolInTheFolderOfTheFile()
		{
			string strFolder = Path.Combine(Path.GetTempPath(), "legong-tool-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strFolder);
			try
			{
				string strScript = Path.Combine(strFolder, "tool.sh");
				File.WriteAllText(strScript, "#!/bin/sh\npwd > where.txt\n");
				Process.Start("chmod", "+x " + strScript).WaitForExit();
				ExternalTool objTool = new ExternalTool();
				objTool.strPath = strScript;

				new ExternalToolStarter().RunTool(objTool, Path.Combine(strFolder, "A.java"));

				string strWhere = Path.Combine(strFolder, "where.txt");
				// The tool runs in its own process, so the test polls up to 100 times at 100 ms,
				// then waits once more to let the write finish.
				for (int i = 0; i < 100 && !File.Exists(strWhere); i++)
					Thread.Sleep(100);
				Thread.Sleep(100);
				Assert.Equal(strFolder, File.ReadAllText(strWhere).Trim());
			}
			finally
			{
				Directory.Delete(strFolder, true);
			}
		}
	}
}
