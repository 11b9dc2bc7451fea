using System;
using System.Diagnostics;
using System.IO;

namespace Legong.ExternalTools
{
	/// <summary>
	/// Starts external tools.
	/// </summary>
	public class ExternalToolStarter
	{
		/** Starts the tool in the folder of strCurrentFilePath; with an empty path, in the
		 program's current folder */
		public void RunTool(ExternalTool objTool, string strCurrentFilePath)
		{
			ProcessStartInfo objStartInfo = new ProcessStartInfo(objTool.strPath);
			if (strCurrentFilePath.Length > 0)
				objStartInfo.WorkingDirectory = Path.GetDirectoryName(strCurrentFilePath);
			Process.Start(objStartInfo);
		}//end method RunTool
	}//end class ExternalToolStarter
}//end namespace Legong.ExternalTools
