// Stand-in for the Magic library (Crownwood.Magic.Common), which no package registry serves:
// written for this project from the calls its files make, on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.Magic.Common
{
	/// <summary>
	/// The look of the docking windows.
	/// </summary>
	public enum VisualStyle
	{
		IDE
	}//end enum VisualStyle

	/// <summary>
	/// Loads images that are embedded in an assembly.
	/// </summary>
	public class ResourceHelper
	{
		/** Cuts the bitmap embedded as strResourceName in objType's assembly into images of
		 objImageSize; the pixel at objTransparentPixel gives the transparent colour */
		public static ImageList LoadBitmapStrip(Type objType, string strResourceName, Size objImageSize, Point objTransparentPixel)
		{
			Bitmap objStrip = new Bitmap(objType.Assembly.GetManifestResourceStream(strResourceName));
			ImageList objImageList = new ImageList();
			objImageList.ImageSize = objImageSize;
			objImageList.TransparentColor = objStrip.GetPixel(objTransparentPixel.X, objTransparentPixel.Y);
			objImageList.Images.AddStrip(objStrip);
			return objImageList;
		}//end method LoadBitmapStrip
	}//end class ResourceHelper
}//end namespace Crownwood.Magic.Common
