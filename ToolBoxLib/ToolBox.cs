using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ToolBoxLib
{
	/// <summary>
	/// An animated tool palette: a title row, then tabs stacked as headers, the selected tab's
	/// items filling the space between the headers above and below it. Headers slide to their
	/// places when the selected tab changes, items can be clicked and dragged away, and the
	/// palette slides to a strip at the left when compressed or when the pointer has left it.
	/// </summary>
	public class ToolBox : Control
	{
		#region Delegates and states

		public delegate void OnToolBoxClick( int TabIndex, int ItemIndex );
		public delegate void OnToolBoxTabChanged( int TabIndex );
		public delegate void OnToolBoxStateChanged( int State );

		public enum ToolBoxState
		{
			COMPRESSED,
			COMPRESSING,
			EXTENDED,
			EXTENDING
		}

		#endregion

		#region Variables

		/// <summary>
		/// How far past its place a bouncing header goes, in pixels.
		/// </summary>
		private const int BounceDistance = 4;

		/// <summary>
		/// The width of the palette's right edge that stays in view when it is compressed.
		/// </summary>
		private const int StripWidth = 8;

		private ArrayList tabs = new ArrayList();
		private int selectedTab = -1;
		private int rowHeight;
		private string titleText = "ToolBox";

		private OnToolBoxClick clickDelegate = null;
		private OnToolBoxTabChanged tabChangedDelegate = null;
		private OnToolBoxStateChanged stateChangedDelegate = null;

		private int tabTime = 400;
		private int tabAcceleration = 2;
		private bool tabBounce = true;
		private int delayBeforeRetreat = 2000;

		/// <summary>
		/// Moves headers and the palette while anything moves; stopped otherwise.
		/// </summary>
		private Timer refreshTimer = new Timer();
		private int lastTick;

		/// <summary>
		/// Counts DelayBeforeRetreat down once the pointer has left the palette.
		/// </summary>
		private Timer retreatTimer = new Timer();

		/// <summary>
		/// The ms since the running tab movement began, -1 when no tab moves, and the
		/// TabTime, TabAcceleration and TabBounce it was started with.
		/// </summary>
		private int tabElapsed = -1;
		private int moveTime;
		private int moveAcceleration;
		private bool moveBounce;

		private ToolBoxState state = ToolBoxState.EXTENDED;
		private int extendedLeft;
		private int slideFrom;
		private int slideElapsed;
		private int slideTime;

		/// <summary>
		/// The item the left button was pressed on, -1 for none, and where: moving the pointer
		/// away from there starts a drag.
		/// </summary>
		private int pressedTab = -1;
		private int pressedItem = -1;
		private Point pressedAt;

		#endregion

		/// <summary>
		/// A palette of the given size whose title, tab headers and items each take one row of
		/// RowHeight pixels. Menu shows on a right click.
		/// </summary>
		public ToolBox(Size size, int rowHeight, ContextMenu menu)
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.rowHeight = rowHeight;
			ContextMenu = menu;
			BackColor = SystemColors.ControlLight;
			Size = size;
			refreshTimer.Interval = 20;
			refreshTimer.Tick += new EventHandler(RefreshTimer_Tick);
			retreatTimer.Tick += new EventHandler(RetreatTimer_Tick);
		}

		#region Properties

		/// <summary>
		/// The text of the title row.
		/// </summary>
		public string TitleText
		{
			get { return titleText; }
			set
			{
				titleText = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The index of the tab whose items show. Setting it slides the headers to their new
		/// places and calls the tab-changed delegate; a tab that doesn't exist is ignored.
		/// </summary>
		public int SelectedTab
		{
			get { return selectedTab; }
			set
			{
				if(value < 0 || value >= tabs.Count || value == selectedTab)
					return;
				selectedTab = value;
				foreach(ToolBoxTab tab in tabs)
					tab.From = tab.Top;
				tabElapsed = 0;
				moveTime = tabTime;
				moveAcceleration = tabAcceleration;
				moveBounce = tabBounce;
				StartRefresh();
				if(tabChangedDelegate != null)
					tabChangedDelegate(value);
			}
		}

		/// <summary>
		/// How long a movement of the headers or of the palette lasts, in ms.
		/// </summary>
		public int TabTime
		{
			get { return tabTime; }
			set { tabTime = value; }
		}

		/// <summary>
		/// 1: headers move at an even speed; higher values start them slower and speed them up
		/// more, in the same TabTime.
		/// </summary>
		public int TabAcceleration
		{
			get { return tabAcceleration; }
			set { tabAcceleration = value; }
		}

		/// <summary>
		/// Whether a header overshoots its place by a few pixels and settles back.
		/// </summary>
		public bool TabBounce
		{
			get { return tabBounce; }
			set { tabBounce = value; }
		}

		/// <summary>
		/// The ms between two steps of a movement.
		/// </summary>
		public int TimerInterval
		{
			get { return refreshTimer.Interval; }
			set { refreshTimer.Interval = value; }
		}

		/// <summary>
		/// How long after the pointer has left the palette it compresses, in ms.
		/// </summary>
		public int DelayBeforeRetreat
		{
			get { return delayBeforeRetreat; }
			set { delayBeforeRetreat = value; }
		}

		#endregion

		#region Tabs and items

		public void SetClickDelegate(OnToolBoxClick clickDelegate)
		{
			this.clickDelegate = clickDelegate;
		}

		public void SetTabChangedDelegate(OnToolBoxTabChanged tabChangedDelegate)
		{
			this.tabChangedDelegate = tabChangedDelegate;
		}

		public void SetStateChangedDelegate(OnToolBoxStateChanged stateChangedDelegate)
		{
			this.stateChangedDelegate = stateChangedDelegate;
		}

		/// <summary>
		/// Adds a tab after the others. The first tab added is the selected one.
		/// </summary>
		public void AddTab(ToolBoxTab tab)
		{
			tabs.Add(tab);
			if(selectedTab < 0)
				selectedTab = 0;
			PlaceTabs();
		}

		/// <summary>
		/// Removes a tab; removing the selected tab selects the one before it.
		/// </summary>
		public void RemoveTab(int tabIndex)
		{
			if(tabIndex < 0 || tabIndex >= tabs.Count)
				return;
			tabs.RemoveAt(tabIndex);
			if(tabIndex < selectedTab || (tabIndex == selectedTab && selectedTab > 0) || tabs.Count == 0)
				selectedTab--;
			PlaceTabs();
		}

		public int GetTabCount()
		{
			return tabs.Count;
		}

		public void AddItem(ToolBoxItem item, int tabIndex)
		{
			if(tabIndex < 0 || tabIndex >= tabs.Count)
				return;
			((ToolBoxTab)tabs[tabIndex]).Items.Add(item);
			Invalidate();
		}

		public void RemoveItem(int tabIndex, int itemIndex)
		{
			if(tabIndex < 0 || tabIndex >= tabs.Count)
				return;
			ToolBoxTab tab = (ToolBoxTab)tabs[tabIndex];
			if(itemIndex < 0 || itemIndex >= tab.Items.Count)
				return;
			tab.Items.RemoveAt(itemIndex);
			if(tab.SelectedItem == itemIndex)
				tab.SelectedItem = -1;
			else if(tab.SelectedItem > itemIndex)
				tab.SelectedItem--;
			PlaceTabs();
		}

		/// <summary>
		/// Sizes the palette; the headers take their places for the new height at once.
		/// </summary>
		public void SetSize(Size size)
		{
			Size = size;
			if(state == ToolBoxState.COMPRESSED)
				Left = extendedLeft - Width + StripWidth;
			PlaceTabs();
		}

		/// <summary>
		/// Where a tab's header belongs: the selected tab's header and those before it under
		/// the title, the headers after it at the bottom.
		/// </summary>
		private int HeaderTop(int tabIndex)
		{
			if(tabIndex <= selectedTab)
				return rowHeight * (tabIndex + 1);
			return Height - rowHeight * (tabs.Count - tabIndex);
		}

		/// <summary>
		/// Puts every header at its place at once, ending a tab movement, and keeps each tab
		/// scrolled no further than its last item needs.
		/// </summary>
		private void PlaceTabs()
		{
			tabElapsed = -1;
			int rows = (Height - rowHeight * (tabs.Count + 1)) / rowHeight;
			for(int i = 0; i < tabs.Count; i++)
			{
				ToolBoxTab tab = (ToolBoxTab)tabs[i];
				tab.Top = tab.From = HeaderTop(i);
				tab.FirstItem = Math.Max(0, Math.Min(tab.FirstItem, tab.Items.Count - rows));
			}
			Invalidate();
		}

		/// <summary>
		/// The space between a tab's header and the next header (or the bottom), where its
		/// items show.
		/// </summary>
		private Rectangle ItemArea(int tabIndex)
		{
			int top = ((ToolBoxTab)tabs[tabIndex]).Top + rowHeight;
			int bottom = tabIndex + 1 < tabs.Count ? ((ToolBoxTab)tabs[tabIndex + 1]).Top : Height;
			return new Rectangle(0, top, Width, bottom - top);
		}

		/// <summary>
		/// The up button of a tab's item area while items are scrolled out above, or its down
		/// button while items are left out below; Rectangle.Empty where there is none.
		/// </summary>
		private Rectangle ScrollButtonRect(int tabIndex, bool up)
		{
			ToolBoxTab tab = (ToolBoxTab)tabs[tabIndex];
			Rectangle area = ItemArea(tabIndex);
			if(up && tab.FirstItem > 0)
				return new Rectangle(area.Right - rowHeight, area.Top, rowHeight, rowHeight);
			if(!up && tab.FirstItem + area.Height / rowHeight < tab.Items.Count)
				return new Rectangle(area.Right - rowHeight, area.Bottom - rowHeight, rowHeight, rowHeight);
			return Rectangle.Empty;
		}

		#endregion

		#region Movement

		/// <summary>
		/// How far a movement of Distance pixels that lasts Time ms has gone Elapsed ms after it
		/// began. The speed grows with Acceleration (1: even). With Bounce the way is covered in
		/// four fifths of Time; the rest goes past the end by up to BounceDistance and back.
		/// </summary>
		private static int Travel(int distance, int elapsed, int time, int acceleration, bool bounce)
		{
			if(elapsed >= time)
				return distance;
			double part = (double)elapsed / time;
			if(!bounce)
				return (int)Math.Round(distance * Math.Pow(part, acceleration));
			if(part < 0.8)
				return (int)Math.Round(distance * Math.Pow(part / 0.8, acceleration));
			int overshoot = Math.Sign(distance) * Math.Min(BounceDistance, Math.Abs(distance));
			return distance + (int)Math.Round(overshoot * Math.Sin(Math.PI * (part - 0.8) / 0.2));
		}

		private void StartRefresh()
		{
			if(refreshTimer.Enabled)
				return;
			lastTick = Environment.TickCount;
			refreshTimer.Start();
		}

		private void RefreshTimer_Tick(object sender, EventArgs e)
		{
			int now = Environment.TickCount;
			Step(now - lastTick);
			lastTick = now;
		}

		/// <summary>
		/// Moves the headers and the palette on by Ms milliseconds, and stops the refresh timer
		/// once nothing moves.
		/// </summary>
		internal void Step(int ms)
		{
			if(tabElapsed >= 0)
			{
				tabElapsed += ms;
				for(int i = 0; i < tabs.Count; i++)
				{
					ToolBoxTab tab = (ToolBoxTab)tabs[i];
					tab.Top = tab.From + Travel(HeaderTop(i) - tab.From, tabElapsed, moveTime, moveAcceleration, moveBounce);
				}
				if(tabElapsed >= moveTime)
					tabElapsed = -1;
				Invalidate();
			}
			if(state == ToolBoxState.COMPRESSING || state == ToolBoxState.EXTENDING)
			{
				slideElapsed += ms;
				int to = state == ToolBoxState.COMPRESSING ? extendedLeft - Width + StripWidth : extendedLeft;
				Left = slideFrom + Travel(to - slideFrom, slideElapsed, slideTime, 1, false);
				if(slideElapsed >= slideTime)
					SetState(state == ToolBoxState.COMPRESSING ? ToolBoxState.COMPRESSED : ToolBoxState.EXTENDED);
			}
			if(tabElapsed < 0 && (state == ToolBoxState.COMPRESSED || state == ToolBoxState.EXTENDED))
				refreshTimer.Stop();
		}

		/// <summary>
		/// Ends every movement at once: headers at their places, a compress or expand at its
		/// end state.
		/// </summary>
		public void EndAllMovement()
		{
			Step(int.MaxValue / 2);
		}

		#endregion

		#region Compress and expand

		private void SetState(ToolBoxState newState)
		{
			state = newState;
			if(stateChangedDelegate != null)
				stateChangedDelegate((int)newState);
		}

		private void StartSlide(ToolBoxState newState)
		{
			slideFrom = Left;
			slideElapsed = 0;
			slideTime = tabTime;
			SetState(newState);
			StartRefresh();
		}

		/// <summary>
		/// Slides the palette to the left until only a strip at its right edge is in view.
		/// </summary>
		public void Compress()
		{
			if(state == ToolBoxState.COMPRESSED || state == ToolBoxState.COMPRESSING)
				return;
			if(state == ToolBoxState.EXTENDED)
				extendedLeft = Left;
			StartSlide(ToolBoxState.COMPRESSING);
		}

		/// <summary>
		/// Slides the palette back to where it was before it compressed.
		/// </summary>
		public void Expand()
		{
			if(state == ToolBoxState.EXTENDED || state == ToolBoxState.EXTENDING)
				return;
			StartSlide(ToolBoxState.EXTENDING);
		}

		private void RetreatTimer_Tick(object sender, EventArgs e)
		{
			retreatTimer.Stop();
			Compress();
		}

		/// <summary>
		/// The pointer over the palette cancels a retreat, and over the compressed strip
		/// expands it.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			retreatTimer.Stop();
			Expand();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			retreatTimer.Stop();
			retreatTimer.Interval = delayBeforeRetreat;
			retreatTimer.Start();
		}

		#endregion

		#region Mouse

		/// <summary>
		/// A header selects its tab, a scroll button scrolls by one item, an item is selected
		/// and reported to the click delegate.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			pressedItem = -1;
			if(e.Button != MouseButtons.Left)
				return;
			for(int i = tabs.Count - 1; i >= 0; i--)
			{
				int top = ((ToolBoxTab)tabs[i]).Top;
				if(e.Y >= top && e.Y < top + rowHeight)
				{
					SelectedTab = i;
					return;
				}
			}
			for(int i = 0; i < tabs.Count; i++)
			{
				ToolBoxTab tab = (ToolBoxTab)tabs[i];
				Rectangle area = ItemArea(i);
				if(!area.Contains(e.X, e.Y))
					continue;
				if(ScrollButtonRect(i, true).Contains(e.X, e.Y))
					tab.FirstItem--;
				else if(ScrollButtonRect(i, false).Contains(e.X, e.Y))
					tab.FirstItem++;
				else
				{
					int item = tab.FirstItem + (e.Y - area.Top) / rowHeight;
					if(item >= tab.Items.Count)
						return;
					tab.SelectedItem = item;
					pressedTab = i;
					pressedItem = item;
					pressedAt = new Point(e.X, e.Y);
					if(clickDelegate != null)
						clickDelegate(i, item);
				}
				Invalidate();
				return;
			}
		}

		/// <summary>
		/// Moving the pointer a few pixels with the left button held on an item drags its
		/// caption away as text.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(pressedItem < 0 || e.Button != MouseButtons.Left)
				return;
			Size dragSize = SystemInformation.DragSize;
			Rectangle still = new Rectangle(pressedAt.X - dragSize.Width / 2, pressedAt.Y - dragSize.Height / 2, dragSize.Width, dragSize.Height);
			if(still.Contains(e.X, e.Y))
				return;
			ToolBoxItem item = (ToolBoxItem)((ToolBoxTab)tabs[pressedTab]).Items[pressedItem];
			pressedItem = -1;
			DoDragDrop(new DataObject(DataFormats.Text, item.Caption), DragDropEffects.Copy);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			pressedItem = -1;
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			StringFormat centred = new StringFormat();
			centred.Alignment = StringAlignment.Center;
			centred.LineAlignment = StringAlignment.Center;
			StringFormat left = new StringFormat();
			left.LineAlignment = StringAlignment.Center;
			left.FormatFlags = StringFormatFlags.NoWrap;

			for(int i = 0; i < tabs.Count; i++)
				DrawItems(g, i, left);
			foreach(ToolBoxTab tab in tabs)
			{
				Rectangle header = new Rectangle(0, tab.Top, Width, rowHeight);
				g.FillRectangle(SystemBrushes.Control, header);
				ControlPaint.DrawBorder3D(g, header, Border3DStyle.RaisedInner);
				g.DrawString(tab.Caption, Font, SystemBrushes.ControlText, header, centred);
			}
			Rectangle title = new Rectangle(0, 0, Width, rowHeight);
			g.FillRectangle(SystemBrushes.ActiveCaption, title);
			g.DrawString(titleText, Font, SystemBrushes.ActiveCaptionText, title, left);
			centred.Dispose();
			left.Dispose();
		}

		/// <summary>
		/// Draws a tab's items, each its image and caption, in the tab's item area.
		/// </summary>
		private void DrawItems(Graphics g, int tabIndex, StringFormat format)
		{
			ToolBoxTab tab = (ToolBoxTab)tabs[tabIndex];
			Rectangle area = ItemArea(tabIndex);
			if(area.Height <= 0)
				return;
			g.SetClip(area);
			int textLeft = 4 + (tab.ImgList != null ? tab.ImgList.ImageSize.Width : 0) + 4;
			for(int i = tab.FirstItem; i < tab.Items.Count; i++)
			{
				Rectangle row = new Rectangle(0, area.Top + (i - tab.FirstItem) * rowHeight, Width, rowHeight);
				if(row.Top >= area.Bottom)
					break;
				ToolBoxItem item = (ToolBoxItem)tab.Items[i];
				Brush text = SystemBrushes.ControlText;
				if(i == tab.SelectedItem)
				{
					g.FillRectangle(SystemBrushes.Highlight, row);
					text = SystemBrushes.HighlightText;
				}
				int image = tab.ImgIndex >= 0 ? tab.ImgIndex : item.ImageIndex;
				if(tab.ImgList != null && image >= 0 && image < tab.ImgList.Images.Count)
					tab.ImgList.Draw(g, 4, row.Top + (rowHeight - tab.ImgList.ImageSize.Height) / 2, image);
				g.DrawString(item.Caption, Font, text, new Rectangle(textLeft, row.Top, Width - textLeft, rowHeight), format);
			}
			Rectangle up = ScrollButtonRect(tabIndex, true);
			if(!up.IsEmpty)
				ControlPaint.DrawScrollButton(g, up, ScrollButton.Up, ButtonState.Normal);
			Rectangle down = ScrollButtonRect(tabIndex, false);
			if(!down.IsEmpty)
				ControlPaint.DrawScrollButton(g, down, ScrollButton.Down, ButtonState.Normal);
			g.ResetClip();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				refreshTimer.Dispose();
				retreatTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
