using System;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace Legong 
{
	/// <summary>
	/// Summary description for DlgAbout.
	/// </summary>
	public partial class DlgAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label labelVersion;
		private System.ComponentModel.Container components = null;
        
		public DlgAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The version is read from the assembly at run time, so the text matches the build.
			labelVersion.Text = "Version " + Application.ProductVersion;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The form is disposed directly instead of having a dialog result set, so the dialog
			// closes and cannot be shown again.
			base.Dispose();
		}//end btnOk_Click

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Process.Start hands the address to the shell, which opens it in the default browser.
			System.Diagnostics.Process.Start("http://www.sourceforge.com/projects/legong");
		}//end linkLabel1_LinkClicked
	}//end class DlgAbout
}//end namespace Legong
