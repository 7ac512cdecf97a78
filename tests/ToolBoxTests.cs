/*
 * Checks the palette as Form1 builds it: hit-testing of headers, items and scroll buttons, removal
 * with out-of-range indices, resizing, the header movement curves, and compress and expand. The
 * movement tests call Step with chosen milliseconds instead of waiting, after EndAllMovement has
 * put every header at its place, so positions follow from Row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ToolBoxDemo;
using ToolBoxLib;
using Xunit;

namespace ToolBoxDemo.Tests
{
	/// <summary>
	/// The palette as Form1 builds it: 18-pixel rows; tabs Data (9 items), Components (11),
	/// Windows Forms (47) and General (1), Windows Forms selected.
	/// </summary>
	public class ToolBoxTests
	{
		private const int Row = 18;

		#region Tabs and items

		[Fact]
		public void ClickingAHeaderAndAnItemShowsOnTheEventsLine()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				Assert.Equal(4, box.GetTabCount());
				Assert.Equal(2, box.SelectedTab);
				box.EndAllMovement();

				// y 23 lies in header 0, which covers rows 18 to 35.
				Demo.Click(box, 10, Row + 5);
				Assert.Equal("Tab changed: 0", Demo.Text(form, "Event"));
				box.EndAllMovement();
				// Tab 0's items start at 36, so (77 - 36) / 18 gives item 2.
				Demo.Click(box, 10, 2 * Row + 2 * Row + 5);
				Assert.Equal("Item: 2 Clicked at tab: 0", Demo.Text(form, "Event"));
			}
		}

		[Fact]
		public void ScrollButtonsReachItemsThatDontFit()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				box.EndAllMovement();
				// Headers 0 to 2 sit at 18, 36 and 54, so the selected tab's items start at 72.
				int firstRow = 4 * Row;
				for(int i = 0; i < 3; i++)
					Demo.Click(box, box.Width - 5, box.Height - Row - 5);
				Assert.Equal("Tab changed: 2", Demo.Text(form, "Event"));
				Demo.Click(box, 10, firstRow + 5);
				Assert.Equal("Item: 3 Clicked at tab: 2", Demo.Text(form, "Event"));

				// The up button shares the first row at the right edge; one click takes FirstItem
				// back to 2.
				Demo.Click(box, box.Width - 5, firstRow + 5);
				Demo.Click(box, 10, firstRow + 5);
				Assert.Equal("Item: 2 Clicked at tab: 2", Demo.Text(form, "Event"));
			}
		}

		[Fact]
		public void AddTabAndAddItemFillTheirTabsAndIgnoreTabsThatDontExist()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				Demo.Call(form, "button1_Click", null, EventArgs.Empty);
				Assert.Equal(5, box.GetTabCount());
				Assert.Equal(20, Demo.Tab(box, 4).Items.Count);

				NumericUpDown tabNumber = (NumericUpDown)Demo.Get(form, "UpDown1");
				tabNumber.Value = 4;
				Demo.Call(form, "button2_Click", null, EventArgs.Empty);
				Assert.Equal(21, Demo.Tab(box, 4).Items.Count);
				// AddItem ignores a tab that doesn't exist.
				tabNumber.Value = 50;
				Demo.Call(form, "button2_Click", null, EventArgs.Empty);
				Assert.Equal(5, box.GetTabCount());
				Assert.Equal(21, Demo.Tab(box, 4).Items.Count);
			}
		}

		[Fact]
		public void RemovalKeepsTheSelectionOnAnExistingTabAndItem()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				ToolBoxTab components = Demo.Tab(box, 1);
				ToolBoxTab windowsForms = Demo.Tab(box, 2);
				// There is no tab 7, and 47 is one past the last item, so both calls are ignored.
				box.RemoveTab(7);
				box.RemoveItem(2, 47);
				Assert.Equal(4, box.GetTabCount());
				Assert.Equal(47, windowsForms.Items.Count);

				windowsForms.SelectedItem = 5;
				// Removing an item above the selected one shifts the selection down by one;
				// removing the selected one clears it.
				box.RemoveItem(2, 1);
				Assert.Equal(4, windowsForms.SelectedItem);
				box.RemoveItem(2, 4);
				Assert.Equal(-1, windowsForms.SelectedItem);

				// Removing the selected tab 2 selects tab 1; removing tab 0 then shifts both the
				// selection and Components to 0.
				box.RemoveTab(2);
				Assert.Equal(1, box.SelectedTab);
				box.RemoveTab(0);
				Assert.Equal(0, box.SelectedTab);
				Assert.Same(components, Demo.Tab(box, 0));
				// Removing the selected tab 0 keeps the selection at 0 while a tab remains;
				// removing the last tab leaves -1.
				box.RemoveTab(0);
				box.RemoveTab(0);
				Assert.Equal(-1, box.SelectedTab);
				// RemItem_Click must run with no tabs left, or Invoke fails the test.
				Demo.Call(form, "RemItem_Click", null, EventArgs.Empty);
			}
		}

		[Fact]
		public void HeadersTakeTheirPlacesForANewSize()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				Demo.Call(form, "button6_Click", null, EventArgs.Empty);
				Assert.Equal(new Size(200, 410), box.Size);
				// Tab 3 follows the selected tab, so its header sits one row above the bottom.
				Assert.Equal(410 - Row, Demo.Tab(box, 3).Top);

				form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height + 40);
				Assert.Equal(200, box.Width);
				// The palette keeps its width and fills the client area below 28.
				Assert.Equal(form.ClientSize.Height - 28 - Row, Demo.Tab(box, 3).Top);
			}
		}

		#endregion

		#region Movement

		[Fact]
		public void HeadersSlideToTheirPlacesUntilMovementEnds()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				box.EndAllMovement();
				ToolBoxTab components = Demo.Tab(box, 1);
				int bottom = box.Height - 3 * Row;

				box.SelectedTab = 0;
				// If TabTime is 400, 100 ms with acceleration 2 and bounce covers (0.25 / 0.8)
				// squared ≈ 0.1 of the way, strictly between the two places.
				box.Step(100);
				Assert.InRange(components.Top, 2 * Row + 1, bottom - 1);
				box.Step(box.TabTime);
				Assert.Equal(bottom, components.Top);

				box.SelectedTab = 2;
				box.Step(100);
				// Ending mid-way puts the header at its place and stops the refresh timer.
				box.EndAllMovement();
				Assert.Equal(2 * Row, components.Top);
				Assert.False(((Timer)Demo.Get(box, "refreshTimer")).Enabled);
			}
		}

		[Fact]
		public void AccelerationLeavesAHeaderShortOfHalfWayAtHalfTime()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				box.EndAllMovement();
				ToolBoxTab components = Demo.Tab(box, 1);
				int top = 2 * Row;
				int half = (box.Height - 3 * Row - top) / 2;

				Assert.Equal(2, box.TabAcceleration);
				box.SelectedTab = 0;
				// With bounce, the header has covered (0.5 / 0.8) squared ≈ 0.39 of the way, short
				// of half.
				box.Step(box.TabTime / 2);
				Assert.True(components.Top < top + half);
				box.EndAllMovement();

				box.TabBounce = false;
				box.SelectedTab = 2;
				// Going up without bounce covers 0.5 squared = 0.25 of the way, so the header
				// stays below half way.
				box.Step(box.TabTime / 2);
				Assert.True(components.Top > top + half);
				box.EndAllMovement();

				box.TabAcceleration = 1;
				box.SelectedTab = 0;
				box.Step(box.TabTime / 2);
				Assert.Equal(top + half, components.Top);
			}
		}

		[Fact]
		public void ABouncingHeaderPassesItsPlaceBeforeItSettles()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				box.EndAllMovement();
				ToolBoxTab components = Demo.Tab(box, 1);
				int bottom = box.Height - 3 * Row;

				Assert.True(box.TabBounce);
				box.SelectedTab = 0;
				int furthest = 0;
				// Ten-ms steps end at TabTime when it is a multiple of 10, giving the exact
				// distance; in the last fifth of the time the header passes its place by up to 4
				// pixels.
				for(int ms = 0; ms < box.TabTime; ms += 10)
				{
					box.Step(10);
					furthest = Math.Max(furthest, components.Top);
				}
				Assert.True(furthest > bottom);
				Assert.Equal(bottom, components.Top);

				box.TabBounce = false;
				box.SelectedTab = 2;
				int highest = bottom;
				for(int ms = 0; ms < box.TabTime; ms += 10)
				{
					box.Step(10);
					highest = Math.Min(highest, components.Top);
				}
				// Without bounce the header never passes 2 * Row on its way up.
				Assert.Equal(2 * Row, highest);
			}
		}

		#endregion

		#region Compress and expand

		[Fact]
		public void CompressAndExpandReportTheirStatesInOrderAndOnlyFromTheRightState()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				box.EndAllMovement();
				Demo.Call(form, "Expand_Click", null, EventArgs.Empty);
				Assert.Equal("Extended", Demo.Text(form, "Status"));

				Demo.Call(form, "Retreat_Click", null, EventArgs.Empty);
				Assert.Equal("Compressing", Demo.Text(form, "Status"));
				box.Step(box.TabTime / 2);
				// Half of an even slide from 0 to 8 - Width lies strictly between those two
				// values.
				Assert.InRange(box.Left, 9 - box.Width, -1);
				box.Step(box.TabTime);
				Assert.Equal("Compressed", Demo.Text(form, "Status"));
				Assert.Equal(8 - box.Width, box.Left);
				Demo.Call(form, "Retreat_Click", null, EventArgs.Empty);
				Assert.Equal("Compressed", Demo.Text(form, "Status"));

				Demo.Call(form, "Expand_Click", null, EventArgs.Empty);
				Assert.Equal("Extending", Demo.Text(form, "Status"));
				Demo.Call(form, "Expand_Click", null, EventArgs.Empty);
				Assert.Equal("Extending", Demo.Text(form, "Status"));
				Demo.Call(form, "button7_Click", null, EventArgs.Empty);
				Assert.Equal("Extended", Demo.Text(form, "Status"));
				Assert.Equal(0, box.Left);
			}
		}

		[Fact]
		public void ThePaletteRetreatsOnlyOnceThePointerHasStayedAway()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				((NumericUpDown)Demo.Get(form, "DelayTime")).Value = 100;
				Demo.Call(form, "SetDelay_Click", null, EventArgs.Empty);

				Demo.Call(box, "OnMouseLeave", EventArgs.Empty);
				Demo.Call(box, "OnMouseEnter", EventArgs.Empty);
				// Entering stopped the 100 ms retreat timer, so nothing compresses.
				Demo.Wait(400);
				Assert.Equal("Extended", Demo.Text(form, "Status"));

				Demo.Call(box, "OnMouseLeave", EventArgs.Empty);
				Demo.Wait(400);
				// The status may be Compressing or Compressed, because the wait pumps the refresh
				// timer, which may end the slide.
				Assert.StartsWith("Compress", Demo.Text(form, "Status"));
				box.EndAllMovement();
				Demo.Call(box, "OnMouseEnter", EventArgs.Empty);
				Assert.Equal("Extending", Demo.Text(form, "Status"));
			}
		}

		[Fact]
		public void ResizingWhileCompressedKeepsTheWidth()
		{
			using(Form1 form = Demo.Start())
			{
				ToolBox box = Demo.Box(form);
				Demo.Call(form, "button4_Click", null, EventArgs.Empty);
				box.Compress();
				box.EndAllMovement();
				form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height + 40);
				// Resizing while compressed keeps the 8-pixel strip of the 400-pixel width in
				// view.
				Assert.Equal(8 - 400, box.Left);

				box.Expand();
				box.EndAllMovement();
				// Expanding returns the palette to Left 0, with its bounds following the taller
				// client area.
				Assert.Equal(new Rectangle(0, 28, 400, form.ClientSize.Height - 28), box.Bounds);
			}
		}

		#endregion
	}
}
