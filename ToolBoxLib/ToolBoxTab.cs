using System;
using System.Collections;
using System.Windows.Forms;

namespace ToolBoxLib
{
	/// <summary>
	/// One tab of the ToolBox: a header with a caption, and the items shown below it while it is
	/// the selected tab.
	/// </summary>
	public class ToolBoxTab
	{
		#region Variables

		private string caption = "";
		private ImageList imgList = null;
		private int imgIndex = -1;

		/// <summary>
		/// The ToolBoxItems of this tab, in the order they were added.
		/// </summary>
		internal ArrayList Items = new ArrayList();

		/// <summary>
		/// The index of the first item shown: items above it are scrolled out of view.
		/// </summary>
		internal int FirstItem = 0;

		/// <summary>
		/// The index of the item clicked last, drawn highlighted; -1 for none.
		/// </summary>
		internal int SelectedItem = -1;

		/// <summary>
		/// Where the header's top is now, in pixels from the top of the ToolBox.
		/// </summary>
		internal int Top = 0;

		/// <summary>
		/// Where the header's top was when the running tab movement began.
		/// </summary>
		internal int From = 0;

		#endregion

		/// <summary>
		/// The text shown on the tab's header.
		/// </summary>
		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		/// <summary>
		/// The ImageList that the images of this tab's items come from.
		/// </summary>
		public ImageList ImgList
		{
			get { return imgList; }
			set { imgList = value; }
		}

		/// <summary>
		/// -1 (the default): each item shows the image of its own ImageIndex. 0 or more: every
		/// item of the tab shows this one image.
		/// </summary>
		public int ImgIndex
		{
			get { return imgIndex; }
			set { imgIndex = value; }
		}
	}
}
