using System;
using System.Drawing;
using System.Windows.Forms;

namespace Legong
{
	/// <summary>
	/// Shows the splash window while the application starts.
	/// </summary>
	public class SplashWorker
	{
		private static Form m_objSplash = null;

		/** Puts up a small borderless window with the product name and version */
		public static void Show()
		{
			m_objSplash = new Form();
			m_objSplash.FormBorderStyle = FormBorderStyle.None;
			m_objSplash.StartPosition = FormStartPosition.CenterScreen;
			m_objSplash.ShowInTaskbar = false;
			m_objSplash.Size = new Size(300, 100);
			Label objLabel = new Label();
			objLabel.Dock = DockStyle.Fill;
			objLabel.TextAlign = ContentAlignment.MiddleCenter;
			objLabel.Text = Application.ProductName + " " + Application.ProductVersion;
			m_objSplash.Controls.Add(objLabel);
			m_objSplash.Show();
			Application.DoEvents();
		}//end method Show

		/** Closes the splash window; does nothing when it is already closed */
		public static void Close()
		{
			if (m_objSplash != null)
			{
				m_objSplash.Close();
				m_objSplash = null;
			}
		}//end method Close
	}//end class SplashWorker
}//end namespace Legong
