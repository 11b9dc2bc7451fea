using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Legong.Tools
{
	/// <summary>
	/// Saves the position, size and state of its parent form in the registry when the form
	/// closes, and restores them when the form loads.
	/// </summary>
	public class WindowStateHandler
	{
		public delegate void WindowStateDelegate(object sender, RegistryKey key);

		/** Raised after the window state is restored, with the key it was read from */
		public event WindowStateDelegate LoadStateEvent;
		/** Raised after the window state is saved, with the key it was written to */
		public event WindowStateDelegate SaveStateEvent;

		private Form m_objParent;

		/** The key under HKEY_CURRENT_USER, without a trailing "\\" */
		public string RegistryPath;

		public Form Parent
		{
			get { return m_objParent; }
			set
			{
				m_objParent = value;
				m_objParent.Load += new EventHandler(OnLoad);
				m_objParent.FormClosed += new FormClosedEventHandler(OnClosed);
			}
		}

		private void OnLoad(object sender, EventArgs e)
		{
			RegistryKey objKey = Registry.CurrentUser.OpenSubKey(RegistryPath);
			if (objKey == null)
				return;
			using (objKey)
			{
				m_objParent.StartPosition = FormStartPosition.Manual;
				m_objParent.Bounds = new Rectangle((int)objKey.GetValue("Left"), (int)objKey.GetValue("Top"),
					(int)objKey.GetValue("Width"), (int)objKey.GetValue("Height"));
				m_objParent.WindowState = (FormWindowState)objKey.GetValue("WindowState");
				if (LoadStateEvent != null)
					LoadStateEvent(this, objKey);
			}
		}//end method OnLoad

		private void OnClosed(object sender, FormClosedEventArgs e)
		{
			// A maximised or minimised window keeps the bounds it had before, to return to.
			Rectangle objBounds = m_objParent.WindowState == FormWindowState.Normal ? m_objParent.Bounds : m_objParent.RestoreBounds;
			using (RegistryKey objKey = Registry.CurrentUser.CreateSubKey(RegistryPath))
			{
				objKey.SetValue("Left", objBounds.Left);
				objKey.SetValue("Top", objBounds.Top);
				objKey.SetValue("Width", objBounds.Width);
				objKey.SetValue("Height", objBounds.Height);
				objKey.SetValue("WindowState", (int)m_objParent.WindowState);
				if (SaveStateEvent != null)
					SaveStateEvent(this, objKey);
			}
		}//end method OnClosed
	}//end class WindowStateHandler
}//end namespace Legong.Tools
