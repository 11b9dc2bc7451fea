using System;

namespace Legong.Views
{
	/// <summary>
	/// Creates the views of the program.
	/// </summary>
	public class ViewFactory
	{
		/// <summary>
		/// One shared instance, created when the class is initialized; the private constructor
		/// prevents others.
		/// </summary>
		private static ViewFactory m_objInstance = new ViewFactory();

		private ViewFactory()
		{
		}

		public static ViewFactory Instance()
		{
			return m_objInstance;
		}//end method Instance

		public LegongView CreateView(string strFullPath)
		{
			return new LegongView(strFullPath);
		}//end method CreateView
	}//end class ViewFactory
}//end namespace Legong.Views
