/*
 * Drives Form1's drop and key handling by reflection and checks the labels a drop leaves on the
 * form. Drop builds the text that a dragged palette item carries, hands it to the form's drop
 * handler with screen coordinates, and reads back the label the form keeps last. The key test
 * sends a key-down straight to a focused button's window procedure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ToolBoxDemo;
using Xunit;

namespace ToolBoxDemo.Tests
{
	/// <summary>
	/// What Form1 does with the items dragged onto it.
	/// </summary>
	public class Form1Tests
	{
		private static Label Drop(Form1 form, string text, Point client)
		{
			// DragEventArgs carries screen coordinates, as a real drop does; the test then expects
			// the label back at the client point.
			Point screen = form.PointToScreen(client);
			DataObject data = new DataObject(DataFormats.Text, text);
			DragEventArgs e = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy);
			Demo.Call(form, "Form_Drop", form, e);
			return (Label)Demo.Get(form, "LastLabel");
		}

		[Fact]
		public void ADropLeavesABorderedLabelWhereItFell()
		{
			using(Form1 form = Demo.Start())
			{
				Label button = Drop(form, "Button", new Point(300, 300));
				Assert.Equal("Button", button.Text);
				Assert.Equal(new Point(300, 300), button.Location);
				Assert.Same(form, button.Parent);
				Assert.Equal(BorderStyle.FixedSingle, button.BorderStyle);

				Label label = Drop(form, "Label", new Point(300, 400));
				Assert.Equal(BorderStyle.None, button.BorderStyle);
				Assert.Equal(BorderStyle.FixedSingle, label.BorderStyle);

				int controls = form.Controls.Count;
				Drop(form, "Pointer", new Point(50, 100));
				Assert.Equal(controls, form.Controls.Count);
			}
		}

		[Fact]
		public void DeletePressedOnAButtonRemovesTheBorderedLabel()
		{
			using(Form1 form = Demo.Start())
			{
				Label label = Drop(form, "Button", new Point(300, 300));
				Button focused = (Button)Demo.Get(form, "button1");
				focused.Focus();

				// MessageBox.Show("Del Pressed") waits for its OK: a timer closes it.
				Timer close = new Timer();
				close.Interval = 200;
				close.Tick += new EventHandler(CloseMessageBox);
				close.Start();
				// 0x100 is WM_KEYDOWN, with the key code as its wParam; the call blocks in the
				// message box's own loop, which still runs the close timer.
				Message key = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
				Demo.Call(focused, "WndProc", key);
				close.Dispose();

				Assert.Null(label.Parent);
			}
		}

		private static void CloseMessageBox(object sender, EventArgs e)
		{
			foreach(Form open in Application.OpenForms)
			{
				if(!(open is Form1))
				{
					((Timer)sender).Stop();
					open.Close();
					return;
				}
			}
		}
	}
}
