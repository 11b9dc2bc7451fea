using System;
using System.Windows.Forms;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Docking;

namespace Legong
{
	/// <summary>
	/// Includes main function to start the application.
	/// </summary>
	public class ApplicationLoader
	{
		public ApplicationLoader()
		{
		}
		
		[STAThread]
		static void Main(string[] args)
		{
			// The splash screen is shown before the main frame is built and closed only after
			// Application.Run returns, when the main window has closed.
			SplashWorker.Show();
			startUpApp(args);
			SplashWorker.Close();
		}
		
		
		private static void startUpApp(string[] args) 
		{
			Application.Run(new MainFrame());
		}


	}//end class ApplicationLoader
}//end namespace Legong.
