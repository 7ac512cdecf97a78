using System;

namespace ToolBoxLib
{
	/// <summary>
	/// One entry of a ToolBoxTab: a caption and the index of its image in the tab's ImageList.
	/// </summary>
	public class ToolBoxItem
	{
		#region Variables

		private string caption = "";
		private int imageIndex = -1;

		#endregion

		/// <summary>
		/// The text shown beside the image, and carried when the item is dragged.
		/// </summary>
		public string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		/// <summary>
		/// The image of this item in its tab's ImgList. An index that the list doesn't hold
		/// draws the caption alone.
		/// </summary>
		public int ImageIndex
		{
			get { return imageIndex; }
			set { imageIndex = value; }
		}
	}
}
