using System;

namespace Legong.ExternalTools
{
	/// <summary>
	/// A program that the editor can start.
	/// </summary>
	public class ExternalTool
	{
		/** The program to start */
		public string strPath;
	}//end class ExternalTool
}//end namespace Legong.ExternalTools
